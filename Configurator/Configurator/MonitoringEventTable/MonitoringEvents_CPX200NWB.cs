/*
 * Builds the fixed list of monitoring events offered for the CPX200NWB device. GetEvents fills an
 * ArrayList of event_info entries in a set order: per-input, per-zone and per-output blocks first,
 * then one-off power, system, emergency, SIM, access, auxiliary, peripheral and wireless entries.
 * Each entry pairs an activating event type and byte with a restoring event type and byte, carries
 * a display name and two state labels, and carries an EventLocalizationInfo key with an optional
 * number. The only device-dependent choice is the wording of three peripheral entries, which
 * follows deviceModel.Has.WirelessOutputs.
 */
using Configurator.Devices.Events;
using Configurator.Localization;
using Configurator.Logic.Device;
using Configurator.Resources;
using Configurator.Tabs.Cpx;
using Memory;
using System;
using System.Collections;
using System.ComponentModel;
using System.Globalization;

namespace Configurator.MonitoringEventTable
{
    /// <summary>
    /// Overrides the base GetEvents and holds no fields, so every call rebuilds the list from
    /// scratch.
    /// </summary>
    internal class MonitoringEvents_CPX200NWB : MonitoringEvents
    {
        /// <summary>
        /// Returns 88 entries: 16 × 3 input entries, 4 zone entries, 3 × 2 output entries and 30
        /// single entries. deviceModel must be non-null, because the peripheral entries near the
        /// end read deviceModel.Has; cul selects the culture only for lookups that pass it.
        /// </summary>
        public override ArrayList GetEvents(
          IDeviceModel deviceModel,
          CultureInfo cul)
        {
            // A new resource manager is made on each call, bound to the Monitoring type. Most
            // display names come from its ".Text" strings, while a few come from LocalResource or
            // the global Resource class.
            ComponentResourceManager resourceManager = new Configurator.Resources.OtherDefaultCultureComponentResourceManager(typeof(Monitoring));
            // Entries keep insertion order, so a caller that reads the list by position sees
            // exactly the sequence built below.
            ArrayList arrayList = new ArrayList();
            // For inputs 1 to 16, each entry pairs a violation and a restore on the same byte,
            // which is the input number itself. Because the name is built by concatenation, a
            // missing "Input.Text" still yields a name such as " 5" rather than an exception. For
            // example, index 5 gives the name "<Input.Text> 5" and the localization ("Input", 5).
            for (int index = 1; index <= 16; ++index)
                arrayList.Add((object)new event_info(resourceManager.GetString("Input.Text", cul) + " " + (object)index, LocalResource.Naruszenie, LocalResource.Powrot, 7955U, LXEventType.LX_EVENT_VIOLATION, (byte)index, LXEventType.LX_EVENT_RESTORE, (byte)index, new EventLocalizationInfo("Input", new int?(index))));
            // Input tamper entries use the one-argument GetString, so cul is not passed. The
            // number is put in with Replace, not string.Format, so a text that lacks "{0}" is used
            // unchanged. A null lookup result would throw at Replace.
            for (byte index = 1; (uint)index <= 16U; ++index)
                arrayList.Add((object)new event_info(resourceManager.GetString("InputTamper.Text").Replace("{0}", (int)index == 0 ? LocalResource.Tamper : index.ToString()), LocalResource.Zalaczone, LocalResource.Wylaczone, 3865U, LXEventType.LX_EVENT_TAMPER, index, LXEventType.LX_EVENT_CLOSE, index, new EventLocalizationInfo("InputTamper", new int?((int)index))));
            // The lock entries follow the same numbering as the tamper block: lock activated and
            // deactivated both use byte 1 to 16, each matching its input number.
            for (byte index = 1; (uint)index <= 16U; ++index)
                arrayList.Add((object)new event_info(resourceManager.GetString("InputLock.Text").Replace("{0}", (int)index == 0 ? LocalResource.Tamper : index.ToString()), LocalResource.Zalaczone, LocalResource.Wylaczone, 3841U, LXEventType.LX_EVENT_INPUT_LOCK_ACTIVATED, index, LXEventType.LX_EVENT_INPUT_LOCK_DEACTIVATED, index, new EventLocalizationInfo("InputLock", new int?((int)index))));
            // The byte is zero-based while the displayed zone number is one-based. Zone 1 uses
            // byte 0 and zone 2 uses byte 1, and the localization number repeats the displayed
            // value.
            arrayList.Add((object)new event_info(resourceManager.GetString("Strefa.Text", cul).Replace("{0}", "1"), resourceManager.GetString("Arm", cul), resourceManager.GetString("Disarm", cul), 7955U, LXEventType.LX_EVENT_ARM, (byte)0, LXEventType.LX_EVENT_DISARM, (byte)0, new EventLocalizationInfo("Strefa", new int?(1))));
            arrayList.Add((object)new event_info(resourceManager.GetString("Strefa.Text", cul).Replace("{0}", "2"), resourceManager.GetString("Arm", cul), resourceManager.GetString("Disarm", cul), 7955U, LXEventType.LX_EVENT_ARM, (byte)1, LXEventType.LX_EVENT_DISARM, (byte)1, new EventLocalizationInfo("Strefa", new int?(2))));
            // The stay entries continue the byte sequence after the two plain zones: stay 1 uses
            // byte 2 and stay 2 uses byte 3. Their display numbers restart at 1.
            arrayList.Add((object)new event_info(resourceManager.GetString("StrefaStay.Text", cul).Replace("{0}", "1"), resourceManager.GetString("Arm", cul), resourceManager.GetString("Disarm", cul), 7955U, LXEventType.LX_EVENT_ARM, (byte)2, LXEventType.LX_EVENT_ARM, (byte)2, new EventLocalizationInfo("StrefaStay", new int?(1))));
            arrayList.Add((object)new event_info(resourceManager.GetString("StrefaStay.Text", cul).Replace("{0}", "2"), resourceManager.GetString("Arm", cul), resourceManager.GetString("Disarm", cul), 7955U, LXEventType.LX_EVENT_ARM, (byte)3, LXEventType.LX_EVENT_ARM, (byte)3, new EventLocalizationInfo("StrefaStay", new int?(2))));
            // Output names are built by concatenation, like input names. Here the loop runs over
            // only 3 outputs, and the bytes are 1 to 3.
            for (byte index = 1; (uint)index <= 3U; ++index)
                arrayList.Add((object)new event_info(resourceManager.GetString("Output.Text", cul) + " " + ((int)index == 0 ? LocalResource.Tamper : index.ToString()), LocalResource.Zalaczone, LocalResource.Wylaczone, 1052435U, LXEventType.LX_EVENT_OUTPUT_OPEN, index, LXEventType.LX_EVENT_OUTPUT_CLOSE, index, new EventLocalizationInfo("Output", new int?((int)index))));
            // The output tamper block has the same 3-output range as the output block above and
            // the same Replace-based naming as the input tamper block, also without cul.
            for (byte index = 1; (uint)index <= 3U; ++index)
                arrayList.Add((object)new event_info(resourceManager.GetString("OutputTamper.Text").Replace("{0}", (int)index == 0 ? LocalResource.Tamper : index.ToString()), LocalResource.Zalaczone, LocalResource.Wylaczone, 3865U, LXEventType.LX_EVENT_OUTPUT_TAMPER, index, LXEventType.LX_EVENT_OUTPUT_TAMPER_RESTORED, index, new EventLocalizationInfo("OutputTamper", new int?((int)index))));
            // Mains and battery share the power failure and restore event types and differ only in
            // the byte, 0 versus 1. Their localization entries carry no number (an empty int?).
            arrayList.Add((object)new event_info(resourceManager.GetString("ZasilanieAwaria.Text", cul), LocalResource.Zanik, LocalResource.Powrot, 1052435U, LXEventType.LX_EVENT_POWER_FAILURE, (byte)0, LXEventType.LX_EVENT_POWER_RESTORE, (byte)0, new EventLocalizationInfo("Zasilanie", new int?())));
            arrayList.Add((object)new event_info(resourceManager.GetString("AkumulatorAwaria.Text", cul), LocalResource.Zanik, LocalResource.Powrot, 1052435U, LXEventType.LX_EVENT_POWER_FAILURE, (byte)1, LXEventType.LX_EVENT_POWER_RESTORE, (byte)1, new EventLocalizationInfo("Akumulator", new int?())));
            // From here on, many entries share one event type and are told apart by the byte
            // alone. System monitoring uses bytes 0, 1, 3, 4, 5, 6, 7, 9, 10 and 18 across this
            // list, with each byte appearing once.
            arrayList.Add((object)new event_info(resourceManager.GetString("Startup.Text", cul), LocalResource.Zalaczone, LocalResource.Wylaczone, 3865U, LXEventType.LX_EVENT_SYSTEM_MONITORING, (byte)0, LXEventType.LX_EVENT_SYSTEM_MONITORING, (byte)0, new EventLocalizationInfo("Startup", new int?())));
            arrayList.Add((object)new event_info(resourceManager.GetString("TimeUpdate.Text", cul), LocalResource.Zalaczone, LocalResource.Wylaczone, 3865U, LXEventType.LX_EVENT_SYSTEM_MONITORING, (byte)1, LXEventType.LX_EVENT_SYSTEM_MONITORING, (byte)1, new EventLocalizationInfo("TimeUpdate", new int?())));
            // These two names come from the global Resource class rather than the resource
            // manager, so neither the Monitoring resources nor cul affect them. The localization
            // key is the resource property name.
            arrayList.Add((object)new event_info(global::Resources.Resource.MonitorEventEvent_KEYSWITCH_ALARM, LocalResource.Zalaczone, LocalResource.Wylaczone, 3865U, LXEventType.LX_EVENT_KEYSWITCH_ALARM, (byte)0, LXEventType.LX_EVENT_KEYSWITCH_ALARM, (byte)0, new EventLocalizationInfo("MonitorEventEvent_KEYSWITCH_ALARM", new int?())));
            arrayList.Add((object)new event_info(global::Resources.Resource.MonitorEventEvent_KEYSWITCH_ALARM_SILENT, LocalResource.Zalaczone, LocalResource.Wylaczone, 3865U, LXEventType.LX_EVENT_KEYSWITCH_ALARM, (byte)1, LXEventType.LX_EVENT_KEYSWITCH_ALARM, (byte)1, new EventLocalizationInfo("MonitorEventEvent_KEYSWITCH_ALARM_SILENT", new int?())));
            // The activating byte and the restoring byte of this entry differ (10 and 40). In the
            // help and panic entries that follow, both bytes are equal (20 and 30).
            arrayList.Add((object)new event_info(resourceManager.GetString("EmergencyFire.Text", cul), LocalResource.Zalaczone, LocalResource.Wylaczone, 3865U, LXEventType.LX_EVENT_EMERGENCY, (byte)10, LXEventType.LX_EVENT_EMERGENCY, (byte)40, new EventLocalizationInfo("EmergencyFire", new int?())));
            arrayList.Add((object)new event_info(resourceManager.GetString("EmergencyHelp.Text", cul), LocalResource.Zalaczone, LocalResource.Wylaczone, 3865U, LXEventType.LX_EVENT_EMERGENCY, (byte)20, LXEventType.LX_EVENT_EMERGENCY, (byte)20, new EventLocalizationInfo("EmergencyHelp", new int?())));
            arrayList.Add((object)new event_info(resourceManager.GetString("EmergencyPanic.Text", cul), LocalResource.Zalaczone, LocalResource.Wylaczone, 3865U, LXEventType.LX_EVENT_EMERGENCY, (byte)30, LXEventType.LX_EVENT_EMERGENCY, (byte)30, new EventLocalizationInfo("EmergencyPanic", new int?())));
            arrayList.Add((object)new event_info(resourceManager.GetString("ModemReset.Text", cul), LocalResource.Zalaczone, LocalResource.Wylaczone, 3865U, LXEventType.LX_EVENT_SYSTEM_MONITORING, (byte)3, LXEventType.LX_EVENT_SYSTEM_MONITORING, (byte)3, new EventLocalizationInfo("ModemReset", new int?())));
            arrayList.Add((object)new event_info(resourceManager.GetString("lblMonitInputCfgChange.Text", cul), LocalResource.Zalaczone, LocalResource.Wylaczone, 3865U, LXEventType.LX_EVENT_SYSTEM_MONITORING, (byte)4, LXEventType.LX_EVENT_SYSTEM_MONITORING, (byte)4, new EventLocalizationInfo("lblMonitInputCfgChange", new int?())));
            arrayList.Add((object)new event_info(resourceManager.GetString("lblMonitInputCLIP.Text", cul), LocalResource.Zalaczone, LocalResource.Wylaczone, 3865U, LXEventType.LX_EVENT_SYSTEM_MONITORING, (byte)5, LXEventType.LX_EVENT_SYSTEM_MONITORING, (byte)5, new EventLocalizationInfo("lblMonitInputCLIP", new int?())));
            // The four entries from here on pass 3841U instead of 3865U as the numeric argument.
            // That value goes to event_info as-is, so changing it changes only that constructor
            // input.
            arrayList.Add((object)new event_info(resourceManager.GetString("CPX_GSM_WATCHDOG.Text", cul), LocalResource.Zalaczone, LocalResource.Wylaczone, 3841U, LXEventType.LX_EVENT_SYSTEM_MONITORING, (byte)6, LXEventType.LX_EVENT_SYSTEM_MONITORING, (byte)6, new EventLocalizationInfo("CPX_GSM_WATCHDOG", new int?())));
            arrayList.Add((object)new event_info(resourceManager.GetString("CPX_GPRS_WATCHDOG.Text", cul), LocalResource.Zalaczone, LocalResource.Wylaczone, 3841U, LXEventType.LX_EVENT_SYSTEM_MONITORING, (byte)7, LXEventType.LX_EVENT_SYSTEM_MONITORING, (byte)7, new EventLocalizationInfo("CPX_GPRS_WATCHDOG", new int?())));
            arrayList.Add((object)new event_info(resourceManager.GetString("CPX_FIFO_FAILURE.Text", cul), LocalResource.Zalaczone, LocalResource.Wylaczone, 3841U, LXEventType.LX_EVENT_SYSTEM_MONITORING, (byte)9, LXEventType.LX_EVENT_SYSTEM_MONITORING, (byte)9, new EventLocalizationInfo("CPX_FIFO_FAILURE", new int?())));
            arrayList.Add((object)new event_info(resourceManager.GetString("CPX_FIFO_OVERFLOW.Text", cul), LocalResource.Zalaczone, LocalResource.Wylaczone, 3841U, LXEventType.LX_EVENT_SYSTEM_MONITORING, (byte)10, LXEventType.LX_EVENT_SYSTEM_MONITORING, (byte)10, new EventLocalizationInfo("CPX_FIFO_OVERFLOW", new int?())));
            // SIM status entries use bytes 9, 2 and 8 in this order, each restored by the matching
            // byte. The jamming entry passes its own numeric argument, 21U.
            arrayList.Add((object)new event_info(resourceManager.GetString("CPX_Service.Text", cul), LocalResource.Naruszenie, LocalResource.Powrot, 3857U, LXEventType.LX_EVENT_SIM_STATUS, (byte)9, LXEventType.LX_EVENT_SIM_STATUS_RESTORED, (byte)9, new EventLocalizationInfo("CPX_Service", new int?())));
            arrayList.Add((object)new event_info(resourceManager.GetString("IncomingDataCall.Text", cul), LocalResource.Naruszenie, LocalResource.Powrot, 3857U, LXEventType.LX_EVENT_SIM_STATUS, (byte)2, LXEventType.LX_EVENT_SIM_STATUS_RESTORED, (byte)2, new EventLocalizationInfo("IncomingDataCall", new int?())));
            arrayList.Add((object)new event_info(resourceManager.GetString("Jamming.Text", cul), LocalResource.Zalaczone, LocalResource.Wylaczone, 21U, LXEventType.LX_EVENT_SIM_STATUS, (byte)8, LXEventType.LX_EVENT_SIM_STATUS_RESTORED, (byte)8, new EventLocalizationInfo("Jamming", new int?())));
            // Access status entries use bytes 0 and 1 for the same event type on both sides of the
            // pair.
            arrayList.Add((object)new event_info(resourceManager.GetString("BadCode.Text", cul), LocalResource.Zalaczone, LocalResource.Wylaczone, 3865U, LXEventType.LX_EVENT_ACCESS_STATUS, (byte)0, LXEventType.LX_EVENT_ACCESS_STATUS, (byte)0, new EventLocalizationInfo("BadCode", new int?())));
            arrayList.Add((object)new event_info(resourceManager.GetString("DuressCode.Text", cul), LocalResource.Zalaczone, LocalResource.Wylaczone, 3865U, LXEventType.LX_EVENT_ACCESS_STATUS, (byte)1, LXEventType.LX_EVENT_ACCESS_STATUS, (byte)1, new EventLocalizationInfo("DuressCode", new int?())));
            // The auxiliary failure block uses bytes 0, 1 and 2. Byte 0 has its own name, while
            // bytes 1 and 2 share one text with "{0}" replaced by "1" or "2". All three lookups
            // omit cul.
            arrayList.Add((object)new event_info(resourceManager.GetString("CPX_EVENT_KPOUT_FAILURE.Text"), LocalResource.Zalaczone, LocalResource.Wylaczone, 3865U, LXEventType.LX_EVENT_AUXILIARY_FAILURE, (byte)0, LXEventType.LX_EVENT_AUXILIARY_FAILURE_RESTORED, (byte)0, new EventLocalizationInfo("CPX_EVENT_KPOUT_FAILURE", new int?())));
            arrayList.Add((object)new event_info(resourceManager.GetString("EVENT_AUX_FAILURE.Text").Replace("{0}", "1"), LocalResource.Zalaczone, LocalResource.Wylaczone, 3865U, LXEventType.LX_EVENT_AUXILIARY_FAILURE, (byte)1, LXEventType.LX_EVENT_AUXILIARY_FAILURE_RESTORED, (byte)1, new EventLocalizationInfo("EVENT_AUX_FAILURE", new int?(1))));
            arrayList.Add((object)new event_info(resourceManager.GetString("EVENT_AUX_FAILURE.Text").Replace("{0}", "2"), LocalResource.Zalaczone, LocalResource.Wylaczone, 3865U, LXEventType.LX_EVENT_AUXILIARY_FAILURE, (byte)2, LXEventType.LX_EVENT_AUXILIARY_FAILURE_RESTORED, (byte)2, new EventLocalizationInfo("EVENT_AUX_FAILURE", new int?(2))));
            // The same WirelessOutputs flag chooses both the display text and the localization
            // key, so the two always name the same wording. This pattern repeats for the tamper
            // and power failure entries below, all on byte 0.
            arrayList.Add((object)new event_info(deviceModel.Has.WirelessOutputs ? LocalResource.CPX_EVENT_PERIPHERAL_COMMUNICATION_LOST : LocalResource.CPX_EVENT_KEYPAD_COMMUNICATION_LOST, LocalResource.Zalaczone, LocalResource.Wylaczone, 3865U, LXEventType.LX_EVENT_COMMUNICATION_LOST, (byte)0, LXEventType.LX_EVENT_COMMUNICATION_RESTORED, (byte)0, new EventLocalizationInfo(deviceModel.Has.WirelessOutputs ? "CPX_EVENT_PERIPHERAL_COMMUNICATION_LOST" : "CPX_EVENT_KEYPAD_COMMUNICATION_LOST", new int?())));
            arrayList.Add((object)new event_info(deviceModel.Has.WirelessOutputs ? LocalResource.CPX_EVENT_PERIPHERAL_TAMPER : LocalResource.CPX_EVENT_KEYPAD_TAMPER, LocalResource.Zalaczone, LocalResource.Wylaczone, 3865U, LXEventType.LX_EVENT_DEVICE_TAMPER, (byte)0, LXEventType.LX_EVENT_DEVICE_TAMPER_RESTORED, (byte)0, new EventLocalizationInfo(deviceModel.Has.WirelessOutputs ? "CPX_EVENT_PERIPHERAL_TAMPER" : "CPX_EVENT_KEYPAD_TAMPER", new int?())));
            arrayList.Add((object)new event_info(deviceModel.Has.WirelessOutputs ? LocalResource.CPX_EVENT_PERIPHERAL_POWER_FAILURE : LocalResource.CPX_EVENT_KEYPAD_POWER_FAILURE, LocalResource.Zalaczone, LocalResource.Wylaczone, 3865U, LXEventType.LX_EVENT_DEVICE_POWER_FAILURE, (byte)0, LXEventType.LX_EVENT_DEVICE_POWER_RESTORED, (byte)0, new EventLocalizationInfo(deviceModel.Has.WirelessOutputs ? "CPX_EVENT_PERIPHERAL_POWER_FAILURE" : "CPX_EVENT_KEYPAD_POWER_FAILURE", new int?())));
            // Both wireless entries use byte 8 and the Zanik/Powrot labels instead of
            // Zalaczone/Wylaczone.
            arrayList.Add((object)new event_info(resourceManager.GetString("CPX_WiLess_conn.Text", cul), LocalResource.Zanik, LocalResource.Powrot, 1052435U, LXEventType.LX_EVENT_WIRELESS_COMMUNICATION_FAILURE, (byte)8, LXEventType.LX_EVENT_WIRELESS_COMMUNICATION_RESTORED, (byte)8, new EventLocalizationInfo("CPX_WiLess_conn", new int?())));
            arrayList.Add((object)new event_info(resourceManager.GetString("CPX_WiLess_battery.Text", cul), LocalResource.Zanik, LocalResource.Powrot, 1052435U, LXEventType.LX_EVENT_WIRELESS_DEVICE_LOW_BATTERY, (byte)8, LXEventType.LX_EVENT_WIRELESS_DEVICE_LOW_BATTERY_RESTORED, (byte)8, new EventLocalizationInfo("CPX_WiLess_battery", new int?())));
            // This last entry uses system monitoring byte 18 and omits cul in its lookup.
            arrayList.Add((object)new event_info(resourceManager.GetString("CPX_TIME_LOST.Text"), LocalResource.Zalaczone, LocalResource.Wylaczone, 3857U, LXEventType.LX_EVENT_SYSTEM_MONITORING, (byte)18, LXEventType.LX_EVENT_SYSTEM_MONITORING, (byte)18, new EventLocalizationInfo("CPX_TIME_LOST", new int?())));
            // The caller receives the list with no duplicate check or filtering applied.
            return arrayList;
        }
    }
}
