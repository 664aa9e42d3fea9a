using System;

using Android.App;
using Android.Graphics;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace Ditty_Droid
{
    public static class AndroidUtils
    {
        /// <summary>
        /// The font weights of the app font, as SetFont takes them.
        /// </summary>
        public static class AppFontParamater
        {
            public const string Regular = "Regular";
            public const string Medium = "Medium";
            public const string Bold = "Bold";
            public const string Black = "Black";
        }

        // A second tap on the same view within this time is taken as a double tap and ignored.
        const long ClickIntervalMs = 500;

        static WeakReference<View> lastClickedView;
        static long lastClickTime;

        /// <summary>
        /// Converts density independent pixels to device pixels.
        /// </summary>
        public static int ConvertDpToPixels(float dp)
        {
            return (int)(dp * Application.Context.Resources.DisplayMetrics.Density + 0.5f);
        }

        /// <summary>
        /// Sets the app font of the given weight ("Regular", "Medium", "Bold", "Black") on a text view.
        /// </summary>
        public static void SetFont(this TextView textView, string font)
        {
            textView.Typeface = DittyFonts.GetFont(font);
        }

        public static void SetFont(this TextView textView, FontTypes font)
        {
            SetFont(textView, font.ToString());
        }

        public static int ScreenWidthPx(DisplayMetrics displayMetrics)
        {
            return displayMetrics.WidthPixels;
        }

        public static int WindowWidthPx(IWindowManager windowManager)
        {
            var size = new Point();
            windowManager.DefaultDisplay.GetSize(size);
            return size.X;
        }

        public static int GetOSVersion()
        {
            return (int)Build.VERSION.SdkInt;
        }

        /// <summary>
        /// False when the same view was clicked a moment ago, so a double tap acts once.
        /// </summary>
        public static bool CanClick(View view)
        {
            long now = System.Environment.TickCount64;

            View lastView = null;
            lastClickedView?.TryGetTarget(out lastView);

            if (lastView == view && now - lastClickTime < ClickIntervalMs)
            {
                return false;
            }

            lastClickedView = new WeakReference<View>(view);
            lastClickTime = now;
            return true;
        }

        /// <summary>
        /// Closes the tasks the app left open before this activity started (e.g. when it is opened from
        /// a share or a notification), so the app goes on from this activity alone.
        /// </summary>
        public static void CloseOldActivityStack(Activity activity)
        {
            if (GetOSVersion() < 21) //< Lollipop
            {
                return;
            }

            var activityManager = (ActivityManager)activity.GetSystemService(Android.Content.Context.ActivityService);

            foreach (var appTask in activityManager.AppTasks)
            {
                if (appTask.TaskInfo.Id != activity.TaskId)
                {
                    appTask.FinishAndRemoveTask();
                }
            }
        }
    }
}
