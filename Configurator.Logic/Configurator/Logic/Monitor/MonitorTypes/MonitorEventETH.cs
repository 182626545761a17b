/*
 * ETH fragmented message event that reuses the fragment joining of MonitorEventFragmentedMessage
 * and adds only a debug prefix and a blue log colour.
 */
using System;
using System.Windows.Media;

namespace Configurator.Logic.Monitor.MonitorTypes
{
	using Configurator.Logic.Common;
	using Configurator.Logic.Device.Events;

	public class MonitorEventETH : MonitorEventFragmentedMessage
    {
        public MonitorEventETH(DateTime dataTime, byte signal, byte ber) : base(dataTime, signal, ber)
        {
        }

        public MonitorEventETH(DateTime dataTime, byte signal, byte ber, byte[] data, int offset) : base(dataTime, signal, ber, data, offset)
        {
        }

        public override string ToString(IDeviceEventManager deviceEventManager)
        {
            // The base call must still run, since it appends this fragment to the manager's
            // message and sets Info; no name text is added.
            return base.ToString(deviceEventManager);
        }

        public override string ToDebugString()
        {
            return "ETH: {} " + base.ToDebugString();
        }

        public override Color GetColorForLogGUI()
        {
            return Blue;
        }
    }
}
