using System.Threading.Tasks;
using System.IO.Ports;

using DeviceMonitor.Core.Models;

namespace DeviceMonitor.Core.Services
{
    /// <summary>
    /// Communication service
    /// </summary>
    public interface IConnectionService
    {
        /// <summary>
        /// Connnect to selected port
        /// </summary>
        /// <param name="portName">port name</param>
        /// <returns>connection</returns>
        Connection Connect(string portName);

        /// <summary>
        /// Disconnect from current port
        /// </summary>
        void Disconnect(SerialPort serialPort);

        /// <summary>
        /// Start listen events
        /// </summary>
        /// <returns>listening task</returns>
        Task StartListen(Connection connection);
    }
}
