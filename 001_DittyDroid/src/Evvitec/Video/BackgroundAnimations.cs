using System;
using System.Collections.Generic;
using OpenTK;
using PCLStorage;
using TweenEngine;
using System.Reflection;
using static Ditty.Common.Locator;

namespace Evvitec.Video
{
    public class BackgroundAnimations
    {
        private readonly FXAnimationBundle context;

        public static float BackgroundLayerScale                                = 21.7f;

        public SceneGraphObject BackgroundParentObject                          { get; private set; }
        public Timeline TimelineBackground                                      { get; private set; }
        public DittyColors DittyColorPalette                                    { get; private set; }
        public float FinalTime                                                  { get; private set; }

        public BackgroundAnimations(FXAnimationBundle _context)
        {
            context                                                             = _context;
            
            // Parent for all FX objects attached to background
            BackgroundParentObject                                              = new SceneGraphObject();
            
            // Copy of reference to timeline storing frame animations for the background
            TimelineBackground                                                  = _context.TimelineMain;
            
            // Save about last frame of end word as To time for animations
            FinalTime                                                           = _context.DittyWords[_context.DittyWords.Count - 1].EndTime;
            
            // The colors that are going to be used for FX animations on background
            DittyColorPalette                                                   = _context.DittyMood.dittyColors;
            
            // Push the background layer behind the rest of the scene
            BackgroundParentObject.Position                                     = new Vector3(0, 0, -50);
            
            // Scale to properly fit 50-inch vertical screen
            BackgroundParentObject.Scale                                        = new Vector3(BackgroundLayerScale, BackgroundLayerScale, 1);
            
            // Initialize Background factory
            BackgroundAnimationFactory.Init(
                new BackgroundAnimationBundle
                {
                    DittyColorPalette                                           = DittyColorPalette,
                    Timeline                                                    = TimelineBackground,
                    Parent                                                      = BackgroundParentObject,
                    StartTime                                                   = 0f,
                    Duration                                                    = 0f
                });
            
            PickAnimations(_context.DittyWords);
            
            _context.DittyScene.Add(BackgroundParentObject);
        }

        private void PickAnimations(List<DittyWord> words)
        {
            float lastSetEableTime                                              = 0f;

            // Some moods only use one animation for the entire run time, if so, create it and leave
            if (context.DittyMood.singleBackgroundAnimation)
            {
                if (words.Count > 0)
                {
                    ChooseRandomAnimation(0, words[words.Count - 1].StartTime + words[words.Count - 1].NoteLength);
                }
                else
                {
                    ChooseRandomAnimation(0, 15);
                }

                return;
            }

            // Do bg animations for before first word
            float duration                                                      = words[0].StartTime;

            // If there is significant time difference create an animation
            if (duration > .4)
            {
                float songStartTime                                             = .1f;
                duration                                                        = words[0].StartTime;
                ChooseRandomAnimation(songStartTime, duration);
                lastSetEableTime                                                = songStartTime;
            }

            // Do background animation for words
            for (int i = 0; i < words.Count - 1; i++)
            {
                DittyWord currentWord                                           = words[i];
                duration                                                        = words[i + 1].StartTime - currentWord.EndTime;
                
                // If there is significant time difference create an animation
                if (duration > .3)
                {
                    float startTime                                             = currentWord.EndTime;

                    // Check if animation is created before, if not then start animation
                    if (lastSetEableTime != startTime)
                    {
                        ChooseRandomAnimation(startTime, duration);
                        lastSetEableTime                                        = startTime;
                    }
                }
            }

            // Do background animation for the last word
            duration                                                            = words[words.Count - 1].EndTime - words[words.Count - 1].StartTime;

            // If there is significant time difference create an animation
            if (duration > .4)
            {
                float startTime                                                 = words[words.Count - 1].StartTime;

                // Check if animation is created before, if not then start animation
                if (lastSetEableTime != startTime)
                {
                    ChooseRandomAnimation(startTime, duration);
                    lastSetEableTime                                            = startTime;
                }
            }
        }

        public void ChooseRandomAnimation(float playAtTime, float length)
        {
            bool animationChosen                                                = false;
            int animationFxIndex;

            // Create a bundle which will store the critical info to animate
            BackgroundAnimationBundle bundle                                    = new BackgroundAnimationBundle
            {
                StartTime                                                       = playAtTime,
                Duration                                                        = length,
                DittyColorPalette                                               = DittyColorPalette,
                Parent                                                          = BackgroundParentObject,
                Timeline                                                        = TimelineBackground,
                FinalTime                                                       = FinalTime
            };

            // Create an array of one object which is the bundle. Reflection below will take this array as arguments
            // Making the call to Animate(BackgroundAnimationBundle bundle) required the bundle to be stored in array
            object[] args                                                       = { bundle };

            // Loop until an animation can be played
            while (!animationChosen)
            {
                // Get a random animation index
                animationFxIndex                                                = Toolbox.RandomNumber(0, context.DittyMood.backgroundAnimations.Length);
				
                // use some dotnet magic to create the object
                Type objType                                                    = Type.GetType("Evvitec.Video." + context.DittyMood.backgroundAnimations[animationFxIndex]);
                object obj                                                      = Activator.CreateInstance(objType);

                // actually invoke the object that was created
                animationChosen                                                 = (bool) objType.InvokeMember("Animate", BindingFlags.Default | BindingFlags.InvokeMethod, null, obj, args);
            }
        }
    }
}
