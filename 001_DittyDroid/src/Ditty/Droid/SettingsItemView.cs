/*
 * A settings row with an icon, a label and a bottom separator, built by inflating a layout and
 * then applying SettingsItem XML attributes. Initialize inflates first and reads attributes
 * second, because the attribute step writes into child views found by cached lazy accessors.
 * Assigning CategoryIconId at any time loads a vector drawable into the icon view, or hides the
 * icon when the id is -1. The separator's left inset is given in dp and converted to pixels when
 * its layout parameters are built.
 */
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Support.Graphics.Drawable;
using Android.Support.V7.Widget;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace Ditty.Droid
{
    public class SettingsItemView : RelativeLayout
    {

        private readonly Context context;
        private readonly IAttributeSet attrs;

        private string settingText;
        private bool separatorVisible;
        private int separatorLeftMargin;
        private int categoryIconId;
        /// <summary>
        /// The setter updates the icon view on every assignment, so the attribute read with a -1
        /// default already hides the icon when none is given.
        /// </summary>
        public int CategoryIconId
        {
            get { return categoryIconId; }
            set
            {
                categoryIconId = value;
                SetImageResource(value);
            }
        }

        private AppCompatImageView categoryIcon;
        public AppCompatImageView CategoryIcon
        {
            get { return categoryIcon ?? (categoryIcon = FindViewById<AppCompatImageView>(Resource.Id.category_icon)); }
        }

        private DittyTextView textView;
        public DittyTextView CategoryTextView
        {
            get { return textView ?? (textView = FindViewById<DittyTextView>(Resource.Id.text_view)); }
        }

        private View separator;
        public View Separator
        {
            get { return separator ?? (separator = FindViewById<View>(Resource.Id.separator)); }
        }

        private RelativeLayout button;
        public RelativeLayout Button
        {
            get { return button ?? (button = FindViewById<RelativeLayout>(Resource.Id.button_layout)); }
        }


        public SettingsItemView(Context context) : base(context)
        {
            this.context = context;
            Initialize();
        }

        public SettingsItemView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            this.context = context;
            this.attrs = attrs;
            Initialize();
        }

        public SettingsItemView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
            this.context = context;
            this.attrs = attrs;
            Initialize();
        }

        private void Initialize()
        {
            View.Inflate(context, Resource.Layout.widget_settings_item, this);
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
                separatorVisible = ta.GetBoolean(Resource.Styleable.SettingsItem_separatorVisible, true);
                // Read as a plain integer in dp, 0 when absent. For example, 16 becomes
                // ConvertDpToPixels(16) as the separator's left margin below.
                separatorLeftMargin = ta.GetInt(Resource.Styleable.SettingsItem_separatorLeftMargin, 0);
                // -1 is the no-icon value that SetImageResource tests for.
                CategoryIconId = ta.GetResourceId(Resource.Styleable.SettingsItem_settingIcon, -1);
            }
            finally
            {
                ta.Recycle();
            }

            CategoryTextView.Text = settingText;
            Separator.Visibility = separatorVisible ? ViewStates.Visible : ViewStates.Invisible;
            // These parameters replace the separator's layout from the XML: full width, one dp
            // tall, pinned to the bottom edge and inset by the left margin.
            var layout = new RelativeLayout.LayoutParams(RelativeLayout.LayoutParams.MatchParent, AndroidUtils.ConvertDpToPixels(1));
            layout.AddRule(LayoutRules.AlignParentBottom);
            layout.LeftMargin = AndroidUtils.ConvertDpToPixels(separatorLeftMargin);
            Separator.LayoutParameters = layout;


        }

        /// <summary>
        /// Any id other than -1 is loaded as a vector drawable with the view's theme. Nothing here
        /// makes a hidden icon visible again, so after a -1 a later id leaves the icon Gone.
        /// </summary>
        public void SetImageResource(int resourceId)
        {
            if (resourceId != -1)
            {
                var icon = VectorDrawableCompat.Create(base.Context.Resources, resourceId, base.Context.Theme);
                if (CategoryIcon != null)
                {
                    CategoryIcon.SetImageDrawable(icon);
                }
            }
            else
            {
                CategoryIcon.Visibility = ViewStates.Gone;
            }
        }
    }
}
