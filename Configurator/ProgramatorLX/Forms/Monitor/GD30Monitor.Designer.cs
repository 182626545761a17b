using KeyboardGroupBox = Configurator.Forms.Monitor.Controls.KeyboardGroupBox;
namespace ProgramatorLX.Forms.Monitor
{
    using ProgramatorLX.Forms.Monitor.Controls;
    using ProgramatorLX.Devices;

    partial class GD30Monitor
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
            this.powerGroupBox = new ProgramatorLX.Forms.Monitor.Controls.PowerGroupBox();
            this.logGroupBox = new ProgramatorLX.Forms.Monitor.Controls.LogGroupBox();
            this.communicationGroupBox = new ProgramatorLX.Forms.Monitor.Controls.CommunicationGroupBox();
            this.portGroupBox = new ProgramatorLX.Forms.Monitor.Controls.PortGroupBox();
            this.keyboardGroupBox = new Configurator.Forms.Monitor.Controls.KeyboardGroupBox();
            this.inputsOutputsGroupBox = new ProgramatorLX.Forms.Monitor.Controls.InputsOutputsGroupBox();
            this.deviceDescriptionGroupBox = new ProgramatorLX.Forms.Monitor.Controls.DeviceDescriptionGroupBox();
            this.pMonitor.SuspendLayout();
            this.SuspendLayout();
            // 
            // pMonitor
            // 
            this.pMonitor.Controls.Add(this.noConnectionPanel);
            this.pMonitor.Controls.Add(this.powerGroupBox);
            this.pMonitor.Controls.Add(this.logGroupBox);
            this.pMonitor.Controls.Add(this.communicationGroupBox);
            this.pMonitor.Controls.Add(this.portGroupBox);
            this.pMonitor.Controls.Add(this.keyboardGroupBox);
            this.pMonitor.Controls.Add(this.inputsOutputsGroupBox);
            this.pMonitor.Controls.Add(this.deviceDescriptionGroupBox);
            this.pMonitor.Location = new System.Drawing.Point(0, 0);
            this.pMonitor.Name = "pMonitor";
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
            // powerGroupBox
            // 
            this.powerGroupBox.Location = new System.Drawing.Point(5, 132);
            this.powerGroupBox.Name = "powerGroupBox";
            this.powerGroupBox.Size = new System.Drawing.Size(130, 68);
            this.powerGroupBox.TabIndex = 4;
            this.powerGroupBox.WithAC = false;
            this.powerGroupBox.WithBAT = false;
            this.powerGroupBox.WithBAT2 = true;
            this.powerGroupBox.WithCharger = false;
            this.powerGroupBox.WithDC = true;
            this.powerGroupBox.WithPSTN = false;
            // 
            // logGroupBox
            // 
            this.logGroupBox.Location = new System.Drawing.Point(5, 206);
            this.logGroupBox.Log = " ";
            this.logGroupBox.Name = "logGroupBox";
            this.logGroupBox.Size = new System.Drawing.Size(612, 259);
            this.logGroupBox.TabIndex = 7;
            // 
            // communicationGroupBox
            // 
            this.communicationGroupBox.Location = new System.Drawing.Point(141, 132);
            this.communicationGroupBox.Name = "communicationGroupBox";
            this.communicationGroupBox.Size = new System.Drawing.Size(200, 68);
            this.communicationGroupBox.TabIndex = 5;
            this.communicationGroupBox.WithGSMRange = false;
            this.communicationGroupBox.WithServer = false;
            // 
            // portGroupBox
            // 
            this.portGroupBox.Location = new System.Drawing.Point(5, 4);
            this.portGroupBox.Name = "portGroupBox";
            this.portGroupBox.Size = new System.Drawing.Size(222, 68);
            this.portGroupBox.TabIndex = 1;
            // 
            // keyboardGroupBox
            // 
            this.keyboardGroupBox.Location = new System.Drawing.Point(231, 4);
            this.keyboardGroupBox.Name = "keyboardGroupBox";
            this.keyboardGroupBox.Size = new System.Drawing.Size(386, 128);
            this.keyboardGroupBox.TabIndex = 2;
            // 
            // inputsOutputsGroupBox
            // 
            this.inputsOutputsGroupBox.Location = new System.Drawing.Point(5, 72);
            this.inputsOutputsGroupBox.Name = "inputsOutputsGroupBox";
            this.inputsOutputsGroupBox.Size = new System.Drawing.Size(222, 60);
            this.inputsOutputsGroupBox.TabIndex = 3;
            // 
            // deviceDescriptionGroupBox
            // 
            this.deviceDescriptionGroupBox.Location = new System.Drawing.Point(347, 132);
            this.deviceDescriptionGroupBox.Name = "deviceDescriptionGroupBox";
            this.deviceDescriptionGroupBox.Size = new System.Drawing.Size(270, 70);
            this.deviceDescriptionGroupBox.TabIndex = 6;
            this.deviceDescriptionGroupBox.WithTime = false;
            // 
            // GD30Monitor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pMonitor);
            this.Name = "GD30Monitor";
            this.Size = new System.Drawing.Size(620, 468);
            this.pMonitor.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pMonitor;
        private PortGroupBox portGroupBox;
        private KeyboardGroupBox keyboardGroupBox;
        private InputsOutputsGroupBox inputsOutputsGroupBox;
        private DeviceDescriptionGroupBox deviceDescriptionGroupBox;
        private CommunicationGroupBox communicationGroupBox;
        private LogGroupBox logGroupBox;
        private PowerGroupBox powerGroupBox;
        private NoConnectionPanel noConnectionPanel;
    }
}
