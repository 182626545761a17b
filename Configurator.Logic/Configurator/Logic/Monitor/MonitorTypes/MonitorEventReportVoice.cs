/*
 * A voice event report whose parsing and text both come from MonitorEventFragmentedMessage. This
 * class adds only the debug prefix and the blue log color.
 */
using System;

namespace Configurator.Logic.Monitor.MonitorTypes
{
    using Configurator.Devices.Events;        
    using Configurator.Logic.Device.Events;     

    public class MonitorEventReportVoice : MonitorEventFragmentedMessage
    {
        public MonitorEventReportVoice(DateTime dateTime, byte signal, byte ber) : 
            base(dateTime, signal, ber) 
        {
        }

        /// <summary>
        /// Passes data and offset straight to the base constructor, which does all the decoding.
        /// </summary>
        public MonitorEventReportVoice(DateTime dateTime, byte signal, byte ber, byte[] data, int offset) : 
            base(dateTime, signal, ber, data, offset)
        {            
        }

        public override string ToString(IDeviceEventManager deviceEventManager)
        {
            return base.ToString(deviceEventManager);
        }

        public override string ToDebugString()
        {
            return ("ReportVoice: {}" + base.ToDebugString());
        }

        public override System.Windows.Media.Color GetColorForLogGUI()
        {
            return MonitorEvent.Blue;
        }

    }
}
