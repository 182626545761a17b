using System.Windows.Forms;
using Configurator.Logic.Security;
using Configurator.Tabs.LX20B;
using GPRS_KEY = Configurator.Logic.Device.Memory.Parameters.LX.GPRS_KEY;
using Memory;
using ENDeviceType = Configurator.Logic.Device.DeviceType;
using Xunit;

namespace Configurator.App.Tests
{
    /// <summary>
    /// The newer-generation LX20B transmission tab (compiled, not shown by the main window) as a
    /// DeviceController drives it: Init, the default key unticked and a key typed, SaveData into the device's map.
    /// </summary>
    public class NewerTabsTests
    {
        [Fact]
        public void LX20BTransmissionTabPutsEditedGprsKeyIntoMap()
        {
            string key = new string('A', 31) + new string('7', 32);
            var device = new LxDevice(ENDeviceType.LX20B);
            using (var tab = new LX20BTransmissionTab())
            {
                tab.Init();
                ((CheckBox)tab.Controls.Find("cb_GprsUseDefault", true)[0]).Checked = false;
                var box = (TextBox)tab.Controls.Find("text_GprsKey", true)[0];
                box.Text = key;
                Assert.Null(tab.ValidateConfig());
                tab.SaveData(device);
            }

            var param = new GPRS_KEY(string.Empty);
            Assert.True(device.GetParam(param));
            Assert.Equal(key, SecurityKey.ConvertToGUI(param.Get()));
        }
    }
}
