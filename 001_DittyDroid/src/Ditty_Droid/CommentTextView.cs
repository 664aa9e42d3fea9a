/*
 * Shows a video's caption as white 14sp text and collapses itself when there is no caption.
 * Assigning VideoModel detaches any earlier bindings and binds the model's Caption one way to the
 * Caption property. The Caption setter stores the text and sets visibility, so one view can be
 * reused from video to video.
 */
using Android.Content;
using Android.Graphics;
using Android.Support.V4.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using Ditty.Common;
using System.Collections.Generic;


using GalaSoft.MvvmLight.Helpers;
using Ditty.Utils.UserFriendlyConverters;

namespace Ditty_Droid
{
    public class CommentTextView : TextView
    {
        private DittyVideo _videoModel;

        private string _comment;

        /// <summary>
        /// Bindings made by BindVideoModel. They are kept here so Clean can detach them before the
        /// view is bound to another video.
        /// </summary>
        private List<Binding> bindings = new List<Binding>();

        public CommentTextView(Context context) : base(context)
        {
            Initialize();
        }

        public CommentTextView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Initialize();
        }

        public CommentTextView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
            Initialize();

        }

        public DittyVideo VideoModel
        {
            get { return _videoModel; }
            set
            {
                _videoModel = value;
                BindVideoModel();
            }
        }

        public string Caption
        {
            get { return _comment; }
            set
            {
                _comment = value;
                SetCaption(value);
            }
        }

        private void Initialize()
        {
            SetTypeface(DittyFonts.Regular, TypefaceStyle.Normal);
            SetTextColor(new Color(ContextCompat.GetColor(Context, Resource.Color.white)));
            SetTextSize(ComplexUnitType.Sp, 14f);
            this.Alpha = 0.87f;

            // Starts the view as Gone, because an empty caption collapses it until a real caption
            // arrives.
            SetCaption(string.Empty);
        }

        private void BindVideoModel()
        {
            // Detaching first stops a reused view from still following the previous video's
            // caption.
            Clean();
            this.bindings.Add(this.SetBinding(() => this.VideoModel.Caption, () => this.Caption, BindingMode.OneWay));
        }

        private void SetCaption(string caption)
        {
            // Null and empty both collapse the view so it takes no layout space. The old text
            // stays in place while the view is hidden, since SetText is skipped.
            if (string.IsNullOrEmpty(caption))
            {
                this.Visibility = ViewStates.Gone;
            } else {
                this.Visibility = ViewStates.Visible;
                this.SetText(caption, TextView.BufferType.Normal);
            }
        }

        public void Clean()
        {
            foreach (var b in this.bindings)
            {
                b.Detach();
            }

            this.bindings.Clear();
            // Clears the text only; visibility stays as the last caption left it.
            this.Text = string.Empty;
        }
    }
}
