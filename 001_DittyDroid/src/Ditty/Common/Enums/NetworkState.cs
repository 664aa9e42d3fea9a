/*
 * Four network states, with Unknown at zero as the default.
 */
namespace Ditty.Common.Enums
{
    public enum NetworkState
    {
        Unknown,
        ConnectedWifi,
        ConnectedData,
        Disconnected
    }
}
