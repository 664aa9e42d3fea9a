/*
 * Shows the video library's models in a grid. OnCreateView inflates the layout, and
 * OnActivityCreated then wires the adapter, layout manager, scroll listener, permission button and
 * view-model bindings, so it relies on RootView already being set. Changes to the shared
 * VideoModels collection are batched: each one waits 200 ms, and the grid redraws only once no
 * newer change is pending. The empty-gallery text follows the collection's count, and OnDestroy
 * removes the handler and media observer added in OnActivityCreated.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq.Expressions;
using System.Threading.Tasks;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.App;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Ditty.ViewModel;
using GalaSoft.MvvmLight.Helpers;
using JimBobBennett.MvvmLight.AppCompat;

namespace Ditty.Droid
{
    public class EnhanceVideosFragment : Fragment
    {
        /// <summary>
        /// Holds the binding objects for the fragment's lifetime so the one-way bindings set below
        /// stay in effect.
        /// </summary>
        readonly List<Binding> bindings = new List<Binding>();

        public VideoLibraryViewModel VideoLibraryVM
        {
            get { return (VideoLibraryViewModel)App.Locator.VideoLibrary; }
        }

        public EnhanceViewModel EnhanceVM
        {
            get { return (EnhanceViewModel)App.Locator.Enhance; }
        }

        public ViewGroup RootView { get; set; }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            RootView = (ViewGroup)inflater.Inflate(Resource.Layout.EnhanceFragment, container, false);
            // Clears the cached views so the lazy getters look them up again in the newly inflated
            // RootView instead of returning views from an earlier inflation.
            _gridView = null; _accessBtn = null; _loadingSpinner = null; _emptyGalleryTV = null;
            return RootView;
        }


        EnhanceVideosAdapter adapter;

        public override void OnActivityCreated(Bundle savedInstanceState)
        {
            base.OnActivityCreated(savedInstanceState);

            adapter = new EnhanceVideosAdapter(Activity);
            // The adapter gets the view model's collection object itself, so the change handler's
            // count check sees its live contents.
            adapter.VideoModelsRef = VideoLibraryVM.VideoModels;
            ((ObservableCollection<VideoCellViewModel>)adapter.VideoModelsRef).CollectionChanged += OnVideoModelsRefChanged;

            GridView.SetAdapter(adapter);

            // The column count comes from an integer resource, so it can vary with the device
            // configuration.
            var layoutManager = new GridLayoutManager(Context, Resources.GetInteger(Resource.Integer.enhance_gridview_columns));
            GridView.SetLayoutManager(layoutManager);
            GridView.AddOnScrollListener(new ScrollListener());

            AccessBtn.Click += AccessBtn_Click;
            // Paired with UnregisterMediaObserver in OnDestroy.
            Ditty.Common.Locator.AssetsService.RegisterMediaObserver();
            // True maps to Visible and false to Gone, so the hidden button takes no layout space.
            bindings.Add(this.SetBinding(
                () => VideoLibraryVM.PermissionButtonVisible,
                () => AccessBtn.Visibility,
                BindingMode.OneWay
)
.ConvertSourceToTarget(enabled => enabled ? ViewStates.Visible : ViewStates.Gone)
            );

            bindings.Add(this.SetBinding(
                () => VideoLibraryVM.LoadingSpinnerVisible,
                () => LoadingSpinner.Visibility,
                BindingMode.OneWay
)
.ConvertSourceToTarget(visible => visible ? ViewStates.Visible : ViewStates.Gone)
            );
        }


        /// <summary>
        /// Passed as the callback to ProcessVideoListWithRequest; it shows the access button again
        /// and hides the spinner so the user can retry.
        /// </summary>
        public void PermissionDeniedFromUser()
        {
            VideoLibraryVM.PermissionButtonVisible = true;
            VideoLibraryVM.LoadingSpinnerVisible = false;
        }


        void AccessBtn_Click(object sender, EventArgs e)
        {
            VideoLibraryVM.ProcessVideoListWithRequest(PermissionDeniedFromUser);
        }


        class ScrollListener : RecyclerView.OnScrollListener
        {
            public override void OnScrolled(RecyclerView recyclerView, int dx, int dy)
            {
                base.OnScrolled(recyclerView, dx, dy);

                // Any scroll of the grid dismisses an open tooltip.
                Ditty.Common.Locator.TooltipService.KillTooltip();
            }
        }

        RecyclerView _gridView;
        public RecyclerView GridView
        {
            // Looked up once and cached; it needs RootView, so it can't be used before
            // OnCreateView.
            get { return _gridView ?? (_gridView = RootView.FindViewById<RecyclerView>(Resource.Id.enhance_gridview)); }
        }
        Button _accessBtn;
        public Button AccessBtn
        {
            get { return _accessBtn ?? (_accessBtn = RootView.FindViewById<Button>(Resource.Id.permission_access_btn)); }
        }
        ProgressBar _loadingSpinner;
        public ProgressBar LoadingSpinner
        {
            get { return _loadingSpinner ?? (_loadingSpinner = RootView.FindViewById<ProgressBar>(Resource.Id.loading_spinner)); }
        }
        DittyTextView _emptyGalleryTV;
        public DittyTextView EmptyGalleryTV
        {
            get { return _emptyGalleryTV ?? (_emptyGalleryTV = RootView.FindViewById<DittyTextView>(Resource.Id.enhance_empty)); }
        }

        #region BIG NASTY HACK

        private volatile int num;

        /// <summary>
        /// Example: three changes arrive 50 ms apart, so num goes 1, 2, 3. As each delay ends, num
        /// falls to 2, 1, 0, and only the last call runs NotifyDataSetChanged. The empty-text check
        /// still runs after every change.
        /// </summary>
        public async void OnVideoModelsRefChanged(object sender, EventArgs e)
        {
            num++;
            await Task.Delay(200);
            num--;
            if (num == 0)
            {
                // View updates go through the dispatcher helper so they run on the UI thread.
                AppCompatDispatcherHelper.CheckBeginInvokeOnUI(() => adapter.NotifyDataSetChanged());
            }
            if (((ObservableCollection<VideoCellViewModel>)adapter.VideoModelsRef).Count == 0)
            {
                AppCompatDispatcherHelper.CheckBeginInvokeOnUI(() =>
                                                               EmptyGalleryTV.Visibility = ViewStates.Visible);
            }
            else
            {
                AppCompatDispatcherHelper.CheckBeginInvokeOnUI(() =>
                                                               EmptyGalleryTV.Visibility = ViewStates.Gone);

            }
        }

        #endregion BIG NASTY HACK

        /// <summary>
        /// Unsubscribing stops the shared collection from keeping this fragment reachable and
        /// calling into its views after destruction.
        /// </summary>
        public override void OnDestroy()
        {
            ((ObservableCollection<VideoCellViewModel>)adapter.VideoModelsRef).CollectionChanged -= OnVideoModelsRefChanged;
            Ditty.Common.Locator.AssetsService.UnregisterMediaObserver();
            base.OnDestroy();
        }
    }
}
