/*
 * Shows a video's share count as a dimmed text label. Setting VideoModel clears earlier bindings
 * and adds a one-way MvvmLight binding from VideoModel.ShareCount to ShareCount. The ShareCount
 * setter writes the formatted number into the text. Clean detaches every binding and puts back the
 * share caption, so a reused view can be pointed at another video without the old one's updates
 * arriving.
 */
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Support.V4.Content;
using Android.Util;
using Android.Widget;

using System.Collections.Generic;
using System.Linq.Expressions;

using GalaSoft.MvvmLight.Helpers;

using Ditty.Utils.UserFriendlyConverters;
using Ditty.ViewModel;
using Ditty.Common;

namespace Ditty_Droid
{

    public class ShareCounterTextView : TextView
    {
        private DittyVideo _videoModel;
        private int _shareCount;

        public ShareCounterTextView(Context context) : base(context) { Initialize(); }

        public ShareCounterTextView(Context context, IAttributeSet attrs) : base(context, attrs) { Initialize(); }

        public ShareCounterTextView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle) { Initialize(); }

        private DittyFeedViewModel ViewModelDittyFeed { get { return App.Locator.DittyFeed; } }

        public DittyVideo VideoModel 
        { 
            get { return _videoModel; } 
            set 
            { 
                // The field is assigned before binding because the binding's source expression
                // reads VideoModel.
                _videoModel = value; 
                BindVideoModel();
            } 
        }

        public int ShareCount 
        { 
            get { return _shareCount; } 
            set 
            { 
                _shareCount = value; 
                SetShareCount(value); 
            } 
        }

        /// <summary>
        /// Holds the bindings made by BindVideoModel so that Clean can detach them.
        /// </summary>
        private readonly List<Binding> bindings = new List<Binding>();

        private void Initialize()
        {
            SetTypeface(DittyFonts.Regular, TypefaceStyle.Normal);
            SetTextColor(new Color(ContextCompat.GetColor(Context, Resource.Color.colorFontPrimary)));
            SetTextSize(ComplexUnitType.Sp, 14);
            // The alpha of 0.54 dims the whole view, text included.
            Alpha = 0.54f;
            Text = Resources.GetString(Resource.String.share);
        }

        private void BindVideoModel()
        {
            // Clearing first keeps a single live binding, so an earlier video can no longer change
            // this label.
            Clean();
            bindings.Add(this.SetBinding(() => VideoModel.ShareCount, () => ShareCount, BindingMode.OneWay));
        }

        private void SetShareCount(int count)
        {
            // A negative count shows the share caption instead of a number. Zero and above are
            // formatted by UserFriendlyConverter.Number.
            if (count < 0)
            {
                SetText(Resources.GetString(Resource.String.share), TextView.BufferType.Normal);
            }
            else
            {
                SetText(UserFriendlyConverter.Number(count), TextView.BufferType.Normal);
            }
        }

        public void Clean()
        {
            foreach (Binding b in bindings)
            {
                b.Detach();
            }
            bindings.Clear();
            // The caption is the same text Initialize sets, so a cleaned view looks freshly
            // created.
            SetText(Resources.GetString(Resource.String.share), TextView.BufferType.Normal);
        }
    }
}
