/*
 * A tutorial overlay that inflates its layout, fills its text view with a message assembled from
 * seven string resources, and animates three arrows. Construction inflates the layout, builds the
 * styled text, then loads one slide-down animation per arrow with staggered start offsets;
 * AnimateIn later starts them. Views are found by id on first access and cached in fields.
 */
using System;
using Android.Content;
using Android.Gms.Ads;
using Android.Graphics;
using Android.Runtime;
using Android.Text;
using Android.Text.Style;
using Android.Util;
using Android.Views;
using Android.Views.Animations;
using Android.Widget;
using Ditty.Common;




namespace Ditty_Droid
{
    public class EnhanceTutorialOverlay : RelativeLayout
    {

        readonly Context context;
        RelativeLayout transparentBackground;
        TextView enhanceTutorialTextView;
		ImageView arrow01;
		ImageView arrow02;
		ImageView arrow03;


		/// <summary>
		/// One Animation instance per arrow, since each carries its own start offset.
		/// </summary>
		Animation slideDown01;
		Animation slideDown02;
		Animation slideDown03;
		public EnhanceTutorialOverlay(Context context) : base(context)
        {
            this.context = context;

            Initialize();
        }

		public EnhanceTutorialOverlay(Context context, IAttributeSet attrs) : base(context, attrs)
		{
            this.context = context;

			Initialize();
		}

		public EnhanceTutorialOverlay(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
		{
            this.context = context;

			Initialize();
		}

		public RelativeLayout TransparentBackground
		{
			get
			{
				if (transparentBackground == null)
				{
					transparentBackground = FindViewById<RelativeLayout>(Resource.Id.enhance_enhance_overlay);
				}
				return transparentBackground;
			}
		}

		public ImageView Arrow01
		{
			get
			{
				if (arrow01 == null)
				{
					arrow01 = FindViewById<ImageView>(Resource.Id.enhance_tutorial_arrow01);
				}
				return arrow01;
			}
		}

		public ImageView Arrow02
		{
			get
			{
				if (arrow02 == null)
				{
					arrow02 = FindViewById<ImageView>(Resource.Id.enhance_tutorial_arrow02);
				}
				return arrow02;
			}
		}

		public ImageView Arrow03
		{
			get
			{
				if (arrow03 == null)
				{
					arrow03 = FindViewById<ImageView>(Resource.Id.enhance_tutorial_arrow03);
				}
				return arrow03;
			}
		}

       

        public TextView EnhanceTutorialTextView {
            get
            {
                if (enhanceTutorialTextView == null)
                {
                    enhanceTutorialTextView = FindViewById<TextView>(Resource.Id.encourage_tutorial_TextView);
                }
                return enhanceTutorialTextView;
            }
        }

        void Initialize()
        {
            Clickable = true; // Prevents "click through"
            // Turning off clipping lets content draw past child bounds and into the padding, so
            // the sliding arrows are not cut off.
            SetClipChildren(false);
			SetClipToPadding(false);
            // The layout must be inflated before SetUpTutorialMessage, which finds the text view
            // by id.
            View.Inflate(Context, Resource.Layout.enhance_tutorial_overlay, this);
            SetUpTutorialMessage();

			slideDown01 = AnimationUtils.LoadAnimation(context, Resource.Animation.slideDown);
            slideDown02 = AnimationUtils.LoadAnimation(context, Resource.Animation.slideDown);
			slideDown03 = AnimationUtils.LoadAnimation(context, Resource.Animation.slideDown);

			// Offsets of 0, 150 and 300 ms start the arrows one after another, 150 ms apart.
			slideDown01.StartOffset = 0;
			slideDown02.StartOffset = 150;
			slideDown03.StartOffset = 300;
        }

        /// <summary>
        /// Needs the animations loaded in Initialize; each call starts all three again.
        /// </summary>
        public void AnimateIn()
        {
            Arrow01.StartAnimation(slideDown01);
            Arrow02.StartAnimation(slideDown02);
			Arrow03.StartAnimation(slideDown03);


        }

        private void SetUpTutorialMessage()
        {
            string enhance1String = Resources.GetString(Resource.String.encourage_tutorial_01);
            string enhance2String = Resources.GetString(Resource.String.encourage_tutorial_02);
            string enhance3String = Resources.GetString(Resource.String.encourage_tutorial_03);
            string enhance4String = Resources.GetString(Resource.String.encourage_tutorial_04);
			string enhance5String = Resources.GetString(Resource.String.encourage_tutorial_05);
			string enhance6String = Resources.GetString(Resource.String.encourage_tutorial_06);
			string enhance7String = Resources.GetString(Resource.String.encourage_tutorial_07);

			// Strings 2 and 3 are joined with no space between them, while every other
			// neighbouring pair gets one space; the span offsets below depend on exactly this
			// layout.
			string compiledString = enhance1String + " " + enhance2String + enhance3String + " " + enhance4String + " " + enhance5String + " " + enhance6String + " " + enhance7String;

			SpannableString s = new SpannableString(compiledString);

			// Offsets bold strings 2, 4 and 6. With lengths 5, 7, 3, 6, 4, 8 for strings 1 to 6:
			// string 2 spans 6 to 13, string 4 starts at 6+7+3+1=17 and ends at 23, string 6
			// starts at 17+6+4+2=29 and ends at 37, with end indexes exclusive.
			int currentCharacterLength = enhance1String.Length + 1;

            
            // Each range gets its own CustomTypefaceSpan instance, and the family name passed in
            // is overridden by the Bold typeface when drawing.
            s.SetSpan(new CustomTypefaceSpan("Bold", DittyFonts.Bold), currentCharacterLength, currentCharacterLength + enhance2String.Length, 0);
			currentCharacterLength += enhance2String.Length + enhance3String.Length + 1;
			s.SetSpan(new CustomTypefaceSpan("Bold", DittyFonts.Bold), currentCharacterLength, currentCharacterLength + enhance4String.Length, 0);
			currentCharacterLength += enhance4String.Length + enhance5String.Length + 2;
			s.SetSpan(new CustomTypefaceSpan("Bold", DittyFonts.Bold), currentCharacterLength, currentCharacterLength + enhance6String.Length, 0);

			// The Spannable buffer type keeps the bold spans when the text is set.
			EnhanceTutorialTextView.SetText(s, TextView.BufferType.Spannable);


        }
    }
}
