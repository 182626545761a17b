/*
 * Prism pub/sub event whose subscribers receive a DeviceChange payload.
 */
using DeviceMonitor.Core.Utils;
using Prism.Events;

namespace DeviceMonitor.Core.Events
{
    public class ChangeDeviceEvent : PubSubEvent<DeviceChange>
    {
       
    }
}
