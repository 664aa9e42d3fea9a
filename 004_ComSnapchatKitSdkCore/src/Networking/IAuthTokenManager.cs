/*
 * Declares the .NET view of a Java token-manager interface for an Android binding. Each member's
 * Register attribute gives the Java member name, its JNI signature and a connector naming a
 * handler on the invoker type, which links the .NET member to its Java counterpart. Because the
 * interface extends IJavaObject, every implementation is tied to a Java peer object. The members
 * check login state, check access to a single scope string, revoke the token and start a token
 * grant. No call order is enforced here.
 */
using Android.Runtime;

namespace Com.Snapchat.Kit.Sdk.Core.Networking {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.snapchat.kit.sdk.core.networking']/interface[@name='AuthTokenManager']"
	[global::Android.Runtime.Register ("com/snapchat/kit/sdk/core/networking/AuthTokenManager", "", "Com.Snapchat.Kit.Sdk.Core.Networking.IAuthTokenManagerInvoker")]
	public interface IAuthTokenManager : global::Android.Runtime.IJavaObject {

		/// <summary>
		/// Read-only property bound to the Java getter isUserLoggedIn; the signature ()Z means it
		/// takes no arguments and returns a Java boolean, which surfaces as bool.
		/// </summary>
		bool IsUserLoggedIn {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.snapchat.kit.sdk.core.networking']/interface[@name='AuthTokenManager']/method[@name='isUserLoggedIn' and count(parameter)=0]"
			[Register ("isUserLoggedIn", "()Z", "GetIsUserLoggedInHandler:Com.Snapchat.Kit.Sdk.Core.Networking.IAuthTokenManagerInvoker, SnapBindingCoreAndroid")]
			get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.snapchat.kit.sdk.core.networking']/interface[@name='AuthTokenManager']/method[@name='hasAccessToScope' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("hasAccessToScope", "(Ljava/lang/String;)Z", "GetHasAccessToScope_Ljava_lang_String_Handler:Com.Snapchat.Kit.Sdk.Core.Networking.IAuthTokenManagerInvoker, SnapBindingCoreAndroid")]
		bool HasAccessToScope (string p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.snapchat.kit.sdk.core.networking']/interface[@name='AuthTokenManager']/method[@name='revokeToken' and count(parameter)=0]"
		[Register ("revokeToken", "()V", "GetRevokeTokenHandler:Com.Snapchat.Kit.Sdk.Core.Networking.IAuthTokenManagerInvoker, SnapBindingCoreAndroid")]
		void RevokeToken ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.snapchat.kit.sdk.core.networking']/interface[@name='AuthTokenManager']/method[@name='startTokenGrant' and count(parameter)=0]"
		[Register ("startTokenGrant", "()V", "GetStartTokenGrantHandler:Com.Snapchat.Kit.Sdk.Core.Networking.IAuthTokenManagerInvoker, SnapBindingCoreAndroid")]
		void StartTokenGrant ();
	}
}
