/*
 * Monitor string event that reuses MonitorEventDebugString for decoding and text, and only tags
 * the displayed line.
 */
using System;

namespace Configurator.Logic.Monitor.MonitorTypes
{
    using Configurator.Logic.Device.Events;
    using Resources;        

    public class MonitorEventString : MonitorEventDebugString
    {
        public MonitorEventString(DateTime data, byte signal, byte ber) : 
            base(data, signal, ber) 
        {
        }

        public MonitorEventString(DateTime data, byte signal, byte ber, byte[] input, int offset) : 
            base(data, signal, ber, input, offset)
        {            
        }

        public override string ToString(IDeviceEventManager deviceEventManager)
        {
            // Appends the literal "[string]" marker to the base text.
            return base.ToString(deviceEventManager) + "[string]";
        }

        public override string ToDebugString()
        {
            return ("Wireless: {} " + base.ToDebugString());
        }
    }
}
