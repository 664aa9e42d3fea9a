/*
 * Settable parameter set: string-keyed lookup tables, integer limits for clips, search, scale and
 * timing, a rating override, a set number and an API key.
 */
using System.Collections.Generic;

namespace Evvitec.Video
{
	public interface IGiphyParams
	{
		/// <summary>
		/// Each of these bool-valued dictionaries keeps one flag per string key.
		/// </summary>
		Dictionary<string, bool> UrlWhiteList { get; set; }
		Dictionary<string, bool> UrlBlackList { get; set; }
		Dictionary<string, bool> RejectList { get; set; }

		Dictionary<string, string> ReplacementDictionary { get; set; }

		Dictionary<string, bool> DefaultSearchTermList { get; set; }

		Dictionary<string, bool> PartOfSpeechWhiteList { get; set; }

		Dictionary<string, string> PhraseList2 { get; set; }
		Dictionary<string, string> PhraseList3 { get; set; }

		int MinGoodResults { get; set; }
		int MaxClipCount { get; set; }

		int ExtendClipLength { get; set; }
		int MinClipLength { get; set; }

		int SearchOffset { get; set; }
		int SearchLimit { get; set; }

		int DefaultScale { get; set; }

		/// <summary>
		/// OverrideRating is a flag kept separately from the DefaultRating string.
		/// </summary>
		bool OverrideRating { get; set; }
		string DefaultRating { get; set; }

		int LatencyCompensation { get; set; }
		int StaticCardExtenstion { get; set; }

		int ParameterSetNumber { get; set; }

		string ApiKey { get; set; }

	}
}
