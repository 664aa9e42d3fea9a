/*
 * A relative layout used as tooltip content. One constructor builds a single centered text view
 * from a message string, in the medium font at 14 dip with the dark purple color resource; the
 * other adds a view supplied by the caller.
 */
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Support.V4.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using Ditty.Common;
using AndroidGraphics = Android.Graphics;



namespace Ditty_Droid
{
    public class DittyTooltipMessage : RelativeLayout
    {
		public DittyTooltipMessage(Context context, string message) : base(context)
        {
            Android.Graphics.Color messageColor = new Android.Graphics.Color(ContextCompat.GetColor(context, Resource.Color.DittyDarkPurple));

            DittyTextView messageView = new DittyTextView(context);
            messageView.Text = message;
            AndroidUtils.SetFont(messageView, "Medium");
            messageView.SetTextColor(messageColor);
            messageView.SetTextSize(ComplexUnitType.Dip, 14);
            messageView.Gravity = GravityFlags.Center;

            this.AddView(messageView);
        }

		/// <summary>
		/// No font, color or size is applied on this path; the caller styles the view.
		/// </summary>
		public DittyTooltipMessage(Context context, View messageView) : base(context)
		{
            this.AddView(messageView);
		}
    }
}
