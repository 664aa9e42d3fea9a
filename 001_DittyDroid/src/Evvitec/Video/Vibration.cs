/*
 * Makes the current word shake. Three coloured copies, drawn from the palette's accent colours,
 * jitter randomly around a still copy in the word's own colour, and all are shown for the length
 * of the note.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using OpenTK;
using OpenTK.Graphics;
using TweenEngine;

namespace Evvitec.Video
{
    public class Vibration : IWordAnimation
    {
        public Vibration()
        {
        }

        #region IWordAnimation implementation
        public bool Animate(WordAnimationBundle bundle)
        {
            List<Color4> availableColors = bundle.DittyColorPalette.AccentColors.ToList();
            Color4[] animationColors = new Color4[3];
            List<SceneGraphObject> vibratingWordPieces = new List<SceneGraphObject>();

            SceneGraphObject originalWord = bundle.DittyWord.obj.Clone();
            originalWord.enabled = 0;

            var index = 0;
            // The loop bound is the background colour count, capped at three picks. Each pick
            // removes its colour, so accents are chosen without repeats, and slots past the
            // background count keep the default Color4.
            for(int x = 0; x < bundle.DittyColorPalette.BackgroundColors.Length; x++)
            {
                if(index >= 3)
                {
                    break;
                }
                int colorIndex = Toolbox.RandomNumber(0, availableColors.Count);
                animationColors[x] = availableColors[colorIndex];
                availableColors.RemoveAt(colorIndex);
                index++;
            }
            // The third copy reuses the first colour, so the copies read c0, c1, c0.
            animationColors[animationColors.Length-1] = animationColors[0];
            
            vibratingWordPieces.Add(originalWord);
            
            index = 0;
            for (int j = 0; j < 3; j++)
            {
                SceneGraphObject wordPiece = bundle.DittyWord.obj.Clone();
                wordPiece.enabled = 0;
                wordPiece.color = animationColors[index];
                index++;
                vibratingWordPieces.Add(wordPiece);
                bundle.Parent.Add(wordPiece);
            }
            // The still copy is added to the parent after the three coloured ones.
            bundle.Parent.Add(originalWord);
            
            // Index 0 is the still original. Every piece is recentred, set to correctScale and
            // shown from the note start (at least 0.01) to the note end or FinalTime.
            for (int k = vibratingWordPieces.Count -1; k >= 0; k--) 
            {
                vibratingWordPieces[k].Position = new Vector3(0,0,0);
                vibratingWordPieces[k].Scale = new Vector3(bundle.DittyWord.correctScale, bundle.DittyWord.correctScale, 1);
                
                Animator.Enabled(bundle.Timeline, vibratingWordPieces[k], Math.Max(bundle.DittyWord.StartTime, 0.01f), Math.Min(bundle.DittyWord.StartTime + bundle.DittyWord.NoteLength, bundle.FinalTime));
                if(k != 0)
                {   
                    // 80 steps of 0.05 give four seconds of jitter from the note start, whatever
                    // the note length. Each step moves to a fresh offset within ±1.7% of
                    // DittySize.
                    for(int j = 0; j < 80; j++)
                    {
                        float x = Toolbox.RandomNumber(-ServiceManager.Instance.DittySize * 0.017f, ServiceManager.Instance.DittySize * 0.017f);
                        float y = Toolbox.RandomNumber(-ServiceManager.Instance.DittySize * 0.017f, ServiceManager.Instance.DittySize * 0.017f);
                        
                        Animator.PositionX(bundle.Timeline, vibratingWordPieces[k], x, 0.05f, bundle.DittyWord.StartTime + 0.05f * j, TweenEquations.easeNone);
                        Animator.PositionY(bundle.Timeline, vibratingWordPieces[k], y, 0.05f, bundle.DittyWord.StartTime + 0.05f * j, TweenEquations.easeNone);
                    }
                }
            }
            
            
            return true;
        }

        public bool CanUseThisAnimation(WordAnimationBundle bundle)
        {
            return true;
        }

        #endregion

    }
}
