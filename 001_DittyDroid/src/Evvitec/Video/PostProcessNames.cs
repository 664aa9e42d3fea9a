using Evvitec;

namespace Evvitec.Video
{
	//Provides a list of possible names
	public enum PostProcessNames
	{
		//The "plain" one
		None,
		//These are actual effects that the system supports
		PostProcessShiftEffect,
		PostProcessKaleidoscopeEffect,
		PostProcessDotEffect
	}
}
