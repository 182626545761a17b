/*
 * Creates a plain monitor event from the header values only. The input bytes and offset are
 * accepted but not parsed here.
 */
namespace Configurator.Monitor
{
using System;
using Configurator.Logic.Device.Events;

public class MonitorEventMultiString : MonitorEvent
{
    public MonitorEventMultiString(IDeviceEventManager deviceEventManager, DateTime ev, byte hundreth, byte sq_Sq, byte sq_Ber, byte[] input, int offset)
        : base(deviceEventManager, ev, hundreth, sq_Sq, sq_Ber)
    {
    }
}
}
