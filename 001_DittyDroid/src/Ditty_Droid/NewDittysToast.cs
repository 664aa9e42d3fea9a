/*
 * Toast-style layout that inflates its content into itself and exposes the button area through
 * ButtonView; no handler is attached here.
 */
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Views;
using Android.Widget;
using FFImageLoading.Views;
using Ditty.Common;
using Ditty.Common.Enums;
using GalaSoft.MvvmLight.Messaging;
using Ditty.ViewModel;

namespace Ditty_Droid
{
    public class NewDittysToast : RelativeLayout
    {
        public NewDittysToast(Context context) : base(context) { Initialize(); } 
        public NewDittysToast(Context context, IAttributeSet attrs) : base(context, attrs) { Initialize(); } 
        public NewDittysToast(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle) { Initialize(); } 

        View _buttonView;
        /// <summary>
        /// The lookup is cached once found and resolves only after Initialize has inflated the
        /// layout.
        /// </summary>
        public View ButtonView { get { return _buttonView ?? (_buttonView = FindViewById<View>(Resource.Id.newDittysToastButton)); } }

        void Initialize()
        {
            Inflate(Context, Resource.Layout.view_new_dittys_toast, this);
        }
    }
}
