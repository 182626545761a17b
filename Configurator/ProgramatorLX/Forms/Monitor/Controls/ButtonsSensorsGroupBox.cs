/*
 * Localizes the buttons-and-sensors group box at runtime: SetLocale stores the chosen culture,
 * then re-applies resources by control name to the control, its group box and each control inside
 * it, with layout suspended until all are applied.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Globalization;
using System.Threading;

namespace ProgramatorLX.Forms.Monitor.Controls
{
    public partial class ButtonsSensorsGroupBox : UserControl, IControls
    {
        protected ComponentResourceManager resManager;
        protected CultureInfo currentCul;

        public ButtonsSensorsGroupBox()
        {
            InitializeComponent();

            resManager = new ComponentResourceManager(GetType());
            currentCul = Thread.CurrentThread.CurrentUICulture;
        }

        public void SetLocale(CultureInfo cul)
        {
            currentCul = cul;

            SuspendLayout();

            resManager.ApplyResources(this, "$this", cul);

            resManager.ApplyResources(grpAGButtons, grpAGButtons.Name, cul);
            // Only the group box's direct children are reached, which covers every control the
            // designer adds.
            foreach (Control c in grpAGButtons.Controls)
            {
                resManager.ApplyResources(c, c.Name, cul);
            }

            ResumeLayout();
        }
    }
}
