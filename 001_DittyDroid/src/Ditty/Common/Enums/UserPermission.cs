/*
 * Three permission answers; Authorized, not NotDetermined, is zero and the default.
 */
namespace Ditty.Common.Enums
{
    public enum UserPermission
    {
        Authorized,
        Denied,
        NotDetermined
    }
}
