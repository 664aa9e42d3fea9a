// Stand-in for Android.Views.View and ViewGroup: the view tree that layouts inflate into.
using System;
using Android.Content;
using Android.Util;

namespace Android.Views
{
	public partial class View : Java.Lang.Object
	{
		public View (Context context) { Context = context; }
		/// <summary>
		/// The attributes and styles are dropped, so nothing a layout sets (id, padding,
		/// visibility) reaches the view; Android's View reads them here.
		/// </summary>
		public View (Context context, IAttributeSet attrs) : this (context) { }
		public View (Context context, IAttributeSet attrs, int defStyleAttr) : this (context) { }
		public View (Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : this (context) { }
		/// <summary>
		/// Context stays null after this constructor; in Xamarin.Android the property asks the Java
		/// view for its context.
		/// </summary>
		protected View (IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) { }
		public Context Context { get; }
	}

	public abstract partial class ViewGroup : View
	{
		protected ViewGroup (Context context) : base (context) { }
		protected ViewGroup (Context context, IAttributeSet attrs) : base (context, attrs) { }
		protected ViewGroup (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr) { }
		protected ViewGroup (Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base (context, attrs, defStyleAttr, defStyleRes) { }
		protected ViewGroup (IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}
}

namespace Android.Widget
{
	public partial class FrameLayout : Android.Views.ViewGroup
	{
		public FrameLayout (Context context) : base (context) { }
		public FrameLayout (Context context, IAttributeSet attrs) : base (context, attrs) { }
		public FrameLayout (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr) { }
		public FrameLayout (Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base (context, attrs, defStyleAttr, defStyleRes) { }
		protected FrameLayout (IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	public partial class LinearLayout : Android.Views.ViewGroup
	{
		public LinearLayout (Context context) : base (context) { }
		public LinearLayout (Context context, IAttributeSet attrs) : base (context, attrs) { }
		public LinearLayout (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr) { }
		public LinearLayout (Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base (context, attrs, defStyleAttr, defStyleRes) { }
		protected LinearLayout (IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	public partial class RelativeLayout : Android.Views.ViewGroup
	{
		public RelativeLayout (Context context) : base (context) { }
		public RelativeLayout (Context context, IAttributeSet attrs) : base (context, attrs) { }
		public RelativeLayout (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr) { }
		public RelativeLayout (Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base (context, attrs, defStyleAttr, defStyleRes) { }
		protected RelativeLayout (IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	public partial class TextView : Android.Views.View
	{
		public TextView (Context context) : base (context) { }
		public TextView (Context context, IAttributeSet attrs) : base (context, attrs) { }
		public TextView (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr) { }
		public TextView (Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base (context, attrs, defStyleAttr, defStyleRes) { }
		protected TextView (IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	public partial class Button : TextView
	{
		public Button (Context context) : base (context) { }
		public Button (Context context, IAttributeSet attrs) : base (context, attrs) { }
		public Button (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr) { }
		protected Button (IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	public partial class EditText : TextView
	{
		public EditText (Context context) : base (context) { }
		public EditText (Context context, IAttributeSet attrs) : base (context, attrs) { }
		public EditText (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr) { }
		protected EditText (IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	public partial class ImageView : Android.Views.View
	{
		public ImageView (Context context) : base (context) { }
		public ImageView (Context context, IAttributeSet attrs) : base (context, attrs) { }
		public ImageView (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr) { }
		protected ImageView (IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}
}
