/*
 * Windows Forms handlers for the programmer's main window that drive device reads, writes,
 * firmware uploads and cancellation over serial, MINIPROG, modem or GPRS links, and turn their
 * progress into UI updates. For GPRS, CreateTCPServerThread builds a TCPServer, subscribes this
 * form's Delegate* methods to its events and runs its ThreadTask on a background thread; the
 * server then reports progress, messages, device identity, read memory and archive requests back
 * through those methods. Firmware files are checked by isProperFirmwareFile before any transfer
 * starts. Shared fields such as _tcpServer, _thread_tcpserver, _connType, _bTerminate and the
 * firmware busy flags link starting, reloading and cancelling.
 */
using Functions = Configurator.Functions;
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Memory;
using ProgramatorLX.Common;
using ProgramatorLX.Konfiguracja;
using ProgramatorLX.Forms;


namespace ProgramatorLX
{
	public partial class frmProgLX : Form
	{
		/// <summary>
		/// Builds and starts the GPRS worker. A finished thread is terminated and dropped first;
		/// while an earlier thread is still alive, no new server is created. For Write mode the
		/// device memory map comes from the current configuration and must fit, otherwise an error
		/// is logged and nothing starts. In other modes the device stays null. Firmware mode sends
		/// progress and messages to the firmware tab, and every other mode sends them to the
		/// progress tab.
		/// </summary>
		private void CreateTCPServerThread(GPRS gprs, string strAccessCode, byte[] bytesFirmware, TCPServerWorkingMode threadWorkingMode, ENDeviceType firmwareDevice)
		{
			if (_thread_tcpserver != null && !_thread_tcpserver.IsAlive)
			{
				if (_tcpServer != null)
				{
					_tcpServer.Terminate();
				}
				_thread_tcpserver.Abort();
				_thread_tcpserver = null;
			}
			_tcpServer = null;
			// releaseOnly stays true for the device families listed below. For any other type it
			// follows the secure-protocol encoding radio button.
			bool releaseOnly = true;
			if (_thread_tcpserver == null)
			{
				Device device = null;
				switch (threadWorkingMode)
				{
				case TCPServerWorkingMode.Write:
					device = GetDeviceByType(_lxConfiguration.DeviceType);
					switch (_lxConfiguration.DeviceType)
					{
					case ENDeviceType.ActiveGuard:
					case ENDeviceType.GD30:
					case ENDeviceType.GD30v2:
					case ENDeviceType.ActiveTrack:
					case ENDeviceType.FPX:
					case ENDeviceType.RPX:
					case ENDeviceType.ActiveTrack2:
						break;
					default:
						releaseOnly = this.rdoSecureProtEncoding.Checked;
						break;
					}
					// A positive count of overwritten block-3 bytes means the configuration does
					// not fit the device, so the write is refused before any thread is created.
					int overwritten = device.GetBlock3BytesOverwritten();
					if (overwritten > 0)
					{
						DelegateAddMessage(frmProgLX.ResourceConstans.ActionSaveRead_UNSUCCESSFUL_tooManyBytes.Replace("{0}", overwritten.ToString()), Functions.StatusType.FAIL);
						return;
					}
					break;
				}
				this._tcpServer = new TCPServer(this, gprs, strAccessCode, device, bytesFirmware, threadWorkingMode, firmwareDevice, releaseOnly, _appSettings);
				_tcpServer._lxConfiguration = _lxConfiguration;
				this._tcpServer.ChangeApplicationMode += this.DelegateChangeApplicationMode;
				this._tcpServer.ReplaceMemory += this.DelegateReplaceDeviceMemory;
				if (threadWorkingMode == TCPServerWorkingMode.Firmware)
				{
					this._tcpServer.ChangeProgress += this.DelegatSetFirmwareProgress;
					this._tcpServer.AddMessage += this.DelegateAddFirmwareMessage;
				}
				else
				{
					this._tcpServer.ChangeProgress += this.DelegateChangeProgress;
					this._tcpServer.AddMessage += this.DelegateAddMessage;
				}
				this._tcpServer.SetTypeVersionAndSN += this.DelegateSetTypeVersionAndSN;
				this._tcpServer.ShowCSDMessage += this.DelegatShowCSDMessage;
				this._tcpServer.AskAboutSOLTAZOPassword += this.DelegatAskAboutSOLTAZOPassword;
				this._tcpServer.MakeArchivizationStep += this.DelegatMakeArchivizationStep;
				// The thread is a background thread, so it will not keep the process alive after
				// the form closes.
				this._thread_tcpserver = new Thread(new ThreadStart(this._tcpServer.ThreadTask));
				this._thread_tcpserver.IsBackground = true;
				this._thread_tcpserver.Start();
			}
		}

		/// <summary>
		/// Moves the progress tab's bar to iValue and shows it as a percentage. The value must lie
		/// within the progress bar's range, or setting it throws.
		/// </summary>
		public void DelegateChangeProgress(int iValue)
		{
			this.progressBar.Value = iValue;
			this.lblTabProgressNumberMax.Text = iValue.ToString() + " %";
			Application.DoEvents();
		}

		/// <summary>
		/// Called when the TCP server finishes or aborts. For firmware, success re-enters
		/// btnFirmStart_Click with a null sender. While a load is marked in progress, that takes
		/// the stop path without logging a cancel message. Cancellation calls StopFirmware(false),
		/// passing false on to the server's Terminate. Either way the firmware result icon is set.
		/// For other operations, cancelling goes through CancelActions, and success hides the
		/// cancel button and unblocks the form. The general OK or error icon is always shown
		/// afterwards.
		/// </summary>
		public void DelegateChangeApplicationMode(bool bCancel, bool bIsFirmware)
		{
			if (bIsFirmware)
			{
				if (!bCancel)
				{
					this.btnFirmStart_Click(null, null);
				}
				else
				{
					this.StopFirmware(false);
				}
				if (bCancel)
				{
					this.picProgressFirmwareError.Visible = true;
				}
				else
				{
					this.picProgressFirmwareOK.Visible = true;
				}
			}
			else if (bCancel)
			{
				this.CancelActions();
			}
			else
			{
				this.btnCancelLoading.Visible = false;
				this.BlockForm(false);
			}
			if (bCancel)
			{
				this.picProgressError.Visible = true;
			}
			else
			{
				this.picProgressOK.Visible = true;
			}
			Application.DoEvents();
		}

		/// <summary>
		/// Loads the memory read from the device into the GUI using the populate method for its
		/// type family; unlisted types are treated as LxDevice. Any exception, including a failed
		/// cast, cancels the current action and shows a "Read" error instead of propagating.
		/// </summary>
		public void DelegateReplaceDeviceMemory(Device device)
		{
			try
			{
				switch (device.getDeviceType())
				{
				case ENDeviceType.ActiveGuard:
				case ENDeviceType.ActiveTrack:
				case ENDeviceType.FPX:
				case ENDeviceType.RPX:
				case ENDeviceType.ActiveTrack2:
					this.PopulateGUI_ActiveGuard((AGDevice)device);
					break;
				case ENDeviceType.GD30:
					this.PopulateGUI_GD30(device as GD30Device);
					break;
				case ENDeviceType.GD30v2:
					this.PopulateGUI_GD30v2(device as GD30v2Device);
					break;
				case ENDeviceType.CPX200N:
				case ENDeviceType.CPX200NW:
				case ENDeviceType.CPX200NWB:
				case ENDeviceType.CPX200NB:
				case ENDeviceType.CPX220NWB:
					this.PopulateGUI_CPX200N(device);
					break;
				default:
					this.PopulateGUI((LxDevice)device, null);
					break;
				}
				Application.DoEvents();
			}
			catch (Exception e)
			{
				this.CancelActions();
				Functions.ShowError(e, "Read");
			}
		}

		/// <summary>
		/// Plain log line: with StatusType.NONE no result icon is changed.
		/// </summary>
		public void DelegateAddMessage(string strMessage)
		{
			this.DelegateAddMessage(strMessage, Functions.StatusType.NONE);
		}

		/// <summary>
		/// Appends a timestamped line, for example "05-03-2021 14:07:09   text", to the progress
		/// log and scrolls to the end. A SUCCESS or FAIL status also shows the matching result
		/// icon. Application.DoEvents lets the window repaint during long operations.
		/// </summary>
		public void DelegateAddMessage(string strMessage, Functions.StatusType type)
		{
			TextBox textBox = this.txtProgressInfo;
			textBox.Text = textBox.Text + DateTime.Now.ToString("dd-MM-yyyy HH:mm:ss   ") + strMessage + Environment.NewLine;
			this.txtProgressInfo.SelectionStart = this.txtProgressInfo.Text.Length;
			this.txtProgressInfo.ScrollToCaret();
			if (type != Functions.StatusType.NONE)
			{
				this.showProgressResult(type == Functions.StatusType.SUCCESS);
			}
			Application.DoEvents();
		}

		public void DelegateSetDeviceType(ENDeviceType type)
		{
			// The true flag is passed on to setDeviceType unchanged; its meaning is defined there.
			this.setDeviceType(type, true);
			Application.DoEvents();
		}

		/// <summary>
		/// Firmware-tab counterpart of DelegateChangeProgress; the same range rule applies to
		/// prgFirmProgress.
		/// </summary>
		public void DelegatSetFirmwareProgress(int iValue)
		{
			this.lblFirmwareProgressInfo.Text = iValue.ToString() + " %";
			this.prgFirmProgress.Value = iValue;
			Application.DoEvents();
		}

		public void DelegateAddFirmwareMessage(string strStatus)
		{
			this.DelegateAddFirmwareMessage(strStatus, Functions.StatusType.NONE);
		}

		/// <summary>
		/// Same log format as DelegateAddMessage, but written to the firmware tab, with the
		/// firmware result icon.
		/// </summary>
		public void DelegateAddFirmwareMessage(string strStatus, Functions.StatusType type)
		{
			TextBox textBox = this.txtFirmwareProgress;
			textBox.Text = textBox.Text + DateTime.Now.ToString("dd-MM-yyyy HH:mm:ss   ") + strStatus + Environment.NewLine;
			this.txtFirmwareProgress.SelectionStart = this.txtFirmwareProgress.Text.Length;
			this.txtFirmwareProgress.ScrollToCaret();
			if (type != Functions.StatusType.NONE)
			{
				this.showProgressFirmwareResult(type == Functions.StatusType.SUCCESS);
			}
			Application.DoEvents();
		}

		/// <summary>
		/// A null serial number leaves the serial label as it was, while null version strings are
		/// turned into empty ones before formatting, so setFirmwareAndHardwareVersion never
		/// receives null.
		/// </summary>
		public void DelegateSetTypeVersionAndSN(ENDeviceType type, string strSN, string strFirmwareVersion, string strHardwareVersion, string strHardwareName)
		{
			if (strSN != null)
			{
				this.tsDeviceSerial.Text = frmProgLX.ResourceConstans.SN + ": " + strSN;
			}
			this.setFirmwareAndHardwareVersion((strFirmwareVersion == null) ? "" : strFirmwareVersion, (strHardwareVersion == null) ? "" : strHardwareVersion, (strHardwareName == null) ? "" : strHardwareName);
		}

		/// <summary>
		/// Stores the raw version strings, which later go into archive files, then formats them for
		/// the status bar. A firmware string of at least five characters with two dots is split
		/// into major.minor.build. A build of 128 or more is shown with 128 subtracted, so
		/// "1.2.130" becomes "1.2.2", and a smaller build is shown as a release candidate, so
		/// "1.2.5" becomes "1.2RC5". Any other string is shown unchanged. Non-numeric parts make
		/// int.Parse throw. The hardware version goes through parseVersionNumber instead, which
		/// yields an empty string when parsing is not possible.
		/// </summary>
		public void setFirmwareAndHardwareVersion(string strFirmwareVersion, string strHardwareVersion, string strHardwareName)
		{
			this._currentFirmware = strFirmwareVersion;
			this._currentHardware = strHardwareVersion;
			this._currentHardwareName = strHardwareName;
			this.tsSoftwareVersion.ForeColor = SystemColors.ControlText;
			this.tsSoftwareVersion.ToolTipText = "";
			this.tsSoftwareVersion.Owner.ShowItemToolTips = false;
			if (strFirmwareVersion.Length >= 5)
			{
				int firstDot = strFirmwareVersion.IndexOf('.');
				if (firstDot >= 0)
				{
					int secondDot = strFirmwareVersion.IndexOf('.', firstDot + 1);
					if (secondDot >= 0)
					{
						int major = int.Parse(strFirmwareVersion.Substring(0, firstDot));
						int minor = int.Parse(strFirmwareVersion.Substring(firstDot + 1, secondDot - (firstDot + 1)));
						int build = int.Parse(strFirmwareVersion.Substring(secondDot + 1, strFirmwareVersion.Length - (secondDot + 1)));
						if (build >= 128)
						{
							strFirmwareVersion = string.Concat(new object[]
							{
								major,
								".",
								minor,
								".",
								build - 128
							});
						}
						else
						{
							strFirmwareVersion = string.Concat(new object[]
							{
								major,
								".",
								minor,
								"RC",
								build
							});
						}
					}
				}
			}
			strHardwareVersion = parseVersionNumber(strHardwareVersion);
			this.tsSoftwareVersion.Text = frmProgLX.ResourceConstans.FirmwareVersion + ((strFirmwareVersion != "") ? (" " + strFirmwareVersion) : "");
			// The hardware suffix appears when either the name or the version is non-empty, giving
			// " name(version)", or " (version)" when there is no name.
			this.tsHardwareVersion.Text = frmProgLX.ResourceConstans.HardwareVersion + ((strHardwareName != "" || strHardwareVersion != "") ? (" " + strHardwareName + "(" + strHardwareVersion + ")") : "");
		}

		/// <summary>
		/// Same decoding as in setFirmwareAndHardwareVersion, but returns "" for strings shorter
		/// than five characters or without two dots, rather than the input. For example, "3.1.129"
		/// gives "3.1.1" and "3.1.7" gives "3.1RC7".
		/// </summary>
		public static string parseVersionNumber(string strFirmwareVersion)
		{
			string result = "";
			if (strFirmwareVersion.Length >= 5)
			{
				int firstDot = strFirmwareVersion.IndexOf('.');
				if (firstDot >= 0)
				{
					int secondDot = strFirmwareVersion.IndexOf('.', firstDot + 1);
					if (secondDot >= 0)
					{
						int major = int.Parse(strFirmwareVersion.Substring(0, firstDot));
						int minor = int.Parse(strFirmwareVersion.Substring(firstDot + 1, secondDot - (firstDot + 1)));
						int build = int.Parse(strFirmwareVersion.Substring(secondDot + 1, strFirmwareVersion.Length - (secondDot + 1)));
						if (build >= 128)
						{
							result = string.Concat(new object[]
							{
								major,
								".",
								minor,
								".",
								build - 128
							});
						}
						else
						{
							result = string.Concat(new object[]
							{
								major,
								".",
								minor,
								"RC",
								build
							});
						}
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Puts the phone number into the {0} placeholder of the CSD question and returns the
		/// user's yes or no answer to the TCP server.
		/// </summary>
		public bool DelegatShowCSDMessage(string phone)
		{
			return Functions.ShowWarningMessageWithQuestion(frmProgLX.ResourceConstans.TCP_SERVER_CSD_QUESTION.Replace("{0}", phone), "GPRS");
		}

		/// <summary>
		/// Returns the entered password only when the dialog closes with OK; otherwise it returns
		/// null.
		/// </summary>
		public string DelegatAskAboutSOLTAZOPassword()
		{
			frmAskAboutSOLTAZOPassword passwordForm = new frmAskAboutSOLTAZOPassword();
			if (passwordForm.ShowDialog() == DialogResult.OK)
			{
				return passwordForm.Output();
			}
			return null;
		}

		public void DelegatMakeArchivizationStep(Device device, string serialNo, bool isRead, string method)
		{
			this.makeArchivizationStep(device, serialNo, isRead, method);
		}

		/// <summary>
		/// Does nothing unless file archiving is enabled. It writes the device memory map to
		/// StartupPath\configs\&lt;type&gt;_&lt;serial&gt;\, naming the file year, month, day, "_",
		/// hour, minute, second, "_", READ or WRITE, then the method name. NONE as the override
		/// type means the device's own type is used for the folder name.
		/// </summary>
		public void makeArchivizationStep(Device device, string serialNo, bool isRead, string method, ENDeviceType overrideDeviceType)
		{
			if (this._appSettings._isFileArchivizationOn)
			{
				if (overrideDeviceType == ENDeviceType.NONE)
				{
					overrideDeviceType = device.getDeviceType();
				}
				string directory = System.Windows.Forms.Application.StartupPath + "\\configs\\" + overrideDeviceType.ToString() + "_" + serialNo + "\\";
				System.IO.Directory.CreateDirectory(directory);
				DateTime now = DateTime.Now;
				string blankFile = System.Windows.Forms.Application.StartupPath + "\\_blank.emi";
				// The .emi extended format is used unless all three hold: _blank.emi is absent,
				// the installer view is off and the SMS extension is off. Only then is the older
				// .cmi format written.
				bool useExtendedHex = true;
				if (!System.IO.File.Exists(blankFile) && !this.isInstallerViewMode() && !this._appSettings._isSMSExtOn)
				{
					useExtendedHex = false;
				}
				string file = string.Concat(new object[]
				{
					directory,
					now.Year.ToString(),
					this.getNumberWithLeadingZeros(now.Month),
					this.getNumberWithLeadingZeros(now.Day),
					"_",
					this.getNumberWithLeadingZeros(now.Hour),
					this.getNumberWithLeadingZeros(now.Minute),
					this.getNumberWithLeadingZeros(now.Second),
					"_",
					isRead ? "READ" : "WRITE",
					method,
					useExtendedHex ? ".emi" : ".cmi"
				});
				// The serial stored in the file is taken from the status bar text, for example
				// "SN: 12345" gives "12345". Text that does not split into exactly two parts on
				// ':' stores an empty serial.
				string deviceSerial = "";
				string[] serialParts = this.tsDeviceSerial.Text.Split(new char[]
				{
					':'
				});
				if (serialParts.Length == 2)
				{
					deviceSerial = serialParts[1].Trim();
				}
				// The firmware/hardware string uses the raw values saved by
				// setFirmwareAndHardwareVersion, not the formatted display text.
				Functions.WriteMapToFile(file, device.GetMap(true), useExtendedHex, device.getDeviceType(), deviceSerial, this._currentFirmware + "/" + this._currentHardware, device.generateExtraData(0U, 0));
			}
		}

		/// <summary>
		/// Overload that keeps the device's own type for the archive folder.
		/// </summary>
		public void makeArchivizationStep(Device device, string serialNo, bool isRead, string method)
		{
			this.makeArchivizationStep(device, serialNo, isRead, method, ENDeviceType.NONE);
		}

		private void btnCancelLoading_Click(object sender, EventArgs e)
		{
			this.CancelActions();
		}

		/// <summary>
		/// Stops whatever transfer is running. _bCancelAction prevents re-entry while a cancel is
		/// under way and is cleared at the end, or on any exception. _bTerminate is set so worker
		/// loops can notice the stop. The GPRS thread reference is only dropped, not joined. For
		/// modem links the form is left blocked and the reload button is not shown.
		/// </summary>
		internal void CancelActions()
		{
			try
			{
				if (!this._bCancelAction)
				{
					this._bCancelAction = true;
					this._bTerminate = true;
					switch (this._connType)
					{
					case Functions.ConnType.RS:
						if (this.serialPort.IsOpen)
						{
							this.serialPort.Close();
						}
						break;
					case Functions.ConnType.GPRS:
						if (this._tcpServer != null)
						{
							this._tcpServer.Terminate();
							this._tcpServer = null;
						}
						if (this._thread_tcpserver != null && this._thread_tcpserver.IsAlive)
						{
							this._thread_tcpserver = null;
						}
						break;
					case Functions.ConnType.Modem:
						if (this._modem != null)
						{
							this._modem.terminate();
						}
						break;
					}
					if (this._connType != Functions.ConnType.Modem)
					{
						this.btnReloadLoading.Visible = true;
						this.BlockForm(false);
						this.btnCancelLoading.Visible = false;
					}
					this._bCancelAction = false;
				}
			}
			catch (Exception)
			{
				this._bCancelAction = false;
			}
		}

		/// <summary>
		/// Repeats the last read or write with the saved connection settings and PIN. A
		/// restore-defaults operation is replayed on its own path, which casts the saved settings
		/// to RS232.
		/// </summary>
		private void btnReloadLoading_Click(object sender, EventArgs e)
		{
			if (this._lastOperation == ENLastOp.ENLO_RESTORE)
			{
				this.restoreDefaultsWithConnection((ProgramatorLX.Common.RS232)this._ConnSettings);
				return;
			}
			this.PrepareTabProgress();
			this._bTerminate = false;
			this.BlockForm(true);
			this.tabControl.SelectedTab = this.tabProgress;
			switch (this._connType)
			{
			case Functions.ConnType.MINIPROG:
			{
				// MINIPROG reuses RS232 settings with the MINIPROG flag set. Writes build a fresh
				// memory map from the current configuration instead of using GetDeviceByType.
				ProgramatorLX.Common.RS232 rsMiniprog = (ProgramatorLX.Common.RS232)this._ConnSettings;
				rsMiniprog.MINIPROG = true;
				if (this._lastOperation == ENLastOp.ENLO_READ)
				{
					this.ReadMemoryRS232(rsMiniprog, this._strLastPINCode);
					return;
				}
				Device deviceMiniprog = null;
				switch (this._lxConfiguration.DeviceType)
				{
				case ENDeviceType.ActiveGuard:
					deviceMiniprog = this.CreateMemoryMapForActiveGuard(false, false, false, ENDeviceType.ActiveGuard);
					break;
				case ENDeviceType.ActiveTrack:
					deviceMiniprog = this.CreateMemoryMapForActiveGuard(true, false, false, ENDeviceType.ActiveTrack);
					break;
				case ENDeviceType.ActiveTrack2:
					deviceMiniprog = this.CreateMemoryMapForActiveGuard(true, false, true, ENDeviceType.ActiveTrack2);
					break;
				case ENDeviceType.FPX:
				case ENDeviceType.RPX:
					// FPX and RPX both build an RPX map.
					deviceMiniprog = this.CreateMemoryMapForActiveGuard(true, true, false, ENDeviceType.RPX);
					break;
				case ENDeviceType.GD30:
					deviceMiniprog = this.CreateMemoryMapForGD30();
					break;
				case ENDeviceType.GD30v2:
					deviceMiniprog = this.CreateMemoryMapForGD30v2();
					break;
				case ENDeviceType.CPX200N:
				case ENDeviceType.CPX200NW:
				case ENDeviceType.CPX200NWB:
				case ENDeviceType.CPX200NB:
				case ENDeviceType.CPX220NWB:
					deviceMiniprog = this.CreateMemoryMapForCPX(this._lxConfiguration.DeviceType);
					break;
				default:
					deviceMiniprog = this.CreateMemoryMapForLX();
					break;
				}
				this.WriteMemoryRS232(ref deviceMiniprog, rsMiniprog, this._strLastPINCode, false, default(DateTime?), false, false, false, true);
				return;
			}
			case Functions.ConnType.RS:
			{
				ProgramatorLX.Common.RS232 rs = (ProgramatorLX.Common.RS232)this._ConnSettings;
				if (this._lastOperation == ENLastOp.ENLO_READ)
				{
					this.ReadMemoryRS232(rs, this._strLastPINCode);
					return;
				}
				Device device = this.GetDeviceByType(this._lxConfiguration.DeviceType);
				this.WriteMemoryRS232(ref device, rs, this._strLastPINCode, false, default(DateTime?), false, false, false, true);
				return;
			}
			case Functions.ConnType.GPRS:
			{
				ProgramatorLX.Common.GPRS gprs = (ProgramatorLX.Common.GPRS)this._ConnSettings;
				if (this._lastOperation == ENLastOp.ENLO_READ)
				{
					this.ReadMemoryGPRS(gprs, this._strLastPINCode);
					return;
				}
				this.WriteMemoryGPRS(gprs, this._strLastPINCode);
				return;
			}
			case Functions.ConnType.Modem:
			{
				ProgramatorLX.Common.RS232 rs2 = (ProgramatorLX.Common.RS232)this._ConnSettings;
				if (this._lastOperation == ENLastOp.ENLO_READ)
				{
					this.ReadMemoryMODEM(rs2, this._strLastPINCode);
					return;
				}
				Device device2 = this.GetDeviceByType(this._lxConfiguration.DeviceType);
				// Modem writes, unlike the RS path, pass no extra flags beyond a null date.
				this.WriteMemoryMODEM(ref device2, rs2, this._strLastPINCode, default(DateTime?));
				break;
			}
			default:
				return;
			}
		}

		/// <summary>
		/// Lets the user pick an .efi or .efi2 firmware image. The initial folder falls back to c:\
		/// when no earlier path is remembered. Only an existing file is accepted; it enables the
		/// start button and its folder is remembered for next time.
		/// </summary>
		private void btnFirmOpenFile_Click(object sender, EventArgs e)
		{
			try
			{
				this.openFile.InitialDirectory = ((this._appSettings.LastUsedPathFirmware != null && this._appSettings.LastUsedPathFirmware.Trim().Length > 0) ? this._appSettings.LastUsedPathFirmware : "c:\\");
				this.openFile.DefaultExt = "efi";
				this.openFile.Filter = "Encrypted Firmware Image (*.efi/*.efi2)|*.efi*";
				this.openFile.Title = frmProgLX.ResourceConstans.FirmwareMsgTitle;
				if (this.openFile.ShowDialog() == DialogResult.OK && this.openFile.FileName != null && System.IO.File.Exists(this.openFile.FileName))
				{
					this._FirmwareFile = this.openFile.FileName;
					this._appSettings.LastUsedPathFirmware = System.IO.Path.GetDirectoryName(this._FirmwareFile);
					this.txtFirmwareFile.Text = this._FirmwareFile;
					this.btnFirmStart.Enabled = true;
				}
			}
			catch (Exception e2)
			{
				Functions.ShowError(e2, "Firmware");
			}
		}

		/// <summary>
		/// Acts as both Start and Cancel. When no load is running, it sets up the connection, asks
		/// for an access code on non-serial links, validates the file and starts the upload. While
		/// a load runs, it stops it. Every early return restores the busy flags and re-enables the
		/// port and file controls. _bIsFirmwareFunctionExecute guards re-entry during the call and
		/// is set to true only for GPRS.
		/// </summary>
		private void btnFirmStart_Click(object sender, EventArgs e)
		{
			if (!this._bIsFirmwareFunctionExecute)
			{
				this._bIsFirmwareFunctionExecute = (this._connType == Functions.ConnType.GPRS);
				this._bTerminate = false;
				this.picProgressFirmwareError.Visible = false;
				this.picProgressFirmwareOK.Visible = false;
				if (!this._bIsFirmwareLoading)
				{
					this._bIsFirmwareLoading = true;
					this.cboFirmChoosePort.Enabled = false;
					this.btnFirmOpenFile.Enabled = false;
					this.DelegateAddFirmwareMessage("0");
					this.DelegatSetFirmwareProgress(0);
					this.txtFirmwareProgress.Text = "";
					GPRS gprs;
					ProgramatorLX.Common.RS232 rs;
					// The connection is re-read from the port box, so _connType reflects this
					// choice rather than any earlier one. None means the user aborted.
					this._connType = Functions.GetConnection(ref this._appSettings.Connection, this.cboFirmChoosePort.Text, out gprs, out rs);
					if (this._connType == Functions.ConnType.None)
					{
						this._bIsFirmwareFunctionExecute = false;
						this._bIsFirmwareLoading = false;
						this.cboFirmChoosePort.Enabled = true;
						this.btnFirmOpenFile.Enabled = true;
						return;
					}
					string strAccessCode = "";
					if (this._connType != Functions.ConnType.RS && this._connType != Functions.ConnType.MINIPROG)
					{
						frmFirmware firmwareForm = new frmFirmware();
						firmwareForm.Init(this._connType, this);
						firmwareForm.ShowDialog();
						// A true result from Output means the dialog was abandoned, so the upload
						// is not started.
						if (firmwareForm.Output(ref strAccessCode))
						{
							this._bIsFirmwareFunctionExecute = false;
							this._bIsFirmwareLoading = false;
							this.cboFirmChoosePort.Enabled = true;
							this.btnFirmOpenFile.Enabled = true;
							return;
						}
					}
					if (!System.IO.File.Exists(this._FirmwareFile))
					{
						this._bIsFirmwareFunctionExecute = false;
						this._bIsFirmwareLoading = false;
						this.cboFirmChoosePort.Enabled = true;
						this.btnFirmOpenFile.Enabled = true;
						return;
					}
					byte[] bytesFile = Functions.GetBytesArrayFromFile2(this._FirmwareFile);
					ENDeviceType deviceType = ENDeviceType.NONE;
					string firmwareSignature = "";
					// Rejected when the check fails, or when it finds neither a device type nor a
					// signature.
					if (!this.isProperFirmwareFile(bytesFile, ref deviceType, ref firmwareSignature) || (deviceType == ENDeviceType.NONE && firmwareSignature.Length < 1))
					{
						this._bIsFirmwareFunctionExecute = false;
						this._bIsFirmwareLoading = false;
						this.cboFirmChoosePort.Enabled = true;
						this.btnFirmOpenFile.Enabled = true;
						this.DelegateAddFirmwareMessage(frmProgLX.ResourceConstans.FirmwareFileError, Functions.StatusType.FAIL);
						this.DelegateAddFirmwareMessage(frmProgLX.ResourceConstans.FirmwareMsgCancelText, Functions.StatusType.FAIL);
						return;
					}
					this.btnFirmStart.Text = frmProgLX.ResourceConstans.Cancel;
					this.BlockForm(true);
					switch (this._connType)
					{
					case Functions.ConnType.MINIPROG:
						rs.MINIPROG = true;
						this.FirmwareUpdateRS232(rs, bytesFile, deviceType, firmwareSignature);
						break;
					case Functions.ConnType.RS:
						this.FirmwareUpdateRS232(rs, bytesFile, deviceType, firmwareSignature);
						break;
					case Functions.ConnType.GPRS:
					{
						uint serialNumber;
						// A numeric access code is normalised through uint, so "00123" becomes
						// "123". Any other text is used as the serial number unchanged.
						if (uint.TryParse(strAccessCode, out serialNumber))
						{
							gprs.SerialNumber = serialNumber.ToString();
						}
						else
						{
							gprs.SerialNumber = strAccessCode;
						}
						gprs.DeviceType = ENDeviceTypeSOLTAZO.SOLTAZOType(deviceType);
						// The GPRS upload runs on the TCP server thread and finishes through
						// DelegateChangeApplicationMode. The serial paths are called directly.
						this.CreateTCPServerThread(gprs, "", bytesFile, TCPServerWorkingMode.Firmware, deviceType);
						break;
					}
					case Functions.ConnType.Modem:
						// On modem links the access code entered is the phone number to dial.
						rs.PhoneNumber = strAccessCode;
						this.FirmwareUpdateMODEM(rs, bytesFile, deviceType);
						break;
					default:
						break;
					}
				}
				else
				{
					this._bTerminate = true;
					this.StopFirmware();
					// A null sender means the call came from DelegateChangeApplicationMode, so no
					// cancel message is logged.
					if (sender != null)
					{
						this.DelegateAddFirmwareMessage(frmProgLX.ResourceConstans.FirmwareMsgCancelText, Functions.StatusType.FAIL);
					}
				}
				this._bIsFirmwareFunctionExecute = false;
			}
		}

		/// <summary>
		/// Accepts two image formats. The first is a boot_file_info_t header whose header length
		/// plus encrypted length equals the file size, with a CRC32 over the header from byte 4 and
		/// a second CRC32 over the encrypted payload. Its type comes from the product id and
		/// version, and the signature stays empty. The second is an efi2 image of at least 1024
		/// bytes with a 1024-byte header. It returns true only when that image's signature is
		/// non-empty.
		/// </summary>
		private bool isProperFirmwareFile(byte[] bytesFile, ref ENDeviceType type, ref string firmwareSignature)
		{
			firmwareSignature = "";
			if (bytesFile.Length <= 128)
			{
				return false;
			}
			frmProgLX.boot_file_info_t bootInfo = (frmProgLX.boot_file_info_t)Memory.Common.BytesToObj(bytesFile, typeof(frmProgLX.boot_file_info_t), 0);
			// For example, a header_len of 64 with an encrypted_len of 10000 matches only a
			// 10064-byte file.
			if ((long)((ulong)(bootInfo.header_len + bootInfo.plain.encrypted_len)) == (long)bytesFile.Length)
			{
				Configurator.Logic.Security.Crc32 crc = new Configurator.Logic.Security.Crc32();
				crc.Reset();
				// The first four bytes are skipped, which fits header_crc occupying them.
				crc.Update(bytesFile, 4, bootInfo.header_len - 4);
				if ((long)((ulong)bootInfo.header_crc) == crc.Value)
				{
					crc.Reset();
					crc.Update(bytesFile, (int)bootInfo.header_len, (int)bootInfo.plain.encrypted_len);
					if ((long)((ulong)bootInfo.plain.encrypted_crc) == crc.Value)
					{
						type = LxDevice.getDeviceTypeUsingProdIDAndProdVer((int)bootInfo.plain.product_id, (int)bootInfo.plain.product_version, LxDevice.SOFT_MODULES_INFO_NOT_AVAILABLE, "0");
						return true;
					}
				}
			}
			if (bytesFile.Length < 1024)
			{
				return false;
			}
			frmProgLX.ef_header header = (frmProgLX.ef_header)Memory.Common.BytesToObj(bytesFile, typeof(frmProgLX.ef_header), 0);
			string format = new string(header.format);
			if (header.referenceKey.Length > 0 && format.Contains("efi2"))
			{
				Configurator.Logic.Security.Crc32 crc2 = new Configurator.Logic.Security.Crc32();
				crc2.Reset();
				// The header CRC covers bytes 416 to 1023, which is 608 bytes. The encrypted
				// length must then fit in what follows the header.
				crc2.Update(bytesFile, 416, 608);
				if ((long)((ulong)header.encHeaderCrc) == crc2.Value && (long)header.encryptedLen >= 0 && (long)header.encryptedLen <= (long)bytesFile.Length - 1024)
				{
					crc2.Reset();
					crc2.Update(bytesFile, 1024, (int)header.encryptedLen);
					if ((long)((ulong)header.encryptedCrc) == crc2.Value)
					{
						// The reference key, with NUL padding removed and lowercased, becomes the
						// signature, and the device type is derived from it.
						firmwareSignature = new string(header.referenceKey).Replace("\0", string.Empty).ToLower();
						type = LxDevice.getDeviceTypeUsingSignature(firmwareSignature);
						if (firmwareSignature.Length > 0)
						{
							return true;
						}
					}
				}
			}
			return false;
		}

		private void StopFirmware()
		{
			this.StopFirmware(true);
		}

		/// <summary>
		/// Restores the firmware controls and closes the active transport. changeMode is forwarded
		/// to the TCP server's Terminate. Exceptions while closing are ignored, so the finally
		/// block always unblocks the form and clears _bIsFirmwareLoading.
		/// </summary>
		private void StopFirmware(bool changeMode)
		{
			try
			{
				try
				{
					this.btnFirmStart.Text = frmProgLX.ResourceConstans.Start;
					this.cboFirmChoosePort.Enabled = true;
					this.btnFirmOpenFile.Enabled = true;
					switch (this._connType)
					{
					case Functions.ConnType.RS:
						if (this.serialPort.IsOpen)
						{
							this.serialPort.Close();
						}
						break;
					case Functions.ConnType.GPRS:
						if (this._tcpServer != null)
						{
							this._tcpServer.Terminate(changeMode);
							this._tcpServer = null;
						}
						if (this._thread_tcpserver != null && this._thread_tcpserver.IsAlive)
						{
							this._thread_tcpserver = null;
						}
						break;
					case Functions.ConnType.Modem:
						if (this._modem != null)
						{
							this._modem.terminate();
						}
						break;
					}
				}
				catch (Exception)
				{
				}
			}
			finally
			{
				this.BlockForm(false);
				this._bIsFirmwareLoading = false;
			}
		}

		/// <summary>
		/// Returns true when a serial firmware step should stop. A received error other than OK or
		/// TERMINATE is logged as two FAIL lines and returns true. OK or TERMINATE returns the
		/// current _bTerminate flag.
		/// </summary>
		private bool IsRSFirmwareTerminatedOrRaiseError(RSSnap.ReceivedError recErrMsg, string strError)
		{
			if (recErrMsg != RSSnap.ReceivedError.OK && recErrMsg != RSSnap.ReceivedError.TERMINATE)
			{
				this.DelegateAddFirmwareMessage(strError, Functions.StatusType.FAIL);
				this.DelegateAddFirmwareMessage(frmProgLX.ResourceConstans.OPERATION_CANCELED, Functions.StatusType.FAIL);
				return true;
			}
			return this._bTerminate;
		}
	}
}
