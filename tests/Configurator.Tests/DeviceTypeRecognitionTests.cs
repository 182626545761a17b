using Configurator.Logic.Device;
using Xunit;

namespace Configurator.Tests
{
    public class DeviceTypeRecognitionTests
    {
        // prodId: family in bits 20-25, modules in the low bits; prodVer: modem, partitions, outputs, inputs.
        [Theory]
        [InlineData("00100003", "00020209", "0", DeviceType.LX20)]       // LX family, RS232 + DTMF, 9 in / 2 out
        [InlineData("00600000", "00010203", "8000", DeviceType.CPX200NB)] // CP family without ISM module, platform C
        public void BasicInfoGivesTheDeviceType(string prodId, string prodVer, string modules, DeviceType expected)
        {
            var info = new DeviceBasicInfo(prodId, prodVer, modules, "0");

            Assert.Equal(expected, DeviceTypeRecognition.GetDeviceTypeUsingBasicInfo(info));
        }
    }
}
