/*
 * Builds the monitoring event list for the WX2NB device model, with rows shaped like the other
 * device tables: a label, two state texts, a hex value and two code/type/index entries. It covers
 * four inputs with their locks and tampers, one output, two partitions and a set of one-shot info
 * events. The tamper rows come from a loop, and the rest are literal rows added in the order
 * callers receive them.
 */
using System;
using System.Collections;
using System.Globalization;
using Configurator.Logic.Device;
using Memory;
using Configurator.Resources;
using Events = Configurator.Devices.Events;

namespace Configurator.MonitoringEventTable
{
    class MonitoringEvents_WX2NB : MonitoringEvents
    {
        public override ArrayList GetEvents(IDeviceModel deviceModel, CultureInfo cul)
        {
            ArrayList eventlist = new ArrayList();

            // The service row comes first in the list. It uses Alarm and AlarmRestore with codes
            // 33 and 34 and index 9.
            eventlist.Add(new event_info(GetLabel("Service"), LocalResource.Naruszenie, LocalResource.Powrot, 0xF11, 33, Events.LXEventType.Alarm, 9, 34, Events.LXEventType.AlarmRestore, 9));

            // Inputs 1 to 4 use codes 0 to 7 in Violation/Restore pairs. Input n takes 2(n-1) for
            // Violation and the next code for Restore.
            eventlist.Add(new event_info(GetLabel("Input1"), LocalResource.Naruszenie, LocalResource.Powrot, 0x1F13, 0, Events.LXEventType.Violation, 1, 1, Events.LXEventType.Restore, 1));
            eventlist.Add(new event_info(GetLabel("Input2"), LocalResource.Naruszenie, LocalResource.Powrot, 0x1F13, 2, Events.LXEventType.Violation, 2, 3, Events.LXEventType.Restore, 2));
            eventlist.Add(new event_info(GetLabel("Input3"), LocalResource.Naruszenie, LocalResource.Powrot, 0x1F13, 4, Events.LXEventType.Violation, 3, 5, Events.LXEventType.Restore, 3));
            eventlist.Add(new event_info(GetLabel("Input4"), LocalResource.Naruszenie, LocalResource.Powrot, 0x1F13, 6, Events.LXEventType.Violation, 4, 7, Events.LXEventType.Restore, 4));

            // FailureRestore, with the higher code 15, comes first and Failure, with 14, second.
            // The state texts here come as Zanik then Powrot.
            eventlist.Add(new event_info(GetLabel("Zasilanie"), LocalResource.Zanik, LocalResource.Powrot, 0x11F13, 15, Events.LXEventType.FailureRestore, 0, 14, Events.LXEventType.Failure, 0));
            eventlist.Add(new event_info(GetLabel("Output1LX20B"), LocalResource.Zalaczone, LocalResource.Wylaczone, 0x100F13, 12, Events.LXEventType.On, 0, 13, Events.LXEventType.Off, 0));
            // Partition indexes start at 0. Partition 1 arms on code 8 and disarms on code 9.
            eventlist.Add(new event_info(GetLabel("Partycja1"), GetLabel("Arm"), GetLabel("Disarm"), 0x1F1B, 8, Events.LXEventType.Arm, 0, 9, Events.LXEventType.Disarm, 0));
            eventlist.Add(new event_info(GetLabel("Partycja2"), GetLabel("Arm"), GetLabel("Disarm"), 0x1F1B, 10, Events.LXEventType.Arm, 1, 11, Events.LXEventType.Disarm, 1));

            eventlist.Add(new event_info(GetLabel("Offhook"), LocalResource.Zalaczone, LocalResource.Wylaczone, 0xF13, 16, Events.LXEventType.Active, 1, 17, Events.LXEventType.Inactive, 1));
            eventlist.Add(new event_info(GetLabel("OffhookIdle"), LocalResource.Zalaczone, LocalResource.Wylaczone, 0xF13, 18, Events.LXEventType.Active, 2, 19, Events.LXEventType.Inactive, 2));
            // Input lock n uses 20 + 2(n-1) for Blocked and the next code for Unblocked, so the
            // locks cover codes 20 to 27.
            eventlist.Add(new event_info(GetLabel("InputLock1"), LocalResource.Zalaczone, LocalResource.Wylaczone, 0xF19, 20, Events.LXEventType.Blocked, 1, 21, Events.LXEventType.Unblocked, 1));
            eventlist.Add(new event_info(GetLabel("InputLock2"), LocalResource.Zalaczone, LocalResource.Wylaczone, 0xF19, 22, Events.LXEventType.Blocked, 2, 23, Events.LXEventType.Unblocked, 2));
            eventlist.Add(new event_info(GetLabel("InputLock3"), LocalResource.Zalaczone, LocalResource.Wylaczone, 0xF19, 24, Events.LXEventType.Blocked, 3, 25, Events.LXEventType.Unblocked, 3));
            eventlist.Add(new event_info(GetLabel("InputLock4"), LocalResource.Zalaczone, LocalResource.Wylaczone, 0xF19, 26, Events.LXEventType.Blocked, 4, 27, Events.LXEventType.Unblocked, 4));
            // Unlike PX200NB, the Tamper and TamperRestore codes form two separate runs. Input ix
            // gets 34 + ix and 38 + ix, so input 1 is 35/39 and input 4 is 38/42, and each code
            // from 35 to 42 is used once.
            for (byte ix = 1; ix < 5; ix++)
            {
                event_info evf = new event_info(
                        Functions.GetLabel("InputTamper").Replace("{0}", ix == 0 ? LocalResource.Tamper : ix.ToString()),
                        LocalResource.Zalaczone, LocalResource.Wylaczone,
                        0xF19,
                        35 + ix - 1,
                        Events.LXEventType.Tamper,
                        ix,
                        39 + ix - 1,
                        Events.LXEventType.TamperRestore,
                        ix
                        );
                eventlist.Add(evf);
            }
            // Single-event rows give None as the second type and repeat the code, like the
            // firmware, configuration and pilot rows further down.
            eventlist.Add(new event_info(GetLabel("lblMonitInputCfgChange"), LocalResource.Naruszenie, LocalResource.Powrot, 0xF11, 32, Events.LXEventType.Info, 4, 32, Events.LXEventType.None, 4));

            // Server keeps index 2, and Startup and TimeUpdate use Info indexes 0 and 1. Server
            // and Startup use hex values 0x10018 and 0x19, while TimeUpdate uses 0xF19.
            eventlist.Add(new event_info(GetLabel("Server"), LocalResource.Zalaczone, LocalResource.Wylaczone, 0x10018, 28, Events.LXEventType.Connected, 2, 29, Events.LXEventType.Disconnected, 2));
            eventlist.Add(new event_info(GetLabel("Startup"), LocalResource.Zalaczone, LocalResource.Wylaczone, "130500999", String.Empty, "FF999", String.Empty, 0x19, 30, Events.LXEventType.Info, 0, 30, Events.LXEventType.Info, 0));
            eventlist.Add(new event_info(GetLabel("TimeUpdate"), LocalResource.Zalaczone, LocalResource.Wylaczone, 0xF19, 31, Events.LXEventType.Info, 1, 31, Events.LXEventType.Info, 1));

            // The test message row uses -2 for both codes, None for both types and 0x04, the same
            // as in the PX200NB table.
            eventlist.Add(new event_info(GetLabel("TestMessage"), LocalResource.Zalaczone, LocalResource.Wylaczone, 0x04, -2, Events.LXEventType.None, 0, -2, Events.LXEventType.None, 0));
            // The one-shot rows from here use codes 43 to 48, after the tamper codes end at 42.
            // Their Info indexes are 15, 16, 17 and 27, which are not consecutive.
            eventlist.Add(new event_info(GetLabel("lblMonitInputCfgChangeStart"), LocalResource.Naruszenie, LocalResource.Powrot, 0xF11, 43, Events.LXEventType.Info, 15, 43, Events.LXEventType.None, 15));
            eventlist.Add(new event_info(GetLabel("lblMonitInputFirmwareUpgradeStart"), LocalResource.Naruszenie, LocalResource.Powrot, 0xF11, 44, Events.LXEventType.Info, 16, 44, Events.LXEventType.None, 16));
            eventlist.Add(new event_info(GetLabel("lblMonitInputFirmwareChanged"), LocalResource.Naruszenie, LocalResource.Powrot, 0xF11, 45, Events.LXEventType.Info, 17, 45, Events.LXEventType.None, 17));
            // These two rows continue the input indexes at 5 and 6, after the four numbered
            // inputs, and record Violation only.
            eventlist.Add(new event_info(GetLabel("input5Pilot"), LocalResource.Naruszenie, LocalResource.Powrot, 0xF11, 46, Events.LXEventType.Violation, 5, 46, Events.LXEventType.None, 5));
            eventlist.Add(new event_info(GetLabel("input6Pilot"), LocalResource.Naruszenie, LocalResource.Powrot, 0xF11, 47, Events.LXEventType.Violation, 6, 47, Events.LXEventType.None, 6));
            eventlist.Add(new event_info(GetLabel("lblEventWatchdogWiFi"), LocalResource.Zalaczone, LocalResource.Wylaczone, 0xF11, 48, Events.LXEventType.Info, 27, 48, Events.LXEventType.None, 27));
            return eventlist;
        }
    }

}
