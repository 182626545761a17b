using System.IO.Ports;
using Configurator.Logic.Connection.Snap;

namespace DeviceMonitor.Core.Services
{
    /// <summary>
    /// snap service
    /// </summary>
    public interface ISnapService
    {
        /// <summary>
        /// gets snap commands collection
        /// </summary>
        /// <param name="serialPort">serial port</param>
        /// <returns>snap commands collection</returns>
        SnapCommands GetSnapCommands(SerialPort serialPort);
    }
}
