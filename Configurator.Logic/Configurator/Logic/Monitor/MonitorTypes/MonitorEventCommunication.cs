/*
 * Decodes a communication event, a CommunicationType byte then null-terminated text, named through
 * the device event manager's Communication category and shown in blue-violet.
 */
using Configurator.Devices.Events;

namespace Configurator.Logic.Monitor.MonitorTypes
{
    using Configurator.Logic.Common;
	using Configurator.Logic.Device.Events;
	using System;

    public class MonitorEventCommunication : MonitorEvent
    {
        public CommunicationType Type { get; set; }
        public string Info { get; set; }
        private readonly bool _nullCharFound = true;
        
		public MonitorEventCommunication(DateTime dateTime, byte signal, byte ber) : base(dateTime, signal, ber)
        {

        }
        public MonitorEventCommunication(DateTime dateTime, byte signal, byte ber, byte[] data, int offset) : base(dateTime, signal, ber)
        {
            // With no payload byte, Type keeps its default value and Info stays null.
            if (data.Length >= offset + 1)
            {
                this.Type = (CommunicationType)data[offset + 0];
                this.Info = Functions.GetNullTerminatedString(data, offset + 1, ref _nullCharFound);
            }
        }

        public override string ToString(IDeviceEventManager deviceEventManager)
        {
            var mixedValue = new MixedValue(Info);
            // Info is wrapped as a MixedValue and the type is passed as a byte code, with 0 as the
            // number argument.
            return base.ToString(deviceEventManager) + deviceEventManager.GetEventName(EventCategory.Communication, (byte)this.Type, 0, mixedValue, null);
        }
        public override string ToDebugString()
        {
            // Unlike ToString, this prints Type and Info directly.
            return "Communication: {Type " + Type + ", Info " + Info + "} " + base.ToDebugString();
        }

        public override System.Windows.Media.Color GetColorForLogGUI()
        {
            return BlueViolet;
        }
    }
}
