/*
 * Shows the video library as a grid in a RecyclerView, whose adapter shares the view model's
 * VideoModels collection. OnCreateView inflates the layout and clears the cached widget
 * references, then OnActivityCreated builds the adapter, subscribes to collection changes, sets up
 * the grid and binds the access button and spinner visibility to view model flags. Collection
 * changes are debounced for 200 ms before the adapter is refreshed and the empty-gallery text is
 * toggled. The access button asks the view model to load the videos and passes a callback for a
 * denied permission.
 */
using System;using System.Collections.Generic;using System.Linq;using System.Threading.Tasks;using Android.App;using Android.Graphics;using Android.OS;using Android.Support.V4.App;using Android.Support.V4.Content;using Android.Support.V4.Graphics.Drawable;using Android.Support.V7.Widget;using Android.Views;using Android.Widget;using Ditty.Common;using Ditty.Common.Enums;using Ditty.Model;using Ditty.Utils;using Ditty.ViewModel;using JimBobBennett.MvvmLight.AppCompat;using GalaSoft.MvvmLight.Helpers;using Android.Support.V7.GridLayout;using Android.Net;
using GalaSoft.MvvmLight.Command;
namespace Ditty_Droid
{
	public class EnhanceVideosFragment : Android.Support.V4.App.Fragment
	{
		private EnhanceVideosAdapter adapter;

		Android.Support.V7.Widget.RecyclerView _gridView;
		Android.Widget.Button _accessBtn;
		Android.Widget.ProgressBar _loadingSpinner;
		DittyTextView _emptyGalleryTV;

		public VideoLibraryViewModel ViewModelVideoLibrary { get { return App.Locator.VideoLibrary; } }
		public EnhanceViewModel ViewModelEnhance { get { return App.Locator.Enhance; } }

		// Load counter.
		volatile int num = 0;

		public EnhanceVideosFragment()
		{
		}

		public ViewGroup RootView { get; set; }

		/// <summary>
		/// Each widget is looked up in RootView on first use and cached, so RootView must be set
		/// first.
		/// </summary>
		public Android.Support.V7.Widget.RecyclerView GridView { get { return _gridView ?? (_gridView = RootView.FindViewById<Android.Support.V7.Widget.RecyclerView>(Resource.Id.enhanceVideosFragment_listView)); } }
		public Android.Widget.Button AccessBtn { get { return _accessBtn ?? (_accessBtn = RootView.FindViewById<Android.Widget.Button>(Resource.Id.enhanceVideosFragment_accessBtn)); } }
		public Android.Widget.ProgressBar LoadingSpinner { get { return _loadingSpinner ?? (_loadingSpinner = RootView.FindViewById<Android.Widget.ProgressBar>(Resource.Id.gallery_progressBar)); } }
		public DittyTextView EmptyGalleryTV { get { return _emptyGalleryTV ?? (_emptyGalleryTV = RootView.FindViewById<DittyTextView>(Resource.Id.ImagesFragment_empty)); } }

		/// <summary>
		/// Keeping the bindings in a field holds references to them for the fragment's lifetime.
		/// </summary>
		readonly List<Binding> bindings = new List<Binding>();

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			RootView = (ViewGroup)inflater.Inflate(Resource.Layout.EnhanceVideosFragment, container, false);
			// The view can be inflated again, so the old widget references are dropped and the
			// getters look up the new view.
			_gridView = null; _accessBtn = null; _loadingSpinner = null; _emptyGalleryTV = null;

			return RootView;
		}

		public override void OnActivityCreated(Bundle savedInstanceState)
		{
			base.OnActivityCreated(savedInstanceState);

			adapter = new EnhanceVideosAdapter(Activity);
			adapter.VideoModelsRef = ViewModelVideoLibrary.VideoModels;
			// This subscription stays on the view model's collection until OnDestroy removes it.
			adapter.VideoModelsRef.CollectionChanged += OnVideoModelsRefChanged;

			GridView.SetAdapter(adapter);

			// The column count comes from an integer resource.
			var gridLayoutManager = new GridLayoutManager(Context, Resources.GetInteger(Resource.Integer.enhance_cell_column_span));

			GridView.SetLayoutManager(gridLayoutManager);
			GridView.AddOnScrollListener(new ScrollListener());

			AccessBtn.Click += AccessBtn_Click;

			// Both bindings are one-way: a true flag shows the widget and a false flag removes it
			// from the layout.
			bindings.Add(this.SetBinding(() => ViewModelVideoLibrary.PermissionButtonVisible, () => AccessBtn.Visibility, BindingMode.OneWay).ConvertSourceToTarget(enabled => enabled ? ViewStates.Visible : ViewStates.Gone));
			bindings.Add(this.SetBinding(() => ViewModelVideoLibrary.LoadingSpinnerVisible, () => LoadingSpinner.Visibility, BindingMode.OneWay).ConvertSourceToTarget(visible => visible ? ViewStates.Visible : ViewStates.Gone));
		}

		/// <summary>
		/// Resetting these flags shows the access button and hides the spinner through the
		/// bindings.
		/// </summary>
		public void PermissionDeniedFromUser()
		{
			ViewModelVideoLibrary.PermissionButtonVisible = true;
			ViewModelVideoLibrary.LoadingSpinnerVisible = false;
		}

		void AccessBtn_Click(object sender, System.EventArgs e)
		{
			ViewModelVideoLibrary.ProcessVideoListWithRequest(PermissionDeniedFromUser);
		}

		public override void OnDestroy()
		{
			adapter.VideoModelsRef.CollectionChanged -= OnVideoModelsRefChanged;
			base.OnDestroy();
		}

		public async void OnVideoModelsRefChanged(object sender, EventArgs e)
		{
			// Debounce: every change adds one and removes it 200 ms later, so only the last change
			// in a burst sees zero. With three changes 50 ms apart, num rises to 3, and the first
			// two delays end at 2 and 1, so only the third refreshes the adapter.
			num++;

			await Task.Delay(200);

			num--;

			if (num == 0)
			{
				((Android.App.Activity)AppCompatActivityBase.CurrentActivity).RunOnUiThread(() => adapter.NotifyDataSetChanged());
			}

			// Unlike the refresh, the empty-text check runs after every delay.
			if (adapter.VideoModelsRef.Count == 0)
			{
				JimBobBennett.MvvmLight.AppCompat.AppCompatDispatcherHelper.CheckBeginInvokeOnUI(() => EmptyGalleryTV.Visibility = ViewStates.Visible);
			}
			else
			{
				JimBobBennett.MvvmLight.AppCompat.AppCompatDispatcherHelper.CheckBeginInvokeOnUI(() => EmptyGalleryTV.Visibility = ViewStates.Gone);
			}
		}

		private class ScrollListener : Android.Support.V7.Widget.RecyclerView.OnScrollListener
		{
			public ScrollListener() { }

			public override void OnScrolled(Android.Support.V7.Widget.RecyclerView recyclerView, int dx, int dy)
			{
				base.OnScrolled(recyclerView, dx, dy);
				// Any scroll dismisses the current tooltip.
				Ditty.Common.Locator.TooltipService.KillTooltip();
			}
		}
	}
}
