/*
 * Holds an error's display text and debug text; IsDebugMode always returns Hidden.
 */
using System.Windows;

namespace DeviceMonitor.Core.Models
{
    public class ErrorMessage
    {
        public string Text { get; set; }

        public string DebugText { get; set; }

        public Visibility IsDebugMode => Visibility.Hidden;
    }
}
