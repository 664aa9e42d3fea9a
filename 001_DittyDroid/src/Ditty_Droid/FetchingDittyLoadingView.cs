/*
 * Loading overlay with a main line and a subtitle line of text. Initialize inflates its layout
 * into this view, and the two setters write into the lazily found text views.
 */
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace Ditty_Droid
{
    public class FetchingDittyLoadingView : RelativeLayout
    {
        DittyTextView textViewMain;
        DittyTextView textViewSubtext;

        public FetchingDittyLoadingView(Context context) : base(context) { Initialize(); }
        public FetchingDittyLoadingView(Context context, IAttributeSet attrs) : base(context, attrs) { Initialize(); }
        public FetchingDittyLoadingView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle) { Initialize(); }



        public DittyTextView TextViewMain
        {
            get { return textViewMain ?? (textViewMain = FindViewById<DittyTextView>(Resource.Id.TextViewMain)); }
        }
        public DittyTextView TextViewSubtext
        {
            get { return textViewSubtext ?? (textViewSubtext = FindViewById<DittyTextView>(Resource.Id.TextViewSubtext)); }
        }



        void Initialize()
        {
            Inflate(Context, Resource.Layout.FetchingDittyLoadingView, this);        
        }



        /// <summary>
        /// Changes only the text; the main line's visibility is left as the layout defines it.
        /// </summary>
        public void SetMainText(string message)
        {
            TextViewMain.SetText(message, TextView.BufferType.Normal);
        }

        public void SetSubtitle(string message)
        {
            TextViewSubtext.SetText(message, TextView.BufferType.Normal);
            // Setting a subtitle also forces the subtext line visible, and nothing here hides it
            // again.
            TextViewSubtext.Visibility = ViewStates.Visible;
        }
    }
}
