/*
 * Adds four independent settable flags to ColoredText, with no logic of its own.
 */
using System.Windows;

namespace DeviceMonitor.Core.Models
{
    public class LogEvent : ColoredText
    {
        public bool ShowOnLog { get; set; }

        public bool SaveToFile { get; set; }

        public bool RemoveLast { get; set; }

        public bool SaveDelayed { get; set; }
    }
}
