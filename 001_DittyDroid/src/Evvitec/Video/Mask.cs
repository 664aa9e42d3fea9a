/*
 * Four mask modes with explicit numbers, zero to three.
 */
namespace Evvitec.Video
{
    public enum Mask
    {
        None        = 0,
        Write       = 1,
        Use         = 2,
        UseInvert   = 3,
    }           
}
