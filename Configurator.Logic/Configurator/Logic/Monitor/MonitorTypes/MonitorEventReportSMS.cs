/*
 * Decodes an SMS event report and renders the event name through the device event manager in blue.
 * It uses the same four-byte header of protocol, counter, event type and number, but has no
 * payload.
 */
using System;

namespace Configurator.Logic.Monitor.MonitorTypes
{
    using Configurator.Devices.Events;
    using Configurator.Logic.Device.Events;
    using Resources;

    public class MonitorEventReportSMS : MonitorEvent
    {
        public byte Protocol { get; set; }
        public byte Counter { get; set; }
        /// <summary>
        /// The event type is the raw third header byte cast to EventDataType with no range check,
        /// so an undefined value prints as a number in the debug string.
        /// </summary>
        public EventDataType Type { get; set; }
        public byte Number { get; set; }


        public MonitorEventReportSMS(DateTime dateTime, byte signal, byte ber) : 
            base(dateTime, signal, ber) 
        {
        }

        public MonitorEventReportSMS(DateTime dateTime, byte signal, byte ber, byte[] data, int offset) : 
            base(dateTime, signal, ber)
        {
            // Short data leaves every header field at 0, and bytes beyond the header are ignored.
            if (data.Length >= offset + 4)
            {
                this.Protocol = data[offset + 0];
                this.Counter = data[offset + 1];
                this.Type = (EventDataType) data[offset + 2];
                this.Number = data[offset + 3];
            }
        }
       
        public override string ToString(IDeviceEventManager deviceEventManager)
        {
            // Passes null as the event data, since this report reads no payload, together with the
            // "ReportSMS" tag.
            return base.ToString(deviceEventManager) + 
                   deviceEventManager.GetEventName(EventCategory.Event, (int)this.Type, this.Number, null, "ReportSMS");
        }

        public override string ToDebugString()
        {
            return ("EventReportSMS: {Protocol " + this.Protocol + ", " + 
                    "Counter " + this.Counter + ", " +
                    "Type " + this.Type + ", " +
                    "Number " + this.Number + "} " + base.ToDebugString());
        }

        public override System.Windows.Media.Color GetColorForLogGUI()
        {
            return MonitorEvent.Blue;
        }
    }
}
