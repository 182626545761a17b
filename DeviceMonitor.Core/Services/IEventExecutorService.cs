using Configurator.Logic.Device;
using Configurator.Logic.Monitor.MonitorTypes;
using DeviceMonitor.Core.Models;

namespace DeviceMonitor.Core.Services
{
    ///<summary>
    /// Service of event execution
    ///</summary>
    public interface IEventExecutorService
    {
        ///<summary>
        /// Executes event from monitor list
        ///</summary>
        /// <param name="monitorEvent">event</param>
        void Execute(MonitorEvent monitorEvent);

        /// <summary>
        /// Gets device type
        /// </summary>
        /// <param name="monitorEvent">event</param>
        /// <returns>device type</returns>
        DeviceType GetDeviceType(MonitorEvent monitorEvent);
    }
}
