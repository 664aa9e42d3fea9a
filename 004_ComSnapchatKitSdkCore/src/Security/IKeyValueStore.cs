using Android.Runtime;

namespace Com.Snapchat.Kit.Sdk.Core.Security {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.snapchat.kit.sdk.core.security']/interface[@name='KeyValueStore']"
	[global::Android.Runtime.Register ("com/snapchat/kit/sdk/core/security/KeyValueStore", "", "Com.Snapchat.Kit.Sdk.Core.Security.IKeyValueStoreInvoker")]
	public interface IKeyValueStore : global::Android.Runtime.IJavaObject {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.snapchat.kit.sdk.core.security']/interface[@name='KeyValueStore']/method[@name='clearEntry' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("clearEntry", "(Ljava/lang/String;)V", "GetClearEntry_Ljava_lang_String_Handler:Com.Snapchat.Kit.Sdk.Core.Security.IKeyValueStoreInvoker, SnapBindingCoreAndroid")]
		void ClearEntry (string p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.snapchat.kit.sdk.core.security']/interface[@name='KeyValueStore']/method[@name='get' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.Class']]"
		[Register ("get", "(Ljava/lang/String;Ljava/lang/Class;)Ljava/lang/Object;", "GetGet_Ljava_lang_String_Ljava_lang_Class_Handler:Com.Snapchat.Kit.Sdk.Core.Security.IKeyValueStoreInvoker, SnapBindingCoreAndroid")]
		[global::Java.Interop.JavaTypeParameters (new global::System.String [] {"T"})]
		global::Java.Lang.Object Get (string p0, global::Java.Lang.Class p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.snapchat.kit.sdk.core.security']/interface[@name='KeyValueStore']/method[@name='getString' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register ("getString", "(Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;", "GetGetString_Ljava_lang_String_Ljava_lang_String_Handler:Com.Snapchat.Kit.Sdk.Core.Security.IKeyValueStoreInvoker, SnapBindingCoreAndroid")]
		string GetString (string p0, string p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.snapchat.kit.sdk.core.security']/interface[@name='KeyValueStore']/method[@name='put' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.Object']]"
		[Register ("put", "(Ljava/lang/String;Ljava/lang/Object;)V", "GetPut_Ljava_lang_String_Ljava_lang_Object_Handler:Com.Snapchat.Kit.Sdk.Core.Security.IKeyValueStoreInvoker, SnapBindingCoreAndroid")]
		void Put (string p0, global::Java.Lang.Object p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.snapchat.kit.sdk.core.security']/interface[@name='KeyValueStore']/method[@name='putString' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register ("putString", "(Ljava/lang/String;Ljava/lang/String;)V", "GetPutString_Ljava_lang_String_Ljava_lang_String_Handler:Com.Snapchat.Kit.Sdk.Core.Security.IKeyValueStoreInvoker, SnapBindingCoreAndroid")]
		void PutString (string p0, string p1);
	}
}
