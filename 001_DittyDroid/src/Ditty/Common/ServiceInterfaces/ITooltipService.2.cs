/*
 * Contract for showing a tooltip by document key, plus events that hide or remove the current
 * tooltip.
 */
using System;

namespace Ditty.Common.ServiceInterfaces
{
    public interface ITooltipService
    {
        event Action HideCurrentTooltip;
        event Action KillCurrentTooltip;

        void ShowTooltip(string couchbaseDocTooltip);
        void HideTooltip(bool hide = true);
        void KillTooltip();
    }
}
