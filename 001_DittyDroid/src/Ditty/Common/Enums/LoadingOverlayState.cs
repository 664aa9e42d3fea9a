/*
 * Four overlay states; Block is zero, so an unset value means Block.
 */
namespace Ditty.Common.Enums
{
    public enum LoadingOverlayState
    {
        Block,
        Disabled,
        Button,
        Timeout
    }
}
