/*
 * Lets managed code hold a Java object that implements the inbox message delegate interface, and
 * lets Java call into a managed implementation of that interface. The constructor checks the
 * handle against the Java interface class and keeps a global reference to the object's concrete
 * class, which Dispose later releases. Each callback uses a pair of methods: a Get…Handler method
 * lazily builds and caches a native-callable delegate over an n_ method. When Java invokes that
 * delegate, the n_ method wraps the raw handles as managed objects and forwards the call to the
 * interface method of the same name.
 */
using System;
using Android.Runtime;

namespace Com.Telmeria.Xamarin.Campaigns {
	[global::Android.Runtime.RegisterAttribute ("com/helpshift/xamarin/campaigns/HelpshiftInboxMessageDelegate", DoNotGenerateAcw=true)]
	partial class IHelpshiftInboxMessageDelegateInvoker : global::Java.Lang.Object, global::Com.Telmeria.Xamarin.Campaigns.IHelpshiftInboxMessageDelegate {

		/// <summary>
		/// Global JNI reference to the runtime class of the wrapped object; it stays valid across
		/// JNI calls until Dispose deletes it.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Validate runs inside the base-constructor argument, so a handle of the wrong Java type
		/// throws before the base object takes ownership of it.
		/// </summary>
		public IHelpshiftInboxMessageDelegateInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference, which is only valid in the current JNI
			// frame, so it is promoted to a global reference and the local one is freed at once.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Hands the wrapped object's own class to the base class; after Dispose this is
		/// IntPtr.Zero.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IHelpshiftInboxMessageDelegateInvoker); }
		}

		/// <summary>
		/// Hides the inherited GetObject so callers get the interface type directly; what happens
		/// to the handle follows the transfer argument.
		/// </summary>
		public static new global::Com.Telmeria.Xamarin.Campaigns.IHelpshiftInboxMessageDelegate GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Telmeria.Xamarin.Campaigns.IHelpshiftInboxMessageDelegate> (handle, transfer);
		}

		/// <summary>
		/// Compares the handle against the class looked up once into java_class_ref; the exception
		/// message names the handle's actual Java class next to the expected interface name.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.helpshift.xamarin.campaigns.HelpshiftInboxMessageDelegate"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// The zero check and the reset make a second Dispose skip DeleteGlobalRef, so the same
			// global reference is never deleted twice; the base dispose runs last.
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (class_ref);
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		static Delegate cb_coverImageDownloaded_Ljava_lang_String_;
		/// <summary>
		/// Builds the delegate on the first call only and keeps it in the static field, so every
		/// later call returns the same instance and it stays reachable while native code may invoke
		/// it.
		/// </summary>
		static Delegate GetCoverImageDownloaded_Ljava_lang_String_Handler ()
		{
			if (cb_coverImageDownloaded_Ljava_lang_String_ == null)
				cb_coverImageDownloaded_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_CoverImageDownloaded_Ljava_lang_String_);
			return cb_coverImageDownloaded_Ljava_lang_String_;
		}

		/// <summary>
		/// Called from Java with the JNI environment, the Java receiver and the string argument;
		/// both handles belong to the caller, hence DoNotTransfer, and the receiver is mapped back
		/// to its managed peer before forwarding.
		/// </summary>
		static void n_CoverImageDownloaded_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Telmeria.Xamarin.Campaigns.IHelpshiftInboxMessageDelegate __this = global::Java.Lang.Object.GetObject<global::Com.Telmeria.Xamarin.Campaigns.IHelpshiftInboxMessageDelegate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.CoverImageDownloaded (p0);
		}

#pragma warning disable 0169
		/// <summary>
		/// Same lazy, cached pattern as the cover-image handler, using the static field declared
		/// further down in the class.
		/// </summary>
		static Delegate GetIconImageDownloaded_Ljava_lang_String_Handler ()
		{
			if (cb_iconImageDownloaded_Ljava_lang_String_ == null)
				cb_iconImageDownloaded_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_IconImageDownloaded_Ljava_lang_String_);
			return cb_iconImageDownloaded_Ljava_lang_String_;
		}

		/// <summary>
		/// Forwards the icon-image callback exactly as the cover-image one is forwarded.
		/// </summary>
		static void n_IconImageDownloaded_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Telmeria.Xamarin.Campaigns.IHelpshiftInboxMessageDelegate __this = global::Java.Lang.Object.GetObject<global::Com.Telmeria.Xamarin.Campaigns.IHelpshiftInboxMessageDelegate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.IconImageDownloaded (p0);
		}
#pragma warning restore 0169

		IntPtr id_coverImageDownloaded_Ljava_lang_String_;
		static Delegate cb_iconImageDownloaded_Ljava_lang_String_;
		IntPtr id_iconImageDownloaded_Ljava_lang_String_;

		static Delegate cb_inboxMessageAdded_Lcom_helpshift_xamarin_campaigns_models_HelpshiftInboxMessage_;
		/// <summary>
		/// Handler for the message-added callback, whose single argument is an object rather than a
		/// string.
		/// </summary>
		static Delegate GetInboxMessageAdded_Lcom_helpshift_xamarin_campaigns_models_HelpshiftInboxMessage_Handler ()
		{
			if (cb_inboxMessageAdded_Lcom_helpshift_xamarin_campaigns_models_HelpshiftInboxMessage_ == null)
				cb_inboxMessageAdded_Lcom_helpshift_xamarin_campaigns_models_HelpshiftInboxMessage_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_InboxMessageAdded_Lcom_helpshift_xamarin_campaigns_models_HelpshiftInboxMessage_);
			return cb_inboxMessageAdded_Lcom_helpshift_xamarin_campaigns_models_HelpshiftInboxMessage_;
		}

		static void n_InboxMessageAdded_Lcom_helpshift_xamarin_campaigns_models_HelpshiftInboxMessage_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Telmeria.Xamarin.Campaigns.IHelpshiftInboxMessageDelegate __this = global::Java.Lang.Object.GetObject<global::Com.Telmeria.Xamarin.Campaigns.IHelpshiftInboxMessageDelegate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The argument is wrapped as the message model interface instead of being read as a
			// string; DoNotTransfer leaves the caller's reference untouched.
			global::Com.Telmeria.Xamarin.Campaigns.Models.IHelpshiftInboxMessage p0 = global::Java.Lang.Object.GetObject<global::Com.Telmeria.Xamarin.Campaigns.Models.IHelpshiftInboxMessage> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.InboxMessageAdded (p0);
		}

		static Delegate cb_inboxMessageDeleted_Ljava_lang_String_;
		static Delegate GetInboxMessageDeleted_Ljava_lang_String_Handler ()
		{
			if (cb_inboxMessageDeleted_Ljava_lang_String_ == null)
				cb_inboxMessageDeleted_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_InboxMessageDeleted_Ljava_lang_String_);
			return cb_inboxMessageDeleted_Ljava_lang_String_;
		}

		/// <summary>
		/// The deleted, marked-as-read and marked-as-seen callbacks all receive one Java string,
		/// convert it with JNIEnv.GetString and pass it on unchanged.
		/// </summary>
		static void n_InboxMessageDeleted_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Telmeria.Xamarin.Campaigns.IHelpshiftInboxMessageDelegate __this = global::Java.Lang.Object.GetObject<global::Com.Telmeria.Xamarin.Campaigns.IHelpshiftInboxMessageDelegate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.InboxMessageDeleted (p0);
		}

		static Delegate cb_inboxMessageMarkedAsRead_Ljava_lang_String_;
		static Delegate GetInboxMessageMarkedAsRead_Ljava_lang_String_Handler ()
		{
			if (cb_inboxMessageMarkedAsRead_Ljava_lang_String_ == null)
				cb_inboxMessageMarkedAsRead_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_InboxMessageMarkedAsRead_Ljava_lang_String_);
			return cb_inboxMessageMarkedAsRead_Ljava_lang_String_;
		}

		static void n_InboxMessageMarkedAsRead_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Telmeria.Xamarin.Campaigns.IHelpshiftInboxMessageDelegate __this = global::Java.Lang.Object.GetObject<global::Com.Telmeria.Xamarin.Campaigns.IHelpshiftInboxMessageDelegate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.InboxMessageMarkedAsRead (p0);
		}

		static Delegate cb_inboxMessageMarkedAsSeen_Ljava_lang_String_;
		static Delegate GetInboxMessageMarkedAsSeen_Ljava_lang_String_Handler ()
		{
			if (cb_inboxMessageMarkedAsSeen_Ljava_lang_String_ == null)
				cb_inboxMessageMarkedAsSeen_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_InboxMessageMarkedAsSeen_Ljava_lang_String_);
			return cb_inboxMessageMarkedAsSeen_Ljava_lang_String_;
		}

		static void n_InboxMessageMarkedAsSeen_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Telmeria.Xamarin.Campaigns.IHelpshiftInboxMessageDelegate __this = global::Java.Lang.Object.GetObject<global::Com.Telmeria.Xamarin.Campaigns.IHelpshiftInboxMessageDelegate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.InboxMessageMarkedAsSeen (p0);
		}

		IntPtr id_inboxMessageAdded_Lcom_helpshift_xamarin_campaigns_models_HelpshiftInboxMessage_;
		IntPtr id_inboxMessageDeleted_Ljava_lang_String_;
		IntPtr id_inboxMessageMarkedAsRead_Ljava_lang_String_;
		IntPtr id_inboxMessageMarkedAsSeen_Ljava_lang_String_;
		/// <summary>
		/// Looked up once when the type is initialized; Validate checks every constructed handle
		/// against this class.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/helpshift/xamarin/campaigns/HelpshiftInboxMessageDelegate");
	}
}
