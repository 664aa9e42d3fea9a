/*
 * Sends analytics events to Firebase through one shared instance. Initialize must run first to
 * obtain the FirebaseAnalytics client. Until it does, or if it failed, each LogEvent call throws
 * internally and the empty catch discards the error, so nothing is logged.
 */
using System;
using Android.OS;
using System.Collections.Generic;
using Ditty.Common;
using Firebase.Analytics;
using Android.App;
using Ditty.Utils;

namespace Ditty_Droid
{
    public class FirebaseAnalyticsService
    {
        FirebaseAnalytics firebaseAnalytics;
        public FirebaseAnalyticsService() 
        { 

        }

        static FirebaseAnalyticsService _instance = new FirebaseAnalyticsService();

        public static FirebaseAnalyticsService Instance { get { return _instance; } }

        /// <summary>
        /// The argument is ignored, and the application context is used instead.
        /// </summary>
        public void Initialize(object contextObj)
        {
            try
            {
                firebaseAnalytics = FirebaseAnalytics.GetInstance(Application.Context);
            }   
            catch (Exception e) {}
        }

        public void LogEvent(string eventName)
        {
            try
            {
                eventName = FirebaseUtility.GetFirebaseLogsCompatibleString(eventName);

                Bundle bundle = new Bundle();
                // The sanitised event name is also sent as the item-name parameter.
                bundle.PutString(FirebaseAnalytics.Param.ItemName, eventName);
                firebaseAnalytics.LogEvent(eventName, bundle); 
            }   
            catch (Exception e) {}
        }

        public void LogEvent(string eventName, Dictionary<string, string> parameters)
        {
            try
            {
                Bundle bundle = new Bundle();

                // Keys and values are sanitised separately; a null dictionary aborts the whole
                // event through the catch.
                foreach (KeyValuePair<string, string> parameter in parameters)
                {
                    bundle.PutString(FirebaseUtility.GetFirebaseLogsCompatibleString(parameter.Key), FirebaseUtility.GetFirebaseLogsCompatibleString(parameter.Value));
                }
                // The event name goes through a different sanitiser from the one used for the
                // parameters.
                firebaseAnalytics.LogEvent(DittyFieldValidator.GetAlphaNumericStringWithUnderscores(eventName), bundle);
            }   
            catch (Exception e){}
        }
    }
}
