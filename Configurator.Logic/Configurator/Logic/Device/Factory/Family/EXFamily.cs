using Configurator.Logic.Common;
using Configurator.Logic.Device.Memory;
using Configurator.Logic.Device.Memory.Parameters.LX;

namespace Configurator.Logic.Device.Factory.Family {
    /// <summary>
    /// Object model represents device from EX Family
    /// </summary>
    public abstract class EXFamily : DeviceModel {
        /// <summary>
        /// Creates new instance of EXFamily
        /// </summary>
        public EXFamily(DeviceType deviceType, DeviceCaps caps, DeviceParamCount paramsCount)
            : base(deviceType, caps, paramsCount) {
            // EX devices set both a service code and an installer code parameter, taken from the
            // LX parameter set.
            Properties.BlankFileName = "_blank.cmi";
            Caps.DefaultPin = "1111";
            Properties.ServiceCodeParam = new SERVICE_CODE("");
            Properties.InstallerCodeParam = new SERVICE_CODE_INSTALLER("");
        }
    }
}
