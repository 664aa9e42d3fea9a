/*
 * Contract with a single method that maps a string id to a string.
 */
using System;

namespace Ditty.Common.ServiceInterfaces
{
    public interface IStringService
    {
        String GetString(String id);
    }
}
