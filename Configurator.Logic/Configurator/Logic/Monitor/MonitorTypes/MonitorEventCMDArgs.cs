/*
 * Decodes a command-arguments event, one code byte followed by null-terminated text, and names it
 * through the device event manager's CMDArgs category.
 */
using System;

using Configurator.Devices.Events;

namespace Configurator.Logic.Monitor.MonitorTypes
{
    using Configurator.Logic.Common;
    using Configurator.Logic.Device.Events;

    public class MonitorEventCMDArgs : MonitorEvent
    {
        public byte Type { get; set; }
        public string Info { get; set; }
        private readonly bool _nullCharFound = true;
        public MonitorEventCMDArgs(DateTime dateTime, byte signal, byte ber) : base(dateTime, signal, ber)
		{
		}
        public MonitorEventCMDArgs(DateTime dateTime, byte signal, byte ber, byte[] data, int offset)
            : base(dateTime, signal, ber)
        {
            // Needs at least the code byte; otherwise Type stays 0 and Info stays null.
            if (data.Length >= offset + 1)
            {
                this.Type = data[offset];
                // The readonly flag can be passed by ref here because the constructor may still
                // assign it.
                this.Info = Functions.GetNullTerminatedString(data, offset + 1, ref _nullCharFound);
            }
        }
        public override string ToString(IDeviceEventManager deviceEventManager)
        {
            var mixedValue = new MixedValue(Info);
            return base.ToString(deviceEventManager) + deviceEventManager.GetEventName(EventCategory.CMDArgs, Type, 0, mixedValue, null);
        }
        public override string ToDebugString()
        {
            // Only a fixed prefix is added; Type and Info are not printed.
            return "CMDArgs: {} " + base.ToDebugString();
        }
        public override bool ShowOnLog()
        {
            return true;
        }
    }
}
