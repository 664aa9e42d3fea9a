/*
 * Shows a full-screen overlay with a sliding sheet of six share buttons. Tapping a button starts
 * the slide-out and passes the current Video to the share view model's FeedShare with that
 * button's destination. SlideIn and SlideOut each play a slide on the sheet and a fade on the
 * whole overlay. At the fade's start or end they switch click handling on or off and recolour the
 * current activity's status bar. AnimFinished is shared by the animations and OnTouchEvent, so a
 * backdrop tap only starts SlideOut once the running fade is over.
 */
using Android.OS;
using Android.Views;
using Android.Widget;
using Android.App;
using Android.Content;
using Android.Util;
using Android.Views.Animations;

using Ditty.ViewModel;
using Ditty.Common;

using JimBobBennett.MvvmLight.AppCompat;

namespace Ditty_Droid
{
	public class ShareBottomSheetOverlay : RelativeLayout
	{
		private RelativeLayout sheet;

		private ShareButton instagramShareBtn;
		private ShareButton messengerShareBtn;
		private ShareButton downloadShareBtn;
		private ShareButton twitterShareBtn;
		private ShareButton facebookShareBtn;
		private ShareButton otherAppShareBtn;

		/// <summary>
		/// Looked up once and cached. This only finds the sheet after Initialize has inflated the
		/// layout into this view.
		/// </summary>
		private RelativeLayout Sheet {
			get {
				if (sheet == null) {
					sheet = FindViewById<RelativeLayout> (Resource.Id.bsoSheet);
				}

				return sheet;
			}
		}

		private ShareViewModel ViewModelShare {
			get { return App.Locator.Share; }
		}

		/// <summary>
		/// Each button property finds its view once by id and caches it. The ids bsoShare1 to
		/// bsoShare6 map in order to Instagram, Messenger, Download, Twitter, Facebook and
		/// OtherApp.
		/// </summary>
		public ShareButton InstagramBtn {
			get {
				if (instagramShareBtn == null) {
					instagramShareBtn = FindViewById<ShareButton> (Resource.Id.bsoShare1);
				}

				return instagramShareBtn;
			}
		}

		public ShareButton MessengerBtn {
			get {
				if (messengerShareBtn == null) {
					messengerShareBtn = FindViewById<ShareButton> (Resource.Id.bsoShare2);
				}

				return messengerShareBtn;
			}
		}

		public ShareButton DownloadBtn {
			get {
				if (downloadShareBtn == null) {
					downloadShareBtn = FindViewById<ShareButton> (Resource.Id.bsoShare3);
				}

				return downloadShareBtn;
			}
		}

		public ShareButton TwitterBtn {
			get {
				if (twitterShareBtn == null) {
					twitterShareBtn = FindViewById<ShareButton> (Resource.Id.bsoShare4);
				}

				return twitterShareBtn;
			}
		}

		public ShareButton FacebookBtn {
			get {
				if (facebookShareBtn == null) {
					facebookShareBtn = FindViewById<ShareButton> (Resource.Id.bsoShare5);
				}

				return facebookShareBtn;
			}
		}

		public ShareButton OtherAppBtn {
			get {
				if (otherAppShareBtn == null) {
					otherAppShareBtn = FindViewById<ShareButton> (Resource.Id.bsoShare6);
				}

				return otherAppShareBtn;
			}
		}

		public DittyVideo Video { get; set; }

		/// <summary>
		/// Set to false when either slide starts and to true when its fade ends.
		/// </summary>
		private bool AnimFinished;

		public ShareBottomSheetOverlay (Context context) : base (context)
		{
			Initialize ();
		}

		private void Initialize()
		{
			// Inflates with this overlay as the root, so the lazy FindViewById lookups above
			// search its children. It must run before any button property is read.
			Inflate (Context, Resource.Layout.share_sheet_layout, this);

			// We don't want to clip the elevation from buttons
			this.SetClipChildren (false);
			this.SetClipToPadding (false);

			// These handlers are added before the share handlers below, so each click starts the
			// slide-out before FeedShare is called.
			InstagramBtn.Button.Click += delegate {
				Log.Info ("ShareSheet", "InstagramBtn Clicked");
				SlideOut ();
			};

			MessengerBtn.Button.Click += delegate {
				Log.Info ("ShareSheet", "MessengerBtn Clicked");
				SlideOut ();
			};

			DownloadBtn.Button.Click += delegate {
				Log.Info ("ShareSheet", "DownloadBtn Clicked");
				SlideOut ();
			};

			TwitterBtn.Button.Click += delegate {
				Log.Info ("ShareSheet", "TwitterBtn Clicked");
				SlideOut ();
			};

			FacebookBtn.Button.Click += delegate {
				Log.Info ("ShareSheet", "FacebookBtn Clicked");
				SlideOut ();
			};

			OtherAppBtn.Button.Click += delegate {
				Log.Info ("ShareSheet", "OtherAppBtn Clicked");
				SlideOut ();
			};


			// Video is read when the button is clicked, not when the handler is attached, so it
			// can be set after construction.
			InstagramBtn.Button.Click += delegate {
				ViewModelShare.FeedShare(Video, ViewModelShare.shareInstagram);
			};

			MessengerBtn.Button.Click += delegate {
				ViewModelShare.FeedShare(Video, ViewModelShare.shareMessenger);
			};

			DownloadBtn.Button.Click += delegate {
				ViewModelShare.FeedShare(Video, ViewModelShare.shareCameraRoll);
			};

			TwitterBtn.Button.Click += delegate {
				ViewModelShare.FeedShare(Video, ViewModelShare.shareTwitter);
			};

			FacebookBtn.Button.Click += delegate {
				ViewModelShare.FeedShare(Video, ViewModelShare.shareFacebook);
			};

			OtherAppBtn.Button.Click += delegate {
				ViewModelShare.FeedShare(Video, ViewModelShare.shareOtherApp);
			};
			// Clickables should be disabled so the bottom sheet slides up all nice like
			SetClickables(false);
			// Set alpha to invisible for sheet to slide up
			Alpha = 0;
		}

		public void SlideIn()
		{
			// Undoes the zero alpha set in Initialize and the Gone state left by SlideOut.
			Alpha = 1;
			Visibility = ViewStates.Visible;
			AnimFinished = false;
			var slideInSheetAnimation = AnimationUtils.LoadAnimation(Context, Ditty_Droid.Resource.Animation.anim_bottom_sheet_slide_in);
			Sheet.StartAnimation(slideInSheetAnimation);

			var fadeInAnimation = AnimationUtils.LoadAnimation(Context, Ditty_Droid.Resource.Animation.anim_window_fade_in);
			// Clicks are enabled as the fade starts, so buttons work during the fade-in. Backdrop
			// taps still do nothing until AnimFinished is true.
			fadeInAnimation.AnimationStart += (sender, e) => {
				DittyActivity activity = (DittyActivity)AppCompatActivityBase.CurrentActivity;
				activity.SetStatusBarColor(Resource.Color.black_40);
				SetClickables(true);
			};
			fadeInAnimation.AnimationEnd += (sender, e) => {
				AnimFinished = true;
			};

			// Keeps the overlay at the fade's final alpha after the animation ends.
			fadeInAnimation.FillAfter = true;
			//Start animation and underlying sheet at once
			StartAnimation(fadeInAnimation);
		}

		public void SlideOut()
		{
			AnimFinished = false;
			var slideInSheetAnimation = AnimationUtils.LoadAnimation(Context, Ditty_Droid.Resource.Animation.anim_bottom_sheet_slide_out);
			Sheet.StartAnimation(slideInSheetAnimation);

			var fadeInAnimation = AnimationUtils.LoadAnimation(Context, Ditty_Droid.Resource.Animation.anim_window_fade_out);

			// Only after the fade-out ends are clicks disabled, the status bar reset and the
			// overlay removed from layout with Gone.
			fadeInAnimation.AnimationEnd += (sender, e) => {
				AnimFinished = true;
				SetClickables(false);
				DittyActivity activity = (DittyActivity)AppCompatActivityBase.CurrentActivity;
				activity.SetStatusBarColor(Resource.Color.black_100);
				Visibility = ViewStates.Gone;
			};
			fadeInAnimation.FillAfter = true;
			//Start animation and underlying sheet at once
			StartAnimation(fadeInAnimation);
		}

		/// <summary>
		/// While Clickable, every touch reaching the overlay is consumed, so views beneath never
		/// get it. A slide-out only starts if no fade is still running. When not clickable, the
		/// touch is returned unhandled.
		/// </summary>
		public override bool OnTouchEvent(MotionEvent e)
		{
			if (Clickable)
			{
				if (AnimFinished)
				{
					SlideOut();
				}
				return true;
			}
			return false;
		}

		/// <summary>
		/// Switches the overlay, the sheet and all six buttons together, so no part stays tappable
		/// while hidden.
		/// </summary>
		public void SetClickables(bool isClickable)
		{
			Clickable = isClickable;
			Sheet.Clickable = isClickable;
			InstagramBtn.Button.Clickable = isClickable;
			MessengerBtn.Button.Clickable = isClickable;
			DownloadBtn.Button.Clickable = isClickable;
			TwitterBtn.Button.Clickable = isClickable;
			FacebookBtn.Button.Clickable = isClickable;
			OtherAppBtn.Button.Clickable = isClickable;
		}
	}
}
