/*
 * Builds the monitoring event table for one device model as an ArrayList of event_info entries and
 * returns it, appended in a fixed order. Most entries are single constructor calls with literal
 * values. The module tamper entries come from a loop that steps their numbers, and one entry is
 * added only when the passed device model reports LTE. Each entry pairs a first number,
 * LXEventType and byte with a second set. Several LXEventType values are shared by more than one
 * entry and told apart by that byte.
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
    /// Declares no fields, so GetEvents depends only on its arguments and on the labels it looks
    /// up.
    /// </summary>
    class MonitoringEvents_LX20B : MonitoringEvents
    {
        /// <summary>
        /// Each call builds and returns a new ArrayList. The entry count is fixed except for the
        /// one LTE-dependent entry, which makes the list one longer when deviceModel.Has.LTE is
        /// true.
        /// </summary>
        public override ArrayList GetEvents(IDeviceModel deviceModel, CultureInfo cul)
        {
            ArrayList devEvents = new ArrayList();

			// No other entry in this table reuses the numbers 61 and 62. The only repeated numbers
			// are inside single entries that give the same number to both halves.
			devEvents.Add( new event_info(GetLabel("Service"), Resources.LocalResource.Naruszenie, Resources.LocalResource.Powrot, 0x00000f11u, 61, LXEventType.ServiceOn, 0x09, 62, LXEventType.ServiceOff, 0x09)); 
			// The five input entries take consecutive pairs 0/1, 2/3 and so on up to 8/9. Each
			// uses its input index 1 to 5 as the byte for both the On and Off types.
			devEvents.Add( new event_info(GetLabel("Input1"), Resources.LocalResource.Naruszenie, Resources.LocalResource.Powrot, 0x00001f13u, 0, LXEventType.InputMonitorOn, 0x01,  1, LXEventType.InputMonitorOff, 0x01));
			devEvents.Add( new event_info(GetLabel("Input2"), Resources.LocalResource.Naruszenie, Resources.LocalResource.Powrot, 0x00001f13u, 2, LXEventType.InputMonitorOn, 0x02,  3, LXEventType.InputMonitorOff, 0x02));
			devEvents.Add( new event_info(GetLabel("Input3"), Resources.LocalResource.Naruszenie, Resources.LocalResource.Powrot, 0x00001f13u, 4, LXEventType.InputMonitorOn, 0x03,  5, LXEventType.InputMonitorOff, 0x03));
			devEvents.Add( new event_info(GetLabel("Input4"), Resources.LocalResource.Naruszenie, Resources.LocalResource.Powrot, 0x00001f13u, 6, LXEventType.InputMonitorOn, 0x04,  7, LXEventType.InputMonitorOff, 0x04));
			devEvents.Add( new event_info(GetLabel("Input5"), Resources.LocalResource.Naruszenie, Resources.LocalResource.Powrot, 0x00001f13u, 8, LXEventType.InputMonitorOn, 0x05,  9, LXEventType.InputMonitorOff, 0x05));
            
            // idx is the module index, used as the byte in both halves; idOn and idOff hold the
            // numbers for the first pass.
            byte idx = 1;
            byte idOn = 64, idOff = 65;

            // Runs five times, for idx 1 to 5. idOn takes 64, 66, 68, 70, 72 and idOff takes 65,
            // 67, 69, 71, 73, so each module gets an even/odd pair.
            while (idx <= 5)
            {
                // The {0} placeholder in the label is replaced with idx as text, giving the digits
                // 1 to 5 in this loop.
                devEvents.Add(new event_info(Functions.GetLabel("InputTamper").Replace("{0}", idx == 0 ? Resources.LocalResource.Tamper : idx.ToString()), Resources.LocalResource.Zalaczone, Resources.LocalResource.Wylaczone,
                    0x00000f1bu, idOn, LXEventType.ModuleTamperOn, idx, idOff, LXEventType.ModuleTamperOff, idx));

                idx++;
                // The byte casts are needed because byte plus int yields int. Values stay far
                // below 255: the last pass leaves idOn at 74 and idOff at 75. The
                // configuration-change-start and firmware-upgrade-start entries below use those
                // same two numbers, so a sixth pass would duplicate them.
                idOn = (byte)(idOn + 2);
                idOff = (byte)(idOff + 2);
            }

			// The power and battery entries put PowerSupplyMonitorOff in the first half and On in
			// the second. Their bytes 0x00 and 0x01 separate them from the other
			// PowerSupplyMonitor entries, which use 0x02, 0x04 and 0x05.
			devEvents.Add( new event_info(GetLabel("Zasilanie"), Resources.LocalResource.Zanik, Resources.LocalResource.Powrot, 0x00001f13u, 18, LXEventType.PowerSupplyMonitorOff, 0x00, 19, LXEventType.PowerSupplyMonitorOn, 0x00)); // Naruszenie - Zasilanie
			devEvents.Add( new event_info(GetLabel("Akumulator"), Resources.LocalResource.Zanik, Resources.LocalResource.Powrot, 0x00001f13u, 20, LXEventType.PowerSupplyMonitorOff, 0x01, 21, LXEventType.PowerSupplyMonitorOn, 0x01)); // Naruszenie - Akumulator
			// The two output entries take numbers 14 to 17 and bytes 0x01 and 0x02.
			devEvents.Add( new event_info(GetLabel("Output1LX20B"), Resources.LocalResource.Zalaczone, Resources.LocalResource.Wylaczone, 0x00100f13u, 14, LXEventType.OutputMonitorOn, 0x01, 15, LXEventType.OutputMonitorOff, 0x01)); // Zalaczone - Output 1
			devEvents.Add( new event_info(GetLabel("Output2LX20B"), Resources.LocalResource.Zalaczone, Resources.LocalResource.Wylaczone, 0x00100f13u, 16, LXEventType.OutputMonitorOn, 0x02, 17, LXEventType.OutputMonitorOff, 0x02)); // Zalaczone - Output 2
			// The partition entries take their state texts from GetLabel rather than
			// Resources.LocalResource, with numbers 10 to 13 and bytes 0x00 and 0x01.
			devEvents.Add( new event_info(GetLabel("Partycja1"), GetLabel("Arm"), GetLabel("Disarm"), 0x00001f1bu, 10, LXEventType.PartitionArm, 0x00, 11, LXEventType.PartitionDisarm, 0x00)); // Alarm - Partycja 1
			devEvents.Add( new event_info(GetLabel("Partycja2"), GetLabel("Arm"), GetLabel("Disarm"), 0x00001f1bu, 12, LXEventType.PartitionArm, 0x01, 13, LXEventType.PartitionDisarm, 0x01)); // Alarm - Partycja 2
			// Three entries here share RS232TestsError and RS232TestsOK, distinguished only by the
			// bytes 0x00, 0x01 and 0x02.
			devEvents.Add( new event_info(GetLabel("RS232Tests"), Resources.LocalResource.Zanik, Resources.LocalResource.Powrot, 0x00000f13u, 24, LXEventType.RS232TestsError, 0x00, 25, LXEventType.RS232TestsOK, 0x00)); // Zanik - Testy RS-232
			// The phone line entry reuses the PowerSupplyMonitor types and takes byte 0x02.
			devEvents.Add( new event_info(GetLabel("btnTabPhoneLine"), Resources.LocalResource.Zanik, Resources.LocalResource.Powrot, 0x00000f13u, 22, LXEventType.PowerSupplyMonitorOff, 0x02, 23, LXEventType.PowerSupplyMonitorOn, 0x02)); // Zanik - Linia telefoniczna
			devEvents.Add( new event_info(GetLabel("Offhook"), Resources.LocalResource.Zalaczone, Resources.LocalResource.Wylaczone, 0x00000f13u, 26, LXEventType.RS232TestsError, 0x01, 27, LXEventType.RS232TestsOK, 0x01)); // Zalaczone - Zdejmij sluchawke
			devEvents.Add( new event_info(GetLabel("OffhookIdle"), Resources.LocalResource.Zalaczone, Resources.LocalResource.Wylaczone, 0x00000f13u, 28, LXEventType.RS232TestsError, 0x02, 29, LXEventType.RS232TestsOK, 0x02)); // Zalaczone - Uszkodzenie sluchawki
			// The five input lock entries take numbers 30 to 39 and bytes 0x01 to 0x05, the same
			// bytes as the input entries above but with InputLockMonitor types.
			devEvents.Add( new event_info(GetLabel("InputLock1"), Resources.LocalResource.Zalaczone, Resources.LocalResource.Wylaczone, 0x00000f19u, 30, LXEventType.InputLockMonitorOn, 0x01, 31, LXEventType.InputLockMonitorOff, 0x01)); // Zalaczone - Zablokowane Wejscie 1
			devEvents.Add( new event_info(GetLabel("InputLock2"), Resources.LocalResource.Zalaczone, Resources.LocalResource.Wylaczone, 0x00000f19u, 32, LXEventType.InputLockMonitorOn, 0x02, 33, LXEventType.InputLockMonitorOff, 0x02)); // Zalaczone - Zablokowane Wejscie 2
			devEvents.Add( new event_info(GetLabel("InputLock3"), Resources.LocalResource.Zalaczone, Resources.LocalResource.Wylaczone, 0x00000f19u, 34, LXEventType.InputLockMonitorOn, 0x03, 35, LXEventType.InputLockMonitorOff, 0x03)); // Zalaczone - Zablokowane Wejscie 3
			devEvents.Add( new event_info(GetLabel("InputLock4"), Resources.LocalResource.Zalaczone, Resources.LocalResource.Wylaczone, 0x00000f19u, 36, LXEventType.InputLockMonitorOn, 0x04, 37, LXEventType.InputLockMonitorOff, 0x04)); // Zalaczone - Zablokowane Wejscie 4
			devEvents.Add( new event_info(GetLabel("InputLock5"), Resources.LocalResource.Zalaczone, Resources.LocalResource.Wylaczone, 0x00000f19u, 38, LXEventType.InputLockMonitorOn, 0x05, 39, LXEventType.InputLockMonitorOff, 0x05));// Zalaczone - Zablokowane Wejscie 5
			devEvents.Add( new event_info(GetLabel("lblMonitInputLimitSMS"), Resources.LocalResource.Zalaczone, Resources.LocalResource.Wylaczone,0x00000f13u, 52, LXEventType.SMSLimitOn, 0x00, 53, LXEventType.SMSLimitOff, 0x00));
			// Both halves carry the same number 57, type and byte, so this entry maps one number
			// rather than a pair. The next entry and those numbered 54, 55, 56 and 81 to 84 follow
			// the same pattern.
			devEvents.Add( new event_info(GetLabel("lblMonitInputCfgChange"), Resources.LocalResource.Naruszenie, Resources.LocalResource.Powrot, 0x00000f11u, 57, LXEventType.ConfigurationChanged, 0x04, 57, LXEventType.ConfigurationChanged, 0x04));
			devEvents.Add( new event_info(GetLabel("lblMonitInputCLIP"), Resources.LocalResource.Naruszenie, Resources.LocalResource.Powrot, 0x00000f11u, 58, LXEventType.ConfigurationChanged, 0x05, 58, LXEventType.ConfigurationChanged, 0x05));

			// This overload takes four extra strings between the state texts and the hex value;
			// here the first and third are empty. Only the GSM, SMS and Startup entries in this
			// table use it.
			devEvents.Add( new event_info(GetLabel("GSM"), Resources.LocalResource.Zalaczone, Resources.LocalResource.Wylaczone, "", "130500997", "", "FA997", 0x00010f19u, 40, LXEventType.ModemChannelOn, 0x00, 41, LXEventType.ModemChannelOff, 0x00)); // Zalaczone - Kanal GSM
			devEvents.Add( new event_info(GetLabel("GPRSChannel"), Resources.LocalResource.Zalaczone, Resources.LocalResource.Wylaczone, 0x00010f19u, 42, LXEventType.ModemChannelOn, 0x01, 43, LXEventType.ModemChannelOff, 0x01)); // Zalaczone - Kanal GPRS
			devEvents.Add( new event_info(GetLabel("Server"), Resources.LocalResource.Zalaczone, Resources.LocalResource.Wylaczone, 0x00010f19u, 44, LXEventType.ModemChannelOn, 0x02, 45, LXEventType.ModemChannelOff, 0x02)); // Zalaczone - Serwera
			devEvents.Add( new event_info(GetLabel("SMSChannel"), Resources.LocalResource.Zalaczone, Resources.LocalResource.Wylaczone, "", "130500998", "", "FA998", 0x00010f19u, 46, LXEventType.ModemChannelOn, 0x03, 47, LXEventType.ModemChannelOff, 0x03)); // Zalaczone - Kanal SMS
            // Startup fills the first and third of the four strings and leaves the second and
            // fourth empty, the opposite of the GSM and SMS entries.
            devEvents.Add(new event_info(GetLabel("Startup"), Resources.LocalResource.Zalaczone, Resources.LocalResource.Wylaczone, "130500999", "", "FF999", "", 0x00000f19u, 54, LXEventType.ConfigurationChanged, 0x00, 54, LXEventType.ConfigurationChanged, 0x00));
            devEvents.Add(new event_info(GetLabel("TimeUpdate"), Resources.LocalResource.Zalaczone, Resources.LocalResource.Wylaczone, 0x00000f19u, 55, LXEventType.ConfigurationChanged, 0x01, 55, LXEventType.ConfigurationChanged, 0x01));
            devEvents.Add(new event_info(GetLabel("ModemReset"), Resources.LocalResource.Zalaczone, Resources.LocalResource.Wylaczone, 0x00000f19u, 56, LXEventType.ConfigurationChanged, 0x03, 56, LXEventType.ConfigurationChanged, 0x03));

            // TestMessage gives -2 to both halves and LXEventType.None to both types. These are
            // the only negative numbers in this table.
            devEvents.Add(new event_info(GetLabel("TestMessage"), Resources.LocalResource.Zalaczone, Resources.LocalResource.Wylaczone, 0x00000004u, -2,  LXEventType.None, 0x00, -2, LXEventType.None, 0x00));
            // Jamming shares ServiceOn and ServiceOff with the Service entry and is told apart by
            // byte 0x08 against 0x09.
            devEvents.Add(new event_info(GetLabel("Jamming"), Resources.LocalResource.Zalaczone, Resources.LocalResource.Wylaczone, 0x00000015u, 59, LXEventType.ServiceOn, 0x08, 60, LXEventType.ServiceOff, 0x08));

			// These three entries keep one number in both halves but set the second type to
			// LXEventType.None instead of repeating ConfigurationChanged. Bytes 0x0F, 0x10 and
			// 0x11 keep them apart from the other ConfigurationChanged entries.
			devEvents.Add( new event_info(GetLabel("lblMonitInputCfgChangeStart"), Resources.LocalResource.Naruszenie, Resources.LocalResource.Powrot, 0x00000f11u, 74, LXEventType.ConfigurationChanged, 0x0F, 74, LXEventType.None, 0x0F));
			devEvents.Add( new event_info(GetLabel("lblMonitInputFirmwareUpgradeStart"), Resources.LocalResource.Naruszenie, Resources.LocalResource.Powrot, 0x00000f11u, 75, LXEventType.ConfigurationChanged, 0x10, 75, LXEventType.None, 0x10));
			devEvents.Add( new event_info(GetLabel("lblMonitInputFirmwareChanged"), Resources.LocalResource.Naruszenie, Resources.LocalResource.Powrot, 0x00000f11u, 76, LXEventType.ConfigurationChanged, 0x11, 76, LXEventType.None, 0x11));
			// Restore2G and Restore3G interleave their numbers: 48 and 49 go to the first halves,
			// 50 and 51 to the second.
			devEvents.Add( new event_info(GetLabel("Restore2G"), Resources.LocalResource.Zalaczone, Resources.LocalResource.Wylaczone, 0x00010011u, 48, LXEventType.ModemChannelOn, 0x07, 50, LXEventType.ModemChannelOff, 0x07));
			devEvents.Add( new event_info(GetLabel("Restore3G"), Resources.LocalResource.Zalaczone, Resources.LocalResource.Wylaczone, 0x00010011u, 49, LXEventType.ModemChannelOn, 0x08, 51, LXEventType.ModemChannelOff, 0x08));
			// This is the only conditional entry. When deviceModel.Has.LTE is false it is left out
			// and every later entry moves up one place in the returned list. Its numbers run
			// downward, 86 first and 85 second.
			if (deviceModel.Has.LTE)
			{
			    devEvents.Add( new event_info(GetLabel("Restore4G"), Resources.LocalResource.Zalaczone, Resources.LocalResource.Wylaczone, 0x00010011u, 86, LXEventType.ModemChannelOn, 0x09, 85, LXEventType.ModemChannelOff, 0x09));
			}
			// The two SIM connection entries take 77/79 and 78/80 with PowerSupplyMonitor types,
			// separated by bytes 0x04 and 0x05.
			devEvents.Add( new event_info(GetLabel("EventDualSIMConnectionErrorSIM1"), Resources.LocalResource.Zalaczone,  Resources.LocalResource.Wylaczone, 0x00010311u, 77, LXEventType.PowerSupplyMonitorOff, 0x04, 79, LXEventType.PowerSupplyMonitorOn, 0x04));
			devEvents.Add( new event_info(GetLabel("EventDualSIMConnectionErrorSIM2"), Resources.LocalResource.Zalaczone,  Resources.LocalResource.Wylaczone, 0x00010311u, 78, LXEventType.PowerSupplyMonitorOff, 0x05, 80, LXEventType.PowerSupplyMonitorOn, 0x05));
			devEvents.Add( new event_info(GetLabel("EventDualSIMSwitchToSIM1"), Resources.LocalResource.Zalaczone,  Resources.LocalResource.Wylaczone, 0x00000311u, 81, LXEventType.ConfigurationChanged, 0x16, 81, LXEventType.ConfigurationChanged, 0x16));
			devEvents.Add( new event_info(GetLabel("EventDualSIMSwitchToSIM2"), Resources.LocalResource.Zalaczone,  Resources.LocalResource.Wylaczone, 0x00000311u, 82, LXEventType.ConfigurationChanged, 0x17, 82, LXEventType.ConfigurationChanged, 0x17));
			// The two watchdog entries each use one number for both halves, 83 and 84, with
			// ConfigurationChanged bytes 0x06 and 0x07.
			devEvents.Add( new event_info(GetLabel("GSM_WATCHDOG"), Resources.LocalResource.Zalaczone, Resources.LocalResource.Wylaczone, 0x00000f01u, 83, LXEventType.ConfigurationChanged, 0x06, 83, LXEventType.ConfigurationChanged, 0x06));
			devEvents.Add( new event_info(GetLabel("GPRS_WATCHDOG"), Resources.LocalResource.Zalaczone, Resources.LocalResource.Wylaczone, 0x00000f01u, 84, LXEventType.ConfigurationChanged, 0x07, 84, LXEventType.ConfigurationChanged, 0x07));
			return devEvents;
        }
    }
}
