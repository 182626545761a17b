/*
 * Shows a bordered panel that fills the control and holds one bold red, centred warning label.
 * SetLocale switches the label to another culture by reapplying the localized resources.
 */
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace ProgramatorLX.Forms.Monitor.Controls
{
    /// <summary>
    /// Summary description for NoConnectionPanel.
    /// </summary>
    public class NoConnectionPanel : System.Windows.Forms.UserControl, IControls
    {
        #region Components
        private System.ComponentModel.IContainer components;
        private Panel pnlNoConnectionToDevice;
        private Label lblNoConnectionToDevice;
        protected ComponentResourceManager resManager = null;
        protected CultureInfo currentCul = null;
        #endregion
        #region Constructors and Destructor
        public NoConnectionPanel()
        {
            InitializeComponent();
            // The resources are looked up by this.GetType(), so a subclass reads its own resource
            // set rather than this class's.
            resManager = new System.ComponentModel.ComponentResourceManager(this.GetType());
            currentCul = System.Threading.Thread.CurrentThread.CurrentUICulture;
        }
        #endregion
        #region Public Methods
        /// <summary>
        /// Reapplies the localized texts for the new culture. Only the panel's direct children get
        /// resources, and they are matched by control name.
        /// </summary>
        public void SetLocale(System.Globalization.CultureInfo cul)
        {
            currentCul = cul;
            SuspendLayout();
            // "$this" is the resource key for the control's own properties.
            resManager.ApplyResources(this, "$this", cul);
            foreach (Control c in pnlNoConnectionToDevice.Controls)
            {
                resManager.ApplyResources(c, c.Name, cul);
            }
            ResumeLayout();
        }
        #endregion

        #region Designed code
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// The label fills the panel and the panel fills the control, so the warning text stays
        /// centred whenever the control is resized.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlNoConnectionToDevice = new System.Windows.Forms.Panel();
            this.lblNoConnectionToDevice = new System.Windows.Forms.Label();
            pnlNoConnectionToDevice.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlNoConnectionToDevice
            // 
            this.pnlNoConnectionToDevice.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlNoConnectionToDevice.Controls.Add(this.lblNoConnectionToDevice);
            this.pnlNoConnectionToDevice.Location = new System.Drawing.Point(0, 0);
            this.pnlNoConnectionToDevice.Name = "pnlNoConnectionToDevice";
            this.pnlNoConnectionToDevice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlNoConnectionToDevice.Size = new System.Drawing.Size(383, 66);
            this.pnlNoConnectionToDevice.TabIndex = 3;
            pnlNoConnectionToDevice.Visible = true;
            // 
            // lblNoConnectionToDevice
            // 
            this.lblNoConnectionToDevice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblNoConnectionToDevice.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblNoConnectionToDevice.Location = new System.Drawing.Point(0, 0);
            this.lblNoConnectionToDevice.Name = "lblNoConnectionToDevice";
            this.lblNoConnectionToDevice.Size = new System.Drawing.Size(381, 64);
            this.lblNoConnectionToDevice.TabIndex = 0;
            this.lblNoConnectionToDevice.ForeColor = Color.Red;
            this.lblNoConnectionToDevice.Text = "Brak danych z urządzenia!";
            this.lblNoConnectionToDevice.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // NoConnectionPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.pnlNoConnectionToDevice);
            this.Name = "NoConnectionPanel";
            this.Size = new System.Drawing.Size(383, 66);
            pnlNoConnectionToDevice.ResumeLayout(false);
            this.ResumeLayout(false);
            this.Visible = true;
        }
        #endregion
    }
}
