using System;

namespace Evvitec.Video
{
	/// <summary>
	/// Creates and controls all the FX animations.
	/// </summary>
	public class FXAnimations
	{
		/// <summary>
		/// Constructor which will create instances for all the FX animations.
		/// </summary>
		/// <param name="context"></param>
		public FXAnimations(FXAnimationBundle context)
		{
			string[] EnumStrings = Enum.GetNames(typeof(OverlayNames));
			animationObjects = new IFXAnimation[EnumStrings.Length];
			var param = new object[] { context };
			for (int i = 0; i < animationObjects.Length; i++)
			{
			    Type t = Type.GetType(string.Format("Evvitec.Video.{0}", EnumStrings[i]));

                animationObjects[i] = Activator.CreateInstance(t, param) as IFXAnimation;

                animationObjects[i].GetTimeline().Start();
				//Important to start it so it is allocated and will not skip at start of video.
			}
		}

		/// <summary>
		/// Disposes all the FX animations of this class
		/// </summary>
		public void ReleaseTextures()
		{
			for (int i = 0; i < animationObjects.Length; i++)
			{
				((IDisposable)animationObjects[i]).Dispose();
			}
		}

		/// <summary>
		/// Returns the length of the fX animations array.
		/// </summary>
		/// <returns>The total animation count.</returns>
		public int GetTotalAnimationCount()
		{
			return animationObjects.Length;
		}
		/// <summary>
		/// Switches to the given animation and plays it
		/// </summary>
		/// <returns>The current animation number.</returns>
		/// <param name="_overlayName">Animation name.</param>
		/// <param name="_currentTime">Current time.</param>
		public int SwitchFXAnimation(OverlayNames _overlayName, float _currentTime)
		{
			//Disables last animation scene and also pauses timelines for last animation. Prevents overlap in memory and also CPU consumption.
			animationObjects[currentAnimationIndex].GetScene().enabled = 0;
			if (!animationObjects[currentAnimationIndex].GetTimeline().IsPaused())
			{
				animationObjects[currentAnimationIndex].GetTimeline().Pause();
			}
			currentAnimationIndex = (int)_overlayName;
			if (currentAnimationIndex >= animationObjects.Length)
			{
				currentAnimationIndex = animationObjects.Length - 1;
			}
			else if (currentAnimationIndex < 0)
			{
				currentAnimationIndex = 0;
			}

			animationObjects[currentAnimationIndex].GetScene().enabled = 1;
			animationObjects[currentAnimationIndex].GetTimeline().Resume();
			animationObjects[currentAnimationIndex].GetTimeline().Seek(_currentTime);
            //We need to seek the last value if the animation has just been enabled since by default its not played.

			return currentAnimationIndex;
            //Returns the current animation number.
		}

		/// <summary>
		/// Plays the current FX animation.
		/// </summary>
		/// <param name="_currentTime">Current time.</param>
		public void PlayFXAnimations(float _currentTime)
		{
			try {
				animationObjects[currentAnimationIndex].GetTimeline().Resume();
				animationObjects[currentAnimationIndex].GetTimeline().Seek(_currentTime);
                //We need to seek the last value if the animation has just been enabled since by default its not played.
            }
			catch (Exception e){}
		}
        
		public void PauseFXAnimations()
		{
			if (currentAnimationIndex < animationObjects.Length) {
				animationObjects[currentAnimationIndex]?.GetTimeline()?.Pause ();
			}
		}

		public void FXTimelineUpdate(float _delta)
		{
			if (animationObjects[currentAnimationIndex] != null)
			{
				animationObjects[currentAnimationIndex].GetTimeline().Update(_delta);
			}
		}


		readonly IFXAnimation[] animationObjects;
        int currentAnimationIndex;
	}
}
