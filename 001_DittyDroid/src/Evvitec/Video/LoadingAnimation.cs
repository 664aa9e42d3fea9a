/*
 * Builds a looping loading animation: a gradient background, a ring that morphs into three
 * successive stages of ten segments, and a signed-distance-field text plane, all added under one
 * root scene object. The constructor builds every object first and then appends tweens to the
 * caller's timeline in a fixed order (ring grow, segment split, text, colour). The order matters
 * because the colour step reads durationOfTimeline, which is only set by the segment step. Each
 * ring object morphs between two of six loaded meshes, and each stage starts from the mesh where
 * the previous one ended. Dispose releases the two textures and drops every other reference.
 */
using System;

using OpenTK;
using TweenEngine;
using OpenTK.Graphics;
using Evvitec.Video;

namespace Evvitec.Video
{
	/// <summary>
	/// Looping loading animation of a splitting ring and a loading text.
	/// </summary>
	public class LoadingAnimation : IDisposable
	{
		/// <summary>
		/// Supplied by the caller; every tween here is appended to it, and Dispose only drops the
		/// reference.
		/// </summary>
		Timeline loadingTimeline;
		Color4 backgroundColor = new Color4(1, 1, 1, 1);

		/// <summary>
		/// RGB components scaled from 0–255 into 0–1; every object starts at index 0, and
		/// ColorAnimation tweens through index 1 to index 2.
		/// </summary>
		Vector3[] ringColors = new Vector3[]
		{
			new Vector3(245f / 255f, 108f / 255f, 98f / 255f),
			new Vector3(251f / 255f, 69f / 255f, 103f / 255f),
			new Vector3(226f / 255f, 76f / 255f, 130f / 255f)
		};

		/// <summary>
		/// Important scene graph objects.
		/// </summary>
		public SceneGraphObject scene;
		SceneGraphObject backgroundPlane;
		SceneGraphObject loadingTextPlane;
		SceneGraphObject halShapeCircle;
		/// <summary>
		/// One array per split stage, ten segments each; all three arrays share the same indexing
		/// and the same rotations.
		/// </summary>
		SceneGraphObject[] halShapeSegments01 = new SceneGraphObject[10];
		SceneGraphObject[] halShapeSegments02 = new SceneGraphObject[10];
		SceneGraphObject[] halShapeSegments03 = new SceneGraphObject[10];

		/// <summary>
		/// Textures
		/// </summary>
		Texture loadingTextTexture;
		Texture loadingGradientBackground;
		/// <summary>
		/// Meshes
		/// </summary>
		Mesh halMesh01;
		Mesh halMesh02;
		Mesh halMesh03;
		Mesh halMesh04;
		Mesh halMesh05;
		Mesh halMesh06;


		/// <summary>
		/// Timing constants in timeline time: the ring grows for 0.4, split segments shrink for
		/// 0.2, second-stage segments grow for 0.375, third-stage segments pop out for 0.15.
		/// </summary>
		const float animationLengthRingGrow = 0.4f;
		const float animationLengthRingSplitShrink = 0.2f;
		const float animationLengthRingSegmentGrow = 0.375f;
		const float animationLengthRingSegmentPopOut = 0.15f;

		/// <summary>
		/// Set by RingSegmentsSplitAnimation to the end of the last pop-out (1.685), then shortened
		/// by 0.3 in ColorAnimation before it sizes the colour tweens.
		/// </summary>
		float durationOfTimeline;
		/// <summary>
		/// Class constructor.
		/// </summary>
		/// <param name="_timeline">Timeline object.</param>
		/// <param name="_solidShader">Solid shader.</param>
		/// <param name="_sdfShader">Sdf shader.</param>
		/// <param name="_textureShader">Texture shader.</param>
		public LoadingAnimation(Timeline _timeline, Shader _solidShader, Shader _sdfShader, Shader _textureShader)
		{
			// Root that all planes and ring objects are added to; it is the only object exposed to
			// callers.
			scene = new SceneGraphObject();

			loadingTimeline = _timeline;

			loadingGradientBackground = new Texture();
			loadingGradientBackground.LoadTexture (Ditty.Common.Locator.VideoResourceLocatorService.GetRoot () + "/textures/GradientBG.jpg");
            backgroundPlane = ObjectShapes.Square(_textureShader);
			backgroundPlane.color = backgroundColor;
			backgroundPlane.texture = loadingGradientBackground;
            // The background and the text plane start enabled, while every ring object starts at 0
            // and is switched on by timeline tweens.
            backgroundPlane.enabled = 1.0f;
            scene.Add(backgroundPlane);

			halMesh01 = new Mesh();
			halMesh02 = new Mesh();
			halMesh03 = new Mesh();
			halMesh04 = new Mesh();
			halMesh05 = new Mesh();
			halMesh06 = new Mesh();

			// Meshes are used in consecutive pairs: the circle morphs 01→02 and the stages morph
			// 03→04, 04→05 and 05→06, so each stage begins in the shape where the previous one
			// ended.
			halMesh01.LoadObj("HAL/hal_01");
			halMesh02.LoadObj("HAL/hal_02");
			halMesh03.LoadObj("HAL/hal_03");
			halMesh04.LoadObj("HAL/hal_04");
			halMesh05.LoadObj("HAL/hal_05");
			halMesh06.LoadObj("HAL/hal_06");

			// SCENE GRAPH OBJECTS
			halShapeCircle = new SceneGraphObject();
			// A fresh container mesh holds the two shapes to morph between; the morph value is
			// later tweened from 0 to 1.
			halShapeCircle.mesh = new Mesh();
			halShapeCircle.mesh.mesh1 = halMesh01;
			halShapeCircle.mesh.mesh2 = halMesh02;
			halShapeCircle.shader = _solidShader;
			halShapeCircle.color = new Color4(ringColors[0].X, ringColors[0].Y, ringColors[0].Z, 1);
			halShapeCircle.enabled = 0.0f;
			scene.Add(halShapeCircle);

			for (int i = 0; i < 10; i++)
			{
				halShapeSegments01[i] = new SceneGraphObject();
				halShapeSegments02[i] = new SceneGraphObject();
				halShapeSegments03[i] = new SceneGraphObject();

				halShapeSegments01[i].mesh = new Mesh();
				halShapeSegments01[i].mesh.mesh1 = halMesh03;
				halShapeSegments01[i].mesh.mesh2 = halMesh04;
				halShapeSegments01[i].shader = _solidShader;
				halShapeSegments01[i].color = new Color4(ringColors[0].X, ringColors[0].Y, ringColors[0].Z, 1);
				halShapeSegments01[i].enabled = 0.0f;

				halShapeSegments02[i].mesh = new Mesh();
				halShapeSegments02[i].mesh.mesh1 = halMesh04;
				halShapeSegments02[i].mesh.mesh2 = halMesh05;
				halShapeSegments02[i].shader = _solidShader;
				halShapeSegments02[i].color = new Color4(ringColors[0].X, ringColors[0].Y, ringColors[0].Z, 1);
				halShapeSegments02[i].enabled = 0.0f;

				halShapeSegments03[i].mesh = new Mesh();
				halShapeSegments03[i].mesh.mesh1 = halMesh05;
				halShapeSegments03[i].mesh.mesh2 = halMesh06;
				halShapeSegments03[i].shader = _solidShader;
				halShapeSegments03[i].color = new Color4(ringColors[0].X, ringColors[0].Y, ringColors[0].Z, 1);
				halShapeSegments03[i].enabled = 0.0f;

				// Segments are spaced 36 apart, so ten of them cover 360, with an offset of 18: i
				// = 0 gives 18 and i = 9 gives 342.
				halShapeSegments01[i].Rotation = new Vector3(0, 0, (i * 36) + 18);
				halShapeSegments02[i].Rotation = new Vector3(0, 0, (i * 36) + 18);
				halShapeSegments03[i].Rotation = new Vector3(0, 0, (i * 36) + 18);

				scene.Add(halShapeSegments01[i]);
				scene.Add(halShapeSegments02[i]);
				scene.Add(halShapeSegments03[i]);
			}

			loadingTextTexture = new Texture();
			loadingTextTexture.LoadTexture (Ditty.Common.Locator.VideoResourceLocatorService.GetRoot () + "/textures/LOADING_TEXT_SDF.png");
			loadingTextPlane = ObjectShapes.Square (_sdfShader);
			loadingTextPlane.texture = loadingTextTexture;
			loadingTextPlane.color = new Color4 (ringColors[0].X, ringColors[0].Y, ringColors[0].Z, 1);
			// Opacity starts at 0 so the text is hidden until its fade-in tween runs.
			loadingTextPlane.smooth = 0.2f;
			loadingTextPlane.opacity = 0;
            loadingTextPlane.enabled = 1.0f;
            // The bounding box is computed before the pivot is centred, so the text's scale tweens
            // act around its centre.
            loadingTextPlane.mesh.ComputeBoundingBox ();
			loadingTextPlane.mesh.SetPivot (Mesh.PivotPosition.CENTER_CENTER);
            scene.Add(loadingTextPlane);

			// LOADING ANIMATION
			RingGrowAnimation();
			RingSegmentsSplitAnimation();
			LoadingTextAnimation();
			ColorAnimation();

			// A repeat count of -1 loops the timeline indefinitely, with no delay between cycles.
			loadingTimeline.Repeat (-1, 0);
		}

		/// <summary>
		/// Sets the ease in the halCircle shape.
		/// </summary>
		void RingGrowAnimation()
		{
			// reset the morph state to 0
			Animator.SetEnabled(loadingTimeline, halShapeCircle, 0);
			// With the argument order used in the segment calls (enable time, disable time), the
			// circle is shown from 0 until 0.4, when the first segment stage appears.
			Animator.Enabled(loadingTimeline, halShapeCircle, 0, animationLengthRingGrow);
			Animator.SetMorph(loadingTimeline, halShapeCircle, 0);
			// The morph goes from 0 to 1 over 0.4, starting at 0, and it eases out.
			Animator.Morph(loadingTimeline, halShapeCircle, 1, animationLengthRingGrow, 0, TweenEquations.easeOutCubic);
		}

		/// <summary>
		/// Sets animation of the HAL shapes in terms of morphing etc..
		/// </summary>
		void RingSegmentsSplitAnimation()
		{
			for (int i = 0; i < halShapeSegments01.Length; i++)
			{
				// Stage one: segment i starts shrinking at 0.4 + 0.04·i and runs for 0.2, so it is
				// hidden at 0.6 + 0.04·i, exactly when its morph ends (i = 9: 0.76 to 0.96).
				float shapeDelay = animationLengthRingGrow + (i * 0.04f);
				float shapeLength = animationLengthRingSplitShrink;
				float enableDelay = animationLengthRingGrow;
				float disbaleDelay = 0.6f + (i * 0.04f);

				// reset the morph state to 0
				Animator.SetEnabled(loadingTimeline, halShapeSegments01[i], 0);
				Animator.Enabled(loadingTimeline, halShapeSegments01[i], enableDelay, disbaleDelay);
				Animator.SetMorph(loadingTimeline, halShapeSegments01[i], 0);
				Animator.Morph(loadingTimeline, halShapeSegments01[i], 1, shapeLength, shapeDelay, TweenEquations.easeInQuint);
			}

			for (int i = 0; i < halShapeSegments02.Length; i++)
			{
				// Stage two takes over at 0.6 + 0.04·i, the moment stage one hides, and grows for
				// 0.375; 0.97499996 equals 0.6 + 0.375, so it stays visible 0.2 after its morph
				// ends, until 1.175 + 0.04·i.
				float enableDelay = 0.6f + (i * 0.04f);
				float shapeLength = animationLengthRingSegmentGrow;
				float disableDelay = 0.97499996f + (i * 0.04f) + animationLengthRingSplitShrink;

				// reset the morph state to 0
				Animator.SetEnabled(loadingTimeline, halShapeSegments02[i], 0);
				Animator.Enabled(loadingTimeline, halShapeSegments02[i], enableDelay, disableDelay);
				Animator.SetMorph(loadingTimeline, halShapeSegments02[i], 0);
				Animator.Morph(loadingTimeline, halShapeSegments02[i], 1, shapeLength, enableDelay, TweenEquations.easeOutElasticMin);
			}

			for (int i = 0; i < halShapeSegments03.Length; i++)
			{
				// Stage three appears at 1.175 + 0.04·i, when stage two hides, and is hidden again
				// once its 0.15 pop-out ends.
				float enableDelay = 0.97499996f + (i * 0.04f) + animationLengthRingSplitShrink;
				float shapeLength = animationLengthRingSegmentPopOut;
				float disableDelay = enableDelay + shapeLength;

				// reset the morph state to 0
				Animator.SetEnabled(loadingTimeline, halShapeSegments03[i], 0);
				Animator.Enabled(loadingTimeline, halShapeSegments03[i], enableDelay, disableDelay);
				Animator.SetMorph(loadingTimeline, halShapeSegments03[i], 0);
				Animator.Morph(loadingTimeline, halShapeSegments03[i], 1, shapeLength, enableDelay, TweenEquations.easeInCubic);

				// set the timeline duration
				durationOfTimeline = enableDelay + shapeLength;
			}
		}

		/// <summary>
		/// Sets the animation of the loading text.
		/// </summary>
		void LoadingTextAnimation()
		{
			// The text keeps a 4:1 width-to-height ratio while it scales up in three steps,
			// starting at 0, 0.9 and 1.425.
			Animator.SetScale(loadingTimeline, loadingTextPlane, new Vector3(0.01f, 0.0025f, 1.0f));
			Animator.ScaleXYZ(loadingTimeline, loadingTextPlane, new Vector3(0.15f, 0.0375f, 1), 0.5f, 0.0f, TweenEquations.easeOutQuad);
			Animator.ScaleXYZ(loadingTimeline, loadingTextPlane, new Vector3(0.25f, 0.0625f, 1), 0.25f, 0.9f, TweenEquations.easeOutQuad);
			Animator.ScaleXYZ(loadingTimeline, loadingTextPlane, new Vector3(0.35f, 0.0875f, 1), 0.4f, 1.425f, TweenEquations.easeOutQuad);

			// The text fades in over 0.1 from time 0, then fades out over 0.4 from 1.425, so it is
			// invisible again at 1.825.
			Animator.SetOpacity(loadingTimeline, loadingTextPlane, 0.0f);
			Animator.Opacity(loadingTimeline, loadingTextPlane, 1, 0.1f, 0, TweenEquations.easeNone);
			Animator.Opacity(loadingTimeline, loadingTextPlane, 0, 0.4f, 1.425f, TweenEquations.easeOutQuad);
		}

		/// <summary>
		/// Sets the color of the animations.
		/// </summary>
		void ColorAnimation()
		{
			// 1.685 − 0.3 = 1.385. Half of that (0.6925) is the length of the first colour tween
			// and the start of the second.
			durationOfTimeline -= 0.3f;

            // set color of ring segments
						Animator.SetColor(loadingTimeline, halShapeCircle, ringColors[0]);
						// Each object's starting colour is set on the timeline, so every loop
						// begins again at ringColors[0].
						Animator.SetColor(loadingTimeline, loadingTextPlane, ringColors[0]);

			for (int i = 0; i < 10; i++)
			{
				Animator.SetColor(loadingTimeline, halShapeSegments01[i], ringColors[0]);
				Animator.SetColor(loadingTimeline, halShapeSegments02[i], ringColors[0]);
				Animator.SetColor(loadingTimeline, halShapeSegments03[i], ringColors[0]);
			}

            // lerp from color 1 to color 3 
            Animator.Color(loadingTimeline, halShapeCircle, ringColors[1], (durationOfTimeline - (durationOfTimeline / 2.0f)), 0, TweenEquations.easeNone);
            // The tween to ringColors[2] starts at 0.6925 and runs for the full 1.385.
            Animator.Color(loadingTimeline, halShapeCircle, ringColors[2], durationOfTimeline, (durationOfTimeline - (durationOfTimeline / 2.0f)), TweenEquations.easeNone);

            Animator.Color(loadingTimeline, loadingTextPlane, ringColors[1], (durationOfTimeline - (durationOfTimeline / 2.0f)), 0, TweenEquations.easeNone);
						Animator.Color(loadingTimeline, loadingTextPlane, ringColors[2], durationOfTimeline, (durationOfTimeline - (durationOfTimeline / 2.0f)), TweenEquations.easeNone);

			// lerp from color 1 to color 3 
			for (int i = 0; i < 10; i++)
			{
                // Each segment uses the same two-step colour schedule as the circle and the text,
                // so all parts change colour together.
                Animator.Color(loadingTimeline, halShapeSegments01[i], ringColors[1], (durationOfTimeline - (durationOfTimeline / 2.0f)), 0, TweenEquations.easeNone);
                Animator.Color(loadingTimeline, halShapeSegments01[i], ringColors[2], durationOfTimeline, (durationOfTimeline - (durationOfTimeline / 2.0f)), TweenEquations.easeNone);

                Animator.Color(loadingTimeline, halShapeSegments02[i], ringColors[1], (durationOfTimeline - (durationOfTimeline / 2.0f)), 0, TweenEquations.easeNone);
                Animator.Color(loadingTimeline, halShapeSegments02[i], ringColors[2], durationOfTimeline, (durationOfTimeline - (durationOfTimeline / 2.0f)), TweenEquations.easeNone);

                Animator.Color(loadingTimeline, halShapeSegments03[i], ringColors[1], (durationOfTimeline - (durationOfTimeline / 2.0f)), 0, TweenEquations.easeNone);
                Animator.Color(loadingTimeline, halShapeSegments03[i], ringColors[2], durationOfTimeline, (durationOfTimeline - (durationOfTimeline / 2.0f)), TweenEquations.easeNone);
            }
		}
    
		/// <summary>
		/// Only the two textures are released explicitly. The meshes, the scene objects and the
		/// caller's timeline are only dereferenced.
		/// </summary>
		public void Dispose()
		{
			// tweens
			loadingTimeline = null;

			// scene graph
			scene = null;
			backgroundPlane = null;
			loadingTextPlane = null;
			halShapeCircle = null;
			
			halShapeSegments01 = null;
			halShapeSegments02 = null;
			halShapeSegments03 = null;
			
			// clean meshes
			halMesh01 = null;
			halMesh02 = null;
			halMesh03 = null;
			halMesh04 = null;
			halMesh05 = null;
			halMesh06 = null;

			if (loadingTextTexture != null)
			{
				loadingTextTexture.Release();
				loadingTextTexture = null;
			}

			if (loadingGradientBackground != null)
			{
				loadingGradientBackground.Release();
				loadingGradientBackground = null;
			}
		}
	}
}
