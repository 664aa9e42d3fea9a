/*
 * Wraps Facebook SDK app-event logging in one shared instance. Initialize sets up the SDK and
 * activates event tracking for the application, while the logger itself is only made on the first
 * log call. Parameter dictionaries are copied into a Bundle of string values before logging.
 */
using System.Collections.Generic;
using Android.App;
using Android.OS;
using Xamarin.Facebook;
using Xamarin.Facebook.AppEvents;

namespace Ditty_Droid
{
    public class FacebookService
    {
        /// <summary>
        /// Created by the static initializer; the private constructor keeps it the only instance.
        /// </summary>
        static FacebookService _instance = new FacebookService();

        private AppEventsLogger logger;

        private FacebookService()
        {

        }

        public static FacebookService Instance
        {
            get
            {
                return _instance;
            }
        }

        private AppEventsLogger Logger
        {
            get
            {
                return logger ?? (logger = AppEventsLogger.NewLogger(Application.Context));
            }
        }

        public void Initialize()
        {
            FacebookSdk.SdkInitialize(Application.Context);
            AppEventsLogger.ActivateApp((Application)Application.Context);
        }

        public void LogEvent(string eventName)
        {
            Logger.LogEvent(eventName);
        }

        public void LogEvent(string eventName, Dictionary<string, string> parameters)
        {
            Logger.LogEvent(eventName, ToBundle(parameters));
        }

        public void LogPurchase(double purchaseAmount, string currency, Dictionary<string, string> parameters)
        {
            var bundle = ToBundle(parameters);
            // Added after the caller's parameters, so a parameter under the same currency key is
            // overwritten.
            bundle.PutString(AppEventsConstants.EventParamCurrency, currency);
            Logger.LogEvent(AppEventsConstants.EventNamePurchased, purchaseAmount, bundle);
        }

        private static Bundle ToBundle(Dictionary<string, string> parameters)
        {
            var bundle = new Bundle();
            // A null dictionary gives an empty bundle, so callers may pass null.
            if (parameters != null)
            {
                foreach (var parameter in parameters)
                {
                    bundle.PutString(parameter.Key, parameter.Value);
                }
            }
            return bundle;
        }
    }
}
