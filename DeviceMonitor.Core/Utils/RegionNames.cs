/*
 * Names the UI regions; each value equals its own field name through nameof, and the default
 * layout uses these values as tab names.
 */
namespace DeviceMonitor.Core.Utils
{
    public static class RegionNames
    {
        public static readonly string MainRegion = nameof(MainRegion);
        public static readonly string PortRegion = nameof(PortRegion);
        public static readonly string StateRegion = nameof(StateRegion);
        public static readonly string LogRegion = nameof(LogRegion);
    }
}
