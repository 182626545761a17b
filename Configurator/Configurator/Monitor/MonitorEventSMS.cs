/*
 * Formats fragmented SMS reports as blue debug output. Device types that IsCpx accepts get the
 * manager's Sms event name, and all others get a static pattern.
 */
namespace Configurator.Monitor
{
using System;
using Configurator.Devices.Events;
using Configurator.Logic.Device;
using Configurator.Logic.Device.Events;

public class MonitorEventSMS : MonitorEventFragmentedMessage
{
    private static string _pattern = "Report {0} {1}";

    public MonitorEventSMS(IDeviceEventManager deviceEventManager, DateTime ev, byte hundreth, byte sq_Sq, byte sq_Ber, byte[] input, int offset)
        : base(deviceEventManager, ev, hundreth, sq_Sq, sq_Ber, input, offset)
    {
    }

    public override string ToString(IDeviceEventManager deviceEventManager)
    {
        if (DeviceHas.IsCpx(deviceEventManager.GetDeviceType()))
        {
            return base.ToString() + deviceEventManager.GetEventName(EventCategory.Sms, 0, fragment, new MixedValue(info));
        }

        // Device types that IsCpx rejects fall back to the pattern form of the parameterless
        // overload.
        return ToString();
    }

    public override string ToString()
    {
        // Example: fragment 0 with the default pattern gives "Report 0 " followed by the
        // displayable info. A pattern set through setPattern is shared by every instance.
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
