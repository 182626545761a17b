/*
 * Prism pub/sub event whose subscribers receive an AppendTextModel collection.
 */
using System.Collections.Generic;
using DeviceMonitor.Core.Models;
using Prism.Events;

namespace DeviceMonitor.Core.Events
{
    public class AppendCollectionEvent : PubSubEvent<ICollection<AppendTextModel>>
    {
    
    }
}
