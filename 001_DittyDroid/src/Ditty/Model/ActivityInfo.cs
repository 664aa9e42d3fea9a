using System;
using System.Collections.Generic;
using Ditty.Common.Enums;

namespace Ditty.Model
{
	/// <summary>
	/// One item of the user's activity feed (its time in ms since 1970): another user (Id, DisplayName, Photo) liked, commented
	/// on or shared one of the user's Dittys (DittyId, ThumbnailUrl), or followed the user.
	/// </summary>
	public class ActivityInfo
	{
		public string Id { get; set; }
		public string DisplayName { get; set; }
		public string Photo { get; set; }
		public ActivityType ActivityType { get; set; }
		public string DittyId { get; set; }
		public string ThumbnailUrl { get; set; }
		public string Text { get; set; }
		public DateTime CreateTime { get; set; }

		public ActivityInfo(Dictionary<string, object> dictionary)
		{
			Id = Read(dictionary, "id");
			DisplayName = Read(dictionary, "displayName");
			Photo = Read(dictionary, "photo");
			DittyId = Read(dictionary, "dittyId");
			ThumbnailUrl = Read(dictionary, "thumbnailUrl");
			Text = Read(dictionary, "text");

			ActivityType type;
			ActivityType = Enum.TryParse(Read(dictionary, "type"), true, out type) ? type : ActivityType.Default;

			object time;
			if (dictionary.TryGetValue("createTime", out time) && time != null)
			{
				long ms;
				if (long.TryParse(time.ToString(), out ms))
				{
					CreateTime = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddMilliseconds(ms);
				}
				else if (time is DateTime)
				{
					CreateTime = ((DateTime)time).ToUniversalTime();
				}
			}
		}

		private static string Read(Dictionary<string, object> dictionary, string key)
		{
			object value;
			return dictionary.TryGetValue(key, out value) && value != null ? value.ToString() : null;
		}
	}
}
