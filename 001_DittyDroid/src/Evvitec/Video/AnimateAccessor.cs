namespace Evvitec.Video
{
	/// <summary>
	/// The values of a scene graph object that a tween can animate.
	/// </summary>
	public enum AnimateAccessor
	{
		OPACITY         = 1,
		COLOR           = 2,
		SCALE_X         = 3,
		SCALE_Y         = 4,
		SCALE_Z         = 5,
		POSITION_X      = 6,
		POSITION_Y      = 7,
		POSITION_Z      = 8,
		ROTATION_X      = 9,
		ROTATION_Y      = 10,
		ROTATION_Z      = 11,
		SCALE_XYZ       = 12,
		POSITION_XYZ    = 13,
		ROTATION_XYZ    = 14,
		ENABLED         = 15,
		MORPH           = 16,
	}
}
