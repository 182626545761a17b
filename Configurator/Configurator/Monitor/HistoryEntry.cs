/*
 * Wraps one MonitorEvent read from device history and renders it for the log. It offers a display
 * line that needs the device type, a CSV form that needs a device event manager, and the event's
 * log colour. The parameterless ToString throws, so callers must use the device-type overload.
 */
using System;
using System.Drawing;

using Configurator.Resources;
using Configurator.Logic.Device;
using Configurator.Logic.Device.Events;
using Configurator.Logic.Device.Memory;
using Configurator.Logic.Session;

using BurnmanProtocolImplementation.Memory.Element;
using Configurator.Util.Types;

namespace Configurator.Monitor
{
	/// <summary>
	/// Summary description for HistoryEntry.
	/// </summary>
	class HistoryEntry
	{
		MonitorEvent me;
		
		public HistoryEntry(MonitorEvent m)
		{
			me = m;
		}
		
		public override string ToString()
		{
            throw new Exception("Deprecated");
		}

        public string ToString(DeviceType devType)
        {
            // The line holds the device time as year-month-day and 24-hour time, then SQ and BER
            // in parentheses, a tab, and the device-specific event name.
            string devSpecificName = me.getDeviceTime().ToString("yyyy-MM-dd HH:mm:ss") + " (" + me.getSQ + "," + me.getBER + ")\t"
                    + EventName.ToString(devType, me);

            return devSpecificName;
        }
        
		public string ToExtendedCSVString(IDeviceEventManager deviceEventManager)
		{
			return EventName.ToExtendedCSVString(deviceEventManager, me);
		}

		public Color getColorForLogGUI()
		{
			return me.getColorForLogGUI();
		}

		public MonitorEvent getEvent()
		{
			return me;
		}
	}
}
