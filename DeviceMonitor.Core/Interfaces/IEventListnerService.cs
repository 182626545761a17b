using System.Threading;
using Configurator.Logic.Device;
using DeviceMonitor.Core.Models;

namespace DeviceMonitor.Core.Interfaces
{
    /// <summary>
    /// Service of entended listning
    /// </summary>
    public interface IEventListnerService
    {
        /// <summary>
        /// Defines a connected device type
        /// </summary>
        /// <param name="connection">connection</param>
        /// <param name="cancellationToken">token source</param>
        /// <returns>defined type</returns>
        DeviceType CheckDeviceType(Connection connection, CancellationToken cancellationToken);

        /// <summary>
        /// Starts comunication with some type
        /// </summary>
        /// <param name="connection">connection</param>
        /// <param name="cancellationToken">token source</param>
        void DoEvents(Connection connection, CancellationToken cancellationToken);

        /// <summary>
        /// protocol wrong response event appears
        /// </summary>
        void AddErrorToLog(string errorMessage);
    }
}
