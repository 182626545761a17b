/*
 * Decodes an SMS report record made of a little-endian 32-bit seconds value followed by
 * hundredths, event type, event number and priority bytes. Both ToString and ToStringDt resolve
 * names through the shared tables of MonitorEventEventEx and let the device event manager assemble
 * the text. ToString uses an unknown device type, and ToStringDt uses the type it is given. The
 * classification queries pass the type and number to base helpers.
 */
using System;
using System.Drawing;
using Configurator.Logic.Device;
using Configurator.Logic.Device.Events;

namespace Configurator.Monitor
{
    using System;

    /// <summary>
    /// This message is used to send informational messages event about the events in the device.
    /// </summary>
    public class MonitorEventReportSMSEx : MonitorEventEx
    {
        private readonly uint event_seconds;
        private readonly byte event_hundredth;
        private readonly byte event_type;
        private readonly byte event_number;
        private readonly byte event_priority;

        /// <summary>
        /// Constructs event message.
        /// </summary>
        public MonitorEventReportSMSEx(IDeviceEventManager deviceEventManager, DateTime ev, byte hundreth, byte sq_Sq, byte sq_Ber, ushort batt, ushort power, uint acceleration, uint status, byte[] input, int offset)
            : base(deviceEventManager, ev, hundreth, sq_Sq, sq_Ber, batt, power, acceleration, status)
        {
            // Eight bytes are needed. If the input is shorter, every field stays zero and type 0,
            // number 0 is displayed.
            if (input.Length >= offset + 4 + 1 + 1 + 1 + 1)
            {
                // The seconds are read as four little-endian bytes.
                event_seconds = Memory.Common.getLEUint(input, offset); offset += 4;
                event_hundredth = input[offset]; offset++;
                event_type = input[offset]; offset++;
                event_number = input[offset]; offset++;
                event_priority = input[offset]; offset++;
            }
        }

        public uint getEventSeconds()
        {
            return event_seconds;
        }
        public byte getEventType()
        {
            return event_type;
        }
        public byte getEventNumber()
        {
            return event_number;
        }
        public byte getEventPriority()
        {
            return event_priority;
        }
        public override string ToString()
        {
            // UNKNOWN skips the device-specific overrides, so the detail comes straight from the
            // shared table or the "(type,number)" fallback.
            return deviceEventManager.BuildEventName(_pattern,
                MonitorEventEventEx.getEvtName(event_type),
                MonitorEventEventEx.getEvtNameDetail(DeviceType.UNKNOWN, event_type, event_number), "");
        }
        public override string ToStringDt(DeviceType dt)
        {
            // The only difference from ToString is the device type, which can trigger the GD_30_v2
            // or CHECKPOINT overrides.
            return deviceEventManager.BuildEventName(_pattern,
                MonitorEventEventEx.getEvtName(event_type),
                MonitorEventEventEx.getEvtNameDetail(dt, event_type, event_number), "");
        }

        public static new void setPattern(string pat)
        {
            if (pat != null && pat.Length > 0)
            {
                _pattern = pat;
            }
        }

        public override Color getColorForLogGUI()
        {
            return System.Drawing.Color.Blue;
        }

        public override bool isPower()
        {
            // The category checks rely on the decoded type and number only.
            return isPowerForEvtAndEvtNumber(this.event_type, this.event_number);
        }

        public override bool isMalfunction()
        {
            return isMalfunctionForEvtAndEvtNumber(this.event_type, this.event_number);
        }

        public override bool isLink()
        {
            return isLinkForEvtAndEvtNumber(this.event_type, this.event_number);
        }

        public override bool isSystem()
        {
            return isSystemForEvtAndEvtNumber(this.event_type, this.event_number);
        }

        public override bool isReport()
        {
            return true;
        }

        private static string _pattern = "MonitorEventReportSMSEx {0} {1}";
    }
}
