/*
 * Drives newer-generation views of a device map without the main window. One test fills the LX20B
 * transmission tab as a user would and saves it into an LxDevice. The other two seed a WX2NB or
 * ActiveTrackBP device, pass it through an access model's load and save with
 * AlwaysStartWithPrimary set, and read the parameters back with GetParam.
 */
using System.Windows.Forms;
using Configurator.Logic.Security;
using Configurator.Model.ActiveTrackBP;
using Configurator.Model.WX2NB;
using Configurator.Tabs.LX20B;
using LX = Configurator.Logic.Device.Memory.Parameters.LX;
using AG = Configurator.Logic.Device.Memory.Parameters.AG;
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
            // 63 characters, 31 'A' then 32 '7'; the final check converts the stored key back with
            // SecurityKey.ConvertToGUI, so it must round-trip to exactly this text.
            string key = new string('A', 31) + new string('7', 32);
            var device = new LxDevice(ENDeviceType.LX20B);
            using (var tab = new LX20BTransmissionTab())
            {
                tab.Init();
                ((CheckBox)tab.Controls.Find("cb_GprsUseDefault", true)[0]).Checked = false;
                var box = (TextBox)tab.Controls.Find("text_GprsKey", true)[0];
                box.Text = key;
                // A null result means validation found nothing to refuse before SaveData runs.
                Assert.Null(tab.ValidateConfig());
                tab.SaveData(device);
            }

            // The empty key is a holder that GetParam fills from the map.
            var param = new GPRS_KEY(string.Empty);
            Assert.True(device.GetParam(param));
            Assert.Equal(key, SecurityKey.ConvertToGUI(param.Get()));
        }

        [Fact]
        public void WX2NBAccessModelClearsConnectNextAndKeepsDisconnectOff()
        {
            var device = new LxDevice(ENDeviceType.WX2NB);
            device.SetParam(new LX.SERVER("srv.example"));
            // The connect-next bit starts set, so its absence after the save shows the model
            // cleared it.
            device.SetParam(new LX.GLOBAL_OPTIONS(LX.GLOBAL_OPTIONS.MSK_WIFI_CONNECT_NEXT));
            device.SetParam(new LX.DISCONNECT_TIMEOUT_SECONDARY(0));
            var model = new WX2NBAccessModel();
            model.InitModel();
            model.LoadDeviceData(device);
            model.Communication.AlwaysStartWithPrimary = true;
            model.SaveDeviceData(device);

            // Both outputs start at 1, so a GetParam that left disconnect untouched would fail the
            // check for 0.
            uint options = 1, disconnect = 1;
            Assert.True(device.GetParam(new LX.GLOBAL_OPTIONS(0), ref options));
            Assert.Equal(0u, options & LX.GLOBAL_OPTIONS.MSK_WIFI_CONNECT_NEXT);
            Assert.True(device.GetParam(new LX.DISCONNECT_TIMEOUT_SECONDARY(0), ref disconnect));
            Assert.Equal(0u, disconnect);
        }

        [Fact]
        public void ActiveTrackBPAccessModelKeepsPhoneAndClearsConnectNext()
        {
            var device = new LxDevice(ENDeviceType.ActiveTrackBP);
            device.SetParam(new AG.AG_SMS("+48123456789"));
            device.SetParam(new AG.AG_GLOBAL_OPTIONS(AG.AG_GLOBAL_OPTIONS.MSK_CONNECT_NEXT));
            var model = new ActiveTrackBPAccessModel();
            model.InitModel();
            model.LoadDeviceData(device);
            model.Communication.AlwaysStartWithPrimary = true;
            model.SaveDeviceData(device);

            // Starts null, so the equality check shows GetParam wrote the phone.
            string phone = null;
            uint options = 1;
            Assert.True(device.GetParam(new AG.AG_SMS(""), ref phone));
            Assert.Equal("+48123456789", phone);
            Assert.True(device.GetParam(new AG.AG_GLOBAL_OPTIONS(0), ref options));
            Assert.Equal(0u, options & AG.AG_GLOBAL_OPTIONS.MSK_CONNECT_NEXT);
        }
    }
}
