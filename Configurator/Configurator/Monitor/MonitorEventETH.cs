/*
 * Formats a fragmented Ethernet report as debug output, shown in blue in the log view. It fills
 * the fragment number and the displayable info into a static pattern.
 */
namespace Configurator.Monitor
{
using System;
using Configurator.Logic.Device.Events;


public class MonitorEventETH : MonitorEventFragmentedMessage
{
    private static string _pattern = "Report ETH {0} {1}";

    public MonitorEventETH(IDeviceEventManager deviceEventManager, DateTime ev, byte hundreth, byte sq_Sq, byte sq_Ber, byte[] input, int offset)
        : base(deviceEventManager, ev, hundreth, sq_Sq, sq_Ber, input, offset)
    {
    }

    public override string ToString()
    {
        // Uses literal Replace, so a custom pattern without {0} or {1} just leaves that value out.
        return _pattern.Replace("{0}", fragment.ToString()).Replace("{1}", MonitorEvent.getDisplayable(info));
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
