/*
 * Modem response fragmented message event: once the base has joined Info, the text is named
 * through the ModemResponse category with the fragment number passed along, in the default black
 * colour.
 */
using Configurator.Logic.Device.Events;
using Configurator.Devices.Events;
using System;

namespace Configurator.Logic.Monitor.MonitorTypes
{
    public class MonitorEventModemResponse : MonitorEventFragmentedMessage
    {
        public MonitorEventModemResponse(DateTime dateTime, byte sq_Sq, byte sq_Ber) : base(dateTime, sq_Sq, sq_Ber)
        {
        }
        public MonitorEventModemResponse(DateTime dateTime, byte sq_Sq, byte sq_Ber, byte[] data, int offset) : base(dateTime, sq_Sq, sq_Ber, data, offset)
        {
        }
        public override string ToString(IDeviceEventManager deviceEventManager)
        {
            // Must run first so that Info holds the joined text.
            var text = base.ToString(deviceEventManager);
            var mixedValue = new MixedValue(Info);
            return text + deviceEventManager.GetEventName(EventCategory.ModemResponse, 0, fragment, mixedValue, null);
        }
        public override string ToDebugString()
        {
            return "FragmentedMessage: {}" + base.ToDebugString();
        }
    }
}
