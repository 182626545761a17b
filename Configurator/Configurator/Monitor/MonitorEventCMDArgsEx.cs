/*
 * Wraps a command-and-arguments message from the device. The fragmented-message base parses it
 * from the input at the given offset. For display, the message text is passed to the device event
 * manager under the SERVER_RESPONSEINLINE category rather than through a local pattern. For
 * mixing, the event reports itself as COMMAND_AND_ARGS.
 */
using Configurator.Logic.Device.Events;
using EventCategory = Configurator.Devices.Events.EventCategory;
using MixedValue = Configurator.Devices.Events.MixedValue;

namespace Configurator.Monitor
{
    using System;

    public class MonitorEventCMDArgsEx : MonitorEventFragmentedMessageEx
    {
        /// <summary>
        /// Constructs event message.
        /// </summary>
        public MonitorEventCMDArgsEx(IDeviceEventManager deviceEventManager, System.DateTime ev, byte hundreth, byte sq_Sq, byte sq_Ber, ushort batt, ushort power, uint acceleration, uint status, byte[] input, int offset)
            : base(deviceEventManager, ev, hundreth, sq_Sq, sq_Ber, batt, power, acceleration, status, input, offset)
        {
        }

        public override string ToString()
        {
            // The displayable form of the text is wrapped in a MixedValue. Zeros and null fill the
            // remaining arguments, so the manager's name for that category is built from the text
            // alone.
            MixedValue mixedValue = new MixedValue(MonitorEvent.getDisplayable(info));
            return deviceEventManager.GetEventName(EventCategory.SERVER_RESPONSEINLINE, 0, 0, mixedValue, null);
        }

        public static new void setPattern(string pat)
        {
            // A null or empty pattern is ignored, so the previous static pattern stays in force
            // for every instance.
            if (pat != null && pat.Length > 0)
            {
                _pattern = pat;
            }
        }

        public override MixedMessageType getMixedMessageType()
        {
            return MixedMessageType.COMMAND_AND_ARGS;
        }

        private static string _pattern = "ReportCMDArgsEx {0} {1}";
    }
}
