/*
 * Builds the on-screen text object for every word of a ditty and attaches an animation to each
 * one. The constructor first computes note-length statistics. Then, word by word, it picks a font,
 * builds and centres an uppercase text mesh, scales it to fit the ditty size and packs the word
 * with shared settings into a bundle. Each bundle goes either to one animation reused for all
 * words or to a randomly drawn animation per word. Animations are chosen by class name from the
 * mood's list and are created and called through reflection.
 */
using OpenTK;
using System;
using System.Collections.Generic;
using System.Reflection;
using TweenEngine;
using System.Threading.Tasks;

namespace Evvitec.Video
{
    public class WordAnimations
    {
        public Fonts SelectedFonts { get; private set; }
        public DittyColors DittyColorPalette { get; private set; }
        public SceneGraphObject WordsParentObject { get; private set; }
        public List<DittyWord> DittyWords { get; private set; }
        public String[] WordTweenAnimations { get; private set; }
        /// <summary>
        /// End time of the last word in the list; the list must hold at least one word, because
        /// index Count - 1 is read.
        /// </summary>
        public readonly float finalTime;
		/// <summary>
		/// Mean NoteLength over all words; the 5.0 default is replaced in the constructor before
		/// any bundle copies it.
		/// </summary>
		public float AverageWordSpeed{ get; private set;} = 5.0f;
		/// <summary>
		/// Number of words whose NoteLength is below 0.4.
		/// </summary>
		public int AmountOfFastWords{ get; private set; } = 0;
        /// <summary>
        /// The cached single-animation choice: its type, its instance, and a flag that says whether
        /// a usable choice is currently held.
        /// </summary>
        Type singleAnimationType;
        IWordAnimation singleAnimationInstanceObject;
        bool singleAnimationChosen = false;


        public WordAnimations(Mood mood, Fonts fonts, SceneGraphObject parent, List<DittyWord> words,
            Timeline _timeline, bool isSimple)
        {
            this.DittyColorPalette = mood.dittyColors;
            this.SelectedFonts = fonts;
            this.WordsParentObject = parent;
            this.DittyWords = words;
            this.WordTweenAnimations = mood.wordTweenAnimations;
            this.finalTime = DittyWords[DittyWords.Count - 1].EndTime;


            // This call must come before the loop, because each bundle copies AverageWordSpeed.
            CalculateDittyStats();

            for (var i = 0; i < DittyWords.Count; i++)
            {
                //check if the word is a keyword, if so set a new font to it

                var isKeyword = KeywordChecker.CheckIfKeyword(DittyWords[i].WordText);
                DittyWords[i].font = isKeyword ? SelectedFonts.secondaryFont : SelectedFonts.primaryFont;

                //create a new scene graph object for the word
                DittyWords[i].obj = new SceneGraphObject();

                DittyWords[i].obj.mesh = new Mesh();
                // The text is uppercased before the glyph mesh is built, and the bounding box is
                // computed before the pivot is set and before the width and height are read for
                // scaling.
                DittyWords[i].font.SetMesh(DittyWords[i].obj.mesh, DittyWords[i].WordText.ToUpper());
                DittyWords[i].obj.mesh.ComputeBoundingBox();
                DittyWords[i].obj.mesh.SetPivot(Mesh.PivotPosition.CENTER_CENTER);
                DittyWords[i].obj.shader = OpenGLShaders.Sdf;
                DittyWords[i].obj.texture = DittyWords[i].font.mTexture;
                DittyWords[i].obj.enabled = 0.0f;

                //check if longer or taller, this way it always fits 
                float useScale;

                // Wide words get 55% of DittySize across their width, and tall words get 35%
                // across their height. For example, with width 1.2 and height 1 the scale is S/1.2
                // × 0.55 ≈ 0.458S, which is above S/2.5 = 0.4S, so the check below cuts it to
                // about 0.275S. In the tall branch height × scale is always 0.35S, so the cut only
                // happens for wide words.
                if (DittyWords[i].obj.mesh.width > DittyWords[i].obj.mesh.height)
                    useScale = (ServiceManager.Instance.DittySize / DittyWords[i].obj.mesh.width) * 0.55f;
                else
                    useScale = (ServiceManager.Instance.DittySize / DittyWords[i].obj.mesh.height) * 0.35f;

                //make sure it fits on screen
                if (DittyWords[i].obj.mesh.height * useScale > ServiceManager.Instance.DittySize / 2.5f)
                    useScale *= 0.6f;

                DittyWords[i].correctScale = useScale;

                DittyWords[i].obj.color = DittyColors.TextWhite;

                DittyWords[i].obj.enabled = 0.0f;

                // Edge smoothing is inversely proportional to the scale, so halving useScale
                // doubles smooth.
                DittyWords[i].obj.smooth = DittyWords[i].font.smoothConstant /
                                      (DittyWords[i].font.spreadValue * useScale);
                DittyWords[i].obj.Scale = new Vector3(useScale, useScale, 1f);

				WordAnimationBundle bundle = new WordAnimationBundle(){
					DittyColorPalette = this.DittyColorPalette,
					DittyWord = this.DittyWords[i],
					FinalTime = this.finalTime,
					Parent = this.WordsParentObject,
					Timeline = _timeline,
					DittyWords= this.DittyWords,
					AverageWordSpeed = AverageWordSpeed
				};
				
				// The bitwise OR evaluates both flags; if either is true, the word goes to the
				// shared single animation.
				if(mood.singleWordAnimation|isSimple){
                    //just play the one animation, regardless
                    PlaySingleAnimation(bundle, isSimple);
                }
                else
                {
                    PickRandomTween(bundle);
                }


            }

            // The parent's position is set once, after all the word objects have been built.
            WordsParentObject.Position = new Vector3(0f, 0f, -2.414213f);
        }

        /// <summary>
        /// Keeps drawing a random animation name, creating a new instance each time and calling its
        /// Animate with the bundle, until one returns true.
        /// </summary>
        private void PickRandomTween(WordAnimationBundle bundle)
        {
            int index;
            bool animationValid = false;
            object[] objArray = new object[] { bundle };

            while (!animationValid)
            {
                index = Toolbox.RandomNumber(0, WordTweenAnimations.Length);

                // Type.GetType returns null for a name it cannot resolve, and
                // Activator.CreateInstance then throws.
                Type animationType = Type.GetType("Evvitec.Video." + WordTweenAnimations[index]);

                object instanceObject = Activator.CreateInstance(animationType);

                animationValid = (bool)animationType.InvokeMember("Animate", BindingFlags.InvokeMethod, null, instanceObject, objArray);
            }
        }

        /// <summary>
        /// A type is chosen on the first call, or when the previous Animate returned false. In
        /// simple mode the choice is PopIn; otherwise names are drawn at random until one's
        /// CanUseThisAnimation accepts the current bundle. Later words reuse the same instance.
        /// </summary>
        private void PlaySingleAnimation(WordAnimationBundle bundle, bool isSimple)
        {
            object[] objArray = new object[] { bundle };

            if (!singleAnimationChosen)
            {

                while (!singleAnimationChosen)
                {

                    if (isSimple)
                    {
                        singleAnimationType = System.Type.GetType("Evvitec.Video.PopIn");
                        singleAnimationInstanceObject = (IWordAnimation)System.Activator.CreateInstance(singleAnimationType);
                        singleAnimationChosen = true;
                    }
                    else
                    {

                        int index = Toolbox.RandomNumber(0, WordTweenAnimations.Length);
                        singleAnimationType = System.Type.GetType("Evvitec.Video." + WordTweenAnimations[index]);
                        singleAnimationInstanceObject = (IWordAnimation)System.Activator.CreateInstance(singleAnimationType);
                        singleAnimationChosen = (bool)singleAnimationType.InvokeMember("CanUseThisAnimation", BindingFlags.InvokeMethod, null, singleAnimationInstanceObject, objArray);
                    }
                }

                // The flag takes Animate's result, so a false return makes the next word choose an
                // animation again.
                singleAnimationChosen = (bool)(singleAnimationType.InvokeMember("Animate", BindingFlags.InvokeMethod, null, singleAnimationInstanceObject, objArray));
                return;
            }

            singleAnimationChosen = (bool)(singleAnimationType.InvokeMember("Animate", BindingFlags.InvokeMethod, null, singleAnimationInstanceObject, objArray));
        }

        /// <summary>
        /// Counts the fast words and averages NoteLength over all words. For example, lengths 0.3,
        /// 0.5 and 1.0 give one fast word and an average of 0.6.
        /// </summary>
        private void CalculateDittyStats()
        {
			float totalWordSpeed = 0;
			while(DittyWords.Count <= 0){
				Task.Delay (5);
			}
            for (int i = 0; i < DittyWords.Count; i++)
            {
				if (DittyWords[i].NoteLength < 0.4f)
					AmountOfFastWords++;
                totalWordSpeed += DittyWords[i].NoteLength;
            }

            AverageWordSpeed = totalWordSpeed / DittyWords.Count;
        }
        
        public void ReleaseMemoryPressure()
        {
        }
    }
}
