/*
 * Two database kinds: Content is zero and Social is one.
 */
namespace Ditty.Common.Enums
{
    public enum DatabaseType
    {
        Content, 
        Social
    }
}
