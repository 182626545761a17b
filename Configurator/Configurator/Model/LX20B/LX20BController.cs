/*
 * Connects the LX20B device to the main form's Access and Transmission tab pages. The constructor
 * registers the pages. InitTabs builds the concrete tabs for a chosen device model and then hands
 * over to the base class. The other methods forward history saving and global-option merging to
 * the Access tab, and mode changes to the main form.
 */
using frmProgLX = ProgramatorLX.frmProgLX;
using System.Collections.Generic;
using System.Windows.Forms;
using Configurator.Forms;
using Configurator.Logic.Device;
using Configurator.Logic.Device.Memory.Parameters.LX;
using Configurator.Tabs;
using Configurator.Tabs.LX20B;
using ProgramatorLX.Forms.Controls;
using ProgramatorLX.Settings;

namespace Configurator.Model.LX20B
{
  public class LX20BController : DeviceController
  {
    #region Constructors

    public LX20BController(frmProgLX main) : base(main)
    {
      ConfigureTabs(new Dictionary<ConfigurationTab, TabPage>
      {
        {ConfigurationTab.Access, main.tAccess},
        {ConfigurationTab.Transmission, main.tTransmission}
      });
    }

    #endregion Constructors

    public override void InitTabs(IDeviceModel deviceModel, bool installerMode)
    {
      // The model and a blank reference device are stored before the tabs are built, and both tabs
      // sit in _MyTabs before base.InitTabs runs.
      _DeviceModel = deviceModel;
      _DefaultDevice = Functions.GetBlankDevice(deviceModel.DeviceType, _AppSettings);
      var accessTab = new LX20BAccessTab(_DeviceModel, this, ref _AppSettings);
      accessTab.SetInstallerViewMode(installerMode);
      _MyTabs[ConfigurationTab.Access] = accessTab;

      var transmissionTab = new LX20BTransmissionTab();
      transmissionTab.SetInstallerViewMode(installerMode);
      _MyTabs[ConfigurationTab.Transmission] = transmissionTab;
      base.InitTabs(deviceModel, installerMode);
    }

    #region Public methods

    public override void SaveHistory(ref TabAccessSettingsHistory history)
    {
      // The cast yields null unless InitTabs has stored an LX20BAccessTab under Access, so this
      // method and SetGlobalOptions rely on InitTabs having run.
      var tab = (_MyTabs[ConfigurationTab.Access] as LX20BAccessTab);
      tab.SaveHistory(ref history);
    }

    public override uint SetGlobalOptions(uint options)
    {
      var tab = (_MyTabs[ConfigurationTab.Access] as LX20BAccessTab);
      return tab.SetGlobalOptions(options);
    }

    public void SetOtherTabs(ProgramatorLX.Forms.Controls.LX.WorkingMode.Mode workingMode, bool DualSIMSelected)
    {
      _Main.DeviceModeAndDualSIMChanged(_DeviceModel, workingMode, DualSIMSelected);
    }

    #endregion Public methods
  }
}
