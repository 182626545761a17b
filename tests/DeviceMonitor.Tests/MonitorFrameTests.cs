using System;
using System.Linq;
using Configurator.Devices.Events;
using Configurator.Logic.Device;
using Configurator.Logic.Monitor;
using Configurator.Logic.Security;
using DeviceMonitor.Core.Services;
using DeviceMonitor.Core.Utils;
using Prism.Events;
using Xunit;

namespace DeviceMonitor.Tests
{
    public class MonitorFrameTests
    {
        // Frame 5A A5, CRC-8, length, time (6 bytes), signal, ber, type, the 12-byte status header,
        // then the description: part, serial number, product id, product version, firmware, board,
        // soft modules (little endian); every byte goes out bit-reversed.
        private static byte[] DescriptionFrame(uint productId, uint productVersion, uint softModules)
        {
            var message = new byte[] { 0, 48, 0, 0, 0, 0, 0, 20, 0, (byte)MonitorEventType.Desc }
                .Concat(new byte[12])
                .Concat(BitConverter.GetBytes((ushort)1))
                .Concat(new[] { 1234u, productId, productVersion, 0x010282u, 0x010282u, softModules }.SelectMany(BitConverter.GetBytes))
                .ToArray();
            message[0] = (byte)new Crc8(message, 1, message.Length - 1, MonitorState.CRC8_POLY).Value;
            return new byte[] { 0x5A, 0xA5 }.Concat(message)
                .Select(b => (byte)Enumerable.Range(0, 8).Sum(i => ((b >> i) & 1) << (7 - i))).ToArray();
        }

        // Execute needs WPF's dispatcher, which Mono lacks; device recognition does not.
        [Fact]
        public void DescriptionFrameFromTheSerialLineGivesASupportedDeviceType()
        {
            var monitorState = new MonitorState();
            monitorState.Feed(DescriptionFrame(0x00600000, 0x00010203, 0x8000));
            var executor = new EventExecutorService(new DeviceEventManager(), new EventAggregator(), new DeviceInfoService(), null, null, null, null, null, null);

            var deviceType = executor.GetDeviceType(monitorState.Consume());

            Assert.Equal(DeviceType.CPX200NB, deviceType);
            Assert.True(Common.CheckDeviceTypeIsSupported(deviceType));
        }
    }
}
