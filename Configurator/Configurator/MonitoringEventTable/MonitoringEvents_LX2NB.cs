/*
 * Builds a fixed monitoring event table for one device model as an ArrayList of event_info
 * entries. Each entry pairs a localized label and two state texts with a value and two groups of
 * number, LXEventType and byte. A new list is made on every call and no state is kept, so a
 * caller's edits to one result never reach the next. Neither argument is read; only the GetLabel
 * and LocalResource lookups vary. Entries keep the order in which they are added, which does not
 * follow their numbers.
 */
using System;
using System.Collections;
using Memory;
using Configurator.Resources;
using Configurator.Devices.Events;
using Configurator.Logic.Device;
using System.Globalization;

namespace Configurator.MonitoringEventTable
{
    class MonitoringEvents_LX2NB : MonitoringEvents
    {
        /// <summary>
        /// Adds 39 entries. Apart from TestMessage, which uses -2, every number from 0 to 63
        /// belongs to exactly one entry. Some entries repeat one number in both groups (38 to 42
        /// and 55 to 63).
        /// </summary>
        public override ArrayList GetEvents(IDeviceModel deviceModel, CultureInfo cul)
        {
            ArrayList eventsMonitoring = new ArrayList();
            // Service is added first even though its numbers, 45 and 46, come late in the 0 to 63
            // range; position in the list and the numbers are independent.
            eventsMonitoring.Add(new event_info(GetLabel("Service"), LocalResource.Naruszenie, LocalResource.Powrot, (uint)3857, 45, LXEventType.LX_2NB_InService, (byte)9, 46, LXEventType.LX_2NB_InServiceRestore, (byte)9));
            // The four inputs share one type pair and are told apart only by the byte (1 to 4),
            // while their numbers run in even/odd pairs: 0/1, 2/3, 4/5 and 6/7.
            eventsMonitoring.Add(new event_info(GetLabel("Input1"), LocalResource.Naruszenie, LocalResource.Powrot, (uint)7955, 0, LXEventType.LX_2NB_Input1, (byte)1, 1, LXEventType.LX_2NB_Input1Restore, (byte)1));
            eventsMonitoring.Add(new event_info(GetLabel("Input2"), LocalResource.Naruszenie, LocalResource.Powrot, (uint)7955, 2, LXEventType.LX_2NB_Input1, (byte)2, 3, LXEventType.LX_2NB_Input1Restore, (byte)2));
            eventsMonitoring.Add(new event_info(GetLabel("Input3"), LocalResource.Naruszenie, LocalResource.Powrot, (uint)7955, 4, LXEventType.LX_2NB_Input1, (byte)3, 5, LXEventType.LX_2NB_Input1Restore, (byte)3));
            eventsMonitoring.Add(new event_info(GetLabel("Input4"), LocalResource.Naruszenie, LocalResource.Powrot, (uint)7955, 6, LXEventType.LX_2NB_Input1, (byte)4, 7, LXEventType.LX_2NB_Input1Restore, (byte)4));
            // Zasilanie puts the higher number first (15, then 14), the reverse of the input
            // pairs. Its value 0x11f13 is the 7955 used above (0x1f13) plus 0x10000.
            eventsMonitoring.Add(new event_info(GetLabel("Zasilanie"), LocalResource.Zanik, LocalResource.Powrot, (uint)0x11f13, 15, LXEventType.LX_2NB_Power, (byte)0, 14, LXEventType.LX_2NB_PowerRestore, (byte)0));
            eventsMonitoring.Add(new event_info(GetLabel("OutputSabotazPX200N"), LocalResource.Zalaczone, LocalResource.Wylaczone, (uint)0x100f13, 12, LXEventType.LX_2NB_OutputSabotaz, (byte)0, 13, LXEventType.LX_2NB_OutputSabotazRestore, (byte)0));
            // These two entries take their state texts from GetLabel("Arm") and GetLabel("Disarm")
            // instead of LocalResource, and the bytes 0 and 1 keep them apart.
            eventsMonitoring.Add(new event_info(GetLabel("Partycja1"), GetLabel("Arm"), GetLabel("Disarm"), (uint)7963, 8, LXEventType.LX_2NB_Party, (byte)0, 9, LXEventType.LX_2NB_PartyRestore, (byte)0));
            eventsMonitoring.Add(new event_info(GetLabel("Partycja2"), GetLabel("Arm"), GetLabel("Disarm"), (uint)7963, 10, LXEventType.LX_2NB_Party, (byte)1, 11, LXEventType.LX_2NB_PartyRestore, (byte)1));
            eventsMonitoring.Add(new event_info(GetLabel("Offhook"), LocalResource.Zalaczone, LocalResource.Wylaczone, (uint)3859, 16, LXEventType.LX_2NB_PhoneLine, (byte)1, 17, LXEventType.LX_2NB_PhoneLineRestore, (byte)1));
            eventsMonitoring.Add(new event_info(GetLabel("OffhookIdle"), LocalResource.Zalaczone, LocalResource.Wylaczone, (uint)3859, 18, LXEventType.LX_2NB_PhoneLine, (byte)2, 19, LXEventType.LX_2NB_PhoneLineRestore, (byte)2));
            // The four lock entries share value 3865 and the LX_2NB_IO_Disable pair, with bytes 1
            // to 4 and numbers 20 to 27.
            eventsMonitoring.Add(new event_info(GetLabel("InputLock1"), LocalResource.Zalaczone, LocalResource.Wylaczone, (uint)3865, 20, LXEventType.LX_2NB_IO_Disable, (byte)1, 21, LXEventType.LX_2NB_IO_DisableRestore, (byte)1));
            eventsMonitoring.Add(new event_info(GetLabel("InputLock2"), LocalResource.Zalaczone, LocalResource.Wylaczone, (uint)3865, 22, LXEventType.LX_2NB_IO_Disable, (byte)2, 23, LXEventType.LX_2NB_IO_DisableRestore, (byte)2));
            eventsMonitoring.Add(new event_info(GetLabel("InputLock3"), LocalResource.Zalaczone, LocalResource.Wylaczone, (uint)3865, 24, LXEventType.LX_2NB_IO_Disable, (byte)3, 25, LXEventType.LX_2NB_IO_DisableRestore, (byte)3));
            eventsMonitoring.Add(new event_info(GetLabel("InputLock4"), LocalResource.Zalaczone, LocalResource.Wylaczone, (uint)3865, 26, LXEventType.LX_2NB_IO_Disable, (byte)4, 27, LXEventType.LX_2NB_IO_DisableRestore, (byte)4));
            // The loop runs for i = 1 to 4 and replaces "{0}" in the label with i. For i = 1 the
            // numbers are 47 and 51, and for i = 4 they are 50 and 54, so the first numbers fill
            // 47 to 50 and the second numbers fill 51 to 54.
            for (byte i = 1; i < 5; ++i)
                eventsMonitoring.Add(new event_info(((Functions.GetLabel("InputTamper")).Replace("{0}", i == 0 ? LocalResource.Tamper : i.ToString())), LocalResource.Zalaczone, LocalResource.Wylaczone, (uint)3865, 47 + i - 1, LXEventType.LX_2NB_TamperInput, i, 51 + i - 1, LXEventType.LX_2NB_TamperInputRestore, i));
            // This entry reuses the LX_2NB_InService pair; byte 2 keeps it apart from Service
            // (byte 9) and Jamming (byte 8).
            eventsMonitoring.Add(new event_info(GetLabel("IncomingDataCall"), LocalResource.Naruszenie, LocalResource.Powrot, (uint)0x10, 58, LXEventType.LX_2NB_InService, (byte)2, 59, LXEventType.LX_2NB_InServiceRestore, (byte)2));
            eventsMonitoring.Add(new event_info(GetLabel("lblMonitInputLimitSMS"), LocalResource.Zalaczone, LocalResource.Wylaczone, (uint)3859, 36, LXEventType.LX_2NB_SMS_Limit, (byte)0, 37, LXEventType.LX_2NB_SMS_LimitRestore, (byte)0));
            // Where there is no separate second event, the second group repeats the first number
            // (41 here) and carries LXEventType.END, but the byte is still copied.
            eventsMonitoring.Add(new event_info(GetLabel("lblMonitInputCfgChange"), LocalResource.Naruszenie, LocalResource.Powrot, (uint)3857, 41, LXEventType.LX_2NB_DeviceConfigChange, (byte)4, 41, LXEventType.END, (byte)4));
            eventsMonitoring.Add(new event_info(GetLabel("lblMonitInputCLIP"), LocalResource.Naruszenie, LocalResource.Powrot, (uint)3857, 42, LXEventType.LX_2NB_DeviceConfigChange, (byte)5, 42, LXEventType.END, (byte)5));
            // This longer constructor takes four extra strings after the state texts. GSM and
            // SMSChannel fill the second and fourth, and Startup fills the first and third.
            eventsMonitoring.Add(new event_info(GetLabel("GSM"), LocalResource.Zalaczone, LocalResource.Wylaczone,
                "", "130500997", "", "FA997", (uint)65560, 28, LXEventType.LX_2NB_GSM_ChannelFail, (byte)0, 29, LXEventType.LX_2NB_GSM_ChannelFailRestore, (byte)0));
            eventsMonitoring.Add(new event_info(GetLabel("GPRSChannel"), LocalResource.Zalaczone, LocalResource.Wylaczone, (uint)65560, 30, LXEventType.LX_2NB_GSM_ChannelFail, (byte)1, 31, LXEventType.LX_2NB_GSM_ChannelFailRestore, (byte)1));
            eventsMonitoring.Add(new event_info(GetLabel("Server"), LocalResource.Zalaczone, LocalResource.Wylaczone, (uint)65560, 32, LXEventType.LX_2NB_GSM_ChannelFail, (byte)2, 33, LXEventType.LX_2NB_GSM_ChannelFailRestore, (byte)2));
            eventsMonitoring.Add(new event_info(GetLabel("SMSChannel"), LocalResource.Zalaczone, LocalResource.Wylaczone,
                "", "130500998", "", "FA998", (uint)65560, 34, LXEventType.LX_2NB_GSM_ChannelFail, (byte)3, 35, LXEventType.LX_2NB_GSM_ChannelFailRestore, (byte)3));
            // Startup, TimeUpdate and ModemReset use the same number and LX_2NB_GSM_Ringing in
            // both groups and differ by byte: 0, 1 and 3. The watchdog entries at the end add 6
            // and 7.
            eventsMonitoring.Add(new event_info(GetLabel("Startup"), LocalResource.Zalaczone, LocalResource.Wylaczone,
                "130500999", "", "FF999", "", (uint)25, 38,  LXEventType.LX_2NB_GSM_Ringing, (byte)0, 38, LXEventType.LX_2NB_GSM_Ringing, (byte)0));
            eventsMonitoring.Add(new event_info(GetLabel("TimeUpdate"), LocalResource.Zalaczone, LocalResource.Wylaczone,
                (uint)3865, 39 , LXEventType.LX_2NB_GSM_Ringing, (byte)1, 39, LXEventType.LX_2NB_GSM_Ringing, (byte)1));
            eventsMonitoring.Add(new event_info(GetLabel("ModemReset"), LocalResource.Zalaczone, LocalResource.Wylaczone,
                (uint)24, 40,  LXEventType.LX_2NB_GSM_Ringing, (byte)3, 40, LXEventType.LX_2NB_GSM_Ringing, (byte)3));
            // TestMessage is the only entry whose numbers lie outside 0 to 63 (both are -2) and
            // whose two types are both END.
            eventsMonitoring.Add(new event_info(GetLabel("TestMessage"), LocalResource.Zalaczone, LocalResource.Wylaczone,
                (uint)4, -2, LXEventType.END, (byte)0, -2, LXEventType.END, (byte)0));
            eventsMonitoring.Add(new event_info(GetLabel("Jamming"), LocalResource.Zalaczone, LocalResource.Wylaczone, (uint)0x15, 43, LXEventType.LX_2NB_InService, (byte)8,
                44, LXEventType.LX_2NB_InServiceRestore, (byte)8));
            // The LX_2NB_DeviceConfigChange entries use bytes 4, 5, 15, 16 and 17 across this
            // table, always with END as the second type.
            eventsMonitoring.Add(new event_info(GetLabel("lblMonitInputCfgChangeStart"), LocalResource.Naruszenie, LocalResource.Powrot, (uint)3857, 55, LXEventType.LX_2NB_DeviceConfigChange, (byte)15, 55, LXEventType.END, (byte)15));
            eventsMonitoring.Add(new event_info(GetLabel("lblMonitInputFirmwareUpgradeStart"), LocalResource.Naruszenie, LocalResource.Powrot, (uint)3857, 56, LXEventType.LX_2NB_DeviceConfigChange, (byte)16, 56, LXEventType.END, (byte)16));
            eventsMonitoring.Add(new event_info(GetLabel("lblMonitInputFirmwareChanged"), LocalResource.Naruszenie, LocalResource.Powrot, (uint)3857, 57, LXEventType.LX_2NB_DeviceConfigChange, (byte)17, 57, LXEventType.END, (byte)17));
            // The pilot entries continue the LX_2NB_Input1 bytes after Input1 to Input4 (5 and 6),
            // but they have only one number and END as the second type.
            eventsMonitoring.Add(new event_info(GetLabel("input5Pilot"), LocalResource.Naruszenie, LocalResource.Powrot, (uint)3857, 60, LXEventType.LX_2NB_Input1, (byte)5, 60, LXEventType.END, (byte)5));
            eventsMonitoring.Add(new event_info(GetLabel("input6Pilot"), LocalResource.Naruszenie, LocalResource.Powrot, (uint)3857, 61, LXEventType.LX_2NB_Input1, (byte)6, 61, LXEventType.END, (byte)6));
            eventsMonitoring.Add(new event_info(GetLabel("GSM_WATCHDOG"), LocalResource.Zalaczone, LocalResource.Wylaczone, (uint)3841, 62, LXEventType.LX_2NB_GSM_Ringing, (byte)6, 62, LXEventType.LX_2NB_GSM_Ringing, (byte)6));
            eventsMonitoring.Add(new event_info(GetLabel("GPRS_WATCHDOG"), LocalResource.Zalaczone, LocalResource.Wylaczone, (uint)3841, 63, LXEventType.LX_2NB_GSM_Ringing, (byte)7, 63, LXEventType.LX_2NB_GSM_Ringing, (byte)7));

            // The caller receives the list in the order built above.
            return eventsMonitoring;
        }
    }
}
