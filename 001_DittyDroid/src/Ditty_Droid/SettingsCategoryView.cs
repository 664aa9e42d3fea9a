/*
 * A settings section header that inflates its own layout and then fills in the label text and
 * separator visibility from XML attributes. The context and attribute set are kept from the
 * constructor because Initialize reads them after inflation. Without an attribute set, as with the
 * single-argument constructor, the text and separator stay as the inflated layout defines them.
 */
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace Ditty_Droid
{
    public class SettingsCategoryView : RelativeLayout
    {
        readonly Context context;
        readonly IAttributeSet attrs;
        string settingText;
        bool separatorVisible;

        public SettingsCategoryView(Context context) : base(context)
        {
            this.context = context;
            Initialize();

        }
        public SettingsCategoryView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            this.context = context;
            this.attrs = attrs;

            Initialize();
        }
        public SettingsCategoryView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
            this.context = context;
            this.attrs = attrs;

            Initialize();
        }

        /// <summary>
        /// Both child views are found by id on first access and cached afterwards.
        /// </summary>
        DittyTextView textView;
        public DittyTextView CategoryTextView
        {
            get
            {
                return textView = textView ?? FindViewById<DittyTextView>(Resource.Id.text_view);
            }
        }

        View separator;
        public View Separator
        {
            get
            {
                return separator = separator ?? FindViewById<View>(Resource.Id.separator);
            }
        }

        /// <summary>
        /// Inflation must come first, because SetCustomAttrs writes into the child views that it
        /// creates.
        /// </summary>
        void Initialize()
        {
            Inflate(context, Resource.Layout.settings_category, this);
            SetCustomAttrs();
        }

        void SetCustomAttrs()
        {
            if (attrs == null)
                return;
            // Reads from the SettingsItem styleable; Recycle in the finally block returns the
            // typed array even if a read throws.
            var styledAttributes = context.Theme.ObtainStyledAttributes(attrs, Resource.Styleable.SettingsItem, 0, 0);
            try
            {
                settingText = styledAttributes.GetString(Resource.Styleable.SettingsItem_settingText);
                // The separator shows unless the XML explicitly sets it to false.
                separatorVisible = styledAttributes.GetBoolean(Resource.Styleable.SettingsItem_separatorVisible, true);
            }
            finally
            {
                styledAttributes.Recycle();
            }

            CategoryTextView.Text = settingText;
            // Invisible rather than Gone keeps the separator's space, so the header height is the
            // same either way.
            Separator.Visibility = separatorVisible ? ViewStates.Visible : ViewStates.Invisible;
        }
    }
}
