/*
 * Represents a fragmented command-and-arguments message whose text comes from the device event
 * manager rather than from a local pattern. ToString passes the displayable form of info as the
 * value of a GSM-category event with numbers 0 and 0.
 */
namespace Configurator.Monitor
{
using System;
using Configurator.Devices.Events;
using Configurator.Logic.Device;
using Configurator.Logic.Device.Events;

public class MonitorEventCMDArgs : MonitorEventFragmentedMessage
{
    private static string _pattern = "Report {0} {1}";

    public MonitorEventCMDArgs(IDeviceEventManager deviceEventManager, DateTime ev, byte hundreth, byte sq_Sq, byte sq_Ber, byte[] input, int offset)
        : base(deviceEventManager, ev, hundreth, sq_Sq, sq_Ber, input, offset)
    {
    }

    public override string ToString()
    {
        return deviceEventManager.GetEventName(EventCategory.EvtGsm, 0, 0, new MixedValue(MonitorEvent.getDisplayable(info)));
    }

    /// <summary>
    /// A null or empty pattern is ignored, so the previous pattern stays in place.
    /// </summary>
    public static void setPattern(string pat)
    {
        if (pat != null && pat.Length > 0)
        {
            _pattern = pat;
        }
    }

    public override MixedMessageType getMixedMessageType()
    {
        return MixedMessageType.COMMAND_AND_ARGS;
    }
}
}
