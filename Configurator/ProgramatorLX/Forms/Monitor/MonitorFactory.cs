using Functions = Configurator.Functions;
using System;
using System.Collections;
using System.Globalization;
using System.IO.Ports;
using System.Resources;
using System.Threading;
using System.Windows.Forms;

using ProgramatorLX.Common;
using ProgramatorLX.Monitor;
using ProgramatorLX.Forms.Monitor.Controls;

namespace ProgramatorLX.Forms.Monitor
{
	public class MonitorFactory : System.Windows.Forms.UserControl
	{
		#region delegate definitions
		public delegate void DisplayDelegateType( ArrayList mevents );
		public delegate void StartStopDelegateType( bool force );
		#endregion

		#region constants
		/// <summary>
		/// If true, each received packet is displayed using its hex bytes and all the other hex form. For debug pursposes only
		/// </summary>
		protected const bool DEBUG_MODE = false;
		#endregion

		public static frmProgLX frm;

		ProgramatorLX.Monitor.MonitorState state = null;

		public DateTime _deviceMonitorLastEventDate { get; set; }

		private void runDevice()
		{
			string portname = Functions.getPortNameUsingConnectionName( frm._appSettings, (String)getPortGroupBox().cmbPorts.SelectedItem );
			string logMessage = "";
			
						if(!Functions.IsComPort(portname))
						{
							Functions.ShowWarningMessage(frmProgLX.ResourceConstans.COMPortMissing + " " + portname, frmProgLX.ResourceConstans.Read);
							return;
						}

			try
			{
				// A new parse state per connection, so no partial packet from a previous session
				// is carried over.
				state = new MonitorState( frm._lxConfiguration.DeviceType );
				// The link is fixed at 115200 baud, 8 data bits, no parity, one stop bit.
				getPortGroupBox().serialPort = new System.IO.Ports.SerialPort( portname, 115200, System.IO.Ports.Parity.None, 8, System.IO.Ports.StopBits.One );
				
				// in case the device died and the monitor was holding all its communication packets for the last hours
				// we force update the monitorLastEventDate, to avoid inconsistancies
				_deviceMonitorLastEventDate = System.DateTime.UtcNow;

				if(Functions.isSerialPortOverBlueTooth(frm._appSettings, (String)getPortGroupBox().cmbPorts.SelectedItem))
				{
					getPortGroupBox().serialPort.ReadTimeout = 2000;
					getPortGroupBox().serialPort.WriteTimeout = 2000;

					// Up to three open attempts, each failure logging a hint to switch the device
					// link; if all fail, reading BaseStream below throws and the catch cleans up.
					for(int i=0; i<3; i++)	
					{
						if(getPortGroupBox().serialPort.IsOpen)
							break;
						try
						{
							getPortGroupBox().serialPort.Open();
						}
						catch(Exception)
						{ 
							getLogGroupBox().Add(frmProgLX.ResourceConstans.RS_BT_SWITCH, false);
						}
						
					}
					this.getPortGroupBox().serialPortStream = this.getPortGroupBox().serialPort.BaseStream;
					// Over Bluetooth the device is asked to enter diagnostic mode before reading
					// starts; the cable path sends no such request.
					SNAPInputOutputAdapter snapIO = new SNAPInputOutputAdapter(getPortGroupBox().serialPort, false);
					RSSnap.Send_SetDiagnosticModeRequest(ref snapIO, ref logMessage);

					if(logMessage != "")
						getLogGroupBox().Add(logMessage, false);
				}
				else
				{
					getPortGroupBox().serialPort.Open(); 
					getPortGroupBox().serialPortStream = getPortGroupBox().serialPort.BaseStream;
				}

				// The receiver thread is started only after the port is open and the stream is
				// set, because its loop exits at once on a closed or null port.
				Thread _receiver = new Thread( new ThreadStart( this.ReceiverThread ) );
				_receiver.Start();
				Start();
			}
			catch( Exception e )
			{
				getLogGroupBox().Add( "Could not open port: " + e.Message, false );

				// Releases a half-opened port so the next StartStop sees a null port and tries a
				// clean open.
				try
				{
					if( getPortGroupBox().serialPort != null )
					{
						if( getPortGroupBox().serialPort.IsOpen )
							getPortGroupBox().serialPort.Close();
						getPortGroupBox().serialPort.Dispose();
						getPortGroupBox().serialPort = null;
					}
				}
				catch( System.Exception ) {}
				return;
			}
		}

		private void stopDevice()
		{
			try
			{
				try
				{
					try
					{
						try {
							// The stream is closed before the port; the finally guarantees the
							// field is cleared even if closing throws.
							getPortGroupBox().serialPortStream.Close();
							getPortGroupBox().serialPortStream.Dispose();
						} catch( System.Exception ) {}
					}
					finally
					{
						getPortGroupBox().serialPortStream = null;
					}
					getPortGroupBox().serialPort.Close();
					// A short pause between Close and Dispose of the port.
					Thread.Sleep( 10 );
					getPortGroupBox().serialPort.Dispose();
					// Clearing the port ends the receiver loop on its next check.
					getPortGroupBox().serialPort = null;
				}
				catch( System.Exception ) {}
				getPortGroupBox().setStartStopSettings( false );
				Prepare();  // just clears the panel
				// Cleared last, after the panel is reset, so any late receiver pass finds no state
				// and idles.
				state = null;
			}
			catch( System.Exception ) {}
		}

		/// <summary>
		/// Thread that will wait for incoming data.
		/// Whenever new data comes, it will be feed into the state and parsed 
		/// </summary>
		private void ReceiverThread()
		{
			// The loop ends when stopDevice nulls or closes the port from the UI thread; any
			// exception from that race (null port, null state) also exits via the catch below.
			while(getPortGroupBox().serialPort != null && getPortGroupBox().serialPort.IsOpen)
			{
				try
				{
					// Reads only what is already buffered, so Read never blocks on the read
					// timeout; the buffer is sized to BytesToRead at this moment and later bytes
					// wait for the next pass.
					if ( state != null && getPortGroupBox().serialPort != null && getPortGroupBox().serialPort.BytesToRead > 0 )
					{
						byte[] destBuf = new byte[getPortGroupBox().serialPort.BytesToRead];
						
						int readCount = getPortGroupBox().serialPort.Read( destBuf, 0, destBuf.Length );
						if ( readCount < destBuf.Length )
							Array.Resize( ref destBuf, readCount );
						state.feed( destBuf );

						// Drains every complete event the state can produce from the bytes fed so
						// far; incomplete packets stay inside the state until more data arrives.
						ArrayList lstEvents = new ArrayList();
						ProgramatorLX.Monitor.MonitorEvent ev = state.consume();
						while ( ev != null )
						{
							lstEvents.Add( ev );
							ev = state.consume();
						}
						
						// Events are batched per read so the UI thread gets one BeginInvoke per
						// chunk instead of one per event; an empty batch is never posted.
						if ( lstEvents.Count > 0 )
							DisplayDelegate( lstEvents );
						Thread.Sleep( 20 );
					}
					else
					{
						Thread.Sleep( 100 );
					}
					Application.DoEvents();
				}
				catch ( Exception )
				{
					// probably the process was stopped, so the serialPort & state fields
					//   are no longer valid
					break;
				}
			}

			try
			{
				// Invoked synchronously only when the form is still alive; the true argument makes
				// StartStop run stopDevice even though the port is already closed, so the UI
				// returns to the stopped state after the loop ends for any reason.
				if( !frm._isClosing && !this.IsDisposed)
					this.Invoke( new StartStopDelegateType( StartStop ), new object[] {true}  );
			}
			catch( ObjectDisposedException ) {} // frmProgLX has just exited
		}

		/// <summary>
		/// Our communication thread informs us that it receive new data, so we pass
		/// the messages to the main application thread for displaying
		/// </summary>
		/// <param name="monitorEvents"></param>
		private void DisplayDelegate( ArrayList monitorEvents )
		{
			// BeginInvoke rather than Invoke keeps the receiver thread from waiting on the UI
			// thread, which may itself be inside stopDevice.
			this.BeginInvoke( new DisplayDelegateType( DisplayArray ), new object[] { monitorEvents } );
		}

		
		private void checkDeviceTypeAndPrepare(ENDeviceType typeNew, ENDeviceType typeCurrent)
		{
			bool isCPXFamily = false;
			Memory.LxDevice.FAMILY_TYPE typeNewFamily = Common.ENDeviceTypeConverter.getFamily(typeNew);
			Memory.LxDevice.FAMILY_TYPE typeCurrentFamily = Common.ENDeviceTypeConverter.getFamily(typeCurrent);
			
			// Only a detected type different from the current configuration replaces the device
			// configuration and the monitor panel.
			if( typeNew != typeCurrent )
			{
				// change currentDevice & reset the panel
				frm.setDeviceType(typeNew, false);
				frm.ActionCreateNewDeviceConfiguration();

				// Two CP-family types share a family, so the family check below would skip the
				// reset; this flag forces it for that case.
				if((typeNewFamily == typeCurrentFamily) && (typeNewFamily == Memory.LxDevice.FAMILY_TYPE.FAMILY_CP))
					isCPXFamily = true;
			}

			//Reset config if different types OR forced because of CPX family
			if(typeNewFamily != typeCurrentFamily || isCPXFamily )
				frm.ResetConfiguration(typeNew);


			// The current panel is stopped and replaced; the new panel is left in the stopped
			// state so the user reconnects and the new device gets the application settings.
			if( typeNew != typeCurrent )
			{
				// UI change because the device type changed from the one we thought it was
				StartStop(false);
				
				// we change the monitor based also on our resources configuration
				frm.changeDeviceMonitor();
				
				// assign it the new device
				frm.currentDeviceMonitor.Prepare();

				// display the Port Connect because we need an re-init of the new device with the client-app settings
				frm.currentDeviceMonitor.StartStop(false);
			}

			return;			
		}
		
		/// <param name="forceStop"></param>
		public void StartStop( bool forceStop )
		{
			// if the monitor is closing but the port was previous manually closed
			// no need to call start-stop
			if ( forceStop && getPortGroupBox().serialPort == null )
				return;

			if( getPortGroupBox().serialPort != null )
			{
				// An open port, or a forced stop with a port object present, means stop; otherwise
				// a fresh connection is started.
				if( getPortGroupBox().serialPort.IsOpen || forceStop)
				{
					stopDevice();
					return;
				}
			}
			runDevice();
		}

		/// <summary>
		/// Display an array of MonitorEvents
		/// </summary>
		/// <param name="mevents"></param>
		public void DisplayArray(ArrayList mevents) 
		{
			foreach(ProgramatorLX.Monitor.MonitorEvent e in mevents) 
			{
				//	 display this kind of events
				if ( e is ProgramatorLX.Monitor.MonitorEventDescEx )
				{
					ProgramatorLX.Monitor.MonitorEventDescEx evDescEx = e as ProgramatorLX.Monitor.MonitorEventDescEx;
					int prodId = (int)evDescEx.getProductId();
					int prodVer = (int)evDescEx.getProductVersion();
					int progModules = (int)evDescEx.getProgModules();
					// The device type is derived from product id, version and module count
					// reported by the device; the last argument is always "0" here.
					ENDeviceType typeNew = Memory.LxDevice.getDeviceTypeUsingProdIDAndProdVer(prodId, prodVer, progModules, "0");
					checkDeviceTypeAndPrepare(typeNew, frm._lxConfiguration.DeviceType);
				}
				else if( e is ProgramatorLX.Monitor.MonitorEventDesc )
				{
					ProgramatorLX.Monitor.MonitorEventDesc evDesc = e as ProgramatorLX.Monitor.MonitorEventDesc;
					int prodId = (int)evDesc.getProductID();
					int prodVer = (int)evDesc.getProductVersion();
					int softModules = (int)evDesc.getSoftModules();
					ENDeviceType typeNew = Memory.LxDevice.getDeviceTypeUsingProdIDAndProdVer(prodId, prodVer, softModules, "0");
					checkDeviceTypeAndPrepare(typeNew, frm._lxConfiguration.DeviceType);
				}
				// Every event is displayed on the current panel even if the panel was just
				// replaced by the type check above.
				Display( e );
			}

			// The whole batch is logged under the device type current after any type change in
			// this batch.
			getLogGroupBox().Add(frm._lxConfiguration.DeviceType, mevents);
		}


		/// <summary>
		/// factory for devices (AG, GD, CPX, LX ...)
		/// It creates a control UC that is added to the monitorPanel
		/// </summary>
		/// <param name="newFrm"></param>
		/// <returns></returns>
		public static MonitorFactory getDeviceMonitor(frmProgLX newFrm)
		{
			// The static form reference is shared by every monitor instance and replaced on each
			// factory call.
			frm = newFrm;
			MonitorFactory mon;

			// here we just change the monitor !
			// all the information is still in frm.CurrentConfiguration

			// we need to clear the log text if it is selected option
			string logWithFormat = "";

			// The log format choice is carried from the outgoing panel to the new one.
			if( newFrm.currentDeviceMonitor != null && newFrm.currentDeviceMonitor.getLogGroupBox() != null )
			{
				logWithFormat = newFrm.currentDeviceMonitor.getLogGroupBox().LogWithFormat;
			}

			// The panel class and which group boxes are shown are chosen from the configured
			// device type; unlisted types get the default panel with 8 inputs and a tamper input.
			switch( frm._lxConfiguration.DeviceType )
			{
				case ENDeviceType.ActiveGuard:
				case ENDeviceType.ActiveTrack:
				case ENDeviceType.FPX:
				case ENDeviceType.RPX:
				case ENDeviceType.ActiveTrack2:
					mon = new AGMonitor();
					break;

				case ENDeviceType.GD30:
					mon = new GD30Monitor();
					break;

				case ENDeviceType.GD30v2:
					mon = new GD30v2Monitor();
					break;

				case ENDeviceType.CPX200N:
					mon = new CPXMonitor();
					mon.getFirstInputsGroupBox().WithWireless = false;
					mon.getSecondInputsGroupBox().Visible = false;
					mon.getFirstInputsGroupBox().Height = mon.getOutsGroupBox().Height;
					mon.getArmingGroupBox().Visible = false; 
					mon.getCommunicationGroupBox().WithServer = false;
					break;

				case ENDeviceType.CPX200NB:
					mon = new CPXMonitor();
					mon.getFirstInputsGroupBox().WithWireless = false;
					mon.getSecondInputsGroupBox().Visible = false;
					mon.getFirstInputsGroupBox().Height = mon.getOutsGroupBox().Height;
					break;

				case ENDeviceType.CPX200NWB:
				case ENDeviceType.CPX220NWB:
					mon = new CPXMonitor();
					break;

				case ENDeviceType.CPX200NW:
					mon = new CPXMonitor();
					mon.getArmingGroupBox().Visible = false; 
					mon.getCommunicationGroupBox().WithServer = false;
					break;

				case ENDeviceType.LX2N:
				case ENDeviceType.LX2NB:
				case ENDeviceType.LX1NB:
					mon = new DefaultMonitor();
					mon.getPowerGroupBox().WithPSTN = false;
					mon.getFirstInputsGroupBox().InputsCount = 7;
					mon.getPowerGroupBox().prgBattery2.Visible = false;
					break;

				case ENDeviceType.EPX400:
					mon = new CPXMonitor();
					mon.getPowerGroupBox().WithPSTN = true;
					mon.getFirstInputsGroupBox().InputsCount = 9;
					mon.getFirstInputsGroupBox().WithWireless = false;
					mon.getSecondInputsGroupBox().Visible = false;
					mon.getFirstInputsGroupBox().Height = mon.getOutsGroupBox().Height;
					mon.getArmingGroupBox().Visible = false; 
					mon.getCommunicationGroupBox().WithServer = false;
					break;

				case ENDeviceType.LX20B:
					mon = new DefaultMonitor(); 
					mon.getFirstInputsGroupBox().InputsCount = 7;
					break;

				default: 
					mon = new DefaultMonitor(); 
					mon.getFirstInputsGroupBox().InputsCount = 8; 
					mon.getFirstInputsGroupBox().WithTMP = true;
					break;
			}

			// Locale and log settings are applied after the per-type adjustments so every panel
			// variant gets them.
			mon.SetLocale(frm.GetCultureInfo());
			
			// Panels without a log group box return null here and keep their own defaults.
			if( mon.getLogGroupBox() != null )
			{
				mon.getLogGroupBox().LogWithFormat = logWithFormat;
				mon.getLogGroupBox().GetAutoScrollCheckBox().Checked = true;
			}

			return mon;
		}

		public virtual void Prepare()
		{

		}

		public virtual void Display(ProgramatorLX.Monitor.MonitorEvent mevent)
		{
		}

		public virtual void Start()
		{

		}

		public virtual void SetLocale( CultureInfo cul )
		{

		}

		/// <summary>
		/// Base implementations return null; each panel overrides only the group boxes it has, so
		/// callers must expect null for absent boxes.
		/// </summary>
		public virtual ProgramatorLX.Forms.Monitor.Controls.ArmingGroupBox getArmingGroupBox() { return null; } 
		public virtual ProgramatorLX.Forms.Monitor.Controls.ButtonsSensorsGroupBox getButtonsSensorsGroupBox() { return null; } 
		public virtual ProgramatorLX.Forms.Monitor.Controls.CommunicationGroupBox getCommunicationGroupBox() { return null; } 
		public virtual ProgramatorLX.Forms.Monitor.Controls.DeviceDescriptionGroupBox getDeviceDescriptionGroupBox() { return null; } 
		public virtual ProgramatorLX.Forms.Monitor.Controls.GSMModemGroupBox getGSMModemGroupBox() { return null; } 
		public virtual ProgramatorLX.Forms.Monitor.Controls.InputsGroupBox getFirstInputsGroupBox() { return null; } 
		public virtual ProgramatorLX.Forms.Monitor.Controls.InputsGroupBox getSecondInputsGroupBox() { return null; } 
		public virtual ProgramatorLX.Forms.Monitor.Controls.InputsOutputsGroupBox getInputsOutputsGroupBox() { return null; } 
		public virtual Configurator.Forms.Monitor.Controls.KeyboardGroupBox getKeyboardGroupBox() { return null; } 
		public virtual ProgramatorLX.Forms.Monitor.Controls.LogGroupBox getLogGroupBox() { return null; } 
		public virtual ProgramatorLX.Forms.Monitor.Controls.OutsGroupBox getOutsGroupBox() { return null; } 
		public virtual ProgramatorLX.Forms.Monitor.Controls.PortGroupBox getPortGroupBox() { return null; } 
		public virtual ProgramatorLX.Forms.Monitor.Controls.PowerGroupBox getPowerGroupBox() { return null; } 
		public virtual ProgramatorLX.Forms.Monitor.Controls.ZonesGroupBox getZonesGroupBox() { return null; } 
		public virtual ProgramatorLX.Forms.Monitor.Controls.TestGroupBox getTestGroupBox() { return null; } 
		public virtual ProgramatorLX.Forms.Monitor.Controls.NoConnectionPanel getNoConnectionPanel() { return null; } 
	}
}
