/*
 * Prism pub/sub event with no payload; subscribers only get notified.
 */
using Prism.Events;

namespace DeviceMonitor.Core.Events
{
    public class ClearErrorsCountEvent: PubSubEvent
    {
    }
}
