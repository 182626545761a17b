/*
 * Decodes a debug-string event: a level byte followed by a null-terminated message.
 */
using System;

namespace Configurator.Logic.Monitor.MonitorTypes
{
    using Configurator.Logic.Common;
	using Configurator.Logic.Device.Events;

	public class MonitorEventDebugString : MonitorEvent
    {
        public byte Level { get; set; }
        public string Message { get; set; }
        public MonitorEventDebugString(DateTime dateTime, byte signal, byte ber) : base(dateTime, signal, ber)
        {
        }
        public MonitorEventDebugString(DateTime dateTime, byte signal, byte ber, byte[] data, int offset) : base(dateTime, signal, ber)
        {
			// Level and Message keep their defaults when no payload byte is present.
			if (data.Length >= offset + 1) 
			{
				this.Level = data[offset];
				// Whether a terminator was found is not kept, so the message is used as returned
				// either way.
				var nullCharFound = false;
				this.Message = Functions.GetNullTerminatedString(data, offset + 1, ref nullCharFound);
			}
        }

        public override string ToString(IDeviceEventManager deviceEventManager)
        {
            // The log line shows a fixed placeholder; the message text appears only in
            // ToDebugString.
            return base.ToString(deviceEventManager) + "[debug string]";
        }

        public override string ToDebugString()
        {
            return "DebugString: {Level " + Level + ", Info " + Message + "} " + base.ToDebugString();
        }
    }
}
