/*
 * Checks that a list of wireless devices comes back from encrypted bytes with the same count,
 * order, concrete classes and fields. It also checks that UpdateAfterAdding keeps a device of
 * another class that shares a line number.
 */
using System.Collections.Generic;
using Configurator.Devices.Wireless;
using Configurator.Devices.Wireless.WirelessDeviceInfoDetails.WirelessDeviceInfoClasses;
using Configurator.Devices.Wireless.WirelessDeviceInfoDetails.WirelessDeviceXmlSerialization;
using Xunit;

namespace Configurator.Tests
{
    public class WirelessDevicesXmlTests
    {
        [Fact]
        public void DeviceListIsWrittenAndReadBack()
        {
            var written = new XmlFileConfiguration
            {
                Devices = new List<IWirelessDeviceInfo>
                {
                    new Gs10DeviceInfo { Sn = 0x1234567, LineNum = 3, SyncCounter = 7 },
                    new Rc10DeviceInfo { Sn = 0x7654321, LineNum = 1 },
                }
            };

            byte[] bytes = XmlWiLessDevicesSerializer.SerializeToEncryptedBytes(written);
            XmlFileConfiguration read = XmlWiLessDevicesSerializer.DeserializeFromEncryptedBytes(bytes);

            Assert.Equal(2, read.Devices.Count);
            // IsType checks the exact class, so each entry kept its derived type and not just the
            // interface.
            var sensor = Assert.IsType<Gs10DeviceInfo>(read.Devices[0]);
            Assert.Equal(0x1234567u, sensor.Sn);
            Assert.Equal(3u, sensor.LineNum);
            Assert.Equal(7u, sensor.SyncCounter);
            Assert.Equal(0x7654321u, Assert.IsType<Rc10DeviceInfo>(read.Devices[1]).Sn);
        }

        [Fact]
        public void UpdateAfterAddingKeepsADeviceOfAnotherClassOnTheSameLine()
        {
            var list = new WirelessDevicesListWithSnapshotVal();
            list.Add(new Bm8000c3wDeviceInfo { Sn = 0x1234567, LineNum = 1 });

            list.UpdateAfterAdding(new List<IWirelessDeviceInfo> { new Gs10DeviceInfo { Sn = 0x7654321, LineNum = 1 } });

            Assert.Equal(2, list.Count);
        }
    }
}
