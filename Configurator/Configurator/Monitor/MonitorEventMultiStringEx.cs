/*
 * Holds only the common header values. The constructor passes those to the base and ignores input
 * and offset, so no payload is read.
 */
using Configurator.Logic.Device;
using Configurator.Logic.Device.Events;

namespace Configurator.Monitor
{
    using System;
    using Configurator.Utils.Types;

    public class MonitorEventMultiStringEx : MonitorEventEx
    {
        /// <summary>
        /// Constructs event message.
        /// </summary>
        public MonitorEventMultiStringEx(IDeviceEventManager deviceEventManager, System.DateTime ev, byte hundreth, byte sq_Sq, byte sq_Ber, ushort batt, ushort power, uint acceleration, uint status, byte[] input, int offset)
            : base(deviceEventManager, ev, hundreth, sq_Sq, sq_Ber, batt, power, acceleration, status)
        {

        }
    }
}
