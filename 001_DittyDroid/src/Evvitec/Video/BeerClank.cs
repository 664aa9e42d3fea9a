/*
 * Builds a word effect in which two mirrored beer mugs grow in, swing apart, clink together and
 * swing away, and the word's text then bounces in while three short line bursts appear at the
 * clink. Every object is added hidden and at near-zero scale to bundle.Parent, and every visible
 * change is pushed onto bundle.Timeline through Animator. Each call passes a start time that
 * doubles as the tween's delay, so call order does not set play order. All phase times derive from
 * the word's StartTime and NoteLength. Animate checks CanUseThisAnimation first and adds nothing
 * when it refuses.
 */
using OpenTK;
using OpenTK.Graphics;

namespace Evvitec.Video
{
	/// <summary>
	/// A clanking beer sound as the two beers clink together
	/// at close - notes 0.8 seconds or longer
	/// </summary>
    public class BeerClank : IWordAnimation
    {
        /// <summary>
        /// Final uniform size each mug grows to during the first phase; the left mug uses its
        /// negative on X.
        /// </summary>
        private const float beerMugScale = 0.45f;

        /// <summary>
        /// Returns false without touching the scene when the note is too short; otherwise adds six
        /// scene objects and their tweens and returns true.
        /// </summary>
        public bool Animate(WordAnimationBundle bundle)
        {
            // check whether this animation can run
            if (!CanUseThisAnimation(bundle))
                return false;

            // A clone is animated so the word's own object keeps its scale and state; it starts
            // almost invisible and hidden until its enable time.
            var wordObj = bundle.DittyWord.obj.Clone();
            wordObj.Scale = new Vector3(.001f, .001f, 1);
            wordObj.enabled = 0.0f;

            //beer Mugs
            var leftBeerMug = new SceneGraphObject();
            var rightBeerMug = new SceneGraphObject();

            // Each mug is an outline plus a green filling, grouped under one parent so scale,
            // rotation and position tweens move both parts together.
            SceneGraphObject LeftFilling = ObjectShapes.BeerMug(OpenGLShaders.Solid);
            SceneGraphObject LeftOutline = ObjectShapes.BeerMugOutline(OpenGLShaders.Solid);
            LeftFilling.color = new Color4(0.05f, 0.8f, 0.05f, 1f);
            SceneGraphObject RightFilling = ObjectShapes.BeerMug(OpenGLShaders.Solid);
            SceneGraphObject RightOutline = ObjectShapes.BeerMugOutline(OpenGLShaders.Solid);
            RightFilling.color = new Color4(0.05f, 0.8f, 0.05f, 1f);

            leftBeerMug.Add(LeftOutline);
            leftBeerMug.Add(LeftFilling);
            rightBeerMug.Add(RightOutline);
            rightBeerMug.Add(RightFilling);

            // The negative X scale mirrors the left mug. The 0.001 start size lets the later
            // ScaleXYZ grow the mugs from nearly nothing.
            leftBeerMug.Scale = new Vector3(-0.001f, .001f, 1);
            rightBeerMug.Scale = new Vector3(0.001f, .001f, 1);
            leftBeerMug.Position = new Vector3(-ServiceManager.Instance.DittySize * .4f, 0, 0);
            rightBeerMug.Position = new Vector3(ServiceManager.Instance.DittySize * .4f, 0, 0);
            leftBeerMug.Rotation = new Vector3(0, 0, -30);
            rightBeerMug.Rotation = new Vector3(0, 0, 30);

            //hides beer mugs as to not obscure text background
            leftBeerMug.enabled = 0.0f;
            rightBeerMug.enabled = 0.0f;

            bundle.Parent.Add(leftBeerMug);
            bundle.Parent.Add(rightBeerMug);
            bundle.Parent.Add(wordObj);

            // Phase timing for a 1.0 s note starting at 2.0: enlarge 2.00–2.15, shake 2.15–2.30,
            // drink 2.30–2.55. The word appears at 2.30 + 0.25 × 0.2 = 2.35, and everything ends
            // at 3.0.
            var wordStart = bundle.DittyWord.StartTime;
            var wordEnd = bundle.DittyWord.StartTime + bundle.DittyWord.NoteLength;
            var beerMugEnlarge = bundle.DittyWord.NoteLength * 0.15f;
            var beerMugEnlargeEnd = wordStart + beerMugEnlarge;
            var beerMugShrink = bundle.DittyWord.NoteLength * 0.15f;
            var beerMugShrinkEnd = beerMugEnlargeEnd + beerMugShrink;
            var beerMugDrinkTime = bundle.DittyWord.NoteLength * 0.25f;
            var wordXPositionTime = beerMugShrinkEnd + beerMugDrinkTime * 0.2f;


            //At the start of the note length, enlarge the mugs as well as increase their separation
            //Set Enabled timings for beer mugs
            Animator.Enabled(bundle.Timeline, leftBeerMug, wordStart, wordEnd);
            Animator.Enabled(bundle.Timeline, rightBeerMug, wordStart, wordEnd);
            // The enlarge phase runs scale, rotation and spread together over beerMugEnlarge.
            // Rotation goes from ∓30 to ±45 and the mugs move out to ±0.5 DittySize.
            Animator.ScaleXYZ(bundle.Timeline, leftBeerMug, new Vector3(-beerMugScale, beerMugScale, 1), beerMugEnlarge, wordStart, TweenEngine.TweenEquations.easeOutQuint);
            Animator.ScaleXYZ(bundle.Timeline, rightBeerMug, new Vector3(beerMugScale, beerMugScale, 1), beerMugEnlarge, wordStart, TweenEngine.TweenEquations.easeOutQuint);
            Animator.RotateZ(bundle.Timeline, leftBeerMug, 45, beerMugEnlarge, wordStart, TweenEngine.TweenEquations.easeOutQuart);
            Animator.RotateZ(bundle.Timeline, rightBeerMug, -45, beerMugEnlarge, wordStart, TweenEngine.TweenEquations.easeOutQuart);
            Animator.PositionX(bundle.Timeline, leftBeerMug, -ServiceManager.Instance.DittySize * 0.5f, beerMugEnlarge, wordStart, TweenEngine.TweenEquations.easeOutQuart);
            Animator.PositionX(bundle.Timeline, rightBeerMug, ServiceManager.Instance.DittySize * 0.5f, beerMugEnlarge, wordStart, TweenEngine.TweenEquations.easeOutQuart);

            //shake the beer mugs
            Animator.RotateZ(bundle.Timeline, leftBeerMug, -45, beerMugShrink, beerMugEnlargeEnd, TweenEngine.TweenEquations.easeInQuart);
            Animator.RotateZ(bundle.Timeline, rightBeerMug, 45, beerMugShrink, beerMugEnlargeEnd, TweenEngine.TweenEquations.easeInQuart);
            Animator.PositionX(bundle.Timeline, leftBeerMug, -ServiceManager.Instance.DittySize * 0.26f, beerMugShrink, beerMugEnlargeEnd, TweenEngine.TweenEquations.easeInQuart);
            Animator.PositionX(bundle.Timeline, rightBeerMug, ServiceManager.Instance.DittySize * 0.26f, beerMugShrink, beerMugEnlargeEnd, TweenEngine.TweenEquations.easeInQuart);

            //"drink" the beer as to move them out of the way
            Animator.RotateZ(bundle.Timeline, leftBeerMug, 60, beerMugDrinkTime, beerMugShrinkEnd, TweenEngine.TweenEquations.easeOutQuint);
            Animator.RotateZ(bundle.Timeline, rightBeerMug, -60, beerMugDrinkTime, beerMugShrinkEnd, TweenEngine.TweenEquations.easeOutQuint);
            Animator.PositionX(bundle.Timeline, leftBeerMug, -ServiceManager.Instance.DittySize * 1.15f, beerMugDrinkTime, beerMugShrinkEnd, TweenEngine.TweenEquations.easeOutQuint);
            Animator.PositionX(bundle.Timeline, rightBeerMug, ServiceManager.Instance.DittySize * 1.15f, beerMugDrinkTime, beerMugShrinkEnd, TweenEngine.TweenEquations.easeOutQuint);



            //word begins animating
            Animator.Enabled(bundle.Timeline, wordObj, wordXPositionTime, wordEnd);
            Animator.ScaleXYZ(bundle.Timeline, wordObj, new Vector3(bundle.DittyWord.correctScale, bundle.DittyWord.correctScale, 1), bundle.DittyWord.NoteLength * 0.1f, wordXPositionTime, TweenEngine.TweenEquations.easeOutBounce);

            //"impact sound" creation

            //morphing between frames mesh creation
            Mesh BeerImpactMesh001 = new Mesh();
            Mesh BeerImpactMesh002 = new Mesh();
            BeerImpactMesh001.LoadObj("StarWars/warp_lines_01");
            BeerImpactMesh002.LoadObj("StarWars/warp_lines_02");

            for (int i = 0; i < 3; i++)
            {
                var beerImpactParentObject = new SceneGraphObject();

                beerImpactParentObject.shader = OpenGLShaders.Solid;
                beerImpactParentObject.mesh = new Mesh();
                beerImpactParentObject.mesh.mesh1 = BeerImpactMesh001.Clone();
                beerImpactParentObject.mesh.mesh2 = BeerImpactMesh002.Clone();
                beerImpactParentObject.color = new Color4(1, 1, 1, 1);
                beerImpactParentObject.enabled = 0.0f;
                bundle.Parent.Add(beerImpactParentObject);

                // The bursts start one shake-length after the shake ends. For the 1.0 s example
                // that is 2.30 + 0.15 = 2.45, inside the drink phase.
                float effectStartTime = beerMugShrinkEnd + beerMugShrink;

				//Set morph values, enabled timings, and rotations for each object individually according to index
                Animator.SetMorph(bundle.Timeline, beerImpactParentObject, 0f);
                Animator.Enabled(bundle.Timeline, beerImpactParentObject, effectStartTime, effectStartTime + 0.1f);

                // One burst sits centred above the mugs, and two sit to its sides tilted ±30
                // degrees. The centre burst morphs further, to 0.075 instead of 0.05.
                switch(i)
                {
                    case 0:
                        beerImpactParentObject.Position = new Vector3(0, 0.3f, 0);
                        Animator.Morph(bundle.Timeline, beerImpactParentObject, 0.075f, 0.1f, effectStartTime, TweenEngine.TweenEquations.easeOutExpo);
                        break;
                    case 1:
                        beerImpactParentObject.Position = new Vector3(-0.1f, 0.27f, 0);
                        beerImpactParentObject.Rotation = new Vector3(0, 0, 30);
                        Animator.Morph(bundle.Timeline, beerImpactParentObject, 0.05f, 0.1f, effectStartTime, TweenEngine.TweenEquations.easeOutExpo);
                        break;
                    case 2:
                        beerImpactParentObject.Position = new Vector3(0.1f, 0.27f, 0);
                        beerImpactParentObject.Rotation = new Vector3(0, 0, -30);
                        Animator.Morph(bundle.Timeline, beerImpactParentObject, 0.05f, 0.1f, effectStartTime, TweenEngine.TweenEquations.easeOutExpo);
                        break;
                }
            }
            return true;
        }

        //must be ditty word of 0.8 seconds or greater to allow animations to play
        public bool CanUseThisAnimation(WordAnimationBundle bundle)
        {

            // Notes under 0.8 s are refused; at that length the enlarge and shake phases are 0.12
            // s each.
            if (bundle.DittyWord.NoteLength < 0.8f)
                return false;

            return true;
        }
    }
}
