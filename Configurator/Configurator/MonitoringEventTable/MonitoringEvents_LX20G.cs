/*
 * Builds the monitoring event table for another device model as an ArrayList of event_info entries
 * and returns it, appended in a fixed order. Every entry is added whatever deviceModel reports, so
 * each call returns the same 43 entries in the same order. The three module tamper entries come
 * from a loop that derives their numbers from the index. Many entries use the longer event_info
 * overload with four extra strings. LXEventType values are reused across entries, with the
 * trailing byte telling them apart.
 */
using System;
using System.Globalization;
using Configurator.Devices.Events;
using System.Collections;
using Memory;
using Configurator.Logic.Device;

namespace Configurator.MonitoringEventTable
{
    /// <summary>
    /// Declares no fields, so each GetEvents call builds its result from the arguments and label
    /// lookups alone.
    /// </summary>
    class MonitoringEvents_LX20G : MonitoringEvents
    {
        /// <summary>
        /// Returns a new ArrayList each call. The numbers here differ from the other table for the
        /// same labels, so the numbering is specific to this model.
        /// </summary>
        public override ArrayList GetEvents(IDeviceModel deviceModel, CultureInfo cul)
        {
            ArrayList devEvents = new ArrayList();

            // Service uses 59 and 60 here, with the same byte 0x09 as the other table.
            devEvents.Add(new event_info(GetLabel("Service"), Resources.LocalResource.Naruszenie, Resources.LocalResource.Powrot, 0x00000f11u, 59, LXEventType.ServiceOn, 0x09, 60, LXEventType.ServiceOff, 0x09));
            // Both input entries fill all four extra strings. Their numbers start at 2 because 0
            // and 1 belong to the Tamper entry below.
            devEvents.Add(new event_info(GetLabel("Input1"), Resources.LocalResource.Naruszenie, Resources.LocalResource.Powrot, "114000999", "314000999", "BA999", "BH999", 0x00001f1bu, 2, LXEventType.InputMonitorOn, 0x01, 3, LXEventType.InputMonitorOff, 0x01));
			devEvents.Add( new event_info(GetLabel("Input2"), Resources.LocalResource.Naruszenie, Resources.LocalResource.Powrot, "112000999", "312000999", "PA999", "PH999", 0x00001f1bu, 4, LXEventType.InputMonitorOn, 0x02,  5, LXEventType.InputMonitorOff, 0x02));
			// Tamper reuses the InputMonitor types with byte 0x00, which separates it from the
			// inputs at 0x01 and 0x02.
			devEvents.Add( new event_info(GetLabel("Tamper"), Resources.LocalResource.Naruszenie, Resources.LocalResource.Powrot, 0x00001f1bu, 0, LXEventType.InputMonitorOn, 0x00,  1, LXEventType.InputMonitorOff, 0x00));
			// Power and battery put PowerSupplyMonitorOn first with the larger number (15 before
			// 14, 17 before 16). The other table orders these the opposite way, Off first.
			devEvents.Add( new event_info(GetLabel("Zasilanie"), Resources.LocalResource.Zanik, Resources.LocalResource.Powrot, "330100999", "130100999", "AT998", "AR998", 0x00011f1bu, 15, LXEventType.PowerSupplyMonitorOn, 0x00, 14, LXEventType.PowerSupplyMonitorOff, 0x00));

			devEvents.Add( new event_info(GetLabel("Akumulator"), Resources.LocalResource.Zanik, Resources.LocalResource.Powrot, "330200999", "130200999", "YT999", "YR999", 0x00011f1bu, 17, LXEventType.PowerSupplyMonitorOn, 0x01, 16, LXEventType.PowerSupplyMonitorOff, 0x01));
			devEvents.Add( new event_info(GetLabel("OutputSabotaz"), Resources.LocalResource.Zalaczone, Resources.LocalResource.Wylaczone, 0x00100f1bu, 10, LXEventType.OutputMonitorOn, 0x00, 11, LXEventType.OutputMonitorOff, 0x00)); // Zalaczone - Output 1
			devEvents.Add( new event_info(GetLabel("OutputDodatkowe"), Resources.LocalResource.Zalaczone, Resources.LocalResource.Wylaczone, "131200999", "331200999", "YP999", "YQ999", 0x00100f1bu, 12, LXEventType.OutputMonitorOn, 0x01, 13, LXEventType.OutputMonitorOff, 0x01)); // Zalaczone - Output 2
            // This third output takes 49 and 50 rather than continuing the 10 to 13 run, and uses
            // byte 0x02.
            devEvents.Add(new event_info(GetLabel("OutputDodatkowe2"), Resources.LocalResource.Zalaczone, Resources.LocalResource.Wylaczone, 0x00300f1bu, 49, LXEventType.OutputMonitorOn, 0x02, 50, LXEventType.OutputMonitorOff, 0x02));
			devEvents.Add( new event_info(GetLabel("Strefa1"), GetLabel("Arm"), GetLabel("Disarm"), 0x00001f1bu, 6, LXEventType.PartitionArm, 0x00, 7, LXEventType.PartitionDisarm, 0x00)); // Alarm - Partycja 1
			devEvents.Add( new event_info(GetLabel("Strefa2"), GetLabel("Arm"), GetLabel("Disarm"), 0x00001f1bu, 8, LXEventType.PartitionArm, 0x01, 9, LXEventType.PartitionDisarm, 0x01)); // Alarm - Partycja 2
			// RS232TestsOK comes first here with 21 and Error second with 20. The Offhook entries
			// below put Error first.
			devEvents.Add( new event_info(GetLabel("RS232Tests"), Resources.LocalResource.Zanik, Resources.LocalResource.Powrot, 0x00010f1bu, 21, LXEventType.RS232TestsOK, 0x00, 20, LXEventType.RS232TestsError, 0x00)); // Zanik - Testy RS-232
			devEvents.Add( new event_info(GetLabel("btnTabPhoneLine"), Resources.LocalResource.Zanik, Resources.LocalResource.Powrot, 0x00010f1bu, 19, LXEventType.PowerSupplyMonitorOn, 0x02, 18, LXEventType.PowerSupplyMonitorOff, 0x02)); // Zanik - Linia telefoniczna
	        devEvents.Add( new event_info(GetLabel("Offhook"), Resources.LocalResource.Zalaczone, Resources.LocalResource.Wylaczone, 0x00000f1bu, 22, LXEventType.RS232TestsError, 0x01, 23, LXEventType.RS232TestsOK, 0x01)); // Zalaczone - Zdejmij sluchawke
	        devEvents.Add( new event_info(GetLabel("OffhookIdle"), Resources.LocalResource.Zalaczone, Resources.LocalResource.Wylaczone, 0x00000f1bu, 24, LXEventType.RS232TestsError, 0x02, 25, LXEventType.RS232TestsOK, 0x02)); // Zalaczone - Uszkodzenie sluchawki
	        devEvents.Add( new event_info(GetLabel("InputLock1"), Resources.LocalResource.Zalaczone, Resources.LocalResource.Wylaczone, 0x00000f19u, 28, LXEventType.InputLockMonitorOn, 0x01, 29, LXEventType.InputLockMonitorOff, 0x01)); // Zalaczone - Zablokowane Wejscie 1
	        devEvents.Add( new event_info(GetLabel("InputLock2"), Resources.LocalResource.Zalaczone, Resources.LocalResource.Wylaczone, 0x00000f19u, 30, LXEventType.InputLockMonitorOn, 0x02, 31, LXEventType.InputLockMonitorOff, 0x02)); // Zalaczone - Zablokowane Wejscie 2
	        // The input lock tamper entry takes 26 and 27 with byte 0x00, ahead of the input locks
	        // at 28 to 31.
	        devEvents.Add( new event_info(GetLabel("InputLockTamper"), Resources.LocalResource.Zalaczone, Resources.LocalResource.Wylaczone, 0x00000f19u, 26, LXEventType.InputLockMonitorOn, 0x00, 27, LXEventType.InputLockMonitorOff, 0x00));

            // Runs for idx 0, 1 and 2, giving first numbers 61, 62, 63 and second numbers 64, 65,
            // 66. The casts are needed because 61 plus a byte is an int. For idx 0 the placeholder
            // receives the Tamper text; for 1 and 2 it receives the digit.
            for (byte idx = 0; idx < 3; idx++)
            {
                devEvents.Add(new event_info(Functions.GetLabel("InputTamper").Replace("{0}", idx == 0 ? Resources.LocalResource.Tamper : idx.ToString()), Resources.LocalResource.Zalaczone, Resources.LocalResource.Wylaczone,
                    0x00000f19u, (byte)(61 + idx), LXEventType.ModuleTamperOn, idx, (byte)(64 + idx), LXEventType.ModuleTamperOff, idx));
            }

			// The SMS limit entry fills only the first and third of the four strings.
			devEvents.Add( new event_info(GetLabel("lblMonitInputLimitSMS"), Resources.LocalResource.Zalaczone, Resources.LocalResource.Wylaczone, "190100999", "", "XX999", "", 0x00020f1bu, 42, LXEventType.SMSLimitOn, 0x00, 43, LXEventType.SMSLimitOff, 0x00));

			// These two entries use one number for both halves, 47 and 48, with
			// ConfigurationChanged bytes 0x04 and 0x05.
			devEvents.Add( new event_info(GetLabel("lblMonitInputCfgChange"), Resources.LocalResource.Naruszenie, Resources.LocalResource.Powrot, 0x00000f11u, 47, LXEventType.ConfigurationChanged, 0x04, 47, LXEventType.ConfigurationChanged, 0x04));
			devEvents.Add( new event_info(GetLabel("lblMonitInputCLIP"), Resources.LocalResource.Naruszenie, Resources.LocalResource.Powrot, 0x00000f11u, 48, LXEventType.ConfigurationChanged, 0x05, 48, LXEventType.ConfigurationChanged, 0x05));
			// The three call entries share ServiceOn and ServiceOff with bytes 0x01 to 0x03. First
			// numbers are 51 to 53 and second numbers 54 to 56. Incoming voice (53/56) is listed
			// before incoming data (52/55), so list order does not follow numbering.
			devEvents.Add( new event_info(GetLabel("OutgoingVoiceCall"), Resources.LocalResource.Naruszenie, Resources.LocalResource.Powrot, 0x00000010u, 51, LXEventType.ServiceOn, 0x01, 54, LXEventType.ServiceOff, 0x01));
			devEvents.Add( new event_info(GetLabel("IncomingVoiceCall"), Resources.LocalResource.Naruszenie, Resources.LocalResource.Powrot, 0x00000010u, 53, LXEventType.ServiceOn, 0x03, 56, LXEventType.ServiceOff, 0x03));
			devEvents.Add( new event_info(GetLabel("IncomingDataCall"), Resources.LocalResource.Naruszenie, Resources.LocalResource.Powrot, 0x00000010u, 52, LXEventType.ServiceOn, 0x02, 55, LXEventType.ServiceOff, 0x02));

			// The five channel entries take 32 to 41 in even/odd pairs, with ModemChannel bytes
			// 0x00 to 0x04.
			devEvents.Add( new event_info(GetLabel("GSM"), Resources.LocalResource.Zalaczone, Resources.LocalResource.Wylaczone, "", "130500997", "", "FA997", 0x00010f19u, 32, LXEventType.ModemChannelOn, 0x00, 33, LXEventType.ModemChannelOff, 0x00)); // Zalaczone - Kanal GSM
			devEvents.Add( new event_info(GetLabel("GPRSChannel"), Resources.LocalResource.Zalaczone, Resources.LocalResource.Wylaczone, 0x00010f19u, 34, LXEventType.ModemChannelOn, 0x01, 35, LXEventType.ModemChannelOff, 0x01)); // Zalaczone - Kanal GPRS
			devEvents.Add( new event_info(GetLabel("Server"), Resources.LocalResource.Zalaczone, Resources.LocalResource.Wylaczone, 0x00010f19u, 36, LXEventType.ModemChannelOn, 0x02, 37, LXEventType.ModemChannelOff, 0x02)); // Zalaczone - Serwera
			devEvents.Add( new event_info(GetLabel("SMSChannel"), Resources.LocalResource.Zalaczone, Resources.LocalResource.Wylaczone, "", "130500998", "", "FA998", 0x00010f19u, 38, LXEventType.ModemChannelOn, 0x03, 39, LXEventType.ModemChannelOff, 0x03)); // Zalaczone - Kanal SMS
	        devEvents.Add( new event_info(GetLabel("VoiceChannel"), Resources.LocalResource.Zalaczone, Resources.LocalResource.Wylaczone, 0x00010f19u, 40, LXEventType.ModemChannelOn, 0x04, 41, LXEventType.ModemChannelOff, 0x04)); // Zalaczone - Kanal Glosowy
	        devEvents.Add( new event_info(GetLabel("Startup"), Resources.LocalResource.Zalaczone, Resources.LocalResource.Wylaczone, "130500999", "", "FF999", "", 0x00000f19u, 44, LXEventType.ConfigurationChanged, 0x00, 44, LXEventType.ConfigurationChanged, 0x00));
			devEvents.Add( new event_info(GetLabel("TimeUpdate"), Resources.LocalResource.Zalaczone, Resources.LocalResource.Wylaczone, 0x00000f19u, 45, LXEventType.ConfigurationChanged, 0x01, 45, LXEventType.ConfigurationChanged, 0x01));
	        devEvents.Add( new event_info(GetLabel("ModemReset"), Resources.LocalResource.Zalaczone, Resources.LocalResource.Wylaczone, 0x00000f19u, 46, LXEventType.ConfigurationChanged, 0x03, 46, LXEventType.ConfigurationChanged, 0x03));
            // Two TestMessage entries share the label but differ in hex value and number. The
            // first, with -1, uses the four-string overload; the second, with -2, does not. These
            // are the only negative numbers here.
            devEvents.Add(new event_info(GetLabel("TestMessage"), Resources.LocalResource.Zalaczone, Resources.LocalResource.Wylaczone, "160100999", "160100999", "RP999", "", 0x00000008u, -1, LXEventType.None, 0x00, -1, LXEventType.None, 0x00));
			devEvents.Add( new event_info(GetLabel("TestMessage"), Resources.LocalResource.Zalaczone, Resources.LocalResource.Wylaczone, 0x00000004u, -2, LXEventType.None, 0x00, -2, LXEventType.None, 0x00));
            // Jamming is told apart from Service by byte 0x08 against 0x09, with numbers 57 and
            // 58.
            devEvents.Add(new event_info(GetLabel("Jamming"), Resources.LocalResource.Zalaczone, Resources.LocalResource.Wylaczone, 0x00000015u, 57, LXEventType.ServiceOn, 0x08, 58, LXEventType.ServiceOff, 0x08));

			// As in the other table, these three keep one number in both halves with
			// LXEventType.None as the second type, numbered 67 to 69 here.
			devEvents.Add( new event_info(GetLabel("lblMonitInputCfgChangeStart"), Resources.LocalResource.Naruszenie, Resources.LocalResource.Powrot, 0x00000f11u, 67, LXEventType.ConfigurationChanged, 0x0F, 67, LXEventType.None, 0x0F));
			devEvents.Add( new event_info(GetLabel("lblMonitInputFirmwareUpgradeStart"), Resources.LocalResource.Naruszenie, Resources.LocalResource.Powrot, 0x00000f11u, 68, LXEventType.ConfigurationChanged, 0x10, 68, LXEventType.None, 0x10));
			devEvents.Add( new event_info(GetLabel("lblMonitInputFirmwareChanged"), Resources.LocalResource.Naruszenie, Resources.LocalResource.Powrot, 0x00000f11u, 69, LXEventType.ConfigurationChanged, 0x11, 69, LXEventType.None, 0x11));
			// The watchdog entries use single numbers 70 and 71 with ConfigurationChanged bytes
			// 0x06 and 0x07.
			devEvents.Add( new event_info(GetLabel("GSM_WATCHDOG"), Resources.LocalResource.Zalaczone, Resources.LocalResource.Wylaczone, 0x00000f01u, 70, LXEventType.ConfigurationChanged, 0x06, 70, LXEventType.ConfigurationChanged, 0x06));
			devEvents.Add( new event_info(GetLabel("GPRS_WATCHDOG"), Resources.LocalResource.Zalaczone, Resources.LocalResource.Wylaczone, 0x00000f01u, 71, LXEventType.ConfigurationChanged, 0x07, 71, LXEventType.ConfigurationChanged, 0x07));
            return devEvents;
        }
    }

}
