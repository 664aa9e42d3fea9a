/*
 * Opens a word with coloured bars. Eight solid squares sit in a group turned 270 degrees: three
 * pairs grow outward in staggered order, then a white pair closes, while the group spins and the
 * word appears partway through. CanUseThisAnimation is checked inside Animate, so an unsuitable
 * word returns false before anything is added to the scene. Bar sizes come from the word's
 * measured bounding box.
 */
using System;
using OpenTK;
using TweenEngine;

namespace Evvitec.Video
{
    public class UnwipeSpin : IWordAnimation
    {
        #region IWordAnimation implementation

        public bool Animate (WordAnimationBundle bundle)
        {
            if(!CanUseThisAnimation(bundle))
            {
                return false;
            }

            var word = bundle.DittyWord.obj.Clone();
            word.Scale = new Vector3 (bundle.DittyWord.correctScale, bundle.DittyWord.correctScale, 1);
            // The bounding box must be computed before the loop reads mesh.width and mesh.height.
            word.mesh.ComputeBoundingBox();
            word.enabled = 0;
            bundle.Parent.Add(word);

            var scaleToMatchWord = new Vector3(1,1,1);

            var warpLines = new SceneGraphObject[8];

            var spinningWords = new SceneGraphObject();

            for (int i = 0; i < warpLines.Length; i++) 
            {
                warpLines[i] = ObjectShapes.Square(OpenGLShaders.Solid);
                warpLines[i].enabled = 0;
                warpLines[i].mesh.ComputeBoundingBox();

                // Each bar is 0.75 of the word's scaled width and 1.65 of its scaled height,
                // measured against the square's own size. After the loop the variable holds the
                // last bar's value, which the timing loop reuses.
                scaleToMatchWord = new Vector3((word.mesh.width/warpLines[i].mesh.width) * word.Scale.X * 1.5f/2f, (word.mesh.height/warpLines[i].mesh.height) * word.Scale.Y * 1.65f, 1f);
                warpLines[i].Scale = scaleToMatchWord;
                warpLines[i].mesh.ComputeBoundingBox();

                // Pairs 0–1, 2–3 and 4–5 share a colour and pivot on opposite sides at the centre,
                // so growing their X scale spreads each pair both ways. Bars 6 and 7 sit at ±0.75
                // of the word width with their pivots on those outer edges. Because that offset
                // equals their width, each reaches exactly to the centre, and shrinking them pulls
                // each back toward its own edge.
                switch ( i ) 
                {
                    case 0 :
                    case 1 :
                        warpLines[i].color = bundle.DittyColorPalette.AccentColors[0];
                        if(i == 0) {
                            warpLines[i].mesh.SetPivot(Mesh.PivotPosition.RIGHT_CENTER);
                        } else {
                            warpLines[i].mesh.SetPivot(Mesh.PivotPosition.LEFT_CENTER);
                        }
                        break;  
                    case 2 :
                    case 3 :
                        warpLines[i].color = bundle.DittyColorPalette.AccentColors[1];
                        if(i == 2) {
                            warpLines[i].mesh.SetPivot(Mesh.PivotPosition.RIGHT_CENTER);
                        } else {
                            warpLines[i].mesh.SetPivot(Mesh.PivotPosition.LEFT_CENTER);
                        }
                        break;  
                    case 4 :
                    case 5 :
                        warpLines[i].color = DittyColors.TextWhite;
                        if(i == 4) {
                            warpLines[i].mesh.SetPivot(Mesh.PivotPosition.RIGHT_CENTER);
                        } else {
                            warpLines[i].mesh.SetPivot(Mesh.PivotPosition.LEFT_CENTER);
                        }
                        break;  
                    case 6 :
                    case 7 :
                        warpLines[i].color = DittyColors.TextWhite;
                        if(i == 6) {
                            warpLines[i].mesh.SetPivot(Mesh.PivotPosition.LEFT_CENTER);
                            warpLines[i].Position = new OpenTK.Vector3(-(word.mesh.width/2f) * bundle.DittyWord.correctScale * 1.5f,0,0);
                        } else {
                            warpLines[i].mesh.SetPivot(Mesh.PivotPosition.RIGHT_CENTER);
                            warpLines[i].Position = new OpenTK.Vector3((word.mesh.width/2f) * bundle.DittyWord.correctScale * 1.5f,0,0);
                        }
                        break;  
                }
                spinningWords.Add(warpLines[i]);
            }

            spinningWords.enabled = 1;
            spinningWords.Rotation = new OpenTK.Vector3(0, 0, 270);
            bundle.Parent.Add(spinningWords);

            // With NoteLength 1: unwipe 0.6, buffer 0.06, column 0.12. The pairs grow over 0–0.12,
            // 0.06–0.18 and 0.12–0.24, and all disappear at 0.24. The white closing pair appears
            // then, shrinks over 0.24–0.36 and is hidden at 0.6.
            var unwipeTime = bundle.DittyWord.NoteLength * 0.6f;
            var buffer = unwipeTime * 0.1f;
            var columnAnimationTime = unwipeTime * 0.2f;

            for(int i = 0; i < warpLines.Length; i++)
            {
                var startTime = bundle.DittyWord.StartTime;
                // Each opening bar starts at near-zero width so the ScaleX tween grows it out from
                // its pivot; start times are clamped to at least 0.01.
                if(i < 2)
                {
                    warpLines[i].Scale = new Vector3(0.0001f, scaleToMatchWord.Y, 1);
                    startTime = Math.Max(bundle.DittyWord.StartTime, 0.01f);
                    Animator.Enabled(bundle.Timeline, warpLines[i], startTime, bundle.DittyWord.StartTime + buffer * 2 + columnAnimationTime);
                    Animator.ScaleX(bundle.Timeline, warpLines[i], scaleToMatchWord.X, columnAnimationTime, startTime, TweenEquations.easeNone);
                }
                else if(i >= 2 && i < 4)
                {
                    warpLines[i].Scale = new Vector3(0.0001f, scaleToMatchWord.Y, 1);
                    startTime = Math.Max(bundle.DittyWord.StartTime + buffer, 0.01f);
                    Animator.Enabled(bundle.Timeline, warpLines[i], startTime, bundle.DittyWord.StartTime + buffer * 2 + columnAnimationTime);
                    Animator.ScaleX(bundle.Timeline, warpLines[i], scaleToMatchWord.X, columnAnimationTime, startTime, TweenEquations.easeNone);
                }
                else if(i >= 4 && i < 6)
                {
                    warpLines[i].Scale = new Vector3(0.0001f, scaleToMatchWord.Y, 1);
                    startTime = Math.Max(bundle.DittyWord.StartTime + buffer * 2f, 0.01f);
                    Animator.Enabled(bundle.Timeline, warpLines[i], startTime, bundle.DittyWord.StartTime + buffer * 2 + columnAnimationTime);
                    Animator.ScaleX(bundle.Timeline, warpLines[i], scaleToMatchWord.X, columnAnimationTime, startTime, TweenEquations.easeNone);
                }
                else
                {
                    // Closing bars keep the full size set in the first loop and tween down to zero
                    // width.
                    startTime = bundle.DittyWord.StartTime + buffer * 2 + columnAnimationTime;
                    Animator.Enabled(bundle.Timeline, warpLines[i], startTime, bundle.DittyWord.StartTime + unwipeTime);
                    Animator.ScaleX(bundle.Timeline, warpLines[i], 0, columnAnimationTime, startTime, TweenEquations.easeNone);
                }
            }

            // The spin covers the whole unwipe with ease-out, so most of the turn happens early.
            Animator.RotateZ(bundle.Timeline, spinningWords, 135, unwipeTime, bundle.DittyWord.StartTime, TweenEquations.easeOutQuad);

            // The word shows from 0.24 of the note, the moment the closing pair appears, and stays
            // until the note ends.
            var inkStarTime = Math.Max(bundle.DittyWord.StartTime + unwipeTime * 0.4f, 0.01f);
            Animator.Enabled(bundle.Timeline, word, inkStarTime, bundle.DittyWord.StartTime + bundle.DittyWord.NoteLength);
            return true;
        }

        public bool CanUseThisAnimation (WordAnimationBundle bundle)
        {
            // Rejected only when the note is short and the word is short together. A long word on
            // a short note, or any word on a note of 0.75 or more, passes.
            if(bundle.DittyWord.NoteLength < 0.75f && bundle.DittyWord.WordText.Length < 5)
            {
                return false;
            }
            return true;
        }
        #endregion
    }
}
