/*
 * Builds the PX200N monitoring event table from scratch as a new ArrayList of event_info entries.
 * The class derives directly from MonitoringEvents, so no LX entries are included. Each entry ties
 * a localized label and two state texts to a value and two groups of number, LXEventType and byte.
 * Neither argument is read, and nothing is kept between calls. Most entry kinds match
 * MonitoringEvents_LX2NB but carry different numbers, and the table is wider, with eight inputs,
 * eight input locks, tamper and battery entries.
 */
using System.Collections;
using Memory;
using Configurator.Resources;
using Configurator.Devices.Events;
using Configurator.Logic.Device;
using System.Globalization;

namespace Configurator.MonitoringEventTable
{
    class MonitoringEvents_PX200N : MonitoringEvents
    {
        /// <summary>
        /// Adds 43 entries. Apart from TestMessage's -2, every number from 0 to 76 belongs to
        /// exactly one entry. Some entries repeat one number in both groups (50 to 54, 75 and 76).
        /// </summary>
        public override ArrayList GetEvents(IDeviceModel deviceModel, CultureInfo cul)
        {
            ArrayList eventsMonitoring = new ArrayList();

            // Value 0x1f13 equals the 7955 that the LX2NB table writes in decimal. Inputs 1 to 4
            // use numbers 2 to 9, while inputs 5 to 8 jump to 55 to 62, so the bytes run from 1 to
            // 8 without gaps but the numbers do not.
            eventsMonitoring.Add(new event_info(GetLabel("Input1"), LocalResource.Naruszenie, LocalResource.Powrot, (uint)0x1f13, 2, LXEventType.LX_2NB_Input1, (byte)1, 3, LXEventType.LX_2NB_Input1Restore, (byte)1));
            eventsMonitoring.Add(new event_info(GetLabel("Input2"), LocalResource.Naruszenie, LocalResource.Powrot, (uint)0x1f13, 4, LXEventType.LX_2NB_Input1, (byte)2, 5, LXEventType.LX_2NB_Input1Restore, (byte)2));
            eventsMonitoring.Add(new event_info(GetLabel("Input3"), LocalResource.Naruszenie, LocalResource.Powrot, (uint)0x1f13, 6, LXEventType.LX_2NB_Input1, (byte)3, 7, LXEventType.LX_2NB_Input1Restore, (byte)3));
            eventsMonitoring.Add(new event_info(GetLabel("Input4"), LocalResource.Naruszenie, LocalResource.Powrot, (uint)0x1f13, 8, LXEventType.LX_2NB_Input1, (byte)4, 9, LXEventType.LX_2NB_Input1Restore, (byte)4));
            eventsMonitoring.Add(new event_info(GetLabel("Input5"), LocalResource.Naruszenie, LocalResource.Powrot, (uint)0x1f13, 55, LXEventType.LX_2NB_Input1, (byte)5, 56, LXEventType.LX_2NB_Input1Restore, (byte)5));
            eventsMonitoring.Add(new event_info(GetLabel("Input6"), LocalResource.Naruszenie, LocalResource.Powrot, (uint)0x1f13, 57, LXEventType.LX_2NB_Input1, (byte)6, 58, LXEventType.LX_2NB_Input1Restore, (byte)6));
            eventsMonitoring.Add(new event_info(GetLabel("Input7"), LocalResource.Naruszenie, LocalResource.Powrot, (uint)0x1f13, 59, LXEventType.LX_2NB_Input1, (byte)7, 60, LXEventType.LX_2NB_Input1Restore, (byte)7));
            eventsMonitoring.Add(new event_info(GetLabel("Input8"), LocalResource.Naruszenie, LocalResource.Powrot, (uint)0x1f13, 61, LXEventType.LX_2NB_Input1, (byte)8, 62, LXEventType.LX_2NB_Input1Restore, (byte)8));
            // Tamper shares the input type pair, with byte 0 and numbers 0 and 1, which places it
            // just below Input1 in both byte and number.
            eventsMonitoring.Add(new event_info(GetLabel("Tamper"), LocalResource.Naruszenie, LocalResource.Powrot, (uint)0x1f13, 0, LXEventType.LX_2NB_Input1, (byte)0, 1, LXEventType.LX_2NB_Input1Restore, (byte)0));
            // Zasilanie and Akumulator give Powrot before Zanik, the reverse of LX2NB's Zasilanie.
            // They also put the higher number first: 19/18 and 21/20.
            eventsMonitoring.Add(new event_info(GetLabel("Zasilanie"), LocalResource.Powrot, LocalResource.Zanik, (uint)0x11f13, 19, LXEventType.LX_2NB_Power, (byte)0, 18, LXEventType.LX_2NB_PowerRestore, (byte)0));
            eventsMonitoring.Add(new event_info(GetLabel("Akumulator"), LocalResource.Powrot, LocalResource.Zanik, (uint)0x11f13, 21, LXEventType.LX_2NB_Power, (byte)1, 20, LXEventType.LX_2NB_PowerRestore, (byte)1));
            // The numbers are 71 and 72 here, whereas PX100N uses 69 and 70 for the same value
            // 0x3f05; in this table 69 and 70 belong to InputLock8.
            eventsMonitoring.Add(new event_info(GetLabel("VeryLowBatt"), LocalResource.Zalaczone, LocalResource.Wylaczone, (uint)0x3f05, 71, LXEventType.LX_2NB_PowerVeryLowBattery, 3, 72, LXEventType.LX_2NB_PowerVeryLowBatteryRestore, 3));
            // The two output entries share the LX_2NB_OutputSabotaz pair, told apart by bytes 0
            // and 1, with numbers 14 to 17.
            eventsMonitoring.Add(new event_info(GetLabel("OutputSabotazPX200N"), LocalResource.Zalaczone, LocalResource.Wylaczone, (uint)0x100f13, 14, LXEventType.LX_2NB_OutputSabotaz, (byte)0, 15, LXEventType.LX_2NB_OutputSabotazRestore, (byte)0));
            eventsMonitoring.Add(new event_info(GetLabel("OutputDodatkowePX200N"), LocalResource.Zalaczone, LocalResource.Wylaczone, (uint)0x100f13, 16, LXEventType.LX_2NB_OutputSabotaz, (byte)1, 17, LXEventType.LX_2NB_OutputSabotazRestore, (byte)1));

            // The two Strefa entries follow the same Arm/Disarm pattern as LX2NB's Partycja
            // entries, using numbers 10 to 13 and bytes 0 and 1.
            eventsMonitoring.Add(new event_info(GetLabel("Strefa1"), GetLabel("Arm"), GetLabel("Disarm"), (uint)7963, 10, LXEventType.LX_2NB_Party, (byte)0, 11, LXEventType.LX_2NB_PartyRestore, (byte)0));
            eventsMonitoring.Add(new event_info(GetLabel("Strefa2"), GetLabel("Arm"), GetLabel("Disarm"), (uint)7963, 12, LXEventType.LX_2NB_Party, (byte)1, 13, LXEventType.LX_2NB_PartyRestore, (byte)1));
            // RS232Tests carries LX_2NB_PhoneLineRestore in the first group and LX_2NB_PhoneLine
            // in the second, and its first number, 25, is above its second, 24.
            eventsMonitoring.Add(new event_info(GetLabel("RS232Tests"), LocalResource.Zanik, LocalResource.Powrot, (uint)0x10f13, 25, LXEventType.LX_2NB_PhoneLineRestore, (byte)0, 24, LXEventType.LX_2NB_PhoneLine, (byte)0));
            // This entry uses the LX_2NB_Power pair with byte 2, after Zasilanie (0) and
            // Akumulator (1), and it also puts the higher number first (23, then 22).
            eventsMonitoring.Add(new event_info(GetLabel("btnTabPhoneLine"), LocalResource.Powrot, LocalResource.Zanik, (uint)0x10f13, 23, LXEventType.LX_2NB_Power, (byte)2, 22, LXEventType.LX_2NB_PowerRestore, (byte)2));
            eventsMonitoring.Add(new event_info(GetLabel("Offhook"), LocalResource.Zalaczone, LocalResource.Wylaczone, (uint)3859, 26, LXEventType.LX_2NB_PhoneLine, (byte)1, 27, LXEventType.LX_2NB_PhoneLineRestore, (byte)1));
            eventsMonitoring.Add(new event_info(GetLabel("OffhookIdle"), LocalResource.Zalaczone, LocalResource.Wylaczone, (uint)3859, 28, LXEventType.LX_2NB_PhoneLine, (byte)2, 29, LXEventType.LX_2NB_PhoneLineRestore, (byte)2));
            // Locks 1 to 4 use numbers 32 to 39 and locks 5 to 8 use 63 to 70, with bytes 1 to 8.
            // InputLockTamper takes byte 0 and numbers 30 and 31.
            eventsMonitoring.Add(new event_info(GetLabel("InputLock1"), LocalResource.Zalaczone, LocalResource.Wylaczone, (uint)3865, 32, LXEventType.LX_2NB_IO_Disable, (byte)1, 33, LXEventType.LX_2NB_IO_DisableRestore, (byte)1));
            eventsMonitoring.Add(new event_info(GetLabel("InputLock2"), LocalResource.Zalaczone, LocalResource.Wylaczone, (uint)3865, 34, LXEventType.LX_2NB_IO_Disable, (byte)2, 35, LXEventType.LX_2NB_IO_DisableRestore, (byte)2));
            eventsMonitoring.Add(new event_info(GetLabel("InputLock3"), LocalResource.Zalaczone, LocalResource.Wylaczone, (uint)3865, 36, LXEventType.LX_2NB_IO_Disable, (byte)3, 37, LXEventType.LX_2NB_IO_DisableRestore, (byte)3));
            eventsMonitoring.Add(new event_info(GetLabel("InputLock4"), LocalResource.Zalaczone, LocalResource.Wylaczone, (uint)3865, 38, LXEventType.LX_2NB_IO_Disable, (byte)4, 39, LXEventType.LX_2NB_IO_DisableRestore, (byte)4));
            eventsMonitoring.Add(new event_info(GetLabel("InputLock5"), LocalResource.Zalaczone, LocalResource.Wylaczone, (uint)3865, 63, LXEventType.LX_2NB_IO_Disable, (byte)5, 64, LXEventType.LX_2NB_IO_DisableRestore, (byte)5));
            eventsMonitoring.Add(new event_info(GetLabel("InputLock6"), LocalResource.Zalaczone, LocalResource.Wylaczone, (uint)3865, 65, LXEventType.LX_2NB_IO_Disable, (byte)6, 66, LXEventType.LX_2NB_IO_DisableRestore, (byte)6));
            eventsMonitoring.Add(new event_info(GetLabel("InputLock7"), LocalResource.Zalaczone, LocalResource.Wylaczone, (uint)3865, 67, LXEventType.LX_2NB_IO_Disable, (byte)7, 68, LXEventType.LX_2NB_IO_DisableRestore, (byte)7));
            eventsMonitoring.Add(new event_info(GetLabel("InputLock8"), LocalResource.Zalaczone, LocalResource.Wylaczone, (uint)3865, 69, LXEventType.LX_2NB_IO_Disable, (byte)8, 70, LXEventType.LX_2NB_IO_DisableRestore, (byte)8));
            eventsMonitoring.Add(new event_info(GetLabel("InputLockTamper"), LocalResource.Zalaczone, LocalResource.Wylaczone, (uint)3865, 30, LXEventType.LX_2NB_IO_Disable, (byte)0, 31, LXEventType.LX_2NB_IO_DisableRestore, (byte)0));
            // The value here is 0x20f13, while LX2NB uses 3859 for the same label.
            eventsMonitoring.Add(new event_info(GetLabel("lblMonitInputLimitSMS"), LocalResource.Zalaczone, LocalResource.Wylaczone, (uint)0x20f13, 48, LXEventType.LX_2NB_SMS_Limit, (byte)0, 49, LXEventType.LX_2NB_SMS_LimitRestore, (byte)0));
            // Unlike LX2NB, these two entries repeat LX_2NB_DeviceConfigChange in the second group
            // instead of END, along with the same number and byte.
            eventsMonitoring.Add(new event_info(GetLabel("lblMonitInputCfgChange"), LocalResource.Naruszenie, LocalResource.Powrot, (uint)3857, 53, LXEventType.LX_2NB_DeviceConfigChange, (byte)4, 53, LXEventType.LX_2NB_DeviceConfigChange, (byte)4));
            eventsMonitoring.Add(new event_info(GetLabel("lblMonitInputCLIP"), LocalResource.Naruszenie, LocalResource.Powrot, (uint)3857, 54, LXEventType.LX_2NB_DeviceConfigChange, (byte)5, 54, LXEventType.LX_2NB_DeviceConfigChange, (byte)5));
            // The four channel entries share value 0x10f19, with bytes 0 to 3 and numbers 40 to
            // 47; LX2NB uses 65560 and 28 to 35 for them.
            eventsMonitoring.Add(new event_info(GetLabel("GSM"), LocalResource.Zalaczone, LocalResource.Wylaczone,
                "", "130500997", "", "FA997", (uint)0x10f19, 40, LXEventType.LX_2NB_GSM_ChannelFail, (byte)0, 41, LXEventType.LX_2NB_GSM_ChannelFailRestore, (byte)0));
            eventsMonitoring.Add(new event_info(GetLabel("GPRSChannel"), LocalResource.Zalaczone, LocalResource.Wylaczone, (uint)0x10f19, 42, LXEventType.LX_2NB_GSM_ChannelFail, (byte)1, 43, LXEventType.LX_2NB_GSM_ChannelFailRestore, (byte)1));
            eventsMonitoring.Add(new event_info(GetLabel("Server"), LocalResource.Zalaczone, LocalResource.Wylaczone, (uint)0x10f19, 44, LXEventType.LX_2NB_GSM_ChannelFail, (byte)2, 45, LXEventType.LX_2NB_GSM_ChannelFailRestore, (byte)2));
            eventsMonitoring.Add(new event_info(GetLabel("SMSChannel"), LocalResource.Zalaczone, LocalResource.Wylaczone,
                "", "130500998", "", "FA998", (uint)0x10f19, 46, LXEventType.LX_2NB_GSM_ChannelFail, (byte)3, 47, LXEventType.LX_2NB_GSM_ChannelFailRestore, (byte)3));
            // Startup, TimeUpdate and ModemReset all use value 3865 here, where LX2NB uses 25,
            // 3865 and 24, and they keep the same Ringing bytes 0, 1 and 3.
            eventsMonitoring.Add(new event_info(GetLabel("Startup"), LocalResource.Zalaczone, LocalResource.Wylaczone,
                "130500999", "", "FF999", "", (uint)3865, 50, LXEventType.LX_2NB_GSM_Ringing, (byte)0, 50, LXEventType.LX_2NB_GSM_Ringing, (byte)0));
            eventsMonitoring.Add(new event_info(GetLabel("TimeUpdate"), LocalResource.Zalaczone, LocalResource.Wylaczone,
                (uint)3865, 51, LXEventType.LX_2NB_GSM_Ringing, (byte)1, 51, LXEventType.LX_2NB_GSM_Ringing, (byte)1));
            eventsMonitoring.Add(new event_info(GetLabel("ModemReset"), LocalResource.Zalaczone, LocalResource.Wylaczone,
                (uint)3865, 52, LXEventType.LX_2NB_GSM_Ringing, (byte)3, 52, LXEventType.LX_2NB_GSM_Ringing, (byte)3));
            // This TestMessage entry matches LX2NB's: value 4, -2 for both numbers and END for
            // both types.
            eventsMonitoring.Add(new event_info(GetLabel("TestMessage"), LocalResource.Zalaczone, LocalResource.Wylaczone,
                (uint)4, -2, LXEventType.END, (byte)0, -2, LXEventType.END, (byte)0));
            // Jamming keeps byte 8 of the InService pair but takes numbers 73 and 74.
            eventsMonitoring.Add(new event_info(GetLabel("Jamming"), LocalResource.Zalaczone, LocalResource.Wylaczone, (uint)0x15, 73, LXEventType.LX_2NB_InService, (byte)8,
                74, LXEventType.LX_2NB_InServiceRestore, (byte)8));

            // The watchdog entries hold the two highest numbers, 75 and 76, each repeated in both
            // groups, with bytes 6 and 7.
            eventsMonitoring.Add(new event_info(GetLabel("GSM_WATCHDOG"), LocalResource.Zalaczone, LocalResource.Wylaczone, (uint)3841, 75, LXEventType.LX_2NB_GSM_Ringing, (byte)6, 75, LXEventType.LX_2NB_GSM_Ringing, (byte)6));
            eventsMonitoring.Add(new event_info(GetLabel("GPRS_WATCHDOG"), LocalResource.Zalaczone, LocalResource.Wylaczone, (uint)3841, 76, LXEventType.LX_2NB_GSM_Ringing, (byte)7, 76, LXEventType.LX_2NB_GSM_Ringing, (byte)7));

            // The caller receives the list in insertion order, not sorted by number.
            return eventsMonitoring;
        }
    }
}
