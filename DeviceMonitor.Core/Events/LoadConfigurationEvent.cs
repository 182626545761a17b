/*
 * Prism pub/sub event whose subscribers receive a Configuration payload.
 */
using DeviceMonitor.Core.Models;
using Prism.Events;

namespace DeviceMonitor.Core.Events
{
    public class LoadConfigurationEvent : PubSubEvent<Configuration>
    {
       
    }
}
