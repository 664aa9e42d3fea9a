using System;
using OpenTK;
using OpenTK.Graphics;

namespace Evvitec.Video
{
	/// <summary>
	/// Draw squares from outside the screen to the center of the screen
	/// </summary>
    public class SquareRipple : IBackgroundAnimation
    {
        public bool Animate(BackgroundAnimationBundle bundle)
        {
            // check whether this animation can run
            if (!CanUseThisAnimation(bundle))
                return false;

            // build the effect colors from the background palette
            var effectColors = new Color4[7];
            for (int i = 0; i < effectColors.Length; i++)
            {
                if (i < bundle.DittyColorPalette.BackgroundColors.Length)
                {
                    // avoid the color currently used as the background
                    if (bundle.DittyColorPalette.BackgroundColors[i] == BackgroundAnimationFactory.CurrentBackgroundColor)
                        effectColors[i] = ColorEquations.ColorComplementary(bundle.DittyColorPalette.BackgroundColors[i]);
                    else
                        effectColors[i] = bundle.DittyColorPalette.BackgroundColors[i];
                }
                else
                {
                    effectColors[i] = ColorEquations.ShiftColor(bundle.DittyColorPalette.BackgroundColors[i - bundle.DittyColorPalette.BackgroundColors.Length], 10d);
                }
            }

            // use the appropriate colors create the shapes
			SceneGraphObject[] squares = new SceneGraphObject[50];

			//Create the scene object squares using the number of colors(7) as the offset
            int colorInt = 0;
			for (int i = 0; i < squares.Length; i++)
			{
                if(colorInt >= effectColors.Length)
                {
                    colorInt = 0;
                }
				squares[i] = ObjectShapes.Square(OpenGLShaders.SolidLut);
				squares[i].color = effectColors[colorInt];

                // Hide it until we animate it
                squares[i].enabled = 0f;

                //each pair of squares shares one color: one horizontal bar and one vertical bar
                if (i % 2 != 0)
                    colorInt++;

				bundle.Parent.Add(squares[i]);
			}

            bundle.Duration *= 10f;

			int animFilledScreen = 0;
            float timeSlice = bundle.Duration / 30f;
            Color4 color = effectColors[0];

			//Stagger the start time of each step by 1/10th of the time slice
			for (int i = 0; i < squares.Length; i++)
			{
                float offsetFromStart = squares[i].mesh.width * 70/1050f;
                float startTimeForAnimation;
                float decidePosition;
                //half the screen is filled in the effect
                if (animFilledScreen < 8)
				{
                    //even squares are horizontal bars
                    if (i % 2 == 0)
					{
						squares[i].Scale = new Vector3(2, 70 / 1050f, 1);
                        decidePosition = 1 - (offsetFromStart * animFilledScreen) + (offsetFromStart * 0.5f);
						squares[i].Position = new Vector3(0, decidePosition, 0);
					}
                    //the other half of squares
					else
					{
						squares[i].Scale = new Vector3(70 / 1050f, 2, 1);
                        decidePosition = -1 + (offsetFromStart * animFilledScreen) - (offsetFromStart * 0.5f);
                        squares[i].Position = new Vector3(decidePosition, 0, 0);
					}
					startTimeForAnimation = bundle.StartTime + (timeSlice / 10f) * animFilledScreen;
					Animator.Enabled(bundle.Timeline, squares[i], startTimeForAnimation, Math.Min(startTimeForAnimation + timeSlice, bundle.FinalTime));
					if (i % 2 != 0)
						animFilledScreen++;
				}
                //this pause in the effect before the final squares at center of screen applies a darker color creating the center "square"
				else if (animFilledScreen == 8)
				{
                    squares[i].color = color;
                    //even squares are horizontal bars
                    if (i % 2 == 0)
                    {
                        squares[i].Scale = new Vector3(2, 70 / 1050f, 1);
                        decidePosition = 1 - (offsetFromStart * 7) - (offsetFromStart * .5f);
                        squares[i].Position = new Vector3(0, decidePosition, 0);
                    }
                    //the other half of squares
                    else
					{
                        squares[i].Scale = new Vector3(70 / 1050f, 2, 1);
                        decidePosition = -1 + (offsetFromStart * 7) + (offsetFromStart * 0.5f);
                        squares[i].Position = new Vector3(decidePosition, 0, 0);
					}
					startTimeForAnimation = bundle.StartTime + (timeSlice / 10f) * animFilledScreen;
                    Animator.Enabled(bundle.Timeline, squares[i], startTimeForAnimation, Math.Min(startTimeForAnimation + timeSlice, bundle.FinalTime));
					if (i % 2 != 0)
						animFilledScreen++;
				}
                //animation is populating the center square of the ripple
				else if (animFilledScreen > 8)
				{
					squares[i].color = color;
                    squares[i].Scale = new Vector3(70 / 1050f, 2, 1);
                    decidePosition = -1 + (offsetFromStart * (animFilledScreen - 1)) + (offsetFromStart * .5f); // +X right
                    squares[i].Position = new Vector3(decidePosition, 0, 0);

                    squares[i + 1].color = color;
                    squares[i + 1].Scale = new Vector3(2, 70 / 1050f, 1);
                    decidePosition = 1 - (offsetFromStart * (animFilledScreen - 1)) - (offsetFromStart * .5f); // +Y up
                    squares[i + 1].Position = new Vector3(0, decidePosition, 0);

                    squares[i + 2].color = color;
                    squares[i + 2].Scale = new Vector3(70 / 1050f, 2, 1);
                    decidePosition = -1 + (offsetFromStart * (15 - animFilledScreen)) + (offsetFromStart * .5f); // +X left
                    squares[i + 2].Position = new Vector3(decidePosition, 0, 0);
                    
                    squares[i + 3].color = color;
                    squares[i + 3].Scale = new Vector3(2, 70 / 1050f, 1);
                    decidePosition = 1 - (offsetFromStart * (15 - animFilledScreen)) - (offsetFromStart * .5f); // +Y down
                    squares[i + 3].Position = new Vector3(0, decidePosition, 0);

                    startTimeForAnimation = bundle.StartTime + (timeSlice / 10f) * animFilledScreen;
                    Animator.Enabled(bundle.Timeline, squares[i], startTimeForAnimation, Math.Min(startTimeForAnimation + timeSlice, bundle.FinalTime));
                    Animator.Enabled(bundle.Timeline, squares[i + 1], startTimeForAnimation, Math.Min(startTimeForAnimation + timeSlice, bundle.FinalTime));
                    Animator.Enabled(bundle.Timeline, squares[i + 2], startTimeForAnimation, Math.Min(startTimeForAnimation + timeSlice, bundle.FinalTime));
                    Animator.Enabled(bundle.Timeline, squares[i + 3], startTimeForAnimation, Math.Min(startTimeForAnimation + timeSlice, bundle.FinalTime));
                    animFilledScreen++;
                    i+=3;
				}
			}
            return true;
        }

        public bool CanUseThisAnimation(BackgroundAnimationBundle bundle)
        {
            // duration must be at least 1 second
            if (bundle.Duration < 1f)
                return false;

            return true;
        }
    }
}
