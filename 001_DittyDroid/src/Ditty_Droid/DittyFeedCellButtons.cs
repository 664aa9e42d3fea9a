/*
 * Custom Android views for a video feed cell: a follow toggle, a like toggle, a like counter, a
 * play counter, a retry-upload banner and a share button. Four of them take a DittyVideo through a
 * VideoModel setter, which detaches old MvvmLight bindings and adds one-way bindings from model
 * properties to the view's own properties, whose setters then redraw the view. Clean detaches
 * those bindings, so a recycled cell stops following the previous video before it is given a new
 * one. Clicks write back to the model (like, follow) or run a feed command (share), and any
 * visible change comes back through the bindings. The retry banner has no bindings and only
 * animates its own vertical offset when NeedsRetryUpload is set.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using Android.Animation;
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Media;
using Android.OS;
using Android.Runtime;
using Android.Support.Graphics.Drawable;
using Android.Text;
using Android.Util;
using Android.Views;
using Android.Views.Animations;
using Android.Widget;
using Ditty.Common;
using Ditty.DAL;
using Ditty.ServiceAccessLayer;
using Ditty.Utils.UserFriendlyConverters;
using Ditty.ViewModel;
using FFImageLoading;
using FFImageLoading.Transformations;
using GalaSoft.MvvmLight.Helpers;

namespace Ditty_Droid
{
	// Follow Button that's on the Ditty Cell
	public class FollowButtonForDittyCell : FrameLayout, View.IOnClickListener
	{
		private DittyVideo _videoModel;
		private DittyUserItem _userItem;
		private bool _userFollowed;
		private bool _suggested;
		private bool _featured;
		/// <summary>
		/// Backing value for FollowUserButtonShown, which SetIsFeatured sets from Featured or
		/// Suggested and SetUserFollowed reads to decide clickability.
		/// </summary>
		private bool _followUserButtonShown;

		private Drawable ripple;
		private Drawable iconFriendAdd;
		private Drawable iconFriendAdded;
		private ImageView friendImageView;

		/// <summary>
		/// Bindings created in BindUserItem, kept so Clean can detach them before the next user
		/// item is bound.
		/// </summary>
		private readonly List<Binding> bindings = new List<Binding>();

		public FollowButtonForDittyCell(Context context) : base(context)
		{
			Initialize();
		}

		public FollowButtonForDittyCell(Context context, IAttributeSet attrs) : base(context, attrs)
		{
			Initialize();
		}

		public FollowButtonForDittyCell(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
		{
			Initialize();
		}

		/// <summary>
		/// Assigning runs BindVideoModel, which resolves the video's user and assigns UserItem, so
		/// one assignment here rebuilds all three bindings; a null value returns early and leaves
		/// existing bindings as they are.
		/// </summary>
		public DittyVideo VideoModel
		{
			get
			{
				return _videoModel;
			}
			set
			{
				_videoModel = value;

				BindVideoModel();
			}
		}

		public DittyUserItem UserItem
		{
			get
			{
				return _userItem;
			}
			set
			{
				_userItem = value;

                BindUserItem();
			}
		}

		/// <summary>
		/// The setter's value is stored, but SetUserFollowed redraws from UserItem.IsFollowed and
		/// the login state, not from this value.
		/// </summary>
		public bool UserFollowed
		{
			get
			{
				return _userFollowed;
			}
			set
			{
				_userFollowed = value;

				SetUserFollowed();
			}
		}

		/// <summary>
		/// Suggested and Featured both go through SetIsFeatured; because the backing field is
		/// stored first, the result is simply Featured || Suggested.
		/// </summary>
		public bool Suggested
		{
			get
			{
				return _suggested;
			}
			set
			{
				_suggested = value;

				SetIsFeatured(value);
			}
		}

		public bool Featured
		{
			get
			{
				return _featured;
			}
			set
			{
				_featured = value;

				SetIsFeatured(value);
			}
		}

		/// <summary>
		/// Visibility follows this flag directly, Visible when true and Gone when false, so the
		/// hidden button takes no layout space.
		/// </summary>
		private bool FollowUserButtonShown
		{
			get
			{
				return _followUserButtonShown;
			}
			set
			{
				_followUserButtonShown = value;

				Visibility = value ? ViewStates.Visible : ViewStates.Gone;
			}
		}

		private void Initialize()
		{
			Clickable = true;
			this.SetClipToPadding(false);
			this.SetClipChildren(false);

			this.SetOnClickListener(this);

			// Both icons are built once; SetUserFollowed swaps between them instead of creating
			// new drawables on each update.
			iconFriendAdd = VectorDrawableCompat.Create(Context.Resources, Resource.Drawable.generic_add_friend_defaultmode, Context.Theme);
			iconFriendAdded = VectorDrawableCompat.Create(Context.Resources, Resource.Drawable.generic_add_friend_filled, Context.Theme);

			ripple = Android.Support.V4.Content.ContextCompat.GetDrawable(Context, Resource.Drawable.btn_rect_ripple);

			var imageViewLayoutParams = new FrameLayout.LayoutParams(LayoutParams.MatchParent, LayoutParams.MatchParent);
			friendImageView = new ImageView(Context);
			friendImageView.SetImageDrawable(iconFriendAdd);

			friendImageView.SetScaleType(ImageView.ScaleType.Center);

			// SetUserFollowed removes this ripple for logged-out users and puts it back when
			// logged in.
			Foreground = ripple;

			AddView(friendImageView, imageViewLayoutParams);
		}

		/// <summary>
		/// UserItem comes from DittyDataDictionary keyed by the video's Account; assigning it runs
		/// BindUserItem before SetCellData is called on the item.
		/// </summary>
		private void BindVideoModel()
		{
			if (VideoModel == null)
				return;

			UserItem = DittyDataDictionary.GetUserItem(VideoModel.Account);
			UserItem.SetCellData();
		}

		private void BindUserItem()
		{
			// Clean detaches the previous bindings and resets Suggested and Featured to false,
			// hiding the button until the new bindings push their values.
			Clean();

			bindings.Add(this.SetBinding(() => UserItem.Suggested, () => Suggested, BindingMode.OneWay));
			bindings.Add(this.SetBinding(() => VideoModel.Featured, () => Featured, BindingMode.OneWay));
			// The IsFollowed binding is added after Featured and Suggested, so when it updates
			// UserFollowed, SetUserFollowed sees the flags of the current item rather than the
			// false values left by Clean.
			bindings.Add(this.SetBinding(() => UserItem.IsFollowed, () => UserFollowed, BindingMode.OneWay));
		}

		/// <summary>
		/// Checks run in order: no user item, then neither featured nor suggested, then the
		/// logged-in user's own account each hide the view; otherwise logged-in users get a live
		/// button and logged-out users a faded inert one.
		/// </summary>
		private void SetUserFollowed()
		{
            if (UserItem == null)
            {
                Visibility = ViewStates.Gone;
                return;
            }

			if (!Featured && !Suggested)
			{
				Visibility = ViewStates.Gone;
				return;
			}

			if (SessionManager.Instance.IsLoggedIn)
			{
				if (SessionManager.Instance.UserSession != null &&
				 SessionManager.Instance.UserSession.AccountId.Equals(UserItem.AccountId))
				{
					Visibility = ViewStates.Gone;
					return;
				}

				Alpha = 1.0f;
				friendImageView.SetImageDrawable(UserItem.IsFollowed ? iconFriendAdded : iconFriendAdd);
				// Reaching here means Featured or Suggested is true, which SetIsFeatured has
				// turned into FollowUserButtonShown = true, so the click listener is restored
				// after a logged-out pass removed it.
				Clickable = FollowUserButtonShown;
				SetOnClickListener(FollowUserButtonShown ? this : null);

				Foreground = ripple;
			}
			else
			{
				// Logged out: shown at 20% opacity with the empty icon, no listener and no ripple,
				// so taps do nothing.
				Alpha = 0.2f;
				friendImageView.SetImageDrawable(iconFriendAdd);
				Clickable = false;
				SetOnClickListener(null);

				Foreground = null;
			}
		}

		/// <summary>
		/// Example: Featured false and Suggested true gives true || false || true, so the button is
		/// shown; both false hides it.
		/// </summary>
		private void SetIsFeatured(bool isFeatured)
		{
			if (isFeatured || Featured || Suggested)
			{
				FollowUserButtonShown = true;
			}
			else
			{
				FollowUserButtonShown = false;
			}
		}

		#region IOnClickListener implementation 

		public void OnClick(View v)
		{
			// Uses UserItem without a null check, so a click needs a bound item; if UpdateFollow
			// changes IsFollowed, the binding redraws the icon.
			UserItem.UpdateFollow();
		}

		#endregion 

		public void Clean()
		{
			foreach (var binding in bindings)
			{
				binding.Detach();
			}
			bindings.Clear();

			// Setting these through their properties, not the fields, runs SetIsFeatured and so
			// hides the button.
			Suggested = false;
			Featured = false;
		}
	}

	// Like Button that's on the Ditty Cell
	public class LikeButtonView : FrameLayout, View.IOnClickListener
	{
		private DittyVideo _videoModel;
		private bool _dittyIsLiked;

		private ImageView heartImageView;
		private Drawable ripple;
		private Drawable iconHeartUnselected, iconHeartSelected;

		private readonly List<Binding> bindings = new List<Binding>();

		public LikeButtonView(Context context) : base(context)
		{
			Initialize();
		}

		public LikeButtonView(Context context, IAttributeSet attrs) : base(context, attrs)
		{
			Initialize();
		}

		public LikeButtonView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
		{
			Initialize();
		}

		public DittyVideo VideoModel
		{
			get
			{
				return _videoModel;
			}
			set
			{
				_videoModel = value;

				BindVideoModel();
			}
		}

		/// <summary>
		/// Each assignment, including from the IsLiked binding, redraws the heart through
		/// SetIsLiked.
		/// </summary>
		public bool DittyIsLiked
		{
			get
			{
				return _dittyIsLiked;
			}
			set
			{
				_dittyIsLiked = value;

				SetIsLiked(value);
			}
		}

		private void Initialize()
		{
			Clickable = true;
			this.SetClipToPadding(false);
			this.SetClipChildren(false);

			this.SetOnClickListener(this);

			iconHeartUnselected = VectorDrawableCompat.Create(Context.Resources, Resource.Drawable.generic_heart_defaultmode, Context.Theme);
			iconHeartSelected = VectorDrawableCompat.Create(Context.Resources, Resource.Drawable.generic_heart_filled, Context.Theme);

			ripple = Android.Support.V4.Content.ContextCompat.GetDrawable(Context, Resource.Drawable.btn_rect_ripple);

			var imageViewLayoutParams = new FrameLayout.LayoutParams(LayoutParams.MatchParent, LayoutParams.MatchParent);
			heartImageView = new ImageView(Context);
			heartImageView.SetImageDrawable(iconHeartUnselected);

			heartImageView.SetScaleType(ImageView.ScaleType.Center);

			SetBackgroundResource(Resource.Drawable.rounded_bg_black);
			Foreground = ripple;

			AddView(heartImageView, imageViewLayoutParams);
		}

		private void SetIsLiked(bool isLiked)
		{
			// Liked shows the filled heart raised by 3dp so it casts a shadow; unliked resets
			// elevation to 0.
			if (isLiked)
			{
				heartImageView.SetImageDrawable(iconHeartSelected);
                Android.Support.V4.View.ViewCompat.SetElevation(this, AndroidUtils.ConvertDpToPixels(3));
			}
			else
			{
				heartImageView.SetImageDrawable(iconHeartUnselected);
				Android.Support.V4.View.ViewCompat.SetElevation(this, AndroidUtils.ConvertDpToPixels(0));
			}
		}

		#region IOnClickListener implementation 

		public void OnClick(View v)
		{
			// Writes the inverted flag to the model instead of redrawing here; the heart changes
			// through the IsLiked binding. VideoModel must be set before a click.
			VideoModel.IsLiked = !DittyIsLiked;
		}

		#endregion 

		private void BindVideoModel()
		{
			// Detaching first keeps a single live binding, so a reused view never follows two
			// videos at once.
			Clean();

			bindings.Add(this.SetBinding(() => VideoModel.IsLiked, () => DittyIsLiked, BindingMode.OneWay));
		}

		public void Clean()
		{
			foreach(var binding in bindings)
			{
				binding.Detach();
			}
			bindings.Clear();
		}
	}

	// Like Counter TextView that's on the Ditty Cell
	public class LikeCounterTextView : TextView
	{
		private DittyVideo _videoModel;
		private int _likeCount;

		private List<Binding> bindings = new List<Binding>();

		public LikeCounterTextView(Context context) : base(context)
		{
			Initialize();
		}

		public LikeCounterTextView(Context context, IAttributeSet attrs) : base(context, attrs)
		{
			Initialize();
		}

		public LikeCounterTextView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
		{
			Initialize();
		}

		private DittyFeedViewModel ViewModelDittyFeed
		{
			get
			{
				// Resolved from App.Locator on each access rather than cached.
				return App.Locator.DittyFeed;
			}
		}

		public DittyVideo VideoModel
		{
			get
			{
				return _videoModel;
			}
			set
			{
				_videoModel = value;

				BindVideoModel();
			}
		}

		public int LikeCount
		{
			get
			{
				return _likeCount;
			}
			set
			{
				_likeCount = value;

				SetLikeCount(value);
			}
		}

		private void Initialize()
		{
			SetTypeface(DittyFonts.Regular, TypefaceStyle.Normal);
			SetTextColor(new Android.Graphics.Color(Android.Support.V4.Content.ContextCompat.GetColor(Context, Resource.Color.ditty_black_54_opacity)));
			SetTextSize(Android.Util.ComplexUnitType.Sp, 14);

			Alpha = 0.54f;

			// Placeholder text shown until a count is bound, and again whenever a negative count
			// arrives or Clean runs.
			Text = Resources.GetString(Resource.String.message_like);
		}

		private void BindVideoModel()
		{
			Clean();

			bindings.Add(this.SetBinding(() => VideoModel.LikeCount, () => LikeCount, BindingMode.OneWay));
		}

		private void SetLikeCount(int count)
		{
			// A negative count means no usable number and restores the placeholder; zero is still
			// formatted, so 0 shows as a number and -1 shows the placeholder.
			if (count < 0)
			{
				SetText(Resources.GetString(Resource.String.message_like), TextView.BufferType.Normal);
				return;
			}

			SetText(UserFriendlyConverter.Number(count), TextView.BufferType.Normal);
		}

		public void Clean()
		{
			foreach (var binding in bindings)
			{
				binding.Detach();
			}
			bindings.Clear();

			// Only the text is reset; _likeCount keeps its last value until a new binding assigns
			// LikeCount.
			SetText(Resources.GetString(Resource.String.message_like), TextView.BufferType.Normal);
		}
	}

	// Play Count View that's on the Ditty Cell
	public class PlayCountView : LinearLayout
	{
		private DittyVideo _videoModel;
		private int _playCount;

		private TextView textView;
		private ImageView iconView;
		private Drawable playIcon;

		private readonly List<Binding> bindings = new List<Binding>();

		public PlayCountView(Context context) : base(context)
		{
			Initialize();
		}

		public PlayCountView(Context context, IAttributeSet attrs) : base(context, attrs)
		{
			Initialize();
		}

		public PlayCountView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
		{
			Initialize();
		}

		public DittyVideo VideoModel
		{
			get
			{
				return _videoModel;
			}
			set
			{
				_videoModel = value;

				BindVideoModel();
			}
		}

		public int PlayCount
		{
			get
			{
				return _playCount;
			}
			set
			{
				_playCount = value;

				SetPlayCount(value);
			}
		}

		/// <summary>
		/// LinearLayout defaults to horizontal, so the play icon sits left of the count text, both
		/// centred, with a 3dp gap from the text's left margin.
		/// </summary>
		private void Initialize()
		{
			playIcon = VectorDrawableCompat.Create(Context.Resources, Resource.Drawable.generic_play_count, Context.Theme);

			var iconViewLayoutParams = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.WrapContent, LinearLayout.LayoutParams.WrapContent);
			iconViewLayoutParams.Gravity = GravityFlags.Center;

			var textViewLayoutParams = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.WrapContent, LinearLayout.LayoutParams.WrapContent);
			textViewLayoutParams.Gravity = GravityFlags.Center;
			textViewLayoutParams.LeftMargin = (int)AndroidUtils.ConvertDpToPixels(3);

			iconView = new ImageView(Context);
			textView = new TextView(Context);

			iconView.SetImageDrawable(playIcon);

			textView.SetTypeface(DittyFonts.Regular, TypefaceStyle.Normal);
			textView.SetTextColor(new Android.Graphics.Color(Android.Support.V4.Content.ContextCompat.GetColor(Context, Resource.Color.ditty_black_54_opacity)));
			textView.SetTextSize(Android.Util.ComplexUnitType.Sp, 14);

			textView.Alpha = 0.54f;

			textView.Text = Resources.GetString(Resource.String.message_views);

			AddView(iconView, iconViewLayoutParams);
			AddView(textView, textViewLayoutParams);
		}

		private void BindVideoModel()
		{
			Clean();

			bindings.Add(this.SetBinding(() => VideoModel.PlayCount, () => PlayCount, BindingMode.OneWay));
		}

		private void SetPlayCount(int count)
		{
			// Same rule as the like counter: a negative count shows the views placeholder, zero
			// and above go through UserFriendlyConverter.Number.
			if (count < 0)
			{
				textView.SetText(Resources.GetString(Resource.String.message_views), TextView.BufferType.Normal);
				return;
			}

			textView.SetText(UserFriendlyConverter.Number(count), TextView.BufferType.Normal);
		}

		public void Clean()
		{
			foreach (var binding in bindings)
			{
				binding.Detach();
			}
			bindings.Clear();

			// Clean resets the child text view to the placeholder, leaving _playCount unchanged.
			textView.SetText(Resources.GetString(Resource.String.message_views), TextView.BufferType.Normal);
		}
	}

	// Retry Upload Button that's on the Ditty Cell
	public class RetryUploadButtonView : FrameLayout, View.IOnClickListener
	{
		private DittyVideo _videoModel;
		private bool _needsRetryUpload;
		/// <summary>
		/// Set after the first layout so the forced initial hide in OnLayout happens once.
		/// </summary>
		private bool _initialValueSet;

		private TextView messageTextView;
		private TextView retryTextView;
		private Drawable ripple;

		public RetryUploadButtonView(Context context) : base(context)
		{
			Initialize();
		}

		public RetryUploadButtonView(Context context, IAttributeSet attrs) : base(context, attrs)
		{
			Initialize();
		}

		public RetryUploadButtonView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
		{
			Initialize();
		}

		public DittyVideo VideoModel
		{
			get
			{
				return _videoModel;
			}
			set
			{
				_videoModel = value;
			}
		}

		public bool NeedsRetryUpload
		{
			get
			{
				return _needsRetryUpload;
			}
			set
			{
				_needsRetryUpload = value;

				// The setter animates on every assignment, even when the value does not change.
				SetNeedsRetryUpload(value);
			}
		}

		private void Initialize()
		{
			Clickable = true;

			SetOnClickListener(this);

			ripple = Android.Support.V4.Content.ContextCompat.GetDrawable(Context, Resource.Drawable.btn_square_ripple);

			var messageTextViewLayoutParams = new FrameLayout.LayoutParams(FrameLayout.LayoutParams.WrapContent, FrameLayout.LayoutParams.WrapContent);
			messageTextViewLayoutParams.Gravity = GravityFlags.CenterVertical | GravityFlags.Left;
			messageTextViewLayoutParams.LeftMargin = (int)AndroidUtils.ConvertDpToPixels(24);

			var retryTextViewLayoutParams = new FrameLayout.LayoutParams(FrameLayout.LayoutParams.WrapContent, FrameLayout.LayoutParams.WrapContent);
			retryTextViewLayoutParams.Gravity = GravityFlags.CenterVertical | GravityFlags.Right;
			retryTextViewLayoutParams.RightMargin = (int)AndroidUtils.ConvertDpToPixels(24);

			messageTextView = new TextView(Context);
			messageTextView.SetText(Context.Resources.GetString(Resource.String.message_failed_upload), TextView.BufferType.Normal);
			messageTextView.SetTypeface(DittyFonts.Regular, TypefaceStyle.Normal);
			messageTextView.SetTextColor(new Android.Graphics.Color(Android.Support.V4.Content.ContextCompat.GetColor(Context, Resource.Color.ditty_white_87_opacity)));
			messageTextView.SetTextSize(Android.Util.ComplexUnitType.Sp, 14);
			messageTextView.Alpha = 0.87f;

			retryTextView = new TextView(Context);
			retryTextView.SetText(Context.Resources.GetString(Resource.String.message_retry_upload), TextView.BufferType.Normal);
			retryTextView.SetTypeface(DittyFonts.Medium, TypefaceStyle.Normal);
			retryTextView.SetTextColor(new Android.Graphics.Color(Android.Support.V4.Content.ContextCompat.GetColor(Context, Resource.Color.ditty_white_87_opacity)));
			retryTextView.SetTextSize(Android.Util.ComplexUnitType.Sp, 14);
			retryTextView.Alpha = 0.87f;

			if (Build.VERSION.SdkInt >= BuildVersionCodes.Lollipop)
				retryTextView.LetterSpacing = 0.05f;

			SetBackgroundResource(Resource.Color.btn_square_retry_upload);
			Foreground = ripple;

			AddView(messageTextView, messageTextViewLayoutParams);
			AddView(retryTextView, retryTextViewLayoutParams);
		}

		protected override void OnLayout(bool changed, int left, int top, int right, int bottom)
		{
			base.OnLayout(changed, left, top, right, bottom);

			// Waits for layout because the slide is scaled by Height, which is 0 before the first
			// layout; hiding earlier would move the banner by 0 pixels.
			if (!_initialValueSet)
			{
				NeedsRetryUpload = false;
				_initialValueSet = true;
			}
		}

		/// <summary>
		/// Fraction of the view's height it is shifted down: 0 is in place, 1 is pushed down by its
		/// full height. It persists between animations, so a new slide starts wherever the last one
		/// stopped; with Height 120 and value 0.5, TranslationY is 60.
		/// </summary>
		private float animatedValue;

		private void SetNeedsRetryUpload(bool needsRetry)
		{
			if(needsRetry)
			{
				// Slides up from the current fraction to 0 over 250 ms, slowing as it ends; the
				// view becomes visible when the animation starts so the whole slide is seen.
				var upAnimator = ValueAnimator.OfFloat(animatedValue, 0f);
				upAnimator.SetDuration(250);
				upAnimator.SetInterpolator(new DecelerateInterpolator());
				upAnimator.AnimationStart += (sender, e) =>
				{
					Visibility = ViewStates.Visible;
				};
				upAnimator.Update += (sender, e) =>
				{
					animatedValue = (float)e.Animation.AnimatedValue;
					TranslationY = Height * animatedValue;
				};
				upAnimator.AnimationEnd += (sender, e) =>
				{
				};
				upAnimator.Start();
			}
			else
			{
				// Slides down to 1 over 250 ms, speeding up, and only turns Invisible at the end;
				// Invisible, unlike Gone, keeps the banner's layout space.
				var dismissAnimator = ValueAnimator.OfFloat(animatedValue, 1f);
				dismissAnimator.SetDuration(250);
				dismissAnimator.SetInterpolator(new AccelerateInterpolator());
				dismissAnimator.AnimationStart += (sender, e) =>
				{
				};
				dismissAnimator.Update += (sender, e) =>
				{
					animatedValue = (float)e.Animation.AnimatedValue;
					TranslationY = Height * animatedValue;
				};
				dismissAnimator.AnimationEnd += (sender, e) =>
				{
					Visibility = ViewStates.Invisible;
				};
				dismissAnimator.Start();
			}
		}

		#region IOnClickListener implementation 

		public void OnClick(View v)
		{
			// Toggles the banner's own flag, so a tap on a shown banner slides it away; VideoModel
			// is not read here.
			NeedsRetryUpload = !NeedsRetryUpload;
		}

		#endregion 
	}

	// Share Button that's on the Ditty Cell
	public class ShareButtonView : FrameLayout, View.IOnClickListener
    {
		private DittyVideo _videoModel;

		private ImageView shareImageView;
		private Drawable ripple;
		private Drawable iconFeedShare;

		public ShareButtonView(Context context) : base(context)
		{
			Initialize();
		}

		public ShareButtonView(Context context, IAttributeSet attrs) : base(context, attrs)
		{
			Initialize();
		}

		public ShareButtonView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
		{
			Initialize();
		}

		private DittyFeedViewModel ViewModelDittyFeed
		{
			get
			{
				// Resolved from App.Locator on each access; ShareDitty runs its share command.
				return App.Locator.DittyFeed;
			}
		}

		public DittyVideo VideoModel
		{
			get
			{
				return _videoModel;
			}
			set
			{
				// Stored only; unlike the other views, no binding is made, and ShareDitty reads it
				// at click time.
				_videoModel = value;
			}
		}

		private void Initialize()
		{
			Clickable = true;
			this.SetClipToPadding(false);
			this.SetClipChildren(false);

			this.SetOnClickListener(this);

			iconFeedShare = VectorDrawableCompat.Create(Context.Resources, Resource.Drawable.feed_share, Context.Theme);

			ripple = Android.Support.V4.Content.ContextCompat.GetDrawable(Context, Resource.Drawable.btn_rect_ripple);

			var imageViewLayoutParams = new FrameLayout.LayoutParams(LayoutParams.MatchParent, LayoutParams.MatchParent);
			shareImageView = new ImageView(Context);
			shareImageView.SetImageDrawable(iconFeedShare);

			shareImageView.SetScaleType(ImageView.ScaleType.Center);

			SetBackgroundResource(Resource.Drawable.rounded_bg_black);
			Foreground = ripple;

			AddView(shareImageView, imageViewLayoutParams);
		}

		private void ShareDitty()
		{
			// Stops whichever feed cell is active before running the share command, and does this
			// even when VideoModel is null.
			if (DittyFeedVideoCell.CurrentActiveCell != null)
			{
				DittyFeedVideoCell.CurrentActiveCell.StopVideo();
			}

			if (VideoModel != null)
			{
				// The command gets the video itself as its parameter; with no model nothing is
				// shared.
				ViewModelDittyFeed.OtherShareOptionsCommand.Execute(VideoModel);
			}
		}

		#region IOnClickListener implementation 

		public void OnClick(View v)
		{
			ShareDitty();
		}

		#endregion 

		/// <summary>
		/// Holds no bindings or state to reset, so the body is empty.
		/// </summary>
		public void Clean()
		{
		}
	}
}
