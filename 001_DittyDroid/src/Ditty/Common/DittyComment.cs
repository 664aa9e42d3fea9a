/*
 * Holds one comment on a video feed item, built empty, from a video's caption, or from a fetched
 * comment document. ProcessDittyComments joins the commenter's display name and the comment text
 * into a SpannableString. That string gets a click handler that opens the member's profile through
 * the feed view model. The async wrapper does the same work synchronously and returns a completed
 * task. IsProfane reports the Profane flag for IProfane.
 */
using System;
using System.Threading.Tasks;
using Ditty.ServiceAccessLayer;
using Ditty.SAL.Social;
using Ditty.ViewModel;
using Ditty.Droid;
using Android.Text;
using JimBobBennett.MvvmLight.AppCompat;
using Ditty_Droid;

namespace Ditty.Common
{
	public class DittyComment : IProfane
	{
		/// <summary>
		/// Resolved through Locator on every access, so no view model reference is kept in the
		/// comment.
		/// </summary>
		private DittyFeedViewModel DittyFeedVM { get { return Locator.DittyFeed; } }

		/// <summary>
		/// ID of the document
		/// </summary>
		public string Id { get; set; } = string.Empty;

		/// <summary>
		/// User account Id
		/// </summary>
		public string Account { get; set; } = string.Empty;

		/// <summary>
		/// Comment text
		/// </summary>
		public string CommentText { get; set; } = string.Empty;

		/// <summary>
		/// Creation date of the document
		/// </summary>
		public DateTime CreateTime { get; set; }

		/// <summary>
		/// ID of the user that created the document.
		/// </summary>
		public string Creator { get; set; } = string.Empty;

		public DateTime ModifyTime { get; set; }

		public string DittyId { get; set; } = string.Empty;

		public bool Profane { get; set; }

		/// <summary>
		/// Document type.
		/// </summary>
		public string Type { get; set; } = string.Empty;

		public DittyMemberProfile UserProfile { get; set; }

		public SpannableString SpannableString { get; set; }

		public DittyComment()
		{
		}

		/// <summary>
		/// Treats the video's caption as a comment by its creator; DisplayName is null when the
		/// creator cache has no entry.
		/// </summary>
		public DittyComment(DittyVideo dittyVideo)
		{
			CommentText = dittyVideo.Caption;
			Account = dittyVideo.CreatorId;
			CreateTime = dittyVideo.CreateTime;
			DittyId = dittyVideo.Id;
			Profane = dittyVideo.Profane;
			var userItem = dittyVideo.GetCreatorUserItemCache();
			UserProfile = new DittyMemberProfile { DisplayName = userItem?.DisplayName };
		}

		public DittyComment(CommentDoc commentDoc)
		{
			// A null document leaves every string property empty and UserProfile null.
			if (commentDoc == null)
			{
				return;
			}
			Id = commentDoc.id;
			Account = commentDoc.acccount;
			CommentText = commentDoc.commentText;
			Creator = commentDoc.creator;
			DittyId = commentDoc.dittyId;
			Profane = commentDoc.profane;
			Type = commentDoc.type;
			UserProfile = new DittyMemberProfile(commentDoc.userProfile);

			// Times are parsed only when present; otherwise they keep the DateTime default.
			if (commentDoc.createTime != null)
			{
				CreateTime = ParserHelpers.ParseDateTime(commentDoc.createTime.ToString(), false);
			}

			if (commentDoc.modifyTime != null)
			{
				ModifyTime = ParserHelpers.ParseDateTime(commentDoc.modifyTime.ToString(), false);
			}
		}

		/// <summary>
		/// For example, GenerateID("d1", "u2", 5) returns "comment_d1_u2_5".
		/// </summary>
		public static string GenerateID(string dittyId, string account, long createTime)
		{
			return string.Format("comment_{0}_{1}_{2}", dittyId, account, createTime);
		}

		public bool IsProfane()
		{
			return Profane;
		}

		private void HandleCommentDisplayNameClick()
		{
			DittyFeedVM.OpenDittyMemberProfileCommand.Execute(Account);
		}

		public void ProcessDittyComments()
		{
			// Empty text or a comment the profanity manager ignores builds nothing, so
			// SpannableString keeps its previous value.
			if (!(string.IsNullOrEmpty(CommentText) || ProfanityManager<DittyComment>.ShouldIgnore(this)))
			{
				var displayName = UserProfile?.DisplayName;
				// Falls back to the cached user item; if neither has a name, no string is built.
				if (String.IsNullOrEmpty(displayName))
				{
					displayName = DittyDataDictionary.GetUserItem(Account)?.DisplayName;
				}
				if (!String.IsNullOrEmpty(displayName))
				{
					var commentText = CommentText;
					// Tapping the highlighted name runs HandleCommentDisplayNameClick, which opens
					// this comment's Account profile.
					var spannableString = AndroidUITools.HighlightSymbols(displayName + ": " + commentText, AppCompatActivityBase.CurrentActivity, null, () => { HandleCommentDisplayNameClick(); }, null);
					SpannableString = spannableString;
				}
			}
		}

		public Task ProcessDittyCommentsAsync()
		{
			ProcessDittyComments();

			return Task.CompletedTask;
		}
	}
}
