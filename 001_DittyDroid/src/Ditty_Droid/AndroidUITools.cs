/*
 * Provides shared view helpers: the app's standard teal gradient, comment text with clickable
 * highlighted @mentions and #hashtags, and animated X/Y translation of views. The gradient colours
 * are read from resources once, in the static constructor, through Application.Context. The
 * translation helpers keep one static animator per axis, so a new animation on an axis ends
 * whichever one is still running on that axis, whatever view it was moving.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Support.V4.App;
using Ditty.Common.Enums;
using Android.Graphics;
using Android.Animation;
using Android.Views.Animations;
using Android.Text;
using Android.Text.Style;
using System.Text.RegularExpressions;

namespace Ditty_Droid
{
    public static class AndroidUITools
    {

        /// <summary>
        /// Five colour stops paired index by index with standardGradientLocations. Both arrays must
        /// stay the same length, or GetGradientPaint throws.
        /// </summary>
        public static readonly Color[] standardGradientColors;
        public static readonly float[] standardGradientLocations;

        static AndroidUITools()
        {
            standardGradientColors = new Color[]
            {
                new Color(Android.Support.V4.Content.ContextCompat.GetColor(Application.Context, Resource.Color.gradient_teal_start)),
                new Color(Android.Support.V4.Content.ContextCompat.GetColor(Application.Context, Resource.Color.gradient_teal_mid)),
                new Color(Android.Support.V4.Content.ContextCompat.GetColor(Application.Context, Resource.Color.gradient_teal_mid2)),
                new Color(Android.Support.V4.Content.ContextCompat.GetColor(Application.Context, Resource.Color.gradient_teal_mid3)),
                new Color(Android.Support.V4.Content.ContextCompat.GetColor(Application.Context, Resource.Color.gradient_teal_end))
            };
            // Stop positions run from 0 to 1 along the gradient. The second and third colours sit
            // close together at 0.31 and 0.38, which gives a short band of change.
            standardGradientLocations = new float[] { 0, 0.31f, 0.38f, 0.77f, 1 };
        }

        public static GradientViewShader GetStandardGradient(GradientDirection direction)
        {
            return GetGradientPaint(direction, standardGradientColors, standardGradientLocations);
        }

        /// <summary>
        /// Validates the arrays, converts each Color to its packed int form for the shader and
        /// initialises a new GradientViewShader in the given direction. The locations array is
        /// passed by reference, not copied.
        /// </summary>
        public static GradientViewShader GetGradientPaint(GradientDirection direction, Color[] colors, float[] locations)
        {
            if (colors == null || locations == null || colors.Length != locations.Length)
            {
                throw new ArgumentException("Invalid gradient arguments");
            }

			  GradientViewShader gradient = new GradientViewShader();

			  int[] Fcolors = new int[colors.Length];
			  for (var i = 0; i < colors.Length; i++)
			  {
				  Fcolors[i] = colors[i];
			  }

			  float[] Flocations = locations;

			  gradient.Init(direction, Fcolors, Flocations);

			  return gradient;
        }

        /// <summary>
        /// A comment ready to show: its @mentions and #hashtags highlighted and clickable
        /// (symbolClicked gets the symbol), and its "name: " prefix clickable (prefixClicked).
        /// </summary>
        public static SpannableString HighlightSymbols(string text, Context context, Action<string> symbolClicked, Action prefixClicked, Action regularWordsClicked)
        {
            var spannable = new SpannableString(text ?? string.Empty);
            if (string.IsNullOrEmpty(text))
            {
                return spannable;
            }

            // Only a ": " after at least one character makes a prefix, so text starting with ": "
            // gets no prefix span. In "user: nice @band #live" the prefix span covers 0 to 4, that
            // is "user".
            var prefixEnd = text.IndexOf(": ", StringComparison.Ordinal);
            if (prefixEnd > 0)
            {
                spannable.SetSpan(new ActionSpan(() => prefixClicked?.Invoke()), 0, prefixEnd, SpanTypes.ExclusiveExclusive);
            }

            var highlight = new Color(Android.Support.V4.Content.ContextCompat.GetColor(context ?? Application.Context, Resource.Color.themeAccentColor));
            // Each symbol needs at least one word character, so a lone "@" or "#" is ignored. In
            // the example above, "@band" is spanned 11 to 16 and "#live" 17 to 22.
            foreach (Match match in Regex.Matches(text, @"[@#]\w+"))
            {
                // Copying the match into a loop-local variable gives each click lambda its own
                // symbol.
                var symbol = match.Value;
                spannable.SetSpan(new ForegroundColorSpan(highlight), match.Index, match.Index + match.Length, SpanTypes.ExclusiveExclusive);
                spannable.SetSpan(new ActionSpan(() => symbolClicked?.Invoke(symbol)), match.Index, match.Index + match.Length, SpanTypes.ExclusiveExclusive);
            }

            return spannable;
        }

        // A span that runs an action when its text is clicked.
        class ActionSpan : ClickableSpan
        {
            readonly Action action;

            public ActionSpan(Action action)
            {
                this.action = action;
            }

            public override void OnClick(View widget)
            {
                action?.Invoke();
            }
        }

        static ValueAnimator animatorTranslationX;
        static ValueAnimator animatorTranslationY;

		/// <summary>
		/// The start value is read before any running X animation is ended, so the new run begins
		/// from where the view stood at the call.
		/// </summary>
		public static void AnimateViewTranslationX(View view, float toTranslation, long duration, IInterpolator interpolator)
		{
			float startFrom = view.TranslationX;

			if (animatorTranslationX != null)
			{
				// End jumps the old animation to its final value and fires its AnimationEnd
				// handler, which also clears the field.
				animatorTranslationX.End();
				animatorTranslationX = null;
			}

			animatorTranslationX = ValueAnimator.OfFloat(startFrom, toTranslation);
			animatorTranslationX.SetDuration(duration);
			animatorTranslationX.SetInterpolator(interpolator);

			animatorTranslationX.Update += delegate (object sender, ValueAnimator.AnimatorUpdateEventArgs e)
			{
				var value = (float)e.Animation.AnimatedValue;
				view.TranslationX = value;
			};

			animatorTranslationX.AnimationEnd += delegate (object sender, EventArgs e)
			{
				// Clearing the field when the run completes lets the next call know nothing is in
				// progress.
				animatorTranslationX = null;
			};

			animatorTranslationX.Start();
		}
        /// <summary>
        /// Mirrors AnimateViewTranslationX for the Y axis with its own static animator, so X and Y
        /// animations can run at the same time.
        /// </summary>
        public static void AnimateViewTranslationY(View view, float toTranslation, long duration, IInterpolator interpolator)
        {
            float startFrom = view.TranslationY;

            if (animatorTranslationY != null) 
            {
                animatorTranslationY.End();
                animatorTranslationY = null;
            }

            animatorTranslationY = ValueAnimator.OfFloat(startFrom, toTranslation);
            animatorTranslationY.SetDuration(duration);
            animatorTranslationY.SetInterpolator(interpolator);

            animatorTranslationY.Update += delegate (object sender, ValueAnimator.AnimatorUpdateEventArgs e) 
            {
                var value = (float)e.Animation.AnimatedValue;
                view.TranslationY = value;
            };

            animatorTranslationY.AnimationEnd += delegate (object sender, EventArgs e) 
            {
				animatorTranslationY = null;
            };

			animatorTranslationY.Start();
		}

	}
}
