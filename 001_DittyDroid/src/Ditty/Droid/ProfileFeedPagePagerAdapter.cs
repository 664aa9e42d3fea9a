/*
 * Serves a three-page profile feed pager: the posts, private and liked feed fragments, built once
 * and handed out by position 0 to 2. The same index routes scroll-to-top calls to one fragment,
 * while data-change refreshes go to all three.
 */
using Android.OS;
using Android.Support.V4.App;
using Java.Lang;

namespace Ditty.Droid
{
	public class ProfileFeedPagePagerAdapter : FragmentStatePagerAdapter
	{
		public readonly DittyFeedPostsFragment dittyFeedPostsFragment;
		public readonly DittyFeedPrivateFragment dittyFeedPrivateFragment;
		public readonly DittyFeedLikedFragment dittyFeedLikedFragment;

		/// <summary>
		/// All three fragments are created here, so callers can reach them through the fields
		/// before any page is shown.
		/// </summary>
		public ProfileFeedPagePagerAdapter(FragmentManager fm) : base(fm)
		{
			dittyFeedPostsFragment = new DittyFeedPostsFragment();
			dittyFeedPrivateFragment = new DittyFeedPrivateFragment();
			dittyFeedLikedFragment = new DittyFeedLikedFragment();
		}

		public override int Count
		{
			get
			{
				return 3;
			}
		}

		/// <summary>
		/// The pager calls this when it needs a page, so each call logs a tab-bar press; a position
		/// outside 0 to 2 yields null.
		/// </summary>
		public override Fragment GetItem(int position)
		{
			switch (position)
			{
				case 0:
					Ditty.Common.Locator.AnalyticsService.TrackButtonPress("Tab Bar", "POSTS", true);
					return dittyFeedPostsFragment;
				case 1:
					Ditty.Common.Locator.AnalyticsService.TrackButtonPress("Tab Bar", "PRIVATE", true);
					return dittyFeedPrivateFragment;
				case 2:
					Ditty.Common.Locator.AnalyticsService.TrackButtonPress("Tab Bar", "LIKED", true);
					return dittyFeedLikedFragment;
			}
			return null;
		}

		/// <summary>
		/// A position outside 0 to 2 does nothing, here and in ScrollToTop.
		/// </summary>
		public void SmoothScrollToTop(int position)
		{
			switch (position)
			{
				case 0:
					dittyFeedPostsFragment.SmoothScrollToTop();
					break;
				case 1:
					dittyFeedPrivateFragment.SmoothScrollToTop();
					break;
				case 2:
					dittyFeedLikedFragment.SmoothScrollToTop();
					break;
			}
		}

		public void ScrollToTop(int position)
		{
			switch (position)
			{
				case 0:
					dittyFeedPostsFragment.ScrollToTop();
					break;
				case 1:
					dittyFeedPrivateFragment.ScrollToTop();
					break;
				case 2:
					dittyFeedLikedFragment.ScrollToTop();
					break;
			}
		}

		/// <summary>
		/// Returning null gives the pages no title.
		/// </summary>
		public override ICharSequence GetPageTitleFormatted(int position)
		{
			return null;
		}

		public void ForceNotifyDataSetChanged()
		{
			dittyFeedPostsFragment.ForceNotifyDataSetChanged();
			dittyFeedPrivateFragment.ForceNotifyDataSetChanged();
			dittyFeedLikedFragment.ForceNotifyDataSetChanged();
		}
	}
}
