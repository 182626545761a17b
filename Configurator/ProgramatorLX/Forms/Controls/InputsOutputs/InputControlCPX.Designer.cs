namespace ProgramatorLX.Forms.Controls.InputsOutputs
{
    partial class InputControlCPX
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
            System.Windows.Forms.Label labelLock;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InputControlCPX));
            this.labelName = new System.Windows.Forms.Label();
            this.labelSensitivity = new System.Windows.Forms.Label();
            this.labelDelay = new System.Windows.Forms.Label();
            this.labelAlarmAfter = new System.Windows.Forms.Label();
            this.labelIgnoreArming = new System.Windows.Forms.Label();
            this.panelEntries = new System.Windows.Forms.Panel();
            this.labelBlockAfterTime = new System.Windows.Forms.Label();
            this.gbInterlocking = new System.Windows.Forms.GroupBox();
            labelLock = new System.Windows.Forms.Label();
            System.Windows.Forms.Label labelDisruptions = new System.Windows.Forms.Label();
            System.Windows.Forms.Label labelPermanentLock = new System.Windows.Forms.Label();
            System.Windows.Forms.Label labelInterlocking = new System.Windows.Forms.Label();
            System.Windows.Forms.Label labelZone = new System.Windows.Forms.Label();
            System.Windows.Forms.Label labelResponseType = new System.Windows.Forms.Label();
            this.gbInterlocking.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelLock
            // 
            resources.ApplyResources(labelLock, "labelLock");
            labelLock.Name = "labelLock";
            // 
            // labelDisruptions
            // 
            resources.ApplyResources(labelDisruptions, "labelDisruptions");
            labelDisruptions.Name = "labelDisruptions";
            // 
            // labelPermanentLock
            // 
            resources.ApplyResources(labelPermanentLock, "labelPermanentLock");
            labelPermanentLock.Name = "labelPermanentLock";
            // 
            // labelInterlocking
            // 
            resources.ApplyResources(labelInterlocking, "labelInterlocking");
            labelInterlocking.Name = "labelInterlocking";
            // 
            // labelZone
            // 
            resources.ApplyResources(labelZone, "labelZone");
            labelZone.Name = "labelZone";
            // 
            // labelResponseType
            // 
            resources.ApplyResources(labelResponseType, "labelResponseType");
            labelResponseType.Name = "labelResponseType";
            // 
            // labelName
            // 
            resources.ApplyResources(this.labelName, "labelName");
            this.labelName.Name = "labelName";
            // 
            // labelSensitivity
            // 
            resources.ApplyResources(this.labelSensitivity, "labelSensitivity");
            this.labelSensitivity.Name = "labelSensitivity";
            // 
            // labelDelay
            // 
            resources.ApplyResources(this.labelDelay, "labelDelay");
            this.labelDelay.Name = "labelDelay";
            // 
            // labelAlarmAfter
            // 
            resources.ApplyResources(this.labelAlarmAfter, "labelAlarmAfter");
            this.labelAlarmAfter.Name = "labelAlarmAfter";
            // 
            // labelIgnoreArming
            // 
            resources.ApplyResources(this.labelIgnoreArming, "labelIgnoreArming");
            this.labelIgnoreArming.Name = "labelIgnoreArming";
            // 
            // panelEntries
            // 
            resources.ApplyResources(this.panelEntries, "panelEntries");
            this.panelEntries.Name = "panelEntries";
            // 
            // labelBlockAfterTime
            // 
            resources.ApplyResources(this.labelBlockAfterTime, "labelBlockAfterTime");
            this.labelBlockAfterTime.Name = "labelBlockAfterTime";
            // 
            // gbInterlocking
            // 
            this.gbInterlocking.Controls.Add(this.labelBlockAfterTime);
            this.gbInterlocking.Controls.Add(labelInterlocking);
            this.gbInterlocking.Controls.Add(labelPermanentLock);
            this.gbInterlocking.Controls.Add(labelDisruptions);
            this.gbInterlocking.Controls.Add(labelLock);
            resources.ApplyResources(this.gbInterlocking, "gbInterlocking");
            this.gbInterlocking.Name = "gbInterlocking";
            this.gbInterlocking.TabStop = false;
            // 
            // InputControlCPX
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.labelName);
            this.Controls.Add(this.gbInterlocking);
            this.Controls.Add(this.panelEntries);
            this.Controls.Add(labelZone);
            this.Controls.Add(labelResponseType);
            this.Controls.Add(this.labelSensitivity);
            this.Controls.Add(this.labelDelay);
            this.Controls.Add(this.labelAlarmAfter);
            this.Controls.Add(this.labelIgnoreArming);
            this.DoubleBuffered = true;
            this.MinimumSize = new System.Drawing.Size(800, 350);
            this.Name = "InputControlCPX";
            this.gbInterlocking.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelSensitivity;
        private System.Windows.Forms.Label labelDelay;
        private System.Windows.Forms.Label labelAlarmAfter;
        private System.Windows.Forms.Label labelIgnoreArming;
        private System.Windows.Forms.Panel panelEntries;
        private System.Windows.Forms.GroupBox gbInterlocking;
        private System.Windows.Forms.Label labelBlockAfterTime;
        private System.Windows.Forms.Label labelName;
    }
}
