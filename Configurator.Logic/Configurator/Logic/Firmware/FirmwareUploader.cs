/*
 * Reads a firmware image from disk once, when constructed, and later sends those bytes through a
 * connection's firmware update call, reporting success as true or false.
 */
using System.IO;
using Configurator.Logic.Connection;

namespace Configurator.Logic.Firmware
{
    public class FirmwareUploader : IFirmwareUploader
    {
        private byte[] firmwareData;

        public FirmwareUploader(string filePath)
        {
            LoadFromFile(filePath);
        }

        public bool UploadFirmware(IConnection connection)
        {
            try
            {
                connection.UpdateFirmware(firmwareData);
                return true;
            }
            catch
            {
                // Any exception from the connection ends here as false, and no detail of it is
                // kept.
                return false;
            }
        }

        private void LoadFromFile(string filePath)
        {
            try
            {
                firmwareData = File.ReadAllBytes(filePath);
            }
            catch
            {
                throw new FileLoadException(Resources.Resource.CannotLoadFile);
            }
        }
    }
}
