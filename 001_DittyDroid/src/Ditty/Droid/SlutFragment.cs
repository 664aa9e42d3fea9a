/*
 * Shows a name in a view-pager page and binds a click anywhere on the page to the Share view
 * model's TogglePlay command. The name is kept in the Arguments bundle, so it survives when
 * Android recreates the fragment through the parameterless constructor; OnCreate reads it back
 * before OnCreateView displays it.
 */
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Support.V4.Widget;
using Android.Views;

using GalaSoft.MvvmLight.Helpers;

using Ditty.ViewModel;

namespace Ditty.Droid
{
    public class SlutFragment : Android.Support.V4.App.Fragment
    {
        private DittyTextView lutNameTextView;
        private string slutName;
        public ViewGroup RootView { get; set; }

        public DittyTextView LutNameTextView
        {
            // The view is found lazily and cached; this only works after OnCreateView has set
            // RootView, because before that RootView is null and the lookup throws.
            get { return lutNameTextView ?? (lutNameTextView = this.RootView.FindViewById<DittyTextView>(Resource.Id.text_view)); }
        }

        public SlutFragment()
        {
        }


        public SlutFragment(string slutName)
        {
            this.slutName = slutName;
            var args = new Bundle();
            args.PutString("slutName", slutName);
            this.Arguments = args;
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            if (this.Arguments != null)
            {
                slutName = this.Arguments.GetString("slutName");
            }
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // attachToRoot is false because the fragment manager attaches the returned view
            // itself.
            RootView = (ViewGroup)inflater.Inflate(Resource.Layout.fragment_slut_viewpager, container, false);
            LutNameTextView.Text = slutName;
            RootView.Click += (sender, e) =>
            {
            };

            RootView.SetCommand("Click", App.Locator.Share.TogglePlay);
            return RootView;
        }

        public override void OnActivityCreated(Bundle savedInstanceState)
        {
            base.OnActivityCreated(savedInstanceState);
        }
    }
}
