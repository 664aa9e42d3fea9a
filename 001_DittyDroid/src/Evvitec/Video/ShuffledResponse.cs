using System;
using System.Collections.Generic;
using System.Linq;
using Evvitec.GiphyAPI.SAL.Objects;

namespace Evvitec.Video
{
	/// <summary>
	/// The GIFs of one Giphy search in random order, without those from black listed sources;
	/// those from white listed sources come first. Hands them out one after the other, round and round.
	/// </summary>
	public class ShuffledResponse
	{
		public Datum[] Data { get; private set; }

		int nextClip;

		public ShuffledResponse(Datum[] data, Dictionary<string, bool> urlBlackList, Dictionary<string, bool> urlWhiteList)
		{
			if (data == null)
				return;

			var random = new Random();
			Data = data
				.Where(d => d != null && !string.IsNullOrEmpty(d.Images?.Original?.Mp4) && !Listed(d, urlBlackList))
				.OrderBy(d => random.Next())
				.OrderBy(d => Listed(d, urlWhiteList) ? 0 : 1)
				.ToArray();
		}

		static bool Listed(Datum datum, Dictionary<string, bool> list)
		{
			if (list == null || string.IsNullOrEmpty(datum.Source))
				return false;

			return list.Any(entry => entry.Value && datum.Source.IndexOf(entry.Key, StringComparison.OrdinalIgnoreCase) >= 0);
		}

		public int GetClipCount()
		{
			return Data == null ? 0 : Data.Length;
		}

		public Datum GetGoodClip()
		{
			if (GetClipCount() == 0)
				return null;

			Datum clip = Data[nextClip];
			nextClip = (nextClip + 1) % Data.Length;
			return clip;
		}
	}
}
