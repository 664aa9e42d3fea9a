// Stand-in for the members of Android.Views the app calls: a view's stored state (id, visibility,
// alpha, translation, layout params), the view tree that FindViewById searches, touch events,
// Window and Surface. Inflating a layout is the LayoutInflater's (Device/LayoutInflater.cs).
using System;
using System.Collections.Generic;
using Android.Graphics.Drawables;

namespace Android.Views
{
	public partial class View
	{
		int backgroundResource;

		public virtual int Id { get; set; }
		public ViewStates Visibility { get; set; }
		public float Alpha { get; set; } = 1;
		public float TranslationX { get; set; }
		public float TranslationY { get; set; }
		public bool Clickable { get; set; }
		public Drawable Background { get; set; }
		public ViewGroup.LayoutParams LayoutParameters { get; set; }
		internal Android.Views.Animations.Animation Animation { get; private set; }
		internal ViewGroup ParentGroup { get; set; }
		public Android.Content.Res.Resources Resources => Context.Resources;

		public event EventHandler Click;

		public virtual bool PerformClick ()
		{
			Click?.Invoke (this, EventArgs.Empty);
			return Click != null;
		}

		public static View Inflate (Android.Content.Context context, int resource, ViewGroup root) => LayoutInflater.From (context).Inflate (resource, root);

		public T FindViewById<T> (int id) where T : View => FindViewTraversal (id) as T;

		internal virtual View FindViewTraversal (int id) => id == Id ? this : null;

		public virtual bool OnTouchEvent (MotionEvent e) => Clickable;

		public void SetBackgroundResource (int resid) { backgroundResource = resid; }

		public void StartAnimation (Android.Views.Animations.Animation animation)
		{
			Animation = animation;
			animation.Run ();
		}
	}

	public abstract partial class ViewGroup
	{
		readonly List<View> children = new List<View> ();

		public int ChildCount => children.Count;
		public View GetChildAt (int index) => index >= 0 && index < children.Count ? children [index] : null;
		public virtual void AddView (View child) { children.Add (child); child.ParentGroup = this; }
		public virtual bool OnInterceptTouchEvent (MotionEvent ev) => false;

		internal override View FindViewTraversal (int id)
		{
			if (id == Id)
				return this;
			foreach (var child in children) {
				var found = child.FindViewTraversal (id);
				if (found != null)
					return found;
			}
			return null;
		}

		public partial class LayoutParams : Java.Lang.Object
		{
			public const int MatchParent = -1;
			public LayoutParams (int width, int height) { Width = width; Height = height; }
			internal int Width { get; set; }
			internal int Height { get; set; }
		}

		public partial class MarginLayoutParams : LayoutParams
		{
			public MarginLayoutParams (int width, int height) : base (width, height) { }
		}
	}

	public enum ViewStates
	{
		Visible = 0,
		Invisible = 4,
		Gone = 8,
	}

	public enum MotionEventActions
	{
		Up = 1,
		Move = 2,
	}

	public sealed partial class MotionEvent : Java.Lang.Object
	{
		readonly float y;
		internal MotionEvent (MotionEventActions action, float x, float y) { Action = action; this.y = y; }
		public MotionEventActions Action { get; }
		public float GetY () => y;
	}

	[Flags]
	public enum SoftInput
	{
		StateVisible = 0x04,
		AdjustResize = 0x10,
	}

	public partial class Window : Java.Lang.Object
	{
		internal Window () { }
		internal SoftInput SoftInputMode { get; private set; }
		public void SetSoftInputMode (SoftInput mode) { SoftInputMode = mode; }
	}

	public partial class Surface : Java.Lang.Object
	{
		internal Surface () { }
		public void Release () { }
	}
}


namespace Android.Views.Animations
{
	public enum Dimension
	{
		RelativeToSelf = 1,
		RelativeToParent = 2,
	}

	public partial interface IInterpolator : Android.Animation.ITimeInterpolator { }

	public partial class DecelerateInterpolator : Java.Lang.Object, IInterpolator
	{
		public DecelerateInterpolator () { }
	}

	public partial class AccelerateDecelerateInterpolator : Java.Lang.Object, IInterpolator
	{
		public AccelerateDecelerateInterpolator () { }
	}

	// A view animation; the stand-in has no frames to draw, so it starts and ends at once.
	public abstract partial class Animation : Java.Lang.Object
	{
		public long Duration { get; set; }
		public bool FillAfter { get; set; }
		public IInterpolator Interpolator { get; set; }

		public event EventHandler<AnimationStartEventArgs> AnimationStart;
		public event EventHandler<AnimationEndEventArgs> AnimationEnd;

		internal void Run ()
		{
			AnimationStart?.Invoke (this, new AnimationStartEventArgs (this));
			AnimationEnd?.Invoke (this, new AnimationEndEventArgs (this));
		}

		public partial class AnimationStartEventArgs : EventArgs
		{
			public AnimationStartEventArgs (Animation animation) { Animation = animation; }
			public Animation Animation { get; }
		}

		public partial class AnimationEndEventArgs : EventArgs
		{
			public AnimationEndEventArgs (Animation animation) { Animation = animation; }
			public Animation Animation { get; }
		}
	}

	public partial class AlphaAnimation : Animation
	{
		public AlphaAnimation (float fromAlpha, float toAlpha) { }
	}

	public partial class ScaleAnimation : Animation
	{
		public ScaleAnimation (float fromX, float toX, float fromY, float toY, Dimension pivotXType, float pivotXValue, Dimension pivotYType, float pivotYValue) { }
	}
}
