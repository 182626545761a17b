using System.Windows.Forms;
using Configurator.Logic.Device;
using ProgramatorLX.Forms.Controls.LX;

namespace ProgramatorLX
{
    /// <summary>
    /// Members of the main window that serve the newer-generation device controllers
    /// (Configurator.Model.DeviceController and its ActiveTrackBP, LX20B and WX2NB controllers):
    /// the tab pages they fill with their configuration sections and the calls by which their
    /// access tabs report a change. The main window has no place for these tabs (no menu or
    /// option shows them): the pages are not among its tab control's pages.
    /// </summary>
    partial class frmProgLX
    {
        internal TabPage tAccess = new TabPage();
        internal TabPage tTransmission = new TabPage();
        internal TabPage tParams = new TabPage();
        internal TabPage tMonitoring = new TabPage();
        internal TabPage tRestrictions = new TabPage();
        internal TabPage tNotifications = new TabPage();
        internal TabPage tLinkControl = new TabPage();

        /// <summary>
        /// The LX20B access tab's server working mode or second SIM changed; no other tab of that
        /// model is shown that would follow it.
        /// </summary>
        public void DeviceModeAndDualSIMChanged(IDeviceModel deviceModel, WorkingMode.Mode workingMode, bool dualSIMSelected)
        {
        }

        /// <summary>
        /// The WX2NB access tab switched Wi-Fi mode on or off; no other tab of that model is shown
        /// that would follow it.
        /// </summary>
        public void WX2NBDataChanged(bool wifiMode)
        {
        }
    }
}
