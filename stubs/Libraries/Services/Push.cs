// Stand-in for the GCM client library (Gcm.Client): the receiver base that hands a push broadcast
// to the app's GcmServiceBase, and the registration calls. No push server is rebuilt: registering
// answers, as GCM does, with a REGISTRATION broadcast carrying a token of the stand-in's making, one a
// device (kept in the device's preferences); a push message arrives when the stand-in device broadcasts one.
using System;
using Android.Content;

namespace Gcm.Client
{
	public static partial class Constants
	{
		public const string PERMISSION_GCM_INTENTS = "com.google.android.c2dm.permission.SEND";
		public const string INTENT_FROM_GCM_MESSAGE = "com.google.android.c2dm.intent.RECEIVE";
		public const string INTENT_FROM_GCM_REGISTRATION_CALLBACK = "com.google.android.c2dm.intent.REGISTRATION";
		public const string INTENT_FROM_GCM_LIBRARY_RETRY = "com.google.android.gcm.intent.RETRY";
		public const string EXTRA_REGISTRATION_ID = "registration_id";
		public const string EXTRA_UNREGISTERED = "unregistered";
		public const string EXTRA_ERROR = "error";
	}

	// The push service the receiver hands each GCM intent to (an IntentService on Android).
	public abstract partial class GcmServiceBase : Android.App.Service
	{
		protected GcmServiceBase (params string [] senderIds)
		{
			SenderIds = senderIds;
		}

		public string [] SenderIds { get; }

		public override Android.OS.IBinder OnBind (Intent intent) => null;

		protected abstract void OnRegistered (Context context, string registrationId);
		protected abstract void OnUnRegistered (Context context, string registrationId);
		protected abstract void OnMessage (Context context, Intent intent);
		protected abstract void OnError (Context context, string errorId);
		protected virtual bool OnRecoverableError (Context context, string errorId) => true;

		// What the library's OnHandleIntent does with the intent the receiver passed on.
		internal void HandleIntent (Context context, Intent intent)
		{
			AttachBaseContext (context.ApplicationContext ?? context);
			if (intent.Action == Constants.INTENT_FROM_GCM_MESSAGE) {
				OnMessage (context, intent);
				return;
			}
			if (intent.Action != Constants.INTENT_FROM_GCM_REGISTRATION_CALLBACK)
				return;
			var error = intent.GetStringExtra (Constants.EXTRA_ERROR);
			var unregistered = intent.GetStringExtra (Constants.EXTRA_UNREGISTERED);
			if (!string.IsNullOrEmpty (error))
				OnError (context, error);
			else if (!string.IsNullOrEmpty (unregistered))
				OnUnRegistered (context, unregistered);
			else
				OnRegistered (context, intent.GetStringExtra (Constants.EXTRA_REGISTRATION_ID));
		}
	}

	// The app's manifest receiver for GCM intents: it starts its service with each one.
	public abstract partial class GcmBroadcastReceiverBase<TService> : BroadcastReceiver where TService : GcmServiceBase
	{
		public override void OnReceive (Context context, Intent intent)
		{
			var service = (TService) Activator.CreateInstance (typeof (TService), true);
			service.HandleIntent (context, intent);
		}
	}

	public static partial class GcmClient
	{
		public static void CheckDevice (Context context) { }
		public static void CheckManifest (Context context) { }
		static ISharedPreferences Preferences (Context context) => context.GetSharedPreferences ("com.google.android.gcm", FileCreationMode.Private);

		// The token comes to the receivers of the REGISTRATION intent (on the UI loop, after the caller's code).
		public static void Register (Context context, params string [] senderIds)
		{
			var token = GetRegistrationId (context);
			if (token.Length == 0)
				Preferences (context).Edit ().PutString ("regId", token = "gcm-" + Guid.NewGuid ().ToString ("N")).Commit ();
			context.SendBroadcast (new Intent (Constants.INTENT_FROM_GCM_REGISTRATION_CALLBACK).PutExtra (Constants.EXTRA_REGISTRATION_ID, token));
		}

		public static void UnRegister (Context context) { }
		public static string GetRegistrationId (Context context) => Preferences (context).GetString ("regId", string.Empty);
		public static bool IsRegistered (Context context) => GetRegistrationId (context).Length > 0;
	}
}
