/*
 * GPRS fragmented message event: the base joins the fragments into Info, and this type adds that
 * text named through the GPRS category, shown in blue.
 */
using Configurator.Devices.Events;
using System;
using System.Windows.Media;

namespace Configurator.Logic.Monitor.MonitorTypes
{
    using Configurator.Logic.Device.Events;
    public class MonitorEventGPRS : MonitorEventFragmentedMessage
    {
        public MonitorEventGPRS(DateTime dateTime, byte signal, byte ber) : base(dateTime, signal, ber)
        {
        }
        public MonitorEventGPRS(DateTime dateTime, byte signal, byte ber, byte[] data, int offset) : base(dateTime, signal, ber, data, offset)
        {
        }
        public override string ToString(IDeviceEventManager deviceEventManager)
        {
            // Runs first because it sets Info from the joined fragments, which the name lookup
            // then uses.
            var text = base.ToString(deviceEventManager);
			var mixedValue = new MixedValue(Info);
			return text + deviceEventManager.GetEventName(EventCategory.GPRS, 0, 0, mixedValue, null);
        }
        public override string ToDebugString()
        {
            return "GPRS: {} " + base.ToDebugString();
        }
        public override Color GetColorForLogGUI()
        {
            return Blue;
        }
    }
}
