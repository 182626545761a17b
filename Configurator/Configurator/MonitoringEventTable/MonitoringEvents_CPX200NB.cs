/*
 * Builds the monitoring event table for the CPX200NB device. Its single override returns an
 * ArrayList of Memory.event_info entries. Each entry pairs a localized label and on/off state
 * texts with a numeric value and two LXEventType codes, each carrying a byte index. Labels come
 * from resources bound to the Cpx Monitoring type and from LocalResource strings. The only
 * device-dependent choice is the wireless output flag, which swaps keypad texts for peripheral
 * texts in three entries. Nothing is cached, so each call builds a fresh list.
 */
namespace Configurator.MonitoringEventTable
{
    using System;
    using System.Collections;
    using System.Globalization;

    using Configurator.Devices.Events;
    using Configurator.Resources;
	using Configurator.Logic.Device;
	using Configurator.Localization;
	using Configurator.Tabs.Cpx;


	/// <summary>
	/// Overrides only GetEvents from the MonitoringEvents base.
	/// </summary>
	internal class MonitoringEvents_CPX200NB : MonitoringEvents
	{
		/// <summary>
		/// Appends 57 entries in a fixed order: 7 inputs, 7 input tampers, 7 input locks, 4 group
		/// entries, 3 outputs, 3 output tampers, then single system events. Adding or removing one
		/// shifts the position of every later entry in the returned list. deviceModel is read only
		/// for its wireless output flag, and cul is used only to pick the resource culture.
		/// </summary>
		public override ArrayList GetEvents(IDeviceModel deviceModel, CultureInfo cul)
		{
			// Labels are read from the resources bound to the Cpx Monitoring type.
			var resman = new OtherDefaultCultureComponentResourceManager(typeof(Configurator.Tabs.Cpx.Monitoring));

			var events = new ArrayList();

			// Input numbers run from 1 to 7 and serve both as the displayed number and as the byte
			// index for the alarm and tamper codes. For x = 3, the label is the Input text plus "
			// 3", and both codes carry index 3.
			for (int x = 1; x <= 7; x++)
				events.Add(new Memory.event_info(resman.GetString("Input.Text", cul) + " " + x, LocalResource.Naruszenie, LocalResource.Powrot, 7955, LXEventType.Input_Alarm, (byte)x, LXEventType.Input_Tamper, (byte)x, new EventLocalizationInfo("Input", x)));
			// Input tamper labels fill the {0} placeholder of the resource text with the input
			// number, so with x = 5 the placeholder becomes "5". The same number is the index for
			// the on and off codes.
			for (byte x = 1; x <= 7; x++)
				events.Add(new Memory.event_info(resman.GetString("InputTamper.Text").Replace("{0}", x == 0 ? LocalResource.Tamper : x.ToString()), LocalResource.Zalaczone, LocalResource.Wylaczone, 3865, LXEventType.InputTamper_On, x, LXEventType.InputTamper_Off, x, new EventLocalizationInfo("InputTamper", x)));
			// Input lock entries follow the same 1 to 7 numbering and placeholder filling as the
			// tamper entries, with their own on and off codes and value 3841.
			for (byte x = 1; x <= 7; x++)
				events.Add(new Memory.event_info(resman.GetString("InputLock.Text").Replace("{0}", x == 0 ? LocalResource.Tamper : x.ToString()), LocalResource.Zalaczone, LocalResource.Wylaczone, 3841, LXEventType.InputLock_On, x, LXEventType.InputLock_Off, x, new EventLocalizationInfo("InputLock", x)));

			// Group entries shift the numbering down by one: group 1 uses index 0 and group 2 uses
			// index 1, while the displayed and localization numbers stay 1 and 2.
			events.Add(new Memory.event_info(resman.GetString("Strefa.Text", cul).Replace("{0}", "1"), resman.GetString("Arm", cul), resman.GetString("Disarm", cul), 7955, LXEventType.MonitoringGroup_Arm, (byte)0, LXEventType.MonitoringGroup_Disarm, (byte)0, new EventLocalizationInfo("Strefa", 1)));
			events.Add(new Memory.event_info(resman.GetString("Strefa.Text", cul).Replace("{0}", "2"), resman.GetString("Arm", cul), resman.GetString("Disarm", cul), 7955, LXEventType.MonitoringGroup_Arm, (byte)1, LXEventType.MonitoringGroup_Disarm, (byte)1, new EventLocalizationInfo("Strefa", 2)));
			// The stay variants of the two groups continue the index sequence at 2 and 3,
			// displayed as 1 and 2.
			events.Add(new Memory.event_info(resman.GetString("StrefaStay.Text", cul).Replace("{0}", "1"), resman.GetString("Arm", cul), resman.GetString("Disarm", cul), 7955, LXEventType.MonitoringGroup_Arm, (byte)2, LXEventType.MonitoringGroup_Arm, (byte)2, new EventLocalizationInfo("StrefaStay", 1)));
			events.Add(new Memory.event_info(resman.GetString("StrefaStay.Text", cul).Replace("{0}", "2"), resman.GetString("Arm", cul), resman.GetString("Disarm", cul), 7955, LXEventType.MonitoringGroup_Arm, (byte)3, LXEventType.MonitoringGroup_Arm, (byte)3, new EventLocalizationInfo("StrefaStay", 2)));

			// Outputs are numbered 1 to 3, and the label appends the number after a space, as the
			// inputs do, instead of filling a placeholder.
			for (byte x = 1; x <= 3; x++)
				events.Add(new Memory.event_info(resman.GetString("Output.Text", cul) + " " + (x == 0 ? LocalResource.Tamper : x.ToString()), LocalResource.Zalaczone, LocalResource.Wylaczone, 1052435, LXEventType.OutputAlarm_On, x, LXEventType.OutputAlarm_Off, x, new EventLocalizationInfo("Output", x)));
			// Output tamper entries fill the {0} placeholder and use indices 1 to 3 for their on
			// and off codes.
			for (byte x = 1; x <= 3; x++)
				events.Add(new Memory.event_info(resman.GetString("OutputTamper.Text").Replace("{0}", x == 0 ? LocalResource.Tamper : x.ToString()), LocalResource.Zalaczone, LocalResource.Wylaczone, 3865, LXEventType.OutputTamper_On, x, LXEventType.OutputTamper_Off, x, new EventLocalizationInfo("OutputTamper", x)));

			// Mains and battery failure share the same defect and normal codes and are told apart
			// only by index 0 and 1.
			events.Add(new Memory.event_info(resman.GetString("ZasilanieAwaria.Text", cul), LocalResource.Zanik, LocalResource.Powrot, 1052435, LXEventType.PowerFail_Defect, (byte)0, LXEventType.PowerFail_Normal, (byte)0, new EventLocalizationInfo("Zasilanie")));
			events.Add(new Memory.event_info(resman.GetString("AkumulatorAwaria.Text", cul), LocalResource.Zanik, LocalResource.Powrot, 1052435, LXEventType.PowerFail_Defect, (byte)1, LXEventType.PowerFail_Normal, (byte)1, new EventLocalizationInfo("Akumulator")));
			// Many single system events use LXEventType.Alarm for both states and differ only by
			// byte index (0, 1, 3, 4, 5, 6, 7, 9, 10 and later 18). Reusing one of these indices
			// would give two entries the same code pair.
			events.Add(new Memory.event_info(resman.GetString("Startup.Text", cul), LocalResource.Zalaczone, LocalResource.Wylaczone, 3865, LXEventType.Alarm, (byte)0, LXEventType.Alarm, (byte)0, new EventLocalizationInfo("Startup")));
			events.Add(new Memory.event_info(resman.GetString("TimeUpdate.Text", cul), LocalResource.Zalaczone, LocalResource.Wylaczone, 3865, LXEventType.Alarm, (byte)1, LXEventType.Alarm, (byte)1, new EventLocalizationInfo("TimeUpdate")));
			// The emergency entries share one event type and differ by index: fire, help and panic
			// use 10, 20 and 30 for the first code, and fire's second code carries 40.
			events.Add(new Memory.event_info(resman.GetString("EmergencyFire.Text", cul), LocalResource.Zalaczone, LocalResource.Wylaczone, 3865, LXEventType.EmergencyCall, (byte)10, LXEventType.EmergencyCall, (byte)40, new EventLocalizationInfo("EmergencyFire")));
			events.Add(new Memory.event_info(resman.GetString("EmergencyHelp.Text", cul), LocalResource.Zalaczone, LocalResource.Wylaczone, 3865, LXEventType.EmergencyCall, (byte)20, LXEventType.EmergencyCall, (byte)20, new EventLocalizationInfo("EmergencyHelp")));
			events.Add(new Memory.event_info(resman.GetString("EmergencyPanic.Text", cul), LocalResource.Zalaczone, LocalResource.Wylaczone, 3865, LXEventType.EmergencyCall, (byte)30, LXEventType.EmergencyCall, (byte)30, new EventLocalizationInfo("EmergencyPanic")));
			events.Add(new Memory.event_info(resman.GetString("ModemReset.Text", cul), LocalResource.Zalaczone, LocalResource.Wylaczone, 3865, LXEventType.Alarm, (byte)3, LXEventType.Alarm, (byte)3, new EventLocalizationInfo("ModemReset")));
			events.Add(new Memory.event_info(resman.GetString("lblMonitInputCfgChange.Text", cul), LocalResource.Zalaczone, LocalResource.Wylaczone, 3865, LXEventType.Alarm, (byte)4, LXEventType.Alarm, (byte)4, new EventLocalizationInfo("lblMonitInputCfgChange")));
			events.Add(new Memory.event_info(resman.GetString("lblMonitInputCLIP.Text", cul), LocalResource.Zalaczone, LocalResource.Wylaczone, 3865, LXEventType.Alarm, (byte)5, LXEventType.Alarm, (byte)5, new EventLocalizationInfo("lblMonitInputCLIP")));
			events.Add(new Memory.event_info(resman.GetString("CPX_GSM_WATCHDOG.Text", cul), LocalResource.Zalaczone, LocalResource.Wylaczone, 3841, LXEventType.Alarm, (byte)6, LXEventType.Alarm, (byte)6, new EventLocalizationInfo("CPX_GSM_WATCHDOG")));
			events.Add(new Memory.event_info(resman.GetString("CPX_GPRS_WATCHDOG.Text", cul), LocalResource.Zalaczone, LocalResource.Wylaczone, 3841, LXEventType.Alarm, (byte)7, LXEventType.Alarm, (byte)7, new EventLocalizationInfo("CPX_GPRS_WATCHDOG")));
			events.Add(new Memory.event_info(resman.GetString("CPX_FIFO_FAILURE.Text", cul), LocalResource.Zalaczone, LocalResource.Wylaczone, 3841, LXEventType.Alarm, (byte)9, LXEventType.Alarm, (byte)9, new EventLocalizationInfo("CPX_FIFO_FAILURE")));
			events.Add(new Memory.event_info(resman.GetString("CPX_FIFO_OVERFLOW.Text", cul), LocalResource.Zalaczone, LocalResource.Wylaczone, 3841, LXEventType.Alarm, (byte)10, LXEventType.Alarm, (byte)10, new EventLocalizationInfo("CPX_FIFO_OVERFLOW")));
			// Service and incoming data call use the GPRS early warning alarm and restore codes,
			// with indices 9 and 2, together with the violation/return state texts.
			events.Add(new Memory.event_info(resman.GetString("CPX_Service.Text", cul), LocalResource.Naruszenie, LocalResource.Powrot, 3857, LXEventType.GPRSEarlyWarning_Alarm, (byte)9, LXEventType.GPRSEarlyWarning_Restore, (byte)9, new EventLocalizationInfo("CPX_Service")));
			events.Add(new Memory.event_info(resman.GetString("IncomingDataCall.Text", cul), LocalResource.Naruszenie, LocalResource.Powrot, 3857, LXEventType.GPRSEarlyWarning_Alarm, (byte)2, LXEventType.GPRSEarlyWarning_Restore, (byte)2, new EventLocalizationInfo("IncomingDataCall")));
			// Jamming uses the same GPRS early warning code pair with index 8 and value 21.
			events.Add(new Memory.event_info(resman.GetString("Jamming.Text", cul), LocalResource.Zalaczone, LocalResource.Wylaczone, 21, LXEventType.GPRSEarlyWarning_Alarm, (byte)8, LXEventType.GPRSEarlyWarning_Restore, (byte)8, new EventLocalizationInfo("Jamming")));
			// Bad code and duress code both use Duress_On for each state and are told apart by
			// index 0 and 1.
			events.Add(new Memory.event_info(resman.GetString("BadCode.Text", cul), LocalResource.Zalaczone, LocalResource.Wylaczone, 3865, LXEventType.Duress_On, (byte)0, LXEventType.Duress_On, (byte)0, new EventLocalizationInfo("BadCode")));
			events.Add(new Memory.event_info(resman.GetString("DuressCode.Text", cul), LocalResource.Zalaczone, LocalResource.Wylaczone, 3865, LXEventType.Duress_On, (byte)1, LXEventType.Duress_On, (byte)1, new EventLocalizationInfo("DuressCode")));

			// The failure start and end codes use index 0 for this entry. The two AUX entries
			// below use indices 1 and 2 and fill {0} in their label with the same number.
			events.Add(new Memory.event_info(resman.GetString("CPX_EVENT_KPOUT_FAILURE.Text"), LocalResource.Zalaczone, LocalResource.Wylaczone, 3865, LXEventType.KpOutFailure_Start, (byte)0, LXEventType.KpOutFailure_End, (byte)0, new EventLocalizationInfo("CPX_EVENT_KPOUT_FAILURE")));
			events.Add(new Memory.event_info(resman.GetString("EVENT_AUX_FAILURE.Text").Replace("{0}", "1"), LocalResource.Zalaczone, LocalResource.Wylaczone, 3865, LXEventType.KpOutFailure_Start, (byte)1, LXEventType.KpOutFailure_End, (byte)1, new EventLocalizationInfo("EVENT_AUX_FAILURE", 1)));
			events.Add(new Memory.event_info(resman.GetString("EVENT_AUX_FAILURE.Text").Replace("{0}", "2"), LocalResource.Zalaczone, LocalResource.Wylaczone, 3865, LXEventType.KpOutFailure_Start, (byte)2, LXEventType.KpOutFailure_End, (byte)2, new EventLocalizationInfo("EVENT_AUX_FAILURE", 2)));
			// Each of these three entries reads deviceModel.Has.WirelessOutputs twice, once for
			// the label and once for the localization key, so both name the same variant. The
			// event codes do not change with the flag.
			events.Add(new Memory.event_info(deviceModel.Has.WirelessOutputs ? LocalResource.CPX_EVENT_PERIPHERAL_COMMUNICATION_LOST : LocalResource.CPX_EVENT_KEYPAD_COMMUNICATION_LOST, LocalResource.Zalaczone, LocalResource.Wylaczone, 3865, LXEventType.KpOutLostCommunication_Start, (byte)0, LXEventType.KpOutLostCommunication_End, (byte)0, new EventLocalizationInfo(deviceModel.Has.WirelessOutputs ? "CPX_EVENT_PERIPHERAL_COMMUNICATION_LOST" : "CPX_EVENT_KEYPAD_COMMUNICATION_LOST")));
			events.Add(new Memory.event_info(deviceModel.Has.WirelessOutputs ? LocalResource.CPX_EVENT_PERIPHERAL_TAMPER : LocalResource.CPX_EVENT_KEYPAD_TAMPER, LocalResource.Zalaczone, LocalResource.Wylaczone, 3865, LXEventType.KpOutTamper_Start, (byte)0, LXEventType.KpOutTamper_End, (byte)0, new EventLocalizationInfo(deviceModel.Has.WirelessOutputs ? "CPX_EVENT_PERIPHERAL_TAMPER" : "CPX_EVENT_KEYPAD_TAMPER")));
			events.Add(new Memory.event_info(deviceModel.Has.WirelessOutputs ? LocalResource.CPX_EVENT_PERIPHERAL_POWER_FAILURE : LocalResource.CPX_EVENT_KEYPAD_POWER_FAILURE, LocalResource.Zalaczone, LocalResource.Wylaczone, 3865, LXEventType.KpOutPowerFailure_Start, (byte)0, LXEventType.KpOutPowerFailure_End, (byte)0, new EventLocalizationInfo(deviceModel.Has.WirelessOutputs ? "CPX_EVENT_PERIPHERAL_POWER_FAILURE" : "CPX_EVENT_KEYPAD_POWER_FAILURE")));
			// Time loss is another Alarm entry, with index 18 and the value 3857 that the GPRS
			// warning entries also use.
			events.Add(new Memory.event_info(resman.GetString("CPX_TIME_LOST.Text"), LocalResource.Zalaczone, LocalResource.Wylaczone, 3857, LXEventType.Alarm, (byte)18, LXEventType.Alarm, (byte)18, new EventLocalizationInfo("CPX_TIME_LOST")));

			// The result is a non-generic ArrayList holding only Memory.event_info objects, so
			// callers cast each item to that type.
			return events;
		}
	}
}
