/*
 * Shows one onboarding page: it inflates a layout chosen by resource ID and wires whichever
 * optional controls that layout contains (video, terms text, skip and lets-go buttons). Both
 * resource IDs are also stored in Arguments, so an instance rebuilt by the no-argument constructor
 * gets them back in OnCreateView. The host calls LandedOnPage and LeftPage. These set the bundled
 * video source once, then resume or pause the video, keeping the playback position in between, and
 * the Completion handler restarts the video so it loops.
 */
using System;
using Android.OS;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;
using Ditty.Common;
using static Ditty.Common.Locator;
using Ditty.Model;
using Ditty.Utils;
using Ditty.ViewModel;
using GalaSoft.MvvmLight.Helpers;
using Android.Text.Style;

namespace Ditty_Droid
{
    public class OnboardingPageFragment : Fragment
    {
        int pageLayout;
        /// <summary>
        /// Playback position in milliseconds, saved on pause and used to resume. 0 means start from
        /// the beginning.
        /// </summary>
        int savedPositionInVideo = 0;
        int uriResource;
        /// <summary>
        /// Makes sure the video URI is set at most once per instance.
        /// </summary>
        bool uriSet = false;

        /// <summary>
        /// Used when the system recreates the fragment. The fields are then restored from Arguments
        /// in OnCreateView.
        /// </summary>
        public OnboardingPageFragment()
        {
        }

        public OnboardingPageFragment(int layoutResource, int videoResource)
        { 
            pageLayout = layoutResource;
            uriResource = videoResource;
            // The bundle keeps both IDs across recreation, when only the no-argument constructor
            // runs.
            var args = new Bundle();
            args.PutInt("pageLayout", layoutResource);
            args.PutInt("uriResource", videoResource);
            Arguments = args;
        }

        private OnboardingViewModel ViewModelOnboarding
        {
            get { return App.Locator.Onboarding; }
        }

        public ViewGroup RootView { get; set; }

        VideoView _videoView;
        public VideoView VideoView
        {
            // Looked up lazily and cached. Returns null while RootView is unset, and a null result
            // is looked up again on the next call.
            get { return _videoView ?? (_videoView = (VideoView)RootView?.FindViewById(Resource.Id.videoView)); }
        }

        TextView _textViewTermsOfService;
        public TextView TextViewTermsOfService
        {
            // Unlike VideoView, this and the getters below dereference RootView directly, so they
            // are only usable after OnCreateView.
            get { return _textViewTermsOfService ?? (_textViewTermsOfService = (TextView)RootView.FindViewById(Resource.Id.textViewTermsOfService)); }
        }

        RelativeLayout _topSectionLayout;
        public RelativeLayout TopSectionLayout
        {
            get { return _topSectionLayout ?? (_topSectionLayout = (RelativeLayout)RootView.FindViewById(Resource.Id.RelativeLayoutTopSection)); }
        }

        RelativeLayout _bottomSectionLayout;
        public RelativeLayout BottomSectionLayout
        {
            get { return _bottomSectionLayout ?? (_bottomSectionLayout = (RelativeLayout)RootView.FindViewById(Resource.Id.RelativeLayoutBottomSection)); }
        }

        DittyButton _buttonSkip;
        public DittyButton ButtonSkip
        {
            get { return _buttonSkip ?? (_buttonSkip = (DittyButton)RootView.FindViewById(Resource.Id.button)); }
        }

        DittyButton _buttonLetsGo;
        public DittyButton ButtonLetsGo
        {
            get { return _buttonLetsGo ?? (_buttonLetsGo = (DittyButton)RootView.FindViewById(Resource.Id.buttonLetsGo)); }
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            if (Arguments != null)
            {
                // Values from Arguments override the fields. The default keeps the field's value
                // when a key is absent.
                pageLayout = Arguments.GetInt("pageLayout", pageLayout);
                uriResource = Arguments.GetInt("uriResource", uriResource);
            }
            RootView = (ViewGroup)inflater.Inflate(pageLayout, container, false);

            // Makes the top section square: it matches the parent's width, its height equals the
            // screen width in pixels, and it is pushed down by the logo height.
            var topSectionParams = new RelativeLayout.LayoutParams(RelativeLayout.LayoutParams.MatchParent, AndroidUtils.ScreenWidthPx(Resources.DisplayMetrics));
            topSectionParams.TopMargin = (int)Resources.GetDimension(Resource.Dimension.onboarding_logo_height);

            if (VideoView != null)
            {
                // Places the video's surface above the window so it is not hidden behind it.
                VideoView.SetZOrderOnTop(true);
                // Restarts the video on completion, so it plays in a loop.
                VideoView.Completion += VideoCompleted;
            }

            if (TextViewTermsOfService != null)
            {
                SetUpTermsAndConditions();
            }

            // The skip button is hidden when the A/B testing service reports false.
            if (!Locator.ABTestingService.GetShowSkipValue() && ButtonSkip != null)
            {
                ButtonSkip.Visibility = ViewStates.Gone;
            }

            // Binds each button's Click to a view-model command. The null-conditional skips a
            // button the layout lacks.
            ButtonSkip?.SetCommand("Click", ViewModelOnboarding.SkipCommand);
            ButtonLetsGo?.SetCommand("Click", ViewModelOnboarding.LetsGoCommand);

            if (TopSectionLayout != null)
            {
                TopSectionLayout.LayoutParameters = topSectionParams;
            }
               

            return RootView;
        }

        /// <summary>
        /// Joins five string parts with single spaces and turns parts 2, 3 and 5 into bold links to
        /// the terms, EULA and privacy URLs.
        /// </summary>
        private void SetUpTermsAndConditions()
        {
            string text1 = Resources.GetString(Resource.String.onboarding_terms_part1);
            string text2 = Resources.GetString(Resource.String.onboarding_terms_part2);
            string text3 = Resources.GetString(Resource.String.onboarding_terms_part3);
            string text4 = Resources.GetString(Resource.String.onboarding_terms_part4);
            string text5 = Resources.GetString(Resource.String.onboarding_terms_part5);
            string fullText = text1 + " " + text2 + " " + text3 + " " + text4 + " " + text5;
            var text = new Android.Text.SpannableString(fullText);

            var termsModel = App.Locator.Onboarding.TermsModel;
            // Span offsets skip one space per joined part. Example: "By", "Terms", "EULA", "and",
            // "Privacy" give spans 3–8, then 9–13, then 3+5+1+4+3+2 = 18 to 25, which covers
            // "Privacy" in "By Terms EULA and Privacy".
            int startPos = text1.Length + 1;
            text.SetSpan(new Android.Text.Style.URLSpan(termsModel.TermsURL), startPos, startPos + text2.Length, 0);
            text.SetSpan(new StyleSpan(Android.Graphics.TypefaceStyle.Bold), startPos, startPos + text2.Length, 0);

            startPos = startPos + text2.Length + 1;
            text.SetSpan(new Android.Text.Style.URLSpan(termsModel.EulaURL), startPos, startPos + text3.Length, 0);
            text.SetSpan(new StyleSpan(Android.Graphics.TypefaceStyle.Bold), startPos, startPos + text3.Length, 0);

            startPos = startPos + text3.Length + text4.Length + 2;
            text.SetSpan(new Android.Text.Style.URLSpan(termsModel.PrivacyURL), startPos, startPos + text5.Length, 0);
            text.SetSpan(new StyleSpan(Android.Graphics.TypefaceStyle.Bold), startPos, startPos + text5.Length, 0);

            // LinkMovementMethod makes the URL spans respond to taps.
            TextViewTermsOfService.MovementMethod = Android.Text.Method.LinkMovementMethod.Instance;
            TextViewTermsOfService.SetText(text, TextView.BufferType.Spannable);
        }

        /// <summary>
        /// Resumes from the saved position or pauses and saves it. Starting while the video already
        /// plays, or pausing while it is stopped, does nothing.
        /// </summary>
        public void ToggleVideo(bool startPlaying)
        {
            if (RootView == null || VideoView == null)
            {
                return;
            }
            if (startPlaying)
            {
                if (VideoView.IsPlaying)
                {
                    return;
                }
                VideoView.SeekTo(savedPositionInVideo);
                VideoView.Start();
            }
            else
            {
                if (VideoView.IsPlaying)
                {
                    VideoView.Pause();
                    // The position is read after pausing, so a resume continues from where
                    // playback stopped.
                    savedPositionInVideo = VideoView.CurrentPosition;
                }
            }
        }

        private void VideoCompleted(object sender, EventArgs e)
        {
            if (VideoView != null)
            {
                VideoView.Start();
            }
        }

        /// <summary>
        /// Builds an android.resource URI from the package name and the raw resource ID. A
        /// uriResource of 0 means the page has no video to load.
        /// </summary>
        public virtual void LandedOnPage()
        {
            if (!uriSet && uriResource > 0 && VideoView != null)
            {                
                string uri = "android.resource://" + Android.App.Application.Context.PackageName + "/" + uriResource;
                VideoView.SetVideoURI(Android.Net.Uri.Parse(uri));
                uriSet = true;
            }
            ToggleVideo(true);
        }

        public virtual void LeftPage()
        {
            ToggleVideo(false);
        }
    }
}
