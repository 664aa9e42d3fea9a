/*
 * Shows a message bubble with a pointer image (the carrot) anchored at a screen point, animates it
 * in, and later animates it out and removes it. The constructor builds both child views and picks
 * a CarrotPosition from where the anchor point falls on screen. Every layout pass repositions the
 * children, and the first pass creates both scale animations and starts popIn. The start of popIn
 * can arm a 5-second timer that calls PopOutTooltip. The end of popOut raises TooltipFinished and
 * calls KillTooltip, which detaches and disposes the view; the disposed flag then stops later
 * callbacks from touching it.
 */
using System;
using System.Threading;
using Android;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Support.V4.Content;
using Android.Support.V4.View;
using Android.Views;
using Android.Views.Animations;
using Android.Widget;
using Ditty.Common.Enums;
using static Ditty.Common.Locator;

namespace Ditty_Droid
{
    public class DittyTooltip : FrameLayout, View.IOnClickListener
    {
        /// <summary>
        /// Chosen once in SetCarrotView from the horizontal and vertical band the anchor point lies
        /// in. None results whenever the point sits in the middle vertical band.
        /// </summary>
        enum CarrotPosition
        {
            TopLeft, TopCenter, TopRight, BottomLeft, BottomCenter, BottomRight, None
        };

        /// <summary>
        /// Pixel paddings set from 15dp and 27dp in SetMessageView and applied to MessageView.
        /// </summary>
        private int textPaddingTopBottom;
        private int textPaddingLeftRight;

        /// <summary>
        /// When false, SetTooltipPosition ignores the computed carrot spot and parks the carrot on
        /// the message's top-left corner.
        /// </summary>
        private bool pointsAtSomething;
        /// <summary>
        /// When true, the start of popIn arms the 5-second hide timer.
        /// </summary>
        private bool hasTimeout;

        /// <summary>
        /// OnLayout runs many times, so this flag keeps popIn from being started more than once.
        /// </summary>
        private bool tooltipShown;
        /// <summary>
        /// Set first thing in Dispose(bool). The popIn start handler, PopOutTooltip and KillTooltip
        /// read it so a disposed view is not shown, animated or removed again.
        /// </summary>
        private bool disposed;

        private CarrotPosition carrotPosition;

        /// Timer object indicating whether the tooltip times out or not.
        private Timer hideTooltipTimer;

        /// <summary>
        /// Event for when the tooltip is actually activated.
        /// </summary>
        public event Action TooltipActivated;

        /// <summary>
        /// Event for when the animation is starting to make the tooltip disappear.
        /// </summary>
        public event Action TooltipDeactivated;

        /// <summary>
        /// Event for when the tooltip has completely died.
        /// </summary>
        public event Action TooltipFinished;

        /// <summary>
        /// Raised from Dispose(bool) before the base class disposes, so handlers still see a live
        /// object.
        /// </summary>
        public event Action TooltipDisposed;

        private readonly Context context;
        /// <summary>
        /// Anchor point in pixels. It is also the pivot of both scale animations.
        /// </summary>
        private readonly Point tooltipPosition;

        /// <summary>
        /// Pixel value of the dimension resource, truncated to int. It is the inset of the carrot
        /// from the bubble's side edge in the left and right cases.
        /// </summary>
        private readonly int carrotPadding;
        /// <summary>
        /// Carrot edge length: 30dp converted to pixels, e.g. 90px at a 3x density.
        /// </summary>
        private readonly int carrotSize;

        /// <summary>
        /// Built lazily in the first OnLayout; the null checks there keep each from being created
        /// twice.
        /// </summary>
        private Animation popIn, popOut;

        public DittyTooltipMessage MessageView { get; private set; }
        public GradientDrawable TooltipBackground { get; private set; }
        public ImageView CarrotView { get; private set; }

        public DittyTooltip(Context context, Point tooltipPosition, bool pointsAtSomething, bool hasTimeout, 
            DittyTooltipMessage messageView) :
            base(context)
        {
            this.context = context;
            this.tooltipPosition = tooltipPosition;

            this.pointsAtSomething = pointsAtSomething;
            this.hasTimeout = hasTimeout;

            this.carrotPadding = (int)Resources.GetDimension(Resource.Dimension.ten);
            this.carrotSize = AndroidUtils.ConvertDpToPixels(30);

            MessageView = messageView;

            // Gives the whole tooltip 16dp of elevation so it casts a shadow above sibling views.
            ViewCompat.SetElevation(this, AndroidUtils.ConvertDpToPixels(16));            

            // Runs after the fields are set because SetCarrotView reads tooltipPosition and
            // SetMessageView reads MessageView.
            Initialize();
        }

        /// <summary>
        /// Set up of the tooltip's message and carrot views.
        /// </summary>
        private void Initialize()
        {
            // Children are moved with SetX/SetY and may land outside the frame's bounds, so
            // clipping is turned off to keep them drawn.
            this.SetClipToPadding(false);
            this.SetClipChildren(false);

            // The message is added before the carrot, so the carrot is the second child.
            SetMessageView();
            SetCarrotView();
        }

        /// <summary>
        /// Draws the tooltip after the onLayoutListener has passed.
        /// </summary>
        protected override void OnLayout(bool changed, int left, int top, int right, int bottom)
        {
            base.OnLayout(changed, left, top, right, bottom);
            // Child sizes are only known after measuring, and SetTooltipPosition needs
            // MessageView.Width and Height, so positions are recomputed on every layout.
            SetTooltipPosition();

            if (popIn == null)
            {               
                // Scales from 25% to 100% on both axes. Pivot type 0 is an absolute pivot, so the
                // growth comes out of the pixel point tooltipPosition.
                popIn = new ScaleAnimation(0.25f, 1f, 0.25f, 1f, 0, tooltipPosition.X, 0, tooltipPosition.Y);
                popIn.Duration = 250;
                // FillAfter keeps the final scale once the animation ends instead of snapping
                // back.
                popIn.FillAfter = true;
                // A tension of 1.25 makes the bubble grow slightly past full size before settling.
                popIn.Interpolator = new OvershootInterpolator(1.25f);
                popIn.AnimationStart += (sender, e) => {
                    // The animation can start after the view was already killed; in that case
                    // nothing is shown or timed.
                    if (disposed)
                        return;

                    Visibility = ViewStates.Visible;
                    Alpha = 1;

                    // The timeout is counted from when the tooltip appears, not from construction.
                    if (hasTimeout)
                        StartTooltipTimer();

                    if (TooltipActivated != null)
                        TooltipActivated();
                };
            }

            if (popOut == null)
            {               
                // Shrinks from full size to nothing toward the same anchor pivot over 150ms.
                popOut = new ScaleAnimation(1f, 0f, 1f, 0f, 0, tooltipPosition.X, 0, tooltipPosition.Y);
                popOut.Duration = 150;
                popOut.FillAfter = true;
                // A factor of 2 starts slowly and speeds up sharply toward the end.
                popOut.Interpolator = new AccelerateInterpolator(2.0f);
                popOut.AnimationStart += (sender, e) => {
                    if (TooltipDeactivated != null)
                        TooltipDeactivated();
                };
                // TooltipFinished fires while the view is still attached; KillTooltip then removes
                // and disposes it.
                popOut.AnimationEnd += (sender, e) => {
                    if (TooltipFinished != null)
                        TooltipFinished();

                    KillTooltip();
                };
            }

            if (!tooltipShown)
            {
                // popIn is started before the flag is set; the flag only stops later layouts from
                // starting it again.
                StartAnimation(popIn);
                tooltipShown = true;                   
            }
        }
            
        /// <summary>
        /// Arms a one-shot System.Threading.Timer: a 5000ms due time and period 0, so it fires once
        /// on a thread-pool thread.
        /// </summary>
        private void StartTooltipTimer()
        {
            // Make the timer for the tooltip's timeout.
            TimerCallback timerCallback = state =>
            {
                // The field is cleared first so PopOutTooltip finds no timer to dispose from
                // inside the timer's own callback.
                hideTooltipTimer = null;
                PopOutTooltip();
            };

            hideTooltipTimer = new Timer(timerCallback, null, 5000, 0);
        }

        /// <summary>
        /// Hides the tooltip.
        /// </summary>
        public void PopOutTooltip()
        {
            // A manual pop-out cancels any pending timeout so the timer cannot start popOut a
            // second time.
            if (hideTooltipTimer != null)
            {
                hideTooltipTimer.Dispose();
                hideTooltipTimer = null;
            }

            if (disposed)
                return;

            // The caller may be the timer thread, and Android views may only be animated on the UI
            // thread, so the animation start is posted to the current activity's UI thread.
            JimBobBennett.MvvmLight.AppCompat.AppCompatActivityBase.CurrentActivity.RunOnUiThread(() =>
            {
                // popOut exists only after the first OnLayout; before that the posted action does
                // nothing.
                if (popOut != null)
                    StartAnimation(popOut);
            });
        }
        /// <summary>
        /// Removes the tooltip at once, without animation. The end of popOut also calls it.
        /// </summary>
        public void KillTooltip()
        {
            if (hideTooltipTimer != null)
            {
                hideTooltipTimer.Dispose();
                hideTooltipTimer = null;
            }
            
            // Checking disposed prevents a second removal from the parent and a second dispose.
            if (!disposed)
            {
                (Parent as ViewGroup).RemoveView(this);
                // This reaches the Dispose(bool) override, which sets disposed and raises
                // TooltipDisposed.
                Dispose();
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Set before raising TooltipDisposed so any handler or pending callback sees the
            // tooltip as dead.
            disposed = true;

            if (TooltipDisposed != null)
                TooltipDisposed();

            base.Dispose(disposing);
        }
 
        /// <summary>
        /// The "speech" balloon thing in the tooltip that points to a button/icon on the
        /// underlying widget.
        /// </summary>
        private void SetCarrotView()
        {
            // Initialize the layout params.
            FrameLayout.LayoutParams layoutParams = new FrameLayout.LayoutParams(
                ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);

            // Make the carrot.
            CarrotView = new ImageView(Context);
            CarrotView.LayoutParameters = layoutParams;
            // Center draws the drawable at its own size, centred in the view, without scaling.
            CarrotView.SetScaleType(ImageView.ScaleType.Center);
            CarrotView.SetImageResource(Resource.Drawable.tooltip_carat);
            ViewCompat.SetElevation(CarrotView, AndroidUtils.ConvertDpToPixels(8));

            // The window width comes from the window manager, while the height below comes from
            // display metrics.
            var windowService = context.GetSystemService(Context.WindowService).JavaCast<IWindowManager>();
            HorizontalPosition horizontalPosition;

            // Above 60% of the width gives Right, below 40% gives Left, and anything else gives
            // Middle. On a 1080px-wide window, x=700 is Right, x=300 is Left and x=500 is Middle.
            if (tooltipPosition.X > AndroidUtils.WindowWidthPx(windowService) * 0.6f)
                horizontalPosition = HorizontalPosition.Right;
            else if (tooltipPosition.X < AndroidUtils.WindowWidthPx(windowService) * 0.4f)
                horizontalPosition = HorizontalPosition.Left;
            else
                horizontalPosition = HorizontalPosition.Middle;

            VerticalPosition verticalPosition;
            // The same 60%/40% bands are applied to the display height. In the bottom band the
            // carrot sits under the bubble, so it is rotated 180° to point down. On 1920px, y=1200
            // is Bottom and y=700 is Top.
            if (tooltipPosition.Y > Resources.DisplayMetrics.HeightPixels * 0.6f)
            {
                verticalPosition = VerticalPosition.Bottom;
                CarrotView.Rotation = 180f;
            }
            else if (tooltipPosition.Y < Resources.DisplayMetrics.HeightPixels * 0.4f)
                verticalPosition = VerticalPosition.Top;
            else
                verticalPosition = VerticalPosition.Middle;

            // The horizontal band picks Left, Right or Center, and the vertical band picks Top or
            // Bottom. A Middle vertical band always ends in None, whatever the horizontal band.
            switch (horizontalPosition)
            {
                case HorizontalPosition.Left:                   
                    switch (verticalPosition)
                    {
                        case VerticalPosition.Top:
                            carrotPosition = CarrotPosition.TopLeft;
                            break;

                        case VerticalPosition.Bottom:
                            carrotPosition = CarrotPosition.BottomLeft;
                            break;

                        default:
                            carrotPosition = CarrotPosition.None;
                            break;
                    }   

                    break;
                case HorizontalPosition.Right:
                    switch (verticalPosition)
                    {
                        case VerticalPosition.Top:
                            carrotPosition = CarrotPosition.TopRight;
                            break;

                        case VerticalPosition.Bottom:
                            carrotPosition = CarrotPosition.BottomRight;
                            break;

                        default:
                            carrotPosition = CarrotPosition.None;
                            break;
                    }

                    break;
                default:
                    switch (verticalPosition)
                    {
                        case VerticalPosition.Top:
                            carrotPosition = CarrotPosition.TopCenter;
                            break;

                        case VerticalPosition.Bottom:
                            carrotPosition = CarrotPosition.BottomCenter;
                            break;

                        default:
                            carrotPosition = CarrotPosition.None;
                            break;
                    }

                    break;
            }

            AddView(CarrotView);
        }

        /// <summary>
        /// The message view associated with the tooltip.
        /// </summary>
        private void SetMessageView()
        {
            // Make the background behind the message text.
            TooltipBackground = new GradientDrawable();
            // The bubble's fill is the app's primary colour resource, with corners rounded by 2dp.
            TooltipBackground.SetColor(new Color(ContextCompat.GetColor(Context, Resource.Color.primary)));
            TooltipBackground.SetCornerRadius(AndroidUtils.ConvertDpToPixels(2));

            // Centre gravity only decides where the frame lays the message out; SetTooltipPosition
            // then moves it with SetX/SetY.
            FrameLayout.LayoutParams layoutParams = new LayoutParams(
                ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent)
            {
                Gravity = GravityFlags.Center,
            };

            textPaddingTopBottom = AndroidUtils.ConvertDpToPixels(15);
            textPaddingLeftRight = AndroidUtils.ConvertDpToPixels(27);

            MessageView.LayoutParameters = layoutParams;
            MessageView.Background = TooltipBackground;
            MessageView.SetGravity(GravityFlags.Center);
            // The padding is relative, so start and end get 27dp each and top and bottom get 15dp
            // each.
            ViewCompat.SetPaddingRelative(MessageView, textPaddingLeftRight, textPaddingTopBottom, textPaddingLeftRight, textPaddingTopBottom);
            ViewCompat.SetElevation(MessageView, AndroidUtils.ConvertDpToPixels(8));

            // A tap on the bubble reaches OnClick below.
            MessageView.SetOnClickListener(this);

            AddView(MessageView);
        }

        public void OnClick(View v)
        {
            // Dismissal goes through the locator's TooltipService rather than calling KillTooltip
            // on this instance.
            Ditty.Common.Locator.TooltipService.KillTooltip();
        }

        /// <summary>
        /// Position the view of the actual tooltip based on where the speech carrot thing
        /// is pointing
        /// </summary>
        private void SetTooltipPosition()
        {
            int messageX;
            int messageY;
            int carrotX;
            int carrotY;

            // In every pointing case the carrot is centred horizontally on the anchor X. For
            // TopLeft with carrotSize 90 and padding p, messageX = X−(p+45), so carrotX =
            // messageX+p = X−45.
            switch (carrotPosition)
            {
                case CarrotPosition.TopLeft:
                    messageX = tooltipPosition.X - (carrotPadding + carrotSize / 2);
                    // In the Top cases the bubble's top edge is half a carrot below the anchor.
                    // The carrot sits just above it, overlapping by 1dp so no gap shows.
                    messageY = tooltipPosition.Y - carrotSize / 2;

                    carrotX = messageX + carrotPadding;
                    carrotY = messageY - carrotSize + AndroidUtils.ConvertDpToPixels(1);
                    break;

                case CarrotPosition.TopCenter:
                    messageX = tooltipPosition.X - MessageView.Width / 2;
                    messageY = tooltipPosition.Y - carrotSize / 2;

                    carrotX = messageX + MessageView.Width / 2 - carrotSize / 2;
                    carrotY = messageY - carrotSize + AndroidUtils.ConvertDpToPixels(1);
                    break;

                case CarrotPosition.TopRight:
                    // messageX = X−W+p+45 with W the bubble width, so carrotX = messageX+W−p−90 =
                    // X−45, again centred on X.
                    messageX = tooltipPosition.X - (MessageView.Width - carrotPadding - carrotSize / 2);
                    messageY = tooltipPosition.Y - carrotSize / 2;

                    carrotX = messageX + MessageView.Width - carrotPadding - carrotSize;
                    carrotY = messageY - carrotSize + AndroidUtils.ConvertDpToPixels(1);
                    break;

                case CarrotPosition.BottomLeft:
                    messageX = tooltipPosition.X - (carrotPadding + carrotSize / 2);
                    // In the Bottom cases the bubble's bottom edge is one carrot height above the
                    // anchor. The carrot starts 1dp above that edge, filling the gap down to the
                    // anchor.
                    messageY = tooltipPosition.Y - (MessageView.Height + carrotSize);

                    carrotX = messageX + carrotPadding;
                    carrotY = messageY + MessageView.Height - AndroidUtils.ConvertDpToPixels(1);
                    break;


                case CarrotPosition.BottomCenter:
                    messageX = tooltipPosition.X - MessageView.Width / 2;
                    messageY = tooltipPosition.Y - (MessageView.Height + carrotSize);

                    carrotX = messageX + MessageView.Width / 2 - carrotSize / 2;
                    carrotY = messageY + MessageView.Height - AndroidUtils.ConvertDpToPixels(1);
                    break;

                case CarrotPosition.BottomRight:
                    messageX = tooltipPosition.X - (MessageView.Width - carrotPadding - carrotSize / 2);
                    messageY = tooltipPosition.Y - (MessageView.Height + carrotSize);

                    carrotX = messageX + MessageView.Width - carrotPadding - carrotSize;
                    carrotY = messageY + MessageView.Height - AndroidUtils.ConvertDpToPixels(1);
                    break;

                // With no carrot position, the bubble is centred on X with its bottom edge at Y,
                // and the carrot is parked on its top-left corner.
                default:
                    messageX = tooltipPosition.X - MessageView.Width / 2;
                    messageY = tooltipPosition.Y - MessageView.Height;

                    carrotX = messageX;
                    carrotY = messageY;
                    break;
            }

            // Overrides any computed carrot spot, including the pointing cases above.
            if (!pointsAtSomething)
            {
                carrotX = messageX;
                carrotY = messageY;
            }

            ViewCompat.SetX(MessageView, messageX);
            ViewCompat.SetY(MessageView, messageY);

            ViewCompat.SetX(CarrotView, carrotX);
            ViewCompat.SetY(CarrotView, carrotY);
        }
    }
}
