/*
 * Five login kinds; Unknown is zero, so an unset field reads Unknown.
 */
namespace Ditty.Common.Enums
{
    public enum LoginType
    {
        Unknown,
        Facebook,
        Twitter,
        Email,
        Google
    }
}
