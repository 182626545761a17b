/*
 * MultiString event that reads nothing from its payload: it logs only the timestamp, signal and
 * bit error rate, and adds a prefix to the debug text.
 */
using System;

namespace Configurator.Logic.Monitor.MonitorTypes
{
    using Configurator.Logic.Common;
	using Configurator.Logic.Device.Events;

	public class MonitorEventMultiString : MonitorEvent
    {
        public MonitorEventMultiString(DateTime dateTime, byte signal, byte ber, byte[] data, int offset) : base(dateTime, signal, ber)
        {
        }

        public override string ToString(IDeviceEventManager deviceEventManager)
        {
            return base.ToString(deviceEventManager);
        }

        public override string ToDebugString()
        {
            return "MultiString: {} " + base.ToDebugString();
        }
    }
}
