/*
 * A circular share button with an icon and a caption whose colours, text and icon come from
 * ShareButton XML attributes. Initialize inflates the layout and reads the attributes into the
 * public properties. It then builds an oval drawable in CircleColor as the circle's background and
 * pushes the icon, text and text colour into the child views. The properties are read only at that
 * moment, so changing them afterwards does not update the screen unless the child views are set
 * directly.
 */
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Graphics.Drawables.Shapes;
using Android.Runtime;
using Android.Support.Graphics.Drawable;
using Android.Support.V7.Widget;
using Android.Util;
using Android.Views;
using Android.Widget;
using Refractored.Controls;

namespace Ditty.Droid
{
    public class ShareButton : LinearLayout
    {
        public string ShareNameText { get; set; }
        public Color ShareNameColor { get; set; }
        public Color CircleColor { get; set; }
        public VectorDrawableCompat ShareIconDrawable { get; set; }
        private readonly Context context;
        private readonly IAttributeSet attrs;

        private FrameLayout circle;
        public FrameLayout Circle
        {
            get { return circle ?? (circle = FindViewById<FrameLayout>(Resource.Id.circle)); }
        }

        private FrameLayout button;
        public FrameLayout Button
        {
            get { return button ?? (button = FindViewById<FrameLayout>(Resource.Id.main_control_button)); }
        }

        private AppCompatImageView icon;
        public AppCompatImageView Icon
        {
            get { return icon ?? (icon = FindViewById<AppCompatImageView>(Resource.Id.category_icon)); }
        }

        private DittyTextView text;
        public DittyTextView ShareName
        {
            get { return text ?? (text = FindViewById<DittyTextView>(Resource.Id.text_view)); }
        }

        public ShareButton(Context context) : base(context)
        {
            this.context = context;
            Initialize();
        }

        public ShareButton(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            this.context = context;
            this.attrs = attrs;
            Initialize();
        }

        public ShareButton(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
            this.context = context;
            this.attrs = attrs;
            Initialize();
        }

        private void Initialize()
        {
            View.Inflate(this.context, Resource.Layout.slider_widget, this);
            SetCustomAttrs();

            // For a button created in code, SetCustomAttrs returns early, so these lines apply
            // untouched property defaults: no text, no icon and a zero Color value.
            var drawable = new ShapeDrawable(new OvalShape());
            drawable.Paint.Color = CircleColor;
            Circle.Background = drawable;
            Icon.SetImageDrawable(ShareIconDrawable);
            ShareName.Text = ShareNameText;
            ShareName.SetTextColor(ShareNameColor);
        }

        private void SetCustomAttrs()
        {
            if (attrs == null)
                return;

            TypedArray ta = context.Theme.ObtainStyledAttributes(attrs, Resource.Styleable.ShareButton, 0, 0);
            try
            {
                ShareNameText = ta.GetString(Resource.Styleable.ShareButton_ShareNameText);
                // Both colours fall back to the ditty_blue resource when their attribute is
                // absent. That fallback is resolved through the application context, not this
                // view's context.
                CircleColor =
                    ta.GetColor(Resource.Styleable.ShareButton_ShareColor,
                    Android.Support.V4.Content.ContextCompat.GetColor(Android.App.Application.Context, Resource.Color.ditty_blue));
                ShareNameColor =
                    ta.GetColor(Resource.Styleable.ShareButton_ShareNameColor,
                    Android.Support.V4.Content.ContextCompat.GetColor(Android.App.Application.Context, Resource.Color.ditty_blue));
                // Without an icon attribute, the get_started_button drawable is used. Whichever id
                // results is loaded as a vector drawable with this view's theme.
                var iconResource = ta.GetResourceId(Resource.Styleable.ShareButton_ShareIcon, Resource.Drawable.get_started_button);
                ShareIconDrawable = VectorDrawableCompat.Create(context.Resources, iconResource, context.Theme);
            }
            finally
            {
                ta.Recycle();
            }
        }
    }
}
