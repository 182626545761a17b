/*
 * Decodes a generic event, made of index, EventDataType and number bytes with all remaining bytes
 * kept as a MixedValue, named through the device event manager and shown in green.
 */
using System.Windows.Media;
using Configurator.Devices.Events;

namespace Configurator.Logic.Monitor.MonitorTypes
{
    using Configurator.Logic.Common;
	using Configurator.Logic.Device.Events;
	using System;

	public class MonitorEventEvent : MonitorEvent
    {
        public byte Index { get; set; }
        public EventDataType Type { get; set; }
        public byte Number { get; set; }
        public MixedValue Data { get; set; }
        public MonitorEventEvent(DateTime dateTime, byte signal, byte ber) : base(dateTime, signal, ber)
        {

        }
        public MonitorEventEvent(DateTime dateTime, byte signal, byte ber, byte[] data, int offset) : base(dateTime, signal, ber)
        {
            // Needs the three fixed bytes; otherwise every property keeps its default and Data is
            // null.
            if (data.Length >= offset + 3)
            {
                this.Index = data[offset];
                this.Type = (EventDataType)data[offset + 1];
                this.Number = data[offset + 2];
                // Example: offset 10 and a 16-byte frame give Data the 3 bytes from index 13,
                // while exactly 3 payload bytes give a zero-length MixedValue.
                this.Data = new MixedValue(data, offset + 3, data.Length - (offset + 3));
            }
        }
        public override string ToString(IDeviceEventManager deviceEventManager)
        {
            // Index plays no part in the name lookup; only Type, Number and Data are passed.
            return base.ToString(deviceEventManager) + deviceEventManager.GetEventName(EventCategory.Event, (int)Type, Number, Data, null);
        }
        public override string ToDebugString()
        {
            return "Event: {" +
                "Index " + Index +
                ", Type " + Type +
                ", Number " + Number +
                "} " + base.ToDebugString();
        }
        public override Color GetColorForLogGUI()
        {
            return Green;
        }
    }
}
