/*
 * Base event source that returns an empty list for any device and culture; GetLabel forwards codes
 * to Functions.GetLabel.
 */
using System.Collections;
using System.Globalization;
using Configurator.Logic.Device;

namespace Configurator.MonitoringEventTable {
	class MonitoringEvents {
        public virtual ArrayList GetEvents(IDeviceModel deviceModel, CultureInfo cul) {
            return new ArrayList();
        }

        public string GetLabel(string code) {
            return Functions.GetLabel(code);
        }
	}
}
