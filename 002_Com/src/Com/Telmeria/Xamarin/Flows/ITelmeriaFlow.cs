#pragma warning disable 1591

using Android.Runtime;

namespace Com.Telmeria.Xamarin.Flows
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.telmeria.xamarin.flows']/interface[@name='TelmeriaFlow']"
	[Register ("com/telmeria/xamarin/flows/TelmeriaFlow", "", "Com.Telmeria.Xamarin.Flows.ITelmeriaFlowInvoker")]
	public interface ITelmeriaFlow : global::Android.Runtime.IJavaObject, System.IDisposable
	{
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.telmeria.xamarin.flows']/interface[@name='TelmeriaFlow']/method[@name='performAction' and count(parameter)=0]"
		[Register ("performAction", "()V", "GetPerformActionHandler:Com.Telmeria.Xamarin.Flows.ITelmeriaFlowInvoker, SeldaNo")]
		void PerformAction ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telmeria.xamarin.flows']/interface[@name='TelmeriaFlow']/method[@name='getLabel' and count(parameter)=0]"
		string Label {
			[Register ("getLabel", "()Ljava/lang/String;", "GetGetLabelHandler:Com.Telmeria.Xamarin.Flows.ITelmeriaFlowInvoker, SeldaNo")] get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telmeria.xamarin.flows']/interface[@name='TelmeriaFlow']/method[@name='getLabelResId' and count(parameter)=0]"
		int LabelResId {
			[Register ("getLabelResId", "()I", "GetGetLabelResIdHandler:Com.Telmeria.Xamarin.Flows.ITelmeriaFlowInvoker, SeldaNo")] get;
		}
	}
}
