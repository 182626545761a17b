/*
 * A WinForms user control that shows communication status in a table with four columns and two
 * rows: a signal label and a gradient bar, a server button, an Ethernet button, and a BER label
 * with a read-only text box. The WithServer and WithEth setters show or hide columns by switching
 * each one's ColumnStyle between a 30 percent width and a zero absolute width, so Ethernet and GSM
 * range take turns in one visible slot. Outside code updates the indicators through the change
 * methods. SetLocale then reapplies the resources and rebuilds the range label from the state
 * those methods stored.
 */
using Configurator.Forms;
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Data;
using System.Drawing;
using System.Text;
using ProgramatorLX.Forms.Monitor;
using System.Globalization;
using System.Threading;

namespace ProgramatorLX.Forms.Monitor.Controls
{
    public class CommunicationGroupBox : UserControl,IControls
    {
        /// <summary>
        /// Indices into tlpCommunication.ColumnStyles. Column 0 holds the labels, so these must
        /// match the column order set in InitializeComponent.
        /// </summary>
        private const int GSM_RANGE_INDEX = 1;
        private const int SERVER_INDEX = 2;
        private const int ETH_INDEX = 3;

        protected System.ComponentModel.ComponentResourceManager resManager;
        protected System.Globalization.CultureInfo currentCul;
        /// <summary>
        /// The last valid level passed to changeGSMRangeText, which SetLocale replays so the shown
        /// level survives a language change.
        /// </summary>
        private uint currentGSMRange;

        public CommunicationGroupBox()
        {
            InitializeComponent();
           

            // Resources are looked up by runtime type, so a subclass reads its own resource set.
            resManager = new System.ComponentModel.ComponentResourceManager(this.GetType());
            currentCul = Thread.CurrentThread.CurrentUICulture;

            // Assigning the properties rather than the fields runs their setters, which replace
            // the designer's column widths. This hides the server and Ethernet columns and gives
            // the GSM range column 30 percent.
            WithServer = false;
            WithEth = false;
            currentGSMRange = 0;
            WithGSMRange = false;
          
        }

        /// <summary>
        /// Read only by SetLocale. When true, the localized level name is restored there instead of
        /// the generic signal text.
        /// </summary>
        public bool WithGSMRange { get; set; }

        private bool withServer;
        public bool WithServer
        {
            get { return withServer; }
            set
            {
                if (value == true)
                {
                    
                    tlpCommunication.ColumnStyles[SERVER_INDEX] = new ColumnStyle(SizeType.Percent, 30);
                    
                }
                else
                {
                    
                    tlpCommunication.ColumnStyles[SERVER_INDEX] = new ColumnStyle(SizeType.Absolute, 0);
                   
                }
                withServer = value;
            }
        }

        private bool withEth;
        public bool WithEth
        {
            get { return withEth; }
            set
            {
                if (value == true)
                {
                    // Exactly one of the GSM range and Ethernet columns is collapsed to zero width
                    // while the other gets 30 percent.
                    tlpCommunication.ColumnStyles[GSM_RANGE_INDEX] = new ColumnStyle(SizeType.Absolute, 0);
                    tlpCommunication.ColumnStyles[ETH_INDEX] = new ColumnStyle(SizeType.Percent, 30);
                }
                else
                {
                    tlpCommunication.ColumnStyles[ETH_INDEX] = new ColumnStyle(SizeType.Absolute,0);
                    tlpCommunication.ColumnStyles[GSM_RANGE_INDEX] = new ColumnStyle(SizeType.Percent, 30);
                }
                lblBER.Visible = !(value);
                withEth = value;
                // Sets the fixed text "Ethernet", which SetLocale later swaps for the localized
                // resource. Turning Ethernet off leaves the text until the next changeGSMRangeText
                // or SetLocale call.
                lblGSMRange.Text = value == true ? "Ethernet" : lblGSMRange.Text;
            }
        }

        /// <summary>
        /// Any value outside the three levels throws before currentGSMRange is assigned, so the
        /// stored level stays the last one accepted.
        /// </summary>
        public void changeGSMRangeText(uint value)
        {
            switch (value)
            {
                case (uint)CommunicationGSMRangeMessages.Levels.noSignal:
                    lblGSMRange.Text = resManager.GetString("noSignal", currentCul);
                    break;
                case (uint)CommunicationGSMRangeMessages.Levels.signal2G:
                    lblGSMRange.Text = resManager.GetString("signal2G", currentCul);
                    break;
                case (uint)CommunicationGSMRangeMessages.Levels.signal3G:
                    lblGSMRange.Text = resManager.GetString("signal3G", currentCul);
                    break;
                default:
                    throw new ArgumentOutOfRangeException("MobileTech");
                   
            }
            currentGSMRange = value;
        }


        /// <summary>
        /// State 7 passes false to MonitorFunc.setButtonState and shows "ETH". States 8 and 9 pass
        /// true and show the speed. Any other value leaves the button unchanged.
        /// </summary>
        public void changeEthState(int state)
        {
            if (state == 7)
            {
                MonitorFunc.setButtonState(bthEth, false);
                bthEth.Text = "ETH";
            }
            else if (state == 8)
            {
                MonitorFunc.setButtonState(bthEth, true);
                bthEth.Text = "10Mbps";
            }
            else if (state == 9)
            {
                MonitorFunc.setButtonState(bthEth, true);
                bthEth.Text = "100Mbps";
            }
        }

        public void changeServerStatus(bool enable)
        {
            // Red matches the designer's initial color, so false returns the button to its
            // starting look.
            btnSerwer.BackColor = enable ? Color.LawnGreen : Color.Red;

        }



        #region Methods Members

        public void SetLocale(CultureInfo cul)
        {
            currentCul = cul;
            // Layout is suspended so the many resource updates cause a single relayout at
            // ResumeLayout.
            this.SuspendLayout();

            resManager.ApplyResources(this, "$this", cul);
            resManager.ApplyResources(this.grpPower, this.grpPower.Name, cul);
            // Only direct children of the table are covered, each keyed by its Name.
            foreach (Control ctrl in this.tlpCommunication.Controls)
            {
                resManager.ApplyResources(ctrl, ctrl.Name, cul);
            }
            // ApplyResources has just reset lblGSMRange to its resource text, so the dynamic text
            // is rebuilt here. Ethernet mode takes priority over a known GSM level.
            if (withEth)
            {
                lblGSMRange.Text = resManager.GetString("Ethernet", cul);
            }
            else if ( WithGSMRange == true )
            {
                this.changeGSMRangeText(currentGSMRange);
            }
            else
            {
                lblGSMRange.Text = resManager.GetString("signalGSM", cul);
            }

            this.ResumeLayout();

        }
        #endregion Methods Members

        #region Component Designer generated code

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox grpPower;
        private System.Windows.Forms.TableLayoutPanel tlpCommunication;
        public System.Windows.Forms.TextBox txtGSMBER;
        public System.Windows.Forms.Button btnSerwer;
        public ProgressBarGradient prgGSMRange;
        public System.Windows.Forms.Label lblGSMRange;
        public System.Windows.Forms.Label lblBER;
        public System.Windows.Forms.Button bthEth;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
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
            this.tlpCommunication.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 67F));
            this.tlpCommunication.Controls.Add(this.bthEth, 3, 0);
            this.tlpCommunication.Controls.Add(this.btnSerwer, 2, 0);
            this.tlpCommunication.Controls.Add(this.prgGSMRange, 1, 0);
            this.tlpCommunication.Controls.Add(this.lblGSMRange, 0, 0);
            this.tlpCommunication.Controls.Add(this.lblBER, 0, 1);
            this.tlpCommunication.Controls.Add(this.txtGSMBER, 1, 1);
            this.tlpCommunication.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpCommunication.Location = new System.Drawing.Point(3, 16);
            this.tlpCommunication.Name = "tlpCommunication";
            this.tlpCommunication.RowCount = 2;
            this.tlpCommunication.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpCommunication.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpCommunication.Size = new System.Drawing.Size(262, 49);
            this.tlpCommunication.TabIndex = 1;
            // 
            // bthEth
            // 
            this.bthEth.BackColor = System.Drawing.Color.Red;
            this.bthEth.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bthEth.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bthEth.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.bthEth.ForeColor = System.Drawing.Color.Black;
            this.bthEth.Location = new System.Drawing.Point(199, 2);
            this.bthEth.Margin = new System.Windows.Forms.Padding(5, 2, 5, 2);
            this.bthEth.Name = "bthEth";
            this.bthEth.Size = new System.Drawing.Size(58, 20);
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
            this.btnSerwer.Location = new System.Drawing.Point(141, 2);
            this.btnSerwer.Margin = new System.Windows.Forms.Padding(5, 2, 5, 2);
            this.btnSerwer.Name = "btnSerwer";
            this.btnSerwer.Size = new System.Drawing.Size(48, 20);
            this.btnSerwer.TabIndex = 2;
            this.btnSerwer.Text = "Serwer";
            this.btnSerwer.UseVisualStyleBackColor = false;
            // 
            // lblGSMRange
            // 
            this.lblGSMRange.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblGSMRange.Location = new System.Drawing.Point(1, 1);
            this.lblGSMRange.Margin = new System.Windows.Forms.Padding(1);
            this.lblGSMRange.Name = "lblGSMRange";
            this.lblGSMRange.Size = new System.Drawing.Size(66, 22);
            this.lblGSMRange.TabIndex = 0;
            this.lblGSMRange.Text = "Brak sygnału";
            this.lblGSMRange.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblBER
            // 
            this.lblBER.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblBER.Location = new System.Drawing.Point(1, 25);
            this.lblBER.Margin = new System.Windows.Forms.Padding(1);
            this.lblBER.Name = "lblBER";
            this.lblBER.Size = new System.Drawing.Size(66, 23);
            this.lblBER.TabIndex = 0;
            this.lblBER.Text = "BER";
            this.lblBER.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtGSMBER
            // 
            this.txtGSMBER.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtGSMBER.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtGSMBER.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtGSMBER.Location = new System.Drawing.Point(69, 27);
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
            this.prgGSMRange.Location = new System.Drawing.Point(69, 3);
            this.prgGSMRange.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.prgGSMRange.Maximum = 100;
            this.prgGSMRange.Minimum = 0;
            this.prgGSMRange.Name = "prgGSMRange";
            this.prgGSMRange.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.prgGSMRange.RollBlockPercent = 20;
            this.prgGSMRange.RollingType = RollingTypes.None;
            this.prgGSMRange.RollTimer = 200;
            this.prgGSMRange.Size = new System.Drawing.Size(66, 18);
            this.prgGSMRange.Step = 5;
            this.prgGSMRange.TabIndex = 0;
            this.prgGSMRange.TextAlign = TextAlignmentTypes.Center;
            this.prgGSMRange.TextColorType = TextColorTypes.Automatic;
            this.prgGSMRange.Value = 0;
            // 
            // CommunicationGroupBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.grpPower);
            this.Name = "CommunicationGroupBox";
            this.Size = new System.Drawing.Size(268, 68);
            this.grpPower.ResumeLayout(false);
            this.tlpCommunication.ResumeLayout(false);
            this.tlpCommunication.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
