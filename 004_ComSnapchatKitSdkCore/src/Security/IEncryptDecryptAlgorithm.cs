using Android.Runtime;

namespace Com.Snapchat.Kit.Sdk.Core.Security {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.snapchat.kit.sdk.core.security']/interface[@name='EncryptDecryptAlgorithm']"
	[global::Android.Runtime.Register ("com/snapchat/kit/sdk/core/security/EncryptDecryptAlgorithm", "", "Com.Snapchat.Kit.Sdk.Core.Security.IEncryptDecryptAlgorithmInvoker")]
	public interface IEncryptDecryptAlgorithm : global::Android.Runtime.IJavaObject {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.snapchat.kit.sdk.core.security']/interface[@name='EncryptDecryptAlgorithm']/method[@name='decrypt' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("decrypt", "(Ljava/lang/String;)Ljava/lang/String;", "GetDecrypt_Ljava_lang_String_Handler:Com.Snapchat.Kit.Sdk.Core.Security.IEncryptDecryptAlgorithmInvoker, SnapBindingCoreAndroid")]
		string Decrypt (string p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.snapchat.kit.sdk.core.security']/interface[@name='EncryptDecryptAlgorithm']/method[@name='encrypt' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("encrypt", "(Ljava/lang/String;)Ljava/lang/String;", "GetEncrypt_Ljava_lang_String_Handler:Com.Snapchat.Kit.Sdk.Core.Security.IEncryptDecryptAlgorithmInvoker, SnapBindingCoreAndroid")]
		string Encrypt (string p0);
	}
}
