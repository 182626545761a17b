/*
 * Decodes a GPRS event report from the monitor stream and renders it through the device event
 * manager, colored blue in the log. The data constructor reads a four-byte header of protocol,
 * counter, event type and number. Every remaining byte is wrapped as the event's MixedValue
 * payload.
 */
using System;

namespace Configurator.Logic.Monitor.MonitorTypes
{
    using Configurator.Devices.Events;
    using Configurator.Logic.Device.Events;      
    using Resources;

    public class MonitorEventReportGPRS : MonitorEvent
    {
        public byte Protocol { get; set; }
        public byte Counter { get; set; }
        public EventDataType Type { get; set; }
        public byte Number { get; set; }
        public MixedValue Data { get; set; }
                
        public MonitorEventReportGPRS(DateTime dateTime, byte signal, byte ber) : 
            base(dateTime, signal, ber) 
        {
        }

        public MonitorEventReportGPRS(DateTime dateTime, byte signal, byte ber, byte[] data, int offset) : 
            base(dateTime, signal, ber)
        {
            // With fewer than four bytes past offset nothing is read, leaving the fields at 0 and
            // Data null. Example: a 10-byte array at offset 2 gives a header at indexes 2 to 5 and
            // a 4-byte payload from index 6.
            if (data.Length >= offset + 4)
            {
                this.Protocol = data[offset + 0];
                this.Counter = data[offset + 1];
                this.Type = (EventDataType)data[offset + 2];
                this.Number = data[offset + 3];

                this.Data = new MixedValue(data, offset + 4, data.Length - (offset + 4)); 
            }
        }

        public override string ToDebugString()
        {
            return ("EventReportGPRS: {Protocol " + this.Protocol + ", " + 
                    "Counter " + this.Counter + ", " +
                    "Type " + this.Type + ", " +
                    "Number " + this.Number + "} " + base.ToDebugString());
        }

        public override string ToString(IDeviceEventManager deviceEventManager)
        {
            // The payload and the "ReportGPRS" tag go to GetEventName along with type and number.
            return base.ToString(deviceEventManager) + 
                   deviceEventManager.GetEventName(EventCategory.Event, (int) this.Type, this.Number, this.Data, "ReportGPRS");
        }

        public override System.Windows.Media.Color GetColorForLogGUI()
        {
            return MonitorEvent.Blue;
        }

    }
}
