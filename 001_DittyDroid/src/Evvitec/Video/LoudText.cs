using System.Linq;
using OpenTK;
using OpenTK.Graphics;

namespace Evvitec.Video
{
    public class LoudText : IWordAnimation
    {
        public bool Animate(WordAnimationBundle bundle)
        {
            // check whether this animation can run
            if (!CanUseThisAnimation(bundle))
                return false;

            var scale = System.Math.Min(bundle.DittyWord.correctScale, 0.7f);

            var topText = bundle.DittyWord.obj.Clone();
            topText.Scale = new Vector3(scale, scale, 1);          
            topText.color = bundle.DittyColorPalette.AccentColors[0];
            topText.enabled = 0.0f;
            topText.Position = new Vector3(0, 0.65f, 0);
            topText.mesh.ComputeBoundingBox();

            var middleText = bundle.DittyWord.obj.Clone();
            middleText.Scale = new Vector3(scale, scale, 1);
            middleText.color = bundle.DittyColorPalette.AccentColors[0];
            middleText.enabled = 0.0f;     
            middleText.Position = new Vector3(0, 0.0f, 0);
            middleText.mesh.ComputeBoundingBox();

            var bottomText = bundle.DittyWord.obj.Clone();
            bottomText.Scale = new Vector3(scale, scale, 1);
            bottomText.color = bundle.DittyColorPalette.AccentColors[0];
            bottomText.enabled = 0.0f;
            bottomText.Position = new Vector3(0, -0.65f, 0);
            bottomText.mesh.ComputeBoundingBox();

            bundle.Parent.Add(topText);
            bundle.Parent.Add(middleText);
            bundle.Parent.Add(bottomText);

            Animator.Enabled(bundle.Timeline, topText, bundle.DittyWord.StartTime, bundle.DittyWord.StartTime + bundle.DittyWord.NoteLength);
            Animator.Enabled(bundle.Timeline, middleText, bundle.DittyWord.StartTime, bundle.DittyWord.StartTime + bundle.DittyWord.NoteLength);
            Animator.Enabled(bundle.Timeline, bottomText, bundle.DittyWord.StartTime, bundle.DittyWord.StartTime + bundle.DittyWord.NoteLength);

			int FrameCte = (int)System.Math.Ceiling(bundle.DittyWord.NoteLength * 20); //How many times does the text changes position?
            float dt = bundle.DittyWord.NoteLength/FrameCte; //What is the time step between each position change?

			//Set the position for each object during their respective timeslice
            for (int i = 0; i < FrameCte; i++)
            {
                Vector3 newTopPos = new Vector3(Toolbox.RandomNumber(-0.01f, 0.01f), 0.65f + Toolbox.RandomNumber(-0.01f, 0.01f), 0);
                Animator.PositionXYZ(bundle.Timeline, topText, newTopPos, 0.0001f, bundle.DittyWord.StartTime + dt * i, TweenEngine.TweenEquations.easeNone);
                Vector3 newMidPos = new Vector3(Toolbox.RandomNumber(-0.01f, 0.01f), 0.0f + Toolbox.RandomNumber(-0.01f, 0.01f), 0);
                Animator.PositionXYZ(bundle.Timeline, middleText, newMidPos, 0.0001f, bundle.DittyWord.StartTime + dt * i, TweenEngine.TweenEquations.easeNone);
                Vector3 newBotPos = new Vector3(Toolbox.RandomNumber(-0.01f, 0.01f), -0.65f + Toolbox.RandomNumber(-0.01f, 0.01f), 0);
                Animator.PositionXYZ(bundle.Timeline, bottomText, newBotPos, 0.0001f, bundle.DittyWord.StartTime + dt * i, TweenEngine.TweenEquations.easeNone);
            }

         // PICK TWO COLORS (WHITE AND  A RANDOM ACCENT COLOR) AND SWITCH THE TEXT BETWEEN THEM

         // Pick a random color from the array of accent colors

			int colorInd = Toolbox.RandomNumber(0, bundle.DittyColorPalette.AccentColors.Length);
            Vector3 color1 = new Vector3(DittyColors.TextWhite.R, DittyColors.TextWhite.G, DittyColors.TextWhite.B);
			Vector3 color2 = new Vector3(bundle.DittyColorPalette.AccentColors[colorInd].R, bundle.DittyColorPalette.AccentColors[colorInd].G, bundle.DittyColorPalette.AccentColors[colorInd].B);

			// Create random timeslices to change color of the texts
			// Timeslices are half of the frame count to make the colors static
			
			int colorCte = FrameCte / 2;
            float dtc = bundle.DittyWord.NoteLength /colorCte;

            Vector3 currentColor;

			//Set color for each text component
            for (int i = 0; i < colorCte; i++)
            {
				//Select color

                currentColor = Toolbox.RandomNumber(0, 2) == 0 ? color1 : color2;
                Animator.Color(bundle.Timeline, topText, currentColor, 0.0001f, bundle.DittyWord.StartTime + dtc * i, TweenEngine.TweenEquations.easeNone);
                currentColor = Toolbox.RandomNumber(0, 2) == 0 ? color1 : color2;
                Animator.Color(bundle.Timeline, middleText, currentColor, 0.0001f, bundle.DittyWord.StartTime + dtc * i, TweenEngine.TweenEquations.easeNone);
                currentColor = Toolbox.RandomNumber(0, 2) == 0 ? color1 : color2;
                Animator.Color(bundle.Timeline, bottomText, currentColor, 0.0001f, bundle.DittyWord.StartTime + dtc * i, TweenEngine.TweenEquations.easeNone);
            }
            
            return true;
        }

        public bool CanUseThisAnimation(WordAnimationBundle bundle)
        {
            // note length must at least .5 and the word shorter than 8 characters
            if (bundle.DittyWord.NoteLength < .5f || bundle.DittyWord.WordText.Length >= 8)
                return false;

            return true;
        }
    }
}
