/*
 * Shows the likes of the currently selected video in a list. On creation the activity inflates its
 * layout, attaches a list adapter built on the shared likes view model, starts loading likes and
 * wires the on-screen back button. Both back paths end with the same slide-out animation.
 */
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.OS;
using Android.Text;
using Android.Text.Style;
using Android.Text.Method;
using Android.Views;
using Android.Widget;
using Android.Views.InputMethods;
using Android.Support.V7.Widget;
using Android.Support.Design.Widget;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Graphics.Drawables.Shapes;
using Android.Runtime;
using Android.Gms.Ads;

using Ditty.Common;
using Ditty.ServiceAccessLayer;
using GalaSoft.MvvmLight.Helpers;


namespace Ditty_Droid
{
	[Activity (Label = "@string/page_title_likes")]			
	public class LikesActivity : DittyActivity
	{
		private AppCompatImageButton _backButton;

		public DittyLikesViewModel ViewModelLikes
		{
			get { return App.Locator.DittyLikes; }
		}

		private LikesListAdapter LikesListAdapter { get; set; }

		#region Views

		public AppCompatImageButton BackButton
		{
			// Looks the view up once and caches it; a null result is looked up again on the next
			// access.
			get { return _backButton ?? (_backButton = FindViewById <AppCompatImageButton>(Resource.Id.backButton)); }
		}

		private ListView _likesListView;
		private ListView LikesListView
		{
			get { return _likesListView ?? (_likesListView = FindViewById<ListView>(Resource.Id.likesListView)); }
		}
			
			
		#endregion

		protected override void OnCreate (Bundle savedInstanceState)
		{
			base.OnCreate (savedInstanceState);

			// Must run before LoadList and RegisterBackButtonClick, because their view lookups
			// need the inflated layout.
			SetContentView (Resource.Layout.activity_likes);

			LoadList();

			RegisterBackButtonClick();
		}
			
		private async void LoadList()
		{
			LikesListAdapter = new LikesListAdapter(this, ViewModelLikes);
			LikesListView.Adapter = LikesListAdapter;

			// Passes a null id when no video is selected; OnCreate carries on without waiting for
			// the load.
			await ViewModelLikes.LoadLikes(DittyVideo.SelectedVideoModel?.Id);
		}

		public override void OnBackPressed ()
		{
			base.OnBackPressed ();

			// Runs after the base call so it replaces the transition used when the activity
			// finishes.
			OverridePendingTransition (Resource.Animation.do_nothing, Resource.Animation.slide_out_left);
		}

		private void RegisterBackButtonClick()
		{
			if (BackButton != null)
			{
				// Routes through OnBackPressed so the button gets the same exit animation.
				BackButton.Click += (sender, e) => {
					this.OnBackPressed();
				};
			}
		}
			
	}
}
