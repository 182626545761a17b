using Configurator.Logic.Common;
using Configurator.Logic.Connection;
using Configurator.Logic.Device.Memory;
using Configurator.Logic.Device.Users;
using Configurator.Devices.Wireless;
using System.Collections.Generic;

namespace Configurator.Logic.Device
{
    /// <summary>
    /// IDeviceModel interface.
    /// </summary>
    public interface IDeviceModel
    {
        /// <summary>
        /// Gets or sets device memory map.
        /// </summary>
        MemoryMap MemoryMap { get; set; }

        /// <summary>
        /// Gets or sets device type.
        /// </summary>
        DeviceType DeviceType { get; set; }

        /// <summary>
        /// Gets or sets SOLTAZO connector.
        /// </summary>
        SOLTAZOConnectorType SOLTAZOConnector { get; set; }

        /// <summary>
        /// Gets or sets users.
        /// </summary>
        UsersCollection Users { get; set; }

        /// <summary>
        /// Gets or sets wireless inputs.
        /// </summary>
        List<IWirelessDeviceInfo> WiLessInputs { get; set; }

        /// <summary>
        /// Gets or sets wireless remotes.
        /// </summary>
        List<IWirelessDeviceInfo> WiLessRemotes { get; set; }

        /// <summary>
        /// Gets or sets wireless outputs.
        /// </summary>
        List<IWirelessDeviceInfo> WiLessOutputs { get; set; }

        /// <summary>
        /// Gets or sets device capabilities.
        /// </summary>
        DeviceCaps Caps { get; set; }

        /// <summary>
        /// Gets or sets parameters.
        /// </summary>
        DeviceParameters Params { get; set; }

        /// <summary>
        /// Gets or sets has model.
        /// </summary>
        DeviceFeatures Has { get; set; }

        /// <summary>
        /// Gets or sets model properties.
        /// </summary>
        DeviceProperties Properties { get; set; }

        /// <summary>
        /// Loads model from file by path.
        /// </summary>
        /// <param name="filePath">Path to file</param>
        void LoadFromFile(string filePath);

        /// <summary>
        /// Load model from device by connection.
        /// </summary>
        /// <param name="connection">Communication connection.</param>
        void LoadFromDevice(IConnection connection);

        /// <summary>
        /// Saves model to file by path.
        /// </summary>
        /// <param name="filePath">Path to file.</param>
        void SaveToFile(string filePath);

        /// <summary>
        /// Saves model to device by provided connection.
        /// </summary>
        /// <param name="connection">Communication connection.</param>
        void SaveToDevice(IConnection connection);

        /// <summary>
        /// Gets device history.
        /// </summary>
        /// <param name="connection">Communication connection.</param>
        void GetHistory(IConnection connection);

        /// <summary>
        /// Restores device factory default.
        /// </summary>
        /// <param name="connection">Communication connection.</param>
        void ResetConfiguration(IConnection connection);

        /// <summary>
        /// Checks if memory map configuration can be uploaded to device.
        /// </summary>
        /// <param name="memory">Memory map to be evaluated.</param>
        /// <param name="info">Basic information about device.</param>
        /// <returns>Null if compatible, otherwise contains reason.</returns>
        string CheckCompatibility(MemoryMap memory, DeviceBasicInfo info);
    }
}
