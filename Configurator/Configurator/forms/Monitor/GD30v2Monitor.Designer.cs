namespace Configurator.Forms.Monitor
{
   partial class GD30v2Monitor
   {

      private System.ComponentModel.IContainer components = null;
      
      protected override void Dispose( bool disposing )
      {
         if ( disposing && ( components != null ) ) {
            components.Dispose( );
         }
         base.Dispose( disposing );
      }

      private void InitializeComponent( )
      {
         this.pMonitor = new System.Windows.Forms.Panel();
         this.portGroupBox = new Configurator.Forms.Monitor.Controls.PortGroupBox();
         this.keyboardGroupBox = new Configurator.Forms.Monitor.Controls.KeyboardGroupBox();
         this.zonesGroupBox = new Configurator.Forms.Monitor.Controls.ZonesGroupBox();
         this.inputsFirstGroupBox = new Configurator.Forms.Monitor.Controls.InputsGroupBox();
         this.outsGroupBox = new Configurator.Forms.Monitor.Controls.OutsGroupBox();
         this.powerGroupBox = new Configurator.Forms.Monitor.Controls.PowerGroupBox();
         this.communicationGroupBox = new Configurator.Forms.Monitor.Controls.CommunicationGroupBox();
         this.deviceDescriptionGroupBox = new Configurator.Forms.Monitor.Controls.DeviceDescriptionGroupBox();
         this.logGroupBox = new Configurator.Forms.Monitor.Controls.LogGroupBox();
         this.noConnectionPanel = new Configurator.Forms.Monitor.Controls.NoConnectionPanel();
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
         // portGroupBox
         // 
         this.portGroupBox.Location = new System.Drawing.Point(5, 6);
         this.portGroupBox.Name = "portGroupBox";
         this.portGroupBox.Size = new System.Drawing.Size(222, 68);
         this.portGroupBox.TabIndex = 1;
         // 
         // keyboardGroupBox
         // 
         this.keyboardGroupBox.Location = new System.Drawing.Point(231, 6);
         this.keyboardGroupBox.Name = "keyboardGroupBox";
         this.keyboardGroupBox.Size = new System.Drawing.Size(386, 128);
         this.keyboardGroupBox.TabIndex = 2;
         // 
         // zonesGroupBox
         // 
         this.zonesGroupBox.Location = new System.Drawing.Point(5, 76);
         this.zonesGroupBox.Name = "zonesGroupBox";
         this.zonesGroupBox.Size = new System.Drawing.Size(222, 58);
         this.zonesGroupBox.TabIndex = 3;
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
         // outsGroupBox
         // 
         this.outsGroupBox.Location = new System.Drawing.Point(386, 140);
         this.outsGroupBox.Name = "outsGroupBox";
         this.outsGroupBox.OutputsCount = 3;
         this.outsGroupBox.Size = new System.Drawing.Size(231, 50);
         this.outsGroupBox.TabIndex = 5;
         this.outsGroupBox.WithTMP = true;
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
         // communicationGroupBox
         // 
         this.communicationGroupBox.Location = new System.Drawing.Point(157, 196);
         this.communicationGroupBox.Name = "communicationGroupBox";
         this.communicationGroupBox.Size = new System.Drawing.Size(190, 68);
         this.communicationGroupBox.TabIndex = 7;
         this.communicationGroupBox.WithGSMRange = false;
         this.communicationGroupBox.WithServer = false;
         // 
         // deviceDescriptionGroupBox
         // 
         this.deviceDescriptionGroupBox.Location = new System.Drawing.Point(353, 196);
         this.deviceDescriptionGroupBox.Name = "deviceDescriptionGroupBox";
         this.deviceDescriptionGroupBox.Size = new System.Drawing.Size(264, 68);
         this.deviceDescriptionGroupBox.TabIndex = 8;
         this.deviceDescriptionGroupBox.WithTime = false;
         // 
         // logGroupBox
         // 
         this.logGroupBox.Location = new System.Drawing.Point(5, 270);
         this.logGroupBox.Log = " ";
         this.logGroupBox.Name = "logGroupBox";
         this.logGroupBox.Size = new System.Drawing.Size(612, 195);
         this.logGroupBox.TabIndex = 9;
         // 
         // noConnectionPanel
         // 
         this.noConnectionPanel.Location = new System.Drawing.Point(123, 162);
         this.noConnectionPanel.Name = "noConnectionPanel";
         this.noConnectionPanel.Size = new System.Drawing.Size(383, 66);
         this.noConnectionPanel.TabIndex = 10;
         this.noConnectionPanel.Visible = false;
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

      

      private System.Windows.Forms.Panel pMonitor;
      private Controls.PortGroupBox portGroupBox;
      private Controls.InputsGroupBox inputsFirstGroupBox;
      private Controls.ZonesGroupBox zonesGroupBox;
      private Controls.KeyboardGroupBox keyboardGroupBox;
      private Controls.OutsGroupBox outsGroupBox;
      private Controls.PowerGroupBox powerGroupBox;
      private Controls.LogGroupBox logGroupBox;
      private Controls.DeviceDescriptionGroupBox deviceDescriptionGroupBox;
      private Controls.CommunicationGroupBox communicationGroupBox;
      private Configurator.Forms.Monitor.Controls.NoConnectionPanel noConnectionPanel;
   }
}
