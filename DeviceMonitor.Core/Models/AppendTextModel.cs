/*
 * Carries one ColoredText fragment to append, together with an auto-scrolling flag.
 */
using Prism.Mvvm;

namespace DeviceMonitor.Core.Models
{
    public class AppendTextModel
    {
        public ColoredText ColoredText { get; set; }
        public bool IsAutoScrolling { get; set; }
    }
}
