/*
 * Wraps the Flurry SDK in an eagerly created singleton. Initialize turns on location reporting and
 * verbose logging before calling FlurryAgent.Init with the Android Flurry id from Ditty.Config,
 * and the LogEvent overloads pass events straight through.
 */
using System.Collections.Generic;
using Android.App;
using Android.Util;
using Flurry.Analytics;

namespace Ditty_Droid
{
    public class FlurryService
    {
        static FlurryService _instance = new FlurryService();

        private FlurryService()
        {
            
        }

        public static FlurryService Instance
        {
            get
            {
                return _instance;
            }
        }

        public void Initialize()
        {
            FlurryAgent.SetReportLocation(true);
            FlurryAgent.SetLogEnabled(true);
            FlurryAgent.SetLogEvents(true);
            FlurryAgent.SetLogLevel(LogPriority.Verbose);
			FlurryAgent.Init(Application.Context, Ditty.Config.Instance.AndroidFlurryId);
        }

        public void LogEvent(string eventName)
        {
            FlurryAgent.LogEvent(eventName);
        }

        public void LogEvent(string eventName, Dictionary<string, string> parameters)
        {
            FlurryAgent.LogEvent(eventName, parameters);
        }




    }
}
