/*
 * Shows option lists in a title-less dialog over the current activity, and slides a share sheet
 * over the screen for a video. PresentOptionsList keeps at most one options dialog in
 * optionsListDialog and closes the previous one first. It reports the chosen option's text, or the
 * word "Cancelled", through the caller's callback. HideDialog is where that dialog is closed and
 * forgotten.
 */
using System;
using Android.Animation;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.Content;
using Android.Support.V7.Widget;
using Android.Util;
using Android.Views;
using Android.Widget;
using Ditty.Common;
using JimBobBennett.MvvmLight.AppCompat;

namespace Ditty_Droid
{
	public class DisplayPopupView : IDisplayPopupView
	{
		private Dialog optionsListDialog;

		public DisplayPopupView()
		{
		}

		public void PresentOptionsList(PopupViewOptionsModel settings, Action<string> optionSelectedCallback)
		{
			// Closes any list still open from an earlier call, so two option dialogs don't stack
			// on top of each other.
			HideDialog();

            var Activity = AppCompatActivityBase.CurrentActivity;
            // Every row gets this fixed height from the dimension resource, and the same
            // LayoutParams object is reused for all rows.
            var dimensionLength = (int)Activity.Resources.GetDimension(Resource.Dimension.dittyPopupDialogItemHeight);
            var textParameters = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, dimensionLength);

			optionsListDialog = new Dialog(Activity);
			optionsListDialog.RequestWindowFeature((int)WindowFeatures.NoTitle);
			optionsListDialog.Window.SetBackgroundDrawableResource(Android.Resource.Color.Transparent);
            optionsListDialog.SetContentView(Resource.Layout.DialogAvatarPhotoOptions);
            // The dialog spans the full screen width in pixels, and its height wraps the rows.
            optionsListDialog.Window.SetLayout(Activity.Resources.DisplayMetrics.WidthPixels, ViewGroup.LayoutParams.WrapContent);
			optionsListDialog.SetCancelable(settings.Cancelable);

            // Rows go into this container in the DialogAvatarPhotoOptions layout, one per entry of
            // settings.Options and in the same order. An empty Options array gives a dialog with
            // no rows.
            var teXT = optionsListDialog.FindViewById<LinearLayout>(Resource.Id.llPassMeOptions);

			var textViewItems = new DittyTextView[settings.Options.Length];

			for (var i = 0; i < settings.Options.Length; ++i)
			{
                textViewItems[i] = new DittyTextView(Activity);
                textViewItems[i].Text = settings.Options[i];
                textViewItems[i].SetTextColor(new Color(ContextCompat.GetColor(Activity, Resource.Color.darkGrey)));
                textViewItems[i].SetTextSize(ComplexUnitType.Sp, 16f);
                textViewItems[i].Typeface = DittyFonts.Regular;
                textViewItems[i].Gravity = GravityFlags.CenterVertical | GravityFlags.Left;
                textViewItems[i].SetPadding(AndroidUtils.ConvertDpToPixels(24), 0, 0, 0);
                textViewItems[i].SetBackgroundResource(Resource.Drawable.dittyTransparentBackgroundWithFreyForeground);
                textViewItems[i].Clickable = true;

                // The dialog is dismissed before the callback runs, and Dismiss doesn't raise
                // CancelEvent, so a tap reports only the row's text. An option whose text is
                // "Cancelled" reaches the callback the same way a real cancel does.
                textViewItems[i].Click += (sender, e) => {
                    HideDialog();
					DittyTextView clickedTextView = sender as DittyTextView;
					if (clickedTextView != null && optionSelectedCallback != null)
					{
						optionSelectedCallback.Invoke(clickedTextView.Text);
					}
				};

                teXT.AddView(textViewItems[i], textParameters);
			}

            optionsListDialog.Show();

            // This runs only when the dialog is cancelled, such as by the back button while
            // Cancelable is set. It does not run on the dismiss after a row tap. The callback then
            // receives the literal "Cancelled".
            optionsListDialog.CancelEvent += (a, b) =>
            {
                if (optionSelectedCallback != null)
                {
                    optionSelectedCallback.Invoke("Cancelled");
                }
            };
		}

        public void HideDialog()
        {
            if (optionsListDialog != null && optionsListDialog.IsShowing)
            {
				optionsListDialog.Dismiss();
            }
			// The reference is cleared even if the dialog was already closed, so calling this when
			// nothing is shown just leaves the field null.
			optionsListDialog = null;
        }

        void IDisplayPopupView.PresentShareBottomSheet(DittyVideo dittyVideo)
        {
            var Activity = AppCompatActivityBase.CurrentActivity;
            
            var parameters = new RelativeLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent);
            // The overlay is attached on top of the current activity's content and fills it. The
            // video is assigned after the overlay is attached and before SlideIn starts the
            // animation.
            var sheet = new ShareBottomSheetOverlay(Activity);
			Activity.AddContentView(sheet, parameters);
            
            sheet.Video = dittyVideo;
            
			// Animates the slide in of the Share bottom sheet
            sheet.SlideIn();
        }
    }
}
