using ProgramatorLX.Common;
using ProgramatorLX.Konfiguracja;
using Configurator.Logic.Device;
using Configurator.Localization;
using Configurator.Resources;
using Configurator.Settings;
using DraveTra;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;

namespace Configurator.Forms.Monitor.Controls
{
	public class PortGroupBox : UserControl, ILocalizableControl
	{
		public SerialPort serialPort;

		public System.IO.Stream serialPortStream;

		private IDeviceModel _deviceModelLast;

		private IDeviceModel _deviceModel;

		private IContainer components;

		private GroupBox grpPort;

		private Label lblDeviceMonitorPort;

		public ComboBox cmbPorts;

		public Button btnStartStop;

		private ImageList imgList;

		private Panel plPort;

		private CheckBox cb_dataIsEncrypted;

		public PortGroupBox()
		{
			InitializeComponent();
		}

		public void PopulateConnection(ProgramatorLX.Konfiguracja.Communication comunicationPorts, bool GPRS, bool RS232, bool modem, string lastPort)
		{
			cmbPorts.Items.Clear();

			if (RS232)
			{
				for (int i = 0; i < comunicationPorts.RS232.Count; i++)
				{
					ProgramatorLX.Common.RS232 rs2 = (ProgramatorLX.Common.RS232)comunicationPorts.RS232[i];
					cmbPorts.Items.Add("[RS232] " + rs2.ConnectionName);
				}
			}

			if (modem)
			{
				for (int i = 0; i < comunicationPorts.MODEM.Count; i++)
				{
					ProgramatorLX.Common.RS232 rs2 = (ProgramatorLX.Common.RS232)comunicationPorts.MODEM[i];
					cmbPorts.Items.Add("[MODEM] " + rs2.ConnectionName);
				}
			}

			if (GPRS)
			{
				for (int i = 0; i < comunicationPorts.GPRS.Count; i++)
				{
					ProgramatorLX.Common.GPRS gPRS = (ProgramatorLX.Common.GPRS)comunicationPorts.GPRS[i];
					cmbPorts.Items.Add("[GPRS] " + gPRS.ConnectionName);
				}
			}

			int selectedIndex = 0;

			if (!string.IsNullOrEmpty(lastPort))
			{
				int i = 0;

				for (i = 0; i < cmbPorts.Items.Count; i++)
				{
					if (Functions.GetConnectionName(cmbPorts.GetItemText(cmbPorts.Items[i])) == lastPort)
					{
						selectedIndex = i;
						break;
					}
				}
			}

			if (cmbPorts.Items.Count > 0)
			{
				cmbPorts.SelectedIndex = selectedIndex;
			}

			this.btnStartStop.Enabled = (0 < cmbPorts.Items.Count);
		}

		public void PrepareForDevice(IDeviceModel deviceModel)
		{
			_deviceModel = deviceModel;

			if (deviceModel != _deviceModelLast)
			{
				cb_dataIsEncrypted.Checked = false;
			}

			_deviceModelLast = deviceModel;

			// Grade3
			var visibleGradeCheckbox = false;

			if (deviceModel != null && deviceModel.Has.Grade3)
			{
				visibleGradeCheckbox = true;
			}

			// Checkbox not visible > align down vertically
			plPort.Top = (visibleGradeCheckbox) ? 14 : 24;

			// Checkbox visibility
			cb_dataIsEncrypted.Visible = visibleGradeCheckbox;
		}

		public bool IsMonitoringEncrypted()
		{
			var isEncrypted = false;

			// Grade3
			if (_deviceModel != null && _deviceModel.Has.Grade3 && cb_dataIsEncrypted.Checked)
			{
				isEncrypted = true;
			}

			return isEncrypted;
		}

		public void setStartStopSettings(bool start)
		{
			if (start)
			{
				btnStartStop.ImageIndex = 1;

				cmbPorts.Enabled = false;
				cb_dataIsEncrypted.Enabled = false;
			}
			else
			{
				btnStartStop.ImageIndex = 0;

				cmbPorts.Enabled = true;
				cb_dataIsEncrypted.Enabled = true;
			}
		}

		public void SetLocale()
		{
			LocalizationManager.SetLocale(this, null);

			// Grade3
			cb_dataIsEncrypted.Text = LocalResource.MonitorDataIsEncrypted;
		}

		private void btnStartStop_MouseUp(object sender, MouseEventArgs e)
		{
			StartStop();
		}

		public void StartStop(bool forceStop = false)
		{
			MonitorFactory.frm.currentDeviceMonitor.StartStop(forceStop);
		}

		private void btnStartStop_KeyUp(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == ' ') //SPACE
			{
				StartStop();
			}
		}

		private void btnStartStop_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode != Keys.Return) return;

			StartStop();
		}

		private void btnStartStop_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
		{
			if (e.KeyCode != Keys.Return) return;

			StartStop();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PortGroupBox));
			this.grpPort = new System.Windows.Forms.GroupBox();
			this.cb_dataIsEncrypted = new System.Windows.Forms.CheckBox();
			this.plPort = new System.Windows.Forms.Panel();
			this.btnStartStop = new System.Windows.Forms.Button();
			this.imgList = new System.Windows.Forms.ImageList(this.components);
			this.cmbPorts = new System.Windows.Forms.ComboBox();
			this.lblDeviceMonitorPort = new System.Windows.Forms.Label();
			this.grpPort.SuspendLayout();
			this.plPort.SuspendLayout();
			this.SuspendLayout();
			// 
			// grpPort
			// 
			this.grpPort.Controls.Add(this.cb_dataIsEncrypted);
			this.grpPort.Controls.Add(this.plPort);
			this.grpPort.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grpPort.Location = new System.Drawing.Point(0, 0);
			this.grpPort.Name = "grpPort";
			this.grpPort.Size = new System.Drawing.Size(222, 68);
			this.grpPort.TabIndex = 0;
			this.grpPort.TabStop = false;
			this.grpPort.Text = "Port";
			// 
			// cb_dataIsEncrypted
			// 
			this.cb_dataIsEncrypted.AutoSize = true;
			this.cb_dataIsEncrypted.Location = new System.Drawing.Point(12, 45);
			this.cb_dataIsEncrypted.Name = "cb_dataIsEncrypted";
			this.cb_dataIsEncrypted.Size = new System.Drawing.Size(145, 17);
			this.cb_dataIsEncrypted.TabIndex = 2;
			this.cb_dataIsEncrypted.Text = "Monitor data is encrypted";
			this.cb_dataIsEncrypted.UseVisualStyleBackColor = true;
			// 
			// plPort
			// 
			this.plPort.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.plPort.Controls.Add(this.btnStartStop);
			this.plPort.Controls.Add(this.cmbPorts);
			this.plPort.Controls.Add(this.lblDeviceMonitorPort);
			this.plPort.Location = new System.Drawing.Point(12, 12);
			this.plPort.Name = "plPort";
			this.plPort.Size = new System.Drawing.Size(198, 24);
			this.plPort.TabIndex = 1;
			// 
			// btnStartStop
			// 
			this.btnStartStop.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnStartStop.Enabled = false;
			this.btnStartStop.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.btnStartStop.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btnStartStop.ImageIndex = 0;
			this.btnStartStop.ImageList = this.imgList;
			this.btnStartStop.Location = new System.Drawing.Point(169, 0);
			this.btnStartStop.Name = "btnStartStop";
			this.btnStartStop.Size = new System.Drawing.Size(30, 25);
			this.btnStartStop.TabIndex = 2;
			this.btnStartStop.UseVisualStyleBackColor = false;
			this.btnStartStop.KeyDown += new System.Windows.Forms.KeyEventHandler(this.btnStartStop_KeyDown);
			this.btnStartStop.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.btnStartStop_KeyUp);
			this.btnStartStop.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btnStartStop_MouseUp);
			this.btnStartStop.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.btnStartStop_PreviewKeyDown);
			// 
			// imgList
			// 
			this.imgList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgList.ImageStream")));
			this.imgList.TransparentColor = System.Drawing.Color.Transparent;
			this.imgList.Images.SetKeyName(0, "startEnabled.png");
			this.imgList.Images.SetKeyName(1, "stopEnabled.png");
			// 
			// cmbPorts
			// 
			this.cmbPorts.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbPorts.FormattingEnabled = true;
			this.cmbPorts.Location = new System.Drawing.Point(34, 2);
			this.cmbPorts.Name = "cmbPorts";
			this.cmbPorts.Size = new System.Drawing.Size(131, 21);
			this.cmbPorts.TabIndex = 1;
			// 
			// lblDeviceMonitorPort
			// 
			this.lblDeviceMonitorPort.Location = new System.Drawing.Point(0, 6);
			this.lblDeviceMonitorPort.Name = "lblDeviceMonitorPort";
			this.lblDeviceMonitorPort.Size = new System.Drawing.Size(29, 13);
			this.lblDeviceMonitorPort.TabIndex = 0;
			this.lblDeviceMonitorPort.Text = "Port";
			this.lblDeviceMonitorPort.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// PortGroupBox
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.grpPort);
			this.Name = "PortGroupBox";
			this.Size = new System.Drawing.Size(222, 68);
			this.grpPort.ResumeLayout(false);
			this.grpPort.PerformLayout();
			this.plPort.ResumeLayout(false);
			this.ResumeLayout(false);

		}

	}
}
