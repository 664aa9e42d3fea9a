/*
 * Wraps a Java object implementing the inbox notification delegate interface and routes its single
 * callback, a push-notification click carrying a string, from Java to the managed interface
 * method. The constructor validates the handle and holds a global reference to the object's class
 * until Dispose releases it.
 */
using System;
using Android.Runtime;

namespace Com.Telmeria.Xamarin.Campaigns {
	[global::Android.Runtime.RegisterAttribute ("com/helpshift/xamarin/campaigns/HelpshiftInboxNotificationDelegate", DoNotGenerateAcw=true)]
	partial class IHelpshiftInboxNotificationDelegateInvoker : global::Java.Lang.Object, global::Com.Telmeria.Xamarin.Campaigns.IHelpshiftInboxNotificationDelegate {

		IntPtr class_ref;

		public IHelpshiftInboxNotificationDelegateInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// Local class reference is promoted to a global one and freed immediately, because
			// local references die with the current JNI frame.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IHelpshiftInboxNotificationDelegateInvoker); }
		}

		public static new global::Com.Telmeria.Xamarin.Campaigns.IHelpshiftInboxNotificationDelegate GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Telmeria.Xamarin.Campaigns.IHelpshiftInboxNotificationDelegate> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.helpshift.xamarin.campaigns.HelpshiftInboxNotificationDelegate"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Resetting to zero makes repeated Dispose calls skip DeleteGlobalRef.
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (class_ref);
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		static Delegate cb_onInboxMessagePushNotificationClicked_Ljava_lang_String_;
		/// <summary>
		/// Creates the native-callable delegate once and caches it statically so it stays
		/// reachable.
		/// </summary>
		static Delegate GetOnInboxMessagePushNotificationClicked_Ljava_lang_String_Handler ()
		{
			if (cb_onInboxMessagePushNotificationClicked_Ljava_lang_String_ == null)
				cb_onInboxMessagePushNotificationClicked_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnInboxMessagePushNotificationClicked_Ljava_lang_String_);
			return cb_onInboxMessagePushNotificationClicked_Ljava_lang_String_;
		}

		/// <summary>
		/// Maps the caller-owned receiver and string handles to managed values without taking
		/// ownership, then forwards the click.
		/// </summary>
		static void n_OnInboxMessagePushNotificationClicked_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Telmeria.Xamarin.Campaigns.IHelpshiftInboxNotificationDelegate __this = global::Java.Lang.Object.GetObject<global::Com.Telmeria.Xamarin.Campaigns.IHelpshiftInboxNotificationDelegate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnInboxMessagePushNotificationClicked (p0);
		}

		IntPtr id_onInboxMessagePushNotificationClicked_Ljava_lang_String_;
		/// <summary>
		/// Resolved at type initialization and used by Validate.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/helpshift/xamarin/campaigns/HelpshiftInboxNotificationDelegate");
	}
}
