/*
 * Caption entry for the share screen: an editable text field next to a tappable thumbnail. A focus
 * change snapshots the text for Undo, notifies the delegate and animates the field's bottom
 * padding. Every text change goes to both the delegate and the share view model. ClearFocus resets
 * the field's caret and scroll before it drops focus.
 */
using System;

using Android.Content;
using Android.Support.Constraints;
using Android.Util;
using Android.Views;
using Android.Widget;
using Android.Animation;
using Android.Views.Animations;
using Android.Graphics;
using Android.Support.V7.Widget;
using Ditty.ViewModel;
using Ditty_Droid;

namespace Ditty.Droid
{
    public class ShareScreenEnterCaptionView : ConstraintLayout, View.IOnClickListener, ValueAnimator.IAnimatorUpdateListener
    {
        public ShareScreenEnterCaptionView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Inflate(Context, Resource.Layout.share_screen_enter_caption_view, this);

            parentLayout = FindViewById<ConstraintLayout>(Resource.Id.parent);

            thumbnailImageView = FindViewById<AppCompatImageView>(Resource.Id.thumbnail_image_view);
            thumbnailImageView.SetOnClickListener(this);

            captionEntryView = FindViewById<EditText>(Resource.Id.edit_text_view);
            // The handlers are attached once here, so text set later through SetCaptionText or
            // Undo also passes through TextChanged and reaches the view model.
            captionEntryView.FocusChange += CaptionEntryView_FocusChange;
            captionEntryView.TextChanged += CaptionEntryView_TextChanged;
        }

        public interface CaptionViewDelegate
        {
            void CaptionViewFocused(EditText view, bool hasFocus);
            void CaptionTextEntered(string text);
            void CaptionImageClicked();
        }

        public ShareViewModel ShareVM => App.Locator.Share;

        public CaptionViewDelegate Delegate { get; set; }

        private string storedText;

        private ConstraintLayout parentLayout;
        private AppCompatImageView thumbnailImageView;
        private EditText captionEntryView;

        private void CaptionEntryView_FocusChange(object sender, FocusChangeEventArgs e)
        {
            if(e.HasFocus)
            {
                // The snapshot is taken when focus is gained, so Undo brings back the text as it
                // was when editing began.
                storedText = captionEntryView.Text;
            }

            Delegate?.CaptionViewFocused(captionEntryView, e.HasFocus);

            // Gaining focus animates the padding from 2 dp to 8 dp, and losing focus animates it
            // from 8 dp back to 2 dp.
            int startingPadding = AndroidUtils.ConvertDpToPixels(e.HasFocus ? 2 : 8);
            int endingPadding = AndroidUtils.ConvertDpToPixels(e.HasFocus ? 8 : 2);

            // Allow for some room when the caption text view scrolls so the text isn't cut off.
            // A custom padding animator is used to easily animate a single coordinate in the padding since we can't custom animate padding.
            ValueAnimator paddingAnimator = ValueAnimator.OfFloat(startingPadding, endingPadding);
            paddingAnimator.AddUpdateListener(this);
            paddingAnimator.SetDuration(150);
            paddingAnimator.SetInterpolator(new DecelerateInterpolator());
            paddingAnimator.Start();
        }

        public void OnAnimationUpdate(ValueAnimator animation)
        {
            // Only the bottom padding animates; the top stays at 8 dp and the sides at zero.
            int bottomInset = (int)animation.AnimatedValue;
            captionEntryView.SetPadding(0, AndroidUtils.ConvertDpToPixels(8), 0, bottomInset);
        }

        private void CaptionEntryView_TextChanged(object sender, Android.Text.TextChangedEventArgs e)
        {
            Delegate?.CaptionTextEntered(e.Text.ToString());
            // The delegate is called before the view model is set, so during that call the view
            // model still holds the old text.
            ShareVM.CaptionText = e.Text.ToString();
        }

        public void SetThumbnailImage(Bitmap bitmap)
        {
            thumbnailImageView.SetImageBitmap(bitmap);
        }

        public void SetCaptionText(string text)
        {
            captionEntryView.SetText(text, TextView.BufferType.Editable);
        }

        public void Undo()
        {
            // Assigning Text fires TextChanged, so the restored snapshot also reaches the delegate
            // and the view model.
            captionEntryView.Text = storedText;
        }

        public void OnClick(View v)
        {
            if (v.Id == Resource.Id.thumbnail_image_view)
            {
                Delegate?.CaptionImageClicked();
            }
        }

        public override void ClearFocus()
        {
            base.ClearFocus();
            // Moves the caret to the start and scrolls to the top so the unfocused field shows the
            // beginning of the caption.
            captionEntryView.SetSelection(0);
            captionEntryView.ScrollTo(0, 0);
            // Clearing the field's focus raises FocusChange with HasFocus false, which shrinks the
            // padding back.
            captionEntryView.ClearFocus();
        }
    }
}
