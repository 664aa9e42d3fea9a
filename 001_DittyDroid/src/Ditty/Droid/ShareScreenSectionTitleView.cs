/*
 * Section header on the share screen that shows a title and, for the Ditty Share type only, an
 * on/off switch. Each switch change updates the stored flag and goes to the delegate together with
 * the section type. That holds whether the user flips the switch or code sets Toggled to a new
 * value.
 */
using System;

using Android.Content;
using Android.Support.Constraints;
using Android.Util;
using Android.Views;
using Android.Widget;
using Ditty.Common;

namespace Ditty.Droid
{
    public class ShareScreenSectionTitleView : ConstraintLayout, CompoundButton.IOnCheckedChangeListener
    {
        private TextView titleLabelView;
        private Switch switchView;

        public HeaderToggleDelegate Delegate { get; set; }

        public static readonly string USER_PREF_KEY_DITTY_SHARE = "share_screen_section_ditty_share_toggled";
        public static readonly string USER_PREF_KEY_SOCIAL_SHARE = "share_screen_section_social_share_toggled";

        private ShareScreenSectionTitleViewType _type;
        public ShareScreenSectionTitleViewType Type
        {
            get { return _type; }
            set 
            { 
                _type = value; 
                // Values other than the two handled cases leave the label and the switch as they
                // were.
                switch(value)
                {
                    case ShareScreenSectionTitleViewType.DittyShare:
                    {
                        titleLabelView.SetText("Ditty Share", TextView.BufferType.Normal);
                        switchView.Visibility = ViewStates.Visible;
                    }
                    break;
                    case ShareScreenSectionTitleViewType.SocialShare:
                    {
                        titleLabelView.SetText("Social Share", TextView.BufferType.Normal);
                        switchView.Visibility = ViewStates.Gone;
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
                // Setting Checked to a different value fires OnCheckedChanged, so the delegate is
                // told about changes made in code too.
                switchView.Checked = value;
            }
        }

        public ShareScreenSectionTitleView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Inflate(Context, Resource.Layout.share_screen_section_title_view, this);

            titleLabelView = FindViewById<TextView>(Resource.Id.titleLabelView);

            switchView = FindViewById<Switch>(Resource.Id.toggle);
            switchView.SetOnCheckedChangeListener(this);
        }

        public void OnCheckedChanged(CompoundButton buttonView, bool isChecked)
        {
            if(buttonView.Id == Resource.Id.toggle)
            {
                // Writes the backing field rather than Toggled, so the switch is not set again
                // from inside its own callback.
                _toggled = isChecked;
                Delegate?.ShareSectionTitleToggleSwitched(Type, isChecked);
            }
        }

        public interface HeaderToggleDelegate
        {
            /// <summary>
            /// active is the switch's new checked state.
            /// </summary>
            void ShareSectionTitleToggleSwitched(ShareScreenSectionTitleViewType view, bool active);
        }
    }
}
