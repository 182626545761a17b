/*
 * Shared base for GD30 models. After DeviceModel has been built from the given type, caps and
 * counts, it sets the default PIN and the CP_GD connector, and leaves the blank file and
 * service-code parameter to each model.
 */
using Configurator.Logic.Common;
using Configurator.Logic.Device.Memory;
using Resources;
using System.Windows;
using System.Windows.Controls;

namespace Configurator.Logic.Device.Factory.Family
{
    public abstract class GD30Family : DeviceModel
    {
        public GD30Family(DeviceType deviceType, DeviceCaps caps, DeviceParamCount paramsCount) : base(deviceType, caps, paramsCount)
        {
            // ====================== Caps ====================== 
            this.Caps.DefaultPin = "1111"; // GD30 has 4-digit code

            // ====================== Properties ====================== 
            this.SOLTAZOConnector = SOLTAZOConnectorType.CP_GD;
        }
    }
}
