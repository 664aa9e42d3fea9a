/*
 * Declares an empty interface with no members.
 */
namespace Ditty_Droid
{
    public interface SongCellViewBase
    {
    }
}
