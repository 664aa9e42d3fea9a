/*
 * Three replay button states; PlayIcon is zero and the default.
 */
namespace Ditty.Common.Enums
{
	public enum ReplayButtonState
	{
		PlayIcon,
		Transparent,
		Disable
	}
}
