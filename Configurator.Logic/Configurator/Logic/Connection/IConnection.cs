using Configurator.Logic.Device;
using Configurator.Logic.Models;

namespace Configurator.Logic.Connection
{
    /// <summary>
    /// Communication interface for communicating with devices.
    /// </summary>
    public interface IConnection
    {
        /// <summary>
        /// Writes configuration to listed device.
        /// </summary>
        /// <param name="device">Device model to be writed.</param>
        /// <param name="strPin">Connection pin.</param>
        /// <param name="writeOptions">General options for write.</param>
        void WriteMemory(IDeviceModel device, string strPin, WriteMemoryOptionsModel writeOptions);

        /// <summary>
        /// Reads configuraton from listed device.
        /// </summary>
        /// <param name="strPin">Connection pin.</param>
        /// <returns>Returns device from response.</returns>
        IDeviceModel ReadMemory(string strPin);

        /// <summary>
        /// Updates firmware of device.
        /// </summary>
        /// <param name="firmwareData">Firmware data.</param>
        void UpdateFirmware(byte[] firmwareData);

        /// <summary>
        /// Stops doing operation on device and sets state to default.
        /// </summary>
        void Stop();
    }
}
