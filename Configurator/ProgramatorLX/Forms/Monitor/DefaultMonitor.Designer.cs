namespace ProgramatorLX.Forms.Monitor
{
    partial class DefaultMonitor
    {
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.pMonitor = new System.Windows.Forms.Panel();
            this.noConnectionPanel = new ProgramatorLX.Forms.Monitor.Controls.NoConnectionPanel();
            this.logGroupBox = new ProgramatorLX.Forms.Monitor.Controls.LogGroupBox();
            this.outsGroupBox = new ProgramatorLX.Forms.Monitor.Controls.OutsGroupBox();
            this.inputsFirstGroupBox = new ProgramatorLX.Forms.Monitor.Controls.InputsGroupBox();
            this.deviceDescriptionGroupBox = new ProgramatorLX.Forms.Monitor.Controls.DeviceDescriptionGroupBox();
            this.communicationGroupBox = new ProgramatorLX.Forms.Monitor.Controls.CommunicationGroupBox();
            this.portGroupBox = new ProgramatorLX.Forms.Monitor.Controls.PortGroupBox();
            this.powerGroupBox = new ProgramatorLX.Forms.Monitor.Controls.PowerGroupBox();
            this.pMonitor.SuspendLayout();
            this.SuspendLayout();
            // 
            // pMonitor
            // 
            this.pMonitor.Controls.Add(this.noConnectionPanel);
            this.pMonitor.Controls.Add(this.logGroupBox);
            this.pMonitor.Controls.Add(this.outsGroupBox);
            this.pMonitor.Controls.Add(this.inputsFirstGroupBox);
            this.pMonitor.Controls.Add(this.deviceDescriptionGroupBox);
            this.pMonitor.Controls.Add(this.communicationGroupBox);
            this.pMonitor.Controls.Add(this.portGroupBox);
            this.pMonitor.Controls.Add(this.powerGroupBox);
            this.pMonitor.Location = new System.Drawing.Point(0, 0);
            this.pMonitor.Name = "pMonitor";
            this.pMonitor.Padding = new System.Windows.Forms.Padding(3);
            this.pMonitor.Size = new System.Drawing.Size(620, 468);
            this.pMonitor.TabIndex = 0;
            // 
            // noConnectionPanel
            // 
            this.noConnectionPanel.Location = new System.Drawing.Point(123, 162);
            this.noConnectionPanel.Name = "noConnectionPanel";
            this.noConnectionPanel.Size = new System.Drawing.Size(383, 66);
            this.noConnectionPanel.TabIndex = 8;
            this.noConnectionPanel.Visible = false;
            // 
            // logGroupBox
            // 
            this.logGroupBox.Location = new System.Drawing.Point(5, 197);
            this.logGroupBox.Log = " ";
            this.logGroupBox.Name = "logGroupBox";
            this.logGroupBox.Size = new System.Drawing.Size(609, 271);
            this.logGroupBox.TabIndex = 7;
            // 
            // outsGroupBox
            // 
            this.outsGroupBox.Location = new System.Drawing.Point(437, 139);
            this.outsGroupBox.Name = "outsGroupBox";
            this.outsGroupBox.OutputsCount = 3;
            this.outsGroupBox.Size = new System.Drawing.Size(177, 52);
            this.outsGroupBox.TabIndex = 6;
            this.outsGroupBox.WithTMP = false;
            // 
            // inputsFirstGroupBox
            // 
            this.inputsFirstGroupBox.InputsCount = 9;
            this.inputsFirstGroupBox.Location = new System.Drawing.Point(5, 139);
            this.inputsFirstGroupBox.Name = "inputsFirstGroupBox";
            this.inputsFirstGroupBox.Size = new System.Drawing.Size(426, 52);
            this.inputsFirstGroupBox.StartIndex = 1;
            this.inputsFirstGroupBox.TabIndex = 5;
            this.inputsFirstGroupBox.WithTMP = false;
            this.inputsFirstGroupBox.WithWired = true;
            this.inputsFirstGroupBox.WithWireless = false;
            // 
            // deviceDescriptionGroupBox
            // 
            this.deviceDescriptionGroupBox.Location = new System.Drawing.Point(5, 84);
            this.deviceDescriptionGroupBox.Name = "deviceDescriptionGroupBox";
            this.deviceDescriptionGroupBox.Size = new System.Drawing.Size(611, 49);
            this.deviceDescriptionGroupBox.TabIndex = 4;
            this.deviceDescriptionGroupBox.WithTime = true;
            // 
            // communicationGroupBox
            // 
            this.communicationGroupBox.Location = new System.Drawing.Point(394, 6);
            this.communicationGroupBox.Name = "communicationGroupBox";
            this.communicationGroupBox.Size = new System.Drawing.Size(220, 72);
            this.communicationGroupBox.TabIndex = 3;
            this.communicationGroupBox.WithGSMRange = false;
            this.communicationGroupBox.WithServer = false;
            // 
            // portGroupBox
            // 
            this.portGroupBox.Location = new System.Drawing.Point(5, 5);
            this.portGroupBox.Name = "portGroupBox";
            this.portGroupBox.Size = new System.Drawing.Size(211, 73);
            this.portGroupBox.TabIndex = 1;
            // 
            // powerGroupBox
            // 
            this.powerGroupBox.Location = new System.Drawing.Point(222, 6);
            this.powerGroupBox.Name = "powerGroupBox";
            this.powerGroupBox.Size = new System.Drawing.Size(166, 72);
            this.powerGroupBox.TabIndex = 2;
            this.powerGroupBox.WithAC = true;
            this.powerGroupBox.WithBAT = false;
            this.powerGroupBox.WithBAT2 = true;
            this.powerGroupBox.WithCharger = false;
            this.powerGroupBox.WithDC = false;
            this.powerGroupBox.WithPSTN = true;
            // 
            // DefaultMonitor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pMonitor);
            this.Name = "DefaultMonitor";
            this.Size = new System.Drawing.Size(620, 468);
            this.pMonitor.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel pMonitor;
        private ProgramatorLX.Forms.Monitor.Controls.PowerGroupBox powerGroupBox;
        private ProgramatorLX.Forms.Monitor.Controls.LogGroupBox logGroupBox;
        private ProgramatorLX.Forms.Monitor.Controls.OutsGroupBox outsGroupBox;
        private ProgramatorLX.Forms.Monitor.Controls.InputsGroupBox inputsFirstGroupBox;
        private ProgramatorLX.Forms.Monitor.Controls.DeviceDescriptionGroupBox deviceDescriptionGroupBox;
        private ProgramatorLX.Forms.Monitor.Controls.CommunicationGroupBox communicationGroupBox;
        private ProgramatorLX.Forms.Monitor.Controls.PortGroupBox portGroupBox;
        private ProgramatorLX.Forms.Monitor.Controls.NoConnectionPanel noConnectionPanel;
    }
}
