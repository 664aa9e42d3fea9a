using System.Collections.Generic;

using Ditty.Common;

namespace Ditty.ServiceAccessLayer
{
	/// <summary>
	/// The one instance of each ditty and of each member that the screens show, by id, so that a like, a follow
	/// or a new profile picture shows in every cell bound to it.
	/// </summary>
	public static class DittyDataDictionary
	{
		static readonly object accessLock = new object();

		static readonly Dictionary<string, DittyUserItem> userItems = new Dictionary<string, DittyUserItem>();

		static readonly Dictionary<string, DittyVideo> dittyItems = new Dictionary<string, DittyVideo>();

		/// <summary>
		/// The member of that account; made (empty, to be filled by <see cref="DittyUserItem.SetCellData"/>) the first time.
		/// No account (a guest): an empty member, kept nowhere, that the views show as cleared.
		/// </summary>
		public static DittyUserItem GetUserItem(string accountId)
		{
			if (string.IsNullOrEmpty(accountId))
			{
				return new DittyUserItem();
			}
			lock (accessLock)
			{
				DittyUserItem userItem;
				if (!userItems.TryGetValue(accountId, out userItem))
				{
					userItem = new DittyUserItem { AccountId = accountId };
					userItems.Add(accountId, userItem);
				}
				return userItem;
			}
		}

		/// <summary>
		/// Keeps the ditty; a ditty already kept takes the new data instead.
		/// </summary>
		public static void AddDittyVideo(DittyVideo dittyVideo)
		{
			if (dittyVideo == null || string.IsNullOrEmpty(dittyVideo.Id))
			{
				return;
			}
			lock (accessLock)
			{
				DittyVideo kept;
				if (dittyItems.TryGetValue(dittyVideo.Id, out kept))
				{
					if (!ReferenceEquals(kept, dittyVideo))
					{
						kept.SetNewData(dittyVideo);
					}
					return;
				}
				dittyItems.Add(dittyVideo.Id, dittyVideo);
			}
		}

		public static DittyVideo GetDittyItem(string id)
		{
			if (string.IsNullOrEmpty(id))
			{
				return null;
			}
			lock (accessLock)
			{
				DittyVideo dittyVideo;
				return dittyItems.TryGetValue(id, out dittyVideo) ? dittyVideo : null;
			}
		}

		/// <summary>
		/// Forgets every ditty and member (a full reload of the feeds).
		/// </summary>
		public static void ResetAll()
		{
			lock (accessLock)
			{
				userItems.Clear();
				dittyItems.Clear();
			}
		}
	}
}
