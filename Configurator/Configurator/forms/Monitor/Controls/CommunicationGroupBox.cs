/*
 * A monitor panel that shows a device's communication state: a label and gradient progress bar for
 * mobile signal, a BER box, and server and Ethernet buttons in a four-column table. WithServer and
 * WithEth show or collapse table columns by rewriting their ColumnStyles, so they depend on
 * InitializeComponent having run. Callers push live values through changeGSMRangeText,
 * changeSimNumber, changeEthState and changeServerStatus. currentGSMRange and currentSim keep the
 * last values so SetLocale can rebuild the translated label and group title after a language
 * switch.
 */
using Configurator.Resources;
using System;
using System.Drawing;
using System.Windows.Forms;

using Configurator.Localization;

namespace Configurator.Forms.Monitor.Controls {

    public class CommunicationGroupBox : UserControl, ILocalizableControl {

        /// <summary>
        /// Column indices in tlpCommunication: 1 holds prgGSMRange, 2 btnSerwer and 3 bthEth, while
        /// column 0 carries the labels.
        /// </summary>
        private const int GSM_RANGE_INDEX = 1;
        private const int SERVER_INDEX = 2;
        private const int ETH_INDEX = 3;

        public bool WithGSMRange { get; set; }

        /// <summary>
        /// Last technology code shown (0 to 3), reused when changeGSMRangeText is called with -1,
        /// as SetLocale does.
        /// </summary>
        private uint currentGSMRange;

        /// <summary>
        /// Last number passed to changeSimNumber, kept so SetLocale can rebuild the group title.
        /// </summary>
        private int currentSim;

        private bool withServer;

        private bool withEth;

        private bool withWiFi;

        private System.ComponentModel.IContainer components = null;
        private GroupBox grpPower;
        private TableLayoutPanel tlpCommunication;
        public TextBox txtGSMBER;
        public Button btnSerwer;
        public ProgressBarGradient prgGSMRange;
        public Label lblGSMRange;
        public Label lblBER;
        public Button bthEth;

        public bool WithServer {
            get { return withServer; }
            set {
                // Hides the server button by collapsing its column to zero width instead of
                // toggling Visible.
                if (value) {
                    tlpCommunication.ColumnStyles[SERVER_INDEX] = new ColumnStyle(SizeType.Percent, 30);
                }
                else {
                    tlpCommunication.ColumnStyles[SERVER_INDEX] = new ColumnStyle(SizeType.Absolute, 0);
                }
                withServer = value;
            }
        }

        public bool WithEth {
            get { return withEth; }
            set {
                // Ethernet and mobile signal share the panel: enabling one collapses the other's
                // column, and lblBER is hidden along with it.
                if (value) {
                    tlpCommunication.ColumnStyles[GSM_RANGE_INDEX] = new ColumnStyle(SizeType.Absolute, 0);
                    tlpCommunication.ColumnStyles[ETH_INDEX] = new ColumnStyle(SizeType.Percent, 30);
                }
                else {
                    tlpCommunication.ColumnStyles[ETH_INDEX] = new ColumnStyle(SizeType.Absolute, 0);
                    tlpCommunication.ColumnStyles[GSM_RANGE_INDEX] = new ColumnStyle(SizeType.Percent, 30);
                }
                lblBER.Visible = !value;
                withEth = value;
                // Turning Ethernet off keeps whatever text the label had, so the signal text must
                // be set again, for example through changeGSMRangeText or setGeneralGSMSignalText.
                lblGSMRange.Text = value ? "Ethernet" : lblGSMRange.Text;
            }
        }

        public bool WithWiFi {
            get { return withWiFi; }
            set {
                withWiFi = value;
                // Clearing the flag leaves the label text unchanged.
                if (withWiFi) {
                    lblGSMRange.Text = LocalResource.signalWiFi;
                }
            }
        }

        public CommunicationGroupBox() {
            // Must run first because the WithServer and WithEth setters write to
            // tlpCommunication.ColumnStyles.
            InitializeComponent();
            WithServer = false;
            WithEth = false;
            currentGSMRange = 0;  // 0 - No sig; 1 - 2G; 2 - 3G; 3 - 4G
            WithGSMRange = false;
        }

        public void changeGSMRangeText(int newValue = -1) {
            // Any value of -1 or less reuses currentGSMRange. For example, newValue 2 with
            // prgGSMRange.Value 40 shows signal3G and stores 2. A bar value of 0 shows noSignal
            // whatever the range, yet the range is still stored.
            uint range = (newValue > -1) ? (uint)newValue : currentGSMRange;
            if (prgGSMRange.Value == 0) {
                lblGSMRange.Text = LocalResource.noSignal;
            }
            else {
                switch (range) {
                    case 0: lblGSMRange.Text = LocalResource.noSignal; break;
                    case 1: lblGSMRange.Text = LocalResource.signal2G; break;
                    case 2: lblGSMRange.Text = LocalResource.signal3G; break;
                    case 3: lblGSMRange.Text = LocalResource.signal4G; break;
                    default:
                        // A range above 3 throws before currentGSMRange is updated, so the
                        // previous value survives.
                        throw new ArgumentOutOfRangeException("MobileTech");
                }
            }
            currentGSMRange = range;
        }

        public void setGeneralGSMSignalText() {
            lblGSMRange.Text = LocalResource.signalGSM;
        }

        public void changeSimNumber(int simNumber) {
            // The title is reloaded from resources on each call, so the SIM suffix is replaced
            // rather than appended again.
            string oldText = new OtherDefaultCultureComponentResourceManager(this.GetType()).GetString("grpPower.Text");
            grpPower.Text = oldText;
            currentSim = simNumber;
            // Other numbers, such as 0, leave the plain title but are still stored in currentSim.
            if (simNumber == 1 || simNumber == 2) {
                string s = String.Format(LocalResource.SIMTemplate, simNumber);
                grpPower.Text += " (SIM " + s + ")";
            }
        }

        public void changeEthState(int state) {
            // Code 7 passes false with the text ETH; 8 and 9 pass true with the link speed. Any
            // other code leaves the button unchanged.
            switch (state) {
                case 7:
                    MonitorFunc.setButtonState(bthEth, false);
                    bthEth.Text = "ETH";
                    break;
                case 8:
                    MonitorFunc.setButtonState(bthEth, true);
                    bthEth.Text = "10Mbps";
                    break;
                case 9:
                    MonitorFunc.setButtonState(bthEth, true);
                    bthEth.Text = "100Mbps";
                    break;
            };
        }

        public void changeServerStatus(bool enable) {
            btnSerwer.BackColor = enable ? Color.LawnGreen : Color.Red;
        }

        public void SetLocale() {
            // LocalizationManager resets texts to their resource defaults, so the runtime texts
            // are applied afterwards. Ethernet takes priority, and a GSM range is redrawn from
            // currentGSMRange.
            LocalizationManager.SetLocale(this, null);
            if (withWiFi) {
                lblGSMRange.Text = LocalResource.signalWiFi;
            }
            if (withEth) {
                lblGSMRange.Text = LocalResource.Ethernet;
            }
            else {
                if (WithGSMRange) {
                    changeGSMRangeText(-1);
                }
                else {
                    lblGSMRange.Text = LocalResource.signalGSM;
                }
            }
            // Rebuilds the group title with the SIM suffix in the new language.
            changeSimNumber(currentSim);
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.grpPower = new System.Windows.Forms.GroupBox();
            this.tlpCommunication = new System.Windows.Forms.TableLayoutPanel();
            this.bthEth = new System.Windows.Forms.Button();
            this.btnSerwer = new System.Windows.Forms.Button();
            this.lblGSMRange = new System.Windows.Forms.Label();
            this.lblBER = new System.Windows.Forms.Label();
            this.txtGSMBER = new System.Windows.Forms.TextBox();
            this.prgGSMRange = new ProgressBarGradient();
            this.grpPower.SuspendLayout();
            this.tlpCommunication.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpPower
            // 
            this.grpPower.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpPower.Controls.Add(this.tlpCommunication);
            this.grpPower.Location = new System.Drawing.Point(0, 0);
            this.grpPower.Name = "grpPower";
            this.grpPower.Padding = new System.Windows.Forms.Padding(1);
            this.grpPower.Size = new System.Drawing.Size(268, 68);
            this.grpPower.TabIndex = 0;
            this.grpPower.TabStop = false;
            this.grpPower.Text = "Łączność";
            // 
            // tlpCommunication
            // 
            this.tlpCommunication.ColumnCount = 4;
            this.tlpCommunication.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35F));
            this.tlpCommunication.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35F));
            this.tlpCommunication.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tlpCommunication.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tlpCommunication.Controls.Add(this.bthEth, 3, 0);
            this.tlpCommunication.Controls.Add(this.btnSerwer, 2, 0);
            this.tlpCommunication.Controls.Add(this.prgGSMRange, 1, 0);
            this.tlpCommunication.Controls.Add(this.lblGSMRange, 0, 0);
            this.tlpCommunication.Controls.Add(this.lblBER, 0, 1);
            this.tlpCommunication.Controls.Add(this.txtGSMBER, 1, 1);
            this.tlpCommunication.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpCommunication.Location = new System.Drawing.Point(1, 14);
            this.tlpCommunication.Margin = new System.Windows.Forms.Padding(1);
            this.tlpCommunication.Name = "tlpCommunication";
            this.tlpCommunication.RowCount = 2;
            this.tlpCommunication.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpCommunication.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpCommunication.Size = new System.Drawing.Size(266, 53);
            this.tlpCommunication.TabIndex = 1;
            // 
            // bthEth
            // 
            this.bthEth.BackColor = System.Drawing.Color.Red;
            this.bthEth.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bthEth.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bthEth.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.bthEth.ForeColor = System.Drawing.Color.Black;
            this.bthEth.Location = new System.Drawing.Point(190, 2);
            this.bthEth.Margin = new System.Windows.Forms.Padding(5, 2, 5, 2);
            this.bthEth.Name = "bthEth";
            this.bthEth.Size = new System.Drawing.Size(71, 22);
            this.bthEth.TabIndex = 4;
            this.bthEth.Text = "ETH";
            this.bthEth.UseVisualStyleBackColor = false;
            // 
            // btnSerwer
            // 
            this.btnSerwer.BackColor = System.Drawing.Color.Red;
            this.btnSerwer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSerwer.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSerwer.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btnSerwer.ForeColor = System.Drawing.Color.Black;
            this.btnSerwer.Location = new System.Drawing.Point(135, 2);
            this.btnSerwer.Margin = new System.Windows.Forms.Padding(5, 2, 5, 2);
            this.btnSerwer.Name = "btnSerwer";
            this.btnSerwer.Size = new System.Drawing.Size(45, 22);
            this.btnSerwer.TabIndex = 2;
            this.btnSerwer.Text = "Serwer";
            this.btnSerwer.UseVisualStyleBackColor = false;
            // 
            // lblGSMRange
            // 
            this.lblGSMRange.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblGSMRange.Location = new System.Drawing.Point(0, 0);
            this.lblGSMRange.Margin = new System.Windows.Forms.Padding(0);
            this.lblGSMRange.Name = "lblGSMRange";
            this.lblGSMRange.Size = new System.Drawing.Size(65, 26);
            this.lblGSMRange.TabIndex = 0;
            this.lblGSMRange.Text = "Brak sygnału";
            this.lblGSMRange.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblBER
            // 
            this.lblBER.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblBER.Location = new System.Drawing.Point(1, 27);
            this.lblBER.Margin = new System.Windows.Forms.Padding(1);
            this.lblBER.Name = "lblBER";
            this.lblBER.Size = new System.Drawing.Size(63, 25);
            this.lblBER.TabIndex = 0;
            this.lblBER.Text = "BER";
            this.lblBER.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtGSMBER
            // 
            this.txtGSMBER.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtGSMBER.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtGSMBER.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtGSMBER.Location = new System.Drawing.Point(66, 29);
            this.txtGSMBER.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.txtGSMBER.Name = "txtGSMBER";
            this.txtGSMBER.ReadOnly = true;
            this.txtGSMBER.Size = new System.Drawing.Size(30, 20);
            this.txtGSMBER.TabIndex = 3;
            this.txtGSMBER.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // prgGSMRange
            // 
            this.prgGSMRange.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.prgGSMRange.BorderColor = System.Drawing.Color.Black;
            this.prgGSMRange.BorderType = BorderTypes.Single;
            this.prgGSMRange.ColorProgressMax = System.Drawing.Color.Lime;
            this.prgGSMRange.ColorProgressMin = System.Drawing.Color.OrangeRed;
            this.prgGSMRange.DisplayProgress = true;
            this.prgGSMRange.Dock = System.Windows.Forms.DockStyle.Fill;
            this.prgGSMRange.ForeColor = System.Drawing.Color.White;
            this.prgGSMRange.GradientPercent = 100;
            this.prgGSMRange.GradientType = ProgressBarGradient.GradientTypes.FullWidthGradient;
            this.prgGSMRange.Location = new System.Drawing.Point(66, 3);
            this.prgGSMRange.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.prgGSMRange.Maximum = 100;
            this.prgGSMRange.Minimum = 0;
            this.prgGSMRange.Name = "prgGSMRange";
            this.prgGSMRange.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.prgGSMRange.RollBlockPercent = 20;
            this.prgGSMRange.RollingType = RollingTypes.None;
            this.prgGSMRange.RollTimer = 200;
            this.prgGSMRange.Size = new System.Drawing.Size(63, 20);
            this.prgGSMRange.Step = 5;
            this.prgGSMRange.TabIndex = 0;
            this.prgGSMRange.TextAlign = TextAlignmentTypes.Center;
            this.prgGSMRange.TextColorType = TextColorTypes.Automatic;
            this.prgGSMRange.Value = 0;
            // 
            // CommunicationGroupBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpPower);
            this.Name = "CommunicationGroupBox";
            this.Size = new System.Drawing.Size(268, 68);
            this.grpPower.ResumeLayout(false);
            this.tlpCommunication.ResumeLayout(false);
            this.tlpCommunication.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
