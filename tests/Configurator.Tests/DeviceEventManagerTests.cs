/*
 * Loads the LX20 event table into a DeviceEventManager, then asks it to name an output-on event
 * with number 2, expecting the category and event text first and the number last.
 */
using Configurator.Devices.Events;
using Configurator.Logic.Device;
using Configurator.Logic.Monitor;
using Xunit;

namespace Configurator.Tests
{
    public class DeviceEventManagerTests
    {
        [Fact]
        public void EventNameComesFromTheDeviceEventTable()
        {
            var manager = new DeviceEventManager();
            manager.LoadEventsListForDevice(DeviceType.LX20);

            string name = manager.GetEventName(EventCategory.Event, (int)EventDataType.OutputOn, 2);

            Assert.StartsWith("Event: Output on", name);
            Assert.EndsWith(" 2", name);
        }
    }
}
