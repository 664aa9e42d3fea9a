/*
 * A RelativeLayout that fills itself with the children of the composition_screen_bottom_section
 * layout resource. All three constructors (plain code, XML attributes, XML attributes plus style)
 * end in the same inflation, so the view has the same content however it is created.
 */
using Android.App;
using Android.Content;
using Android.Util;
using Android.Widget;
using Android.Views;
using Android.Graphics;
using Android.Support.V4.Content;
using Android.Support.V4.Graphics.Drawable;

using FFImageLoading;
using FFImageLoading.Transformations;
using FFImageLoading.Drawables;

using Ditty.ViewModel;
using GalaSoft.MvvmLight.Helpers;
using GalaSoft.MvvmLight.Ioc;
using JimBobBennett.MvvmLight.AppCompat;

namespace Ditty_Droid
{
	public class CompositionScreenBottomSection : RelativeLayout
	{

		public CompositionScreenBottomSection(Context context) : base(context)
		{
			Initialize();
		}

		public CompositionScreenBottomSection(Context context, IAttributeSet attrs) : base(context, attrs)
		{
			Initialize();
		}

		public CompositionScreenBottomSection(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
		{
			Initialize();
		}

		private void Initialize()
		{
			// Passing this as the root attaches the inflated children directly under this layout;
			// the application context is used here, not the context given to the constructor.
			Inflate(Application.Context, Resource.Layout.composition_screen_bottom_section, this);
		}

	}
}
