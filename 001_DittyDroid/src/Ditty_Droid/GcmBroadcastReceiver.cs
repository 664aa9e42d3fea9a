/*
 * Registers for GCM message, registration and retry broadcasts in the app's package category,
 * accepted only from senders holding the GCM permission. GcmService handles them.
 */
using Android.App;
using Android.Content;
using Ditty;
using Gcm.Client;

namespace Ditty_Droid
{
	[BroadcastReceiver(Permission = Constants.PERMISSION_GCM_INTENTS)]
	[IntentFilter(new[] { Constants.INTENT_FROM_GCM_MESSAGE }, Categories = new[] { "com.evvitec.ditty" })]
	[IntentFilter(new[] { Constants.INTENT_FROM_GCM_REGISTRATION_CALLBACK }, Categories = new[] { "com.evvitec.ditty" })]
	[IntentFilter(new[] { Constants.INTENT_FROM_GCM_LIBRARY_RETRY }, Categories = new[] { "com.evvitec.ditty" })]
    public class GcmBroadcastReceiver : GcmBroadcastReceiverBase<GcmService>
	{
		// Splits a comma-separated config value, so "a,b" gives two sender ids. GcmService's
		// constructor passes these to its base class.
		public static string[] SENDER_IDS = Config.Instance.GCMSenderId.Split(',');
    }
}
