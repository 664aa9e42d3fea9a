/*
 * Toggle button for adding the ditty hashtag when sharing. The Toggled setter restyles the button
 * and writes the state into the share view model. A click flips Toggled and then notifies the
 * delegate, so setting Toggled from code updates the view model but does not call the delegate.
 */
using System;

using Android.Content;
using Android.Graphics;
using Android.Support.Constraints;
using Android.Support.V4.Content;
using Android.Support.V4.View;
using Android.Util;
using Android.Views;
using Android.Widget;
using Ditty.Common;
using Ditty.ViewModel;

namespace Ditty.Droid
{
    public class ShareScreenDittyHashtagView : ConstraintLayout, Android.Views.View.IOnClickListener
    {
        public ShareScreenDittyHashtagView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Inflate(Context, Resource.Layout.view_share_screen_ditty_hashtag_view, this);
            hashtagButton = FindViewById<Button>(Resource.Id.hashtag);
            hashtagButton.SetOnClickListener(this);
        }

        public interface DittyHashtagViewDelegate
        {
            void DittyHashtagButtonToggled(bool toggled);
        }

        public DittyHashtagViewDelegate Delegate { get; set; }

        public static readonly string USER_PREF_KEY = "share_screen_ditty_hashtag_toggled";

        private bool _toggled;
        public bool Toggled
        {
            get { return _toggled; }
            set
            {
                // On means activated, pink lavender text and a flat 0 dp elevation; off means
                // purple text raised to 2 dp.
                _toggled = value;
                hashtagButton.Activated = value;
                hashtagButton.SetTextColor(new Color(ContextCompat.GetColor(Context, value ? Resource.Color.dittyPinkLavender : Resource.Color.dittyPurple)));
                ViewCompat.SetElevation(hashtagButton, AndroidUtils.ConvertDpToPixels(value ? 0 : 2));
                ShareVM.HashtagDittyEnabled = value;
            }
        }

        private Button hashtagButton;

        /// <summary>
        /// Resolved from the locator on every access rather than cached.
        /// </summary>
        private ShareViewModel ShareVM => Locator.Share;

        public void OnClick(View v)
        {
            if (v.Id == Resource.Id.hashtag)
            {
                Toggled = !Toggled;
                // Passes the new value, read after the flip.
                Delegate?.DittyHashtagButtonToggled(Toggled);
            }
        }
    }
}
