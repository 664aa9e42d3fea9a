/*
 * Adapts the Facebook SDK callback interface to three settable delegates, so callers can handle
 * cancel, error and success with lambdas. Each callback copies its delegate into a local, checks
 * it for null and calls it only if one was set. Success results arrive as a plain Java object and
 * are converted to TResult with JavaCast before being passed on.
 */
using System;
using Android.Widget;
using Android.OS;
using Android.Content;
using Android.App;
using Android.Content.PM;
using Android.Runtime;
using Android.Views;
using Android.Views.InputMethods;
using Ditty.Common;
using Android.Support.V7.Widget;
using Android.Support.Design.Widget;
using GalaSoft.MvvmLight.Messaging;
using Android.Support.V7.App;

namespace Ditty_Droid
{
    public class FacebookCallbackService<TResult> : Java.Lang.Object, Xamarin.Facebook.IFacebookCallback where TResult : Java.Lang.Object
    {
        public FacebookCallbackService ()
        {
        }

        public Action HandleCancel { get; set; }

        public Action<Xamarin.Facebook.FacebookException> HandleError { get; set; }

        public Action<TResult> HandleSuccess { get; set; }

        public void OnCancel ()
        {
            // Reading the property once means the null check and the call use the same delegate
            // even if the property is reassigned in between.
            var c = HandleCancel;
            if (c != null)
                c ();
        }

        public void OnError (Xamarin.Facebook.FacebookException error)
        {
            var c = HandleError;
            if (c != null)
                c (error);
        }

        public void OnSuccess (Java.Lang.Object result)
        {
            var c = HandleSuccess;
            if (c != null)
                c (result.JavaCast<TResult> ());
        }
    }
}
