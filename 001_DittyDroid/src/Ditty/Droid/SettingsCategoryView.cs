/*
 * A settings section header that inflates its layout and then applies a heading text and a
 * separator visibility from XML attributes of the SettingsItem styleable. The context and
 * attribute set are stored before Initialize runs, because the attribute step needs both and
 * writes into child views that exist only after inflation. Views created in code get no attributes
 * and keep the layout's defaults.
 */
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Support.Graphics.Drawable;
using Android.Support.V7.Widget;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace Ditty.Droid
{
    public class SettingsCategoryView : RelativeLayout
    {

        private readonly Context context;
        private readonly IAttributeSet attrs;

        private string settingText;
        private bool separatorVisible;

        private DittyTextView textView;
        public DittyTextView CategoryTextView
        {
            // Looked up on first use and cached, which works only after Initialize has inflated
            // the layout.
            get { return textView ?? (textView = FindViewById<DittyTextView>(Resource.Id.text_view)); }
        }

        private View separator;
        public View Separator
        {
            get { return separator ?? (separator = FindViewById<View>(Resource.Id.separator)); }
        }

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

        private void Initialize()
        {
            View.Inflate(context, Resource.Layout.widget_settings_category, this);
            SetCustomAttrs();
        }

        private void SetCustomAttrs()
        {
            if (attrs == null)
                return;

            TypedArray ta = context.Theme.ObtainStyledAttributes(attrs, Resource.Styleable.SettingsItem, 0, 0);
            try
            {
                settingText = ta.GetString(Resource.Styleable.SettingsItem_settingText);
                // The separator shows unless the attribute is explicitly false. Hiding uses
                // Invisible, so the separator still takes up its space.
                separatorVisible = ta.GetBoolean(Resource.Styleable.SettingsItem_separatorVisible, true);
            }
            finally
            {
                // Recycle returns the TypedArray to the framework, and the finally block ensures
                // it runs even if a read throws.
                ta.Recycle();
            }

            CategoryTextView.Text = settingText;
            Separator.Visibility = separatorVisible ? ViewStates.Visible : ViewStates.Invisible;
        }
    }
}
