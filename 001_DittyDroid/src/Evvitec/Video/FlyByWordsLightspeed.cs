/*
 * Sends the word across the frame as a streak. A lead group of four full-size clones sits far
 * left, plus a random number of smaller four-clone groups placed left of center. Clones are
 * children of their group, so the group's enable window and X tween carry its whole trail. Lead
 * clones spring to x = 0 with an elastic ease one after another; the small groups slide right to
 * 1.25 DittySize at constant speed.
 */
using System;
using System.Linq;
using Evvitec;
using OpenTK;
using System.Collections.Generic;
using OpenTK.Graphics;
using TweenEngine;

namespace Evvitec.Video
{
	public class FlyByWordsLightspeed : IWordAnimation
	{
		public bool Animate (WordAnimationBundle bundle) {
			if (!CanUseThisAnimation (bundle)) {
				return false;
			}



			int AmountOfWord = Toolbox.RandomNumber (3, 5);
			// amount of words
			List<SceneGraphObject> words = new List<SceneGraphObject> ();
			var y = new SceneGraphObject ();
			bundle.Parent.Add (y);
			for (int i = 0; i < 4; i++) {
				var word = bundle.DittyWord.obj.Clone ();
				word.enabled = 0;
				// Lead trail opacities: index 0 is forced to 1, then indices 1, 2, 3 get 0.125,
				// 0.25 and 0.375.
				word.opacity = (1f - .25f * (4-i)) / 2;
				if (i == 0) {
					word.opacity = 1;
				}
				y.Add (word);
			}
			words.Add (y);

			for (int i = 0; i < AmountOfWord; i++) {
				y = new SceneGraphObject ();
				bundle.Parent.Add (y);
				for (int k = 0; k < 4; k++) {
					var word = bundle.DittyWord.obj.Clone ();
					word.enabled = 0;
					// Small groups fade the other way: indices 1, 2, 3 get 0.375, 0.25 and 0.125,
					// with index 0 forced to 1.
					word.opacity = (1f - .25f * (k)) / 2;
					y.Add (word);
					if (k == 0 ) {
						word.opacity = 1;
					}
				}
				words.Add (y);
			}

			for (int i = 0; i < words.Count; i++) {
				for (int j = 0; j < words [i].Children.Count; j++) {
					float trailing = ServiceManager.Instance.DittySize * 0.05f;
					words [i].Children [j].Position = new OpenTK.Vector3 (-trailing * j, 0, 0);
				}
			}
			for (int i = 0; i < words.Count; i++) {
				// One random factor per group, so all clones in a small group share a size of 0.2
				// to 0.4 of correctScale.
				var initialScale = Toolbox.RandomNumber (.2f, .4f);
				if (i == 0) {
					for (int j = 0; j < words [i].Children.Count; j++) {
						words [i].Children[j].Scale = new OpenTK.Vector3 (bundle.DittyWord.correctScale, bundle.DittyWord.correctScale,1f);
					}
				} else {
					for (int j = 0; j < words [i].Children.Count; j++) {
						words [i].Children[j].Scale = new OpenTK.Vector3 (bundle.DittyWord.correctScale*initialScale, bundle.DittyWord.correctScale*initialScale,0);
					}
				}
			}
			for (int i = 0; i < words.Count; i++) {
				if (i == 0) {
					for (int j = 0; j < words [i].Children.Count; j++) {
						// Overwrites the earlier offsets for the lead group: clone j starts one
						// DittySize left plus 0.05 DittySize per index, then tweens back to x = 0.
						words [i].Children[j].Position = new OpenTK.Vector3 (-ServiceManager.Instance.DittySize - (ServiceManager.Instance.DittySize * .05f) * j, 0, 0);
					}
				} else {
					var xComponent = Toolbox.RandomNumber (-ServiceManager.Instance.DittySize*.5f,-ServiceManager.Instance.DittySize*.25f);
					var yComponent = Toolbox.RandomNumber ( -ServiceManager.Instance.DittySize*.25f, ServiceManager.Instance.DittySize*.25f);


					words [i].Position = new OpenTK.Vector3 (xComponent, yComponent, 0);

				}
			}

			for (int i = 0; i < words.Count; i++) {
				if (i == 0) {
					Animator.Enabled (bundle.Timeline,words [i], Math.Max(bundle.DittyWord.StartTime, 0.01f), Math.Min(bundle.DittyWord.StartTime + bundle.DittyWord.NoteLength, bundle.FinalTime));
					for (int k = 0; k < words[i].Children.Count; k++)
						Animator.Enabled (bundle.Timeline,words [i].Children[k], bundle.DittyWord.StartTime, bundle.DittyWord.StartTime + bundle.DittyWord.NoteLength);
				} else {
					// Small groups stay enabled half a time unit past the note end, clamped to
					// bundle.FinalTime, with start times kept at least 0.01.
					Animator.Enabled (bundle.Timeline, words [i], Math.Max(bundle.DittyWord.StartTime, 0.01f), Math.Min(bundle.DittyWord.StartTime + bundle.DittyWord.NoteLength+ .5f, bundle.FinalTime));
					for (int k = 0; k < words[i].Children.Count; k++)
						Animator.Enabled (bundle.Timeline, words [i].Children[k], Math.Max(bundle.DittyWord.StartTime,.01f), Math.Min(bundle.DittyWord.StartTime + bundle.DittyWord.NoteLength +.5f, bundle.FinalTime));
				}
				if (i == 0) {
					for (int k = 0; k < words[i].Children.Count; k++) {
						// Each lead clone starts 1/16 after the previous one, so the fourth starts
						// at StartTime + 0.1875.
						Animator.PositionX (bundle.Timeline,words[i].Children [k], 0, bundle.DittyWord.NoteLength, bundle.DittyWord.StartTime + k / 16f, TweenEquations.easeOutElasticMin);
					}
				} else {
					Animator.PositionX (bundle.Timeline,words [i], ServiceManager.Instance.DittySize * 1.25f, bundle.DittyWord.NoteLength, bundle.DittyWord.StartTime, TweenEquations.easeNone);
				}
			}
				


			return true;
		}

		public bool CanUseThisAnimation(WordAnimationBundle bundle) {
			// Notes shorter than 0.5 make Animate return false.
			if (bundle.DittyWord.NoteLength < 0.5f) {
				return false;
			}
			return true;
		}


	}
}
