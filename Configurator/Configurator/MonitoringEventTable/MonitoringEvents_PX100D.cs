/*
 * Extends the MonitoringEvents_LX10 table: the base list is built first and three entries are
 * appended to it, so they always come after the base entries. TestMessage here uses -1 and value 8
 * rather than the -2 and 4 of the standalone tables.
 */
using System.Collections;
using Memory;
using Configurator.Resources;
using Configurator.Devices.Events;
using Configurator.Logic.Device;
using System.Globalization;

namespace Configurator.MonitoringEventTable
{
    class MonitoringEvents_PX100D : MonitoringEvents_LX10
    {
        public override ArrayList GetEvents(IDeviceModel deviceModel, CultureInfo cul)
        {
            ArrayList eventsMonitoring = base.GetEvents(deviceModel,cul);

            eventsMonitoring.Add(new event_info(GetLabel("VoiceChannel"), LocalResource.Zalaczone, LocalResource.Wylaczone, (uint)0x10f19, 58, LXEventType.LX_2NB_GSM_ChannelFail, (byte)4, 59, LXEventType.LX_2NB_GSM_ChannelFailRestore, (byte)4));
            // VeryLowBatt uses value 0x3f0d here; MonitoringEvents_PX100N adds the same entry with
            // 0x3f05.
            eventsMonitoring.Add(new event_info(GetLabel("VeryLowBatt"), LocalResource.Zalaczone, LocalResource.Wylaczone, (uint)0x3f0d, 69, LXEventType.LX_2NB_PowerVeryLowBattery, 3, 70, LXEventType.LX_2NB_PowerVeryLowBatteryRestore, 3));
            eventsMonitoring.Add(new event_info(GetLabel("TestMessage"), LocalResource.Zalaczone, LocalResource.Wylaczone,
                "160100999", "160100999", "RP999", "", (uint)8, -1, LXEventType.END, (byte)0, -1, LXEventType.END, (byte)0));

            return eventsMonitoring;
        }
    }
}
