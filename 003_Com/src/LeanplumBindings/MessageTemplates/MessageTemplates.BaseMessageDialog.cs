/*
 * Exposes a Java Android dialog class to C# as a managed wrapper whose two protected properties
 * read and write the Java object's `options` and `webOptions` fields through JNI. The Java class
 * handle and each field ID are looked up the first time they are needed, then cached in static
 * fields. Getters wrap the returned local reference in a managed object. Setters pass a temporary
 * local reference to the field and then release it.
 */
using System;
using Android.App;
using Android.Runtime;

namespace LeanplumBindings.MessageTemplates
{
    [global::Android.Runtime.Register("com/leanplum/messagetemplates/BaseMessageDialog", DoNotGenerateAcw = true)]
    public class BaseMessageDialog : global::Android.App.Dialog
    {
        /// <summary>
        /// Filled in by `JNIEnv.FindClass` through its `ref` argument on first use, then reused by
        /// every later `class_ref` read.
        /// </summary>
        internal static IntPtr java_class_handle;
        static IntPtr id_ctor_Landroid_app_Activity_ZLcom_leanplum_messagetemplates_BaseMessageOptions_Lcom_leanplum_messagetemplates_WebInterstitialOptions_;

        internal static IntPtr class_ref
        {
            get {
                return JNIEnv.FindClass("com/leanplum/messagetemplates/BaseMessageDialog", ref java_class_handle);
            }
        }

        /// <summary>
        /// Tells the binding runtime which Java class and managed type this level of the hierarchy
        /// maps to.
        /// </summary>
        protected override IntPtr ThresholdClass
        {
            get { return class_ref; }
        }

        protected override global::System.Type ThresholdType
        {
            get { return typeof(BaseMessageDialog); }
        }

        /// <summary>
        /// Used by the runtime to wrap an existing Java object; `transfer` says who owns
        /// `javaReference`.
        /// </summary>
        protected BaseMessageDialog(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        static IntPtr options_jfieldId;

        [global::Android.Runtime.Register("options")]
        protected global::LeanplumBindings.MessageTemplates.BaseMessageOptions Options
        {
            get {
                // The getter and setter share this cached field ID, so the JNI lookup happens at
                // most once per ID field.
                if (options_jfieldId == IntPtr.Zero)
                    options_jfieldId = JNIEnv.GetFieldID(class_ref, "options", "Lcom/leanplum/messagetemplates/BaseMessageOptions;");
                IntPtr __ret = JNIEnv.GetObjectField(Handle, options_jfieldId);
                // `TransferLocalRef` hands the local reference to the wrapper, which is why no
                // delete follows here.
                return global::Java.Lang.Object.GetObject<global::LeanplumBindings.MessageTemplates.BaseMessageOptions>(__ret, JniHandleOwnership.TransferLocalRef);
            }
            set {
                if (options_jfieldId == IntPtr.Zero)
                    options_jfieldId = JNIEnv.GetFieldID(class_ref, "options", "Lcom/leanplum/messagetemplates/BaseMessageOptions;");
                IntPtr native_value = JNIEnv.ToLocalJniHandle(value);
                // The `finally` frees the local reference even if `SetField` throws.
                try {
                    JNIEnv.SetField(Handle, options_jfieldId, native_value);
                } finally {
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        static IntPtr webOptions_jfieldId;

        [global::Android.Runtime.Register("webOptions")]
        protected global::LeanplumBindings.MessageTemplates.WebInterstitialOptions WebOptions
        {
            // Uses the same lazy field-ID and reference-ownership pattern as `Options`.
            get {
                if (webOptions_jfieldId == IntPtr.Zero)
                    webOptions_jfieldId = JNIEnv.GetFieldID(class_ref, "webOptions", "Lcom/leanplum/messagetemplates/WebInterstitialOptions;");
                IntPtr __ret = JNIEnv.GetObjectField(Handle, webOptions_jfieldId);
                return global::Java.Lang.Object.GetObject<global::LeanplumBindings.MessageTemplates.WebInterstitialOptions>(__ret, JniHandleOwnership.TransferLocalRef);
            }
            set {
                if (webOptions_jfieldId == IntPtr.Zero)
                    webOptions_jfieldId = JNIEnv.GetFieldID(class_ref, "webOptions", "Lcom/leanplum/messagetemplates/WebInterstitialOptions;");
                IntPtr native_value = JNIEnv.ToLocalJniHandle(value);
                try {
                    JNIEnv.SetField(Handle, webOptions_jfieldId, native_value);
                } finally {
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }
    }
}
