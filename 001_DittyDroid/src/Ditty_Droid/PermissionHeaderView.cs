/*
 * Draws the header art of a permissions onboarding screen from XML attributes: a background
 * drawable on the root layout, plus an optional center icon and stamp icon. Initialize inflates
 * the layout into this view and then reads the attributes, because the cached child lookups find
 * views only once they are inflated. With no attrs, the layout's defaults stay as they are.
 */
using Android.App;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Android.Support.V4.Content;

namespace Ditty_Droid
{
    /// <summary>
    /// Java name used to refer to the view from layout XML.
    /// </summary>
    [Register("Ditty.Droid.PermissionHeaderView")]
    public class PermissionHeaderView : FrameLayout
    {
        private readonly Context context;
        private readonly IAttributeSet attrs;

        private bool animateElevation;
        private int backgroundIconResource;
        private int centerIconResource;
        private int stampIconResource;
        private Drawable buttonArtResource;


        public PermissionHeaderView(Context context) : base(context)
        {
            this.context = context;
            
            Initialize();
        }

        public PermissionHeaderView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            this.context = context;
            this.attrs = attrs;

            Initialize();
        }

        public PermissionHeaderView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
            this.context = context;
            this.attrs = attrs;

            Initialize();
        }

        /// <summary>
        /// Holds the resource id read from attrs, or -1 when the attribute is missing. It stays 0
        /// when the view has no attrs.
        /// </summary>
        public int BackGroundIconId
        {
            get { return backgroundIconResource; }
            set { backgroundIconResource = value; }
        }

        public int CenterIconId
        {
            get { return centerIconResource; }
            set { centerIconResource = value; }
        }

        public int StampIconId
        {
            get { return stampIconResource; }
            set { stampIconResource = value; }
        }

        public Drawable ButtonArt
        {
            get { return buttonArtResource; }
            set { buttonArtResource = value; }
        }


        public bool AnimateElevation
        {
            get { return animateElevation; }
            set { animateElevation = value; }
        }


        private FrameLayout rootLayout;
        public FrameLayout LayoutRoot
        {
            // Child lookups cache the first non-null result and retry when the lookup returns
            // null.
            get { return rootLayout ?? (rootLayout = FindViewById<FrameLayout>(Resource.Id.LayoutRoot)); }
        }

		private ImageView centerIconView;
		public ImageView CenterIcon
		{
			get { return centerIconView ?? (centerIconView = FindViewById<ImageView>(Resource.Id.CenterIcon)); }
		}

		private ImageView stampIconView;
		public ImageView StampIcon
		{
			get { return stampIconView ?? (stampIconView = FindViewById<ImageView>(Resource.Id.StampIcon)); }
		}


		private void Initialize()
        {
            Inflate(context, Resource.Layout.onboarding_permissions_header, this);
            SetCustomAttrs();
        }

        private void SetCustomAttrs()
        {
            // Views built from code carry no attrs, so the inflated layout is shown unchanged.
            if (attrs == null)
                return;

            var a = Context.Theme.ObtainStyledAttributes(attrs, Resource.Styleable.PermissionHeaderView, 0, 0);

            try
            {
                // -1 marks a missing attribute. For example, without a background icon attribute
                // the id stays -1 and the root keeps its layout background.
                BackGroundIconId = a.GetResourceId(Resource.Styleable.PermissionHeaderView_permissionheaderviewBackgroundIconId, -1);
                if (BackGroundIconId != -1)
                {
                    Drawable foreground = ContextCompat.GetDrawable(Context, BackGroundIconId);
                    if (LayoutRoot != null)
                        LayoutRoot.Background = foreground;
                }

                // Unlike the background, a missing center icon hides its view (Gone), so it takes
                // no space.
                CenterIconId = a.GetResourceId(Resource.Styleable.PermissionHeaderView_permissionheaderviewCenterIconId, -1);
                if (CenterIconId != -1)
                {
                    Drawable icon = ContextCompat.GetDrawable(Context, CenterIconId);
                    if (CenterIcon != null)
                        CenterIcon.SetImageDrawable(icon);
                } else if (CenterIcon != null) {
					CenterIcon.Visibility = ViewStates.Gone;
				}

                // Same rule as the center icon: a set id loads the drawable, and a missing one
                // collapses the stamp view.
                StampIconId = a.GetResourceId(Resource.Styleable.PermissionHeaderView_permissionheaderviewStampIconId, -1);
                if (StampIconId != -1)
                {
                    Drawable icon = ContextCompat.GetDrawable(Context, StampIconId);
                    if (StampIcon != null)
                        StampIcon.SetImageDrawable(icon);
                }
                else if (StampIcon != null)
                {
                    StampIcon.Visibility = ViewStates.Gone;
                }
            }
            finally
            {
                // Recycled in finally so the TypedArray is released even when a resource lookup
                // throws.
                a.Recycle();
            }
        }

    }
}
