/*
 * Prism pub/sub event whose subscribers receive a DefinedPort payload.
 */
using Domain.Models;
using Prism.Events;

namespace DeviceMonitor.Core.Events
{
    public class CloseDefinedPortsDialogEvent : PubSubEvent<Domain.Models.DefinedPort>
    {
    }
}
