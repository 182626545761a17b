using System.Collections.Generic;
using Configurator.Devices.Wireless;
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
