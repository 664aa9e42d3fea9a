/*
 * Three save kinds: Default is zero, SavePrivate one, Post two.
 */
namespace Ditty.Common.Enums
{
    public enum SaveType
    {
        Default,
        SavePrivate,
        Post,
    }
}
