/*
 * Shows when a video was posted as faint 12sp white text, formatted by UserFriendlyConverter.Time.
 * Setting VideoModel drops earlier bindings and binds the model's CreateTime one way to
 * DateModified. The DateModified setter stores the value and rewrites the text, so a reused view
 * follows only its current video.
 */
using Android.Content;
using Android.Graphics;
using Android.Support.V4.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using Ditty.Common;
using System;
using System.Collections.Generic;


using GalaSoft.MvvmLight.Helpers;
using Ditty.Utils.UserFriendlyConverters;

namespace Ditty_Droid
{
    public class DatePostedTextView : TextView
    {
        private DittyVideo _videoModel;

        private DateTime _datePosted;

        /// <summary>
        /// The reference is readonly, but the list is emptied and refilled on each rebind.
        /// </summary>
        private readonly List<Binding> bindings = new List<Binding>();

        public DatePostedTextView(Context context) : base(context)
        {
            Initialize();
        }

        public DatePostedTextView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Initialize();
        }

        public DatePostedTextView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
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

        public DateTime DateModified
        {
            get { return _datePosted; }
            set
            {
                _datePosted = value;
                SetDatePosted(value);
            }
        }

        private void Initialize()
        {
            SetTypeface(DittyFonts.Regular, TypefaceStyle.Normal);
            SetTextColor(new Color(ContextCompat.GetColor(Context, Resource.Color.white)));
            SetTextSize(ComplexUnitType.Sp, 12f);
            // An alpha of 0.54 draws the date fainter than the 0.87 that CommentTextView uses.
            this.Alpha = 0.54f;
        }

        private void BindVideoModel()
        {
            Clean();
            // Clean runs first so the list never keeps a binding to an earlier video.
            this.bindings.Add(this.SetBinding(() => this.VideoModel.CreateTime, () => this.DateModified, BindingMode.OneWay));
        }

        public void SetDatePosted(DateTime dateTime) {
            // Unlike the caption view, this view never hides itself; the text is whatever the
            // converter returns for the date.
            this.Text = UserFriendlyConverter.Time(dateTime);
        }

        public void Clean()
        {
            foreach (var b in this.bindings)
            {
                b.Detach();
            }

            this.bindings.Clear();
            // Leaves the view blank until the next binding or DateModified assignment writes a
            // date.
            this.Text = string.Empty;
        }
    }
}
