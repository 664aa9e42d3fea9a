/*
 * Fans each analytics call out to the Flurry, Leanplum, Facebook and Firebase wrappers, so callers
 * make one call per event. Button presses and tab selections are logged under the screen name,
 * with the button or tab as a parameter. Successful purchases also go to Facebook's and Leanplum's
 * purchase tracking. User attributes, the user id and state changes go to Leanplum only.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Ditty.ViewModel;

namespace Ditty_Droid
{
    public class AnalyticsService : Ditty.Common.IAnalyticsService
    {
        public AnalyticsService()
        {
            
        }

        /// <summary>
        /// Sends the bare event name to all four services through their singleton instances, in a
        /// fixed order.
        /// </summary>
        public void TrackEvent(string eventName)
        {
            FlurryService.Instance.LogEvent(eventName);
            LeanplumService.Instance.LogEvent(eventName);
            FacebookService.Instance.LogEvent(eventName);
            FirebaseAnalyticsService.Instance.LogEvent(eventName);
        }

        /// <summary>
        /// The event is always logged everywhere first, with its parameters. Only when the flag is
        /// set are purchase records added: Facebook's through TrackPurchase and Leanplum's under
        /// the same event name.
        /// </summary>
        public void TrackEvent(string eventName, Dictionary<string, string> parameters, bool isPurchaseAndAlsoSuccess = false)
        {
            FlurryService.Instance.LogEvent(eventName, parameters);
            LeanplumService.Instance.LogEvent(eventName, parameters);
            FacebookService.Instance.LogEvent(eventName, parameters);
            FirebaseAnalyticsService.Instance.LogEvent(eventName, parameters);

            if (isPurchaseAndAlsoSuccess)
            {
                TrackPurchase(parameters);
                LeanplumService.Instance.TrackPurchase(eventName, parameters);
            }
        }

        /// <summary>
        /// The event name is the screen, not the button, so every press on a screen shares one
        /// event and the button goes in the "Button Pressed" parameter. With createEvent, Leanplum
        /// also gets a separate event such as "Home_Share" for screen "Home" and button "Share".
        /// </summary>
        public void TrackButtonPress(string screenName, string buttonPressed, bool createEvent = false)
        {
            FlurryService.Instance.LogEvent(screenName, new Dictionary<string, string>{ { "Button Pressed", buttonPressed } });
            LeanplumService.Instance.LogEvent(screenName, new Dictionary<string, string>{ { "Button Pressed", buttonPressed } });
			FacebookService.Instance.LogEvent(screenName, new Dictionary<string, string>{ { "Button Pressed", buttonPressed } });
			FirebaseAnalyticsService.Instance.LogEvent(screenName, new Dictionary<string, string>{ { "Button Pressed", buttonPressed } });

            if (createEvent) {
                LeanplumService.Instance.LogEvent($"{screenName}_{buttonPressed}");
            }
        }

        /// <summary>
        /// Follows the same pattern as TrackButtonPress, with the parameter key "Tab Selected" and
        /// the optional Leanplum-only event "Screen_Tab".
        /// </summary>
        public void TrackTabSelected(string screenName, string tabSelected, bool createEvent = false)
        {
            FlurryService.Instance.LogEvent(screenName, new Dictionary<string, string>{ { "Tab Selected", tabSelected } });
            LeanplumService.Instance.LogEvent(screenName, new Dictionary<string, string>{ { "Tab Selected", tabSelected } });
			FacebookService.Instance.LogEvent(screenName, new Dictionary<string, string>{ { "Tab Selected", tabSelected } });
			FirebaseAnalyticsService.Instance.LogEvent(screenName, new Dictionary<string, string>{ { "Tab Selected", tabSelected } });

            if (createEvent) {
                LeanplumService.Instance.LogEvent($"{screenName}_{tabSelected}");
            }
        }

        public void TrackViewAppeared(string screenName)
        {
            FlurryService.Instance.LogEvent($"{screenName} Appeared");
            LeanplumService.Instance.LogEvent($"{screenName} Appeared");
            FacebookService.Instance.LogEvent($"{screenName} Appeared");
            FirebaseAnalyticsService.Instance.LogEvent($"{screenName} Appeared");
        }

        /// <summary>
        /// Reads the amount and currency from the event parameters and sends a Facebook purchase
        /// only when a currency is present.
        /// </summary>
        void TrackPurchase(Dictionary<string, string> parameters)
        {
			string value = string.Empty;
			double conversionValue = 0;
			string currency = string.Empty;

			if (parameters.TryGetValue("Value", out value))
			{
				if (value != string.Empty)
				{
					// Drops the first character before parsing, so "$4.99" gives 4.99. Input that
					// is not numeric after that character makes double.Parse throw.
					conversionValue = double.Parse(value.Substring(1));
				}
			}

			// This reuses value, which becomes null if "Currency" is missing. In that case
			// currency stays empty and no purchase is sent.
			if (parameters.TryGetValue("Currency", out value))
			{
				currency = value;
			}

			// A missing or empty "Value" leaves conversionValue at 0, so a purchase with a
			// currency is still logged, at zero.
			if (conversionValue >= 0 && !currency.Equals(string.Empty))
			{
				FacebookService.Instance.LogPurchase(conversionValue, currency, parameters);
			}
        }

        public void SetUserAttributes(Dictionary<string, object> attributes){
            LeanplumService.Instance.SetUserAttributes(attributes);
        }

        public void SetUserIdWithAttributes(string userId, Dictionary<string, object> attributes){
            LeanplumService.Instance.SetUserIdWithAttributes(userId, attributes);
        }

        public void EnterState(string state, Dictionary<string, string> parameters = null){
            LeanplumService.Instance.EnterState(state, parameters);
        }
    }
}
