using System.Collections.Generic;

using Evvitec.Video;

namespace Ditty.SAL.Giphy.Objects
{
	/// <summary>
	/// The settings of the GIF search that picks a GIF for each sung word: which words are searched and how,
	/// which GIFs are taken, and how the clips are cut to the song.
	/// </summary>
	public class GiphyParams : IGiphyParams
	{
		/// <summary>
		/// GIF sources taken first.
		/// </summary>
		public Dictionary<string, bool> UrlWhiteList { get; set; } = new Dictionary<string, bool>();

		/// <summary>
		/// GIF sources never taken.
		/// </summary>
		public Dictionary<string, bool> UrlBlackList { get; set; } = new Dictionary<string, bool>();

		/// <summary>
		/// Words never searched.
		/// </summary>
		public Dictionary<string, bool> RejectList { get; set; } = new Dictionary<string, bool>();

		/// <summary>
		/// Words searched as another term.
		/// </summary>
		public Dictionary<string, string> ReplacementDictionary { get; set; } = new Dictionary<string, string>();

		/// <summary>
		/// Words that get the default search term.
		/// </summary>
		public Dictionary<string, bool> DefaultSearchTermList { get; set; } = new Dictionary<string, bool>();

		/// <summary>
		/// Parts of speech that are searched.
		/// </summary>
		public Dictionary<string, bool> PartOfSpeechWhiteList { get; set; } = new Dictionary<string, bool>();

		/// <summary>
		/// Phrases of two and of three words searched as one.
		/// </summary>
		public Dictionary<string, string> PhraseList2 { get; set; } = new Dictionary<string, string>();
		public Dictionary<string, string> PhraseList3 { get; set; } = new Dictionary<string, string>();

		public int MinGoodResults { get; set; }
		public int MaxClipCount { get; set; }

		/// <summary>
		/// Clip lengths, ms.
		/// </summary>
		public int ExtendClipLength { get; set; }
		public int MinClipLength { get; set; }

		public int SearchOffset { get; set; }
		public int SearchLimit { get; set; }

		public int DefaultScale { get; set; }

		/// <summary>
		/// Whether <see cref="DefaultRating"/> applies even to songs that have a rating of their own.
		/// </summary>
		public bool OverrideRating { get; set; }
		public string DefaultRating { get; set; }

		/// <summary>
		/// Time the clips start early, and the time the last clip is held, ms.
		/// </summary>
		public int LatencyCompensation { get; set; }
		public int StaticCardExtenstion { get; set; }

		public int ParameterSetNumber { get; set; }

		public string ApiKey { get; set; }
	}
}
