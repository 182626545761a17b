using DeviceMonitor.Core.Models;

namespace DeviceMonitor.Core.Interfaces
{
    /// <summary>
    /// interface for log view model
    /// </summary>
    public interface ILogViewModel
    {
        /// <summary>
        /// adds event
        /// </summary>
        void AddNewEvent(LogEvent newEvent);

        /// <summary>
        /// refreshes list
        /// </summary>
        void Refresh();
    }
}
