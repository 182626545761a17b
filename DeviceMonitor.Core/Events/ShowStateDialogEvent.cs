/*
 * Prism pub/sub event whose subscribers receive a ChildWindow payload.
 */
using MahApps.Metro.SimpleChildWindow;
using Prism.Events;

namespace DeviceMonitor.Core.Events
{
    public class ShowStateDialogEvent: PubSubEvent<ChildWindow>
    {

    }
}
