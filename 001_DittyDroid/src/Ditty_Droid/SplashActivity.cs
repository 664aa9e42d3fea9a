/*
 * Launcher entry point that starts crash reporting and push registration, then routes to the next
 * screen. OnCreate finishes at once when the intent carries a "killmyself" extra. Otherwise it
 * closes the app's other tasks, passes the intent to MessengerService, and calls StartNextActivity
 * with the "screen" and "parameter" extras. OnNewIntent routes the same extras without closing
 * tasks. StartNextActivity waits until the splash view model reports the database ready, then
 * opens onboarding or HandleDeepLinking, which starts a stack of activities and sets
 * AppCompatActivityBase.NextPageKey before each start.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.OS;
using Ditty.Common;
using Android.Support.V4.App;
using Android.Content.PM;
using FFImageLoading;
using Android.Graphics;
using Android.Media;
using Android.Content;
using Android.Util;
using Android.Accounts;
using System.Threading.Tasks;
using Android.Support.V4.Content;

using Ditty.Common.Enums;
using Ditty.Common;
using Ditty.DataAccessLayer;
using JimBobBennett.MvvmLight.AppCompat;
using Microsoft.Practices.ServiceLocation;
using Newtonsoft.Json.Linq;
using Uri = Android.Net.Uri;
using PCLStorage;

using Android.Widget;
using Android.Views;
using Ditty.ViewModel;
using Android.Runtime;

namespace Ditty_Droid
{
    //Launcher icon is located in SplashActivity
    [Activity(Label = "Ditty", MainLauncher = true, ScreenOrientation = ScreenOrientation.Portrait,Theme="@style/SplashTheme")]
    [IntentFilter(new[] { global::Android.Content.Intent.ActionPick }, Categories = new[] { global::Android.Content.Intent.CategoryDefault, "com.facebook.orca.category.PLATFORM_REPLY_20141218" } )]
    [IntentFilter(new[] { global::Android.Content.Intent.ActionPick }, Categories = new[] { global::Android.Content.Intent.CategoryDefault, "com.facebook.orca.category.PLATFORM_THREAD_20150311" })]
	[IntentFilter(new[] { global::Android.Content.Intent.ActionPick }, Categories = new[] { global::Android.Content.Intent.CategoryDefault, "com.facebook.orca.category.PLATFORM_THREAD_20150314" })]
	public class SplashActivity : GalaSoft.MvvmLight.Views.ActivityBase
    {       
        // A new instance is created and registered both in OnCreate and again in
        // StartNextActivity.
        private PushRegistrationService registeringGCM;
        private const string Tag = "PushSharp-GCM";

        SplashViewModel ViewModelSplash => App.Locator.Splash;

        // Static, so the system service is fetched once and reused by later instances.
        static ActivityManager activityManager;
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // Crashlytics is set up before anything else so it is active for the rest of startup.
            IO.Fabric.Sdk.Android.Fabric.With(this, new IO.Fabric.Sdk.Android.Kit[] { new Com.Crashlytics.Android.Crashlytics() }); //initialize Crashlitics

            SetStatusBarColor(Resource.Color.black_light);

            registeringGCM = new PushRegistrationService();
            registeringGCM.RegisterGCM();

                    // A "killmyself" extra marks the copy that KillOtherTasks starts on
                    // pre-Lollipop devices; that copy does nothing but finish.
                    if (string.IsNullOrEmpty(this.Intent.GetStringExtra("killmyself")))
                    {
                        CloseOldActivityStack();

                        string link = this.Intent.GetStringExtra("screen");
                        string parameter = this.Intent.GetStringExtra("parameter");
                        // MessengerService reads the same intent before StartNextActivity begins
                        // routing it.
                        MessengerService.HandleReply(this.Intent);                        
                        StartNextActivity(link, parameter);
                    }   
                    else
                        this.Finish();

        }

        // Acts only on API 21 (Lollipop) and later; earlier versions keep the default status bar.
        // The color argument is a color resource id, resolved through ContextCompat.GetColor.
        public void SetStatusBarColor(int color)
        {
            if ((int)Build.VERSION.SdkInt >= (int)BuildVersionCodes.Lollipop)
            {

                // clear FLAG_TRANSLUCENT_STATUS flag:
                Window.AddFlags(WindowManagerFlags.DrawsSystemBarBackgrounds);
                Window.ClearFlags(WindowManagerFlags.TranslucentStatus);

                Window.SetStatusBarColor(new Android.Graphics.Color(ContextCompat.GetColor(this,color)));
                

            }
            
        }

        // Runs when an existing instance receives a new intent. It routes with the new intent's
        // extras but, unlike OnCreate, neither closes other tasks nor calls MessengerService.
        protected override void OnNewIntent(Intent intent)
        {
            System.Console.WriteLine("****** New Intent Splash Activity " + this.GetHashCode() + " " + TaskId);
			base.OnNewIntent(intent);
            string link = intent.GetStringExtra("screen");
            string parameter = intent.GetStringExtra("parameter");
            StartNextActivity(link, parameter);
			return;
		}

        protected override void OnResume()
        {
            // Registers this activity as AppCompatActivityBase.MainActivity before the base resume
            // runs.
            AppCompatActivityBase.MainActivity = this;            
            base.OnResume();
        }

        


        protected override void OnPause()
        {
            base.OnPause();
        }


        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {            
            System.Console.WriteLine("****** Result Splash Activity " + this.GetHashCode() + " " + resultCode + " " + TaskId);
            base.OnActivityResult(requestCode, resultCode, data);           
        }

        // async void, so callers do not wait for it. It polls DataBaseReady every 200 ms with no
        // time limit. For example, a flag that turns true after 450 ms is seen on the fourth
        // check, about 600 ms in. Helpshift setup at the end runs only after that wait.
        async void StartNextActivity(string link, string parameter)
        {
          
            while (!ViewModelSplash.DataBaseReady)
                await Task.Delay(200);
            

            registeringGCM = new PushRegistrationService();
            registeringGCM.RegisterGCM();


            // Once onboarding has been seen, the link decides the screen; otherwise onboarding
            // opens and the link and parameter go unused.
            if (ViewModelSplash.OnboardingSeen)
            {
                HandleDeepLinking(link, parameter);
              
            }

            else
            {               
                AppCompatActivityBase.NextPageKey = "OnboardingView";
                StartActivity(typeof(OnboardingActivity));
            }

            InitializeServices();
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
        }

        // Each case starts activities in order with NoAnimation so they stack, setting NextPageKey
        // to the matching view key just before each start. Linked items are checked first: an
        // unknown category or bundle id stops after CompositionActivity, and an unknown song id
        // opens composition without choosing a song. Any other link value, null included, opens
        // the main feed.
        void HandleDeepLinking(string link, string parameter) {


            switch (link)
            {

                case "songHome":
                    // Composition is started before SongHome so that SongHome sits on top of it in
                    // the stack.
                    AppCompatActivityBase.NextPageKey = "CompositionView";
                    var intentComposition = new Intent(this, typeof(CompositionActivity));
                    intentComposition.SetFlags(ActivityFlags.NoAnimation);
                    StartActivity(intentComposition);
                    
					AppCompatActivityBase.NextPageKey = "SongHomeView";
					var intentSongHome = new Intent(this, typeof(SongHomeActivity));
					intentSongHome.SetFlags(ActivityFlags.NoAnimation);
					StartActivity(intentSongHome);
					break;

                case "category":
					AppCompatActivityBase.NextPageKey = "CompositionView";
					intentComposition = new Intent(this, typeof(CompositionActivity));
					intentComposition.SetFlags(ActivityFlags.NoAnimation);
					StartActivity(intentComposition);

                    if (CategoryManager.Instance.HasCategory(parameter))
                    {
						AppCompatActivityBase.NextPageKey = "SongHomeView";
						intentSongHome = new Intent(this, typeof(SongHomeActivity));
						intentSongHome.SetFlags(ActivityFlags.NoAnimation);
						StartActivity(intentSongHome);

						AppCompatActivityBase.NextPageKey = "SongListView";
						var intentSongCategory = new Intent(this, typeof(SongCategoryActivity));
						intentSongCategory.SetFlags(ActivityFlags.NoAnimation);
						StartActivity(intentSongCategory);

                        // Not awaited; the category's songs load while routing returns.
                        ServiceLocator.Current.GetInstance<ExploreViewModel>().LoadSongsOfOneCategoryAsync(parameter);
                    }
					break;

                case "bundle":
					AppCompatActivityBase.NextPageKey = "CompositionView";
					intentComposition = new Intent(this, typeof(CompositionActivity));
					intentComposition.SetFlags(ActivityFlags.NoAnimation);
					StartActivity(intentComposition);

                    if (BundleManager.Instance.GetSongBundleByID(parameter) != null)
                    {
						AppCompatActivityBase.NextPageKey = "SongHomeView";
						intentSongHome = new Intent(this, typeof(SongHomeActivity));
						intentSongHome.SetFlags(ActivityFlags.NoAnimation);
						StartActivity(intentSongHome);

						AppCompatActivityBase.NextPageKey = "SongBundleView";
						var intentSongBundle = new Intent(this, typeof(SongBundleActivity));
						intentSongBundle.SetFlags(ActivityFlags.NoAnimation);
						StartActivity(intentSongBundle);

                        // Not awaited; the bundle's songs load while routing returns.
                        ServiceLocator.Current.GetInstance<ShopViewModel>().LoadSongsOfOneBundleAsync(parameter);
                    }
					break;

                case "composition":
					AppCompatActivityBase.NextPageKey = "CompositionView";
					intentComposition = new Intent(this, typeof(CompositionActivity));
					intentComposition.SetFlags(ActivityFlags.NoAnimation);
					StartActivity(intentComposition);
                    if (SongManager.Instance.GetSongByID(parameter) != null)
                    {
                        // Not awaited; the song is chosen on the composition view model after
                        // CompositionActivity has been started.
                        ServiceLocator.Current.GetInstance<CompositionViewModel>().ChooseSongAsync(parameter);
                    }
					break;
				

				case "helpshiftMessage":
					// Opens the Helpshift conversation without starting any activity or setting
					// NextPageKey.
					ServiceLocator.Current.GetInstance<IHelpshiftService>().ShowConversation(this);
                    break;
                

				default:
					AppCompatActivityBase.NextPageKey = "MainFeedView";
					this.StartActivity(typeof(MainFeedActivity));

					// Picks the feed tab from the parameter; "mainFeed", null or any unknown value
					// selects FeedType.Main.
					switch (parameter)
					{
						case "public":
							ServiceLocator.Current.GetInstance<MainFeedViewModel>().FeedTypeSelected = FeedType.Public;
							break;

						case "private":
							ServiceLocator.Current.GetInstance<MainFeedViewModel>().FeedTypeSelected = FeedType.Private;
							break;

						case "likes":
							ServiceLocator.Current.GetInstance<MainFeedViewModel>().FeedTypeSelected = FeedType.Likes;
							break;

						case "activity":
							ServiceLocator.Current.GetInstance<MainFeedViewModel>().FeedTypeSelected = FeedType.Activity;
							break;
						case "mainFeed":
						default:
							ServiceLocator.Current.GetInstance<MainFeedViewModel>().FeedTypeSelected = FeedType.Main;
							break;
					}
													
                    break;
            }

           


        }

        void CloseOldActivityStack() {
            System.Console.WriteLine("****** Closing Splash Activity Stack " + this.GetHashCode() +" "+TaskId);

            KillOtherTasks();
        }

        void KillOtherTasks() {
			if (activityManager == null)
			{
				activityManager = (ActivityManager)global::Android.App.Application.Context.GetSystemService("activity");
			}

            // From API 21 on, every app task whose affiliated task id differs from this activity's
            // TaskId is finished and removed.
            if ((int)global::Android.OS.Build.VERSION.SdkInt >= 21)
            {
                var items2 = activityManager.AppTasks;

                foreach (Android.App.ActivityManager.AppTask item2 in items2)
                {
                    System.Console.WriteLine("App task ID " + item2.TaskInfo.AffiliatedTaskId);
                    if (TaskId != item2.TaskInfo.AffiliatedTaskId)
                    {
                        item2.FinishAndRemoveTask();
                    }
                }

            }
            else
            {
                // Before API 21, running tasks (up to 65535) whose top activity belongs to this
                // package are counted. With more than one, a SplashActivity is started with
                // NewTask, ClearTop and the "killmyself" extra, and that instance finishes itself
                // in OnCreate.
                IList<ActivityManager.RunningTaskInfo> items = activityManager.GetRunningTasks(65535);

                int activityCount = 0;

                foreach (ActivityManager.RunningTaskInfo item in items)
                {
                    System.Console.WriteLine("App task ID " + item.Id + " base " + item.BaseActivity + " top " + item.TopActivity + " desc " + item.Description);
                    if (item.TopActivity.PackageName == this.PackageName)
                    {
                        activityCount++;
                    }
                   
                }

                System.Console.WriteLine("My process ID " + Android.OS.Process.MyPid());
                if (activityCount > 1)
                {
                    Intent intent = new Intent(this, typeof(SplashActivity));
                    intent.SetFlags(ActivityFlags.NoAnimation);
                    intent.AddFlags(ActivityFlags.NewTask | ActivityFlags.ClearTop);
                    intent.PutExtra("killmyself", "yes");
                    StartActivity(intent);
                }
                
            }
        }

        // Installs Helpshift with this activity and registers the device token; it runs at the end
        // of StartNextActivity, after routing has started the next screen.
        void InitializeServices() {
            Locator.Helpshift.Install(this);
            Locator.Helpshift.RegisterDevicetoken(this);
        }
    }
}
