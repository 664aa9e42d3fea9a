/*
 * Wraps the Flurry agent in an eagerly created singleton. Initialize turns on verbose logging and
 * location reporting, then starts the agent with the application context and the configured Flurry
 * id. The LogEvent overloads pass events straight through.
 */
using System.Collections.Generic;
using Android.App;
using Android.Util;
using Flurry.Analytics;

namespace Ditty.Droid
{
	public class FlurryService
	{
		private FlurryService()
		{
			
		}

		private static FlurryService _instance = new FlurryService();

		public static FlurryService Instance
		{
			get
			{
				return _instance;
			}
		}

		/// <summary>
		/// The logging and location settings are applied before Init, which starts the agent.
		/// </summary>
		public void Initialize()
		{
			FlurryAgent.SetReportLocation(true);
			FlurryAgent.SetLogEnabled(true);
			FlurryAgent.SetLogEvents(true);
			FlurryAgent.SetLogLevel(LogPriority.Verbose);
			FlurryAgent.Init(Application.Context, Config.Instance.AndroidFlurryId);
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
