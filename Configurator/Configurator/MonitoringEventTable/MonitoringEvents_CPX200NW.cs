/*
 * Builds the fixed monitoring event table for the CPX200NW device as an ArrayList of event_info
 * entries, overriding GetEvents from MonitoringEvents. One resource manager over the Cpx
 * Monitoring tab supplies most labels, and LocalResource supplies the state texts and the keypad
 * or peripheral labels. Entries are appended in a fixed order: per-input groups, two zones,
 * per-output groups, power, Info and InfoAlarm events, then access, auxiliary, peripheral,
 * expander and time entries. The only input that changes the content is
 * deviceModel.Has.WirelessOutputs; cul affects only the lookups that pass it.
 */
using System;
using System.Collections;
using System.Text;
using System.Globalization;
using System.ComponentModel;

using Configurator.Resources;
using Configurator.Localization;
using Memory;
using Configurator.Common;

using Configurator.Devices.Events;
using Configurator.Logic.Device;

namespace Configurator.MonitoringEventTable
{
    /// <summary>
    /// Each call of GetEvents yields 80 entries. Their positions follow the order of the Add calls
    /// below, so inserting or moving an entry shifts every later index in the list.
    /// </summary>
    class MonitoringEvents_CPX200NW : MonitoringEvents
    {
        /// <summary>
        /// Returns a new list on each call, with nothing cached between calls. Each event_info
        /// receives a label, two state texts, and a numeric value passed through unchanged. It also
        /// receives a start event type with its byte index, an end event type with its byte index,
        /// and an EventLocalizationInfo. In most entries that info's key is the resource name
        /// without the .Text suffix.
        /// </summary>
        public override ArrayList GetEvents(IDeviceModel deviceModel, CultureInfo cul)
        {
            // Labels are looked up in the resources of the Cpx Monitoring tab type. Calls that
            // pass cul use that culture. Calls without it, such as InputTamper.Text and
            // InputLock.Text, use the manager's default lookup culture instead of cul.
            ComponentResourceManager resources = new OtherDefaultCultureComponentResourceManager(typeof(Configurator.Tabs.Cpx.Monitoring));
            ArrayList array = new ArrayList();

            // Inputs 1 to 16. The same i is the label suffix, the byte index of both the alarm and
            // the restore event, and the localization index. For example, input 5 gives the label
            // text plus " 5" and InputAlarm/InputAlarmRestore with byte 5. The int counter is cast
            // to byte, and the bound of 16 keeps it in range.
            for (int i = 1; i <= 16; i++)
            {
                array.Add(new event_info(
                    resources.GetString("Input.Text", cul) + " " + i,
                    LocalResource.Naruszenie, LocalResource.Powrot,
                    7955u,
                    LXEventType.InputAlarm, (byte)i,
                    LXEventType.InputAlarmRestore, (byte)i,
                    new EventLocalizationInfo("Input", i)));
            }

            // The number is substituted for the {0} placeholder instead of appended, so the
            // resource text decides where it appears. If the text has no {0}, all 16 labels come
            // out identical.
            for (byte i = (byte)1; i <= 16; i++)
            {
                array.Add(new event_info(
                    resources.GetString("InputTamper.Text").Replace("{0}", i == 0 ? LocalResource.Tamper : i.ToString()),
                    LocalResource.Zalaczone, LocalResource.Wylaczone,
                    3865u,
                    LXEventType.InputTamperAlarm, i,
                    LXEventType.InputTamperAlarmRestore, i,
                    new EventLocalizationInfo("InputTamper", i)));
            }

            // Block and unblock pairs for the same 16 inputs, with InputBlock as the start type
            // and InputUnblock as the end type.
            for (byte i = 1; i <= 16; i++)
            {
                array.Add(new event_info(
                    resources.GetString("InputLock.Text").Replace("{0}", i == 0 ? LocalResource.Tamper : i.ToString()),
                    LocalResource.Zalaczone, LocalResource.Wylaczone,
                    3841u,
                    LXEventType.InputBlock, i,
                    LXEventType.InputUnblock, i,
                    new EventLocalizationInfo("InputLock", i)));
            }

            // Zones use a zero-based byte index, while the visible number and localization index
            // are one-based. Zone 1 is sent as Arm/Disarm with byte 0, and zone 2 with byte 1.
            // Changing either side alone makes label and event disagree.
            array.Add(new event_info(
                resources.GetString("Strefa.Text", cul).Replace("{0}", "1"),
                resources.GetString("Arm", cul),
                resources.GetString("Disarm", cul),
                7955u,
                LXEventType.Arm, (byte)0,
                LXEventType.Disarm, (byte)0,
                new EventLocalizationInfo("Strefa", 1)));

            array.Add(new event_info(
                resources.GetString("Strefa.Text", cul).Replace("{0}", "2"),
                resources.GetString("Arm", cul),
                resources.GetString("Disarm", cul),
                7955u,
                LXEventType.Arm, (byte)1,
                LXEventType.Disarm, (byte)1,
                new EventLocalizationInfo("Strefa", 2)));

            // Short-circuit alarm and restore for three outputs, indexed 1 to 3. The label appends
            // the number after a space, as the input labels do.
            for (byte i = 1; i <= 3; i++)
            {
                array.Add(new event_info(
                    resources.GetString("Output.Text", cul) + " " + (i == 0 ? LocalResource.Tamper : i.ToString()),
                    LocalResource.Zalaczone, LocalResource.Wylaczone,
                    1052435u,
                    LXEventType.OutputShortCircuitAlarm, i,
                    LXEventType.OutputShortCircuitAlarmRestore, i,
                    new EventLocalizationInfo("Output", i)));
            }

            // Output tamper pairs for the same three outputs, labelled through the {0} placeholder
            // like the input tamper entries.
            for (byte i = (byte)1; i <= 3; i++)
            {
                array.Add(new event_info(
                    resources.GetString("OutputTamper.Text").Replace("{0}", i == 0 ? LocalResource.Tamper : i.ToString()),
                    LocalResource.Zalaczone, LocalResource.Wylaczone,
                    3865u,
                    LXEventType.OutputTamperAlarm, i,
                    LXEventType.OutputTamperAlarmRestore, i,
                    new EventLocalizationInfo("OutputTamper", i)));
            }

            // Both power entries share RegularPowerFailure and its restore type. Only the byte
            // index (0 here, 1 in the next entry) and the label tell them apart. The localization
            // key Zasilanie differs from the resource name ZasilanieAwaria.Text, and its index is
            // null.
            array.Add(new event_info(
                    resources.GetString("ZasilanieAwaria.Text", cul),
                    LocalResource.Zanik, LocalResource.Powrot,
                    1052435u,
                    LXEventType.RegularPowerFailure, (byte)0,
                    LXEventType.RegularPowerFailureRestore, (byte)0,
                    new EventLocalizationInfo("Zasilanie", null)));

            // Second RegularPowerFailure entry, with byte index 1. Its localization key Akumulator
            // likewise differs from the resource name AkumulatorAwaria.Text.
            array.Add(new event_info(
                    resources.GetString("AkumulatorAwaria.Text", cul),
                    LocalResource.Zanik, LocalResource.Powrot,
                    1052435u,
                    LXEventType.RegularPowerFailure, (byte)1,
                    LXEventType.RegularPowerFailureRestore, (byte)1,
                    new EventLocalizationInfo("Akumulator", null)));

            // Info entries use the same type and byte for start and end, so each describes one
            // event rather than an alarm/restore pair. The byte selects the event: 0 here, then 1,
            // 3, 4, 5, 6, 7, 9, 10 and later 18. Bytes 2 and 8 are not used for Info in this
            // table.
            array.Add(new event_info(
                    resources.GetString("Startup.Text", cul),
                    LocalResource.Zalaczone, LocalResource.Wylaczone,
                    3865u,
                    LXEventType.Info, (byte)0,
                    LXEventType.Info, (byte)0,
                    new EventLocalizationInfo("Startup", null)));

            array.Add(new event_info(
                    resources.GetString("TimeUpdate.Text", cul),
                    LocalResource.Zalaczone, LocalResource.Wylaczone,
                    3865u,
                    LXEventType.Info, (byte)1,
                    LXEventType.Info, (byte)1,
                    new EventLocalizationInfo("TimeUpdate", null)));
            
            array.Add(new event_info(
                    resources.GetString("ModemReset.Text", cul),
                    LocalResource.Zalaczone, LocalResource.Wylaczone,
                    3865u,
                    LXEventType.Info, (byte)3,
                    LXEventType.Info, (byte)3,
                    new EventLocalizationInfo("ModemReset", null)));

            array.Add(new event_info(
                    resources.GetString("lblMonitInputCfgChange.Text", cul),
                    LocalResource.Zalaczone, LocalResource.Wylaczone,
                    3865u,
                    LXEventType.Info, (byte)4,
                    LXEventType.Info, (byte)4,
                    new EventLocalizationInfo("lblMonitInputCfgChange", null)));

            array.Add(new event_info(
                    resources.GetString("lblMonitInputCLIP.Text", cul),
                    LocalResource.Zalaczone, LocalResource.Wylaczone,
                    3865u,
                    LXEventType.Info, (byte)5,
                    LXEventType.Info, (byte)5,
                    new EventLocalizationInfo("lblMonitInputCLIP", null)));

            // The watchdog and FIFO entries pass 3841u instead of the 3865u used by the Info
            // entries above. The value reaches event_info unchanged.
            array.Add(new event_info(
                resources.GetString("CPX_GSM_WATCHDOG.Text", cul),
                LocalResource.Zalaczone, LocalResource.Wylaczone,
                3841u,
                LXEventType.Info, (byte)6,
                LXEventType.Info, (byte)6,
                new EventLocalizationInfo("CPX_GSM_WATCHDOG", null)));

            array.Add(new event_info(
                resources.GetString("CPX_GPRS_WATCHDOG.Text", cul),
                LocalResource.Zalaczone, LocalResource.Wylaczone,
                3841u,
                LXEventType.Info, (byte)7,
                LXEventType.Info, (byte)7,
                new EventLocalizationInfo("CPX_GPRS_WATCHDOG", null)));

            array.Add(new event_info(
                resources.GetString("CPX_FIFO_FAILURE.Text", cul),
                LocalResource.Zalaczone, LocalResource.Wylaczone,
                3841u,
                LXEventType.Info, (byte)9,
                LXEventType.Info, (byte)9,
                new EventLocalizationInfo("CPX_FIFO_FAILURE", null)));

            array.Add(new event_info(
                resources.GetString("CPX_FIFO_OVERFLOW.Text", cul),
                LocalResource.Zalaczone, LocalResource.Wylaczone,
                3841u,
                LXEventType.Info, (byte)10,
                LXEventType.Info, (byte)10,
                new EventLocalizationInfo("CPX_FIFO_OVERFLOW", null)));

            // InfoAlarm has its own byte numbering, separate from Info. Byte 9 here does not clash
            // with the Info entry that also uses 9, because the event types differ.
            array.Add(new event_info(
                resources.GetString("CPX_Service.Text", cul),
                LocalResource.Naruszenie, LocalResource.Powrot,
                3857u,
                LXEventType.InfoAlarm, (byte)9,
                LXEventType.InfoAlarmRestore, (byte)9,
                new EventLocalizationInfo("CPX_Service", null)));

            array.Add(new event_info(
                resources.GetString("IncomingDataCall.Text", cul),
                LocalResource.Naruszenie, LocalResource.Powrot,
                3857u,
                LXEventType.InfoAlarm, (byte)2,
                LXEventType.InfoAlarmRestore, (byte)2,
                new EventLocalizationInfo("IncomingDataCall", null)));

            // Jamming passes 21u, a value no other entry in this table uses.
            array.Add(new event_info(
                resources.GetString("Jamming.Text", cul),
                LocalResource.Zalaczone, LocalResource.Wylaczone,
                21u,
                LXEventType.InfoAlarm, (byte)8,
                LXEventType.InfoAlarmRestore, (byte)8,
                new EventLocalizationInfo("Jamming", null)));

            // AccessDenied serves as both start and end type with byte 0, as in the Info entries.
            array.Add(new event_info(
                resources.GetString("BadCode.Text", cul),
                LocalResource.Zalaczone, LocalResource.Wylaczone,
                3865u,
                LXEventType.AccessDenied, (byte)0,
                LXEventType.AccessDenied, (byte)0,
                new EventLocalizationInfo("BadCode", null)));

            // InfoTamperAlarm bytes are 0 for this entry, then 1 and 2 for the two auxiliary
            // entries. Those auxiliary labels get their number through {0}, and their localization
            // index matches the byte.
            array.Add(new event_info(
                resources.GetString("CPX_EVENT_KPOUT_FAILURE.Text"),
                LocalResource.Zalaczone, LocalResource.Wylaczone,
                3865u,
                LXEventType.InfoTamperAlarm, (byte)0,
                LXEventType.InfoTamperAlarmRestore, (byte)0,
                new EventLocalizationInfo("CPX_EVENT_KPOUT_FAILURE", null)));

            array.Add(new event_info(
                resources.GetString("EVENT_AUX_FAILURE.Text").Replace("{0}", "1"),
                LocalResource.Zalaczone, LocalResource.Wylaczone,
                3865u,
                LXEventType.InfoTamperAlarm, 1,
                LXEventType.InfoTamperAlarmRestore, 1,
                new EventLocalizationInfo("EVENT_AUX_FAILURE", 1)));

            array.Add(new event_info(
                resources.GetString("EVENT_AUX_FAILURE.Text").Replace("{0}", "2"),
                LocalResource.Zalaczone, LocalResource.Wylaczone,
                3865u,
                LXEventType.InfoTamperAlarm, 2,
                LXEventType.InfoTamperAlarmRestore, 2,
                new EventLocalizationInfo("EVENT_AUX_FAILURE", 2)));

            // WirelessOutputs chooses both the label and the localization key from the same
            // condition, so the two always agree. The event types and byte 0 stay the same either
            // way. The same switch repeats in the next two entries.
            array.Add(new event_info(
                deviceModel.Has.WirelessOutputs ? LocalResource.CPX_EVENT_PERIPHERAL_COMMUNICATION_LOST : LocalResource.CPX_EVENT_KEYPAD_COMMUNICATION_LOST,
                LocalResource.Zalaczone, LocalResource.Wylaczone,
                3865u,
                LXEventType.InfoPerimeterAlarm, (byte)0,
                LXEventType.InfoPerimeterAlarmRestore, (byte)0,
                new EventLocalizationInfo(deviceModel.Has.WirelessOutputs ? "CPX_EVENT_PERIPHERAL_COMMUNICATION_LOST" : "CPX_EVENT_KEYPAD_COMMUNICATION_LOST", null)));

            array.Add(new event_info(
                deviceModel.Has.WirelessOutputs ? LocalResource.CPX_EVENT_PERIPHERAL_TAMPER : LocalResource.CPX_EVENT_KEYPAD_TAMPER,
                LocalResource.Zalaczone, LocalResource.Wylaczone,
                3865u,
                LXEventType.InfoPeripheralTamperAlarm, (byte)0,
                LXEventType.InfoPeripheralTamperAlarmRestore, (byte)0,
                new EventLocalizationInfo(deviceModel.Has.WirelessOutputs ? "CPX_EVENT_PERIPHERAL_TAMPER" : "CPX_EVENT_KEYPAD_TAMPER", null)));

            array.Add(new event_info(
                deviceModel.Has.WirelessOutputs ? LocalResource.CPX_EVENT_PERIPHERAL_POWER_FAILURE : LocalResource.CPX_EVENT_KEYPAD_POWER_FAILURE,
                LocalResource.Zalaczone, LocalResource.Wylaczone,
                3865u,
                LXEventType.InfoPeripheralPowerAlarm, (byte)0,
                LXEventType.InfoPeripheralPowerAlarmRestore, (byte)0,
                new EventLocalizationInfo(deviceModel.Has.WirelessOutputs ? "CPX_EVENT_PERIPHERAL_POWER_FAILURE" : "CPX_EVENT_KEYPAD_POWER_FAILURE", null)));

            // The expander connection and low-battery entries both use byte 8 and are told apart
            // by their event types.
            array.Add(new event_info(
                resources.GetString("CPX_WiLess_conn.Text", cul),
                LocalResource.Zanik, LocalResource.Powrot,
                1052435u,
                LXEventType.ExpanderAlarm, (byte)8,
                LXEventType.ExpanderAlarmRestore, (byte)8,
                new EventLocalizationInfo("CPX_WiLess_conn", null)));

            array.Add(new event_info(
                resources.GetString("CPX_WiLess_battery.Text", cul),
                LocalResource.Zanik, LocalResource.Powrot,
                1052435u,
                LXEventType.ExpanderLowBatteryAlarm, (byte)8,
                LXEventType.ExpanderLowBatteryAlarmRestore, (byte)8,
                new EventLocalizationInfo("CPX_WiLess_battery", null)));

            // Info byte 18 with 3857u, a value otherwise used only by the CPX_Service and
            // IncomingDataCall entries. Because cul is omitted, the label uses the manager's
            // default lookup culture.
            array.Add(new event_info(
                resources.GetString("CPX_TIME_LOST.Text"),
                LocalResource.Zalaczone, LocalResource.Wylaczone,
                3857u,
                LXEventType.Info, (byte)18,
                LXEventType.Info, (byte)18,
                new EventLocalizationInfo("CPX_TIME_LOST", null)));


            // The caller receives the entries in insertion order; nothing is sorted or
            // deduplicated.
            return array;
        }
    }
}
