/*
 * Builds the monitoring event table for the CPX200N: a fixed, ordered list of Memory.event_info
 * entries. Each entry pairs a localized label and two localized state texts with a number, an
 * "opened" event type and index, a "restored" event type and index, and an EventLocalizationInfo
 * key. GetEvents builds the whole list in one pass, looking each label up in a resource manager
 * tied to the Monitoring type. The device model is read only to choose the texts of three
 * peripheral entries, so every model gets 51 entries in the same order.
 */
using Configurator.Devices;
using Configurator.Devices.Events;
using Configurator.Localization;
using Configurator.Logic.Device;
using Configurator.Resources;
using Configurator.Tabs.Cpx;
using System;
using System.Collections;
using System.ComponentModel;
using System.Globalization;
using System.Text;

namespace Configurator.MonitoringEventTable
{
    /// <summary>
    /// Overrides GetEvents from MonitoringEvents and holds no state, so each call rebuilds the
    /// table from scratch.
    /// </summary>
    internal class MonitoringEvents_CPX200N : MonitoringEvents
    {
        /// <summary>
        /// Most labels are looked up in cul. deviceModel is read only at the three peripheral
        /// entries near the end, so a null deviceModel fails there, after the earlier entries have
        /// been built.
        /// </summary>
        public override ArrayList GetEvents(IDeviceModel deviceModel, CultureInfo cul)
        {
            // Labels are resolved against the Monitoring type's resources. Entries that call
            // GetString without cul rely on this manager's own culture lookup rather than on cul.
            ComponentResourceManager cm = new OtherDefaultCultureComponentResourceManager(typeof(Monitoring));
            // An untyped ArrayList; every element added below is a Memory.event_info, and the
            // order in which entries are added is the order of the returned list.
            ArrayList arr = new ArrayList();

            // Kanały wejściowe
            for (int x = 1; x <= 7; x++)
            {
                // The loop variable x from 1 to 7 feeds the label suffix, both indices and the
                // localization number. For example, x = 3 gives the label "<Input.Text> 3",
                // indices 3 and 3, and ("Input", 3).
                arr.Add(new Memory.event_info(
                    $"{cm.GetString("Input.Text", cul)} {x}",
                    LocalResource.Naruszenie,
                    LocalResource.Powrot,
                    7955,
                    LXEventType.Input_Opened,
                    (byte)x,
                    LXEventType.Input_Restored,
                    (byte)x,
                    new EventLocalizationInfo("Input", x)));
            }
            // Tamper wejścia
            for (byte x = 1; x <= 7; x++)
            {
                // The label is made by replacing the literal "{0}" in the resource text, not by
                // string.Format. A template without "{0}" would give the same label to all seven
                // entries.
                arr.Add(new Memory.event_info(
                    cm.GetString("InputTamper.Text").Replace("{0}", x == 0 ? LocalResource.Tamper : x.ToString()),
                    LocalResource.Zalaczone,
                    LocalResource.Wylaczone,
                    3865,
                    LXEventType.InputTamper_Opened,
                    (byte)x,
                    LXEventType.InputTamper_Restored,
                    (byte)x,
                    new EventLocalizationInfo("InputTamper", x)));
            }
            // Tamper Lock 
            for (byte x = 1; x <= 7; x++)
            {
                // Built the same way as the tamper loop above, but with the InputLock text and
                // lock event types, and with 3841 instead of 3865.
                arr.Add(new Memory.event_info(
                    cm.GetString("InputLock.Text").Replace("{0}", x == 0 ? LocalResource.Tamper : x.ToString()),
                    LocalResource.Zalaczone,
                    LocalResource.Wylaczone,
                    3841,
                    LXEventType.InputTamper_Lock_Opened,
                    (byte)x,
                    LXEventType.InputTamper_Lock_Restored,
                    (byte)x,
                    new EventLocalizationInfo("InputLock", x)));
            }
            // Strefy

            arr.Add(new Memory.event_info(
                cm.GetString("Strefa.Text", cul).Replace("{0}", "1"),
                cm.GetString("Arm", cul),
                cm.GetString("Disarm", cul),
                7955,
                LXEventType.Zone_Arming_Begins,
                0,
                LXEventType.Zone_Disarming_Begins,
                0,
                new EventLocalizationInfo("Strefa", 1)));

            // Both zone entries pair Zone_Arming_Begins with Zone_Disarming_Begins. Their labels
            // and localization numbers count from 1, while the indices count from 0: this second
            // zone is labelled "2" and uses index 1.
            arr.Add(new Memory.event_info(
                cm.GetString("Strefa.Text", cul).Replace("{0}", "2"),
                cm.GetString("Arm", cul),
                cm.GetString("Disarm", cul),
                7955,
                LXEventType.Zone_Arming_Begins,
                1,
                LXEventType.Zone_Disarming_Begins,
                1,
                new EventLocalizationInfo("Strefa", 2)));


            // Wyjścia OC
            for (byte x = 1; x <= 3; x++)
            {
                // Output labels are built by adding a space and the number to Output.Text, so this
                // resource needs no "{0}" placeholder. x runs from 1 to 3, and outputs use
                // OutputFailure types with 1052435.
                arr.Add(new Memory.event_info(
                    cm.GetString("Output.Text", cul) + " " + (x == 0 ? LocalResource.Tamper : x.ToString()),
                    LocalResource.Zalaczone,
                    LocalResource.Wylaczone,
                    1052435,
                    LXEventType.OutputFailure_Opened,
                    (byte)x,
                    LXEventType.OutputFailure_Restored,
                    (byte)x,
                    new EventLocalizationInfo("Output", x)));
            }

            // Tamper wyjścia OC
            for (byte x = 1; x <= 3; x++)
            {
                // Follows the input tamper pattern for the three outputs, with OutputTamper event
                // types and a "{0}" replacement in the label.
                arr.Add(new Memory.event_info(
                    cm.GetString("OutputTamper.Text").Replace("{0}", x == 0 ? LocalResource.Tamper : x.ToString()),
                    LocalResource.Zalaczone,
                    LocalResource.Wylaczone,
                    3865,
                    LXEventType.OutputTamper_Opened,
                    (byte)x,
                    LXEventType.OutputTamper_Restored,
                    (byte)x,
                    new EventLocalizationInfo("OutputTamper", x)));
            }

            // The supply and battery entries share the PowerSupply_Failure event types and differ
            // only by index, 0 here and 1 below. Being single entries, they pass null as the
            // localization number.
            arr.Add(new Memory.event_info(
                cm.GetString("ZasilanieAwaria.Text", cul),
                LocalResource.Zanik,
                LocalResource.Powrot,
                1052435,
                LXEventType.PowerSupply_Failure_Opened,
                0,
                LXEventType.PowerSupply_Failure_Restored,
                0,
                new EventLocalizationInfo("Zasilanie", null)));

            // Index 1 is what separates this entry from the supply entry above, since both use the
            // same event types.
            arr.Add(new Memory.event_info(
                cm.GetString("AkumulatorAwaria.Text", cul),
                LocalResource.Zanik,
                LocalResource.Powrot,
                1052435,
                LXEventType.PowerSupply_Failure_Opened,
                1,
                LXEventType.PowerSupply_Failure_Restored,
                1,
                new EventLocalizationInfo("Akumulator", null)));

            // CPX_EVENT_POWERUP
            arr.Add(new Memory.event_info(
                cm.GetString("Startup.Text", cul),
                LocalResource.Zalaczone,
                LocalResource.Wylaczone,
                3865,
                LXEventType.CPX_EVENT_POWERUP,
                0,
                LXEventType.CPX_EVENT_POWERUP,
                0,
                new EventLocalizationInfo("Startup", null)));

            // CPX_EVENT_TIMEUPDATE
            arr.Add(new Memory.event_info(
                cm.GetString("TimeUpdate.Text", cul),
                LocalResource.Zalaczone,
                LocalResource.Wylaczone,
                3865,
                LXEventType.CPX_EVENT_POWERUP,
                1,
                LXEventType.CPX_EVENT_POWERUP,
                1,
                new EventLocalizationInfo("TimeUpdate", null)));

            // CPX_EVENT_GSM_RESET
            arr.Add(new Memory.event_info(
                cm.GetString("ModemReset.Text", cul),
                LocalResource.Zalaczone,
                LocalResource.Wylaczone,
                3865,
                LXEventType.CPX_EVENT_POWERUP,
                3,
                LXEventType.CPX_EVENT_POWERUP,
                3,
                new EventLocalizationInfo("ModemReset", null)));

            // From the startup entry on, many entries use CPX_EVENT_POWERUP as both their opened
            // and restored type and differ only by index: 0, 1, 3, 4, 5, 6, 7, 9, 10 and later 18.
            // A new entry of this type needs an index that is not yet taken.
            arr.Add(new Memory.event_info(
                cm.GetString("lblMonitInputCfgChange.Text", cul),
                LocalResource.Zalaczone,
                LocalResource.Wylaczone,
                3865,
                LXEventType.CPX_EVENT_POWERUP,
                4,
                LXEventType.CPX_EVENT_POWERUP,
                4,
                new EventLocalizationInfo("lblMonitInputCfgChange", null)));

            arr.Add(new Memory.event_info(
                cm.GetString("lblMonitInputCLIP.Text", cul),
                LocalResource.Zalaczone,
                LocalResource.Wylaczone,
                3865,
                LXEventType.CPX_EVENT_POWERUP,
                5,
                LXEventType.CPX_EVENT_POWERUP,
                5,
                new EventLocalizationInfo("lblMonitInputCLIP", null)));

            // The two watchdog entries and the two FIFO entries use 3841, whereas the startup,
            // time update, modem reset, configuration change and CLIP entries use 3865.
            arr.Add(new Memory.event_info(
                cm.GetString("CPX_GSM_WATCHDOG.Text", cul),
                LocalResource.Zalaczone,
                LocalResource.Wylaczone,
                3841,
                LXEventType.CPX_EVENT_POWERUP,
                6,
                LXEventType.CPX_EVENT_POWERUP,
                6,
                new EventLocalizationInfo("CPX_GSM_WATCHDOG", null)));

            arr.Add(new Memory.event_info(
                cm.GetString("CPX_GPRS_WATCHDOG.Text", cul),
                LocalResource.Zalaczone,
                LocalResource.Wylaczone,
                3841,
                LXEventType.CPX_EVENT_POWERUP,
                7,
                LXEventType.CPX_EVENT_POWERUP,
                7,
                new EventLocalizationInfo("CPX_GPRS_WATCHDOG", null)));

            // The FIFO entries take indices 9 and 10 under CPX_EVENT_POWERUP. Index 8 is not used
            // with that type here.
            arr.Add(new Memory.event_info(
                cm.GetString("CPX_FIFO_FAILURE.Text", cul),
                LocalResource.Zalaczone,
                LocalResource.Wylaczone,
                3841,
                LXEventType.CPX_EVENT_POWERUP,
                9,
                LXEventType.CPX_EVENT_POWERUP,
                9,
                new EventLocalizationInfo("CPX_FIFO_FAILURE", null)));

            arr.Add(new Memory.event_info(
                cm.GetString("CPX_FIFO_OVERFLOW.Text", cul),
                LocalResource.Zalaczone,
                LocalResource.Wylaczone,
                3841,
                LXEventType.CPX_EVENT_POWERUP,
                10,
                LXEventType.CPX_EVENT_POWERUP,
                10,
                new EventLocalizationInfo("CPX_FIFO_OVERFLOW", null)));

            // Service-type entries pair CPX_EVENT_SERVICE with CPX_EVENT_SERVICE_RESTORE, using
            // indices 9, 2 and 8. Index 9 also appears under CPX_EVENT_POWERUP; an entry is
            // identified by its event type together with its index, so the two do not collide.
            arr.Add(new Memory.event_info(
                cm.GetString("CPX_Service.Text", cul),
                LocalResource.Naruszenie,
                LocalResource.Powrot,
                3857,
                LXEventType.CPX_EVENT_SERVICE,
                9,
                LXEventType.CPX_EVENT_SERVICE_RESTORE,
                9,
                new EventLocalizationInfo("CPX_Service", null)));

            // Uses index 2 of the service types and shares 3857 and the Naruszenie/Powrot texts
            // with the service entry above.
            arr.Add(new Memory.event_info(
                cm.GetString("IncomingDataCall.Text", cul),
                LocalResource.Naruszenie,
                LocalResource.Powrot,
                3857,
                LXEventType.CPX_EVENT_SERVICE,
                2,
                LXEventType.CPX_EVENT_SERVICE_RESTORE,
                2,
                new EventLocalizationInfo("IncomingDataCall", null)));

            // This entry's number is written in hexadecimal (0x15, decimal 21), while every other
            // entry writes it in decimal. It uses the Zalaczone/Wylaczone texts, unlike the two
            // service entries before it.
            arr.Add(new Memory.event_info(
                cm.GetString("Jamming.Text", cul),
                LocalResource.Zalaczone,
                LocalResource.Wylaczone,
                0x15,
                LXEventType.CPX_EVENT_SERVICE,
                8,
                LXEventType.CPX_EVENT_SERVICE_RESTORE,
                8,
                new EventLocalizationInfo("Jamming", null)));

            // Uses CPX_EVENT_BADCODE as both its opened and restored type, so only index 0 tells
            // the two apart within that type.
            arr.Add(new Memory.event_info(
                cm.GetString("BadCode.Text", cul),
                LocalResource.Zalaczone,
                LocalResource.Wylaczone,
                3865,
                LXEventType.CPX_EVENT_BADCODE,
                0,
                LXEventType.CPX_EVENT_BADCODE,
                0,
                new EventLocalizationInfo("BadCode", null)));

            // This entry and the two AUX entries that follow share the KPOUTFAILURE opened and
            // restore types, with indices 0, 1 and 2.
            arr.Add(new Memory.event_info(
                cm.GetString("CPX_EVENT_KPOUT_FAILURE.Text"),
                LocalResource.Zalaczone,
                LocalResource.Wylaczone,
                3865,
                LXEventType.CPX_EVENT_KPOUTFAILURE,
                0,
                LXEventType.CPX_EVENT_KPOUTFAILURE_RESTORE,
                0,
                new EventLocalizationInfo("CPX_EVENT_KPOUT_FAILURE", null)));
            // The AUX label replaces "{0}" with the same number used as index and localization
            // number: "1" here, "2" in the next entry.
            arr.Add(new Memory.event_info(
                cm.GetString("EVENT_AUX_FAILURE.Text").Replace("{0}", "1"),
                LocalResource.Zalaczone,
                LocalResource.Wylaczone,
                3865,
                LXEventType.CPX_EVENT_KPOUTFAILURE,
                1,
                LXEventType.CPX_EVENT_KPOUTFAILURE_RESTORE,
                1,
                new EventLocalizationInfo("EVENT_AUX_FAILURE", 1)));
            // The second AUX entry, with index 2, "2" substituted into the label and localization
            // number 2.
            arr.Add(new Memory.event_info(
                cm.GetString("EVENT_AUX_FAILURE.Text").Replace("{0}", "2"),
                LocalResource.Zalaczone,
                LocalResource.Wylaczone,
                3865,
                LXEventType.CPX_EVENT_KPOUTFAILURE,
                2,
                LXEventType.CPX_EVENT_KPOUTFAILURE_RESTORE,
                2,
                new EventLocalizationInfo("EVENT_AUX_FAILURE", 2)));


            // For each of the three peripheral entries, the same WirelessOutputs test chooses both
            // the LocalResource label and the localization key, so these two always agree. The
            // event types and index 0 are the same whichever way the test goes.
            arr.Add(new Memory.event_info(
                deviceModel.Has.WirelessOutputs ? LocalResource.CPX_EVENT_PERIPHERAL_COMMUNICATION_LOST : LocalResource.CPX_EVENT_KEYPAD_COMMUNICATION_LOST,
                LocalResource.Zalaczone,
                LocalResource.Wylaczone,
                3865,
                LXEventType.CPWS_CPX_EVENT_RADIOKEYPAD_COMMUNICATION_FAILURE,
                0,
                LXEventType.CPWS_CPX_EVENT_RADIOKEYPAD_COMMUNICATION_FAILURE_RESTORE,
                0,
                new EventLocalizationInfo(deviceModel.Has.WirelessOutputs ? "CPX_EVENT_PERIPHERAL_COMMUNICATION_LOST" : "CPX_EVENT_KEYPAD_COMMUNICATION_LOST", null)));

            // Tamper counterpart of the entry above, chosen by the same WirelessOutputs test and
            // using the RADIOKEYPAD_TAMPER event types.
            arr.Add(new Memory.event_info(
                deviceModel.Has.WirelessOutputs ? LocalResource.CPX_EVENT_PERIPHERAL_TAMPER : LocalResource.CPX_EVENT_KEYPAD_TAMPER,
                LocalResource.Zalaczone,
                LocalResource.Wylaczone,
                3865,
                LXEventType.CPWS_CPX_EVENT_RADIOKEYPAD_TAMPER,
                0,
                LXEventType.CPWS_CPX_EVENT_RADIOKEYPAD_TAMPER_RESTORE,
                0,
                new EventLocalizationInfo(deviceModel.Has.WirelessOutputs ? "CPX_EVENT_PERIPHERAL_TAMPER" : "CPX_EVENT_KEYPAD_TAMPER", null)));

            // Power counterpart, using the RADIOKEYPAD_BATTERY_FAILURE event types with the same
            // WirelessOutputs choice of label and key.
            arr.Add(new Memory.event_info(
                deviceModel.Has.WirelessOutputs ? LocalResource.CPX_EVENT_PERIPHERAL_POWER_FAILURE : LocalResource.CPX_EVENT_KEYPAD_POWER_FAILURE,
                LocalResource.Zalaczone,
                LocalResource.Wylaczone,
                3865,
                LXEventType.CPWS_CPX_EVENT_RADIOKEYPAD_BATTERY_FAILURE,
                0,
                LXEventType.CPWS_CPX_EVENT_RADIOKEYPAD_BATTERY_FAILURE_RESTORE,
                0,
                new EventLocalizationInfo(deviceModel.Has.WirelessOutputs ? "CPX_EVENT_PERIPHERAL_POWER_FAILURE" : "CPX_EVENT_KEYPAD_POWER_FAILURE", null)));

            // Index 18 is the highest CPX_EVENT_POWERUP index in the table. This entry uses 3857,
            // the same number as the service entries.
            arr.Add(new Memory.event_info(
                cm.GetString("CPX_TIME_LOST.Text"),
                LocalResource.Zalaczone,
                LocalResource.Wylaczone,
                3857,
                LXEventType.CPX_EVENT_POWERUP,
                18,
                LXEventType.CPX_EVENT_POWERUP,
                18,
                new EventLocalizationInfo("CPX_TIME_LOST", null)));

            // Returns a new list on each call, holding 51 entries in the order they were added.
            return arr;
        }
    }
}
