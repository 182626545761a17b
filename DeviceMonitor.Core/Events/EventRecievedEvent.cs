/*
 * Prism pub/sub event whose subscribers receive a MonitorEvent payload.
 */
using Configurator.Logic.Monitor.MonitorTypes;
using Prism.Events;

namespace DeviceMonitor.Core.Events
{
    public class EventRecievedEvent : PubSubEvent<MonitorEvent>
    {
    }
}
