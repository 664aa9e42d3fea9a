/*
 * Sends every tracking call to three singleton back ends (Flurry, Facebook and Firebase) in that
 * order, so a single app event produces three analytics records. User properties go only to
 * Facebook and Firebase. Purchases are logged as a normal event and may also be recorded through
 * Facebook's purchase call. The user-attribute and state methods have empty bodies, and the
 * messages-extension flag is only stored.
 */
using System;
using System.Collections.Generic;
using Ditty.Common;
using Ditty.Common.Locator;

namespace Ditty.Droid
{
	public class AnalyticsService : IAnalyticsService
	{
		public bool IsMessageExtension { get; set; }

		public void TrackEvent(string eventName)
		{
			FlurryService.Instance.LogEvent(eventName);
			FacebookService.Instance.LogEvent(eventName);
			FirebaseAnalyticsService.Instance.LogEvent(eventName);
		}

		/// <summary>
		/// Any exception from one of the three services is caught and logged with its stack trace.
		/// A throw from an earlier service means the later ones do not receive that event.
		/// </summary>
		public void TrackEvent(string eventName, System.Collections.Generic.Dictionary<string, string> parameters)
		{
			try
			{
				FlurryService.Instance.LogEvent(eventName, parameters);
				FacebookService.Instance.LogEvent(eventName, parameters);
				FirebaseAnalyticsService.Instance.LogEvent(eventName, parameters);
			}
			catch (Exception ex)
			{
				CrashLogService.Log("Analytic event track failed: " + ex.StackTrace);
			}
		}

		/// <summary>
		/// The screen name becomes the event name, and the button goes in as a single "Button
		/// Pressed" parameter. Each service gets its own dictionary instance.
		/// </summary>
		public void TrackButtonPress(string screenName, string buttonPressed, bool createEvent = false)
		{
			FlurryService.Instance.LogEvent(screenName, new Dictionary<string, string>() { { "Button Pressed", buttonPressed } });
			FacebookService.Instance.LogEvent(screenName, new Dictionary<string, string>() { { "Button Pressed", buttonPressed } });
			FirebaseAnalyticsService.Instance.LogEvent(screenName, new Dictionary<string, string>() { { "Button Pressed", buttonPressed } });
		}

		/// <summary>
		/// Works the same way as TrackButtonPress, but the single parameter key is "Tab Selected".
		/// </summary>
		public void TrackTabSelected(string screenName, string tabSelected, bool createEvent = false)
		{
			FlurryService.Instance.LogEvent(screenName, new Dictionary<string, string>() { { "Tab Selected", tabSelected } });
			FacebookService.Instance.LogEvent(screenName, new Dictionary<string, string>() { { "Tab Selected", tabSelected } });
			FirebaseAnalyticsService.Instance.LogEvent(screenName, new Dictionary<string, string>() { { "Tab Selected", tabSelected } });
		}

		/// <summary>
		/// Example: screenName "Home" logs the event "Home Appeared" to all three services.
		/// </summary>
		public void TrackViewAppeared(string screenName)
		{
			FlurryService.Instance.LogEvent($"{screenName} Appeared");
			FacebookService.Instance.LogEvent($"{screenName} Appeared");
			FirebaseAnalyticsService.Instance.LogEvent($"{screenName} Appeared");
		}

		public void SetUserProperty(string name, string value)
		{
			FacebookService.Instance.SetUserProperty(name, value);
			FirebaseAnalyticsService.Instance.SetUserProperty(name, value);
		}

		/// <summary>
		/// TrackEvent catches its own exceptions, so this catch effectively covers the Facebook
		/// purchase call.
		/// </summary>
		public void TrackPurchase(string eventName, double purchaseAmount, string currency, Dictionary<string, string> parameters)
		{
			try
			{
				TrackEvent(eventName, parameters);
				// Example: amount 0 with currency "USD" passes and logs a purchase. Amount -1, or
				// a null or empty currency, logs only the event.
				if (purchaseAmount >= 0 && !string.IsNullOrEmpty(currency))
					FacebookService.Instance.LogPurchase(purchaseAmount, currency, parameters);
			}
			catch (Exception ex)
			{
				CrashLogService.Log("Track purchase failed: " + ex.StackTrace);
			}
		}

		public void SetUserAttributes(System.Collections.Generic.Dictionary<string, object> attributes)
		{
		}

		public void SetUserIdWithAttributes(string userId, System.Collections.Generic.Dictionary<string, object> attributes)
		{
		}

		public void EnterState(string state, System.Collections.Generic.Dictionary<string, string> parameters = null)
		{
		}

		public void SetIsMessagesExtension(bool isMessagesExtension)
		{
			IsMessageExtension = isMessagesExtension;
		}

		/// <summary>
		/// A null pushObject does nothing. pushObject must be an Android Bundle; a failed cast or
		/// any error from LogPushOpen is swallowed silently.
		/// </summary>
		public void TrackPushOpen(object pushObject)
		{
			try
			{
				if (pushObject != null)
				{
					var bundle = (Android.OS.Bundle)pushObject;
					FacebookService.Instance.LogPushOpen(bundle);
				}
			}
			catch
			{
			}
		}
	}
}
