/*
 * Contract to show, hide or kill a tooltip, with one event for hiding and one for killing.
 */
using System;

namespace Ditty.Common.ServiceInterfaces
{
    public interface ITooltipService
    {
        void ShowTooltip(string couchbaseDoc);

        void HideTooltip(bool hide = true);

        void KillTooltip();

        event Action HideCurrentTooltip;

        event Action KillCurrentTooltip;
    }
}
