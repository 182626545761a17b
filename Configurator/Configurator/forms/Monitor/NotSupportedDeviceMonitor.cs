/*
 * Shows a panel that does not display live status itself. It holds a localized message naming the
 * active device type and a button that starts a separate executable found in a folder beside the
 * application's base directory. Prepare disables the controls, Start enables them, and Display
 * ignores every event.
 */
using Configurator.Monitor;
using ProgramatorLX.Monitor;
using ProgramatorLX.Forms.Monitor;
using Configurator.Resources;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace Configurator.Forms.Monitor
{
	public class NotSupportedDeviceMonitor : MonitorFactory
	{
		private IContainer components;

		private GroupBox grpRunNewDevice;

		private Label lblRunNewDeviceMonitor;

		private Button btnRunNewDeviceMonitor;

		/// <summary>
		/// With a base directory of "C:\App\bin\" this gives
		/// "C:\App\bin\..\DeviceMonitor\DeviceMonitor.exe", which is a DeviceMonitor folder beside
		/// bin.
		/// </summary>
		private readonly string DeviceMonitorPath = string.Concat(AppDomain.CurrentDomain.BaseDirectory, "..\\DeviceMonitor\\DeviceMonitor.exe");

		private readonly string[] DeviceMonitorPathsDebug = new string[]
		{
			string.Concat(AppDomain.CurrentDomain.BaseDirectory, "..\\..\\..\\DeviceMonitor\\bin\\Release\\DeviceMonitor.exe"),
			string.Concat(AppDomain.CurrentDomain.BaseDirectory, "..\\..\\..\\DeviceMonitor\\bin\\Debug\\DeviceMonitor.exe")
		};

		public NotSupportedDeviceMonitor()
		{
			this.InitializeComponent();
		}

		public override void Prepare()
		{
			// Controls stay disabled until Start enables them.
			MonitorFunc.enabledAllControls(this, false, true, true);
		}

		public override void SetLocale(System.Globalization.CultureInfo cul)
		{
			this.btnRunNewDeviceMonitor.Text = LocalResource.RunDeviceMonitorApplication;
			// The "{0}" placeholder is filled by plain string replacement, not string.Format, so
			// other braces in the localized text are left as they are.
			this.lblRunNewDeviceMonitor.Text = LocalResource.StatusCanBePresentedOnlyInTheStandAloneDeviceMoniorApplication.Replace("{0}", Memory.Device.ActiveInstance.getDeviceType().ToString());
		}

		/// <summary>
		/// Left empty, so monitor events never change this panel.
		/// </summary>
		public override void Display(MonitorEvent mevent)
		{
		}

		public override void Start()
		{
			MonitorFunc.enabledAllControls(this, true, true, true);
		}

		private void btnRunNewDeviceMonitor_Click(object sender, EventArgs e)
		{
			// Only DeviceMonitorPath is tried; the Debug/Release build paths in
			// DeviceMonitorPathsDebug are never used here. The path stays relative to the base
			// directory, so the message shows it with the ".." segments unresolved.
			string path = this.DeviceMonitorPath;
			bool flag = false;
			// Any exception Process.Start throws here sets the flag, including a missing file or a
			// start failure. The message box is then shown after the try block.
			try
			{
				Process.Start(path);
			}
			catch
			{
				flag = true;
			}
			if (flag)
			{
				// The message reads: file-not-found text, a blank line, the path label, then the
				// unresolved path.
				MessageBox.Show(LocalResource.FileNotFound + Environment.NewLine + Environment.NewLine + LocalResource.Path + Environment.NewLine + path, LocalResource.error, MessageBoxButtons.OK);
			}
		}

		/// <summary>
		/// Each call returns a new, unconfigured PortGroupBox.
		/// </summary>
		public override ProgramatorLX.Forms.Monitor.Controls.PortGroupBox getPortGroupBox()
		{
			return new ProgramatorLX.Forms.Monitor.Controls.PortGroupBox();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.grpRunNewDevice = new GroupBox();
			this.lblRunNewDeviceMonitor = new Label();
			this.btnRunNewDeviceMonitor = new Button();
			this.grpRunNewDevice.SuspendLayout();
			base.SuspendLayout();
			this.grpRunNewDevice.Controls.Add(this.lblRunNewDeviceMonitor);
			this.grpRunNewDevice.Controls.Add(this.btnRunNewDeviceMonitor);
			this.grpRunNewDevice.Location = new Point(40, 163);
			this.grpRunNewDevice.Name = "grpRunNewDevice";
			this.grpRunNewDevice.Size = new Size(542, 104);
			this.grpRunNewDevice.TabIndex = 1;
			this.grpRunNewDevice.TabStop = false;
			this.lblRunNewDeviceMonitor.AutoSize = true;
			this.lblRunNewDeviceMonitor.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 238);
			this.lblRunNewDeviceMonitor.Location = new Point(20, 30);
			this.lblRunNewDeviceMonitor.Name = "lblRunNewDeviceMonitor";
			this.lblRunNewDeviceMonitor.Size = new Size(427, 13);
			this.lblRunNewDeviceMonitor.TabIndex = 1;
            this.lblRunNewDeviceMonitor.Text = "CPX230NWB status can be presented only in the stand-alone Device Monitor application";
			this.btnRunNewDeviceMonitor.Location = new Point(161, 59);
			this.btnRunNewDeviceMonitor.Name = "btnRunNewDeviceMonitor";
			this.btnRunNewDeviceMonitor.Size = new Size(213, 26);
			this.btnRunNewDeviceMonitor.TabIndex = 0;
			this.btnRunNewDeviceMonitor.Text = "Run Device Monitor application";
			this.btnRunNewDeviceMonitor.UseVisualStyleBackColor = true;
			this.btnRunNewDeviceMonitor.Click += new EventHandler(this.btnRunNewDeviceMonitor_Click);
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.Controls.Add(this.grpRunNewDevice);
			base.Name = "NotSupportedDeviceMonitor";
			base.Size = new Size(620, 468);
			this.grpRunNewDevice.ResumeLayout(false);
			this.grpRunNewDevice.PerformLayout();
			base.ResumeLayout(false);
		}
	}
}
