/*
 * Returns the list built by MonitoringEvents_LX20 unchanged: the override only forwards both
 * arguments, so any edit to that base table shows up here too.
 */
using System.Collections;
using Memory;
using Configurator.Resources;
using Configurator.Devices.Events;
using Configurator.Logic.Device;
using System.Globalization;

namespace Configurator.MonitoringEventTable
{
    class MonitoringEvents_LX20S : MonitoringEvents_LX20
    {
        public override ArrayList GetEvents(IDeviceModel deviceModel, CultureInfo cul) {
            return base.GetEvents(deviceModel, cul);
        }
    }
}
