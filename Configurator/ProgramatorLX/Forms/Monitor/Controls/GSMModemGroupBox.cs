/*
 * Shows six fixed modem buttons (GSM, GPRS, SRV, SMS, data call, voice call) and exposes them as
 * public fields. SetLocale reapplies localized resources to the control, its group box and each
 * control in the table.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Globalization;
using System.Threading;

namespace ProgramatorLX.Forms.Monitor.Controls
{
    public partial class GSMModemGroupBox : UserControl, IControls
    {

        protected ComponentResourceManager resManager;
        protected CultureInfo currentCul;

        public GSMModemGroupBox()
        {
            InitializeComponent();
            resManager = new ComponentResourceManager(this.GetType());
            currentCul = Thread.CurrentThread.CurrentUICulture;
        }

        public void SetLocale(CultureInfo cul)
        {
            currentCul = cul;
            this.SuspendLayout();
            resManager.ApplyResources(this, "$this", cul);
            resManager.ApplyResources(grpModem, grpModem.Name, cul);
            // Each button is localized using its designer Name as the resource key.
            foreach (Control control in tlpGSMModem.Controls)
                resManager.ApplyResources(control, control.Name, cul);
            this.ResumeLayout();
        }
    }
}
