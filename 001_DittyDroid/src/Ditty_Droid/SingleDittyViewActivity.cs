/*
 * Shows a single Ditty in the same video cell the feed uses. OnCreate reads the Ditty id from the
 * navigation parameter carried by the intent. LoadDitty takes the video from DittyDataDictionary
 * or fetches it from SocialService and caches it, then hands it to the cell. Pausing stops
 * whichever cell is playing and cancels its download, and going back plays a slide-out animation.
 */
using System;
using Android.App;
using Android.OS;
using Android.Views;
using Android.Support.V7.Widget;

using Ditty.Common;
using Ditty.SAL.Social;
using Ditty.ServiceAccessLayer;

namespace Ditty_Droid
{
	/// <summary>
	/// One Ditty (key "SingleDittyView", parameter: the Ditty's id), shown with the feed's own cell.
	/// </summary>
	[Activity (Label = "@string/page_title_single_ditty")]
	public class SingleDittyViewActivity : DittyActivity
	{
		private AppCompatImageButton _backButton;
		private DittyFeedVideoCell _dittyCell;

		#region Views

		public AppCompatImageButton BackButton
		{
			// Looked up lazily, so it is only valid after SetContentView in OnCreate has inflated
			// the layout.
			get { return _backButton ?? (_backButton = FindViewById<AppCompatImageButton>(Resource.Id.backButton)); }
		}

		public DittyFeedVideoCell DittyCell
		{
			get { return _dittyCell ?? (_dittyCell = FindViewById<DittyFeedVideoCell>(Resource.Id.singleDittyCell)); }
		}

		#endregion

		protected override void OnCreate (Bundle savedInstanceState)
		{
			base.OnCreate (savedInstanceState);

			SetContentView (Resource.Layout.activity_single_dittyview);

			BackButton.Click += (sender, e) => OnBackPressed ();

			// If the navigation service is not an EvvitecNavigationService, null reaches LoadDitty
			// and the activity finishes.
			var navigation = Locator.NavigationService as EvvitecNavigationService;
			LoadDitty (navigation?.GetAndRemoveParameter<string> (Intent));
		}

		/// <summary>
		/// This is async void, so nothing awaits it. A failed fetch is caught and reported here,
		/// and the activity is closed instead of staying empty.
		/// </summary>
		private async void LoadDitty (string dittyId)
		{
			if (string.IsNullOrEmpty (dittyId))
			{
				Finish ();
				return;
			}

			var video = DittyDataDictionary.GetDittyItem (dittyId);
			if (video == null)
			{
				try
				{
					var doc = await SocialService.Instance.GetDitty (dittyId);
					video = new DittyVideo (doc) { IsPrivate = false };
					DittyDataDictionary.AddDittyVideo (video);
					// Reads back the dictionary's entry for the id, and keeps the fetched object
					// when that lookup yields null.
					video = DittyDataDictionary.GetDittyItem (video.Id) ?? video;
				}
				catch (Exception e)
				{
					Locator.CrashLogService.Report (e);
					Finish ();
					return;
				}
			}

			video.SetAllCounts ();
			DittyCell.VideoModel = video;
		}

		protected override void OnPause ()
		{
			base.OnPause ();

			// Stops the static active cell, which may belong to any screen, not only this
			// activity's cell.
			if (DittyFeedVideoCell.CurrentActiveCell != null)
			{
				DittyFeedVideoCell.CurrentActiveCell.StopVideo ();
			}
			DittyVideoCacheManager.CancelCurrentDownload ();
		}

		public override void OnBackPressed ()
		{
			base.OnBackPressed ();

			// Runs after base.OnBackPressed, so it replaces the default exit animation with the
			// slide-out.
			OverridePendingTransition (Resource.Animation.do_nothing, Resource.Animation.slide_out_left);
		}
	}
}
