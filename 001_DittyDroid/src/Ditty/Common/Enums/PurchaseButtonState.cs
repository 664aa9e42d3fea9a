/*
 * Three purchase button states; Price is zero and the default.
 */
namespace Ditty.Common.Enums
{
    public enum PurchaseButtonState
    {
        Price,
        Buy,
        Purchasing
    }
}
