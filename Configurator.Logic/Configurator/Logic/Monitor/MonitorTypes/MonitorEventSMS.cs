/*
 * SMS monitor event built on MonitorEventFragmentedMessage and shown in blue.
 */
using System;

namespace Configurator.Logic.Monitor.MonitorTypes
{
    using Configurator.Devices.Events;
    using Configurator.Logic.Device.Events;
    using Resources;

    public class MonitorEventSMS : MonitorEventFragmentedMessage
    {
        public MonitorEventSMS(DateTime dateTime, byte signal, byte ber) : 
            base(dateTime, signal, ber) 
        {
        }

        /// <summary>
        /// Decoding is left entirely to the base constructor.
        /// </summary>
        public MonitorEventSMS(DateTime dateTime, byte signal, byte ber, byte[] data, int offset) : 
            base(dateTime, signal, ber, data, offset)
        {            
        }

        public override string ToString(IDeviceEventManager deviceEventManager)
        {
            var sms = base.ToString(deviceEventManager);

            // Wraps the inherited Info in a MixedValue and asks the event manager for an
            // SMS-category name, using index 0 and the inherited fragment as the number. The
            // result is appended to the base text.
            MixedValue info = new MixedValue(this.Info);

            return sms + deviceEventManager.GetEventName(EventCategory.SMS, 0, this.fragment, info, null);
        }

        public override string ToDebugString()
        {
            return ("SMS: {} " + base.ToDebugString());
        }

        public override System.Windows.Media.Color GetColorForLogGUI()
        {
            return MonitorEvent.Blue;
        }
    }
}
