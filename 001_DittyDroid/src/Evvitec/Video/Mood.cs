/*
 * Reads a JSON file of named mood definitions once into a static dictionary that every Mood
 * shares. It applies the "default" entry and then the named entry on top, so named fields override
 * only where they are present. It then picks a random palette to build the mood's colours. Palette
 * and MoodDef are the shapes the JSON is deserialized into.
 */
using System;
using System.Collections.Generic;
using static Ditty.Common.Locator;
using Newtonsoft.Json;

namespace Evvitec.Video
{
	public class Palette
	{
		public Palette ()
		{
		}

		public string[] Colors;
	}

	public class MoodDef
	{
		public MoodDef ()
		{
		}

		public Palette[] Palettes;
		public string[] primary;
		public string[] secondary;
		public string[] WordTweenAnimations;
		public string[] BackgroundAnimations;
		public string[] FXAnimations;
		public string SingleWordAnimation;
		public string SingleBackgroundAnimation;
	}

	public class Mood
	{
		public Mood (string moodName)
		{
			// If parsing fails, MoodDefs stays null and the constructor returns with no fields
			// set, so the next Mood tries to load the file again.
			if (MoodDefs == null)
			{
				string fileText = ServiceManager.Instance.OpenGLService.LoadASCII(VideoResourceLocatorService.GetRoot() + "/moodDefs.json");

				try {
					MoodDefs = JsonConvert.DeserializeObject<IDictionary<string, MoodDef>>(fileText);
				}
				catch(Exception e)
				{
					MoodDefs = null;
					return;
				}
			}

			// Setup copies only non-null fields, so the defaults stay for anything the named mood
			// leaves out. A mood named "default" is simply applied twice.
			if (MoodDefs.ContainsKey ("default")) 
			{
				Setup (MoodDefs["default"]);
			}

			if (MoodDefs.ContainsKey (moodName)) 
			{
				Setup (MoodDefs [moodName]);
			}

			// Palettes must have been set by one of the two entries before it is indexed here.
			int paletteIndex = Toolbox.RandomNumber (0, Palettes.Length);
			dittyColors = new DittyColors (Palettes [paletteIndex].Colors);
		}

		void Setup(MoodDef def)
		{
			// fonts
			if (def.primary != null) {
				primaryFonts = def.primary;
			}
			if (def.secondary != null) {
				secondaryFonts = def.secondary;
			}

			// animations

			if (def.BackgroundAnimations != null) {
				backgroundAnimations = def.BackgroundAnimations;
			}
			if (def.WordTweenAnimations != null) {
				wordTweenAnimations = def.WordTweenAnimations;
			}
			if (def.FXAnimations != null) {
				fxAnimations = def.FXAnimations;
			}

			// palette
			if(def.Palettes != null) {
				Palettes = def.Palettes;
			}

			if(def.SingleWordAnimation != null) {
				bool temp = false;
				// Only "true" or "false", in any letter case, parse; any other text leaves temp
				// false.
				Boolean.TryParse(def.SingleWordAnimation, out temp);
				singleWordAnimation = temp;
			}

			if(def.SingleBackgroundAnimation != null) {
				bool temp = false;
				Boolean.TryParse(def.SingleBackgroundAnimation, out temp);
				singleBackgroundAnimation = temp;
			}
		}

		public Palette[] Palettes;
		public string[] primaryFonts;
		public string[] secondaryFonts;
		public string[] wordTweenAnimations;
		public string[] backgroundAnimations;
		public string[] fxAnimations;
		public bool singleWordAnimation = false;
		public bool singleBackgroundAnimation = false;
		/// <summary>
		/// Static and shared by every instance; the file is only read while this is null.
		/// </summary>
		public static IDictionary<string, MoodDef> MoodDefs;
		public DittyColors dittyColors;
	}
}
