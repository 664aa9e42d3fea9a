/*
 * Three user list kinds, Following, Followers and Search, numbered zero to two.
 */
namespace Ditty.Common
{
    public enum UsersListType
    {
        Following,
        Followers, 
        Search
    }
}
