/*
 * Shows the explore tab as a grid of category cards built once from the view model's
 * CategoryModels. OnCreateView binds the view model's Construct to this fragment's Construct, and
 * each set calls ConstructGridView. That method does nothing while there are no categories or once
 * the grid is built. Featured categories get a full-width card, and the others share rows of
 * SPAN_COUNT square cards. LoadImages then streams each category's image and, on success, fades in
 * the card's gradient and label and makes the card tappable.
 */
using System;
using System.Collections.Generic;
using GalaSoft.MvvmLight.Views;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.App;
using Android.Views;
using Android.Support.V7.Widget;
using Android.Widget;
using Ditty.Common;
using static Ditty.Common.Locator;
using Ditty.Model;
using Ditty.Utils;
using FFImageLoading;
using GalaSoft.MvvmLight.Helpers;

namespace Ditty_Droid
{
	public class SongHomeExploreFragment : Fragment
	{ 
		/// <summary>
		/// The setter tries to build the grid for any assigned value, including false.
		/// </summary>
		public bool Construct 
		{
			get { return construct; }
			set { 
				construct = value;
				ConstructGridView ();
			}
		}
		/// <summary>
		/// Static, so every instance shares it, and each new instance replaces it.
		/// </summary>
		static GradientFactory gradientFactory;
		/// <summary>
		/// Set once the grid is built, so later Construct updates do nothing.
		/// </summary>
		volatile bool exploreConstructed;
		/// <summary>
		/// Keeps the Construct binding referenced for as long as the fragment lives.
		/// </summary>
		readonly List<GalaSoft.MvvmLight.Helpers.Binding> bindings = new List<GalaSoft.MvvmLight.Helpers.Binding> ();

		public Ditty.ViewModel.ExploreViewModel Vm {
			get{
                return App.Locator.Explore;
			}
		}

		private global::Android.Support.V7.Widget.GridLayout _gridLayout;
		private global::Android.Support.V7.Widget.GridLayout GridLayout
		{
			get { return _gridLayout ?? (_gridLayout = (global::Android.Support.V7.Widget.GridLayout)RootView.FindViewById(Resource.Id.gridLayout)); }
		}

        public ViewGroup RootView { get; set; }

		public SongHomeExploreFragment()
		{
			gradientFactory = new GradientFactory ();
		}

		/// <summary>
		/// Saved in OnCreateView so cells can be inflated later, when the binding fires.
		/// </summary>
		LayoutInflater inflater;

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			RootView = (ViewGroup)inflater.Inflate(Resource.Layout.tabLayoutGallery, container, false);
			this.inflater = inflater;
			bindings.Add (this.SetBinding (() => Vm.Construct, () => Construct, GalaSoft.MvvmLight.Helpers.BindingMode.OneWay));
			return RootView;
		}

		bool construct = false;
		void ConstructGridView()
		{
			// While there are no categories, the flag stays unset, so a later Construct update
			// tries again.
			if (Vm.CategoryModels.Count == 0)
				return;

			if (exploreConstructed)
				return;

			// Set before building, so a call made during the build returns at once.
			exploreConstructed = true;
			var SPAN_COUNT = Resources.GetInteger (Resource.Integer.ListViewSpanCount);
			var view = new Android.Widget.FrameLayout(Activity);
			inflater.Inflate (Resource.Layout.galleryCell, view);
			// halfFilledCard counts the small cards in the current row. featuredCards moves
			// forward once per featured card, and once when a row of small cards fills or a
			// featured card cuts it short.
			int halfFilledCard = 0;
			int gridRow = 0;
			int featuredCards = 0;
			for (var i = 0; i < Vm.CategoryModels.Count; i++) {
				view = new Android.Widget.FrameLayout(Activity);
				inflater.Inflate(Resource.Layout.galleryCell, view);

				var category = view.FindViewById<TextView> (Resource.Id.textView);
				var gradientBackground = view.FindViewById<View> (Resource.Id.galleryCellGradientView);
				var cardButton = view.FindViewById<View> (Resource.Id.galleryCellTapView);

				var categoryName = Vm.CategoryModels [i].name;
				category.Text = categoryName.ToUpper ();

				var layoutWidth = 0;
				var layoutHeight = 0;

				var row = global::Android.Support.V7.Widget.GridLayout.InvokeSpec (i % SPAN_COUNT);
				var column = global::Android.Support.V7.Widget.GridLayout.InvokeSpec (i % SPAN_COUNT);
				// Worked example with SPAN_COUNT 2 and categories small, small, featured, small:
				// the first specs are 0, 0, 1, 2, the second specs are 0, 1, 0 (spanning 2), 0.
				// GridLayout.LayoutParams takes the first spec as the row and the second as the
				// column.
				if (Vm.CategoryModels[i].isFeatured) 
				{
					if (halfFilledCard != 0) {
						halfFilledCard = 0;
						featuredCards++;
					}
					row = global::Android.Support.V7.Widget.GridLayout.InvokeSpec (halfFilledCard, SPAN_COUNT);
					column = global::Android.Support.V7.Widget.GridLayout.InvokeSpec (featuredCards);
					// Example: a 1080px screen where 2dp is 6px, with SPAN_COUNT 2, gives a 1074px
					// wide card that is 537px high.
					layoutWidth = AndroidUtils.ScreenWidthPx (Resources.DisplayMetrics) - (int)AndroidUtils.ConvertDpToPixels (2);
					layoutHeight = layoutWidth / SPAN_COUNT;
					featuredCards++;
				} else {
					row = global::Android.Support.V7.Widget.GridLayout.InvokeSpec (halfFilledCard % SPAN_COUNT);
					column = global::Android.Support.V7.Widget.GridLayout.InvokeSpec (featuredCards);
					// The same screen gives square small cards of 1080/2 - 6 = 534px.
					layoutWidth = AndroidUtils.ScreenWidthPx (Resources.DisplayMetrics)/SPAN_COUNT - (int)AndroidUtils.ConvertDpToPixels (2);
					layoutHeight = layoutWidth;
					halfFilledCard++;
					if (halfFilledCard >= SPAN_COUNT)
						halfFilledCard = 0;

					if (halfFilledCard % SPAN_COUNT == 0) {
						featuredCards++;
					}
				}

				global::Android.Support.V7.Widget.GridLayout.LayoutParams layoutParams = new global::Android.Support.V7.Widget.GridLayout.LayoutParams (column, row);
				layoutParams.Width = layoutWidth;
				layoutParams.Height = layoutHeight;
				layoutParams.SetGravity (GravityFlags.Fill);

				view.LayoutParameters = layoutParams;

				var gBackground = new Android.Graphics.Drawables.PaintDrawable ();
				gBackground.Shape = new Android.Graphics.Drawables.Shapes.RectShape ();
				gBackground.SetShaderFactory (gradientFactory);
				gradientBackground.Background = gBackground;

                // Each handler captures its own categoryName, since the variable is declared
                // inside the loop.
                cardButton.Click += (sender1, e1) => {
                    App.Locator.Explore.CategoryClickedCommand.Execute(categoryName);
                };
		
				GridLayout.AddView(view);
			}


			LoadImages ();
		}

		/// <summary>
		/// Disables taps on each cell and loads its image. The loop stops at the first cell whose
		/// image already has a drawable.
		/// </summary>
		public void LoadImages()
		{
            for (int i = 0; i < GridLayout.ChildCount; i++)
            {
                // A new animation per cell, shared by that cell's gradient view and its label.
                var fadeInAnimation = Android.Views.Animations.AnimationUtils.LoadAnimation(Context, Resource.Animation.abc_fade_in);
                var image = GridLayout.GetChildAt(i).FindViewById<FFImageLoading.Views.ImageViewAsync>(Resource.Id.galleryCellImageView);
                var gradientView = GridLayout.GetChildAt(i).FindViewById<View>(Resource.Id.galleryCellGradientView);
                var buttonView = GridLayout.GetChildAt(i).FindViewById<View>(Resource.Id.galleryCellTapView);
                var textView = GridLayout.GetChildAt(i).FindViewById<DittyTextView>(Resource.Id.textView);
                buttonView.Clickable = false;
                if (image.Drawable != null)
                    return;

                // Child i matches CategoryModels[i] because cells were added in list order.
                var asset = Vm.CategoryModels[i].asset;
                FFImageLoading.ImageService.Instance.LoadStream(token => Ditty.DataAccess.Instance.GetAttachmentStream(asset, "iphone6")).FadeAnimation(true, true, 500).Success(() =>
                {
                    // The success callback may run after the fragment has been detached. A null
                    // Activity skips the UI update.
                    var activity = Activity;
                    if (activity == null)
                        return;
                    activity.RunOnUiThread(() => {

                        if (gradientView.Visibility != ViewStates.Visible)
                        {
                            gradientView.Visibility = ViewStates.Visible;
                            gradientView.StartAnimation(fadeInAnimation);
                        }
                        buttonView.Clickable = true;
                        if (textView.Visibility != ViewStates.Visible)
                        {
                            textView.Visibility = ViewStates.Visible;
                            textView.StartAnimation(fadeInAnimation);
                        }
                    });

                }).Into(image);
            }
		}

		/// <summary>
		/// Draws a vertical gradient through the centre, from the bottom edge (y = height) to the
		/// top (y = 0), with stops at 0, 0.3 and 1. The last color is 0, which is fully
		/// transparent, and Clamp extends the end colors beyond that range.
		/// </summary>
		class GradientFactory : Android.Graphics.Drawables.ShapeDrawable.ShaderFactory
		{
			public GradientFactory () {}
			public override Android.Graphics.Shader Resize (int width, int height)
			{
				var linearGradient = new Android.Graphics.LinearGradient (width / 2, height, width / 2, 0, new int[] {-1728053248, 1325400064, 0}, new float[] {0f,0.3f, 1f}, Android.Graphics.Shader.TileMode.Clamp);
				return linearGradient; 
			}
		}

	}
}
