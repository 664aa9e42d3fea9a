#pragma warning disable 1591

using Android.Runtime;

namespace Com.Telmeria.Xamarin.Listeners
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.telmeria.xamarin.listeners']/interface[@name='TelmeriaAlertToRateAppListener']"
	[Register ("com/telmeria/xamarin/listeners/TelmeriaAlertToRateAppListener", "", "Com.Telmeria.Xamarin.Listeners.ITelmeriaAlertToRateAppListenerInvoker")]
	public interface ITelmeriaAlertToRateAppListener : global::Android.Runtime.IJavaObject, System.IDisposable
	{
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.telmeria.xamarin.listeners']/interface[@name='TelmeriaAlertToRateAppListener']/method[@name='onAction' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("onAction", "(I)V", "GetOnAction_IHandler:Com.Telmeria.Xamarin.Listeners.ITelmeriaAlertToRateAppListenerInvoker, SeldaNo")]
		void OnAction (int p0);
	}
}
