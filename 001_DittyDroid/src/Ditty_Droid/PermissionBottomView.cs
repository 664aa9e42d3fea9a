/*
 * Builds the bottom panel of the permissions onboarding screen. It inflates its layout into itself
 * and applies title, message, button text and an elevation flag from XML attributes. It then wires
 * the enable button and the skip text to commands on the shared permissions view model. Child
 * views are looked up by id and cached, which works only after the layout is inflated. For that
 * reason Initialize inflates before it reads attributes or wires commands.
 */
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Widget;
using GalaSoft.MvvmLight.Helpers;

namespace Ditty_Droid
{
    /// <summary>
    /// Registers the class under this Java name so layout XML can use it.
    /// </summary>
    [Register("Ditty.Droid.PermissionBottomView")]
    public class PermissionBottomView : FrameLayout
    {
        private readonly Context context;
        /// <summary>
        /// Null when the view is built from code with the single-argument constructor; then no
        /// custom attributes are applied.
        /// </summary>
        private readonly IAttributeSet attrs;

        private bool animateElevation;
        private string titleText;
        private string messageText;
        private string buttonText;
        private string skipText;

        public PermissionBottomView(Context context) : base(context)
        {
            this.context = context;

            Initialize();
        }

        public PermissionBottomView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            this.context = context;
            this.attrs = attrs;

            Initialize();
        }

        public PermissionBottomView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
            this.context = context;
            this.attrs = attrs;

            Initialize();
        }

        /// <summary>
        /// Resolved from App.Locator on every access rather than stored.
        /// </summary>
        private Ditty.ViewModel.PermissionsOnBoardingViewModel _viewModelPermissionsOnBoarding
        {
            get { return App.Locator.PermissionsOnBoarding; }
        }

        public string TitleText
        {
            get { return titleText; }
            set { titleText = value; }
        }

        public string MessageText
        {
            get { return messageText; }
            set { messageText = value; }
        }

        public string ButtonText
        {
            get { return buttonText; }
            set { buttonText = value; }
        }

        public string SkipText
        {
            get { return skipText; }
            set { skipText = value; }
        }

        public bool AnimateElevation
        {
            get { return animateElevation; }
            set { animateElevation = value; }
        }


        private DittyTextView titleTextView;
        public DittyTextView TitleTextView
        {
            // Caches the first non-null lookup; a null result is tried again on the next access.
            get { return titleTextView ?? (titleTextView = FindViewById<DittyTextView>(Resource.Id.txtEnableTitle)); }
        }


        private DittyTextView messageTextView;
        public DittyTextView MessageTextView
        {
            get { return messageTextView ?? (messageTextView = FindViewById<DittyTextView>(Resource.Id.txtEnableText)); }
        }


		private DittyButton buttonPermission;
		public DittyButton PermissionButton
		{
			get { return buttonPermission ?? (buttonPermission = FindViewById<DittyButton>(Resource.Id.btnEnable)); }
		}


        private DittyTextView skipTextView;
        public DittyTextView SkipTextView
        {
            get { return skipTextView ?? (skipTextView = FindViewById<DittyTextView>(Resource.Id.txtSkip)); }
        }


        private void Initialize()
        {
            // Lets child views draw outside the panel's bounds and padding.
            SetClipChildren(false);
            SetClipToPadding(false);

            Inflate(context, Resource.Layout.onboarding_permissions_bottom, this);
            SetCustomAttrs();


			// Commands are wired once per instance, after inflation, because the lookups need the
			// inflated children.
			PermissionButton.SetCommand("Click", _viewModelPermissionsOnBoarding.DittyPermissionTypeCommand);
			SkipTextView.SetCommand("Click", _viewModelPermissionsOnBoarding.SkipForNowCommand);
		}

        private void SetCustomAttrs()
        {
            if (attrs == null)
                return;

            // Reads the PermissionBottomView styleable with default style attribute and resource
            // 0, so values come only from the XML attributes and the theme.
            var a = Context.Theme.ObtainStyledAttributes(attrs, Resource.Styleable.PermissionBottomView, 0, 0);

            try
            {
                TitleText = a.GetString(Resource.Styleable.PermissionBottomView_permissionbottomviewTitleText);
                // Blank or missing attribute text leaves the text that the inflated layout already
                // has.
                if (TitleTextView != null && !string.IsNullOrWhiteSpace(TitleText))
                    TitleTextView.Text = TitleText;

                MessageText = a.GetString(Resource.Styleable.PermissionBottomView_permissionbottomviewMessageText);
                if (MessageTextView != null && !string.IsNullOrWhiteSpace(MessageText))
                    MessageTextView.Text = MessageText;

                ButtonText = a.GetString(Resource.Styleable.PermissionBottomView_permissionbottomviewButtonText);
                // The label goes to the button's inner text view, not to the button itself.
                if (PermissionButton != null && !string.IsNullOrWhiteSpace(ButtonText))
					PermissionButton.ButtonText.Text = ButtonText;

                // Defaults to true when the attribute is missing, but stays false when the view
                // has no attrs at all.
                AnimateElevation = a.GetBoolean(Resource.Styleable.PermissionBottomView_permissionbottomviewAnimateElevation, true);
            }
            finally
            {
                // Recycled in finally so the TypedArray is released even if a read throws. It must
                // not be used after this.
                a.Recycle();
            }
        }

    }
}
