namespace Configurator.Forms.Monitor
{
    partial class CPXMonitor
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
            this.noConnectionPanel = new Configurator.Forms.Monitor.Controls.NoConnectionPanel();
            this.deviceDescriptionGroupBox = new Configurator.Forms.Monitor.Controls.DeviceDescriptionGroupBox();
            this.logGroupBox = new Configurator.Forms.Monitor.Controls.LogGroupBox();
            this.armingGroupBox = new Configurator.Forms.Monitor.Controls.ArmingGroupBox();
            this.inputsSecondGroupBox = new Configurator.Forms.Monitor.Controls.InputsGroupBox();
            this.outsGroupBox = new Configurator.Forms.Monitor.Controls.OutsGroupBox();
            this.inputsFirstGroupBox = new Configurator.Forms.Monitor.Controls.InputsGroupBox();
            this.communicationGroupBox = new Configurator.Forms.Monitor.Controls.CommunicationGroupBox();
            this.powerGroupBox = new Configurator.Forms.Monitor.Controls.PowerGroupBox();
            this.portGroupBox = new Configurator.Forms.Monitor.Controls.PortGroupBox();
            this.pMonitor.SuspendLayout();
            this.SuspendLayout();
            // 
            // pMonitor
            // 
            this.pMonitor.Controls.Add(this.noConnectionPanel);
            this.pMonitor.Controls.Add(this.deviceDescriptionGroupBox);
            this.pMonitor.Controls.Add(this.logGroupBox);
            this.pMonitor.Controls.Add(this.armingGroupBox);
            this.pMonitor.Controls.Add(this.inputsSecondGroupBox);
            this.pMonitor.Controls.Add(this.outsGroupBox);
            this.pMonitor.Controls.Add(this.inputsFirstGroupBox);
            this.pMonitor.Controls.Add(this.communicationGroupBox);
            this.pMonitor.Controls.Add(this.powerGroupBox);
            this.pMonitor.Controls.Add(this.portGroupBox);
            this.pMonitor.Location = new System.Drawing.Point(0, 0);
            this.pMonitor.Name = "pMonitor";
            this.pMonitor.Size = new System.Drawing.Size(620, 468);
            this.pMonitor.TabIndex = 10;
            // 
            // noConnectionPanel
            // 
            this.noConnectionPanel.Location = new System.Drawing.Point(123, 162);
            this.noConnectionPanel.Name = "noConnectionPanel";
            this.noConnectionPanel.Size = new System.Drawing.Size(383, 66);
            this.noConnectionPanel.TabIndex = 10;
            this.noConnectionPanel.Visible = false;
            // 
            // deviceDescriptionGroupBox
            // 
            this.deviceDescriptionGroupBox.Location = new System.Drawing.Point(5, 84);
            this.deviceDescriptionGroupBox.Name = "deviceDescriptionGroupBox";
            this.deviceDescriptionGroupBox.Size = new System.Drawing.Size(611, 45);
            this.deviceDescriptionGroupBox.TabIndex = 4;            
            this.deviceDescriptionGroupBox.WithTime = true;
            // 
            // logGroupBox
            // 
            this.logGroupBox.Location = new System.Drawing.Point(5, 271);
            this.logGroupBox.Log = " ";
            this.logGroupBox.LogWithFormat = "{\\rtf1\\ansi\\ansicpg1250\\deff0\\deflang1045{\\fonttbl{\\f0\\fnil\\fcharset238 Microsoft " +
                "Sans Serif;}}\r\n\\viewkind4\\uc1\\pard\\f0\\fs17  \\par\r\n}\r\n";
            this.logGroupBox.Name = "logGroupBox";
            this.logGroupBox.Size = new System.Drawing.Size(611, 197);
            this.logGroupBox.TabIndex = 9;
            // 
            // armingGroupBox
            // 
            this.armingGroupBox.Location = new System.Drawing.Point(410, 191);
            this.armingGroupBox.Name = "armingGroupBox";
            this.armingGroupBox.Size = new System.Drawing.Size(206, 80);
            this.armingGroupBox.TabIndex = 8;
            // 
            // inputsSecondGroupBox
            // 
            this.inputsSecondGroupBox.InputsCount = 9;
            this.inputsSecondGroupBox.Location = new System.Drawing.Point(5, 205);
            this.inputsSecondGroupBox.Name = "inputsSecondGroupBox";
            this.inputsSecondGroupBox.Size = new System.Drawing.Size(399, 66);
            this.inputsSecondGroupBox.StartIndex = 8;
            this.inputsSecondGroupBox.TabIndex = 7;
            this.inputsSecondGroupBox.WithTMP = false;
            this.inputsSecondGroupBox.WithWired = false;
            this.inputsSecondGroupBox.WithWireless = true;
            // 
            // outsGroupBox
            // 
            this.outsGroupBox.Location = new System.Drawing.Point(410, 135);
            this.outsGroupBox.Name = "outsGroupBox";
            this.outsGroupBox.OutputsCount = 3;
            this.outsGroupBox.Size = new System.Drawing.Size(206, 50);
            this.outsGroupBox.TabIndex = 6;
            this.outsGroupBox.WithTMP = false;
            // 
            // inputsFirstGroupBox
            // 
            this.inputsFirstGroupBox.InputsCount = 7;
            this.inputsFirstGroupBox.Location = new System.Drawing.Point(5, 135);
            this.inputsFirstGroupBox.Name = "inputsFirstGroupBox";
            this.inputsFirstGroupBox.Size = new System.Drawing.Size(399, 67);
            this.inputsFirstGroupBox.StartIndex = 1;
            this.inputsFirstGroupBox.TabIndex = 5;
            this.inputsFirstGroupBox.WithTMP = false;
            this.inputsFirstGroupBox.WithWired = true;
            this.inputsFirstGroupBox.WithWireless = true;
            // 
            // communicationGroupBox
            // 
            this.communicationGroupBox.Location = new System.Drawing.Point(383, 5);
            this.communicationGroupBox.Name = "communicationGroupBox";
            this.communicationGroupBox.Size = new System.Drawing.Size(234, 73);
            this.communicationGroupBox.TabIndex = 3;
            this.communicationGroupBox.WithEth = false;
            this.communicationGroupBox.WithGSMRange = false;
            this.communicationGroupBox.WithServer = true;            
            // 
            // powerGroupBox
            // 
            this.powerGroupBox.Location = new System.Drawing.Point(222, 5);
            this.powerGroupBox.Name = "powerGroupBox";
            this.powerGroupBox.Size = new System.Drawing.Size(155, 73);
            this.powerGroupBox.TabIndex = 2;
            this.powerGroupBox.WithAC = true;
            this.powerGroupBox.WithBAT = true;
            this.powerGroupBox.WithBAT2 = false;
            this.powerGroupBox.WithCharger = false;
            this.powerGroupBox.WithDC = false;
            this.powerGroupBox.WithPSTN = false;
            // 
            // portGroupBox
            // 
            this.portGroupBox.Location = new System.Drawing.Point(5, 5);
            this.portGroupBox.Name = "portGroupBox";
            this.portGroupBox.Size = new System.Drawing.Size(211, 73);
            this.portGroupBox.TabIndex = 1;
            // 
            // CPXMonitor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;

            this.Controls.Add(this.pMonitor);
            this.Name = "CPXMonitor";
            this.Size = new System.Drawing.Size(620, 468);
            this.pMonitor.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel pMonitor;
        private Controls.PortGroupBox portGroupBox;
        private Controls.PowerGroupBox powerGroupBox;
        private Controls.CommunicationGroupBox communicationGroupBox;
        private Controls.InputsGroupBox inputsFirstGroupBox;
        private Controls.OutsGroupBox outsGroupBox;
        private Controls.InputsGroupBox inputsSecondGroupBox;
        private Controls.ArmingGroupBox armingGroupBox;
        private Controls.LogGroupBox logGroupBox;
        private Controls.DeviceDescriptionGroupBox deviceDescriptionGroupBox;
        private Controls.NoConnectionPanel noConnectionPanel;

        #endregion

    }
}
