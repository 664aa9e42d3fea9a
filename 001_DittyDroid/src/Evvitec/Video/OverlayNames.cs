using Evvitec;

namespace Evvitec.Video
{
	//Provides a list of possible names
	public enum OverlayNames
	{
		//The "plain" one
		Empty,
		Snowflakes,
		HeartFireworks,
		Vignette,
		BushesFrame,
	}
}
