using System;

namespace Ditty.Services
{
    /// <summary>
    /// Writes informational messages to the log.
    /// </summary>
    public class LogService
    {
        public static LogService Instance { get; } = new LogService();

        public void Info(string message)
        {
            Console.WriteLine(message);
        }
    }
}
