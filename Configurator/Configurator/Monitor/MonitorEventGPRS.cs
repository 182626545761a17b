/*
 * Formats fragmented GPRS reports as blue debug log lines. The manager-taking overload picks, by
 * device type, either the manager's Report event name or a static local pattern.
 */
namespace Configurator.Monitor
{
using System;
using Configurator.Devices.Events;
using Configurator.Logic.Device;
using Configurator.Logic.Device.Events;

public class MonitorEventGPRS : MonitorEventFragmentedMessage
{
    private static string _pattern = "Report {0} {1}";

    public MonitorEventGPRS(IDeviceEventManager deviceEventManager, DateTime ev, byte hundreth, byte sq_Sq, byte sq_Ber, byte[] input, int offset)
        : base(deviceEventManager, ev, hundreth, sq_Sq, sq_Ber, input, offset)
    {
    }

    public override string ToString(IDeviceEventManager deviceEventManager)
    {
        // For device types that IsCpx accepts, the result is the base string plus the manager's
        // Report event name. The fragment is the event number and the accumulated info is the
        // value.
        if (DeviceHas.IsCpx(deviceEventManager.GetDeviceType()))
        {
            return base.ToString() + deviceEventManager.GetEventName(EventCategory.Report, 0, fragment, new MixedValue(GetInfo()));
        }

        return _pattern.Replace("{0}", $"{fragment}").Replace("{1}", MonitorEvent.getDisplayable(info));
    }

    public override string ToString()
    {
        // Example: fragment 2 with the default pattern gives "Report 2 " followed by the
        // displayable info.
        return _pattern.Replace("{0}", $"{fragment}").Replace("{1}", MonitorEvent.getDisplayable(info));
    }

    public static void setPattern(string pat)
    {
        if (pat != null && pat.Length > 0)
        {
            _pattern = pat;
        }
    }

    public override System.Drawing.Color getColorForLogGUI()
    {
        return System.Drawing.Color.Blue;
    }

    public override bool isDebug()
    {
        return true;
    }
}
}
