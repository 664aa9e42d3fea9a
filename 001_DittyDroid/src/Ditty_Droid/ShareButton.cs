/*
 * A share button made of a colored circle holding an icon, with a label below or beside it as the
 * layout defines. Each constructor inflates the layout, reads the XML attributes into the four
 * public properties, and then copies those properties into the child views. The properties are
 * applied only during construction, so setting them later does not change what is shown. With no
 * attribute set, the properties keep their defaults, meaning a default Color, a null icon and null
 * text, before they are applied.
 */
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Graphics.Drawables.Shapes;
using Android.Runtime;
using Android.Support.Graphics.Drawable;
using Android.Support.V4.Content;
using Android.Support.V7.Widget;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace Ditty_Droid
{
    public class ShareButton : LinearLayout
    {
        readonly Context context;
        readonly IAttributeSet attrs;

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

        public string ShareNameText { get; set; }

        public Color ShareNameColor { get; set; }

        public Color CircleColor { get; set; }

        public VectorDrawableCompat ShareIconDrawable { get; set; }

        /// <summary>
        /// The child views are looked up by id on first access and cached.
        /// </summary>
        FrameLayout circle;
        public FrameLayout Circle
        {
            get
            {
                return circle = circle ?? FindViewById<FrameLayout>(Resource.Id.circle);
            }
        }

        FrameLayout button;
        public FrameLayout Button
        {
            get
            {
                return button = button ?? FindViewById<FrameLayout>(Resource.Id.button);
            }
        }


        AppCompatImageView icon;
        public AppCompatImageView Icon
        {
            get
            {
                return icon = icon ?? FindViewById<AppCompatImageView>(Resource.Id.icon);
            }
        }

        DittyTextView text;
        public DittyTextView ShareName
        {
            get
            {
                return text = text ?? FindViewById<DittyTextView>(Resource.Id.share_name);
            }
        }

        /// <summary>
        /// Inflation has to come before the attributes are applied, and the attributes have to be
        /// read before the drawables and text are built from them.
        /// </summary>
        void Initialize()
        {
            Inflate(context, Resource.Layout.layout_share_button, this);
            SetCustomAttrs();

            // An oval ShapeDrawable painted with CircleColor forms the round background, so the
            // same layout can show any circle color.
            var circleShape = new ShapeDrawable(new OvalShape());
            circleShape.Paint.Color = CircleColor;
            Circle.Background = circleShape;

            Icon.SetImageDrawable(ShareIconDrawable);

            ShareName.Text = ShareNameText;
            ShareName.SetTextColor(ShareNameColor);
        }

        void SetCustomAttrs()
        {
            if (attrs == null)
                return;
            // Reads from the ShareButton styleable and recycles the typed array in the finally
            // block even if a read throws.
            var styledAttributes = context.Theme.ObtainStyledAttributes(attrs, Resource.Styleable.ShareButton, 0, 0);
            try
            {
                ShareNameText = styledAttributes.GetString(Resource.Styleable.ShareButton_shareButtonText);

                // The circle and the label both fall back to the same pinkButtonDefault color when
                // the attribute is missing.
                CircleColor = styledAttributes.GetColor(Resource.Styleable.ShareButton_circleColor, ContextCompat.GetColor(Android.App.Application.Context, Resource.Color.pinkButtonDefault));

                ShareNameColor = styledAttributes.GetColor(Resource.Styleable.ShareButton_shareNameColor, ContextCompat.GetColor(Android.App.Application.Context, Resource.Color.pinkButtonDefault));

                // A missing icon attribute falls back to default_share, and the resource is loaded
                // as a vector drawable using the view's theme.
                var resourceId = styledAttributes.GetResourceId(Resource.Styleable.ShareButton_shareButtonIcon, Resource.Drawable.default_share);
                ShareIconDrawable = VectorDrawableCompat.Create(context.Resources, resourceId, context.Theme);
            }
            finally
            {
                styledAttributes.Recycle();
            }
        }
    }
}
