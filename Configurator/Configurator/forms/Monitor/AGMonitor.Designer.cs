using Configurator.Forms.Monitor.Controls;

namespace Configurator.Forms.Monitor
{
    partial class AGMonitor
    {
        /// <summary> 
        /// Wymagana zmienna projektanta.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Wyczyść wszystkie używane zasoby.
        /// </summary>
        /// <param name="disposing">prawda, jeżeli zarządzane zasoby powinny zostać zlikwidowane; Fałsz w przeciwnym wypadku.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Kod generowany przez Projektanta składników

        /// <summary> 
        /// Metoda wymagana przez Projektanta — nie należy modyfikować 
        /// jej zawartości w edytorze kodu.
        /// </summary>
        private void InitializeComponent()
        {
            this.pMonitor = new System.Windows.Forms.Panel();
            this.noConnectionPanel = new Configurator.Forms.Monitor.Controls.NoConnectionPanel();
            this.logGroupBox = new Configurator.Forms.Monitor.Controls.LogGroupBox();
            this.deviceDescriptionGroupBox = new Configurator.Forms.Monitor.Controls.DeviceDescriptionGroupBox();
            this.gsmModemGroupBox = new Configurator.Forms.Monitor.Controls.GSMModemGroupBox();
            this.buttonsSensorsGroupBox = new Configurator.Forms.Monitor.Controls.ButtonsSensorsGroupBox();
            this.communicationGroupBox = new Configurator.Forms.Monitor.Controls.CommunicationGroupBox();
            this.powerGroupBox = new Configurator.Forms.Monitor.Controls.PowerGroupBox();
            this.portGroupBox = new Configurator.Forms.Monitor.Controls.PortGroupBox();
            this.pMonitor.SuspendLayout();
            this.SuspendLayout();
            // 
            // pMonitor
            // 
            this.pMonitor.Controls.Add(this.noConnectionPanel);
            this.pMonitor.Controls.Add(this.logGroupBox);
            this.pMonitor.Controls.Add(this.deviceDescriptionGroupBox);
            this.pMonitor.Controls.Add(this.gsmModemGroupBox);
            this.pMonitor.Controls.Add(this.buttonsSensorsGroupBox);
            this.pMonitor.Controls.Add(this.communicationGroupBox);
            this.pMonitor.Controls.Add(this.powerGroupBox);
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
            this.noConnectionPanel.TabIndex = 8;
            this.noConnectionPanel.Visible = false;
            // 
            // logGroupBox
            // 
            this.logGroupBox.Location = new System.Drawing.Point(5, 215);
            this.logGroupBox.Log = " ";
            this.logGroupBox.Name = "logGroupBox";
            this.logGroupBox.Size = new System.Drawing.Size(612, 250);
            this.logGroupBox.TabIndex = 7;
            // 
            // deviceDescriptionGroupBox
            // 
            this.deviceDescriptionGroupBox.Location = new System.Drawing.Point(5, 162);
            this.deviceDescriptionGroupBox.Name = "deviceDescriptionGroupBox";
            this.deviceDescriptionGroupBox.Size = new System.Drawing.Size(612, 47);
            this.deviceDescriptionGroupBox.TabIndex = 6;
            this.deviceDescriptionGroupBox.WithTime = true;
            // 
            // gsmModemGroupBox
            // 
            this.gsmModemGroupBox.Location = new System.Drawing.Point(375, 78);
            this.gsmModemGroupBox.Name = "gsmModemGroupBox";
            this.gsmModemGroupBox.Size = new System.Drawing.Size(242, 78);
            this.gsmModemGroupBox.TabIndex = 5;
            // 
            // buttonsSensorsGroupBox
            // 
            this.buttonsSensorsGroupBox.Location = new System.Drawing.Point(5, 78);
            this.buttonsSensorsGroupBox.MaximumSize = new System.Drawing.Size(364, 78);
            this.buttonsSensorsGroupBox.MinimumSize = new System.Drawing.Size(364, 78);
            this.buttonsSensorsGroupBox.Name = "buttonsSensorsGroupBox";
            this.buttonsSensorsGroupBox.Size = new System.Drawing.Size(364, 78);
            this.buttonsSensorsGroupBox.TabIndex = 4;
            // 
            // communicationGroupBox
            // 
            this.communicationGroupBox.Location = new System.Drawing.Point(406, 4);
            this.communicationGroupBox.Name = "communicationGroupBox";
            this.communicationGroupBox.Size = new System.Drawing.Size(214, 68);
            this.communicationGroupBox.TabIndex = 3;
            this.communicationGroupBox.WithGSMRange = false;
            this.communicationGroupBox.WithServer = false;
            // 
            // powerGroupBox
            // 
            this.powerGroupBox.Location = new System.Drawing.Point(222, 4);
            this.powerGroupBox.Name = "powerGroupBox";
            this.powerGroupBox.Size = new System.Drawing.Size(178, 68);
            this.powerGroupBox.TabIndex = 2;
            this.powerGroupBox.WithAC = false;
            this.powerGroupBox.WithBAT = false;
            this.powerGroupBox.WithBAT2 = true;
            this.powerGroupBox.WithCharger = true;
            this.powerGroupBox.WithDC = false;
            this.powerGroupBox.WithPSTN = false;
            // 
            // portGroupBox
            // 
            this.portGroupBox.Location = new System.Drawing.Point(5, 2);
            this.portGroupBox.Name = "portGroupBox";
            this.portGroupBox.Size = new System.Drawing.Size(211, 70);
            this.portGroupBox.TabIndex = 1;
            // 
            // AGMonitor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pMonitor);
            this.Name = "AGMonitor";
            this.Size = new System.Drawing.Size(620, 468);
            this.pMonitor.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pMonitor;
        private PortGroupBox portGroupBox;
        private PowerGroupBox powerGroupBox;
        private GSMModemGroupBox gsmModemGroupBox;
        private ButtonsSensorsGroupBox buttonsSensorsGroupBox;
        private CommunicationGroupBox communicationGroupBox;
        private LogGroupBox logGroupBox;
        private DeviceDescriptionGroupBox deviceDescriptionGroupBox;
        private NoConnectionPanel noConnectionPanel;
    }
}
