/*
 * Builds the monitoring event table for one device model as an ArrayList of event_info entries,
 * overriding GetEvents from MonitoringEvents. Each entry joins a label, two state captions and a
 * number with two halves, and each half is an integer index, an LXEventType and a byte argument.
 * The list is built fresh on every call, and callers get the entries in the order they are added
 * here.
 */
namespace Configurator.MonitoringEventTable
{
    using System;
    using System.Collections;
    using System.Globalization;
    using Configurator.Devices.Events;
    using Configurator.Logic.Device;
    using global::Memory;

    /// <summary>
    /// Table for this model; it holds no state of its own, and all its data lives in GetEvents.
    /// </summary>
    internal class MonitoringEvents_LX1NB : MonitoringEvents
    {
        /// <summary>
        /// Each call returns a new list, so callers may change the result without touching later
        /// calls.
        /// </summary>
        public override ArrayList GetEvents(IDeviceModel deviceModel, CultureInfo cul)
        {
			ArrayList events = new ArrayList();

			// The usual entry layout is label, two state captions, a number, the first index, type
			// and byte, then the second index, type and byte. Here the indices are 43 and 44, and
			// both halves use 0x09.
			events.Add(new event_info(GetLabel("Service"),  Resources.LocalResource.Naruszenie, Resources.LocalResource.Powrot, 3857, 43, LXEventType.SERVICE_CALL_EVENT,                       0x09, 44,   LXEventType.SERVICE_RETURN_EVENT,              0x09));

			// The four input entries differ only in their indices and byte argument. For Input1
			// the indices are 0 and 1 with byte 0x01, and for Input4 they are 6 and 7 with byte
			// 0x04, so the byte equals the input number.
			events.Add(new event_info(GetLabel("Input1"),   Resources.LocalResource.Naruszenie,  Resources.LocalResource.Powrot, 7955, 0,  LXEventType.Input_Alarm, 0x01, 1,  LXEventType.Input_Alarm_Restore, 0x01));
			events.Add(new event_info(GetLabel("Input2"),   Resources.LocalResource.Naruszenie,  Resources.LocalResource.Powrot, 7955, 2,  LXEventType.Input_Alarm, 0x02, 3,  LXEventType.Input_Alarm_Restore, 0x02));
			events.Add(new event_info(GetLabel("Input3"),   Resources.LocalResource.Naruszenie,  Resources.LocalResource.Powrot, 7955, 4,  LXEventType.Input_Alarm, 0x03, 5,  LXEventType.Input_Alarm_Restore, 0x03));
			events.Add(new event_info(GetLabel("Input4"),   Resources.LocalResource.Naruszenie,  Resources.LocalResource.Powrot, 7955, 6,  LXEventType.Input_Alarm, 0x04, 7,  LXEventType.Input_Alarm_Restore, 0x04));

			// This entry puts index 17 with PowerFail_Alarm_Restore in the first half and index 16
			// with PowerFail_Alarm in the second half. Its number, 73491, is not used by any other
			// entry in this table.
			events.Add(new event_info(GetLabel("Zasilanie"), Resources.LocalResource.Zanik, Resources.LocalResource.Powrot, 73491, 17, LXEventType.PowerFail_Alarm_Restore, 0x00, 16, LXEventType.PowerFail_Alarm, 0x00));
			// The two output entries share 1052435 and are told apart by byte 0x00 or 0x01, with
			// indices 12/13 and 14/15.
			events.Add(new event_info(GetLabel("OutputSabotazPX200N"), Resources.LocalResource.Zalaczone, Resources.LocalResource.Wylaczone, 1052435, 12, LXEventType.OutputStatus_Change, 0x00, 13, LXEventType.OutputStatus_Change_Restore, 0x00));
			events.Add(new event_info(GetLabel("OutputRelay"), Resources.LocalResource.Zalaczone, Resources.LocalResource.Wylaczone, 1052435, 14, LXEventType.OutputStatus_Change, 0x01, 15, LXEventType.OutputStatus_Change_Restore, 0x01));

			// The partition captions come from GetLabel, not from Resources. The byte counts from
			// zero, so Partycja1 uses 0x00 and Partycja2 uses 0x01.
			events.Add(new event_info(GetLabel("Partycja1"), GetLabel("Arm"), GetLabel("Disarm"), 7963, 8, LXEventType.Arm, 0x00, 9, LXEventType.Disarm, 0x00));
			events.Add(new event_info(GetLabel("Partycja2"), GetLabel("Arm"), GetLabel("Disarm"), 7963, 10, LXEventType.Arm, 0x01, 11, LXEventType.Disarm, 0x01));
			
			// The input lock entries use indices 18 to 25 in consecutive pairs, and their byte
			// runs from 0x01 to 0x04, the same as the input entries.
			events.Add(new event_info(GetLabel("InputLock1"), Resources.LocalResource.Zalaczone, Resources.LocalResource.Wylaczone, 3865, 18, LXEventType.ActivateInputLock, 0x01, 19, LXEventType.ClearInputLock, 0x01));
			events.Add(new event_info(GetLabel("InputLock2"), Resources.LocalResource.Zalaczone, Resources.LocalResource.Wylaczone, 3865, 20, LXEventType.ActivateInputLock, 0x02, 21, LXEventType.ClearInputLock, 0x02));
			events.Add(new event_info(GetLabel("InputLock3"), Resources.LocalResource.Zalaczone, Resources.LocalResource.Wylaczone, 3865, 22, LXEventType.ActivateInputLock, 0x03, 23, LXEventType.ClearInputLock, 0x03));
			events.Add(new event_info(GetLabel("InputLock4"), Resources.LocalResource.Zalaczone, Resources.LocalResource.Wylaczone, 3865, 24, LXEventType.ActivateInputLock, 0x04, 25, LXEventType.ClearInputLock, 0x04));
			
			// The loop adds four tamper entries, with i running from 1 to 4.
			for (byte i = 1; i < 5; i++)
			{
				// The label takes the InputTamper text and replaces "{0}" with the decimal text of
				// i. The first index is 45 + i - 1 and the second is 49 + i - 1, so i = 1 gives 45
				// and 49, and i = 4 gives 48 and 52. The byte argument is i itself.
				events.Add(new event_info(
					Functions.GetLabel("InputTamper").Replace("{0}", (i == 0) ? Resources.LocalResource.Tamper : i.ToString()),
				   Resources.LocalResource.Zalaczone, Resources.LocalResource.Wylaczone, 3865, 45 + i - 1, LXEventType.ACTIVATE_TAMPER, i, 49 + i - 1, LXEventType.CLEAR_TAMPER, i));
			}

			// This entry reuses SERVICE_CALL_EVENT and SERVICE_RETURN_EVENT, the same types as the
			// Service entry. It is told apart by byte 0x02 instead of 0x09 and by indices 56 and
			// 57.
			events.Add(new event_info(GetLabel("IncomingDataCall"), Resources.LocalResource.Naruszenie,  Resources.LocalResource.Powrot, 16, 56, LXEventType.SERVICE_CALL_EVENT,  0x02, 57, LXEventType.SERVICE_RETURN_EVENT,  0x02));
			
			events.Add(new event_info(GetLabel("lblMonitInputLimitSMS"), Resources.LocalResource.Zalaczone,  Resources.LocalResource.Wylaczone, 3859, 34, LXEventType.LimitExceed_Change,  0x00, 35, LXEventType.LimitExceed_Change_Restore,  0x00));
			// In this entry and the next, both halves share one index (39, then 40) and one byte.
			// The first half uses MonitInputCfgChange and the second half uses
			// ConfigurationChange.
			events.Add(new event_info(GetLabel("lblMonitInputCfgChange"), Resources.LocalResource.Naruszenie, Resources.LocalResource.Powrot, 3857, 39, LXEventType.MonitInputCfgChange,              0x04, 39, LXEventType.ConfigurationChange,              0x04));
			events.Add(new event_info(GetLabel("lblMonitInputCLIP"),      Resources.LocalResource.Naruszenie, Resources.LocalResource.Powrot, 3857, 40, LXEventType.MonitInputCfgChange,              0x05, 40, LXEventType.ConfigurationChange,              0x05));
			
			// GSM and SMSChannel use the longer constructor overload, which takes four extra
			// strings before the number. In both of them only the second and fourth strings are
			// non-empty.
			events.Add(new event_info(GetLabel("GSM"),               Resources.LocalResource.Zalaczone, Resources.LocalResource.Wylaczone, "", "130500997", "", "FA997", 65560, 26, LXEventType.ChannelStatus_Change, 0x00, 27, LXEventType.ChannelStatus_Change_Restore,  0x00));
			events.Add(new event_info(GetLabel("GPRSChannel"),       Resources.LocalResource.Zalaczone,  Resources.LocalResource.Wylaczone, 65560, 28, LXEventType.ChannelStatus_Change,  0x01, 29, LXEventType.ChannelStatus_Change_Restore,  0x01));
			events.Add(new event_info(GetLabel("Server"),            Resources.LocalResource.Zalaczone,  Resources.LocalResource.Wylaczone, 65560, 30, LXEventType.ChannelStatus_Change,  0x02, 31, LXEventType.ChannelStatus_Change_Restore,  0x02));
			events.Add(new event_info(GetLabel("SMSChannel"),        Resources.LocalResource.Zalaczone, Resources.LocalResource.Wylaczone, "", "130500998", "", "FA998", 65560, 32, LXEventType.ChannelStatus_Change, 0x03, 33, LXEventType.ChannelStatus_Change_Restore,  0x03));
			
			// Startup also uses the longer overload, but its non-empty strings are the first and
			// third. Both halves are identical, with index 36 and byte 0x00.
			events.Add(new event_info(GetLabel("Startup"),     Resources.LocalResource.Zalaczone, Resources.LocalResource.Wylaczone, "130500999",   "",  "FF999",  "",  25, 36, LXEventType.MonitInputCfgChange,               0x00, 36, LXEventType.MonitInputCfgChange,  0x00));
			events.Add(new event_info(GetLabel("TimeUpdate"),  Resources.LocalResource.Zalaczone, Resources.LocalResource.Wylaczone, 3865, 37, LXEventType.MonitInputCfgChange,  0x01, 37, LXEventType.MonitInputCfgChange,  0x01));
			events.Add(new event_info(GetLabel("ModemReset"),  Resources.LocalResource.Zalaczone, Resources.LocalResource.Wylaczone, 24, 38, LXEventType.MonitInputCfgChange,  0x03, 38, LXEventType.MonitInputCfgChange,  0x03));
			// TestMessage uses -2 as both indices, which no other entry uses, and
			// ConfigurationChange with byte 0 in both halves.
			events.Add(new event_info(GetLabel("TestMessage"), Resources.LocalResource.Zalaczone, Resources.LocalResource.Wylaczone, 4, -2, LXEventType.ConfigurationChange, 0x0, -2, LXEventType.ConfigurationChange, 0x0));
			events.Add(new event_info(GetLabel("Jamming"),     Resources.LocalResource.Zalaczone, Resources.LocalResource.Wylaczone, 21, 41, LXEventType.SERVICE_CALL_EVENT, 0x08, 42, LXEventType.SERVICE_RETURN_EVENT, 0x08));
			events.Add(new event_info(GetLabel("lblMonitInputCfgChangeStart"), Resources.LocalResource.Naruszenie, Resources.LocalResource.Powrot, 3857, 53, LXEventType.MonitInputCfgChange,              0x0F, 53, LXEventType.ConfigurationChange,              0x0F));
			events.Add(new event_info(GetLabel("lblMonitInputFirmwareUpgradeStart"),  Resources.LocalResource.Naruszenie, Resources.LocalResource.Powrot, 3857, 54, LXEventType.MonitInputCfgChange,              0x10, 54, LXEventType.ConfigurationChange,              0x10));
			events.Add(new event_info(GetLabel("lblMonitInputFirmwareChanged"),  Resources.LocalResource.Naruszenie, Resources.LocalResource.Powrot, 3857, 55, LXEventType.MonitInputCfgChange,              0x11, 55, LXEventType.ConfigurationChange,              0x11));

			// Both watchdog entries repeat the same index and byte in each half, 58 with 0x06 and
			// 59 with 0x07. Across the whole table no index appears in two different entries.
			events.Add(new event_info(GetLabel("GSM_WATCHDOG"), Resources.LocalResource.Zalaczone, Resources.LocalResource.Wylaczone, 3841, 58, LXEventType.MonitInputCfgChange,  0x06, 58, LXEventType.MonitInputCfgChange,  0x06));
			events.Add(new event_info(GetLabel("GPRS_WATCHDOG"), Resources.LocalResource.Zalaczone, Resources.LocalResource.Wylaczone, 3841, 59, LXEventType.MonitInputCfgChange,  0x07, 59, LXEventType.MonitInputCfgChange,  0x07));


			// The list holds 43 entries: 39 added directly and 4 from the tamper loop.
			return events;
        }
    }
}
