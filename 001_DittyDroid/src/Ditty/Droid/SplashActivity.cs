/*
 * Serves as the launcher splash and routes the app at start. Users who have not seen onboarding go
 * there first. Otherwise a "url" or "URL" extra is turned into a destination by DittyNotification,
 * and with neither extra the composition screen opens. Push-open payloads are reported to
 * analytics on create, new intent and resume, and messenger replies are handed off during create.
 * Every route is sent as a one-shot pending intent built with TaskStackBuilder.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Support.V4.Content;
using Ditty.ViewModel;
using JimBobBennett.MvvmLight.AppCompat;
using static Ditty.Common.Locator;
using TaskStackBuilder = Android.Support.V4.App.TaskStackBuilder;

namespace Ditty.Droid
{
    /// <summary>
    /// NoHistory keeps the splash off the back stack once it routes away. The filters let the
    /// activity answer pick intents that carry the listed extra categories.
    /// </summary>
    [Activity(Label = "Ditty",
              Icon = "@mipmap/app_icon",
              RoundIcon = "@mipmap/app_icon_round",
              MainLauncher = true,
              Theme = "@style/SplashTheme",
              ScreenOrientation = ScreenOrientation.Portrait,
              NoHistory = true)]
    [IntentFilter(new[] { Android.Content.Intent.ActionPick },
    Categories = new[] {
        Android.Content.Intent.CategoryDefault,
        "com.facebook.orca.category.PLATFORM_REPLY_20141218",
    })]
    [IntentFilter(new[] { Android.Content.Intent.ActionPick },
    Categories = new[] {
        Android.Content.Intent.CategoryDefault,
        "com.facebook.orca.category.PLATFORM_THREAD_20150311",
    })]
    [IntentFilter(new[] { Android.Content.Intent.ActionPick },
    Categories = new[] {
        Android.Content.Intent.CategoryDefault,
        "com.facebook.orca.category.PLATFORM_THREAD_20150314",
    })]
    public class SplashActivity : DittyActivity
    {
        SplashViewModel SplashVM
        {
            get
            {
                return App.Locator.Splash;
            }
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetStatusBarColor(Resource.Color.ditty_light);

            AndroidUtils.CloseOldActivityStack(this);

            // The push payload is a nested bundle under its own key. Tracking is skipped when no
            // payload is present.
            var extras = Intent?.GetBundleExtra("facebook_payload");
            if (extras != null)
            {
                AnalyticsService.TrackPushOpen(extras);
            }

            MessengerService.HandleReply(Intent);

            // Routing runs on every create, so this activity only forwards the user and shows no
            // content of its own.
            NavigateToPage(Intent.Extras);

            AnalyticsService.TrackEvent("App Started", new Dictionary<String, String>
            {
                { "Start Source", "App Icon" }
            });
        }

        // Runs when a new launch intent reaches an existing instance. The payload is tracked and
        // the routing repeats.
        protected override void OnNewIntent(Android.Content.Intent intent)
        {
            base.OnNewIntent(intent);

            var extras = intent.GetBundleExtra("facebook_payload");
            if (extras != null)
            {
                AnalyticsService.TrackPushOpen(extras);
            }

            NavigateToPage(Intent.Extras);
        }

        /// <summary>
        /// Called when the activity is now visible on screen.
        /// </summary>
        protected override void OnResume()
        {
            var extras = this.Intent?.GetBundleExtra("facebook_payload");
            if (extras != null)
            {
                AnalyticsService.TrackPushOpen(extras);
            }
            // Stores this activity as the base class's current main activity before the base
            // resume runs.
            AppCompatActivityBase.MainActivity = this;
            base.OnResume();
        }

        protected override void OnPause()
        {
            base.OnPause();
        }

        protected override void OnActivityResult(int requestCode, Result resultCode, Android.Content.Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
        }

        // Picks exactly one destination: onboarding first, then a deep link, then the composition
        // screen. A null bundle counts as having no URL.
        private void NavigateToPage(Android.OS.Bundle bundle)
        {
            // Until this preference is true, every launch goes to onboarding and any deep link is
            // ignored.
            if (!LocalPrefsService.GetBool("mosaicViewed 2.4.0"))
            {
                AppCompatActivityBase.NextPageKey = "OnboardingView";
                StartActivity(new Android.Content.Intent(this, typeof(OnboardingActivity)));
                return;
            }

            String url = bundle?.GetString("url");

            // The uppercase key is read only when the lowercase one is missing or empty.
            if (String.IsNullOrEmpty(url))
            {
                url = bundle?.GetString("URL");
            }

            if (String.IsNullOrEmpty(url))
            {
                // Default route: the composition screen is launched from the application context
                // on top of its declared parent stack.
                Android.Content.Intent intent = new Android.Content.Intent(Android.App.Application.Context, typeof(CompositionActivity));

                TaskStackBuilder stackBuilder = TaskStackBuilder.Create(Android.App.Application.Context);
                stackBuilder.AddParentStack(Java.Lang.Class.FromType(typeof(CompositionActivity)));
                stackBuilder.AddNextIntent(intent);

                PendingIntent pendingIntent = stackBuilder.GetPendingIntent(0, (int)PendingIntentFlags.OneShot);
                pendingIntent.Send();

                // The grow and shrink animation is set only on this path; the deep-link path keeps
                // the default transition.
                OverridePendingTransition(Resource.Animation.abc_grow_fade_in_from_bottom,
                    Resource.Animation.abc_shrink_fade_out_from_bottom);
            }
            else
            {
                Dictionary<string, string> data = new Dictionary<string, string>();
                data.Add("url", url);
                // The URL is wrapped in a one-entry map. DittyNotification derives the target
                // activity type and the screen and parameter values from it.
                DittyNotification dittyNotification = new DittyNotification(data);

                Android.Content.Intent intent = new Android.Content.Intent(Android.App.Application.Context, dittyNotification.ActivityDestination);
                intent.PutExtra("screen", dittyNotification.ScreenLink);
                intent.PutExtra("parameter", dittyNotification.ParameterLink);

                TaskStackBuilder stackBuilder = TaskStackBuilder.Create(Android.App.Application.Context);
                // CompositionActivity's declared parent chain goes under the deep-link target, not
                // the target's own parents.
                stackBuilder.AddParentStack(Java.Lang.Class.FromType(typeof(CompositionActivity)));
                stackBuilder.AddNextIntent(intent);

                PendingIntent pendingIntent = stackBuilder.GetPendingIntent(0, (int)PendingIntentFlags.OneShot);
                pendingIntent.Send();
            }
        }

        public void SetStatusBarColor(int color)
        {
            // The status bar colour can only be set from API 21. On older versions the theme's bar
            // stays. The system-bar flag must be added and translucent status cleared, or the
            // colour has no effect.
            if ((int)Build.VERSION.SdkInt >= 21)
            {
                Window.AddFlags(Android.Views.WindowManagerFlags.DrawsSystemBarBackgrounds);
                Window.ClearFlags(Android.Views.WindowManagerFlags.TranslucentStatus);
                Window.SetStatusBarColor(new Color(ContextCompat.GetColor(this, color)));
            }
        }
    }
}
