/*
 * Three play modes; Clip is zero, so Default is not the default value.
 */
namespace Ditty.ViewModel
{
	public enum PlayMode
	{
		Clip,
		Cam,
		Default
	}
}
