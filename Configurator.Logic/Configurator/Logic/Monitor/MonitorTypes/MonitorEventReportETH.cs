/*
 * Decodes a four-byte ETH report event (protocol, counter, event type and number), named through
 * the Event category with an extra ReportETH argument and shown in blue.
 */
using Configurator.Devices.Events;
using System;
using System.Windows.Media;

namespace Configurator.Logic.Monitor.MonitorTypes
{
	using Configurator.Logic.Common;
    using Configurator.Logic.Device.Events;
    public class MonitorEventReportETH : MonitorEvent
    {
        public byte Protocol { get; set; }
        public byte Counter { get; set; }
        public EventDataType Type { get; set; }
        public byte Number { get; set; }
        public MonitorEventReportETH(DateTime dateTime, byte signal, byte ber) : base(dateTime, signal, ber)
        {
        }
        public MonitorEventReportETH(DateTime dateTime, byte signal, byte ber, byte[] data, int offset) : base(dateTime, signal, ber)
        {

            // All four bytes must be present; otherwise every property keeps its default.
            if (data.Length >= offset + 4)
            {
                this.Protocol = data[offset + 0];
                this.Counter = data[offset + 1];
                // Type uses the same EventDataType enum as MonitorEventEvent.
                this.Type = (EventDataType)data[offset + 2];
                this.Number = data[offset + 3];
            }
        }
        public override string ToString(IDeviceEventManager deviceEventManager)
        {
            // No MixedValue is passed, unlike MonitorEventEvent; Protocol and Counter appear only
            // in the debug text.
            return base.ToString(deviceEventManager) + deviceEventManager.GetEventName(EventCategory.Event, (int)Type, Number, null, "ReportETH");
        }
        public override string ToDebugString()
        {
            return "EventReportETH: {" +
                "Protocol " + Protocol +
                ", Counter " + Counter +
                ", Type " + Type +
                ", Number " + Number +
                "} " + base.ToDebugString();
        }
        public override Color GetColorForLogGUI()
        {
            return Blue;
        }
    }
}
