/*
 * Lets the user pick a configured connection and start or stop device monitoring.
 * PopulateConnection fills the combo box from the RS232, MODEM and GPRS lists of a Communication
 * object. It enables the start/stop button only when at least one entry exists. Clicking the
 * button, or releasing Enter or Space on it, calls StartStop(false) on
 * MonitorFactory.frm.currentDeviceMonitor. setStartStopSettings swaps the button image and locks
 * or unlocks the combo box to match the running state. SetLocale reapplies localised text to the
 * group box and the panel's controls.
 */
namespace ProgramatorLX.Forms.Monitor.Controls
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Globalization;
    using System.IO;
    using System.IO.Ports;
    using System.Resources;
    using System.Threading;
    using System.Windows.Forms;
    using ProgramatorLX.Common;

    public class PortGroupBox : UserControl, IControls
    {
        private IContainer components;
        protected ComponentResourceManager resManager;
        protected CultureInfo currentCul;
        private GroupBox grpPort;
        private Panel plPort;
        public Button btnStartStop;
        public ComboBox cmbPorts;
        private Label lblDeviceMonitorPort;
        private ImageList imgList;
        /// <summary>
        /// Neither the port nor its stream is assigned in this class; they are public so other code
        /// can hold them here.
        /// </summary>
        public SerialPort serialPort;
        public Stream serialPortStream;

        public PortGroupBox()
        {
            this.InitializeComponent();
            // Keyed on the runtime type, so a derived control reads its own resources.
            this.resManager = new ComponentResourceManager(base.GetType());
            this.currentCul = Thread.CurrentThread.CurrentUICulture;
        }

        /// <summary>
        /// Keyboard path to the same StartStop call as the mouse handler. Other keys are ignored.
        /// </summary>
        private void btnStartStop_KeyUp(object sender, KeyEventArgs e)
        {
            // Handled on KeyUp, so holding the key down makes the call once, on release.
            if ((e.KeyCode == Keys.Return) || (e.KeyCode == Keys.Space))
            {
                // Passes false, the same argument as the mouse handler, so both paths make the
                // same call.
                MonitorFactory.frm.currentDeviceMonitor.StartStop(false);
            }
        }

        /// <summary>
        /// Runs on release of any mouse button, not only the left one.
        /// </summary>
        private void btnStartStop_MouseUp(object sender, MouseEventArgs e)
        {
            MonitorFactory.frm.currentDeviceMonitor.StartStop(false);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The local resources object is built from typeof(PortGroupBox), so the image list loads
        /// from this class's resources even in a derived control, unlike resManager. The button
        /// starts disabled, showing image 0, until PopulateConnection finds an entry.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(PortGroupBox));
            this.grpPort = new GroupBox();
            this.plPort = new Panel();
            this.btnStartStop = new Button();
            this.imgList = new ImageList(this.components);
            this.cmbPorts = new ComboBox();
            this.lblDeviceMonitorPort = new Label();
            this.grpPort.SuspendLayout();
            this.plPort.SuspendLayout();
            base.SuspendLayout();
            this.grpPort.Controls.Add(this.plPort);
            this.grpPort.Dock = DockStyle.Fill;
            this.grpPort.Location = new Point(0, 0);
            this.grpPort.Name = "grpPort";
            this.grpPort.Size = new Size(0xde, 0x44);
            this.grpPort.TabIndex = 0;
            this.grpPort.TabStop = false;
            this.grpPort.Text = "Port";
            this.plPort.Anchor = AnchorStyles.None;
            this.plPort.Controls.Add(this.btnStartStop);
            this.plPort.Controls.Add(this.cmbPorts);
            this.plPort.Controls.Add(this.lblDeviceMonitorPort);
            this.plPort.Location = new Point(12, 0x18);
            this.plPort.Name = "plPort";
            this.plPort.Size = new Size(0xc6, 0x18);
            this.plPort.TabIndex = 1;
            this.btnStartStop.BackColor = SystemColors.ButtonFace;
            this.btnStartStop.Enabled = false;
            this.btnStartStop.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0xee);
            this.btnStartStop.ForeColor = SystemColors.ControlText;
            this.btnStartStop.ImageIndex = 0;
            this.btnStartStop.ImageList = this.imgList;
            this.btnStartStop.Location = new Point(0xa9, 0);
            this.btnStartStop.Name = "btnStartStop";
            this.btnStartStop.Size = new Size(30, 0x19);
            this.btnStartStop.TabIndex = 2;
            this.btnStartStop.UseVisualStyleBackColor = false;
            this.btnStartStop.MouseUp += new MouseEventHandler(this.btnStartStop_MouseUp);
            this.btnStartStop.KeyUp += new KeyEventHandler(this.btnStartStop_KeyUp);
            this.imgList.ImageStream = (ImageListStreamer) resources.GetObject("imgList.ImageStream");
            this.imgList.TransparentColor = Color.Transparent;
            this.imgList.Images.SetKeyName(0, "startEnabled.png");
            this.imgList.Images.SetKeyName(1, "stopEnabled.png");
            this.cmbPorts.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbPorts.FormattingEnabled = true;
            this.cmbPorts.Location = new Point(0x22, 2);
            this.cmbPorts.Name = "cmbPorts";
            this.cmbPorts.Size = new Size(0x83, 0x15);
            this.cmbPorts.TabIndex = 1;
            this.lblDeviceMonitorPort.Location = new Point(0, 6);
            this.lblDeviceMonitorPort.Name = "lblDeviceMonitorPort";
            this.lblDeviceMonitorPort.Size = new Size(0x1d, 13);
            this.lblDeviceMonitorPort.TabIndex = 0;
            this.lblDeviceMonitorPort.Text = "Port";
            this.lblDeviceMonitorPort.TextAlign = ContentAlignment.TopRight;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Inherit;
            base.Controls.Add(this.grpPort);
            base.Name = "PortGroupBox";
            base.Size = new Size(0xde, 0x44);
            this.grpPort.ResumeLayout(false);
            this.plPort.ResumeLayout(false);
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Shortcut that lists all three connection kinds.
        /// </summary>
        public void PopulateConnection(Konfiguracja.Communication comm)
        {
            this.PopulateConnection(comm, true, true, true);
        }

        public void PopulateConnection(Konfiguracja.Communication comm, bool GPRS, bool RS232, bool modem)
        {
            int num;
            // Cleared first so repeated calls never duplicate entries.
            this.cmbPorts.Items.Clear();
            // Kinds are appended in a fixed order: RS232, then MODEM, then GPRS. A list index
            // therefore maps onto those lists joined end to end, counting only the kinds passed as
            // true. With 2 RS232 entries and 1 modem entry, the modem sits at index 2.
            if (RS232)
            {
                for (num = 0; num < comm.RS232.Count; num++)
                {
                    // Each list element must be an RS232 instance, or the cast throws
                    // InvalidCastException.
                    ProgramatorLX.Common.RS232 rs = (ProgramatorLX.Common.RS232) comm.RS232[num];
                    this.cmbPorts.Items.Add("[RS232] " + rs.ConnectionName);
                }
            }
            if (modem)
            {
                for (num = 0; num < comm.MODEM.Count; num++)
                {
                    // Modem entries are read through the RS232 type.
                    ProgramatorLX.Common.RS232 rs2 = (ProgramatorLX.Common.RS232) comm.MODEM[num];
                    this.cmbPorts.Items.Add("[MODEM] " + rs2.ConnectionName);
                }
            }
            if (GPRS)
            {
                for (num = 0; num < comm.GPRS.Count; num++)
                {
                    // Same cast rule: each GPRS element must be a GPRS instance.
                    ProgramatorLX.Common.GPRS gprs = (ProgramatorLX.Common.GPRS) comm.GPRS[num];
                    this.cmbPorts.Items.Add("[GPRS] " + gprs.ConnectionName);
                }
            }
            // With no entries nothing is selected and the button stays disabled.
            if (this.cmbPorts.Items.Count > 0)
            {
                this.cmbPorts.SelectedIndex = 0;
            }
            // Recomputed on every call. A later call with empty lists, or with every kind
            // excluded, disables the button again.
            this.btnStartStop.Enabled = this.cmbPorts.Items.Count > 0;
        }

        /// <summary>
        /// True means monitoring is running: the button shows image 1 (stopEnabled.png) and the
        /// port choice is locked until false restores it.
        /// </summary>
        public void setStartStopSettings(bool start)
        {
            if (start)
            {
                this.btnStartStop.ImageIndex = 1;
                // Locking the list keeps the selection fixed while monitoring runs.
                this.cmbPorts.Enabled = false;
            }
            else
            {
                this.btnStartStop.ImageIndex = 0;
                this.cmbPorts.Enabled = true;
            }
        }

        public void SetLocale(CultureInfo cul)
        {
            // Stored before the resources are applied, so currentCul always holds the last
            // requested culture.
            this.currentCul = cul;
            base.SuspendLayout();
            this.resManager.ApplyResources(this, "$this", cul);
            this.resManager.ApplyResources(this.grpPort, this.grpPort.Name, cul);
            // Only controls inside plPort are re-localised. The image list is not a control and
            // keeps its images.
            foreach (Control control in this.plPort.Controls)
            {
                this.resManager.ApplyResources(control, control.Name, cul);
            }
            base.ResumeLayout();
        }
    }
}
