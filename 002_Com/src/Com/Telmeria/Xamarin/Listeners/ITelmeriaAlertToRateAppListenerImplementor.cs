/*
 * Adapts a .NET event handler to the Java rate-app listener interface. Constructing it creates a
 * matching Java peer object, and it keeps the sender it was given. When Java calls OnAction, the
 * attached Handler receives that sender and event args wrapping the int. __IsEmpty reports when no
 * handler is attached.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Telmeria.Xamarin.Listeners {
	[global::Android.Runtime.Register ("mono/com/telmeria/xamarin/listeners/TelmeriaAlertToRateAppListenerImplementor")]
	internal sealed class ITelmeriaAlertToRateAppListenerImplementor : global::Java.Lang.Object, global::Com.Telmeria.Xamarin.Listeners.ITelmeriaAlertToRateAppListener {

		object sender;

		public ITelmeriaAlertToRateAppListenerImplementor (object sender)
			: base (
				global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/telmeria/xamarin/listeners/TelmeriaAlertToRateAppListenerImplementor", "()V"),
				JniHandleOwnership.TransferLocalRef)
		{
			global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
			this.sender = sender;
		}

		public EventHandler<global::Com.Telmeria.Xamarin.Listeners.TelmeriaAlertToRateAppEventArgs> Handler;

		public void OnAction (int p0)
		{
			// Copying Handler to a local first means an unsubscribe between the null check and the
			// call cannot lead to a null invocation.
			var __h = Handler;
			if (__h != null)
				__h (sender, new global::Com.Telmeria.Xamarin.Listeners.TelmeriaAlertToRateAppEventArgs (p0));
		}

		internal static bool __IsEmpty (ITelmeriaAlertToRateAppListenerImplementor value)
		{
			return value.Handler == null;
		}
	}
}
