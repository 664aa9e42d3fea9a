/*
 * Main share button that shows one of two stacked buttons, post public or save private, and swaps
 * them with a circular reveal. The first choice comes from the togglable option preference; after
 * that, ButtonState drives the swap. The outgoing button becomes invisible only when the reveal
 * ends. Both buttons send the same click to the delegate.
 */
using System;

using Android.Animation;
using Android.Content;
using Android.OS;
using Android.Preferences;
using Android.Support.Constraints;
using Android.Util;
using Android.Views;
using Ditty.Common;

namespace Ditty.Droid
{
    public class ShareScreenShareButton : ConstraintLayout, Android.Views.View.IOnClickListener, Animator.IAnimatorListener
    {
        public ShareScreenShareButton(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Inflate(Context, Resource.Layout.share_screen_share_button, this);

            savePrivateButton = FindViewById<ConstraintLayout>(Resource.Id.button_save_private); 
            postPublicButton = FindViewById<ConstraintLayout>(Resource.Id.button_post_public);

            savePrivateButton.SetOnClickListener(this);
            postPublicButton.SetOnClickListener(this);

            // The key and the stored enum names match the togglable option view. A missing key
            // defaults to PostToPublic, and any stored value other than the SaveToPrivate name
            // also gives PostPublic.
            string storedVal = PreferenceManager.GetDefaultSharedPreferences(context).GetString("share_screen_togglable_option_selection", ShareScreenTogglableOptionViewType.PostToPublic.ToString());
            if(storedVal == ShareScreenTogglableOptionViewType.SaveToPrivate.ToString())
            {
                // The field is set directly, so no reveal runs during construction.
                _buttonState = State.SavePrivate;
                postPublicButton.Visibility = ViewStates.Invisible;
                savePrivateButton.Visibility = ViewStates.Visible;
            }
            else
            {
                _buttonState = State.PostPublic;
                savePrivateButton.Visibility = ViewStates.Invisible;
                postPublicButton.Visibility = ViewStates.Visible;
            }
        }

        public enum State
        {
            PostPublic,
            SavePrivate
        }

        private State _buttonState;
        public State ButtonState
        {
            get { return _buttonState; }
            set 
            {
                // An unchanged state returns early, so the reveal does not replay over the button
                // already shown.
                if(_buttonState == value)
                {
                    return;
                }
                _buttonState = value;
                SetButtonState(value);
            }
        }

        public interface MainShareButtonDelegate
        {
            void MainShareButtonClicked();
        }

        public MainShareButtonDelegate Delegate { get; set; }
        private ConstraintLayout savePrivateButton;
        private ConstraintLayout postPublicButton;

        private ConstraintLayout buttonToHide;
        private ConstraintLayout buttonToShow;

        /// <summary>
        /// Swaps the two types of share buttons, in a reveal animation.
        /// </summary>
        /// <param name="state">State.</param>
        private void SetButtonState(State state)
        {
            buttonToShow = state == State.PostPublic ? postPublicButton : savePrivateButton;
            buttonToHide = state == State.PostPublic ? savePrivateButton : postPublicButton;

            // Calculate the center of the circle for the circular animation.
            int centerX = postPublicButton.Width / 2;
            int centerY = postPublicButton.Height / 2;

            // Max the minimum radius required to cover the whole view (half the diagnonal of the view).
            float endRadius = (float)Java.Lang.Math.Hypot(centerX, centerY);
            // Raising the incoming button and pushing the outgoing one back keeps the reveal drawn
            // on top.
            buttonToShow.TranslationZ = 0f;
            buttonToHide.TranslationZ = -2;

            Android.Animation.Animator reveal = ViewAnimationUtils.CreateCircularReveal(buttonToShow, centerX, centerY, 0, endRadius);
            reveal.AddListener(this);
            // Made visible before the reveal starts so the growing circle has content to show.
            buttonToShow.Visibility = ViewStates.Visible;
            reveal.Start();
        }

        public void OnClick(View v)
        {
            // The click carries no state; ButtonState tells which button is showing.
            Delegate?.MainShareButtonClicked();
        }

        public void OnAnimationCancel(Animator animation)
        {
            
        }

        public void OnAnimationEnd(Animator animation)
        {
            // Uses the fields set by the latest SetButtonState, so the outgoing button disappears
            // only after the new one has fully covered it.
            buttonToHide.Visibility = ViewStates.Invisible;
        }

        public void OnAnimationRepeat(Animator animation)
        {
            
        }

        public void OnAnimationStart(Animator animation)
        {
            
        }
    }
}
