/*
 * Resets the form's configuration tabs to a model's defaults and keeps dependent controls in step
 * while the user edits them. Each PrepareTab method takes flags for what the current device
 * supports, shows or hides tabs and controls to match, and writes default values. The phone line,
 * security, restriction and firmware methods also branch on the device type or the _bLoading flag.
 * Event handlers then enable or disable related controls as check boxes and radio buttons change.
 * The phone restriction tables are all rebuilt through RefreshPhoneTable, each with its own list,
 * columns, buttons and grid.
 */
using Functions = Configurator.Functions;
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Management;
using System.Net.Sockets;
using System.Resources;
using System.Windows.Forms;
using Microsoft.Win32;
using ProgramatorLX;
using System.IO.Ports;
using ZedGraph;

namespace ProgramatorLX
{
	public partial class frmProgLX : System.Windows.Forms.Form
	{
		/// <summary>
		/// The flags pick between the classic tab set and the LX20G/LX20GL set. Nearly every branch
		/// both sets visibility and writes default values, so calling this again for another model
		/// also wipes what was entered before.
		/// </summary>
		private void PrepareTabPhoneLine(bool showSMSOption, bool useLX20GTabs, bool useLX20GLTabs, bool showServerOptions, bool showSIA, bool showExtLine, bool showAdemcoFast, bool showDTMF)
		{
			// poloha grp Potvrzovani linek (vyplazeneho telefonu)
			grpPhoneLineOffhook.Location = new Point(
				grpPhoneLine.Location.X,
				grpPhoneLine.Location.Y + grpPhoneLine.Height + 20);
			grpPhoneLineOffhook.Width = grpPhoneLine.Width;

			// nejprve skryjeme vsechny stranky a pak postupne zobrazime dle nastaveni danyho modelu
			showHideTabs(tabPhoneLineOptions, tabPagePhoneLineOptions, false);
			// Every tab is hidden first so the second pass starts from the same state whatever
			// model was shown before. Only the flags decide which tabs end up visible.
			showHideTabs(tabPhoneLineOptions, tabPagePhoneLineOptionsLX20G, false);
			showHideTabs(tabPhoneLineOptions, tabPagePhoneLineNumber1, false);
			showHideTabs(tabPhoneLineOptions, tabPagePhoneLineNumber2, false);
			showHideTabs(tabPhoneLineOptions, tabPagePhoneLinePrefixesLX20G, false);

			showHideTabs(tabPhoneLineOptions, tabPagePhoneLineOptions, !useLX20GTabs && !useLX20GLTabs);
			showHideTabs(tabPhoneLineOptions, tabPagePhoneLineOptionsLX20G, useLX20GTabs || useLX20GLTabs);
			showHideTabs(tabPhoneLineOptions, tabPagePhoneLinePrefixesLX20G, useLX20GTabs || useLX20GLTabs);
			// Number1 and Number2 stay visible for the classic set and for LX20G, and are hidden
			// only when useLX20GLTabs is set.
			showHideTabs(tabPhoneLineOptions, tabPagePhoneLineNumber1, !useLX20GLTabs);
			showHideTabs(tabPhoneLineOptions, tabPagePhoneLineNumber2, !useLX20GLTabs);

			// vlozeni i skryti protokolu pro alarmova cisla
			cmbPhone1Protocol.Items.Clear();
			cmbPhone2Protocol.Items.Clear();
			// ContactID is always added first, so the index 0 that is selected later always means
			// ContactID. The positions after it shift with the flags: with showAdemcoFast false
			// and showSIA true, SIA sits at index 1.
			cmbPhone1Protocol.Items.Add(new Memory.PstnProtocolType(Configurator.Logic.Device.Memory.Parameters.LX.ProtoType.ContactID));
			cmbPhone2Protocol.Items.Add(new Memory.PstnProtocolType(Configurator.Logic.Device.Memory.Parameters.LX.ProtoType.ContactID));
			if (showAdemcoFast)
			{
				cmbPhone1Protocol.Items.Add(new Memory.PstnProtocolType(Configurator.Logic.Device.Memory.Parameters.LX.ProtoType.AdemcoFast));
				cmbPhone2Protocol.Items.Add(new Memory.PstnProtocolType(Configurator.Logic.Device.Memory.Parameters.LX.ProtoType.AdemcoFast));
			}
			if (showExtLine)
			{
				// DTMF is offered only when the external line is shown as well, matching the DTMF
				// acknowledgement groups below that need both flags.
				if (showDTMF)
				{
					cmbPhone1Protocol.Items.Add(new Memory.PstnProtocolType(Configurator.Logic.Device.Memory.Parameters.LX.ProtoType.DTMF));
					cmbPhone2Protocol.Items.Add(new Memory.PstnProtocolType(Configurator.Logic.Device.Memory.Parameters.LX.ProtoType.DTMF));
				}
			}

			if (showSIA)
			{
				cmbPhone1Protocol.Items.Add(new Memory.PstnProtocolType(Configurator.Logic.Device.Memory.Parameters.LX.ProtoType.SIA));
				cmbPhone2Protocol.Items.Add(new Memory.PstnProtocolType(Configurator.Logic.Device.Memory.Parameters.LX.ProtoType.SIA));
			}
			// On EPX400 the caller ID disable option is forced on and hidden, so the user cannot
			// turn it off. Other models get it unchecked and visible.
			if (_currentDeviceType == ENDeviceType.EPX400)
			{
				this.chkPhoneLineDisableCallIdPSTNLX20G.Checked = true;
				this.chkPhoneLineDisableCallIdPSTNLX20G.Visible = false;
			}
			else
			{
				this.chkPhoneLineDisableCallIdPSTNLX20G.Checked = false;
				this.chkPhoneLineDisableCallIdPSTNLX20G.Visible = true;
			}

			chkPhoneLineUseExtLine.Visible = showExtLine;
			chkDiscExtPhoneLineWhenSrvConnected.Visible = showExtLine;
			chkPhoneLineMonitExtVolLevel.Visible = showExtLine;
			lblPhoneLineMinExtVolTime.Visible = showExtLine;
			nudPhoneLineMinExtVolTime.Visible = showExtLine;
			lblPhoneLineMinExtVolTimeUnit.Visible = showExtLine;

			this.chkPhone1DontSendWhenPSTNAvailable.Visible = showExtLine;
			this.grpPhone1DTMFAck.Visible = showExtLine && showDTMF;

			this.chkPhone2DontSendWhenPSTNAvailable.Visible = showExtLine;
			this.grpPhone2DTMFAck.Visible = showExtLine && showDTMF;

			//From the first - Options
			tabPhoneLineOptions.SelectedIndex = 0;
			// LX20G-style defaults: PSTN and GSM failure reporting on, 3 attempts and a 30 timeout
			// for both paths, fail time 15. Prefixes and the prefix grid are emptied.
			if (useLX20GTabs || useLX20GLTabs)
			{
				cmbPhoneLinePrioLX20G.SelectedIndex = 1;
				this.chkPhoneFailPSTNLX20G.Checked = this.chkPhoneFailGSMLX20G.Checked = true;
				this.nudPhone1GSMAttemptsLX20G.Value = this.nudPhone1PSTNAttemptsLX20G.Value = 3;
				this.nudPhone1GSMTimeoutLX20G.Value = this.nudPhone1PSTNTimeoutLX20G.Value = 30;
				nudPhoneLineFailTimeLX20G.Value = 15;

				chkPhoneLineAllowIncomingPSTNLX20G.Checked = false;
				chkPhoneLineAllowOutgoingPSTNLX20G.Checked = false;

				chkPhoneLineReportOffhookTimeoutLX20G.Checked = false;
				chkPhoneLineReportOffhookIdleLX20G.Checked = false;
				chkPhoneLineGenDialtoneLX20G.Checked = false;
				
				nudPhoneLineReportOffhookTimeoutLX20G.Value = 1;
				nudPhoneLineReportOffhookIdleLX20G.Value = 1;
				cmbPhoneLineGenDialtoneLX20G.SelectedIndex = 0;

				txtPhoneLinePrefixCurrentLX20G.Text = "";
				txtPhoneLinePrefixPSTNLX20G.Text = "";
				txtPhoneLinePrefixGSMLX20G.Text = "";
				txtPhoneLinePrefixServerLX20G.Text = "";
				chkPhoneLinePrefixesAdvancedLX20G.Checked = false;
				dgvPhoneLinePrefixesLX20G.Rows.Clear ();

				nudPhoneLineNumberTimeoutLX20G.Value = 10;

				txtPhone1DTMFNumberLX20G.Text = "";
				txtPhone2DTMFNumberLX20G.Text = "";

				// The server prefix and the third route's label and combo appear only with server
				// options.
				lblPhoneLinePrefixServerLX20G.Visible = txtPhoneLinePrefixServerLX20G.Visible = 
				lblPhoneCP23LX20G.Visible = cmbPhoneCP3LX20G.Visible = showServerOptions;
				
				cmbPhoneCP1LX20G.Items.Clear();
				cmbPhoneCP2LX20G.Items.Clear();
				cmbPhoneCP3LX20G.Items.Clear();
				// Each route combo is rebuilt from scratch. With server options it gets four
				// entries (none, PSTN, GSM, and a data channel whose label differs on EPX400), and
				// the defaults are route 1 = PSTN, 2 = GSM, 3 = data. Without them there are three
				// entries, and route 3 defaults to none at index 0.
				if(showServerOptions)
				{
                    if (_currentDeviceType == ENDeviceType.EPX400)
                    {
                        cmbPhoneCP1LX20G.Items.AddRange(new object[] {
						ResourceConstans.NoneEmpty,
						"PSTN",
						"GSM",
                        "ETH/GPRS/SMS"});
                        cmbPhoneCP2LX20G.Items.AddRange(new object[] {
						ResourceConstans.NoneEmpty,
						"PSTN",
						"GSM",
                        "ETH/GPRS/SMS"});
                        cmbPhoneCP3LX20G.Items.AddRange(new object[] {
						ResourceConstans.NoneEmpty,
						"PSTN",
						"GSM",
                        "ETH/GPRS/SMS"});
                    }
                    else
                    {
                        cmbPhoneCP1LX20G.Items.AddRange(new object[] {
						ResourceConstans.NoneEmpty,
						"PSTN",
						"GSM",
						"GPRS/SMS"});
                        cmbPhoneCP2LX20G.Items.AddRange(new object[] {
						ResourceConstans.NoneEmpty,
						"PSTN",
						"GSM",
						"GPRS/SMS"});
                        cmbPhoneCP3LX20G.Items.AddRange(new object[] {
						ResourceConstans.NoneEmpty,
						"PSTN",
						"GSM",
						"GPRS/SMS"});
                    }
                    cmbPhoneCP1LX20G.SelectedIndex = 1;
					cmbPhoneCP2LX20G.SelectedIndex = 2;
					cmbPhoneCP3LX20G.SelectedIndex = 3;
				}
				else
				{
					cmbPhoneCP1LX20G.Items.AddRange(new object[] {
						ResourceConstans.NoneEmpty,
						"PSTN",
						"GSM"});

					cmbPhoneCP2LX20G.Items.AddRange(new object[] {
						ResourceConstans.NoneEmpty,
						"PSTN",
						"GSM"});

					cmbPhoneCP3LX20G.Items.AddRange(new object[] {
						ResourceConstans.NoneEmpty,
						"PSTN",
						"GSM"});
					cmbPhoneCP1LX20G.SelectedIndex = 1;
					cmbPhoneCP2LX20G.SelectedIndex = 2;
					cmbPhoneCP3LX20G.SelectedIndex = 0;
				}
				
				// Only the LX20G set resets the Number1/Number2 tabs here. Under LX20GL those tabs
				// were hidden above and keep whatever values they had. In this branch the DTMF
				// numbers are read-only and the 'don't send when PSTN available' boxes are hidden,
				// which overrides the visibility set from showExtLine earlier.
				if (useLX20GTabs)
				{
					txtPhone1DTMFNumber.Text = "";
					txtPhone1DTMFNumber.ReadOnly = true;
					nudPhone1AckDelay.Value = (decimal)0.5;
					cmbPhone1Protocol.SelectedIndex = 0;
					chkPhone1DontCheckCRC.Checked = false;
					chkPhone1SendAsSMS.Checked = false;
					chkPhone1DontSendWhenPSTNAvailable.Checked = false;
					chkPhone1DontSendWhenPSTNAvailable.Visible = false;
					rbtPhone1DTMFAckNone.Checked = true;

					txtPhone2DTMFNumber.Text = "";
					txtPhone2DTMFNumber.ReadOnly = true;
					nudPhone2AckDelay.Value = (decimal)0.5;
					cmbPhone2Protocol.SelectedIndex = 0;
					chkPhone2DontCheckCRC.Checked = false;
					chkPhone2SendAsSMS.Checked = false;
					chkPhone2DontSendWhenPSTNAvailable.Checked = false;
					chkPhone2DontSendWhenPSTNAvailable.Visible = false;
					rbtPhone2DTMFAckNone.Checked = true;

					this.chkPhone1SendAsSMS.Visible = showSMSOption;
					this.chkPhone2SendAsSMS.Visible = showSMSOption;
					this.linkPhoneLineNum1.Visible = true;
					this.linkPhoneLineNum2.Visible = true;

					// The non-volatile CP message FIFO option is shown only for LX20G. Every other
					// path hides it.
					if (_currentDeviceType == ENDeviceType.LX20G)
					{
						chkNonVolatileCPMessagesFIFO.Visible = true;
					}
					else
					{
						chkNonVolatileCPMessagesFIFO.Visible = false;
					}
				}
			}
			else
			{
				// Classic defaults: external line off, volume monitoring on with a 15 minimum,
				// offhook reports off with a value of 1. Both alarm numbers are editable and reset
				// to ContactID with a 0.5 acknowledgement delay.
				this.chkPhoneLineUseExtLine.Checked = false;
				this.chkDiscExtPhoneLineWhenSrvConnected.Checked = false;
				this.chkPhoneLineMonitExtVolLevel.Checked = true;
				this.chkPhoneLineReportOffhookTimeout.Checked = false;
				this.chkPhoneLineReportOffhookIdle.Checked = false;
				this.chkPhoneLineGenDialtone.Checked = false;
				this.nudPhoneLineMinExtVolTime.Value = 15;
				this.nudPhoneLineReportOffhookTimeout.Value = 1;
				this.nudPhoneLineReportOffhookIdle.Value = 1;
				this.cmbPhoneLineGenDialtone.SelectedIndex = 0;

				this.txtPhone1DTMFNumber.Text = "";
				txtPhone1DTMFNumber.ReadOnly = false;
				this.nudPhone1AckDelay.Value = (decimal)0.5;
				cmbPhone1Protocol.SelectedIndex = 0;
				this.chkPhone1DontCheckCRC.Checked = false;
				this.chkPhone1SendAsSMS.Checked = false;
				this.chkPhone1DontSendWhenPSTNAvailable.Checked = false;
				this.chkPhone1DontSendWhenPSTNAvailable.Visible = showExtLine;
				this.rbtPhone1DTMFAckNone.Checked = true;

				this.txtPhone2DTMFNumber.Text = "";
				txtPhone2DTMFNumber.ReadOnly = false;

				this.nudPhone2AckDelay.Value = (decimal)0.5;
				cmbPhone2Protocol.SelectedIndex = 0;
				this.chkPhone2DontCheckCRC.Checked = false;
				this.chkPhone2SendAsSMS.Checked = false;
				this.chkPhone2DontSendWhenPSTNAvailable.Checked = false;
				this.chkPhone2DontSendWhenPSTNAvailable.Visible = showExtLine;
				this.rbtPhone2DTMFAckNone.Checked = true;
				this.chkPhone1SendAsSMS.Visible = showSMSOption;
				this.chkPhone2SendAsSMS.Visible = showSMSOption;
				// The links are shown only in the LX20G branch and hidden here.
				this.linkPhoneLineNum1.Visible = false;
				this.linkPhoneLineNum2.Visible = false;
				chkNonVolatileCPMessagesFIFO.Visible = false;
			}
		}

		/// <summary>
		/// Fills both dialer event grids with the same rows from convTable and resets both dialers
		/// to 'don't use', 3 attempts, 30/30 timings and a 180 test interval. Every element of
		/// convTable must be a Memory.event_info, because the foreach casts each one.
		/// </summary>
		private void PrepareTabDialer(ArrayList convTable)
		{
			tabControlDialer.SelectedTab = tabPageDialerSettings;

			this.rbtDialerDontUse.Checked = true;

			this.txtDialerNumber1.Text = this.txtDialerNumber2.Text= "";
			this.nudDialerAttempts1.Value = 
				this.nudDialerAttempts2.Value = 3;
			this.nudDialerDelay1.Value = 
				this.nudDialerDelay2.Value = (decimal)30;
			this.nudDialerPause1.Value =
				this.nudDialerPause2.Value =(decimal)30;
			this.nudDialerTestInterval1.Value = 
				this.nudDialerTestInterval2.Value = (decimal)180;
			this.chkDialerTestInterval1.Checked = 
				this.chkDialerTestInterval2.Checked = false;
			this.cmbDialerProto1.SelectedIndex = 
				this.cmbDialerProto2.SelectedIndex = 0;

			this.txtDialerAcctNum1.Text = 
				this.txtDialerAcctNum2.Text = "";
			this.dgvDialerEvents1.Rows.Clear();
			this.dgvDialerEvents2.Rows.Clear();
			// Events not marked for the dialer are skipped. Each kept event gets its name, four
			// empty editable cells, then the event ids and the CID and SIA codes.
			foreach (Memory.event_info info in convTable)
			{
				if (info.showOnDialer())
				{
					int rIndex;
					// For inverted alarms the off values are written before the on values, so the
					// column that holds 'on' values for normal events holds 'off' values here.
					if(info.isAlarmInverted())
					{
						rIndex = this.dgvDialerEvents1.Rows.Add(
							new object[]
							{
								info.evt_name, "", "", "", "",
								info.evt_id_off,
								info.evt_id_on,
								info.cid_code_off,
								info.cid_code_on,
								info.sia_code_off,
								info.sia_code_on
							});
						
						// The same row goes into both grids. Both grids were cleared above and
						// rows are always appended in pairs, so the index returned by grid 1 also
						// addresses the matching row in grid 2.
						dgvDialerEvents2.Rows.Add(
							new object[]
							{
								info.evt_name, "", "", "", "",
								info.evt_id_off,
								info.evt_id_on,
								info.cid_code_off,
								info.cid_code_on,
								info.sia_code_off,
								info.sia_code_on
							});
					}
					else
					{
						rIndex = this.dgvDialerEvents1.Rows.Add(
							new object[]
							{
								info.evt_name, "", "", "", "",
								info.evt_id_on,
								info.evt_id_off,
								info.cid_code_on,
								info.cid_code_off,
								info.sia_code_on,
								info.sia_code_off
							});
						dgvDialerEvents2.Rows.Add(
							new object[]
							{
								info.evt_name, "", "", "", "",
								info.evt_id_on,
								info.evt_id_off,
								info.cid_code_on,
								info.cid_code_off,
								info.sia_code_on,
								info.sia_code_off
							});
					}
					// When the on and off ids are equal, cell 3 is locked and greyed in both grids
					// so it cannot be edited.
					if (info.evt_id_on == info.evt_id_off)
					{
						this.dgvDialerEvents1.Rows[rIndex].Cells[3].ReadOnly = true;
						this.dgvDialerEvents1.Rows[rIndex].Cells[3].Style.BackColor = SystemColors.ButtonFace;

						this.dgvDialerEvents2.Rows[rIndex].Cells[3].ReadOnly = true;
						this.dgvDialerEvents2.Rows[rIndex].Cells[3].Style.BackColor = SystemColors.ButtonFace;
					}
				}
			}
		}

		private void PrepareTabFirmware()
		{
			// aktualizace progresu na nulu
			this.prgFirmProgress.Value = 0;
			// The first port is selected only when the list has entries. An empty list keeps
			// SelectedIndex at -1.
			if (this.cboFirmChoosePort.Items.Count > 0)
			{
				this.cboFirmChoosePort.SelectedIndex = 0;
			}
			btnFirmOpenFile.Enabled = true;
			btnFirmStart.Enabled = true;
			btnFirmStart.Enabled = false;

			// The file box is emptied and both result icons are hidden, so nothing from an earlier
			// attempt is shown.
			this.txtFirmwareFile.Text = "";
			picProgressFirmwareError.Visible = false;
			picProgressFirmwareOK.Visible = false;
		}

		// Set from the page's Enter to its Leave. Mono raises Enter again while the focus moves
		// between the page's own controls (e.g. from the list to Start), with no Leave between.
		bool _bFirmwareTabEntered;

		private void tabFirmware_Enter(object sender, System.EventArgs e)
		{
			// The list is refilled once per entry, so the connection the user picked is kept.
			if (_bFirmwareTabEntered) return;
			_bFirmwareTabEntered = true;
			// naplneni moznosti pripojeni
			Functions.PopulateConnection(_appSettings.Connection, null, ref cboFirmChoosePort);
		}

		/// <summary>
		/// Clearing the flag lets the next real entry to the page refill the connection list.
		/// </summary>
		private void tabFirmware_Leave(object sender, System.EventArgs e)
		{
			_bFirmwareTabEntered = false;
		}

		/// <summary>
		/// Three independent blocks, each run only when its feature is on in _appSettings. Several
		/// can run in one call.
		/// </summary>
		private void PrepareTabCustom()
		{
			if (_appSettings._isECCountersOn)
			{
				tabCounters.SelectedTab = tabCustomCounterSettings;

				cmbCustomCounterType.SelectedIndex = 0;
				txtCustomCounterCheckTestMessage.ContextMenuStrip = cmnCustomCounterCheckTestMessage;
				txtCustomCounterSendTestMessage.ContextMenuStrip = cmnCustomCounterSendTestMessage;
				// The 256 character entries are generated only while the send list is empty, so
				// repeated calls do not duplicate them. Both lists are filled in the same loop and
				// stay the same length. Each entry is the decimal value, a backslash with two hex
				// digits, and the character when it is a letter, digit or punctuation: 65 gives
				// "65 - \41 (A)", and 10 gives "10 - \0A".
				if (tscbCustomCountersSendTestMessageAddChar.Items.Count == 0)
				{
					for (int i = 0; i <= 255; i++)
					{
						string mess = (i.ToString() + " - \\" + i.ToString("X2")
							+ (Char.IsLetterOrDigit((char)i) || Char.IsPunctuation((char)i) ? " (" + ((char)i).ToString() + ")" : ""));
						tscbCustomCountersSendTestMessageAddChar.Items.Add(mess);
						tscbCustomCountersCheckTestMessageAddChar.Items.Add(mess);
					}
				}
				chkCustomCounterSendTests.Checked = false;
				nudCustomCounterSendTestPeriod.Value = 10;
				txtCustomCounterSN.Text = "";
				txtCustomCounterSendTestMessage.Text = "";
				txtCustomCounterCheckTestMessage.Text = "";
				this.dgvCustomCounterSerialNumbers.Rows.Clear();
			}
			if (_appSettings._isTexecomOn)
			{
				chkTexEnable.Checked = false;
                // The shared Texecom allow list is emptied before the grid is rebuilt from it, so
                // the table shows no numbers.
                _lxConfiguration.PhoneNumberTexecomAllow.Clear();
				RefreshPhoneTable(5, _lxConfiguration.PhoneNumberTexecomAllow,colTexPhoneAllow, null,
							btnTexRestPhoneAllowAdd, btnTexRestRemoveChoosen, btnTexRestRemoveAll, dgvTexPhoneAllow);
				txtTexRestPhoneAllow.Text = "";
				chkTexTimeoutEnable.Checked = false;
				nudTexTimeout.Value = 20;
			}
			if (_appSettings._isEX201PV)
			{
				txtEX201PVUserCount.Enabled = true;
				txtEX201PVFirstTimeCount.Enabled = true;
				txtEX201PVEmergencyCount.Enabled = true;

				// An EX20 device is the master. Any other type is the slave, and the master group,
				// the three count fields and their labels are disabled.
				rbtEX201PVIsMaster.Checked = (_lxConfiguration.DeviceType == ENDeviceType.EX20);
				rbtEX201PVIsSlave.Checked = !(_lxConfiguration.DeviceType == ENDeviceType.EX20);

				grpEX201PVMaster.Enabled = (_lxConfiguration.DeviceType == ENDeviceType.EX20);
				lblEX201PVUserCount.Enabled = txtEX201PVUserCount.Enabled = (_lxConfiguration.DeviceType == ENDeviceType.EX20);
				lblEX201PVFirstTimeCount.Enabled = txtEX201PVFirstTimeCount.Enabled = (_lxConfiguration.DeviceType == ENDeviceType.EX20);
				lblEX201PVEmergencyCount.Enabled = txtEX201PVEmergencyCount.Enabled = (_lxConfiguration.DeviceType == ENDeviceType.EX20);
			
				txtEX201PVFirstTimeCount.Text = 
					txtEX201PVEmergencyCount.Text =
					txtEX201PVUserCount.Text = "";

				chkEX201PVEXSBEnable.Checked = true;

				chkEX201PVBadCodesLimit.Checked = true;
                nudEX201PVBadCodesLimit.Value = 3;

				nudEX201PVTimeAcceptCode.Value = 30;
				nudEX201PVTimeForSecondCode.Value = 30;
			}
		}

		/// <summary>
		/// Key texts are cleared only outside loading, so values already placed while loading a
		/// configuration survive. Both key boxes start disabled with their default check boxes
		/// ticked. The flags control whether the encoding choice, the protocol group and the SMS
		/// key controls are visible.
		/// </summary>
		private void PrepareTabSecurity(bool showMode, bool showProto, bool showSMS)
		{
			this.rdoSecProtTCP.Checked = true;
			if (!_bLoading)
			{
				// smazat nastavene klice
				this.txtSecureKeyGPRS.Text = "";
				this.txtSecureKeySMS.Text = "";
			}
			this.rdoSecureProtEncoding.Checked = true;
			this.chkGPRSKeyDefault.Checked = true;
			this.chkSMSKeyDefault.Checked = true;

			this.rdoSecureProtEncoding.Visible = this.rdoSecureProtWithoutEncoding.Visible = showMode;
			this.grpSequrityProtocol.Visible = showProto;
			this.txtSecureKeySMS.Enabled = false;
			this.txtSecureKeyGPRS.Enabled = false;
			this.txtSecureKeySMS.Visible = showSMS;
			this.chkSMSKeyDefault.Visible = showSMS;
			this.lblSecureKeySMS.Visible = showSMS;
			this.lblSMSCharsLeft.Visible = showSMS;
		}

		/// <summary>
		/// Both encoding radio buttons route here and recompute from the 'without encoding' button.
		/// Whichever one fires, the result is the same.
		/// </summary>
		private void rdoSecureProtEncoding_CheckedChanged(object sender, System.EventArgs e)
		{
			EnabledSecurityKeys(!this.rdoSecureProtWithoutEncoding.Checked);
		}

		/// <summary>
		/// Keys are enabled when bIsEnabled is true, that is when encoding is in use. Turning
		/// encoding off outside loading also erases both key texts.
		/// </summary>
		internal void EnabledSecurityKeys(bool bIsEnabled)
		{
			if (!_bLoading && !bIsEnabled)
			{
				// smazat nastavene klice
				this.txtSecureKeyGPRS.Text = "";
				this.txtSecureKeySMS.Text = "";
			}

			// ochrana proti Replay útokům lze použit pouze s kodovanim - v tomt pripade neni mozne pouzit UDP
			this.rdoSecProtUDP.Enabled = !bIsEnabled;
			// While encoding is on, UDP is disabled and TCP is forced. With encoding off, UDP can
			// be picked again.
			if (bIsEnabled)
			{
				this.rdoSecProtTCP.Checked = true;
			}
			this.chkGPRSKeyDefault.Enabled	= bIsEnabled;
			this.chkSMSKeyDefault.Enabled	= bIsEnabled;

			this.lblSecureKeyGPRS.Enabled	= bIsEnabled;
			// A key box is editable only when encoding is on and its 'default key' box is
			// unchecked.
			this.txtSecureKeyGPRS.Enabled	= bIsEnabled && !this.chkGPRSKeyDefault.Checked;

			this.lblSecureKeySMS.Enabled	= bIsEnabled;
			this.txtSecureKeySMS.Enabled	= bIsEnabled && !this.chkSMSKeyDefault.Checked;

			// doplnujici napoveda limitu znaku u klice pro GPRS a SMS dle protokolu
			checkCharsLeft(ref lblGPRSCharsLeft, ref txtSecureKeyGPRS);
			checkCharsLeft(ref lblSMSCharsLeft, ref txtSecureKeySMS);
		}

		/// <summary>
		/// Same computation as rdoSecureProtEncoding_CheckedChanged, so either radio button of the
		/// pair keeps the keys in step.
		/// </summary>
		private void rdoRestProtWithoutEncoding_CheckedChanged(object sender, System.EventArgs e)
		{
			EnabledSecurityKeys(!this.rdoSecureProtWithoutEncoding.Checked);
		}

		/// <summary>
		/// Both allow lists in _lxConfiguration are emptied before their grids are rebuilt, so the
		/// grids show no numbers. SMS limits are reset to 10 with a 0 reset counter, and all
		/// dependent options are turned off and disabled until chkRestMaxSMS is ticked.
		/// </summary>
		private void PrepareTabRestriction(bool showGSMVoiceCallsTab, bool showRCTab)
		{
			this.rdoRestAllowAll.Checked = true;
			this.txtRestPhoneAllow.Text = "";
			// ziskat aktualni vypis a aktualizovat
            this._lxConfiguration.PhoneNumberAllow.Clear();
			this.RefreshPhoneTable(5, _lxConfiguration.PhoneNumberAllow, colPhoneAllow, null,
				btnRestPhoneAllowAdd, btnRestRemoveChoosen, btnRestRemoveAll, dgvPhoneAllow);

			// MODEM
			this.rdoRestMODEMAllowAll.Checked = true;
			this.txtRestMODEMPhoneAllow.Text = "";
			// ziskat aktualni vypis a aktualizovat
            this._lxConfiguration.PhoneNumberMODEMAllow.Clear();
			this.RefreshPhoneTable(5, _lxConfiguration.PhoneNumberMODEMAllow, colPhoneMODEMAllow, null,
				btnRestMODEMPhoneAllowAdd, btnRestMODEMRemoveChoosen, btnRestMODEMRemoveAll, dgvPhoneMODEMAllow);

			this.nudRestMaxSMS.Value = 10;
			this.nudRestResetCounter.Value = (decimal)0;
			this.chkRestMaxSMS.Checked = false;
			this.chkRestEventsSendToServer.Checked = false;
			this.chkSMSTest.Checked = false;
			this.chkUsersSMS.Checked = false;
			this.chkRespForCommands.Checked = false;
			this.chkRestEventsSendToServer.Enabled = false;
			this.chkRespForCommands.Enabled = false;
			this.chkSMSTest.Enabled = false;
			this.chkUsersSMS.Enabled = false;
			// doplneni casovych limitu do comboboxu casove platnosti odesilanych zprav dle tabulky
			populateSMSValidyPeriodCombo(this.cmbSMSValidityPeriodServerTests);
			populateSMSValidyPeriodCombo(this.cmbSMSValidityPeriodServerEvents);
			populateSMSValidyPeriodCombo(this.cmbSMSValidityPeriodUserSMS);
			populateSMSValidyPeriodCombo(this.cmbSMSValidityPeriodCommandAnswers);
			// provest nastaveni nejvetsi hodnoty
			this.cmbSMSValidityPeriodServerTests.SelectedIndex = this.cmbSMSValidityPeriodServerTests.Items.Count - 1;
			this.cmbSMSValidityPeriodServerEvents.SelectedIndex = this.cmbSMSValidityPeriodServerEvents.Items.Count - 1;
			this.cmbSMSValidityPeriodUserSMS.SelectedIndex = this.cmbSMSValidityPeriodUserSMS.Items.Count - 1;
			this.cmbSMSValidityPeriodCommandAnswers.SelectedIndex = this.cmbSMSValidityPeriodCommandAnswers.Items.Count - 1;

			// pokud zarizeni nepodporuje server - zneaktivni moznosti pro testy serveru a odesilani udalosti
			this.cmbSMSValidityPeriodServerTests.Enabled = 
				this.cmbSMSValidityPeriodServerEvents.Enabled = 
				this.lblSMSValidityPeriodServerEvents.Enabled = 
				this.lblSMSValidityPeriodServerTests.Enabled = 
				_lxConfiguration.DeviceSupportsServer();


			// povolit/zakazat jednotliva pole na zaklade skryti uvedenych karet s definovanymi omezenimi
			// GSM Voice Calls
			showHideTabs(tabControlRestrictions, tabPageRestrictionsLX20G, showGSMVoiceCallsTab);
			// RC/CPX latch
			showHideTabs(tabControlRestrictions, tabPageRestrictionsRCCPX, showRCTab);
			// The GSM in/out lists are reset only when their tab is shown, and their add and
			// remove buttons start disabled.
			if (showGSMVoiceCallsTab)
			{
				this.tabControlRestrictions.SelectedTab = tabPageRestrictionsAll;

				this.txtRestInGSMAllow.Text = "";
				this.txtRestOutGSMAllow.Text = "";
				this.rbtInGSMAllowAll.Checked = true;
				this.rbtOutGSMAllowAll.Checked = true;

				this.dgvPhoneInGSMAllow.Rows.Clear();
				this.dgvPhoneOutGSMAllow.Rows.Clear();

				this.btnRestInGSMAllowAdd.Enabled = false;
				this.btnRestInGSMRemoveChoosen.Enabled = false;
				this.btnRestInGSMRemoveAll.Enabled = false;

				this.btnRestOutGSMAllowAdd.Enabled = false;
				this.btnRestOutGSMRemoveChoosen.Enabled = false;
				this.btnRestOutGSMRemoveAll.Enabled = false;
			}
		}


		/// <summary>
		/// Rebuilds the eleven validity entries and keeps the previous selection by index. With no
		/// previous selection (-1) the last entry, the maximum, is chosen.
		/// </summary>
		private void populateSMSValidyPeriodCombo(
			System.Windows.Forms.ComboBox cmb
			)
		{
			int selectedIndex = cmb.SelectedIndex;
			cmb.Items.Clear();
			cmb.Items.Add(ResourceConstans.SMSValidyPeriod5Minutes);
			cmb.Items.Add(ResourceConstans.SMSValidyPeriod10Minutes);
			cmb.Items.Add(ResourceConstans.SMSValidyPeriod15Minutes);
			cmb.Items.Add(ResourceConstans.SMSValidyPeriod30Minutes);
			cmb.Items.Add(ResourceConstans.SMSValidyPeriod1Hour);
			cmb.Items.Add(ResourceConstans.SMSValidyPeriod2Hours);
			cmb.Items.Add(ResourceConstans.SMSValidyPeriod6Hours);
			cmb.Items.Add(ResourceConstans.SMSValidyPeriod12Hours);
			cmb.Items.Add(ResourceConstans.SMSValidyPeriod1Day);
			cmb.Items.Add(ResourceConstans.SMSValidyPeriod7Days);
			cmb.Items.Add(ResourceConstans.SMSValidyPeriodMAX);
			cmb.SelectedIndex = selectedIndex < 0 ? cmb.Items.Count - 1 : selectedIndex;

		}

		/// <summary>
		/// Maps the selected combo index to its byte in convert_SMS_VP_table. An index past the end
		/// of the table returns the table's last value.
		/// </summary>
		private byte getSMSValidyPeriodCombo(
			System.Windows.Forms.ComboBox cmb
			)
		{
			if (cmb.SelectedIndex < convert_SMS_VP_table.Length)
				return convert_SMS_VP_table[cmb.SelectedIndex];
			return convert_SMS_VP_table[convert_SMS_VP_table.Length - 1];
		}

		/// <summary>
		/// Picks the combo entry for a stored validity value. It scans the whole table and keeps
		/// the last index whose value is not above the parsed byte, so with ascending table values
		/// a value between entries j and j+1 selects j. Empty text, unparsable text, or a value
		/// below every entry leaves the last entry selected.
		/// </summary>
		private void setSMSValidyPeriodCombo(
			System.Windows.Forms.ComboBox cmb,
			string str
			)
		{
			byte valPeriod = 255;
			int i = cmb.Items.Count - 1;
			if (str.Trim().Length > 0 && byte.TryParse(str, out valPeriod))
			{
				for (int j = 0; j < convert_SMS_VP_table.Length; j++)
				{
					if (convert_SMS_VP_table[j] <= valPeriod)
						i = j;
				}
			}
			cmb.SelectedIndex = i;
		}

		private void rdoAllowChoosen_CheckedChanged(object sender, System.EventArgs e)
		{
			// viditelnost prvku dgvPhoneAllow dle checkboxu
			if (this.dgvPhoneAllow.Rows.Count > 0 && this.dgvPhoneAllow.DataSource != null)
				foreach (DataGridViewRow r in (IEnumerable)this.dgvPhoneAllow.Rows)
					r.Visible = this.rdoAllowChoosen.Checked;

			this.txtRestPhoneAllow.Enabled = this.rdoAllowChoosen.Checked;
			this.btnRestPhoneAllowAdd.Enabled = this.rdoAllowChoosen.Checked;
			this.dgvPhoneAllow.Enabled = this.rdoAllowChoosen.Checked;
			this.btnRestRemoveChoosen.Enabled = this.rdoAllowChoosen.Checked;
			this.btnRestRemoveAll.Enabled = this.rdoAllowChoosen.Checked;

			this.lblRestPhone.Enabled = this.rdoAllowChoosen.Checked;
			this.colPhoneAllow.Visible = this.rdoAllowChoosen.Checked;
		}

		/// <summary>
		/// Every control that depends on the SMS limit follows the check box. The server-related
		/// options additionally need server support from the device.
		/// </summary>
		private void chkRestMaxSMS_CheckedChanged(object sender, System.EventArgs e)
		{
			this.lblRestMaxSMS.Enabled = 
				this.nudRestMaxSMS.Enabled =
				this.lblRestMaxSMSUnit.Enabled = 
				this.lblRestResetCounter.Enabled = 
				this.nudRestResetCounter.Enabled = 
				this.lblRestResetCounterUnit.Enabled = 
				chkRestMaxSMS.Checked;

			chkRespForCommands.Enabled = chkRestMaxSMS.Checked;
			chkUsersSMS.Enabled = chkRestMaxSMS.Checked;
			chkSMSTest.Enabled = _lxConfiguration.DeviceSupportsServer() && chkRestMaxSMS.Checked;
			chkRestEventsSendToServer.Enabled = _lxConfiguration.DeviceSupportsServer() && chkRestMaxSMS.Checked;
			// Unchecking clears the event, command response and SMS test options. The users SMS
			// box is only disabled here.
			if (!chkRestMaxSMS.Checked)
			{
				chkRestEventsSendToServer.Checked = false;
				chkRespForCommands.Checked = false;
				chkSMSTest.Checked = false;
			}
			// Outside loading, checking fills a reset counter of 60 and a maximum of 10, and
			// unchecking sets both to 0. While loading, the values read from the device are left
			// alone.
			if (!_bLoading)
			{
				// vyplnit implicitni hodnoty
				if (chkRestMaxSMS.Checked)
				{
					nudRestResetCounter.Value = 60;
					nudRestMaxSMS.Value = 10;
				}
				else
				{
					nudRestResetCounter.Value = 0;
					nudRestMaxSMS.Value = 0;
				}
			}
		}

		/// <summary>
		/// Uses the same list, column, buttons and grid as RefreshPhoneAllowTable, so the removal
		/// and the refresh work on one table.
		/// </summary>
		private void btnRestRemoveChoosen_Click(object sender, System.EventArgs e)
		{
			RemoveSelectedPhones(5, _lxConfiguration.PhoneNumberAllow, colPhoneAllow, null,
				btnRestPhoneAllowAdd, btnRestRemoveChoosen, btnRestRemoveAll, dgvPhoneAllow);
		}


		private void RefreshPhoneAllowTable()
		{
			RefreshPhoneTable(5, _lxConfiguration.PhoneNumberAllow, colPhoneAllow, null,
				btnRestPhoneAllowAdd, btnRestRemoveChoosen, btnRestRemoveAll, dgvPhoneAllow);
		}

		private void RefreshPhoneMODEMAllowTable()
		{
			RefreshPhoneTable(5, _lxConfiguration.PhoneNumberMODEMAllow, colPhoneMODEMAllow, null,
				btnRestMODEMPhoneAllowAdd, btnRestMODEMRemoveChoosen, btnRestMODEMRemoveAll, dgvPhoneMODEMAllow);
		}

		/// <summary>
		/// With the SMS extension the notify table uses the extended grid with a name column and
		/// passes 128. Without it the basic grid is used with no name column and 5, like the other
		/// restriction tables.
		/// </summary>
		private void RefreshPhoneNotifyTable()
		{
			if (_appSettings._isSMSExtOn)
			{
				RefreshPhoneTable(128, _lxConfiguration.PhoneNumberNotify, colPhoneNotifyExt, colPhoneNotifyNameExt,
					btnRestPhoneNotifyAddExt, btnRestPhoneNotifyRemoveExt, btnRestPhoneNotifyRemoveAllExt, dgvPhoneNotifyExt);
			}
			else
			{
				RefreshPhoneTable(5, _lxConfiguration.PhoneNumberNotify, colPhoneNotify, null,
					btnRestPhoneNotifyAdd, btnRestPhoneNotifyRemove, btnRestPhoneNotifyRemoveAll, dgvPhoneNotify);
			}
		}
	}
}
