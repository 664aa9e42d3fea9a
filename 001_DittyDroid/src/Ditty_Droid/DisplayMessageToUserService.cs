/*
 * Shows short messages to the user through Android's two transient message widgets, translating
 * the shared MessageDisplayDuration values into each widget's own length constants. Toasts are
 * raised directly against the application context. Snackbars are handed to whichever DittyActivity
 * is current, which does the actual display.
 */
using Android.App;
using Android.Widget;
using Ditty.Common;
using Ditty.Common.Enums;
using JimBobBennett.MvvmLight.AppCompat;
using Android.Views;

namespace Ditty_Droid
{
    /// <summary>
    /// Display message to user service.
    /// </summary>
    public class DisplayMessageToUserService : IDisplayMessageToUser
    {
        /// <summary>
        /// Shows the message toast.
        /// </summary>
        /// <param name="title">Title.</param>
        /// <param name="messageText">Message text.</param>
        /// <param name="displayDuration">Display duration.</param>
        public void ShowMessageToast(string title, string messageText, MessageDisplayDuration displayDuration)
        {
            Android.Widget.ToastLength toastDuration;
            switch (displayDuration)
            {
                case MessageDisplayDuration.Short:
                toastDuration = Android.Widget.ToastLength.Short;
                break;
                // Toasts have only Short and Long lengths, so Indefinite falls back to Long, as
                // does any other value; only Short yields a short toast.
                case MessageDisplayDuration.Indefinite:
                toastDuration = Android.Widget.ToastLength.Long;
                break;
                default:
                toastDuration = Android.Widget.ToastLength.Long;
                break;
            }
            // The application context is used, so a toast can be shown without any activity being
            // in front.
            Toast.MakeText(Android.App.Application.Context, messageText, toastDuration).Show();
        }

        /// <summary>
        /// Shows the message snackbar.
        /// </summary>
        /// <param name="title">Title.</param>
        /// <param name="messageText">Message text.</param>
        /// <param name="buttonText">Button text.</param>
        /// <param name="displayDuration">Display duration.</param>
        public void ShowMessageSnackbar(string title, string messageText, string buttonText, MessageDisplayDuration displayDuration)
        {
            // The current activity must be a DittyActivity; any other type makes this cast throw
            // InvalidCastException.
            var currentActivity = (DittyActivity)AppCompatActivityBase.CurrentActivity;
            ViewGroup parentLayout = currentActivity.ParentLayout;
            int duration;

            switch (displayDuration)
            {
                case MessageDisplayDuration.Indefinite:
                    duration = Android.Support.Design.Widget.Snackbar.LengthIndefinite;
                    break;
                case MessageDisplayDuration.Long:
                    duration = Android.Support.Design.Widget.Snackbar.LengthLong;
                    break;
                // Unlike the toast mapping, the fallback here is the short length, so Short and
                // any unlisted value both give LengthShort.
                default:
                    duration = Android.Support.Design.Widget.Snackbar.LengthShort;
                    break;
            }

            ((DittyActivity) (AppCompatActivityBase.CurrentActivity)).DisplaySnackbar(messageText, buttonText, duration);
        }
    }
}
