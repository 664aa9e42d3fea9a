/*
 * Selectable row for where a ditty is posted, the public or the private feed, with a toggle
 * indicator. Type sets the row's circle, icon and label, and Toggled only flips the indicator's
 * activated state. A tap sends the row's Type to the delegate without changing Toggled.
 */
using System;

using Android.Content;
using Android.Support.Constraints;
using Android.Support.V7.Widget;
using Android.Util;
using Android.Views;
using Android.Widget;
using Ditty.Common;

namespace Ditty.Droid
{
    public class ShareScreenTogglableOptionView : ConstraintLayout, View.IOnClickListener
    {
        public ShareScreenTogglableOptionView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Inflate(Context, Resource.Layout.view_share_screen_togglable_option_view, this);

            parentLayout = FindViewById<ConstraintLayout>(Resource.Id.parent);

            iconBackgroundView = FindViewById<AppCompatImageView>(Resource.Id.iconBackground);
            iconImageView = FindViewById<AppCompatImageView>(Resource.Id.iconImageView);
            titleLabelView = FindViewById<TextView>(Resource.Id.titleLabel);
            toggleView = FindViewById<AppCompatImageView>(Resource.Id.toggleView);
            parentLayout.SetOnClickListener(this);
        }

        public interface TogglableOptionClickListener
        {
            void TogglableOptionSelected(ShareScreenTogglableOptionViewType type);
        }

        public TogglableOptionClickListener Delegate { get; set; }

        /// <summary>
        /// ShareScreenShareButton reads this same key when it is built and compares the stored
        /// value with the enum names.
        /// </summary>
        public static readonly string USER_PREF_KEY = "share_screen_togglable_option_selection";

        private ConstraintLayout parentLayout;

        private AppCompatImageView iconBackgroundView;
        private AppCompatImageView iconImageView;
        private TextView titleLabelView;
        private AppCompatImageView toggleView;

        private ShareScreenTogglableOptionViewType _type;
        public ShareScreenTogglableOptionViewType Type
        {
            get { return _type; }
            set 
            { 
                _type = value; 
                // Public uses the solid purple circle and private the light purple one; any other
                // value leaves the row unchanged.
                switch(value)
                {
                    case ShareScreenTogglableOptionViewType.PostToPublic:
                    {
                        iconBackgroundView.SetImageResource(Resource.Mipmap.icon_purple_circle_no_shadow);
                        iconImageView.SetImageResource(Resource.Mipmap.icon_public_on_white);
                        titleLabelView.SetText("Post to My Public Feed", TextView.BufferType.Normal);
                    }
                    break;
                    case ShareScreenTogglableOptionViewType.SaveToPrivate:
                    {
                        iconBackgroundView.SetImageResource(Resource.Mipmap.icon_light_purple_circle_no_shadow);
                        iconImageView.SetImageResource(Resource.Mipmap.icon_private_on_white);
                        titleLabelView.SetText("Save to My Private Feed", TextView.BufferType.Normal);
                    }
                    break;
                }
            }
        }

        private bool _toggled;
        public bool Toggled
        {
            get { return _toggled; }
            set
            {
                _toggled = value;
                // Only the indicator's activated state changes; the label and the icons stay as
                // they are.
                toggleView.Activated = value;
            }
        }

        public void OnClick(View v)
        {
            // The row does not flip itself: it reports its Type, and Toggled stays as it is until
            // code sets it.
            if(v.Id == Resource.Id.parent)
            {
                Delegate?.TogglableOptionSelected(Type);
            }
        }
    }
}
