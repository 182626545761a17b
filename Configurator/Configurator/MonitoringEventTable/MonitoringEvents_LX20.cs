/*
 * Builds the monitoring event table for another device model as an ArrayList of event_info
 * entries, in the same layout used by the other MonitoringEvents overrides. Each entry pairs a
 * label and two state captions with a number and two halves, and each half is an integer index, an
 * LXEventType and a byte argument. Compared with the LX1NB table, most indices are shifted. This
 * table adds line, accumulator and tamper input entries, and its tamper loop starts at zero.
 */
namespace Configurator.MonitoringEventTable
{
    using System.Collections;
    using System.Globalization;
    using Configurator.Devices.Events;
    using Configurator.Logic.Device;
    using global::Memory;

    internal class MonitoringEvents_LX20 : MonitoringEvents
    {
        /// <summary>
        /// Returns a new list on every call, with entries in the order added. No two entries share
        /// an index, apart from -2, which TestMessage uses in both of its halves.
        /// </summary>
        public override ArrayList GetEvents(IDeviceModel deviceModel, CultureInfo cul)
        {
			ArrayList events = new ArrayList();

			// The Service entry uses indices 57 and 58 here, with byte 0x09 in both halves.
			events.Add(new event_info(GetLabel("Service"),  Resources.LocalResource.Naruszenie, Resources.LocalResource.Powrot, 3857, 57, LXEventType.SERVICE_CALL_EVENT,                       0x09, 58,   LXEventType.SERVICE_RETURN_EVENT,              0x09));

			// The inputs start at index 2, because indices 0 and 1 belong to the Tamper entry
			// below. Input1 uses 2 and 3, and Input4 uses 8 and 9, with the byte equal to the
			// input number.
			events.Add(new event_info(GetLabel("Input1"),   Resources.LocalResource.Naruszenie,  Resources.LocalResource.Powrot, 7955, 2,  LXEventType.Input_Alarm, 0x01, 3,  LXEventType.Input_Alarm_Restore, 0x01));
			events.Add(new event_info(GetLabel("Input2"),   Resources.LocalResource.Naruszenie,  Resources.LocalResource.Powrot, 7955, 4,  LXEventType.Input_Alarm, 0x02, 5,  LXEventType.Input_Alarm_Restore, 0x02));
			events.Add(new event_info(GetLabel("Input3"),   Resources.LocalResource.Naruszenie,  Resources.LocalResource.Powrot, 7955, 6,  LXEventType.Input_Alarm, 0x03, 7,  LXEventType.Input_Alarm_Restore, 0x03));
			events.Add(new event_info(GetLabel("Input4"),   Resources.LocalResource.Naruszenie,  Resources.LocalResource.Powrot, 7955, 8,  LXEventType.Input_Alarm, 0x04, 9,  LXEventType.Input_Alarm_Restore, 0x04));

			// Tamper shares the Input_Alarm types and the number 7955 with the inputs, and it is
			// told apart by byte 0x00.
			events.Add(new event_info(GetLabel("Tamper"), Resources.LocalResource.Naruszenie,  Resources.LocalResource.Powrot, 7955, 0,  LXEventType.Input_Alarm, 0x00, 1,  LXEventType.Input_Alarm_Restore, 0x00));
			// The power and accumulator entries share PowerFail_Alarm and are told apart by byte
			// 0x00 and 0x01. In both, the alarm half comes first.
			events.Add(new event_info(GetLabel("Zasilanie"), Resources.LocalResource.Zanik, Resources.LocalResource.Powrot, 7955, 18, LXEventType.PowerFail_Alarm, 0x00, 19, LXEventType.PowerFail_Alarm_Restore, 0x00));
			events.Add(new event_info(GetLabel("Akumulator"), Resources.LocalResource.Zanik, Resources.LocalResource.Powrot, 7955, 20, LXEventType.PowerFail_Alarm, 0x01, 21, LXEventType.PowerFail_Alarm_Restore, 0x01));
			events.Add(new event_info(GetLabel("OutputSabotaz"), Resources.LocalResource.Zalaczone, Resources.LocalResource.Wylaczone, 1052435, 14, LXEventType.OutputStatus_Change, 0x00, 15, LXEventType.OutputStatus_Change_Restore, 0x00));
			events.Add(new event_info(GetLabel("OutputDodatkowe"), Resources.LocalResource.Zalaczone, Resources.LocalResource.Wylaczone, 1052435, 16, LXEventType.OutputStatus_Change, 0x01, 17, LXEventType.OutputStatus_Change_Restore, 0x01));
			events.Add(new event_info(GetLabel("Strefa1"), GetLabel("Arm"), GetLabel("Disarm"), 7963, 10, LXEventType.Arm, 0x00, 11, LXEventType.Disarm, 0x00));
			events.Add(new event_info(GetLabel("Strefa2"), GetLabel("Arm"), GetLabel("Disarm"), 7963, 12, LXEventType.Arm, 0x01, 13, LXEventType.Disarm, 0x01));

			// The line entries mix types. RS232Tests, Offhook and OffhookIdle use
			// LineStatus_Change with bytes 0x00 to 0x02, while btnTabPhoneLine uses
			// PowerFail_Alarm with byte 0x02, continuing after power (0x00) and accumulator
			// (0x01).
			events.Add(new event_info(GetLabel("RS232Tests"), Resources.LocalResource.Zanik, Resources.LocalResource.Powrot, 3859, 24, LXEventType.LineStatus_Change, 0x00, 25, LXEventType.LineStatus_Change_Restore, 0x00));
			events.Add(new event_info(GetLabel("btnTabPhoneLine"), Resources.LocalResource.Zanik, Resources.LocalResource.Powrot, 3859, 22, LXEventType.PowerFail_Alarm, 0x02, 23, LXEventType.PowerFail_Alarm_Restore, 0x02));
			events.Add(new event_info(GetLabel("Offhook"), Resources.LocalResource.Zalaczone, Resources.LocalResource.Wylaczone, 3859, 26, LXEventType.LineStatus_Change, 0x01, 27, LXEventType.LineStatus_Change_Restore, 0x01));
			events.Add(new event_info(GetLabel("OffhookIdle"), Resources.LocalResource.Zalaczone, Resources.LocalResource.Wylaczone, 3859, 28, LXEventType.LineStatus_Change, 0x02, 29, LXEventType.LineStatus_Change_Restore, 0x02));

			// The input lock entries for inputs 1 to 4 use indices 32 to 39 in consecutive pairs,
			// with bytes 0x01 to 0x04.
			events.Add(new event_info(GetLabel("InputLock1"), Resources.LocalResource.Zalaczone, Resources.LocalResource.Wylaczone, 3865, 32, LXEventType.ActivateInputLock, 0x01, 33, LXEventType.ClearInputLock, 0x01));
			events.Add(new event_info(GetLabel("InputLock2"), Resources.LocalResource.Zalaczone, Resources.LocalResource.Wylaczone, 3865, 34, LXEventType.ActivateInputLock, 0x02, 35, LXEventType.ClearInputLock, 0x02));
			events.Add(new event_info(GetLabel("InputLock3"), Resources.LocalResource.Zalaczone, Resources.LocalResource.Wylaczone, 3865, 36, LXEventType.ActivateInputLock, 0x03, 37, LXEventType.ClearInputLock, 0x03));
			events.Add(new event_info(GetLabel("InputLock4"), Resources.LocalResource.Zalaczone, Resources.LocalResource.Wylaczone, 3865, 38, LXEventType.ActivateInputLock, 0x04, 39, LXEventType.ClearInputLock, 0x04));
			// The tamper input lock takes byte 0x00 and the lower pair, 30 and 31, and comes after
			// the numbered locks in list order.
			events.Add(new event_info(GetLabel("InputLockTamper"), Resources.LocalResource.Zalaczone, Resources.LocalResource.Wylaczone, 3865, 30, LXEventType.ActivateInputLock, 0x00, 31, LXEventType.ClearInputLock, 0x00));
			
			// The loop adds three tamper entries, with i running over 0, 1 and 2.
			for (byte i = 0; i < 3; i++)
			{
				// When i is 0, the "{0}" in the InputTamper text becomes the Resources Tamper
				// caption; otherwise it becomes the digit of i. The indices are 59 + i and 62 + i,
				// so i = 0 gives 59 and 62, and i = 2 gives 61 and 64. The byte is i.
				events.Add(new event_info(
					Functions.GetLabel("InputTamper").Replace("{0}", (i == 0) ? Resources.LocalResource.Tamper : i.ToString()),
				   Resources.LocalResource.Zalaczone, Resources.LocalResource.Wylaczone, 3865, 59 + i, LXEventType.ACTIVATE_TAMPER, i, 62 + i, LXEventType.CLEAR_TAMPER, i));
			}
			
			// The limit entry uses 134931 here, where the LX1NB table uses 3859 for the same
			// label.
			events.Add(new event_info(GetLabel("lblMonitInputLimitSMS"), Resources.LocalResource.Zalaczone,  Resources.LocalResource.Wylaczone, 134931, 48, LXEventType.LimitExceed_Change,  0x00, 49, LXEventType.LimitExceed_Change_Restore,  0x00));
			// In this entry and the next, both halves use MonitInputCfgChange with one shared
			// index and byte, 53 with 0x04 and then 54 with 0x05.
			events.Add(new event_info(GetLabel("lblMonitInputCfgChange"), Resources.LocalResource.Naruszenie, Resources.LocalResource.Powrot, 3857, 53, LXEventType.MonitInputCfgChange,              0x04, 53, LXEventType.MonitInputCfgChange,              0x04));
			events.Add(new event_info(GetLabel("lblMonitInputCLIP"),      Resources.LocalResource.Naruszenie, Resources.LocalResource.Powrot, 3857, 54, LXEventType.MonitInputCfgChange,              0x05, 54, LXEventType.MonitInputCfgChange,              0x05));
			
			// GSM and SMSChannel take the longer overload, with four strings before the number.
			// Only the second and fourth strings are non-empty, and all four channel entries share
			// 69401.
			events.Add(new event_info(GetLabel("GSM"),               Resources.LocalResource.Zalaczone, Resources.LocalResource.Wylaczone, "", "130500997", "", "FA997", 69401, 40, LXEventType.ChannelStatus_Change, 0x00, 41, LXEventType.ChannelStatus_Change_Restore,  0x00));
			events.Add(new event_info(GetLabel("GPRSChannel"),       Resources.LocalResource.Zalaczone,  Resources.LocalResource.Wylaczone, 69401, 42, LXEventType.ChannelStatus_Change,  0x01, 43, LXEventType.ChannelStatus_Change_Restore,  0x01));
			events.Add(new event_info(GetLabel("Server"),            Resources.LocalResource.Zalaczone,  Resources.LocalResource.Wylaczone, 69401, 44, LXEventType.ChannelStatus_Change,  0x02, 45, LXEventType.ChannelStatus_Change_Restore,  0x02));
			events.Add(new event_info(GetLabel("SMSChannel"),        Resources.LocalResource.Zalaczone, Resources.LocalResource.Wylaczone, "", "130500998", "", "FA998", 69401, 46, LXEventType.ChannelStatus_Change, 0x03, 47, LXEventType.ChannelStatus_Change_Restore,  0x03));
			
			// Startup fills the first and third of the four strings. Both halves match, using
			// index 50 and byte 0x00.
			events.Add(new event_info(GetLabel("Startup"),     Resources.LocalResource.Zalaczone, Resources.LocalResource.Wylaczone, "130500999",   "",  "FF999",  "",  3865, 50, LXEventType.MonitInputCfgChange,               0x00, 50, LXEventType.MonitInputCfgChange,  0x00));
			events.Add(new event_info(GetLabel("TimeUpdate"),  Resources.LocalResource.Zalaczone, Resources.LocalResource.Wylaczone, 3865, 51, LXEventType.MonitInputCfgChange,  0x01, 51, LXEventType.MonitInputCfgChange,  0x01));
			events.Add(new event_info(GetLabel("ModemReset"),  Resources.LocalResource.Zalaczone, Resources.LocalResource.Wylaczone, 3865, 52, LXEventType.MonitInputCfgChange,  0x03, 52, LXEventType.MonitInputCfgChange,  0x03));
			// TestMessage keeps -2 as both indices and ConfigurationChange with byte 0, the same
			// as in the LX1NB table.
			events.Add(new event_info(GetLabel("TestMessage"), Resources.LocalResource.Zalaczone, Resources.LocalResource.Wylaczone, 4, -2, LXEventType.ConfigurationChange, 0x0, -2, LXEventType.ConfigurationChange, 0x0));
			events.Add(new event_info(GetLabel("Jamming"),     Resources.LocalResource.Zalaczone, Resources.LocalResource.Wylaczone, 21, 55, LXEventType.SERVICE_CALL_EVENT, 0x08, 56, LXEventType.SERVICE_RETURN_EVENT, 0x08));
			// These three entries put MonitInputCfgChange in the first half and
			// ConfigurationChange in the second half. Each one uses a single index (65, 66 or 67)
			// with bytes 0x0F, 0x10 and 0x11.
			events.Add(new event_info(GetLabel("lblMonitInputCfgChangeStart"), Resources.LocalResource.Naruszenie, Resources.LocalResource.Powrot, 3857, 65, LXEventType.MonitInputCfgChange,              0x0F, 65, LXEventType.ConfigurationChange,              0x0F));
			events.Add(new event_info(GetLabel("lblMonitInputFirmwareUpgradeStart"),  Resources.LocalResource.Naruszenie, Resources.LocalResource.Powrot, 3857, 66, LXEventType.MonitInputCfgChange,              0x10, 66, LXEventType.ConfigurationChange,              0x10));
			events.Add(new event_info(GetLabel("lblMonitInputFirmwareChanged"),  Resources.LocalResource.Naruszenie, Resources.LocalResource.Powrot, 3857, 67, LXEventType.MonitInputCfgChange,              0x11, 67, LXEventType.ConfigurationChange,              0x11));

			// Both watchdog entries use 3841 and repeat their index and byte in each half, 68 with
			// 0x06 and 69 with 0x07.
			events.Add(new event_info(GetLabel("GSM_WATCHDOG"), Resources.LocalResource.Zalaczone, Resources.LocalResource.Wylaczone, 3841, 68, LXEventType.MonitInputCfgChange,  0x06, 68, LXEventType.MonitInputCfgChange,  0x06));
			events.Add(new event_info(GetLabel("GPRS_WATCHDOG"), Resources.LocalResource.Zalaczone, Resources.LocalResource.Wylaczone, 3841, 69, LXEventType.MonitInputCfgChange,  0x07, 69, LXEventType.MonitInputCfgChange,  0x07));

			// The list holds 44 entries: 41 added directly and 3 from the tamper loop.
			return events;
        }
    }
}
