/*
 * Reuses the EPX400 event table unchanged, because GetEvents only forwards to the base
 * implementation.
 */
using System.Collections;
using System.Globalization;
using Configurator.Logic.Device;

namespace Configurator.MonitoringEventTable
{
  internal class MonitoringEvents_EPX400XC : MonitoringEvents_EPX400
  {
    public override ArrayList GetEvents(IDeviceModel deviceModel, CultureInfo cul)
    {
      return base.GetEvents(deviceModel, cul);
    }
  }
}
