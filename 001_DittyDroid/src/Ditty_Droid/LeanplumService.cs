/*
 * Wraps the Leanplum SDK behind one shared instance that configures and starts a Leanplum session,
 * then forwards user, event, purchase and state calls to it. Each forwarding method copies the
 * caller's string-keyed values into a Dictionary<string, object>, the shape the Leanplum calls
 * take. Remote variables are declared as static fields, and push notifications are styled by
 * LeanplumPushCustomizer, which Initialize registers.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using Android.Media;
using Android.OS;
using Android.Support.V4.App;
using Ditty;
using Ditty.Common;
using Java.Lang;
using Com.Leanplum;
using Com.Leanplum.Callbacks;

namespace Ditty_Droid
{
	public class LeanplumService
	{
		/// <summary>
		/// Created eagerly with the class; the private constructor below prevents any other
		/// instance.
		/// </summary>
		static readonly LeanplumService _instance = new LeanplumService();

		private LeanplumService()
		{
		}

		/// <summary>
		/// Gets the instance.
		/// </summary>
		/// <value>The instance.</value>
		public static LeanplumService Instance
		{
			get { return _instance; }
		}

		//Leanplum Variables
		public static readonly Var suggestedText = Var.Define("suggestedText", "Type something stupid or awesome");

		public static readonly Var ShowSkipText = Var.Define("showSkipText", "true");

		public static readonly Var EnhanceTabAB = Var.Define("enhanceTab", "gifs");

		/// <summary>
		/// The context must be the DittyApplication object, since it is cast to both Context and
		/// DittyApplication. The SDK is fully configured before Leanplum.Start, which has to come
		/// last.
		/// </summary>
		public void Initialize(object context)
		{
			// Enable Leanplum integration
			Leanplum.SetAppIdForProductionMode(Config.Instance.AndroidLeanplumAppId, Config.Instance.AndroidLeanplumId);
			Leanplum.SetApplicationContext((Context) context);

			// Setup our custom code snippest. The setVars needs to be called before onStarted
			Parser.ParseVariables(new[] { (Context)context });

			LeanplumActivityHelper.EnableLifecycleCallbacks((DittyApplication)context);
			Leanplum.SetDeviceIdMode(LeanplumDeviceIdMode.AdvertisingId);
			LeanplumPushService.SetCustomizer(new LeanplumPushCustomizer());

			// Set your Google API project number so you can receive push notifications.
			// Make sure to also set your API key on the server dashboard.
			LeanplumPushService.SetGcmSenderId("YOUR_GCM_SENDER_ID");

			// Start a new session with Leanplum. Do this at each app start so that push notifications,
			//  A/B tests, and Variables are all updated each time.
			Leanplum.Start((Context)context);
		}

		/// <summary>
		/// Does nothing for null or empty input. The user id comes from a "userId" entry, which
		/// becomes null if that value is not a string and stays empty if absent; the entry is still
		/// sent along with the other attributes.
		/// </summary>
		public void SetUserAttributes(Dictionary<string, object> attributes)
		{
			Dictionary<string, object> leanplumAttributes = new Dictionary<string, object>();
			var userId = string.Empty;

			if (attributes != null && attributes.Count > 0)
			{
				if (attributes != null && attributes.ContainsKey("userId"))
					userId = attributes["userId"] as string;

				foreach(KeyValuePair<string, object> pair in attributes)
				{
					leanplumAttributes.Add(pair.Key, pair.Value);
				}
					
				Leanplum.SetUserAttributes(userId, leanplumAttributes);
			}
		}

		/// <summary>
		/// Writes "userId" into the caller's own dictionary before copying it, so {"plan":"free"}
		/// with "abc" becomes {"plan":"free","userId":"abc"}. With null or empty attributes the id
		/// is still set, and an empty attribute set is sent.
		/// </summary>
		public void SetUserIdWithAttributes(string userId, Dictionary<string, object> attributes)
		{
			Dictionary<string, object> leanplumAttributes = new Dictionary<string, object>();

			if (attributes != null && attributes.Count > 0)
			{
				if (attributes.ContainsKey("userId"))
					attributes["userId"] = userId;
				else
					attributes.Add("userId", userId);
				
				foreach(KeyValuePair<string, object> pair in attributes)
				{
					leanplumAttributes.Add(pair.Key, pair.Value);
				}
			}

			Leanplum.SetUserId(userId);
			Leanplum.SetUserAttributes(userId, leanplumAttributes);
		}

		public void LogEvent(string eventName)
		{
			Leanplum.Track(eventName);
		}

		/// <summary>
		/// A null parameters dictionary makes the foreach throw NullReferenceException.
		/// </summary>
		public void LogEvent(string eventName, Dictionary<string, string> parameters)
		{
			Dictionary<string, object> leanplumParams = new Dictionary<string, object>();

			foreach(KeyValuePair<string, string> pair in parameters)
			{
				leanplumParams.Add(pair.Key, pair.Value);
			}

			Leanplum.Track(eventName, leanplumParams);
		}
			
		/// <summary>
		/// Reports the purchase twice: as a Google Play purchase, with empty strings for the two
		/// remaining string arguments, and as a "Purchase" event. "product" and "currency" are used
		/// when those keys are missing.
		/// </summary>
		public void TrackPurchase(string eventName, Dictionary<string, string> parameters)
		{
			Dictionary<string, object> leanplumParams = new Dictionary<string, object>();

			foreach(KeyValuePair<string, string> pair in parameters)
			{
				leanplumParams.Add(pair.Key, pair.Value);
			}

			var productId = "product";

			if (parameters != null && parameters.ContainsKey("Product Id"))
				productId = parameters["Product Id"];

			var value = 0L;

			if (parameters != null && parameters.ContainsKey("Value") && parameters["Value"] != string.Empty)
				value = System.Convert.ToInt64(System.Convert.ToDouble(parameters["Value"].Substring(1)));

			var currency = "currency";

			if (parameters != null && parameters.ContainsKey("Currency"))
				currency = parameters["Currency"];

			Leanplum.TrackGooglePlayPurchase(productId, value, currency, string.Empty, string.Empty, leanplumParams);
			Leanplum.Track("Purchase", value, productId, leanplumParams);
		}

		/// <summary>
		/// Parameters are passed only when at least one is present; otherwise the plain overload is
		/// used.
		/// </summary>
		public void EnterState(string stateName, Dictionary<string, string> parameters = null)
		{
			if (parameters != null && parameters.Count > 0)
			{
				Dictionary<string, object> leanplumParams = new Dictionary<string, object>();

				foreach(KeyValuePair<string, string> pair in parameters)
				{
					leanplumParams.Add(pair.Key, pair.Value);
				}

				Leanplum.AdvanceTo(stateName, leanplumParams);
			}
			else
			{
				Leanplum.AdvanceTo(stateName);
			}
		}

		public void AddVaribleChangedEventHandler(EventHandler handler)
		{
		}
	}
		
	//Leanplum Custom Push Notification
	public class LeanplumPushCustomizer : Java.Lang.Object, ILeanplumPushNotificationCustomizer
	{
		public LeanplumPushCustomizer()
		{
		}

		public int NotificationIcon
		{
			get
			{
				return Resource.Mipmap.ic_stat_ditty;
			}
		}

		/// <summary>
		/// Applied to each Leanplum push before it is shown: the app's status icon, the default
		/// notification sound and high priority.
		/// </summary>
		public void Customize(NotificationCompat.Builder builder, Bundle notificationPayload)
		{
			builder.SetSmallIcon(NotificationIcon);
			builder.SetVibrate(new long[] { 500 });
			// The pink light is on for 500 ms and off for 500 ms.
			builder.SetLights(Color.DeepPink.ToArgb(), 500, 500);
			builder.SetSound(RingtoneManager.GetDefaultUri(RingtoneType.Notification));
			builder.SetPriority(NotificationCompat.PriorityHigh);
		}
	}
}
