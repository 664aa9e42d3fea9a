/*
 * Sets up an effect that draws nothing: a parallel timeline that gets no tweens, and a disabled
 * scene node holding one disabled textured square, attached to the ditty scene. The getters return
 * what the constructor built, and Dispose kills the timeline and clears the references.
 */
using System;
using OpenTK;
using TweenEngine;

namespace Evvitec.Video
{
    public class Empty : IFXAnimation, IDisposable
    {
        #region IFXAnimation implementation
        private Timeline timeline;
        private SceneGraphObject fxScene;
        private SceneGraphObject frame;

        public Empty(FXAnimationBundle context)
        {
            // With a null context every field stays null, so both getters return null.
            if (context == null)
            {
                return;
            }
            timeline = Timeline.CreateParallel();
            fxScene = new SceneGraphObject (){ enabled = 0.0f };
            frame = ObjectShapes.Square (OpenGLShaders.Texture);
            frame.enabled = 0;
            frame.Position = new Vector3(0,0,-1.2071065f);

            fxScene.Add(frame);
            context.DittyScene.Add(fxScene);
        }

        public Timeline GetTimeline()
        {
            return timeline;
        }
        
        public SceneGraphObject GetScene()
        {
            return fxScene;
        }
        #endregion
        public void Dispose()
        {
            timeline?.Kill();
            timeline = null;
            fxScene = null;
            frame = null;
        }
    }
}
