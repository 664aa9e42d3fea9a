using System;
using System.Threading.Tasks;

using Ditty.Common;

namespace Ditty.Utils
{
    public static class TaskExtensions
    {
        /// <summary>
        /// Reports the exception of a task that nobody awaits (fire and forget), instead of losing it.
        /// </summary>
        public static void LogExceptions(this Task task)
        {
            task.ContinueWith(t =>
            {
                var exception = t.Exception.GetBaseException();
                Console.WriteLine(exception.Message + Environment.NewLine + exception.StackTrace);
                Locator.CrashLogService.Report(exception);
            }, TaskContinuationOptions.OnlyOnFaulted);
        }
    }
}
