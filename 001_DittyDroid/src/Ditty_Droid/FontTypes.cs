/*
 * Names the font kinds by enum value; Regular is its only member.
 */
namespace Ditty_Droid
{
    public enum FontTypes
    {
        Regular
    }
}
