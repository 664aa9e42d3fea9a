using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Evvitec.Video
{
	/// <summary>
	/// A signed distance field font: fonts/name.fnt (BMFont text format) and its page image of the video resources.
	/// Text meshes are in line heights: one line is 1 unit high, the baseline at y = 0.
	/// </summary>
	public class Font
	{
		/// <summary>
		/// Font for the languages whose letters the mood fonts do not hold.
		/// </summary>
		const string FallbackFont = "NotoSans";

		static readonly string[] NonLatinLanguages = { "ru", "uk", "bg", "be", "sr", "mk", "kk", "el", "he", "ja", "zh", "ko", "hi", "th", "ar", "fa" };

		/// <summary>
		/// Pixels of the video frame over its height (DittySize).
		/// </summary>
		const float FramePixels = 640f;

		class Glyph
		{
			public float X, Y, Width, Height, XOffset, YOffset, XAdvance;
		}

		public Texture mTexture;

		/// <summary>
		/// Half a pixel of the video frame in scene units: the width of the smoothed letter edge.
		/// </summary>
		public float smoothConstant;

		/// <summary>
		/// Reach of the distance field around the letters, in line heights.
		/// </summary>
		public float spreadValue;

		readonly Dictionary<char, Glyph> glyphs = new Dictionary<char, Glyph>();
		float lineHeight = 1f;
		float baseLine;
		float pageWidth = 1f;
		float pageHeight = 1f;

		public Font(string name)
		{
			string folder = ServiceManager.Instance.ResourceRoot + "/fonts/";
			string text = ServiceManager.Instance.OpenGLService.LoadASCII(folder + name + ".fnt");
			string pageFile = name + ".png";
			float padding = 0;

			foreach (string line in text.Split('\n'))
			{
				string tag = line.Trim().Split(' ')[0];
				Dictionary<string, string> values = ReadValues(line);

				switch (tag)
				{
					case "info":
						padding = Number(values, "padding");
						break;
					case "common":
						lineHeight = Math.Max(Number(values, "lineHeight"), 1f);
						baseLine = Number(values, "base");
						pageWidth = Math.Max(Number(values, "scaleW"), 1f);
						pageHeight = Math.Max(Number(values, "scaleH"), 1f);
						break;
					case "page":
						if (values.ContainsKey("file"))
							pageFile = values["file"];
						break;
					case "char":
						glyphs[(char)(int)Number(values, "id")] = new Glyph
						{
							X = Number(values, "x"),
							Y = Number(values, "y"),
							Width = Number(values, "width"),
							Height = Number(values, "height"),
							XOffset = Number(values, "xoffset"),
							YOffset = Number(values, "yoffset"),
							XAdvance = Number(values, "xadvance")
						};
						break;
				}
			}

			spreadValue = padding / lineHeight;
			smoothConstant = 0.5f * ServiceManager.Instance.DittySize / FramePixels;

			mTexture = new Texture();
			mTexture.LoadTexture(folder + pageFile);
		}

		static Dictionary<string, string> ReadValues(string line)
		{
			var values = new Dictionary<string, string>();
			foreach (string pair in line.Trim().Split(' ').Skip(1))
			{
				int equals = pair.IndexOf('=');
				if (equals > 0)
					values[pair.Substring(0, equals)] = pair.Substring(equals + 1).Trim('"', '\r');
			}
			return values;
		}

		static float Number(Dictionary<string, string> values, string key)
		{
			float number;
			if (!values.ContainsKey(key))
				return 0;
			float.TryParse(values[key].Split(',')[0], NumberStyles.Float, CultureInfo.InvariantCulture, out number);
			return number;
		}

		/// <summary>
		/// The font to use for a language: the mood's font, or the fallback font for letters outside Latin.
		/// </summary>
		public static string FixForLanguage(string fontName, string language)
		{
			if (string.IsNullOrEmpty(language) || language.Length < 2)
				return fontName;

			return NonLatinLanguages.Contains(language.Substring(0, 2).ToLowerInvariant()) ? FallbackFont : fontName;
		}

		/// <summary>
		/// Makes the mesh the letters of the text, one textured quad a letter.
		/// </summary>
		public void SetMesh(Mesh mesh, string text)
		{
			var positions = new List<float>();
			var uvs = new List<float>();
			float cursor = 0;
			float descender = 0;

			foreach (char letter in text)
			{
				Glyph glyph;
				if (!glyphs.TryGetValue(letter, out glyph))
				{
					if (glyphs.TryGetValue(' ', out glyph))
						cursor += glyph.XAdvance;
					continue;
				}

				float left = (cursor + glyph.XOffset) / lineHeight;
				float right = left + glyph.Width / lineHeight;
				float top = (baseLine - glyph.YOffset) / lineHeight;
				float bottom = top - glyph.Height / lineHeight;
				float u0 = glyph.X / pageWidth;
				float u1 = (glyph.X + glyph.Width) / pageWidth;
				float v0 = glyph.Y / pageHeight;
				float v1 = (glyph.Y + glyph.Height) / pageHeight;

				if (glyph.Width > 0 && glyph.Height > 0)
				{
					positions.AddRange(new[] { left, bottom, 0,  right, bottom, 0,  right, top, 0,  left, bottom, 0,  right, top, 0,  left, top, 0 });
					uvs.AddRange(new[] { u0, v1,  u1, v1,  u1, v0,  u0, v1,  u1, v0,  u0, v0 });
					descender = Math.Min(descender, bottom);
				}

				cursor += glyph.XAdvance;
			}

			mesh.SetTriangles(positions.ToArray(), uvs.ToArray());
			mesh.DescenderAmount = descender;
		}
	}
}
