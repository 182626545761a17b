using Configurator.Logic.Connection;

namespace Configurator.Logic.Firmware
{
    /// <summary>
    /// Firmware updater interface.
    /// </summary>
    public interface IFirmwareUploader
    {
        /// <summary>
        /// Updates firmware on provided connection.
        /// </summary>
        /// <param name="connection">Connection.</param>
        /// <returns>Returns if updated was success.</returns>
        bool UploadFirmware(IConnection connection);
    }
}
