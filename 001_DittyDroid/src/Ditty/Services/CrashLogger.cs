using System;
using Ditty.Common;

namespace Ditty.Services
{
    /// <summary>
    /// Reports handled exceptions to the crash log service.
    /// </summary>
    public class CrashLogger
    {
        public static CrashLogger Instance { get; } = new CrashLogger();

        public void SimpleReport(Exception ex)
        {
            Locator.CrashLogService.Report(ex);
        }
    }
}
