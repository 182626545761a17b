using System.Collections.Generic;
using System.IO;
using Configurator.Devices.Wireless;
using Configurator.Logic.Connection;
using Configurator.Logic.Models;
using Configurator.Logic.Common;
using Configurator.Logic.Device.Memory;
using Configurator.Logic.Device.Users;

namespace Configurator.Logic.Device.Factory {
    /// <summary>
    /// Base class for all device models
    /// </summary>
    public class DeviceModel : IDeviceModel  {
        #region IDeviceModel Members

        #region Properties

        /// <summary>
        /// Device type
        /// </summary>
        public DeviceType DeviceType { get; set; }

        /// <summary>
        /// SOLTAZO for current device type
        /// </summary>
        public SOLTAZOConnectorType SOLTAZOConnector { get; set; }

        /// <summary>
        /// Device memory
        /// </summary>
        public MemoryMap MemoryMap { get; set; }

        /// <summary>
        /// Main users container
        /// </summary>
        public UsersCollection Users { get; set; }

        /// <summary>
        /// Wireless devices
        /// </summary>
        public List<IWirelessDeviceInfo> WiLessInputs { get; set; }
        /// <summary>
        /// Wireless remotes and outputs, kept in separate lists from the inputs.
        /// </summary>
        public List<IWirelessDeviceInfo> WiLessRemotes { get; set; }
        public List<IWirelessDeviceInfo> WiLessOutputs { get; set; }

        /// <summary>
        /// Device caps
        /// </summary>
        public DeviceCaps Caps { get; set; }

        /// <summary>
        /// Device parameters
        /// </summary>
        public DeviceParameters Params { get; set; }

        /// <summary>
        /// Device features
        /// </summary>
        public DeviceFeatures Has { get; set; }

        /// <summary>
        /// Device properties
        /// </summary>
        public DeviceProperties Properties { get; set; }

        #endregion // Properties

        #region Methods
        /// <summary>
        /// Creates new instance of DeviceModel
        /// </summary>
        /// <param name="deviceType"></param>
        /// <param name="caps"></param>
        /// <param name="paramsCount"></param>
        public DeviceModel(DeviceType deviceType, DeviceCaps caps, DeviceParamCount paramsCount) {
            // Shared defaults for every model; family and model constructors run after this and
            // override the connector, PIN and code parameters.
            DeviceType = deviceType;
            SOLTAZOConnector = SOLTAZOConnectorType.LX;
            // A null caps argument loads the default caps for the type; FRFamily, EXFamily and
            // AGFamily then change them through Caps.
            Caps = caps ?? DeviceCapsFactory.GetDeviceCaps(DeviceType);
            Has = new DeviceFeatures(DeviceType);
            Properties = new DeviceProperties();
            Params = new DeviceParameters();

            // A null count keeps whatever default DeviceParameters starts with.
            if (paramsCount != null) {
                Params.Count = paramsCount;
            }
        }

        /// <summary>
        /// Loads the memory image from a file written by SaveToFile.
        /// </summary>
        public void LoadFromFile(string filePath) {
            MemoryMap.SetMap(File.ReadAllBytes(filePath), false);
        }

        /// <summary>
        /// Reads memory, wireless devices and users from the device, the service code of the
        /// current memory serving as PIN.
        /// </summary>
        public void LoadFromDevice(IConnection connection) {
            IDeviceModel read = connection.ReadMemory(ServiceCode());
            if (read != null) {
                MemoryMap = read.MemoryMap;
                WiLessInputs = read.WiLessInputs;
                WiLessRemotes = read.WiLessRemotes;
                WiLessOutputs = read.WiLessOutputs;
                Users = read.Users;
            }
        }

        /// <summary>
        /// Saves the whole memory image to a file.
        /// </summary>
        public void SaveToFile(string filePath) {
            File.WriteAllBytes(filePath, MemoryMap.GetMap(false));
        }

        /// <summary>
        /// Writes configuration, users and wireless devices to the device.
        /// </summary>
        public void SaveToDevice(IConnection connection) {
            connection.WriteMemory(this, ServiceCode(), new WriteMemoryOptionsModel { WriteConfig = true, WriteUsers = true, WriteWirelessDevices = true });
        }

        /// <summary>
        /// The connection offers no event history read.
        /// </summary>
        public void GetHistory(IConnection connection) {
            throw new System.NotSupportedException();
        }

        /// <summary>
        /// Writes the configuration with factory defaults restored.
        /// </summary>
        public void ResetConfiguration(IConnection connection) {
            connection.WriteMemory(this, ServiceCode(), new WriteMemoryOptionsModel { WriteConfig = true, IsRestoreDefaults = true });
        }

        private string ServiceCode() {
            string code = null;
            if (MemoryMap != null && Properties.ServiceCodeParam != null)
                MemoryMap.GetParam(Properties.ServiceCodeParam, ref code);
            return code;
        }
        #endregion // Methods
        #endregion // IDeviceModel Members

        /// <summary>
        /// Checks compatibility between MemoryMap and DeviceInfo
        /// </summary>
        /// <param name="memory">MemoryMap to compare</param>
        /// <param name="info">DeviceInfo to compare</param>
        /// <returns>Null if compatibbilty maintained</returns>
        public virtual string CheckCompatibility(MemoryMap memory, DeviceBasicInfo info) {
            // The base model accepts any memory map; derived models override this to return an
            // error text on a mismatch.
            return null;
        }
    }
}
