using System;
using OpenTK;
using TweenEngine;

namespace Evvitec.Video
{
	/// <summary>
	/// Light speed lines behind a word: one mesh morphing from short streaks (warp_lines_01) to long ones (warp_lines_02).
	/// </summary>
	public class WarpLines
	{
		static Mesh warpLinesShort, warpLinesLong;

		public void Animate(WordAnimationBundle bundle)
		{
			if (warpLinesShort == null)
			{
				warpLinesShort = new Mesh();
				warpLinesShort.LoadObj("StarWars/warp_lines_01");
				warpLinesLong = new Mesh();
				warpLinesLong.LoadObj("StarWars/warp_lines_02");
			}

			var lines = new SceneGraphObject();
			lines.mesh = new Mesh();
			lines.mesh.mesh1 = warpLinesShort.Clone();
			lines.mesh.mesh2 = warpLinesLong.Clone();
			lines.mesh.ComputeBoundingBox();
			lines.mesh.SetPivot(Mesh.PivotPosition.CENTER_CENTER);
			lines.shader = OpenGLShaders.Solid;
			lines.color = bundle.DittyColorPalette.BackgroundColors[Toolbox.RandomNumber(0, bundle.DittyColorPalette.BackgroundColors.Length)];
			lines.enabled = 0f;

			float size = ServiceManager.Instance.DittySize / Math.Max(lines.mesh.width, lines.mesh.height);
			lines.Scale = new Vector3(size, size, 1f);
			bundle.Parent.Add(lines);

			// the lines start a little before the word and stretch while it is sung
			float startTime = Math.Max(bundle.DittyWord.StartTime - 0.5f, 0.01f);
			float duration = Math.Min(bundle.DittyWord.NoteLength, 1.5f);

			Animator.SetMorph(bundle.Timeline, lines, 0f);
			Animator.Enabled(bundle.Timeline, lines, startTime, Math.Min(startTime + duration, bundle.FinalTime));
			Animator.Morph(bundle.Timeline, lines, 1f, duration, startTime, TweenEquations.easeInExpo);
		}
	}
}
