/*
 * Connects the WX2NB device to the main form, using only the Access tab page. InitTabs builds the
 * WX2NB access tab. SaveData writes the device type and an AG global-options word of 0 before the
 * base class saves the rest.
 */
using frmProgLX = ProgramatorLX.frmProgLX;
using System.Collections.Generic;
using System.Windows.Forms;
using Configurator.Forms;
using Configurator.Tabs;
using Configurator.Tabs.WX2NB;
using ProgramatorLX.Forms.Controls;

namespace Configurator.Model.WX2NB
{
  public class WX2NBController : DeviceController
  {
    #region Constructors

    public WX2NBController(frmProgLX main) : base(main)
    {
      ConfigureTabs(new Dictionary<ConfigurationTab, TabPage>
      {
        {ConfigurationTab.Access, main.tAccess}
      });
    }

    #endregion Constructors

    public override void InitTabs(Logic.Device.IDeviceModel deviceModel, bool installerMode)
    {
      // The installer mode flag goes only to the base class, not to this tab.
      _MyTabs[ConfigurationTab.Access] = new WX2NBAccessTab(deviceModel, this, ref _AppSettings);
      base.InitTabs(deviceModel, installerMode);
    }

    public void SetOtherTabs(bool wifiMode)
    {
      _Main.WX2NBDataChanged(wifiMode);
    }

    #region Public methods

    public override void SaveHistory(ref ProgramatorLX.Settings.TabAccessSettingsHistory history)
    {
      var tab = (_MyTabs[ConfigurationTab.Access] as WX2NBAccessTab);
      tab.SaveHistory(ref history);
    }

    public override void SaveData(Memory.Device device)
    {
      // The header-recalculation flag is cleared before the device parameters and the base save
      // are written.
      device.Memory._configHeaderNeedsRecalculation = false;
      device.SetParam(new Configurator.Logic.Device.Memory.Parameters.LX.DEVICE_TYPE(_DeviceModel.DeviceType));
      device.SetParam(new Configurator.Logic.Device.Memory.Parameters.AG.AG_GLOBAL_OPTIONS(0u));
      base.SaveData(device);
    }

    #endregion Public methods
  }
}
