using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;

using Ditty.Common.Enums;
using Ditty.SAL.Social;
using Ditty.ServiceAccessLayer;

using GalaSoft.MvvmLight;

using Newtonsoft.Json.Linq;

namespace Ditty.Common
{
	/// <summary>
	/// One ditty of a feed: a video the user made, either private (a local document and files on the device)
	/// or public (a document of the social database / the server, with its likes, plays and shares).
	/// </summary>
	public class DittyVideo : ObservableObject, IProfane
	{
		#region Keys of the ditty document
		const string KeyId = "id";
		const string KeyDocumentId = "_id";
		const string KeyType = "type";
		const string KeyAccount = "account";
		const string KeyVideoUrl = "videoUrl";
		const string KeyThumbnailUrl = "thumbnailUrl";
		const string KeyFilePath = "filePath";
		const string KeyDittyType = "dittyType";
		const string KeyGiphyType = "giphyType";
		const string KeyCaption = "caption";
		const string KeyText = "text";
		const string KeySongId = "songId";
		const string KeyCreateTime = "createTime";
		const string KeyModifyTime = "modifyTime";
		const string KeyFeatured = "featured";
		const string KeyProfane = "profane";
		const string KeyPrivate = "isPrivate";
		const string KeyLikeCount = "likeCount";
		const string KeyPlayCount = "playCount";
		const string KeyShareCount = "shareCount";
		const string KeyLiked = "liked";

		const string DittyDocumentType = "ditty";
		#endregion

		/// <summary>
		/// Where the like that is being made comes from (the screen), for the analytics.
		/// </summary>
		public static string LikedSource { get; set; } = string.Empty;

		/// <summary>
		/// The ditty whose options are open (share, report, delete...).
		/// </summary>
		public static DittyVideo SelectedVideoModel { get; set; }

		#region Properties
		public string Id { get; set; } = string.Empty;

		/// <summary>
		/// Account of the user that made the ditty.
		/// </summary>
		public string Account
		{
			get { return account; }
			set { Set(ref account, value); }
		}
		string account = string.Empty;

		public string CreatorId
		{
			get { return Account; }
			set { Account = value; }
		}

		public bool IsPrivate { get; set; }

		public string VideoUrl { get; set; } = string.Empty;

		public string ThumbnailUrl { get; set; } = string.Empty;

		/// <summary>
		/// The video file on the device.
		/// </summary>
		public string FilePath { get; set; } = string.Empty;

		public string DittyType { get; set; } = string.Empty;

		public GifSelectionType GiphyType { get; set; }

		public string Caption
		{
			get { return caption; }
			set { Set(ref caption, value); }
		}
		string caption = string.Empty;

		/// <summary>
		/// The words the song sings.
		/// </summary>
		public string Text { get; set; } = string.Empty;

		public string SongId { get; set; } = string.Empty;

		public DateTime CreateTime
		{
			get { return createTime; }
			set { Set(ref createTime, value); }
		}
		DateTime createTime;

		public DateTime ModifyTime { get; set; }

		public bool Featured
		{
			get { return featured; }
			set { Set(ref featured, value); }
		}
		bool featured;

		public bool Profane { get; set; }

		public bool IsReported
		{
			get { return isReported; }
			set { Set(ref isReported, value); }
		}
		bool isReported;

		public int LikeCount
		{
			get { return likeCount; }
			set { Set(ref likeCount, value); }
		}
		int likeCount;

		public int PlayCount
		{
			get { return playCount; }
			set { Set(ref playCount, value); }
		}
		int playCount;

		public int ShareCount
		{
			get { return shareCount; }
			set { Set(ref shareCount, value); }
		}
		int shareCount;

		/// <summary>
		/// Whether the signed in user likes this ditty. Setting it likes or unlikes the ditty.
		/// </summary>
		public bool IsLiked
		{
			get { return isLiked; }
			set
			{
				if (isLiked == value)
				{
					return;
				}
				Set(ref isLiked, value);
				LikeCount = Math.Max(0, LikeCount + (value ? 1 : -1));
				SendLike(value);
			}
		}
		bool isLiked;

		public UploadStatus UploadStatus
		{
			get { return uploadStatus; }
			set { Set(ref uploadStatus, value); }
		}
		UploadStatus uploadStatus = UploadStatus.Default;

		/// <summary>
		/// The caption as a comment of the creator, ready to show.
		/// </summary>
		public DittyComment CaptionComment { get; private set; }
		#endregion

		#region Constructors
		/// <summary>
		/// Builds the ditty from its document: a local document of a private ditty, a document of the social database,
		/// or a ditty of the server's feeds.
		/// </summary>
		public DittyVideo(Dictionary<string, object> doc)
		{
			if (doc == null)
			{
				return;
			}
			Id = GetString(doc, KeyId, GetString(doc, KeyDocumentId, string.Empty));
			Account = GetString(doc, KeyAccount, string.Empty);
			VideoUrl = ToAbsolutePath(GetString(doc, KeyVideoUrl, string.Empty));
			ThumbnailUrl = ToAbsolutePath(GetString(doc, KeyThumbnailUrl, string.Empty));
			FilePath = ToAbsolutePath(GetString(doc, KeyFilePath, string.Empty));
			DittyType = GetString(doc, KeyDittyType, string.Empty);
			GifSelectionType giphyType;
			if (Enum.TryParse(GetString(doc, KeyGiphyType, string.Empty), out giphyType))
			{
				GiphyType = giphyType;
			}
			Caption = GetString(doc, KeyCaption, string.Empty);
			Text = GetString(doc, KeyText, string.Empty);
			SongId = GetString(doc, KeySongId, string.Empty);
			CreateTime = ParserHelpers.ParseDateTime(GetString(doc, KeyCreateTime, null), false);
			ModifyTime = ParserHelpers.ParseDateTime(GetString(doc, KeyModifyTime, null), false);
			Featured = ParserHelpers.GetBoolFromObject(GetValue(doc, KeyFeatured), false);
			Profane = ParserHelpers.GetBoolFromObject(GetValue(doc, KeyProfane), false);
			// a ditty that the server doesn't know yet is a private one
			IsPrivate = ParserHelpers.GetBoolFromObject(GetValue(doc, KeyPrivate), string.IsNullOrEmpty(Id));
			likeCount = ParserHelpers.GetIntFromObject(GetValue(doc, KeyLikeCount), 0);
			playCount = ParserHelpers.GetIntFromObject(GetValue(doc, KeyPlayCount), 0);
			shareCount = ParserHelpers.GetIntFromObject(GetValue(doc, KeyShareCount), 0);
			isLiked = ParserHelpers.GetBoolFromObject(GetValue(doc, KeyLiked), false);
		}

		/// <summary>
		/// A copy of another ditty.
		/// </summary>
		public DittyVideo(DittyVideo other)
		{
			SetNewData(other);
		}
		#endregion

		#region Methods
		/// <summary>
		/// Takes the data of another instance of the same ditty (e.g. the one the server answered after the upload).
		/// </summary>
		public void SetNewData(DittyVideo other)
		{
			if (other == null)
			{
				return;
			}
			Id = other.Id;
			Account = other.Account;
			IsPrivate = other.IsPrivate;
			VideoUrl = other.VideoUrl;
			ThumbnailUrl = other.ThumbnailUrl;
			FilePath = other.FilePath;
			DittyType = other.DittyType;
			GiphyType = other.GiphyType;
			Caption = other.Caption;
			Text = other.Text;
			SongId = other.SongId;
			CreateTime = other.CreateTime;
			ModifyTime = other.ModifyTime;
			Featured = other.Featured;
			Profane = other.Profane;
			IsReported = other.IsReported;
			LikeCount = other.LikeCount;
			PlayCount = other.PlayCount;
			ShareCount = other.ShareCount;
			isLiked = other.IsLiked;
			RaisePropertyChanged(nameof(IsLiked));
		}

		/// <summary>
		/// The document of the ditty, with paths on the device kept relative.
		/// </summary>
		public Dictionary<string, object> ToDictionary()
		{
			var dictionary = new Dictionary<string, object>
			{
				{ KeyType, DittyDocumentType },
				{ KeyAccount, Account },
				{ KeyVideoUrl, ToRelativePath(VideoUrl) },
				{ KeyThumbnailUrl, ToRelativePath(ThumbnailUrl) },
				{ KeyFilePath, ToRelativePath(FilePath) },
				{ KeyDittyType, DittyType },
				{ KeyGiphyType, GiphyType.ToString() },
				{ KeyCaption, Caption },
				{ KeyText, Text },
				{ KeySongId, SongId },
				{ KeyCreateTime, ParserHelpers.DateTimeToMs(CreateTime) },
				{ KeyModifyTime, ParserHelpers.DateTimeToMs(ModifyTime) },
				{ KeyFeatured, Featured },
				{ KeyProfane, Profane },
				{ KeyPrivate, IsPrivate }
			};
			if (!IsPrivate)
			{
				dictionary.Add(KeyId, Id);
			}
			return dictionary;
		}

		/// <summary>
		/// Fetches the likes, plays and shares of a public ditty, and whether the user likes it.
		/// </summary>
		public void SetAllCounts()
		{
			if (IsPrivate || string.IsNullOrEmpty(Id))
			{
				return;
			}
			var dittyId = Id;
			Task.Run(async () =>
			{
				try
				{
					var response = await SocialService.Instance.GetDittyCounts(dittyId);
					if (string.IsNullOrEmpty(response) || dittyId != Id)
					{
						return;
					}
					var counts = JObject.Parse(response);
					LikeCount = ParserHelpers.GetIntFromObject(counts.SelectToken(KeyLikeCount), LikeCount);
					PlayCount = ParserHelpers.GetIntFromObject(counts.SelectToken(KeyPlayCount), PlayCount);
					ShareCount = ParserHelpers.GetIntFromObject(counts.SelectToken(KeyShareCount), ShareCount);
					isLiked = ParserHelpers.GetBoolFromObject(counts.SelectToken(KeyLiked), isLiked);
					RaisePropertyChanged(nameof(IsLiked));
				}
				catch (Exception e)
				{
					Locator.CrashLogService.Report(e);
				}
			});
		}

		/// <summary>
		/// Counts one more play of the ditty.
		/// </summary>
		public void UpdatePlay()
		{
			PlayCount++;
			if (IsPrivate || string.IsNullOrEmpty(Id))
			{
				return;
			}
			var dittyId = Id;
			Task.Run(async () =>
			{
				try
				{
					await SocialService.Instance.AddPlay(dittyId);
				}
				catch (Exception e)
				{
					Locator.CrashLogService.Report(e);
				}
			});
		}

		void SendLike(bool liked)
		{
			if (IsPrivate || string.IsNullOrEmpty(Id))
			{
				return;
			}
			Locator.AnalyticsService.TrackEvent(liked ? "Like Ditty" : "Unlike Ditty", new Dictionary<string, string>
			{
				{ "Source", LikedSource },
				{ "Id", Id },
				{ "Song Id", SongId }
			});
			var dittyId = Id;
			Task.Run(async () =>
			{
				try
				{
					await SocialService.Instance.LikeDitty(dittyId, liked);
				}
				catch (Exception e)
				{
					Locator.CrashLogService.Report(e);
				}
			});
		}

		/// <summary>
		/// Makes the caption into the creator's comment (name and caption, with its mentions and hashtags).
		/// </summary>
		public void ProcessDittyComments()
		{
			CaptionComment = new DittyComment(this);
			CaptionComment.ProcessDittyComments();
		}

		/// <summary>
		/// The creator as far as it is known already; not fetched.
		/// </summary>
		public DittyUserItem GetCreatorUserItemCache()
		{
			return DittyDataDictionary.GetUserItem(CreatorId);
		}

		public bool IsLocalThumbnailUrl()
		{
			return IsLocalPath(ThumbnailUrl);
		}

		public bool IsProfane()
		{
			return Profane;
		}

		/// <summary>
		/// Files of the app are kept in the documents relative to the app's folder, which may move.
		/// </summary>
		public static string ToRelativePath(string path)
		{
			if (string.IsNullOrEmpty(path) || !IsLocalPath(path))
			{
				return path;
			}
			var basePath = BasePath;
			if (!string.IsNullOrEmpty(basePath) && path.StartsWith(basePath, StringComparison.Ordinal))
			{
				return path.Substring(basePath.Length).TrimStart(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
			}
			return path;
		}

		static string ToAbsolutePath(string path)
		{
			if (string.IsNullOrEmpty(path) || !IsLocalPath(path) || Path.IsPathRooted(path) || string.IsNullOrEmpty(BasePath))
			{
				return path;
			}
			return Path.Combine(BasePath, path);
		}

		static bool IsLocalPath(string path)
		{
			if (string.IsNullOrEmpty(path))
			{
				return false;
			}
			return !(path.StartsWith("http://", StringComparison.OrdinalIgnoreCase) || path.StartsWith("https://", StringComparison.OrdinalIgnoreCase));
		}

		static string BasePath => Environment.GetFolderPath(Environment.SpecialFolder.Personal);

		static object GetValue(Dictionary<string, object> doc, string key)
		{
			object value;
			return doc.TryGetValue(key, out value) ? value : null;
		}

		static string GetString(Dictionary<string, object> doc, string key, string defaultValue)
		{
			return ParserHelpers.GetStringFromObject(GetValue(doc, key), defaultValue);
		}
		#endregion
	}
}
