/*
 * Extends a parsed event record with the wireless signal level and appends that level as a
 * percentage to both text forms.
 */
namespace Configurator.Monitor
{
using System;
using Configurator.Logic.Device.Events;
using Configurator.Resources;

public class MonitorEventWireless : MonitorEventEvent
{
    public readonly byte signal_level;

    public MonitorEventWireless(IDeviceEventManager deviceEventManager, DateTime ev, byte hundreth, byte sq_Sq, byte sq_Ber, byte[] input, int offset)
        : base(deviceEventManager, ev, hundreth, sq_Sq, sq_Ber, input, offset)
    {
        // The level is the fourth byte from offset. With fewer bytes it stays 0 and prints as 0%.
        if (input.Length >= offset + 4)
        {
            signal_level = input[offset + 3];
        }
    }

    public override string ToString()
    {
        return base.ToString() + "; " + LocalResource.SignalStrength + ": " + signal_level + "%";
    }

    public override string ToStringCPX()
    {
        return base.ToStringCPX() + "; " + LocalResource.SignalStrength + ": " + signal_level + "%";
    }
}
}
