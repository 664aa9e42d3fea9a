/*
 * Wraps an existing Java object that implements the listener so .NET code can call it, and
 * supplies the native callback that routes Java's onAction calls into a managed implementation.
 * The constructor checks the handle's class and pins a global reference to it, which Dispose
 * releases. OnAction resolves its method ID lazily on that class and calls through JNI.
 */
using System;
using Android.Runtime;

namespace Com.Telmeria.Xamarin.Listeners {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.telmeria.xamarin.listeners']/interface[@name='TelmeriaAlertToRateAppListener']"
	[Register ("com/telmeria/xamarin/listeners/TelmeriaAlertToRateAppListener", DoNotGenerateAcw=true)]
	internal class ITelmeriaAlertToRateAppListenerInvoker : global::Java.Lang.Object, ITelmeriaAlertToRateAppListener {
		/// <summary>
		/// This is a global reference so it can outlive the constructor's local one. It is zeroed
		/// after deletion so a second Dispose does not free it twice.
		/// </summary>
		IntPtr class_ref;

		public unsafe ITelmeriaAlertToRateAppListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ITelmeriaAlertToRateAppListenerInvoker); }
		}

		static IntPtr java_class_ref = JNIEnv.FindClass ("com/telmeria/xamarin/listeners/TelmeriaAlertToRateAppListener");

		public static new ITelmeriaAlertToRateAppListener GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<ITelmeriaAlertToRateAppListener> (handle, transfer);
		}

		/// <summary>
		/// Runs before the base constructor stores the handle, so an object that is not a listener
		/// is rejected with InvalidCastException before any wrapper exists.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.telmeria.xamarin.listeners.TelmeriaAlertToRateAppListener"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (class_ref);
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		static Delegate cb_onAction_I;
		
		IntPtr id_onAction_I;
#pragma warning disable 0169
		/// <summary>
		/// Builds the native callback delegate once and caches it in cb_onAction_I. This is the
		/// method named in OnAction's Register attribute.
		/// </summary>
		static Delegate GetOnAction_IHandler ()
		{
			if (cb_onAction_I == null)
				cb_onAction_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_OnAction_I);
			return cb_onAction_I;
		}

		/// <summary>
		/// Entry point from Java: it finds the managed object behind the native this pointer
		/// without taking ownership of that reference, then forwards the int unchanged.
		/// </summary>
		static void n_OnAction_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			ITelmeriaAlertToRateAppListener __this = global::Java.Lang.Object.GetObject<Com.Telmeria.Xamarin.Listeners.ITelmeriaAlertToRateAppListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnAction (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telmeria.xamarin.listeners']/interface[@name='TelmeriaAlertToRateAppListener']/method[@final='true' and @name='onAction' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("onAction", "(I)V", "GetOnAction_IHandler:Com.Telmeria.Xamarin.Listeners.ITelmeriaAlertToRateAppListenerInvoker, SeldaNo")]
		public unsafe void OnAction (int p0)
		{
			// The method ID is looked up on the first call and then cached per instance.
			if (id_onAction_I == IntPtr.Zero)
				id_onAction_I = JNIEnv.GetMethodID (class_ref, "onAction", "(I)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onAction_I, __args);
			} finally {
			}
		}

	}
}
