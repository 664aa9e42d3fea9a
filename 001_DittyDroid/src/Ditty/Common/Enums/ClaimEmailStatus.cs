/*
 * Six status values for claiming an email, with Success at zero.
 */
namespace Ditty.Common.Enums
{
    public enum ClaimEmailStatus
    {
        Success,
        Taken,
        Error,
        ValidationError,
        Unknown,
        Checking
    }
}
