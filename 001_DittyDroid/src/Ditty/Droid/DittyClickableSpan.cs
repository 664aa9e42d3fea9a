/*
 * A clickable text span that, when tapped, reads its range from the TextView's SpannableString and
 * stops the active video cell. It sends "@" mentions and "#" hashtags to the comments view model,
 * and runs RegularWordsAction for anything else. A static field remembers the tapped span. OnClick
 * turns on the highlight flag, UpdateDrawState paints that flag as a light gray background over
 * the same range, and SetPressed sets the flag and clears the static field.
 */
using System;
using Android.Graphics;
using Android.Text;
using Android.Text.Style;
using Android.Views;
using Android.Widget;
using Ditty.Common;
using Ditty.ViewModel;
using Java.Lang;

namespace Ditty.Droid
{
    public class DittyClickableSpan : ClickableSpan
    {
        /// <summary>
        /// Shared by all instances: OnClick sets it, and SetPressed on any instance clears it.
        /// </summary>
        public static DittyClickableSpan CurrentActiveSpan;

        SpannableString spanString;
        bool highlightedBackgroundColor;
        BackgroundColorSpan backgroundSpan;
        int _start;
        int _end;

        DittyFeedViewModel ViewModelDittyFeed => App.Locator.DittyFeed;
        public FullCommentsViewModel FullCommentsVM => App.Locator.FullComments;
        public Action RegularWordsAction { set; get; }

        public DittyClickableSpan(int start, int end) 
        {
            _start = start;
            _end = end;
        }

        public override void OnClick(View widget)
        {
            if (!AndroidUtils.CanClick(widget))
            {
                return;
            }

            CurrentActiveSpan = this;
            highlightedBackgroundColor = true;
            ICharSequence charSeq = ((TextView)widget).TextFormatted;
            string clickedText = string.Empty;

            // This checks for exactly SpannableString, so subclasses do not match. Otherwise
            // clickedText stays empty and reaches the regular-word branch, and spanString stays
            // null, so UpdateDrawState adds no background.
            if (charSeq.GetType() == typeof(SpannableString))
            {
                spanString = (SpannableString)charSeq;
                clickedText = spanString.SubSequence(_start, _end);
            }

            DittyFeedVideoCell.CurrentActiveCell?.StopVideo();


            // For example, "@abc" counts as a mention, while "@abc def" contains a space and falls
            // through to the regular-word path.
            if (clickedText.StartsWith("@", StringComparison.Ordinal)
                && !clickedText.Contains(" "))
            {
                FullCommentsVM.MentionClickedCommand.Execute(clickedText);
                Locator.AnalyticsService.TrackEvent("Comment Mention Tapped");
                return;
            }

            if (clickedText.StartsWith("#", StringComparison.Ordinal)
                && !clickedText.Contains(" "))
            {
                FullCommentsVM.HashtagClickedCommand.Execute(clickedText);
                Locator.AnalyticsService.TrackEvent("Comment Hashtag Tapped");
                return;
            }

            Locator.AnalyticsService.TrackEvent("Featured Comment Tapped");
            RegularWordsAction?.Invoke();
        }

		public void SetPressed(bool isSelected)
		{
            highlightedBackgroundColor = isSelected;
            CurrentActiveSpan = null;
		}

		public override void UpdateDrawState(TextPaint ds)
		{
            ds.UnderlineText = false;
            // Removing the previous background keeps repeated draws from stacking spans over the
            // same range.
            if (backgroundSpan != null)
            {
                spanString?.RemoveSpan(backgroundSpan);
            }
            backgroundSpan = new BackgroundColorSpan(highlightedBackgroundColor
                ? Android.Graphics.Color.LightGray
                : Android.Graphics.Color.Transparent);
            // ExclusiveExclusive keeps the background from spreading to text inserted at either
            // edge of the range.
            spanString
                ?.SetSpan(backgroundSpan
                , _start
                , _end
                , SpanTypes.ExclusiveExclusive);
		}
	}
}
