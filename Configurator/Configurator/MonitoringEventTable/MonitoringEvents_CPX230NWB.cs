/*
 * Builds the monitoring event table for one device model as a new ArrayList of event_info entries,
 * in the order they are added. Entries for each input and each output come from loops sized by the
 * model's DeviceCaps counts. The partition, power, system, emergency, failure, peripheral and
 * siren entries are fixed. Each entry pairs a label with two state texts, a numeric value, two
 * LXEventType/index pairs and an EventLocalizationInfo key. The last two siren entries point back
 * to the first through copyFrom.
 */
using Configurator.Devices.Events;
using Configurator.Localization;
using Configurator.Logic.Device;
using Configurator.Resources;
using Configurator.Tabs.Cpx;
using Memory;
using Resources;
using System;
using System.Collections;
using System.ComponentModel;
using System.Globalization;
namespace Configurator.MonitoringEventTable
{
	/// <summary>
	/// Event table for this device family, returned through the MonitoringEvents.GetEvents
	/// override; it keeps no state between calls.
	/// </summary>
	internal class MonitoringEvents_CPX230NWB : MonitoringEvents
	{
		/// <summary>
		/// Each call builds a new list, so callers can change the result without affecting later
		/// calls. Items are untyped, so callers must cast them back to event_info.
		/// </summary>
		public override ArrayList GetEvents(IDeviceModel deviceModel, CultureInfo cul)
		{
			// Labels looked up by key come from the resources of the Monitoring type. Lookups that
			// pass cul return text for that culture.
			ComponentResourceManager resources = new OtherDefaultCultureComponentResourceManager(typeof(Monitoring));
			// Every loop bound below is read from these caps, so a model reporting zero inputs or
			// outputs simply gets no entries of that kind.
			DeviceCaps caps = deviceModel.Caps;
			// Entries keep the order they are added in here: all input groups, then partitions,
			// outputs, fixed system events and finally sirens.
			ArrayList arrayList = new ArrayList();
			for (int j = 1; j <= caps.InputCount; j++)
			{
				// The label is the input text plus a space and the 1-based number, for example
				// "<Input text> 3". The same number is used as the index in both type/index pairs
				// and in the localization info.
				arrayList.Add((object)new event_info(resources.GetString("Input.Text", cul) + " " + j, LocalResource.Naruszenie, LocalResource.Powrot, 7955u, (LXEventType)0, (byte)j, (LXEventType)1, (byte)j, new EventLocalizationInfo("Input", j)));
			}
			// The loops are grouped by kind, not by input. With InputCount = 4, the five input
			// loops add 4 entries each: 20 entries, with all primary input entries before all
			// tamper entries, and so on.
			for (byte b = 1; b <= caps.InputCount; b = (byte)(b + 1))
			{
				// The input number replaces the {0} placeholder in the resource text.
				arrayList.Add((object)new event_info(resources.GetString("InputTamper.Text").Replace("{0}", (b == 0) ? LocalResource.Tamper : b.ToString()), LocalResource.Zalaczone, LocalResource.Wylaczone, 3865u, (LXEventType)26, b, (LXEventType)27, b, new EventLocalizationInfo("InputTamper", (int)b)));
			}
			for (byte b2 = 1; b2 <= caps.InputCount; b2 = (byte)(b2 + 1))
			{
				arrayList.Add((object)new event_info(resources.GetString("InputLock.Text").Replace("{0}", (b2 == 0) ? LocalResource.Tamper : b2.ToString()), LocalResource.Zalaczone, LocalResource.Wylaczone, 3841u, (LXEventType)12, b2, (LXEventType)13, b2, new EventLocalizationInfo("InputLock", (int)b2)));
			}
			for (byte b3 = 1; b3 <= caps.InputCount; b3 = (byte)(b3 + 1))
			{
				arrayList.Add((object)new event_info(resources.GetString("InputService.Text").Replace("{0}", (b3 == 0) ? LocalResource.Tamper : b3.ToString()), LocalResource.Zalaczone, LocalResource.Wylaczone, 7955u, (LXEventType)44, b3, (LXEventType)45, b3, new EventLocalizationInfo("InputService", (int)b3)));
			}
			for (byte b4 = 1; b4 <= caps.InputCount; b4 = (byte)(b4 + 1))
			{
				arrayList.Add((object)new event_info(resources.GetString("InputMalfunction.Text").Replace("{0}", (b4 == 0) ? LocalResource.Tamper : b4.ToString()), LocalResource.Zalaczone, LocalResource.Wylaczone, 7955u, (LXEventType)46, b4, (LXEventType)47, b4, new EventLocalizationInfo("InputMalfunction", (int)b4)));
			}
			// Two partitions, P1 and P2, are always listed whatever the caps say. Full, stay and
			// night arming all use type 2, with indexes 0 to 5 telling them apart.
			arrayList.Add((object)new event_info(resources.GetString("Strefa.Text", cul).Replace("{0}", "P1"), resources.GetString("Arm", cul), resources.GetString("Disarm", cul), 7955u, (LXEventType)2, (byte)0, (LXEventType)3, (byte)0, new EventLocalizationInfo("Strefa", 1)));
			arrayList.Add((object)new event_info(resources.GetString("Strefa.Text", cul).Replace("{0}", "P2"), resources.GetString("Arm", cul), resources.GetString("Disarm", cul), 7955u, (LXEventType)2, (byte)1, (LXEventType)3, (byte)1, new EventLocalizationInfo("Strefa", 2)));
			// For stay and night arming, both type/index pairs are the same (type 2, index 2 to
			// 5). Unlike P1 and P2 above, these entries do not use type 3 for their second pair.
			arrayList.Add((object)new event_info(resources.GetString("StrefaStay.Text", cul).Replace("{0}", "P1"), resources.GetString("Arm", cul), resources.GetString("Disarm", cul), 7955u, (LXEventType)2, (byte)2, (LXEventType)2, (byte)2, new EventLocalizationInfo("StrefaStay", 1)));
			arrayList.Add((object)new event_info(resources.GetString("StrefaStay.Text", cul).Replace("{0}", "P2"), resources.GetString("Arm", cul), resources.GetString("Disarm", cul), 7955u, (LXEventType)2, (byte)3, (LXEventType)2, (byte)3, new EventLocalizationInfo("StrefaStay", 2)));
			arrayList.Add((object)new event_info(resources.GetString("StrefaNight.Text", cul).Replace("{0}", "P1"), resources.GetString("Arm", cul), resources.GetString("Disarm", cul), 7955u, (LXEventType)2, (byte)4, (LXEventType)2, (byte)4, new EventLocalizationInfo("StrefaNight", 1)));
			arrayList.Add((object)new event_info(resources.GetString("StrefaNight.Text", cul).Replace("{0}", "P2"), resources.GetString("Arm", cul), resources.GetString("Disarm", cul), 7955u, (LXEventType)2, (byte)5, (LXEventType)2, (byte)5, new EventLocalizationInfo("StrefaNight", 2)));
			// Wired and wireless outputs are numbered together. For example, OutputCount 2 plus
			// WirelessOutputCount 3 gives outputs 1 to 5 with indexes 1 to 5.
			for (byte b5 = 1; b5 <= caps.OutputCount + caps.WirelessOutputCount; b5 = (byte)(b5 + 1))
			{
				arrayList.Add((object)new event_info(resources.GetString("Output.Text", cul) + " " + ((b5 == 0) ? LocalResource.Tamper : b5.ToString()), LocalResource.Zalaczone, LocalResource.Wylaczone, 1052435u, (LXEventType)4, b5, (LXEventType)5, b5, new EventLocalizationInfo("Output", (int)b5)));
			}
			// Tamper entries only run over OutputCount, so in the example above only outputs 1 and
			// 2 get one.
			for (byte b6 = 1; b6 <= caps.OutputCount; b6 = (byte)(b6 + 1))
			{
				// This label comes from a LocalResource template rather than the culture-aware
				// lookup. The output number still fills {0}.
				arrayList.Add((object)new event_info(LocalResource.OutputTamper.Replace("{0}", b6.ToString()), LocalResource.Zalaczone, LocalResource.Wylaczone, 3865u, (LXEventType)28, b6, (LXEventType)29, b6, new EventLocalizationInfo("OutputTamper", (int)b6)));
			}
			// Mains and battery share types 6/7 and differ only by index, 0 or 1. Their
			// localization info carries no number.
			arrayList.Add((object)new event_info(resources.GetString("ZasilanieAwaria.Text", cul), LocalResource.Zanik, LocalResource.Powrot, 1052435u, (LXEventType)6, (byte)0, (LXEventType)7, (byte)0, new EventLocalizationInfo("Zasilanie", null)));
			arrayList.Add((object)new event_info(resources.GetString("AkumulatorAwaria.Text", cul), LocalResource.Zanik, LocalResource.Powrot, 1052435u, (LXEventType)6, (byte)1, (LXEventType)7, (byte)1, new EventLocalizationInfo("Akumulator", null)));
			// These single-state events use type 18 for both pairs. They are told apart only by
			// index: 0, 1, 3, 4, 5, 6, 7, 9, 10 and 18 across this list.
			arrayList.Add((object)new event_info(resources.GetString("Startup.Text", cul), LocalResource.Zalaczone, LocalResource.Wylaczone, 3865u, (LXEventType)18, (byte)0, (LXEventType)18, (byte)0, new EventLocalizationInfo("Startup", null)));
			arrayList.Add((object)new event_info(resources.GetString("TimeUpdate.Text", cul), LocalResource.Zalaczone, LocalResource.Wylaczone, 3865u, (LXEventType)18, (byte)1, (LXEventType)18, (byte)1, new EventLocalizationInfo("TimeUpdate", null)));
			// The three keyswitch entries take their labels straight from Resource properties, so
			// cul is not applied to them. All use type 38 with indexes 0 to 2.
			arrayList.Add((object)new event_info(Resource.MonitorEventEvent_KEYSWITCH_ALARM, LocalResource.Zalaczone, LocalResource.Wylaczone, 3865u, (LXEventType)38, (byte)0, (LXEventType)38, (byte)0, new EventLocalizationInfo("MonitorEventEvent_KEYSWITCH_ALARM", null)));
			arrayList.Add((object)new event_info(Resource.MonitorEventEvent_KEYSWITCH_ALARM_SILENT, LocalResource.Zalaczone, LocalResource.Wylaczone, 3865u, (LXEventType)38, (byte)1, (LXEventType)38, (byte)1, new EventLocalizationInfo("MonitorEventEvent_KEYSWITCH_ALARM_SILENT", null)));
			arrayList.Add((object)new event_info(Resource.MonitorEventEvent_KEYSWITCH_ALARM_HELP, LocalResource.Zalaczone, LocalResource.Wylaczone, 3865u, (LXEventType)38, (byte)2, (LXEventType)38, (byte)2, new EventLocalizationInfo("MonitorEventEvent_KEYSWITCH_ALARM_HELP", null)));
			// Fire, help and panic share type 39. The index values set here are what tell the
			// three entries apart.
			arrayList.Add((object)new event_info(resources.GetString("EmergencyFire.Text", cul), LocalResource.Zalaczone, LocalResource.Wylaczone, 3865u, (LXEventType)39, (byte)10, (LXEventType)39, (byte)40, new EventLocalizationInfo("EmergencyFire", null)));
			arrayList.Add((object)new event_info(resources.GetString("EmergencyHelp.Text", cul), LocalResource.Zalaczone, LocalResource.Wylaczone, 3865u, (LXEventType)39, (byte)20, (LXEventType)39, (byte)20, new EventLocalizationInfo("EmergencyHelp", null)));
			arrayList.Add((object)new event_info(resources.GetString("EmergencyPanic.Text", cul), LocalResource.Zalaczone, LocalResource.Wylaczone, 3865u, (LXEventType)39, (byte)30, (LXEventType)39, (byte)30, new EventLocalizationInfo("EmergencyPanic", null)));
			arrayList.Add((object)new event_info(resources.GetString("ModemReset.Text", cul), LocalResource.Zalaczone, LocalResource.Wylaczone, 3865u, (LXEventType)18, (byte)3, (LXEventType)18, (byte)3, new EventLocalizationInfo("ModemReset", null)));
			arrayList.Add((object)new event_info(resources.GetString("lblMonitInputCfgChange.Text", cul), LocalResource.Zalaczone, LocalResource.Wylaczone, 3865u, (LXEventType)18, (byte)4, (LXEventType)18, (byte)4, new EventLocalizationInfo("lblMonitInputCfgChange", null)));
			arrayList.Add((object)new event_info(resources.GetString("lblMonitInputCLIP.Text", cul), LocalResource.Zalaczone, LocalResource.Wylaczone, 3865u, (LXEventType)18, (byte)5, (LXEventType)18, (byte)5, new EventLocalizationInfo("lblMonitInputCLIP", null)));
			arrayList.Add((object)new event_info(resources.GetString("CPX_GSM_WATCHDOG.Text", cul), LocalResource.Zalaczone, LocalResource.Wylaczone, 3841u, (LXEventType)18, (byte)6, (LXEventType)18, (byte)6, new EventLocalizationInfo("CPX_GSM_WATCHDOG", null)));
			arrayList.Add((object)new event_info(resources.GetString("CPX_GPRS_WATCHDOG.Text", cul), LocalResource.Zalaczone, LocalResource.Wylaczone, 3841u, (LXEventType)18, (byte)7, (LXEventType)18, (byte)7, new EventLocalizationInfo("CPX_GPRS_WATCHDOG", null)));
			arrayList.Add((object)new event_info(resources.GetString("CPX_FIFO_FAILURE.Text", cul), LocalResource.Zalaczone, LocalResource.Wylaczone, 3841u, (LXEventType)18, (byte)9, (LXEventType)18, (byte)9, new EventLocalizationInfo("CPX_FIFO_FAILURE", null)));
			arrayList.Add((object)new event_info(resources.GetString("CPX_FIFO_OVERFLOW.Text", cul), LocalResource.Zalaczone, LocalResource.Wylaczone, 3841u, (LXEventType)18, (byte)10, (LXEventType)18, (byte)10, new EventLocalizationInfo("CPX_FIFO_OVERFLOW", null)));
			// Service, incoming data call and jamming share types 20/21 with indexes 9, 2 and 8.
			arrayList.Add((object)new event_info(resources.GetString("CPX_Service.Text", cul), LocalResource.Naruszenie, LocalResource.Powrot, 3857u, (LXEventType)20, (byte)9, (LXEventType)21, (byte)9, new EventLocalizationInfo("CPX_Service", null)));
			arrayList.Add((object)new event_info(resources.GetString("IncomingDataCall.Text", cul), LocalResource.Naruszenie, LocalResource.Powrot, 3857u, (LXEventType)20, (byte)2, (LXEventType)21, (byte)2, new EventLocalizationInfo("IncomingDataCall", null)));
			arrayList.Add((object)new event_info(resources.GetString("Jamming.Text", cul), LocalResource.Zalaczone, LocalResource.Wylaczone, 21u, (LXEventType)20, (byte)8, (LXEventType)21, (byte)8, new EventLocalizationInfo("Jamming", null)));
			// Bad code and duress code share type 24, split by index 0 and 1.
			arrayList.Add((object)new event_info(resources.GetString("BadCode.Text", cul), LocalResource.Zalaczone, LocalResource.Wylaczone, 3865u, (LXEventType)24, (byte)0, (LXEventType)24, (byte)0, new EventLocalizationInfo("BadCode", null)));
			arrayList.Add((object)new event_info(resources.GetString("DuressCode.Text", cul), LocalResource.Zalaczone, LocalResource.Wylaczone, 3865u, (LXEventType)24, (byte)1, (LXEventType)24, (byte)1, new EventLocalizationInfo("DuressCode", null)));
			arrayList.Add((object)new event_info(resources.GetString("CPX_EVENT_KPOUT_FAILURE.Text"), LocalResource.Zalaczone, LocalResource.Wylaczone, 3865u, (LXEventType)30, (byte)0, (LXEventType)31, (byte)0, new EventLocalizationInfo("CPX_EVENT_KPOUT_FAILURE", null)));
			// Both AUX entries use the same template and localization key. The number 1 or 2 fills
			// {0} and matches both the index and the localization number.
			arrayList.Add((object)new event_info(resources.GetString("EVENT_AUX_FAILURE.Text").Replace("{0}", "1"), LocalResource.Zalaczone, LocalResource.Wylaczone, 3865u, (LXEventType)30, (byte)1, (LXEventType)31, (byte)1, new EventLocalizationInfo("EVENT_AUX_FAILURE", 1)));
			arrayList.Add((object)new event_info(resources.GetString("EVENT_AUX_FAILURE.Text").Replace("{0}", "2"), LocalResource.Zalaczone, LocalResource.Wylaczone, 3865u, (LXEventType)30, (byte)2, (LXEventType)31, (byte)2, new EventLocalizationInfo("EVENT_AUX_FAILURE", 2)));
			// Models with wireless outputs get the peripheral wording, others the keypad wording.
			// The label and the localization key are picked by the same test, so they always
			// match.
			arrayList.Add((object)new event_info(deviceModel.Has.WirelessOutputs ? LocalResource.CPX_EVENT_PERIPHERAL_COMMUNICATION_LOST : LocalResource.CPX_EVENT_KEYPAD_COMMUNICATION_LOST, LocalResource.Zalaczone, LocalResource.Wylaczone, 3865u, (LXEventType)32, (byte)0, (LXEventType)33, (byte)0, new EventLocalizationInfo(deviceModel.Has.WirelessOutputs ? "CPX_EVENT_PERIPHERAL_COMMUNICATION_LOST" : "CPX_EVENT_KEYPAD_COMMUNICATION_LOST", null)));
			arrayList.Add((object)new event_info(deviceModel.Has.WirelessOutputs ? LocalResource.CPX_EVENT_PERIPHERAL_TAMPER : LocalResource.CPX_EVENT_KEYPAD_TAMPER, LocalResource.Zalaczone, LocalResource.Wylaczone, 3865u, (LXEventType)34, (byte)0, (LXEventType)35, (byte)0, new EventLocalizationInfo(deviceModel.Has.WirelessOutputs ? "CPX_EVENT_PERIPHERAL_TAMPER" : "CPX_EVENT_KEYPAD_TAMPER", null)));
			arrayList.Add((object)new event_info(deviceModel.Has.WirelessOutputs ? LocalResource.CPX_EVENT_PERIPHERAL_POWER_FAILURE : LocalResource.CPX_EVENT_KEYPAD_POWER_FAILURE, LocalResource.Zalaczone, LocalResource.Wylaczone, 3865u, (LXEventType)36, (byte)0, (LXEventType)37, (byte)0, new EventLocalizationInfo(deviceModel.Has.WirelessOutputs ? "CPX_EVENT_PERIPHERAL_POWER_FAILURE" : "CPX_EVENT_KEYPAD_POWER_FAILURE", null)));
			// Wireless connection and wireless battery entries use index 8 with their own type
			// pairs, 40/41 and 42/43.
			arrayList.Add((object)new event_info(resources.GetString("CPX_WiLess_conn.Text", cul), LocalResource.Zanik, LocalResource.Powrot, 1052435u, (LXEventType)40, (byte)8, (LXEventType)41, (byte)8, new EventLocalizationInfo("CPX_WiLess_conn", null)));
			arrayList.Add((object)new event_info(resources.GetString("CPX_WiLess_battery.Text", cul), LocalResource.Zanik, LocalResource.Powrot, 1052435u, (LXEventType)42, (byte)8, (LXEventType)43, (byte)8, new EventLocalizationInfo("CPX_WiLess_battery", null)));
			arrayList.Add((object)new event_info(resources.GetString("CPX_TIME_LOST.Text"), LocalResource.Zalaczone, LocalResource.Wylaczone, 3857u, (LXEventType)18, (byte)18, (LXEventType)18, (byte)18, new EventLocalizationInfo("CPX_TIME_LOST", null)));
			// Sirens share types 52/53 and are split by index 0 to 2. Only the first siren has a
			// full resource label and a non-zero numeric value.
			event_info event_info = new event_info(LocalResource.CPX_RESOURCE_SIREN_LOW_POWER, LocalResource.Zalaczone, LocalResource.Wylaczone, 3865u, (LXEventType)52, (byte)0, (LXEventType)53, (byte)0, new EventLocalizationInfo("CPX_RESOURCE_SIREN_LOW_POWER", null));
			// The second and third sirens have plain "S2"/"S3" labels, a zero numeric value and
			// the same localization key as the first siren.
			event_info event_info2 = new event_info("S2", LocalResource.Zalaczone, LocalResource.Wylaczone, 0u, (LXEventType)52, (byte)1, (LXEventType)53, (byte)1, new EventLocalizationInfo("CPX_RESOURCE_SIREN_LOW_POWER", null));
			event_info event_info3 = new event_info("S3", LocalResource.Zalaczone, LocalResource.Wylaczone, 0u, (LXEventType)52, (byte)2, (LXEventType)53, (byte)2, new EventLocalizationInfo("CPX_RESOURCE_SIREN_LOW_POWER", null));
			// Both later siren entries refer to the first one, so it must be built before these
			// assignments.
			event_info2.copyFrom = event_info;
			event_info3.copyFrom = event_info;
			// The first siren is added before the two entries that point to it, keeping the group
			// together at the end of the list.
			arrayList.Add((object)event_info);
			arrayList.Add((object)event_info2);
			arrayList.Add((object)event_info3);
			return arrayList;
		}
	}
}
