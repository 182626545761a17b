/*
 * Builds the list of monitoring events for the PX200NB device model. GetEvents makes one
 * event_info row per monitored item, in a fixed order that is the order callers receive. Each row
 * pairs a label and two state texts with a hex value and two entries. Each entry is an event code,
 * an LXEventType and an index. The second entry is the opposite state or, for one-shot items, a
 * repeat of the first code. Most rows are literal, and the input tamper rows come from a counting
 * loop.
 */
using System;
using System.Collections;
using System.Globalization;
using Configurator.Logic.Device;
using Memory;
using Configurator.Resources;
using Events = Configurator.Devices.Events;

namespace Configurator.MonitoringEventTable
{
    class MonitoringEvents_PX200NB : MonitoringEvents
    {
        /// <summary>
        /// A new ArrayList is built on every call, so changing a returned list does not affect
        /// later calls.
        /// </summary>
        public override ArrayList GetEvents(IDeviceModel deviceModel, CultureInfo cul)
        {
            ArrayList eventlist = new ArrayList();

            // Puts the localized Input label in front of the device's tamper name. This label is
            // used only for the index-0 violation row below.
            String nazwaTamperPX200NB = String.Format("{0} {1}", GetLabel("Input"), LocalResource.Tamper_PX200NB);

            // Inputs 1 to 4 take codes 2 to 9 and inputs 5 to 8 take codes 55 to 62. Each input
            // uses an even code for Violation and the next odd code for Restore, and the index
            // equals the input number.
            eventlist.Add(new event_info(GetLabel("Input1"), LocalResource.Naruszenie, LocalResource.Powrot, 0x1F13, 2, Events.LXEventType.Violation, 1, 3, Events.LXEventType.Restore, 1));
            eventlist.Add(new event_info(GetLabel("Input2"), LocalResource.Naruszenie, LocalResource.Powrot, 0x1F13, 4, Events.LXEventType.Violation, 2, 5, Events.LXEventType.Restore, 2));
            eventlist.Add(new event_info(GetLabel("Input3"), LocalResource.Naruszenie, LocalResource.Powrot, 0x1F13, 6, Events.LXEventType.Violation, 3, 7, Events.LXEventType.Restore, 3));
            eventlist.Add(new event_info(GetLabel("Input4"), LocalResource.Naruszenie, LocalResource.Powrot, 0x1F13, 8, Events.LXEventType.Violation, 4, 9, Events.LXEventType.Restore, 4));
            eventlist.Add(new event_info(GetLabel("Input5"), LocalResource.Naruszenie, LocalResource.Powrot, 0x1F13, 55, Events.LXEventType.Violation, 5, 56, Events.LXEventType.Restore, 5));
            eventlist.Add(new event_info(GetLabel("Input6"), LocalResource.Naruszenie, LocalResource.Powrot, 0x1F13, 57, Events.LXEventType.Violation, 6, 58, Events.LXEventType.Restore, 6));
            eventlist.Add(new event_info(GetLabel("Input7"), LocalResource.Naruszenie, LocalResource.Powrot, 0x1F13, 59, Events.LXEventType.Violation, 7, 60, Events.LXEventType.Restore, 7));
            eventlist.Add(new event_info(GetLabel("Input8"), LocalResource.Naruszenie, LocalResource.Powrot, 0x1F13, 61, Events.LXEventType.Violation, 8, 62, Events.LXEventType.Restore, 8));
            // The tamper input uses index 0 with codes 0 and 1 and comes after the eight numbered
            // inputs.
            eventlist.Add(new event_info(nazwaTamperPX200NB, LocalResource.Naruszenie, LocalResource.Powrot, 0x1F13, 0, Events.LXEventType.Violation, 0, 1, Events.LXEventType.Restore, 0));

            // The counter is a byte that starts at 1 and the code offset starts at 2, so the first
            // pass covers input 1.
            byte fakeKZlicznik = 1;
            byte fakeKZeventId = 2;
            bool loop = true;
            while (loop == true)
            {
                // Trace: counters 1 to 8 give codes 79/80, 81/82 and so on up to 93/94. At 9 both
                // values are reset and the flag is cleared, but this pass still runs and gives
                // codes 77/78 for index 0. That makes nine rows, with the tamper row last.
                if (fakeKZlicznik == 9)
                {
                    fakeKZlicznik = 0; fakeKZeventId = 0; loop = false;
                }
                // C# evaluates arguments left to right, so the first 77 + fakeKZeventId++ takes
                // the current offset and the second takes the next. Swapping those two arguments
                // would swap the Tamper and TamperRestore codes.
                event_info evf = new event_info(
                    Functions.GetLabel("InputTamper").Replace("{0}", fakeKZlicznik == 0 ? LocalResource.Tamper_PX200NB : fakeKZlicznik.ToString()),
                    LocalResource.Zalaczone, LocalResource.Wylaczone,
                    0xF1B,
                    77 + fakeKZeventId++,
                    Events.LXEventType.Tamper,
                    fakeKZlicznik,
                    77 + fakeKZeventId++,
                    Events.LXEventType.TamperRestore,
                    fakeKZlicznik
                    );
                eventlist.Add(evf);

                // After the last pass the counter goes back to 1, but the cleared flag ends the
                // loop.
                fakeKZlicznik++;
            }

            // Input locks split the same way as the inputs. Inputs 1 to 4 use codes 32 to 39 and
            // inputs 5 to 8 use 63 to 70, with Blocked on the even code and Unblocked on the odd
            // one. The tamper lock uses 30 and 31 with index 0.
            eventlist.Add(new event_info(GetLabel("InputLock1"), LocalResource.Zalaczone, LocalResource.Wylaczone, 0xF19, 32, Events.LXEventType.Blocked, 1, 33, Events.LXEventType.Unblocked, 1));
            eventlist.Add(new event_info(GetLabel("InputLock2"), LocalResource.Zalaczone, LocalResource.Wylaczone, 0xF19, 34, Events.LXEventType.Blocked, 2, 35, Events.LXEventType.Unblocked, 2));
            eventlist.Add(new event_info(GetLabel("InputLock3"), LocalResource.Zalaczone, LocalResource.Wylaczone, 0xF19, 36, Events.LXEventType.Blocked, 3, 37, Events.LXEventType.Unblocked, 3));
            eventlist.Add(new event_info(GetLabel("InputLock4"), LocalResource.Zalaczone, LocalResource.Wylaczone, 0xF19, 38, Events.LXEventType.Blocked, 4, 39, Events.LXEventType.Unblocked, 4));
            eventlist.Add(new event_info(GetLabel("InputLock5"), LocalResource.Zalaczone, LocalResource.Wylaczone, 0xF19, 63, Events.LXEventType.Blocked, 5, 64, Events.LXEventType.Unblocked, 5));
            eventlist.Add(new event_info(GetLabel("InputLock6"), LocalResource.Zalaczone, LocalResource.Wylaczone, 0xF19, 65, Events.LXEventType.Blocked, 6, 66, Events.LXEventType.Unblocked, 6));
            eventlist.Add(new event_info(GetLabel("InputLock7"), LocalResource.Zalaczone, LocalResource.Wylaczone, 0xF19, 67, Events.LXEventType.Blocked, 7, 68, Events.LXEventType.Unblocked, 7));
            eventlist.Add(new event_info(GetLabel("InputLock8"), LocalResource.Zalaczone, LocalResource.Wylaczone, 0xF19, 69, Events.LXEventType.Blocked, 8, 70, Events.LXEventType.Unblocked, 8));
            eventlist.Add(new event_info(GetLabel("InputLockTamper_PX200NB"), LocalResource.Zalaczone, LocalResource.Wylaczone, 0xF19, 30, Events.LXEventType.Blocked, 0, 31, Events.LXEventType.Unblocked, 0));

            // In these two rows FailureRestore is the first entry and Failure the second, so the
            // first code (19 or 21) is the higher one. The state texts come as Powrot then Zanik
            // to match.
            eventlist.Add(new event_info(GetLabel("Zasilanie"), LocalResource.Powrot, LocalResource.Zanik, 0x11F13, 19, Events.LXEventType.FailureRestore, 0, 18, Events.LXEventType.Failure, 0));
            eventlist.Add(new event_info(GetLabel("Akumulator"), LocalResource.Powrot, LocalResource.Zanik, 0x11F13, 21, Events.LXEventType.FailureRestore, 1, 20, Events.LXEventType.Failure, 1));

            eventlist.Add(new event_info(GetLabel("VeryLowBatt"), LocalResource.Zalaczone, LocalResource.Wylaczone, 0x3F05, 71, Events.LXEventType.Failure, 3, 72, Events.LXEventType.FailureRestore, 3));                 // Niski stan zasilania. Inne "zdarzenie".

            // The two outputs use codes 14 to 17, with On on the even code and Off on the odd one,
            // and indexes 0 and 1.
            eventlist.Add(new event_info(GetLabel("OutputSabotazPX200N"), LocalResource.Zalaczone, LocalResource.Wylaczone, 0x100F13, 14, Events.LXEventType.On, 0, 15, Events.LXEventType.Off, 0));
            eventlist.Add(new event_info(GetLabel("OutputDodatkowePX200N"), LocalResource.Zalaczone, LocalResource.Wylaczone, 0x100F13, 16, Events.LXEventType.On, 1, 17, Events.LXEventType.Off, 1));

            // Partition indexes start at 0 even though the labels start at 1. Arm uses the even
            // code and Disarm the next one.
            eventlist.Add(new event_info(GetLabel("Partycja1"), GetLabel("Arm"), GetLabel("Disarm"), 0x1F1B, 10, Events.LXEventType.Arm, 0, 11, Events.LXEventType.Disarm, 0));
            eventlist.Add(new event_info(GetLabel("Partycja2"), GetLabel("Arm"), GetLabel("Disarm"), 0x1F1B, 12, Events.LXEventType.Arm, 1, 13, Events.LXEventType.Disarm, 1));
            // Here too the first entry is Inactive, with code 25, and Active, with code 24, comes
            // second.
            eventlist.Add(new event_info(GetLabel("RS232Tests"), LocalResource.Zanik, LocalResource.Powrot, 0x10F13, 25, Events.LXEventType.Inactive, 0, 24, Events.LXEventType.Active, 0));
            eventlist.Add(new event_info(GetLabel("btnTabPhoneLine"), LocalResource.Powrot, LocalResource.Zanik, 0x10F13, 23, Events.LXEventType.FailureRestore, 2, 22, Events.LXEventType.Failure, 2));
            eventlist.Add(new event_info(GetLabel("Offhook"), LocalResource.Zalaczone, LocalResource.Wylaczone, 0xF13, 26, Events.LXEventType.Active, 1, 27, Events.LXEventType.Inactive, 1));
            eventlist.Add(new event_info(GetLabel("OffhookIdle"), LocalResource.Zalaczone, LocalResource.Wylaczone, 0xF13, 28, Events.LXEventType.Active, 2, 29, Events.LXEventType.Inactive, 2));
            eventlist.Add(new event_info(GetLabel("lblMonitInputLimitSMS"), LocalResource.Zalaczone, LocalResource.Wylaczone, 0xF13, 48, Events.LXEventType.LimitExceeded, 0, 49, Events.LXEventType.LimitRestore, 0));
            // Rows that repeat the same code and type in both entries describe a single event with
            // no opposite state. The Info index tells them apart: 4 and 5 here, and 0, 1, 3, 6 and
            // 7 further down.
            eventlist.Add(new event_info(GetLabel("lblMonitInputCfgChange"), LocalResource.Naruszenie, LocalResource.Powrot, 0xF11, 53, Events.LXEventType.Info, 4, 53, Events.LXEventType.Info, 4));
            eventlist.Add(new event_info(GetLabel("lblMonitInputCLIP"), LocalResource.Naruszenie, LocalResource.Powrot, 0xF11, 54, Events.LXEventType.Info, 5, 54, Events.LXEventType.Info, 5));

            // This overload takes four extra strings before the hex value. GSM and SMSChannel fill
            // the second and fourth, and Startup fills the first and third.
            eventlist.Add(new event_info(GetLabel("GSM"), LocalResource.Zalaczone, LocalResource.Wylaczone, String.Empty, "130500997", String.Empty, "FA997", 0x10F19, 40, Events.LXEventType.Connected, 0, 41, Events.LXEventType.Disconnected, 0));
            eventlist.Add(new event_info(GetLabel("GPRSChannel"), LocalResource.Zalaczone, LocalResource.Wylaczone, 0x10F19, 42, Events.LXEventType.Connected, 1, 43, Events.LXEventType.Disconnected, 1));
            eventlist.Add(new event_info(GetLabel("Server"), LocalResource.Zalaczone, LocalResource.Wylaczone, 0x10F19, 44, Events.LXEventType.Connected, 2, 45, Events.LXEventType.Disconnected, 2));
            eventlist.Add(new event_info(GetLabel("SMSChannel"), LocalResource.Zalaczone, LocalResource.Wylaczone, String.Empty, "130500998", String.Empty, "FA998", 0x10F19, 46, Events.LXEventType.Connected, 3, 47, Events.LXEventType.Disconnected, 3));
            eventlist.Add(new event_info(GetLabel("Startup"), LocalResource.Zalaczone, LocalResource.Wylaczone, "130500999", String.Empty, "FF999", String.Empty, 0xF19, 50, Events.LXEventType.Info, 0, 50, Events.LXEventType.Info, 0));
            eventlist.Add(new event_info(GetLabel("TimeUpdate"), LocalResource.Zalaczone, LocalResource.Wylaczone, 0xF19, 51, Events.LXEventType.Info, 1, 51, Events.LXEventType.Info, 1));
            eventlist.Add(new event_info(GetLabel("ModemReset"), LocalResource.Zalaczone, LocalResource.Wylaczone, 0xF19, 52, Events.LXEventType.Info, 3, 52, Events.LXEventType.Info, 3));

            // The test message row uses -2 for both codes, None for both types, and 0x04 as its
            // hex value.
            eventlist.Add(new event_info(Functions.GetLabel("TestMessage"), LocalResource.Zalaczone, LocalResource.Wylaczone, 0x04, -2, Events.LXEventType.None, 0, -2, Events.LXEventType.None, 0));
            eventlist.Add(new event_info(GetLabel("Jamming"), LocalResource.Zalaczone, LocalResource.Wylaczone, 0x15, 73, Events.LXEventType.Alarm, 8, 74, Events.LXEventType.AlarmRestore, 8));          // Sabotaż anteny/zdarzenie odwrotne.
            // These two rows have Violation only, with None as the second type, and continue the
            // input indexes at 9 and 10.
            eventlist.Add(new event_info(GetLabel("input9Pilot"), LocalResource.Naruszenie, LocalResource.Powrot, 0xF11, 75, Events.LXEventType.Violation, 9, 75, Events.LXEventType.None, 9));
            eventlist.Add(new event_info(GetLabel("input10Pilot"), LocalResource.Naruszenie, LocalResource.Powrot, 0xF11, 76, Events.LXEventType.Violation, 10, 76, Events.LXEventType.None, 10));

            // The watchdog rows use codes 97 and 98, which come after the tamper block that ends
            // at 94.
            eventlist.Add(new event_info(GetLabel("GSM_WATCHDOG"), LocalResource.Zalaczone, LocalResource.Wylaczone, 0xF01, 97, Events.LXEventType.Info, 6, 97, Events.LXEventType.Info, 6));
            eventlist.Add(new event_info(GetLabel("GPRS_WATCHDOG"), LocalResource.Zalaczone, LocalResource.Wylaczone, 0xF01, 98, Events.LXEventType.Info, 7, 98, Events.LXEventType.Info, 7));
            return eventlist;
        }
    }
}
