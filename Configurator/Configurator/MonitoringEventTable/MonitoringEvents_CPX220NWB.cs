/*
 * Builds the list of monitoring events for one panel model as an ArrayList of Memory.event_info
 * entries. Each entry pairs a display label and two state texts with a numeric value, and with a
 * type/index pair for each of its two states. Most labels come from a resource manager tied to
 * Tabs.Cpx.Monitoring; a few come from Resources.LocalResource or global Resources.Resource. Fixed
 * groups of sixteen input entries come first, then four partition entries, then two output groups
 * sized from the device's capabilities, and last the fixed system, GSM, keypad or peripheral, and
 * wireless entries. The device model is read only for its output counts and its WirelessOutputs
 * flag.
 */
using System;
using System.Collections;
using System.Globalization;

namespace Configurator.MonitoringEventTable
{
    /// <summary>
    /// Overrides only GetEvents and keeps no fields, so each call builds a new, independent list.
    /// </summary>
    class MonitoringEvents_CPX220NWB : MonitoringEvents
    {
        /// <summary>
        /// The list always comes out in the same order, with 114 + 2×N entries, where N is
        /// OutputCount + WirelessOutputCount: 80 input entries, 4 partition entries, 2×N output
        /// entries and 30 fixed entries. For example, N = 4 gives 122 entries.
        /// </summary>
        public override ArrayList GetEvents(Logic.Device.IDeviceModel deviceModel, CultureInfo cul)
        {
            // Created on every call and used for every "*.Text" lookup below. Calls that pass cul
            // use that culture; calls without it use the overload that takes no culture argument.
            var common = new Resources.OtherDefaultCultureComponentResourceManager(typeof(Tabs.Cpx.Monitoring));
            // The list is non-generic, so anything reading it must cast each item back to
            // Memory.event_info.
            var l = new ArrayList();
            // The label is the localized "Input.Text" plus a space and the number, so i = 5 gives
            // "<input text> 5". The (byte) cast is safe because i stays within 1..16.
            // EventLocalizationInfo keeps the key "Input" and the number alongside the label.
            for (int i = 1; i <= 16; ++i)
                l.Add(new Memory.event_info(common.GetString("Input.Text", cul) + " " + i, Resources.LocalResource.Naruszenie, Resources.LocalResource.Powrot, 0x1f13, Devices.Events.LXEventType.CPX_EVENT_TYPE_INPUT, (byte)i, Devices.Events.LXEventType.CPX_EVENT_TYPE_INPUT_RESTORE, (byte)i, new Localization.EventLocalizationInfo("Input", i)));
            // This group and the next three have the same shape. The resource text is a template
            // whose "{0}" is replaced with the number, so i = 12 puts "12" in place of "{0}".
            // String.Replace is used rather than string.Format, so any other braces in the text
            // stay as they are. Each entry pairs TAMPER with TAMPER_RESTORE at the same index.
            for (byte i = 1; i <= 16; ++i)
                l.Add(new Memory.event_info(common.GetString("InputTamper.Text").Replace("{0}", (i == 0 ? Resources.LocalResource.Tamper : i.ToString())), Resources.LocalResource.Zalaczone, Resources.LocalResource.Wylaczone, 0x0f19, Devices.Events.LXEventType.CPX_EVENT_TYPE_TAMPER, i, Devices.Events.LXEventType.CPX_EVENT_TYPE_TAMPER_RESTORE, i, new Configurator.Localization.EventLocalizationInfo("InputTamper", i)));
            // Lock entries: the same 1..16 indexing with the LOCK/LOCK_RESTORE types, passing
            // 0x0f01 where the tamper group passes 0x0f19.
            for (byte i = 1; i <= 16; ++i)
                l.Add(new Memory.event_info(common.GetString("InputLock.Text").Replace("{0}", (i == 0 ? Resources.LocalResource.Tamper : i.ToString())), Resources.LocalResource.Zalaczone, Resources.LocalResource.Wylaczone, 0x0f01, Devices.Events.LXEventType.CPX_EVENT_TYPE_LOCK, i, Devices.Events.LXEventType.CPX_EVENT_TYPE_LOCK_RESTORE, i, new Configurator.Localization.EventLocalizationInfo("InputLock", i)));
            // Service-mode entries: SERVICEMODE/SERVICEMODE_RESTORE types at indices 1..16,
            // passing 0x1f13 like the plain input entries.
            for (byte i = 1; i <= 16; ++i)
                l.Add(new Memory.event_info(common.GetString("InputService.Text").Replace("{0}", (i == 0 ? Resources.LocalResource.Tamper : i.ToString())), Resources.LocalResource.Zalaczone, Resources.LocalResource.Wylaczone, 0x1f13, Devices.Events.LXEventType.CPX_EVENT_TYPE_SERVICEMODE, i, Devices.Events.LXEventType.CPX_EVENT_TYPE_SERVICEMODE_RESTORE, i, new Configurator.Localization.EventLocalizationInfo("InputService", i)));
            // Malfunction entries complete the five input groups, giving 16 × 5 = 80 entries
            // before the partition entries.
            for (byte i = 1; i <= 16; ++i)
                l.Add(new Memory.event_info(common.GetString("InputMalfunction.Text").Replace("{0}", (i == 0 ? Resources.LocalResource.Tamper : i.ToString())), Resources.LocalResource.Zalaczone, Resources.LocalResource.Wylaczone, 0x1f13, Devices.Events.LXEventType.CPX_EVENT_TYPE_MALFUNCTION, i, Devices.Events.LXEventType.CPX_EVENT_TYPE_MALFUNCTION_RESTORE, i, new Configurator.Localization.EventLocalizationInfo("InputMalfunction", i)));
            // Two partition entries labelled P1 and P2, with Arm/Disarm as their state texts. The
            // device index is zero-based (0 and 1), while the number in EventLocalizationInfo is
            // one-based (1 and 2).
            l.Add(new Memory.event_info(common.GetString("Strefa.Text", cul).Replace("{0}", "P1"), common.GetString("Arm", cul), common.GetString("Disarm", cul), 0x1f13, Devices.Events.LXEventType.CPX_EVENT_TYPE_STATE_ARM, 0, Devices.Events.LXEventType.CPX_EVENT_TYPE_STATE_DISARM, 0, new Configurator.Localization.EventLocalizationInfo("Strefa", 1)));
            l.Add(new Memory.event_info(common.GetString("Strefa.Text", cul).Replace("{0}", "P2"), common.GetString("Arm", cul), common.GetString("Disarm", cul), 0x1f13, Devices.Events.LXEventType.CPX_EVENT_TYPE_STATE_ARM, 1, Devices.Events.LXEventType.CPX_EVENT_TYPE_STATE_DISARM, 1, new Configurator.Localization.EventLocalizationInfo("Strefa", 2)));
            // The stay-arm entries carry on the STATE_ARM index at 2 and 3, so the four partition
            // entries take indices 0–3 of that type. Both type slots of these two entries are
            // STATE_ARM.
            l.Add(new Memory.event_info(common.GetString("StrefaStay.Text", cul).Replace("{0}", "P1"), common.GetString("Arm", cul), common.GetString("Disarm", cul), 0x1f13, Devices.Events.LXEventType.CPX_EVENT_TYPE_STATE_ARM, (byte)2, Devices.Events.LXEventType.CPX_EVENT_TYPE_STATE_ARM, (byte)2, new Configurator.Localization.EventLocalizationInfo("StrefaStay", 1)));
            l.Add(new Memory.event_info(common.GetString("StrefaStay.Text", cul).Replace("{0}", "P2"), common.GetString("Arm", cul), common.GetString("Disarm", cul), 0x1f13, Devices.Events.LXEventType.CPX_EVENT_TYPE_STATE_ARM, (byte)3, Devices.Events.LXEventType.CPX_EVENT_TYPE_STATE_ARM, (byte)3, new Configurator.Localization.EventLocalizationInfo("StrefaStay", 2)));

            // Wired and wireless outputs share one numbering: 2 wired plus 8 wireless gives
            // outputs 1..10. If both counts are zero, the loop adds nothing. Unlike the template
            // groups, the label is "Output.Text" plus a space and the number.
            for (byte i = 1; i <= deviceModel.Caps.OutputCount + deviceModel.Caps.WirelessOutputCount; ++i)
                l.Add(new Memory.event_info(common.GetString("Output.Text", cul) + " " + ((i == 0 ? Resources.LocalResource.Tamper : i.ToString())), Resources.LocalResource.Zalaczone, Resources.LocalResource.Wylaczone, 0x100f13, Devices.Events.LXEventType.CPX_EVENT_TYPE_STATE_EXECUTE, i, Devices.Events.LXEventType.CPX_EVENT_TYPE_STATE_EXECUTE_OFF, i, new Configurator.Localization.EventLocalizationInfo("Output", i)));

            // Uses the same bound as the output loop, so each output gets exactly one tamper
            // entry, built from the "{0}" template and paired with OUTPUT_TAMPER_RESTORE.
            for (byte i = 1; i <= deviceModel.Caps.OutputCount + deviceModel.Caps.WirelessOutputCount; ++i)
                l.Add(new Memory.event_info(common.GetString("OutputTamper.Text").Replace("{0}", (i == 0 ? Resources.LocalResource.Tamper : i.ToString())), Resources.LocalResource.Zalaczone, Resources.LocalResource.Wylaczone, 0x0f19, Devices.Events.LXEventType.CPX_EVENT_TYPE_OUTPUT_TAMPER, i, Devices.Events.LXEventType.CPX_EVENT_TYPE_OUTPUT_TAMPER_RESTORE, i, new Configurator.Localization.EventLocalizationInfo("OutputTamper", i)));

            // The mains and battery entries share the NO_MAINS/MAINS_OK types and differ only by
            // index, 0 and 1. A null number in EventLocalizationInfo marks them as unnumbered.
            l.Add(new Memory.event_info(common.GetString("ZasilanieAwaria.Text", cul), Resources.LocalResource.Zanik, Resources.LocalResource.Powrot, 0x100f13, Devices.Events.LXEventType.CPX_EVENT_TYPE_NO_MAINS, 0, Devices.Events.LXEventType.CPX_EVENT_TYPE_MAINS_OK, 0, new Configurator.Localization.EventLocalizationInfo("Zasilanie", null)));
            l.Add(new Memory.event_info(common.GetString("AkumulatorAwaria.Text", cul), Resources.LocalResource.Zanik, Resources.LocalResource.Powrot, 0x100f13, Devices.Events.LXEventType.CPX_EVENT_TYPE_NO_MAINS, 1, Devices.Events.LXEventType.CPX_EVENT_TYPE_MAINS_OK, 1, new Configurator.Localization.EventLocalizationInfo("Akumulator", null)));
            // From here on, many entries use the same type and index in both slots, for example
            // SYSTEM at index 0x0 here and 0x1 on the next line. Entries that share a type are
            // told apart only by their index.
            l.Add(new Memory.event_info(common.GetString("Startup.Text", cul), Resources.LocalResource.Zalaczone, Resources.LocalResource.Wylaczone, 0xf19, Devices.Events.LXEventType.CPX_EVENT_TYPE_SYSTEM, 0x0, Devices.Events.LXEventType.CPX_EVENT_TYPE_SYSTEM, 0x0, new Configurator.Localization.EventLocalizationInfo("Startup", null)));
            l.Add(new Memory.event_info(common.GetString("TimeUpdate.Text", cul), Resources.LocalResource.Zalaczone, Resources.LocalResource.Wylaczone, 0xf19, Devices.Events.LXEventType.CPX_EVENT_TYPE_SYSTEM, 0x1, Devices.Events.LXEventType.CPX_EVENT_TYPE_SYSTEM, 0x1, new Configurator.Localization.EventLocalizationInfo("TimeUpdate", null)));
            // These two labels are read straight from properties of global Resources.Resource
            // rather than through the manager above, so cul does not select their language. Their
            // localization key is the property name.
            l.Add(new Memory.event_info(global::Resources.Resource.MonitorEventEvent_KEYSWITCH_ALARM, Resources.LocalResource.Zalaczone, Resources.LocalResource.Wylaczone, 0xf19, Devices.Events.LXEventType.CPX_EVENT_TYPE_SYSINNER, 0x0, Devices.Events.LXEventType.CPX_EVENT_TYPE_SYSINNER, 0x0, new Configurator.Localization.EventLocalizationInfo("MonitorEventEvent_KEYSWITCH_ALARM", null)));
            l.Add(new Memory.event_info(global::Resources.Resource.MonitorEventEvent_KEYSWITCH_ALARM_SILENT, Resources.LocalResource.Zalaczone, Resources.LocalResource.Wylaczone, 0xf19, Devices.Events.LXEventType.CPX_EVENT_TYPE_SYSINNER, 0x1, Devices.Events.LXEventType.CPX_EVENT_TYPE_SYSINNER, 0x1, new Configurator.Localization.EventLocalizationInfo("MonitorEventEvent_KEYSWITCH_ALARM_SILENT", null)));
            // The keypad emergency entries share one type and differ by index. This entry passes
            // 0xa in its first slot and 0x28 in its second; the help and panic entries repeat a
            // single index, 0x14 and 0x1e.
            l.Add(new Memory.event_info(common.GetString("EmergencyFire.Text", cul), Resources.LocalResource.Zalaczone, Resources.LocalResource.Wylaczone, 0xf19, Devices.Events.LXEventType.CPX_EVENT_TYPE_KEPADEMERGENCY, 0xa, Devices.Events.LXEventType.CPX_EVENT_TYPE_KEPADEMERGENCY, 0x28, new Configurator.Localization.EventLocalizationInfo("EmergencyFire", null)));
            l.Add(new Memory.event_info(common.GetString("EmergencyHelp.Text", cul), Resources.LocalResource.Zalaczone, Resources.LocalResource.Wylaczone, 0xf19, Devices.Events.LXEventType.CPX_EVENT_TYPE_KEPADEMERGENCY, 0x14, Devices.Events.LXEventType.CPX_EVENT_TYPE_KEPADEMERGENCY, 0x14, new Configurator.Localization.EventLocalizationInfo("EmergencyHelp", null)));
            l.Add(new Memory.event_info(common.GetString("EmergencyPanic.Text", cul), Resources.LocalResource.Zalaczone, Resources.LocalResource.Wylaczone, 0xf19, Devices.Events.LXEventType.CPX_EVENT_TYPE_KEPADEMERGENCY, 0x1e, Devices.Events.LXEventType.CPX_EVENT_TYPE_KEPADEMERGENCY, 0x1e, new Configurator.Localization.EventLocalizationInfo("EmergencyPanic", null)));
            l.Add(new Memory.event_info(common.GetString("ModemReset.Text", cul), Resources.LocalResource.Zalaczone, Resources.LocalResource.Wylaczone, 0xf19, Devices.Events.LXEventType.CPX_EVENT_TYPE_SYSTEM, 0x3, Devices.Events.LXEventType.CPX_EVENT_TYPE_SYSTEM, 0x3, new Configurator.Localization.EventLocalizationInfo("ModemReset", null)));

            // The SYSTEM entries continue with indices 0x4, 0x5, 0x6, 0x7, 0x9 and 0xa. Two SYSTEM
            // entries must not share an index, or they would carry the same type/index pair.
            l.Add(new Memory.event_info(common.GetString("lblMonitInputCfgChange.Text", cul), Resources.LocalResource.Zalaczone, Resources.LocalResource.Wylaczone, 0xf19, Devices.Events.LXEventType.CPX_EVENT_TYPE_SYSTEM, 0x4, Devices.Events.LXEventType.CPX_EVENT_TYPE_SYSTEM, 0x4, new Configurator.Localization.EventLocalizationInfo("lblMonitInputCfgChange", null)));
            l.Add(new Memory.event_info(common.GetString("lblMonitInputCLIP.Text", cul), Resources.LocalResource.Zalaczone, Resources.LocalResource.Wylaczone, 0xf19, Devices.Events.LXEventType.CPX_EVENT_TYPE_SYSTEM, 0x5, Devices.Events.LXEventType.CPX_EVENT_TYPE_SYSTEM, 0x5, new Configurator.Localization.EventLocalizationInfo("lblMonitInputCLIP", null)));
            l.Add(new Memory.event_info(common.GetString("CPX_GSM_WATCHDOG.Text", cul), Resources.LocalResource.Zalaczone, Resources.LocalResource.Wylaczone, 0x0f01, Devices.Events.LXEventType.CPX_EVENT_TYPE_SYSTEM, 0x6, Devices.Events.LXEventType.CPX_EVENT_TYPE_SYSTEM, 0x6, new Configurator.Localization.EventLocalizationInfo("CPX_GSM_WATCHDOG", null)));
            l.Add(new Memory.event_info(common.GetString("CPX_GPRS_WATCHDOG.Text", cul), Resources.LocalResource.Zalaczone, Resources.LocalResource.Wylaczone, 0x0f01, Devices.Events.LXEventType.CPX_EVENT_TYPE_SYSTEM, 0x7, Devices.Events.LXEventType.CPX_EVENT_TYPE_SYSTEM, 0x7, new Configurator.Localization.EventLocalizationInfo("CPX_GPRS_WATCHDOG", null)));
            l.Add(new Memory.event_info(common.GetString("CPX_FIFO_FAILURE.Text", cul), Resources.LocalResource.Zalaczone, Resources.LocalResource.Wylaczone, 0x0f01, Devices.Events.LXEventType.CPX_EVENT_TYPE_SYSTEM, 0x9, Devices.Events.LXEventType.CPX_EVENT_TYPE_SYSTEM, 0x9, new Configurator.Localization.EventLocalizationInfo("CPX_FIFO_FAILURE", null)));
            l.Add(new Memory.event_info(common.GetString("CPX_FIFO_OVERFLOW.Text", cul), Resources.LocalResource.Zalaczone, Resources.LocalResource.Wylaczone, 0x0f01, Devices.Events.LXEventType.CPX_EVENT_TYPE_SYSTEM, 0xa, Devices.Events.LXEventType.CPX_EVENT_TYPE_SYSTEM, 0xa, new Configurator.Localization.EventLocalizationInfo("CPX_FIFO_OVERFLOW", null)));
            // GSM_STATE entries pair with GSM_STATE_RESTORE, at index 0x9 here, 0x2 for the
            // incoming data call and 0x8 for jamming, and show the Naruszenie/Powrot texts.
            l.Add(new Memory.event_info(common.GetString("CPX_Service.Text", cul), Resources.LocalResource.Naruszenie, Resources.LocalResource.Powrot, 0xf11, Devices.Events.LXEventType.CPX_EVENT_TYPE_GSM_STATE, 0x9, Devices.Events.LXEventType.CPX_EVENT_TYPE_GSM_STATE_RESTORE, 0x9, new Configurator.Localization.EventLocalizationInfo("CPX_Service", null)));
            l.Add(new Memory.event_info(common.GetString("IncomingDataCall.Text", cul), Resources.LocalResource.Naruszenie, Resources.LocalResource.Powrot, 0xf11, Devices.Events.LXEventType.CPX_EVENT_TYPE_GSM_STATE, 0x2, Devices.Events.LXEventType.CPX_EVENT_TYPE_GSM_STATE_RESTORE, 0x2, new Configurator.Localization.EventLocalizationInfo("IncomingDataCall", null)));
            // Jamming passes 0x15 where the neighbouring GSM entries pass 0xf11.
            l.Add(new Memory.event_info(common.GetString("Jamming.Text", cul), Resources.LocalResource.Zalaczone, Resources.LocalResource.Wylaczone, 0x15, Devices.Events.LXEventType.CPX_EVENT_TYPE_GSM_STATE, 0x8, Devices.Events.LXEventType.CPX_EVENT_TYPE_GSM_STATE_RESTORE, 0x8, new Configurator.Localization.EventLocalizationInfo("Jamming", null)));
            // SYSTEM2 is a separate type, so its indices restart at 0x0 (bad code) and 0x1 (duress
            // code).
            l.Add(new Memory.event_info(common.GetString("BadCode.Text", cul), Resources.LocalResource.Zalaczone, Resources.LocalResource.Wylaczone, 0xf19, Devices.Events.LXEventType.CPX_EVENT_TYPE_SYSTEM2, 0x0, Devices.Events.LXEventType.CPX_EVENT_TYPE_SYSTEM2, 0x0, new Configurator.Localization.EventLocalizationInfo("BadCode", null)));
            l.Add(new Memory.event_info(common.GetString("DuressCode.Text", cul), Resources.LocalResource.Zalaczone, Resources.LocalResource.Wylaczone, 0xf19, Devices.Events.LXEventType.CPX_EVENT_TYPE_SYSTEM2, 0x1, Devices.Events.LXEventType.CPX_EVENT_TYPE_SYSTEM2, 0x1, new Configurator.Localization.EventLocalizationInfo("DuressCode", null)));
            // AUX_FAILURE uses index 0x0 for this entry and 0x1 and 0x2 for the two numbered
            // auxiliary entries that follow. Their "{0}" is replaced with the literal "1" or "2",
            // matching both the index and the localization number.
            l.Add(new Memory.event_info(common.GetString("CPX_EVENT_KPOUT_FAILURE.Text"), Resources.LocalResource.Zalaczone, Resources.LocalResource.Wylaczone, 0xf19, Devices.Events.LXEventType.CPX_EVENT_TYPE_AUX_FAILURE, 0x0, Devices.Events.LXEventType.CPX_EVENT_TYPE_AUX_FAILURE_RESTORE, 0x0, new Configurator.Localization.EventLocalizationInfo("CPX_EVENT_KPOUT_FAILURE", null)));
            l.Add(new Memory.event_info(common.GetString("EVENT_AUX_FAILURE.Text").Replace("{0}", "1"), Resources.LocalResource.Zalaczone, Resources.LocalResource.Wylaczone, 0xf19, Devices.Events.LXEventType.CPX_EVENT_TYPE_AUX_FAILURE, 0x1, Devices.Events.LXEventType.CPX_EVENT_TYPE_AUX_FAILURE_RESTORE, 0x1, new Configurator.Localization.EventLocalizationInfo("EVENT_AUX_FAILURE", 1)));
            l.Add(new Memory.event_info(common.GetString("EVENT_AUX_FAILURE.Text").Replace("{0}", "2"), Resources.LocalResource.Zalaczone, Resources.LocalResource.Wylaczone, 0xf19, Devices.Events.LXEventType.CPX_EVENT_TYPE_AUX_FAILURE, 0x2, Devices.Events.LXEventType.CPX_EVENT_TYPE_AUX_FAILURE_RESTORE, 0x2, new Configurator.Localization.EventLocalizationInfo("EVENT_AUX_FAILURE", 2)));
            // For this entry and the next two, the label and the localization key are picked by
            // the same WirelessOutputs test, so the displayed text and its key always agree. The
            // event types are the KEYPAD ones in both cases; only the wording changes between
            // peripheral and keypad. If one ternary changes, the other must change the same way.
            l.Add(new Memory.event_info((deviceModel.Has.WirelessOutputs ? Resources.LocalResource.CPX_EVENT_PERIPHERAL_COMMUNICATION_LOST : Resources.LocalResource.CPX_EVENT_KEYPAD_COMMUNICATION_LOST), Resources.LocalResource.Zalaczone, Resources.LocalResource.Wylaczone, 0xf19, Devices.Events.LXEventType.CPX_EVENT_TYPE_KEYPAD_COMMUNICATION_LOST, 0x0, Devices.Events.LXEventType.CPX_EVENT_TYPE_KEYPAD_COMMUNICATION_LOST_RESTORE, 0x0, new Configurator.Localization.EventLocalizationInfo(deviceModel.Has.WirelessOutputs ? "CPX_EVENT_PERIPHERAL_COMMUNICATION_LOST" : "CPX_EVENT_KEYPAD_COMMUNICATION_LOST", null)));
            l.Add(new Memory.event_info((deviceModel.Has.WirelessOutputs ? Resources.LocalResource.CPX_EVENT_PERIPHERAL_TAMPER : Resources.LocalResource.CPX_EVENT_KEYPAD_TAMPER), Resources.LocalResource.Zalaczone, Resources.LocalResource.Wylaczone, 0xf19, Devices.Events.LXEventType.CPX_EVENT_TYPE_KEYPAD_TAMPER, 0x0, Devices.Events.LXEventType.CPX_EVENT_TYPE_KEYPAD_TAMPER_RESTORE, 0x0, new Configurator.Localization.EventLocalizationInfo(deviceModel.Has.WirelessOutputs ? "CPX_EVENT_PERIPHERAL_TAMPER" : "CPX_EVENT_KEYPAD_TAMPER", null)));
            l.Add(new Memory.event_info((deviceModel.Has.WirelessOutputs ? Resources.LocalResource.CPX_EVENT_PERIPHERAL_POWER_FAILURE : Resources.LocalResource.CPX_EVENT_KEYPAD_POWER_FAILURE), Resources.LocalResource.Zalaczone, Resources.LocalResource.Wylaczone, 0xf19, Devices.Events.LXEventType.CPX_EVENT_TYPE_KEYPAD_POWER_FAILURE, 0x0, Devices.Events.LXEventType.CPX_EVENT_TYPE_KEYPAD_POWER_FAILURE_RESTORE, 0x0, new Configurator.Localization.EventLocalizationInfo(deviceModel.Has.WirelessOutputs ? "CPX_EVENT_PERIPHERAL_POWER_FAILURE" : "CPX_EVENT_KEYPAD_POWER_FAILURE", null)));
            // The wireless connection and battery entries each use index 0x8 with their own
            // RESTORE types, and use the Zanik/Powrot state texts like the mains entries.
            l.Add(new Memory.event_info(common.GetString("CPX_WiLess_conn.Text", cul), Resources.LocalResource.Zanik, Resources.LocalResource.Powrot, 0x100f13, Devices.Events.LXEventType.CPX_EVENT_TYPE_WL_CONSTATE, 0x8, Devices.Events.LXEventType.CPX_EVENT_TYPE_WL_CONSTATE_RESTORE, 0x8, new Configurator.Localization.EventLocalizationInfo("CPX_WiLess_conn", null)));
            l.Add(new Memory.event_info(common.GetString("CPX_WiLess_battery.Text", cul), Resources.LocalResource.Zanik, Resources.LocalResource.Powrot, 0x100f13, Devices.Events.LXEventType.CPX_EVENT_TYPE_WL_BATTERY, 0x8, Devices.Events.LXEventType.CPX_EVENT_TYPE_WL_BATTERY_RESTORE, 0x8, new Configurator.Localization.EventLocalizationInfo("CPX_WiLess_battery", null)));
            // Last entry, SYSTEM at index 0x12. Its lookup, like the tamper, lock, service,
            // malfunction and AUX ones, does not pass cul.
            l.Add(new Memory.event_info(common.GetString("CPX_TIME_LOST.Text"), Resources.LocalResource.Zalaczone, Resources.LocalResource.Wylaczone, 0xf11, Devices.Events.LXEventType.CPX_EVENT_TYPE_SYSTEM, 0x12, Devices.Events.LXEventType.CPX_EVENT_TYPE_SYSTEM, 0x12, new Configurator.Localization.EventLocalizationInfo("CPX_TIME_LOST", null)));
            // Returns the newly filled list; nothing is cached, so every call repeats all the
            // resource lookups.
            return l;
        }
    }
}
