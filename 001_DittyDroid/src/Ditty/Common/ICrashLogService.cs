using System;

namespace Ditty.Common
{
	public interface ICrashLogService
	{
		void Report(Exception ex);

		// CrashLogService (Ditty_Droid) has no Log; the callers that log a message get this one.
		void Log(string message)
		{
			System.Diagnostics.Debug.WriteLine(message);
		}
	}
}
