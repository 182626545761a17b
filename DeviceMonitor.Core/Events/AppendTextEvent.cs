/*
 * Prism pub/sub event whose subscribers receive a single AppendTextModel payload.
 */
using DeviceMonitor.Core.Models;
using Prism.Events;

namespace DeviceMonitor.Core.Events
{
    public class AppendTextEvent : PubSubEvent<AppendTextModel>
    {
       
    }
}
