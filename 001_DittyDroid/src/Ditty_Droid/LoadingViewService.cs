/*
 * Shows and hides a full-screen translucent loading dialog over the current activity, and
 * ToggleLoadingView moves every request onto the UI thread. Show replaces any dialog still on
 * screen with a new one. LoadingTimeOut counts 15 seconds and then hides the dialog, and each Show
 * while showing is true restarts that count by zeroing time.
 */
using System;
using System.Threading.Tasks;

using Android.App;
using Android.Widget;
using Android.Views;
using Android.OS;

using Ditty.Common;
using GalaSoft.MvvmLight.Helpers;
using JimBobBennett.MvvmLight.AppCompat;
using GalaSoft.MvvmLight.Views;
using Android.Content;

namespace Ditty_Droid
{
    public class LoadingViewService : ILoadingViewService
    {

        private Dialog lBView;

        public LoadingViewService()
        {
        }

        public Dialog LBView
        {
            get
            {
                return lBView;
            }
            set
            {
                lBView = value;
            }
        }

        public void ToggleLoadingView(bool show)
        {
            AppCompatDispatcherHelper.CheckBeginInvokeOnUI(() =>
            {
                if (show)
                {
                    Show();
                }
                else
                {
                    Hide();
                }
            });
        }

        private void Hide()
        {
            // This only dismisses the dialog and keeps the closed one in the field. A later Hide
            // then finds it not showing and skips it.
            if (LBView != null && LBView.IsShowing)
            {
                LBView.Dismiss();
            }
        }

        /// <summary>
        /// Volatile because the LoadingTimeOut loop reads these between awaits while Show may reset
        /// them.
        /// </summary>
        volatile bool showing = true;
        volatile int time;

        private void Show()
        {
            
            if (showing)
            {
                time = 0;
            }
            else
            {
                LoadingTimeOut();
            }

            Hide();

            LBView = new Dialog(AppCompatActivityBase.CurrentActivity, Android.Resource.Style.ThemeTranslucentNoTitleBar);
            LBView.SetContentView(Resource.Layout.LoadingView);
            LBView.Window.SetBackgroundDrawableResource(Android.Resource.Color.Transparent);

			LBView.Show();
        }

        private async void LoadingTimeOut()
        {
            showing = true;
            time = 0;

			// Polls in 300 ms steps until time reaches 15000, which is 50 delays. A Show that
			// resets time to 0 in the meantime pushes the hide back to 15 seconds after that call.
			while (time < 15000)
			{
                await Task.Delay(300);
				time += 300;
			}

            Hide();
            showing = false;
        }
    }
}
