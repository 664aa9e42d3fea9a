/*
 * An Android list cell that inflates the activity-cell layout into itself and shows one activity
 * entry: the actor's name and round photo, a ditty thumbnail, and a text chosen by activity type,
 * with either a follow button or the thumbnail visible. Assigning ActivityInfo is the one entry
 * point that fills every view, and child views are found lazily by resource id and cached in
 * fields. Tapping the left area opens the member profile through the ditty feed view model after
 * marking the activity feed as origin, and tapping the thumbnail opens that single ditty through
 * the activity feed view model.
 */
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using FFImageLoading;
using Ditty.Common;
using Ditty.Model;
using Ditty.ViewModel;
using GalaSoft.MvvmLight.Helpers;
using System;
using Android.Util;
using Android.Graphics;
using Ditty.Common.Enums;
using Android.App;
using FFImageLoading.Transformations;

namespace Ditty_Droid
{
    public class ActivitiesListCell : FrameLayout
    {
		/// <summary>
		/// Side length in dp that thumbnails are downsampled to; it is public, static and mutable,
		/// so changing it affects every cell.
		/// </summary>
		public static int FeedImageWidth = 46;

        Context context;

        private ActivityInfo _activityInfo;

		/// <summary>
		/// Read from App.Locator once, when the cell is constructed, while the two properties below
		/// read the locator on every access.
		/// </summary>
		private UserProfileFeedViewModel ViewModelUserProfileFeed = App.Locator.UserProfile;

		private ActivityFeedViewModel ViewModelActivityFeed
		{
			get
			{
				return App.Locator.ActivityFeed;
			}
		} 

        private DittyFeedViewModel ViewModelDittyFeed
        {
            get
			{
				return App.Locator.DittyFeed;
            }
        }

		FollowButton followButton;
		public FollowButton FollowButton {
			get {
				// The first successful lookup is cached; a null result is not stored, so later
				// accesses search the layout again.
				return followButton ?? (followButton = FindViewById<FollowButton>(Resource.Id.followButton));
			}
		}

		FFImageLoading.Views.ImageViewAsync dittyImageButton;
		public FFImageLoading.Views.ImageViewAsync DittyImageButton
		{
			get { 
				return dittyImageButton ?? (dittyImageButton = FindViewById<FFImageLoading.Views.ImageViewAsync> (Resource.Id.rightThumbnail));
			}
		}

		Button leftArea;
		public Button LeftArea
		{
			get
			{
				return leftArea ?? (leftArea = FindViewById<Button>(Resource.Id.leftArea));
			}
		}

        FFImageLoading.Views.ImageViewAsync userProfilePhoto;
        public FFImageLoading.Views.ImageViewAsync UserProfilePhoto
        {
            get
            {
				return userProfilePhoto ?? (userProfilePhoto = FindViewById<FFImageLoading.Views.ImageViewAsync>(Resource.Id.userThumbnail));
            }
        }

		TextView displayName;
		public TextView DisplayName
		{
			get
			{
				return displayName ?? (displayName = FindViewById<TextView>(Resource.Id.userName));
			}
		}

        TextView description;
        public TextView Description
        {
            get
            {
				return description ?? (description = FindViewById<TextView> (Resource.Id.description));
            }
        }

        /// <summary>
        /// Setting this rebinds all child views at once; the value must not be null, since
        /// SetUserItem reads its fields directly.
        /// </summary>
        public ActivityInfo ActivityInfo {
            get
            {
                return _activityInfo;
            }
            set
            {
                _activityInfo = value;
                SetUserItem(value);
            }
        }

        public ActivitiesListCell(Context context) : base(context)
        {
            this.context = context;
            Initialize();
        }

        public ActivitiesListCell(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            this.context = context;
            Initialize();
        }

        public ActivitiesListCell(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
            this.context = context;
            Initialize();
        }

        void Initialize()
        {
            // Passing this as root attaches the inflated layout as children of this FrameLayout,
            // which the getters below depend on to find their views.
            View.Inflate(context, Resource.Layout.view_activity_cell, this);

			// Handlers are attached once per cell and read the current ActivityInfo at click time,
			// so a reused cell acts on its latest entry.
			DittyImageButton.Click += DittyImageButton_Clicked;
			LeftArea.Click += LeftArea_Clicked;
		}

        void SetUserItem(ActivityInfo info)
        {
			this.FollowButton.UserId = info.Id;
			this.FollowButton.PageName = "Activity Feed";

			if (DisplayName != null) {
				DisplayName.Text = info.DisplayName;
			}

			if (UserProfilePhoto != null) {
				// Share entries show a group icon instead of a photo; otherwise an empty Photo
				// falls back to the bundled default image, and a URL shows that default while
				// loading, both cropped to a circle.
				if (info.ActivityType == ActivityType.Share) {
					UserProfilePhoto.SetImageResource (Resource.Drawable.ic_group);
				} else if (string.IsNullOrEmpty (info.Photo)) {
					ImageService.Instance.LoadCompiledResource("default_profile_photo").FadeAnimation(false).Transform (new CircleTransformation ()).Into(UserProfilePhoto);
				} else {
					ImageService.Instance.LoadUrl (info.Photo).FadeAnimation (false).LoadingPlaceholder ("default_profile_photo", FFImageLoading.Work.ImageSource.CompiledResource).Transform (new CircleTransformation ()).Into (UserProfilePhoto);
				}
			}

			if (DittyImageButton != null && !string.IsNullOrEmpty (info.ThumbnailUrl)) {
				ImageService.Instance.LoadUrl (info.ThumbnailUrl).FadeAnimation (false).DownSample(AndroidUtils.ConvertDpToPixels(FeedImageWidth), AndroidUtils.ConvertDpToPixels(FeedImageWidth)) .Into (DittyImageButton);
			}

            // Each known type sets both the follow button's and the thumbnail's visibility; the
            // default case changes neither, so they keep whatever the previous bind set.
            switch(info.ActivityType)
            {
				case ActivityType.Follow:
					Description.Text = string.Format ("{0}", "is now following you");
					this.FollowButton.Visibility = ViewStates.Visible;
					this.FollowButton.Alpha = 1f;
					DittyImageButton.Visibility = ViewStates.Gone;
					break;
				case ActivityType.Like:
					Description.Text = string.Format ("{0}", "liked your ditty");
					this.FollowButton.Visibility = ViewStates.Gone;
					this.FollowButton.Alpha = 0f;
					DittyImageButton.Visibility = ViewStates.Visible;
					break;
				case ActivityType.Share:
					Description.Text = string.Format ("{0}", "shared your ditty");
					this.FollowButton.Visibility = ViewStates.Gone;
					this.FollowButton.Alpha = 0f;
					DittyImageButton.Visibility = ViewStates.Visible;
					break;
				default:
					break;
            }
        }

        void LeftArea_Clicked(object sender, EventArgs e)
		{
			// Set before running the command so the origin is already recorded when the profile
			// opens.
			ViewModelUserProfileFeed.CameFromFeed = FeedType.Activity;
			ViewModelDittyFeed.OpenDittyMemberProfileCommand.Execute(ActivityInfo.Id);
		}
			
		void DittyImageButton_Clicked(object sender, EventArgs e)
		{
			ExecuteCellCommand();
		}

        void ExecuteCellCommand()
        {
			// Uses DittyId here, while the profile and follow paths use the entry's Id.
			ViewModelActivityFeed.OpenSingleDittyCommand.Execute(ActivityInfo.DittyId);
        }
    }
}
