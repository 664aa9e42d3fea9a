/*
 * Binds a Java interface with one parameterless method that returns a HashMap, and names the
 * invoker type used to wrap Java objects that implement it.
 */
#pragma warning disable 1591

using Android.Runtime;

namespace Com.Telmeria.Xamarin.Support
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.telmeria.xamarin.support']/interface[@name='TelmeriaCallable']"
	[Register ("com/telmeria/xamarin/support/TelmeriaCallable", "", "Com.Telmeria.Xamarin.Support.ITelmeriaCallableInvoker")]
	public interface ITelmeriaCallable : global::Android.Runtime.IJavaObject, System.IDisposable
	{
		/// <summary>
		/// The JNI signature takes no arguments and returns java.util.HashMap, which surfaces in C#
		/// as a non-generic IDictionary.
		/// </summary>
		[Register ("call", "()Ljava/util/HashMap;", "GetCallHandler:Com.Telmeria.Xamarin.Support.ITelmeriaCallableInvoker, SeldaNo")]
		global::System.Collections.IDictionary Call ();
	}
}
