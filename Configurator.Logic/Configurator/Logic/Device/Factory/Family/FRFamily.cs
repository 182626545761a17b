using Configurator.Logic.Common;
using Configurator.Logic.Device.Memory;
using Configurator.Logic.Device.Memory.Parameters.AG;

namespace Configurator.Logic.Device.Factory.Family {
    /// <summary>
    /// Object model represents device from FR Family
    /// </summary>
    public abstract class FRFamily : DeviceModel {
        /// <summary>
        /// Creates new instance of FRFamily
        /// </summary>
        public FRFamily(DeviceType deviceType, DeviceCaps caps, DeviceParamCount paramsCount)
            : base(deviceType, caps, paramsCount) {
            // FR devices use their own connector and blank file, and take their service code from
            // the AG parameter set.
            SOLTAZOConnector = SOLTAZOConnectorType.FP;
            Properties.BlankFileName = "_blankFPX.cmi";
            Caps.DefaultPin = "1111";
            // The service code parameter starts empty; only the parameter it is read and written
            // through is chosen here.
            Properties.ServiceCodeParam = new AG_SERVICE_CODE("");
        }
    }
}
