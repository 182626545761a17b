/*
 * Holds read-only values shared across the application: a connection timeout, a cap on log events
 * and the monitoring working mode.
 */
namespace DeviceMonitor.Core.Utils
{
    public class Constants
    {
        public static readonly int ConnectTimeout = 60000;

        public static readonly int LogEventsLimit = 10000;
        public static readonly WorkingMode MonitorWorkingMode = WorkingMode.Normal;
    }
}
