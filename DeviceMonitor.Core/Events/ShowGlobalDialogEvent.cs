/*
 * Prism pub/sub event whose subscribers receive a ModalChildWindow payload.
 */
using DeviceMonitor.Core.Models;
using Prism.Events;

namespace DeviceMonitor.Core.Events
{
    public class ShowGlobalDialogEvent : PubSubEvent<ModalChildWindow>
    {
    }
}
