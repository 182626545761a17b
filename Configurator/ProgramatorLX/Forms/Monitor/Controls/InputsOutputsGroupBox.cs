/*
 * Shows input and output state buttons in a group box and can re-localize their texts at runtime.
 * The constructor builds the layout and stores a resource manager and the current UI culture, and
 * SetLocale later reapplies resources for a chosen culture.
 */
using System.ComponentModel;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;

#pragma warning disable 1591

namespace ProgramatorLX.Forms.Monitor.Controls
{
    public partial class InputsOutputsGroupBox : UserControl, IControls
    {
        protected ComponentResourceManager resManager;
        protected CultureInfo currentCul;

        public InputsOutputsGroupBox()
            : base()
        {
            InitializeComponent();
            // Resources are looked up by the runtime type, so a subclass uses its own resources.
            resManager = new System.ComponentModel.ComponentResourceManager(this.GetType());
            currentCul = System.Threading.Thread.CurrentThread.CurrentUICulture;
        }

        public void SetLocale(CultureInfo cul)
        {
            currentCul = cul;
            this.SuspendLayout();
            resManager.ApplyResources(this, "$this", cul);
            resManager.ApplyResources(this.grpIO, this.grpIO.Name, cul);
            // Only the buttons in the two inner tables get resources here, keyed by each control's
            // Name.
            foreach (Control ctr in this.tlpInputs.Controls)
                resManager.ApplyResources(ctr, ctr.Name, cul);
            foreach (Control ctr in this.tlpOutputs.Controls)
                resManager.ApplyResources(ctr, ctr.Name, cul);
            this.ResumeLayout();
        }
    }
}
