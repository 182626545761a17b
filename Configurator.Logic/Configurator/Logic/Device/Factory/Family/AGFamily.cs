/*
 * Sets up the settings shared by AG-family device models. On top of the DeviceModel defaults, it
 * registers four extra parameters with display labels, groups and positions, then sets the default
 * PIN, the AG connector type and the service code parameter.
 */
using Configurator.Logic.Device.Memory;
using Configurator.Logic.Device.Memory.Parameters.AG;
using Configurator.Logic.Common;

namespace Configurator.Logic.Device.Factory.Family {
    /// <summary>
    /// Object model represents device from AG Family: AG, AGX, AGX2, ...
    /// </summary>
    public abstract class AGFamily : DeviceModel {
        /// <summary>
        /// Creates new instance of AGFamily
        /// </summary>
        public AGFamily(DeviceType deviceType, DeviceCaps caps, DeviceParamCount paramsCount)
            : base(deviceType, caps, paramsCount) {
            Params.AddProperties(new AG_OPT_FAST_SMS(false), "Wysyłaj natychmiast zdarzenia SMS", ParamGroup.Access, 6);
            Params.AddProperties(new AG_CONNECTION_REPEATS(0), "Ilość prób połączeń do serwera podstawowego", ParamGroup.Access, 10);
            Params.AddProperties(new AG_EVENT_OPTIONS_SELECTED(1), "Ustawienia wysyłki powiadomień GPRS (kolumny GPRS Wł i Wył)", ParamGroup.Monitoring, 1);
            Params.AddProperties(new AG_EVENT_OPTIONS_SELECTED(2), "Ustawienia wysyłki powiadomień SMS (kolumny SMS Wł i Wył)", ParamGroup.Monitoring, 2);
            Caps.DefaultPin = "1111";
            SOLTAZOConnector = SOLTAZOConnectorType.AG;
            // DeviceModel.ServiceCode reads this parameter from the memory map and passes it as
            // the PIN to every connection read and write.
            Properties.ServiceCodeParam = new AG_SERVICE_CODE("");
        }
    }
}
