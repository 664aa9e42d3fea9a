/*
 * Word animation that flies copies of a word from two opposite corners into the center. Animate
 * first rejects notes shorter than half a second. It then clones the word's scene object four
 * times, two per corner, and adds them hidden to the parent. Next it schedules their visibility
 * windows, and finally it sets their corner positions and eased tweens to the origin on the
 * bundle's timeline. It returns whether anything was scheduled.
 */
using System;
using System.Collections.Generic;
using OpenTK;
using OpenTK.Graphics;
using Ditty;
using TweenEngine;

namespace Evvitec.Video
{
    public class MoveToCenterLightspeed : IWordAnimation
    {
        public bool Animate(WordAnimationBundle bundle)
		{
			if (CanUseThisAnimation(bundle) == false)
			{
				return false;
			}

			// WORD LENGTH
			float noteLde = bundle.DittyWord.NoteLength / 1.25f;

			// enum for the 2 variations
			Variation variation = (Variation)(Toolbox.RandomNumber(0, 1) == 1 ? 1 : 0);

			// list of objects                  
			List<SceneGraphObject> fromTopLeftGraph = new List<SceneGraphObject>();

			List<SceneGraphObject> fromTopRightGraph = new List<SceneGraphObject>();

			// add to list
            for (int i = 0; i < 2; i++)
            {
				// clone of called word
                SceneGraphObject topLeftW = bundle.DittyWord.obj.Clone();
                SceneGraphObject topRightW = bundle.DittyWord.obj.Clone();

                 // Clones start hidden and appear only inside the windows scheduled below.
                 topLeftW.enabled = 0;
                 topRightW.enabled = 0;

                 topLeftW.Scale = new Vector3(bundle.DittyWord.correctScale, bundle.DittyWord.correctScale, 1);
                 topRightW.Scale = new Vector3(bundle.DittyWord.correctScale, bundle.DittyWord.correctScale, 1);
                
				// opacity is different 
                 topLeftW.opacity = 1.0f - 0.5f * i;
                 topRightW.opacity = 1.0f - 0.5f * i;

                 fromTopRightGraph.Add(topRightW);
                 fromTopLeftGraph.Add(topLeftW);
				
                 bundle.Parent.Add(topLeftW);
                 bundle.Parent.Add(topRightW);
            }

            // Start is raised to at least 0.01, and end is capped at FinalTime so visibility never
            // outlasts it.
            float start = Math.Max(bundle.DittyWord.StartTime, 0.01f);
            float end = Math.Min(bundle.DittyWord.StartTime + bundle.DittyWord.NoteLength, bundle.FinalTime);

			float xTopLeft, yTopLeft, xTopRight, yTopRight;
            for (int i = 0; i < 2; i++)
            {
                if (i == 0)
                {
                    // Only the opaque top-left copy stays visible for the whole note; the other
                    // three are disabled once the noteLde flight ends.
                    Animator.Enabled(bundle.Timeline, fromTopLeftGraph[i], start, end);
                    Animator.Enabled(bundle.Timeline, fromTopRightGraph[i], start, bundle.DittyWord.StartTime + noteLde);

                }
                else{
                    Animator.Enabled(bundle.Timeline, fromTopLeftGraph[i], start, bundle.DittyWord.StartTime + noteLde);
                    Animator.Enabled(bundle.Timeline, fromTopRightGraph[i], start, bundle.DittyWord.StartTime + noteLde);
                }
            }
			
			// variations position
            if ((int)variation != 0 && variation == Variation.TopLeftBottomRight)
            {
				// Corners sit at DittySize / 2.25 from the origin, so DittySize 900 gives 400.
				// This branch starts the left list at positive x and y and the right list at
				// negative; the other branch swaps them.
				xTopLeft = ServiceManager.Instance.DittySize / 2.25f;
				yTopLeft = ServiceManager.Instance.DittySize / 2.25f;
				xTopRight = -ServiceManager.Instance.DittySize / 2.25f;
				yTopRight = -ServiceManager.Instance.DittySize / 2.25f;
			}
            else{
				xTopLeft = -ServiceManager.Instance.DittySize / 2.25f;
				yTopLeft = -ServiceManager.Instance.DittySize / 2.25f;
				xTopRight = ServiceManager.Instance.DittySize / 2.25f;
				yTopRight = ServiceManager.Instance.DittySize / 2.25f;
            }

            for (int i = 0; i < 2; i++)
            {
                Animator.SetPosition(bundle.Timeline, fromTopLeftGraph[i], new Vector3(xTopLeft, yTopLeft, 0));
                Animator.SetPosition(bundle.Timeline, fromTopRightGraph[i], new Vector3(xTopRight, yTopRight, 0));

				// The second copy starts 1/14 s, about 0.07 s, later; easeOutCubic slows both
				// copies as they reach the center.
				Animator.PositionXYZ(bundle.Timeline, fromTopLeftGraph[i], new Vector3(0, 0, 0), noteLde, 
				                     bundle.DittyWord.StartTime + i / 14f, TweenEngine.TweenEquations.easeOutCubic);
				Animator.PositionXYZ(bundle.Timeline, fromTopRightGraph[i], new Vector3(0, 0, 0), noteLde, 
				                     bundle.DittyWord.StartTime + i / 14f, TweenEngine.TweenEquations.easeOutCubic);
            }

			

            return true;
		}

		public bool CanUseThisAnimation(WordAnimationBundle bundle)
		{
			// Notes under 0.5 s are refused, which makes Animate return false before any clone is
			// created.
			if (bundle.DittyWord.NoteLength < .5f)
				return false;

			return true;
		}

		private enum Variation : int
        {
            TopRightBottomLeft,
            TopLeftBottomRight,
        }
    }
}
