namespace ProgramatorLX.Forms.Monitor
{
    partial class GD30v2Monitor : ProgramatorLX.Forms.Monitor.MonitorFactory
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.pMonitor = new System.Windows.Forms.Panel();
            this.noConnectionPanel = new ProgramatorLX.Forms.Monitor.Controls.NoConnectionPanel();
            this.logGroupBox = new ProgramatorLX.Forms.Monitor.Controls.LogGroupBox();
            this.deviceDescriptionGroupBox = new ProgramatorLX.Forms.Monitor.Controls.DeviceDescriptionGroupBox();
            this.communicationGroupBox = new ProgramatorLX.Forms.Monitor.Controls.CommunicationGroupBox();
            this.powerGroupBox = new ProgramatorLX.Forms.Monitor.Controls.PowerGroupBox();
            this.outsGroupBox = new ProgramatorLX.Forms.Monitor.Controls.OutsGroupBox();
            this.inputsFirstGroupBox = new ProgramatorLX.Forms.Monitor.Controls.InputsGroupBox();
            this.zonesGroupBox = new ProgramatorLX.Forms.Monitor.Controls.ZonesGroupBox();
            this.keyboardGroupBox = new Configurator.Forms.Monitor.Controls.KeyboardGroupBox();
            this.portGroupBox = new ProgramatorLX.Forms.Monitor.Controls.PortGroupBox();
            this.pMonitor.SuspendLayout();
            this.SuspendLayout();
            // 
            // pMonitor
            // 
            this.pMonitor.Controls.Add(this.noConnectionPanel);
            this.pMonitor.Controls.Add(this.logGroupBox);
            this.pMonitor.Controls.Add(this.deviceDescriptionGroupBox);
            this.pMonitor.Controls.Add(this.communicationGroupBox);
            this.pMonitor.Controls.Add(this.powerGroupBox);
            this.pMonitor.Controls.Add(this.outsGroupBox);
            this.pMonitor.Controls.Add(this.inputsFirstGroupBox);
            this.pMonitor.Controls.Add(this.zonesGroupBox);
            this.pMonitor.Controls.Add(this.keyboardGroupBox);
            this.pMonitor.Controls.Add(this.portGroupBox);
            this.pMonitor.Location = new System.Drawing.Point(0, 0);
            this.pMonitor.Margin = new System.Windows.Forms.Padding(2);
            this.pMonitor.Name = "pMonitor";
            this.pMonitor.Size = new System.Drawing.Size(620, 468);
            this.pMonitor.TabIndex = 0;
            // 
            // noConnectionPanel
            // 
            this.noConnectionPanel.Location = new System.Drawing.Point(123, 162);
            this.noConnectionPanel.Name = "noConnectionPanel";
            this.noConnectionPanel.Size = new System.Drawing.Size(383, 66);
            this.noConnectionPanel.TabIndex = 10;
            this.noConnectionPanel.Visible = false;
            // 
            // logGroupBox
            // 
            this.logGroupBox.Location = new System.Drawing.Point(5, 270);
            this.logGroupBox.Log = " ";
            this.logGroupBox.Name = "logGroupBox";
            this.logGroupBox.Size = new System.Drawing.Size(612, 195);
            this.logGroupBox.TabIndex = 9;
            // 
            // deviceDescriptionGroupBox
            // 
            this.deviceDescriptionGroupBox.Location = new System.Drawing.Point(353, 196);
            this.deviceDescriptionGroupBox.Name = "deviceDescriptionGroupBox";
            this.deviceDescriptionGroupBox.Size = new System.Drawing.Size(264, 68);
            this.deviceDescriptionGroupBox.TabIndex = 8;
            this.deviceDescriptionGroupBox.WithTime = false;
            // 
            // communicationGroupBox
            // 
            this.communicationGroupBox.Location = new System.Drawing.Point(157, 196);
            this.communicationGroupBox.Name = "communicationGroupBox";
            this.communicationGroupBox.Size = new System.Drawing.Size(190, 68);
            this.communicationGroupBox.TabIndex = 7;
            this.communicationGroupBox.WithGSMRange = false;
            this.communicationGroupBox.WithServer = false;
            // 
            // powerGroupBox
            // 
            this.powerGroupBox.Location = new System.Drawing.Point(5, 196);
            this.powerGroupBox.Name = "powerGroupBox";
            this.powerGroupBox.Size = new System.Drawing.Size(146, 68);
            this.powerGroupBox.TabIndex = 6;
            this.powerGroupBox.WithAC = false;
            this.powerGroupBox.WithBAT = false;
            this.powerGroupBox.WithBAT2 = true;
            this.powerGroupBox.WithCharger = false;
            this.powerGroupBox.WithDC = true;
            this.powerGroupBox.WithPSTN = false;
            // 
            // outsGroupBox
            // 
            this.outsGroupBox.Location = new System.Drawing.Point(386, 140);
            this.outsGroupBox.Name = "outsGroupBox";
            this.outsGroupBox.OutputsCount = 3;
            this.outsGroupBox.Size = new System.Drawing.Size(231, 50);
            this.outsGroupBox.TabIndex = 5;
            this.outsGroupBox.WithTMP = true;
            // 
            // inputsFirstGroupBox
            // 
            this.inputsFirstGroupBox.InputsCount = 8;
            this.inputsFirstGroupBox.Location = new System.Drawing.Point(5, 140);
            this.inputsFirstGroupBox.Name = "inputsFirstGroupBox";
            this.inputsFirstGroupBox.Size = new System.Drawing.Size(375, 50);
            this.inputsFirstGroupBox.StartIndex = 1;
            this.inputsFirstGroupBox.TabIndex = 4;
            this.inputsFirstGroupBox.WithTMP = true;
            this.inputsFirstGroupBox.WithWired = true;
            this.inputsFirstGroupBox.WithWireless = false;
            // 
            // zonesGroupBox
            // 
            this.zonesGroupBox.Location = new System.Drawing.Point(5, 76);
            this.zonesGroupBox.Name = "zonesGroupBox";
            this.zonesGroupBox.Size = new System.Drawing.Size(222, 58);
            this.zonesGroupBox.TabIndex = 3;
            // 
            // keyboardGroupBox
            // 
            this.keyboardGroupBox.Location = new System.Drawing.Point(231, 6);
            this.keyboardGroupBox.Name = "keyboardGroupBox";
            this.keyboardGroupBox.Size = new System.Drawing.Size(386, 128);
            this.keyboardGroupBox.TabIndex = 2;
            // 
            // portGroupBox
            // 
            this.portGroupBox.Location = new System.Drawing.Point(5, 6);
            this.portGroupBox.Name = "portGroupBox";
            this.portGroupBox.Size = new System.Drawing.Size(222, 68);
            this.portGroupBox.TabIndex = 1;
            // 
            // GD30v2Monitor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pMonitor);
            this.Name = "GD30v2Monitor";
            this.Size = new System.Drawing.Size(620, 468);
            this.pMonitor.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        protected System.ComponentModel.ComponentResourceManager resManager;
        protected System.Globalization.CultureInfo currentCul;

        private System.Windows.Forms.Panel pMonitor;
        private ProgramatorLX.Forms.Monitor.Controls.PortGroupBox portGroupBox;
        private ProgramatorLX.Forms.Monitor.Controls.InputsGroupBox inputsFirstGroupBox;
        private ProgramatorLX.Forms.Monitor.Controls.ZonesGroupBox zonesGroupBox;
        private Configurator.Forms.Monitor.Controls.KeyboardGroupBox keyboardGroupBox;
        private ProgramatorLX.Forms.Monitor.Controls.OutsGroupBox outsGroupBox;
        private ProgramatorLX.Forms.Monitor.Controls.PowerGroupBox powerGroupBox;
        private ProgramatorLX.Forms.Monitor.Controls.LogGroupBox logGroupBox;
        private ProgramatorLX.Forms.Monitor.Controls.DeviceDescriptionGroupBox deviceDescriptionGroupBox;
        private ProgramatorLX.Forms.Monitor.Controls.CommunicationGroupBox communicationGroupBox;
        private ProgramatorLX.Forms.Monitor.Controls.NoConnectionPanel noConnectionPanel;
    }
}
