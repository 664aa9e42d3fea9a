/*
 * Two description kinds: Default is zero and Other is one.
 */
namespace Ditty.Common
{
    public enum SignUpUpSellDescriptionType
    {
        Default,
        Other
    }
}
