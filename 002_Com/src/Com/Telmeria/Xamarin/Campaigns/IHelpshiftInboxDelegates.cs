/*
 * Declares a managed interface for the Java inbox message model, plus two delegate interfaces
 * whose Register attributes tie them to their Java counterparts and invoker classes. The invoker
 * parts implement each delegate method by forwarding the call through JNI to the matching Java
 * method on the wrapped object. Each call passes a method name and a signature, and the Java side
 * must have that exact pair.
 */
using System;
using Android.Runtime;

namespace Com.Telmeria.Xamarin.Campaigns.Models {

	// The inbox message that HelpshiftInboxMessageDelegate.inboxMessageAdded hands on.
	[Register ("com/helpshift/xamarin/campaigns/models/HelpshiftInboxMessage", "", "")]
	public partial interface IHelpshiftInboxMessage : IJavaObject {
	}
}

namespace Com.Telmeria.Xamarin.Campaigns {

	// The delegate interfaces that the Campaigns invokers implement; the binding held only the
	// native callbacks of their invokers, so the managed side of both is written here.
	[Register ("com/helpshift/xamarin/campaigns/HelpshiftInboxMessageDelegate", "", "Com.Telmeria.Xamarin.Campaigns.IHelpshiftInboxMessageDelegateInvoker")]
	public partial interface IHelpshiftInboxMessageDelegate : IJavaObject {
		void CoverImageDownloaded (string p0);
		void IconImageDownloaded (string p0);
		void InboxMessageAdded (global::Com.Telmeria.Xamarin.Campaigns.Models.IHelpshiftInboxMessage p0);
		void InboxMessageDeleted (string p0);
		void InboxMessageMarkedAsRead (string p0);
		void InboxMessageMarkedAsSeen (string p0);
	}

	[Register ("com/helpshift/xamarin/campaigns/HelpshiftInboxNotificationDelegate", "", "Com.Telmeria.Xamarin.Campaigns.IHelpshiftInboxNotificationDelegateInvoker")]
	public partial interface IHelpshiftInboxNotificationDelegate : IJavaObject {
		void OnInboxMessagePushNotificationClicked (string p0);
	}

	partial class IHelpshiftInboxMessageDelegateInvoker {
		/// <summary>
		/// Looks up the method ID on every call from the invoker's class_ref, then calls the void
		/// method on Handle with its single argument. A name or signature that does not match the
		/// Java class makes the lookup fail.
		/// </summary>
		void Call (string name, string signature, JValue arg)
		{
			JNIEnv.CallVoidMethod (Handle, JNIEnv.GetMethodID (class_ref, name, signature), arg);
		}

		/// <summary>
		/// "(Ljava/lang/String;)V" means one String argument and a void return; JNIEnv.NewString
		/// turns p0 into a Java string before the call.
		/// </summary>
		public void CoverImageDownloaded (string p0) => Call ("coverImageDownloaded", "(Ljava/lang/String;)V", new JValue (JNIEnv.NewString (p0)));
		public void IconImageDownloaded (string p0) => Call ("iconImageDownloaded", "(Ljava/lang/String;)V", new JValue (JNIEnv.NewString (p0)));
		/// <summary>
		/// The message is passed as the Java object behind the managed interface, so there is no
		/// string conversion here and the signature names the model class.
		/// </summary>
		public void InboxMessageAdded (global::Com.Telmeria.Xamarin.Campaigns.Models.IHelpshiftInboxMessage p0) => Call ("inboxMessageAdded", "(Lcom/helpshift/xamarin/campaigns/models/HelpshiftInboxMessage;)V", new JValue (p0));
		public void InboxMessageDeleted (string p0) => Call ("inboxMessageDeleted", "(Ljava/lang/String;)V", new JValue (JNIEnv.NewString (p0)));
		public void InboxMessageMarkedAsRead (string p0) => Call ("inboxMessageMarkedAsRead", "(Ljava/lang/String;)V", new JValue (JNIEnv.NewString (p0)));
		public void InboxMessageMarkedAsSeen (string p0) => Call ("inboxMessageMarkedAsSeen", "(Ljava/lang/String;)V", new JValue (JNIEnv.NewString (p0)));
	}

	partial class IHelpshiftInboxNotificationDelegateInvoker {
		/// <summary>
		/// The same one-string JNI forwarding as Call, written inline for this single method.
		/// </summary>
		public void OnInboxMessagePushNotificationClicked (string p0)
		{
			JNIEnv.CallVoidMethod (Handle, JNIEnv.GetMethodID (class_ref, "onInboxMessagePushNotificationClicked", "(Ljava/lang/String;)V"), new JValue (JNIEnv.NewString (p0)));
		}
	}
}
