/*
 * Takes the MonitoringEvents_LX10 list and appends one VeryLowBatt entry (numbers 69 and 70, byte
 * 3) to its end. The returned list is the same object the base call created.
 */
using System.Collections;
using Memory;
using Configurator.Resources;
using Configurator.Devices.Events;
using Configurator.Logic.Device;
using System.Globalization;

namespace Configurator.MonitoringEventTable
{
    class MonitoringEvents_PX100N : MonitoringEvents_LX10
    {
        public override ArrayList GetEvents(IDeviceModel deviceModel, CultureInfo cul)
        {
            ArrayList eventsMonitoring = base.GetEvents(deviceModel, cul);

            eventsMonitoring.Add(new event_info(GetLabel("VeryLowBatt"), LocalResource.Zalaczone, LocalResource.Wylaczone, (uint)0x3f05, 69, LXEventType.LX_2NB_PowerVeryLowBattery, 3, 70, LXEventType.LX_2NB_PowerVeryLowBatteryRestore, 3));

            return eventsMonitoring;
        }
    }
}
