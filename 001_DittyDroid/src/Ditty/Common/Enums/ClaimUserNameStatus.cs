/*
 * Five claim status values; unlike the email statuses, there is no ValidationError.
 */
namespace Ditty.Common.Enums
{
    public enum ClaimUserNameStatus
    {
        Success,
        Taken,
        Error,
        Unknown,
        Checking
    }
}
