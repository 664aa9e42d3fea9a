/*
 * Builds a fragment that shows a name in a text view and binds clicks on its root view to the
 * shared TogglePlay command. The name is also saved in the Arguments bundle under "slut_name", so
 * it survives when the system recreates the fragment through the parameterless constructor, which
 * leaves the field null.
 */
using Android.Content;
using Android.Support.V4.App;
using Android.Views;
using GalaSoft.MvvmLight.Helpers;

namespace Ditty_Droid
{
    public class SlutFragment : Fragment
    {
        public SlutFragment()
        {

        }
        public SlutFragment(string slutName)
        {
            this.slutName = slutName;
            var args = new Android.OS.Bundle();
            args.PutString("slut_name", slutName);
            Arguments = args;
        }

        public ViewGroup RootView { get; set; }

        DittyTextView lutNameTextView;
        public DittyTextView LutNameTextView
        {
            get
            {
                // RootView must already be set by OnCreateView; before that this property throws.
                return lutNameTextView = lutNameTextView ?? RootView.FindViewById<DittyTextView>(Resource.Id.lut_name_text_view);
            }
        }

        readonly string slutName;

        public override void OnCreate(Android.OS.Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        public override Android.Views.View OnCreateView(LayoutInflater inflater,
                       Android.Views.ViewGroup container, Android.OS.Bundle savedInstanceState)
        {
            // attachToRoot is false because the fragment manager adds the returned view to the
            // container itself.
            RootView = (Android.Views.ViewGroup)inflater.Inflate(Resource.Layout.fragment_lut_generics, container, false);
            // The name in Arguments is preferred, since the field is empty after the fragment is
            // recreated.
            LutNameTextView.Text = Arguments != null ? Arguments.GetString("slut_name") : slutName;
            RootView.Click += (sender, e) =>
            {
            };

            // Links the root's Click event to the command, so each tap runs TogglePlay.
            RootView.SetCommand("Click", App.Locator.Share.TogglePlay);


            return RootView;
        }

        public override void OnActivityCreated(Android.OS.Bundle savedInstanceState)
        {
            
            base.OnActivityCreated(savedInstanceState);
        }
    }
}
