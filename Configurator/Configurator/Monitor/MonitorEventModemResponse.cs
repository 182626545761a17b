/*
 * Formats fragmented modem responses as debug output. Both ToString overloads append the manager's
 * ModemResponse event name to the base string, with the fragment as event number and info as
 * value. The mixing overrides defer to the base class unchanged.
 */
namespace Configurator.Monitor
{
using System;
using Configurator.Devices.Events;
using Configurator.Logic.Device;
using Configurator.Logic.Device.Events;

public class MonitorEventModemResponse : MonitorEventFragmentedMessage
{
    private static string _pattern = "ModemResponse {0} {1}";

    public MonitorEventModemResponse(IDeviceEventManager deviceEventManager, DateTime ev, byte hundreth, byte sq_Sq, byte sq_Ber, byte[] input, int offset)
        : base(deviceEventManager, ev, hundreth, sq_Sq, sq_Ber, input, offset)
    {
    }

    public override string ToString(IDeviceEventManager deviceEventManager)
    {
        return base.ToString() + deviceEventManager.GetEventName(EventCategory.ModemResponse, 0, fragment, new MixedValue(info));
    }

    public override string ToString()
    {
        // Uses the manager this event was built with.
        return ToString(deviceEventManager);
    }

    /// <summary>
    /// A null or empty pattern is ignored.
    /// </summary>
    public static void setPattern(string pat)
    {
        if (pat != null && pat.Length > 0)
        {
            _pattern = pat;
        }
    }

    public override bool isDebug()
    {
        return true;
    }

    public override MixedMessageType getMixedMessageType()
    {
        return base.getMixedMessageType();
    }

    public override bool MixEnd()
    {
        return base.MixEnd();
    }
}
}
