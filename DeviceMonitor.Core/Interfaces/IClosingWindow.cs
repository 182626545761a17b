using System.ComponentModel;
using DeviceMonitor.Core.Utils;

namespace DeviceMonitor.Core.Interfaces
{
    /// <summary>
    /// Interface for view model with some closing rountine for window
    /// </summary>
    public interface IClosingWindow
    {
        /// <summary>
        /// actions before closing of view
        /// </summary>
        /// <param name="sender">sender command</param>
        /// <param name="e">cancel event</param>
        void ClosingAction(object sender, CancelEventArgs e);
    }
}
