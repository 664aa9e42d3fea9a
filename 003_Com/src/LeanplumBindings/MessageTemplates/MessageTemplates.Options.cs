/*
 * Managed peers of two Java message template option classes. Each has only the protected handle
 * constructor, so instances come only from the runtime wrapping existing Java objects.
 * DoNotGenerateAcw stops an Android callable wrapper from being generated for them.
 */
using System;
using Android.Runtime;

namespace LeanplumBindings.MessageTemplates
{
    // The option types of BaseMessageDialog's fields; the binding fragment did not hold them.
    [global::Android.Runtime.Register("com/leanplum/messagetemplates/BaseMessageOptions", DoNotGenerateAcw = true)]
    public class BaseMessageOptions : global::Java.Lang.Object
    {
        /// <summary>
        /// transfer tells the runtime who owns javaReference, and whether it must be released or
        /// kept.
        /// </summary>
        protected BaseMessageOptions(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }

    [global::Android.Runtime.Register("com/leanplum/messagetemplates/WebInterstitialOptions", DoNotGenerateAcw = true)]
    public class WebInterstitialOptions : global::Java.Lang.Object
    {
        protected WebInterstitialOptions(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }
}
