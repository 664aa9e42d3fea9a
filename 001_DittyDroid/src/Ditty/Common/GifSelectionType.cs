/*
 * Names two ways a GIF is chosen: Picker and Shuffle.
 */
namespace Ditty.Common
{
    public enum GifSelectionType
    {
        Picker,
        Shuffle
    }
}
