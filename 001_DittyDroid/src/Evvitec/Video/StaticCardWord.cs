/*
 * Holds one card word and its rendered mesh. WordString is the uppercased display text, while
 * WordLetters drops punctuation and is used for keyword detection and for height. A keyword is
 * drawn with the secondary font, any other word with the primary font. Setting WordString to a
 * different value later builds a new WordObject.
 */
using System;
using Evvitec;
using System.Linq;

namespace Evvitec.Video
{
	public class StaticCardWord
	{
		float mHeight;
		float mWidth;
		SceneGraphObject mWordObject;
		string mWordString;
		string mWordLetters;
		bool mIsKeyword;
		Font mFont;
		Shader mShader;

		public float Height {
			get {
				return mHeight;
			}
			private set {
				mHeight = value;
			}
		}

		public float Width {
			get {
				return mWidth;
			}
			private set {
				mWidth = value;
			}
		}
		public SceneGraphObject WordObject {
			get {
				return mWordObject;
			}
			private set {
				mWordObject = value;
			}
		}
		public string WordString {
			get {
				return mWordString;
			}
			set {
				bool wordChanged = false;
				// The first assignment (from null) does not rebuild, because the font and shader
				// are not set yet at that point of the constructor; the constructor builds the
				// object itself.
				if (mWordString != null && string.Compare(mWordString, value, StringComparison.Ordinal) != 0) {
					wordChanged = true;
				}
				mWordString = value;

				if (wordChanged) {
					ConstructWordObject ();
				}
			}
		}
		public string WordLetters {
			get {
				return mWordLetters;
			}
			private set {
				mWordLetters = value;
			}
		}
		public bool IsKeyword {
			get {
				return mIsKeyword;
			}
			set {
				mIsKeyword = value;
			}
		}
		public Font WordFont {
			get {
				return mFont;
			}
			private set {
				mFont = value;
			}
		}
		Shader WordShader {
			get {
				return mShader;
			}
			set {
				mShader = value;
			}
		}

		public StaticCardWord (string _wordString, Fonts _fonts, Shader _shader)
		{
			// Keyword detection runs on the punctuation-free letters before they are uppercased;
			// only afterwards is WordLetters uppercased.
			WordLetters = new string (_wordString.Where (c => !char.IsPunctuation (c)).ToArray ());
			WordString = _wordString.ToUpper ();
			IsKeyword = KeywordChecker.CheckIfKeyword (WordLetters.Trim ());
			WordLetters = WordLetters.ToUpper ();
			if (IsKeyword) {
				WordFont = _fonts.secondaryFont;
			} else {
				WordFont = _fonts.primaryFont;
			}
			WordShader = _shader;


			ConstructWordObject ();

		}

		void ConstructWordObject () {

			// A new object replaces any earlier WordObject, so a parent that already holds the old
			// one keeps it.
			WordObject = new SceneGraphObject ();
			WordObject.mesh = new Mesh ();
			WordFont.SetMesh (WordObject.mesh, WordString);
			WordObject.shader = WordShader;
			WordObject.texture = WordFont.mTexture;
			WordObject.smooth = WordFont.smoothConstant / WordFont.spreadValue;
			WordObject.enabled = 1;
			WordObject.mesh.ComputeBoundingBox ();
			// The left-top pivot lets StaticCardLine.AddWord place words left to right by shifting
			// each one by the current line width.
			WordObject.mesh.SetPivot (Mesh.PivotPosition.LEFT_TOP);

			CalculateDimentions ();

		}
		/// <summary>
		/// Height comes from the letters alone, excluding punctuation and added spaces, while Width
		/// uses the displayed string. Pure punctuation falls back to the displayed mesh height.
		/// Otherwise the word is raised by half the letters' descender amount.
		/// </summary>
		void CalculateDimentions() {
			var referenceObject = new SceneGraphObject();
			referenceObject.mesh = new Mesh ();
			WordFont.SetMesh (referenceObject.mesh, WordLetters);
			referenceObject.mesh.ComputeBoundingBox ();
			Height = referenceObject.mesh.height;
			Width = WordObject.mesh.width;
			if (WordLetters == string.Empty) {
				Height = WordObject.mesh.height;
			}


			if (WordLetters != string.Empty) {
				WordObject.mesh.Translate (new OpenTK.Vector3 (0, Math.Abs (referenceObject.mesh.DescenderAmount) / 2, 0));
			}

		}

	}
}
