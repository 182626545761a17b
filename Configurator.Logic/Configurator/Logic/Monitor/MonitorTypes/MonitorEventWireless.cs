/*
 * Wireless device event that extends MonitorEventEvent with a signal level byte, which is appended
 * to the displayed event as a percentage.
 */
using System;

namespace Configurator.Logic.Monitor.MonitorTypes
{
    using Domain.Common;
    using Configurator.Logic.Device.Events;
    using Resources;        

    public class MonitorEventWireless : MonitorEventEvent
    {
        public byte SignalLevel { get; set; }

        public MonitorEventWireless(DateTime dateTime, byte signal, byte ber) : 
            base(dateTime, signal, ber) 
        {
        }

        public MonitorEventWireless(DateTime dateTime, byte signal, byte ber, byte[] data, int offset) : 
            base(dateTime, signal, ber, data, offset)
        {
            // The base constructor decodes the event itself. The signal level is the fourth byte,
            // at offset+3, and is read only when at least four bytes follow offset; otherwise it
            // stays 0.
            if (data.Length >= offset + 4)
            {                
                this.SignalLevel = data[offset + 3];
            }
        }

        public override string ToString(IDeviceEventManager deviceEventManager)
        {
            // The level is passed as its decimal string, for example "200", to
            // TypeConverters.StringToPercentValue for formatting.
            return (base.ToString(deviceEventManager) + "; " + 
                    Resource.SignalStrength + ": " +
                    TypeConverters.StringToPercentValue(this.SignalLevel.ToString()));
        }

        public override string ToDebugString()
        {
            return ("Wireless: {SignalLevel " + this.SignalLevel + "} " + base.ToDebugString());
        }
    }
}
