/*
 * Builds the memory-parameter set for an ActiveGuard-family device from the current form controls
 * and returns it for writing. CreateMemoryMapForActiveGuard first picks the device type and
 * creates a Memory.AGDevice. It then reads the text boxes, numeric fields, check boxes and grids
 * one group after another and passes each value to SetParam as a typed Memory parameter. Some
 * groups are written only for AT or FPX devices. PrepareAGSignalizationByteValue packs one row of
 * the event-signalization grid into a single byte and is used for the volume parameters.
 */
using Functions = Configurator.Functions;
using System;
using System.Collections.Generic;
using System.Windows.Forms;


namespace ProgramatorLX
{
	public partial class frmProgLX : System.Windows.Forms.Form
	{
		#region FIRST PART OF ACTIVE GUARD MEMORY
		/// <summary>
		/// The device type is chosen from the flags in this order. When isFPX is set, the
		/// deviceType argument is used and RFID is treated as enabled. Otherwise platformCModule
		/// selects ActiveTrack2, then isAT selects ActiveTrack or ActiveGuard, and the RFID flag
		/// comes from _lxConfiguration. A parameter written more than once, such as the dial-number
		/// slots, is written first as a cleared default and again when a later UI choice applies.
		/// </summary>
		private Memory.AGDevice CreateMemoryMapForActiveGuard(bool isAT, bool isFPX, bool platformCModule, ENDeviceType deviceType)
		{
			Memory.AGDevice agDevice = null;
            if (!isFPX && platformCModule == true)
            {
                agDevice = new Memory.AGDevice(_appSettings._AGAllEvents, ENDeviceType.ActiveTrack2, _lxConfiguration.hasRFIDDisabled);
            }
            else if (!isFPX)
            {
                agDevice = new Memory.AGDevice(_appSettings._AGAllEvents, (isAT) ? ENDeviceType.ActiveTrack : ENDeviceType.ActiveGuard, _lxConfiguration.hasRFIDDisabled);
            }
            else
            {
                agDevice = new Memory.AGDevice(_appSettings._AGAllEvents, deviceType, false);
            }
            // DEVICE_TYPE is read back from the created device, so it always matches the branch
            // taken above, not necessarily the deviceType argument.
            agDevice.SetParam(new Memory.DEVICE_TYPE(agDevice.getDeviceType()));

			agDevice.SetParam(new Memory.AG_SERVER(txtAGAccIP.Text));
			agDevice.SetParam(new Memory.AG_PORT_NUMBER(txtAGAccServerPort.Text));
			agDevice.SetParam(new Memory.AG_SMS(txtAGAccServerPhoneNumber.Text));
			
			// A secondary server counts only when its text is non-blank after trimming, so a box
			// holding only spaces takes the else branch.
			if (txtAGAccIPSec.Text.Trim().Length > 0)
			{
				Memory.AG_SERVER_SECONDARY agServerSecondary = new Memory.AG_SERVER_SECONDARY(txtAGAccIPSec.Text);
				agDevice.SetParam(agServerSecondary);
				
				Memory.AG_PORT_NUMBER_SECONDARY agPortSecondary = new Memory.AG_PORT_NUMBER_SECONDARY(txtAGAccServerPortSec.Text);
				agDevice.SetParam(agPortSecondary);
				
				// Delays and timeouts entered in seconds pass through
				// Functions.SecondToTenMiliSecond before they are stored. Minute-based fields use
				// MinutesToTenMiliSecond instead.
				Memory.AG_CONNECTION_DELAY_SECONDARY agConnectionDelaySecondary = new Memory.AG_CONNECTION_DELAY_SECONDARY(Functions.SecondToTenMiliSecond(nudAGAccSMSTimeModeSec.Value));
            	agDevice.SetParam(agConnectionDelaySecondary);

            	// The primary AG_CONNECTION_REPEATS is written from nudAGAccConnAtempts only
            	// inside this branch. Without a secondary server, the else branch writes 0 for it.
            	Memory.AG_CONNECTION_REPEATS agConnectionRepeats = new Memory.AG_CONNECTION_REPEATS((uint)nudAGAccConnAtempts.Value);
            	agDevice.SetParam(agConnectionRepeats);

            	Memory.AG_CONNECTION_REPEATS_SECONDARY agConnectionRepeat2 = new Memory.AG_CONNECTION_REPEATS_SECONDARY((uint)nudAGAccConnAtemptsSec.Value);
	            agDevice.SetParam(agConnectionRepeat2);
	            

	            Memory.AG_IP_DISCONNECT_TIMEOUT_SECONDARY agDisconnectTime2 = new Memory.AG_IP_DISCONNECT_TIMEOUT_SECONDARY(Functions.SecondToTenMiliSecond(nudAGDisconnectSecAfter.Value));
	            agDevice.SetParam(agDisconnectTime2);
	            
			}
			else
			{
				// With no secondary server, every secondary field is still written, with empty
				// strings or zeros, so the map never keeps stale secondary values.
				agDevice.SetParam(new Memory.AG_SERVER_SECONDARY(""));
				agDevice.SetParam(new Memory.AG_PORT_NUMBER_SECONDARY(""));
            	agDevice.SetParam(new Memory.AG_CONNECTION_DELAY_SECONDARY(0));
            	agDevice.SetParam(new Memory.AG_CONNECTION_REPEATS(0));
            	agDevice.SetParam(new Memory.AG_CONNECTION_REPEATS_SECONDARY(0));
            	agDevice.SetParam(new Memory.AG_IP_DISCONNECT_TIMEOUT_SECONDARY(0));
			}
			
			
			Memory.AG_CONNECTION_DELAY agConnectionDelay = new Memory.AG_CONNECTION_DELAY(Functions.SecondToTenMiliSecond(nudAGAccSMSTimeMode.Value));
			agDevice.SetParam(agConnectionDelay);

			Memory.AG_GPRS_TEST_PERIOD agTestGPRS = new Memory.AG_GPRS_TEST_PERIOD(Functions.SecondToTenMiliSecond(nudAGAccTestGPRS.Value));
			agDevice.SetParam(agTestGPRS);

			Memory.AG_SMSMODE_DELAY agSmsModeSetting = new Memory.AG_SMSMODE_DELAY((uint)nudAGAccSMSCountMode.Value);
			agDevice.SetParam(agSmsModeSetting);

			Memory.AG_SMS_TEST_PERIOD agTestSms = new Memory.AG_SMS_TEST_PERIOD(Functions.MinutesToTenMiliSecond(nudAGAccTestSMS.Value));
			agDevice.SetParam(agTestSms);

			
			Memory.AG_APN agAPN = new Memory.AG_APN(txtAGAccAPN.Text);
            agDevice.SetParam(agAPN);
            Memory.AG_UN agUN = new Memory.AG_UN(txtAGAccUserID.Text);
            agDevice.SetParam(agUN);
            Memory.AG_PW agPW = new Memory.AG_PW(txtAGAccUserPassword.Text);
            agDevice.SetParam(agPW);
            Memory.AG_DNS0 agDNS0 = new Memory.AG_DNS0(txtAGAccDNS1.Text);
            agDevice.SetParam(agDNS0);
            Memory.AG_DNS1 agDNS1 = new Memory.AG_DNS1(txtAGAccDNS2.Text);
            agDevice.SetParam(agDNS1);
            Memory.AG_SERVICE_CODE agServiceCode = new Memory.AG_SERVICE_CODE(txtAGAccServiceCode.Text);
            agDevice.SetParam(agServiceCode);
            Memory.AG_PIN_CODE agPIN = new Memory.AG_PIN_CODE(txtAGAccPIN.Text);
            agDevice.SetParam(agPIN);
            // The primary IP disconnect timeout is always 0 here. Only the secondary one comes
            // from a form control.
            Memory.AG_IP_DISCONNECT_TIMEOUT agIPDisconnectTimeout = new Memory.AG_IP_DISCONNECT_TIMEOUT(0);
            agDevice.SetParam(agIPDisconnectTimeout);
			
			#region FLAGS
			// Each check box ORs its mask in or adds 0. For example, with a secondary server set,
			// "try from first IP" unchecked and fast SMS checked, the result is MSK_CONNECT_NEXT |
			// MSK_FAST_SMS.
			uint flagCfg_1 = 0;
			flagCfg_1 |= (chkAGRestEventsSendToServer.Checked? Memory.AG_GLOBAL_OPTIONS.MSK_SMSLIMIT_EVENTS:0);
			flagCfg_1 |= (chkAGSMSTest.Checked? Memory.AG_GLOBAL_OPTIONS.MSK_SMSLIMIT_TEST:0);
			flagCfg_1 |= (chkAGRespForCommands.Checked? Memory.AG_GLOBAL_OPTIONS.MSK_SMSLIMIT_CMD:0);
			flagCfg_1 |= ((txtAGAccIPSec.Text.Trim().Length > 0 && !chkAGAccTryFromFirstIP.Checked)?Memory.AG_GLOBAL_OPTIONS.MSK_CONNECT_NEXT:0);
			flagCfg_1 |= (chkAGFastSMS.Checked? Memory.AG_GLOBAL_OPTIONS.MSK_FAST_SMS:0);
			// Working-mode indexes 1 and 2 both set the GPRS flag. Index 0, any other index and -1
			// (no selection) leave it clear.
			if(cboAGAccDeviceWorkingMode.SelectedIndex == 1 || cboAGAccDeviceWorkingMode.SelectedIndex == 2 /*GPRS_MODE*/)
			{
				flagCfg_1 |= Memory.AG_GLOBAL_OPTIONS.MSK_GPRS_MODE;
			}
			if (chkAGAllowReset.Checked)
			    flagCfg_1 |= Memory.AG_GLOBAL_OPTIONS.MSK_SW_RESET_ENABLE;
			if (chkAGAllowPoweroff.Checked)
			    flagCfg_1 |= Memory.AG_GLOBAL_OPTIONS.MSK_SW_POWEROFF_ENABLE;
			Memory.AG_GLOBAL_OPTIONS agConfigFlags = new Memory.AG_GLOBAL_OPTIONS(flagCfg_1);
			agDevice.SetParam(agConfigFlags);
			#endregion
			
            // With mandown disabled, an acceleration of 0 is written. The mandown timeout below is
            // written in either case.
            if (chkAGDeviceParamsAkcelerometrMANDOWN.Checked)
            {
				Memory.AG_MANDOWN_ACCELERATION agMandownAcceleration = new Memory.AG_MANDOWN_ACCELERATION(agMandownSensitivityControl1.Value);
				agDevice.SetParam(agMandownAcceleration);
            }
            else
            {
				Memory.AG_MANDOWN_ACCELERATION agMandownAcceleration = new Memory.AG_MANDOWN_ACCELERATION((ushort)0);
				agDevice.SetParam(agMandownAcceleration);
            }

			Memory.AG_MANDOWN_TIMEOUT agMandownTimeout = new Memory.AG_MANDOWN_TIMEOUT(Functions.SecondToTenMiliSecond(nudAGDeviceParamsAkcelerometrImmobilityPerid.Value));
			agDevice.SetParam(agMandownTimeout);

			// When a prealarm box is unchecked, 0 is written instead of the numeric value.
			if (chkAGDeviceParamsAkcelerometrMandownPrealarm.Checked)
			{
				Memory.AG_ACCEL_MANDOWN_PREALARM agMandownPrealarm = new Memory.AG_ACCEL_MANDOWN_PREALARM(Functions.SecondToTenMiliSecond(nudAGDeviceParamsAkcelerometrMandownPrealarm.Value));
				agDevice.SetParam(agMandownPrealarm);
			}
			else
			{
				Memory.AG_ACCEL_MANDOWN_PREALARM agMandownPrealarm = new Memory.AG_ACCEL_MANDOWN_PREALARM(0);
				agDevice.SetParam(agMandownPrealarm);
			}

			if (chkAGDeviceParamsAkcelerometrTiltPrealarm.Checked)
			{
				Memory.AG_ACCEL_TILT_PREALARM agTiltPrealarm = new Memory.AG_ACCEL_TILT_PREALARM(Functions.SecondToTenMiliSecond(nudAGDeviceParamsAkcelerometrTiltPrealarm.Value));
				agDevice.SetParam(agTiltPrealarm);
			}
			else
			{
				Memory.AG_ACCEL_TILT_PREALARM agTiltPrealarm = new Memory.AG_ACCEL_TILT_PREALARM(0);
				agDevice.SetParam(agTiltPrealarm);
			}

			// Selects the reference orientation for the tilt check. Indexes 0 to 5 use fixed
			// vectors. Any other index, including -1, takes X, Y and Z from the numeric fields
			// scaled by 1000.
			int val = cmbAGDeviceParamsAkcelerometrTILT.SelectedIndex;
			short positionX, positionY, positionZ;
			switch (val)
			{
				case 0:
				{
					positionX = 32767;
					positionY = 0;
					positionZ = 32767;
					break;
				}
				case 1:
				{
					positionX = 0;
					positionY = 0;
					positionZ = -1000;
					break;
				}
				case 2:
				{
					positionX = 0;
					positionY = 0;
					positionZ = 1000;
					break;
				}
				case 3:
				{
					positionX = 0;
					positionY = 32767;
					positionZ = 0;
					break;
				}
				case 4:
				{
					positionX = 0;
					positionY = 1000;
					positionZ = 0;
					break;
				}
				case 5:
				{
					positionX = 0;
					positionY = -1000;
					positionZ = 0;
					break;
				}
				default:
				{
					// For example, a field value of 0.5 gives 500. The decimal-to-short conversion
					// truncates toward zero and throws OverflowException outside -32768..32767,
					// for instance at 33.
					positionX = (short)(nudAGDeviceParamsAkcelerometrDeviationPositionX.Value * 1000);
					positionY = (short)(nudAGDeviceParamsAkcelerometrDeviationPositionY.Value * 1000);
					positionZ = (short)(nudAGDeviceParamsAkcelerometrDeviationPositionZ.Value * 1000);
					break;
				}
			}

			// Casting short to ushort keeps the bit pattern in the default unchecked context, so
			// -1000 is stored as 64536.
			Memory.AG_POSITION_X agXPostion = new Memory.AG_POSITION_X((ushort)positionX);
			agDevice.SetParam(agXPostion);
			Memory.AG_POSITION_Y agYPostion = new Memory.AG_POSITION_Y((ushort)positionY);
			agDevice.SetParam(agYPostion);
			Memory.AG_POSITION_Z agZPostion = new Memory.AG_POSITION_Z((ushort)positionZ);
			agDevice.SetParam(agZPostion);
			
			// The tilt check box turns on a fixed value of 45; no control supplies it. The tilt
			// timeout is written regardless of the check box.
			if (chkAGDeviceParamsAkcelerometrTILT.Checked)
			{
				Memory.AG_TILT agTilt = new Memory.AG_TILT(45);
				agDevice.SetParam(agTilt);
			}
			else
			{
				Memory.AG_TILT agTilt = new Memory.AG_TILT((byte)0);
				agDevice.SetParam(agTilt);
			}

			Memory.AG_TILT_TIMEOUT agTiltTimeout = new Memory.AG_TILT_TIMEOUT(Functions.SecondToTenMiliSecond(nudAGDeviceParamsAkcelerometrDeviationDeviationTime.Value));
			agDevice.SetParam(agTiltTimeout);
            
			// Both shock values start at 0. A checked box replaces them with the fixed 1 and 63
			// before the single pair of SetParam calls below.
			Memory.AG_SHOCK_TIMEOUT agShockTimeout = new Memory.AG_SHOCK_TIMEOUT(0);
			Memory.AG_SHOCK_ACCELERATION agShockAcceleration = new Memory.AG_SHOCK_ACCELERATION(0);
			if (chkAGDeviceParamsAkcelerometrSHOCK.Checked)
			{
				agShockTimeout.Set(1);
				agShockAcceleration.Set(63);
			}
			agDevice.SetParam(agShockTimeout);
			agDevice.SetParam(agShockAcceleration);

            // The keypad option is written only for FPX devices: 1 with audible confirmation
            // checked, 0 otherwise. Non-FPX devices get no EF_KEYPAD_OPTIONS_PARAM at all.
            if (chbAudibleConf.Checked == true && isFPX == true)
            {
                agDevice.SetParam((new Memory.EF_KEYPAD_OPTIONS_PARAM((uint)(1))));
            }
            else if (isFPX == true)
            {
                agDevice.SetParam((new Memory.EF_KEYPAD_OPTIONS_PARAM((uint)(0))));
            }

            agDevice.SetParam(new Memory.AG_MIC_GAIN((byte)trbAGMicrophone.Value));
            agDevice.SetParam(new Memory.AG_SPK_GAIN((byte)trbAGSpeaker.Value));

            // Each grid row is chosen by its SignalizationEvents value, so the grid's row order
            // must match that enum.
            agDevice.SetParam(new Memory.AG_RFID_START_VOLUME(PrepareAGSignalizationByteValue(dgvAGEventSignalization.Rows[(int)AGConfiguration.SignalizationEvents.RegisterEvent])));
            agDevice.SetParam(new Memory.AG_RFID_READOUT_VOLUME(PrepareAGSignalizationByteValue(dgvAGEventSignalization.Rows[(int)AGConfiguration.SignalizationEvents.DataReadEvent])));
            agDevice.SetParam(new Memory.AG_LOWBATT_VOLUME(PrepareAGSignalizationByteValue(dgvAGEventSignalization.Rows[(int)AGConfiguration.SignalizationEvents.LowBatt])));
            agDevice.SetParam(new Memory.AG_INCOMING_CALL_VOLUME(PrepareAGSignalizationByteValue(dgvAGEventSignalization.Rows[(int)AGConfiguration.SignalizationEvents.IncommingCall])));
            agDevice.SetParam(new Memory.AG_INCOMING_SMS_VOLUME(PrepareAGSignalizationByteValue(dgvAGEventSignalization.Rows[(int)AGConfiguration.SignalizationEvents.IncommingSMS])));
            agDevice.SetParam(new Memory.AG_EMERGENCY_VOLUME(PrepareAGSignalizationByteValue(dgvAGEventSignalization.Rows[(int)AGConfiguration.SignalizationEvents.EmergencyEvent])));
            agDevice.SetParam(new Memory.AG_MANDOWN_PREALARM_VOLUME(PrepareAGSignalizationByteValue(dgvAGEventSignalization.Rows[(int)AGConfiguration.SignalizationEvents.MandownPrealarm])));

			agDevice.SetParam(new Memory.AG_ENERGENCY(txtAGPhonesCallMe.Text));
			agDevice.SetParam(new Memory.AG_AUTH(txtAGPhonesAutorizedSMSNumber.Text));

            uint turnOffLeds;
            byte serverLostStatus;
            // LED-off and server-lost options come from the form only for ActiveGuard, ActiveTrack
            // and ActiveTrack2. For any other type, such as an FPX deviceType, both are 0.
            if (agDevice.getDeviceType() == ENDeviceType.ActiveGuard || agDevice.getDeviceType() == ENDeviceType.ActiveTrack|| agDevice.getDeviceType() == ENDeviceType.ActiveTrack2)
            {
                // The LED-off timeout is the fixed value 1000 when the box is checked, otherwise
                // 0.
                turnOffLeds = (uint)((chkAGDeviceParamsAdvancedOtherTurnOffLeds.Checked)?1000:0);

                // Starting at 0 means only bit 0 can ever be set. The &= 0xFE in the else branch
                // leaves it at 0.
                serverLostStatus = 0;
                if (chkAGDeviceParamsAdvancedOtherSignalServerLost.Checked)
                {
                    serverLostStatus |= (0x01);
                }
                else
                {
                    serverLostStatus &= (0xFE);
                }
            }
            else
            {
                turnOffLeds = 0;
                serverLostStatus = 0;
            }
            
            agDevice.SetParam(new Memory.AT_UI_OFF_TIMEOUT_TYPE(turnOffLeds));
			agDevice.SetParam(new Memory.AT_NO_SERVER_INDICATION_OPTIONS_TYPE(serverLostStatus));
			
			
			
            // Position notification data is written only for AT devices. In gpsOpt, bit 0 adds GPS
            // and bit 1 adds Google; both checked give 0x03.
            if (isAT)
            {
                agDevice.SetParam(new Memory.AT_POSITION_SMS_NUMBER(tbATNofifyNumber.Text));
                agDevice.SetParam(new Memory.AT_POSITION_SMS_TEXT(tbATNofifyText.Text));

                uint gpsOpt = 0;
                if (chkATNofifyAddGPS.Checked)
                {
                    gpsOpt |= 0x01;
                }
                if (chkATNofifyAddGoogle.Checked)
                {
                    gpsOpt |= 0x02;
                }
                agDevice.SetParam(new Memory.AT_GPS_OPTIONS(gpsOpt));
            }
            
			// All eight dial numbers and ring counts are cleared first. Any slot not filled below
			// stays empty or 0, and so does every slot when neither radio button is checked.
			agDevice.SetParam(new Memory.AG_DIAL_NUMBER0(""));
			agDevice.SetParam(new Memory.AG_DIAL_NUMBER1(""));
			agDevice.SetParam(new Memory.AG_DIAL_NUMBER2(""));
			agDevice.SetParam(new Memory.AG_DIAL_NUMBER3(""));
			agDevice.SetParam(new Memory.AG_DIAL_NUMBER4(""));
			agDevice.SetParam(new Memory.AG_DIAL_NUMBER5(""));
			agDevice.SetParam(new Memory.AG_DIAL_NUMBER6(""));
			agDevice.SetParam(new Memory.AG_DIAL_NUMBER7(""));
			agDevice.SetParam(new Memory.AG_DIAL_RING0(0));
			agDevice.SetParam(new Memory.AG_DIAL_RING1(0));
			agDevice.SetParam(new Memory.AG_DIAL_RING2(0));
			agDevice.SetParam(new Memory.AG_DIAL_RING3(0));
			agDevice.SetParam(new Memory.AG_DIAL_RING4(0));
			agDevice.SetParam(new Memory.AG_DIAL_RING5(0));
			agDevice.SetParam(new Memory.AG_DIAL_RING6(0));
			agDevice.SetParam(new Memory.AG_DIAL_RING7(0));

			// "Allow all" puts the marker string "RING" and the ring count into slot 0 only.
			if (rdoAGPhonesPhonesToReceivedAutCall_AllowAll.Checked)
			{
				agDevice.SetParam(new Memory.AG_DIAL_NUMBER0("RING"));
				agDevice.SetParam(new Memory.AG_DIAL_RING0((byte)nudAGPhonesPhonesToReceivedAutCall_AllowAll.Value));
			}
			else if (rdoAGPhonesPhonesToReceivedAutCall_AllowChosen.Checked)
			{
				// Grid row i is written through the generic Str16Param at index 4 + i and
				// ByteParam at index 3 + i. For example, row 1 goes to indexes 5 and 4.
				int index1 = 4;
		        int index2 = 3;
		        for (int i = 0; i < dgvAGPhonesPhonesToReceivedAutCall.Rows.Count; i++)
		        {
		            agDevice.SetParam(new Memory.Str16Param(index1 + i, dgvAGPhonesPhonesToReceivedAutCall.Rows[i].Cells[0].Value.ToString()));
		            // A cell holding null throws NullReferenceException on ToString. Byte.Parse
		            // throws for text that is not a number or lies outside 0..255.
		            agDevice.SetParam(new Memory.ByteParam(index2 + i, Byte.Parse(dgvAGPhonesPhonesToReceivedAutCall.Rows[i].Cells[1].Value.ToString())));
		        }
			}

			// The option table is picked by device type and RFID flag and filled from the
			// monitoring grid. PrepareValue is called before SetParam, the same pattern used for
			// the modifiers and the SMS-forward parameters below.
			Memory.AG_EVENT_OPTION agOPtion = new Memory.AG_EVENT_OPTION(Memory.AGDevice.getEventOptions(_appSettings._AGAllEvents, agDevice.getDeviceType(), _lxConfiguration.hasRFIDDisabled).PrepareMemory(dgvAGMonitoring));
			agOPtion.PrepareValue();
			agDevice.SetParam(agOPtion);
			
			#region MODIFIERSsettings
			// Test reports and event reports each get their own set of the same six modifier
			// flags, from two separate groups of check boxes.
			Memory.AG_TEST_MODIFIERS agTestModifier = new Memory.AG_TEST_MODIFIERS();
			agTestModifier.IsPowerStatus = chkAGModificatorTestPowerState.Checked;
			agTestModifier.IsGSMStatus = chkAGModificatorTestGSMStatus.Checked;
			agTestModifier.IsSignalLevel = chkAGModificatorTestSignalLevel.Checked;
			agTestModifier.IsAvgCongestion = chkAGModificatorTestAvgCongestion.Checked;
			agTestModifier.IsBatterySuspense = chkAGModificatorTestBattery.Checked;
			agTestModifier.IsLocation = chkAGModificatorTestGPS.Checked;
			agTestModifier.PrepareValue();
			agDevice.SetParam(agTestModifier);

			Memory.AG_EVENT_MODIFIERS agEventModifier = new Memory.AG_EVENT_MODIFIERS();
			agEventModifier.IsPowerStatus = chkAGModificatorEventPowerState.Checked;
			agEventModifier.IsGSMStatus = chkAGModificatorEventGSMStatus.Checked;
			agEventModifier.IsSignalLevel = chkAGModificatorEventSignalLevel.Checked;
			agEventModifier.IsAvgCongestion = chkAGModificatorEventAvgCongestion.Checked;
			agEventModifier.IsBatterySuspense = chkAGModificatorEventBattery.Checked;
			agEventModifier.IsLocation = chkAGModificatorGPS.Checked;
			agEventModifier.PrepareValue();
			agDevice.SetParam(agEventModifier);
			#endregion
			
			#region GPS options
			// GPS parameters are added by atGPSParams directly into agDevice, and only for AT
			// devices.
			if (isAT)
				atGPSParams.CreateMemory(agDevice);
			#endregion
			
			#region SMS options
			// Each validity period is a byte from its combo box, stored as its decimal text.
			byte tempSmsTest = getSMSValidyPeriodCombo(cmbAGSMSValidityPeriodServerTests);
			Memory.AG_TESTS_VP agTestsVP = new Memory.AG_TESTS_VP(tempSmsTest.ToString());
			agDevice.SetParam(agTestsVP);

			byte tempSmsEvent = getSMSValidyPeriodCombo(cmbAGSMSValidityPeriodServerEvents);
			Memory.AG_EVENT_VP agEventVP = new Memory.AG_EVENT_VP(tempSmsEvent.ToString());
			agDevice.SetParam(agEventVP);

			Memory.AG_RESPONSE_VP agResponseVP = new Memory.AG_RESPONSE_VP(getSMSValidyPeriodCombo(cmbAGSMSValidityPeriodCommandAnswers).ToString());
			agDevice.SetParam(agResponseVP);

			Memory.AG_SMSLIMIT_CNT agSMSCount = new Memory.AG_SMSLIMIT_CNT((uint)nudAGRestMaxSMS.Value);
			agDevice.SetParam(agSMSCount);

			// The SMS limit counter is reset after a period entered in minutes.
			Memory.AG_SMSLIMIT_TIMEOUT agSMSTimeout = new Memory.AG_SMSLIMIT_TIMEOUT(Functions.MinutesToTenMiliSecond(nudAGRestResetCounter.Value));
			agDevice.SetParam(agSMSTimeout);
			#endregion
			
			#region SMS forward options
			// The forward number list is built first, because each configuration pair below refers
			// to numbers by their index in this list.
			System.Collections.ICollection number = PrepareSMSForwardNumbers(false);
			Memory.AG_SMSFORWARD_NUMBERS agSmsForward = new Memory.AG_SMSFORWARD_NUMBERS(number);
			agSmsForward.PrepareValue();
			agDevice.SetParam(agSmsForward);

			System.Collections.ArrayList AGSMSConfiguration = new System.Collections.ArrayList();
			foreach (DataGridViewRow col in dgvAGSMSForward.Rows)
			{
				// Cells 0 and 1 of each forward row are looked up by text in the number list. The
				// two indexes are cast to ushort and stored as a pair.
				AGSMSConfiguration.Add(new Memory.s_pair_t((ushort)agSmsForward.GetIndex(col.Cells[0].Value.ToString()), (ushort)agSmsForward.GetIndex(col.Cells[1].Value.ToString())));
			}

			Memory.AG_SMSFORWARD_CONFIG_TYPE agSMSForwardCOnfig = new Memory.AG_SMSFORWARD_CONFIG_TYPE(AGSMSConfiguration);
			agSMSForwardCOnfig.PrepareValue();
			agDevice.SetParam(agSMSForwardCOnfig);
			#endregion

			#region Security
			// Both security keys are converted from text by SecurityKey.ConvertToMap before they
			// are stored.
			Memory.AG_GPRS_KEY agGPRSKey = new Memory.AG_GPRS_KEY(Configurator.Logic.Security.SecurityKey.ConvertToMap(txtAGSecureKeyGPRS.Text));
			agDevice.SetParam(agGPRSKey);
			Memory.AG_SMS_KEY agSMSKey = new Memory.AG_SMS_KEY(Configurator.Logic.Security.SecurityKey.ConvertToMap(txtAGSecureKeySMS.Text));
			agDevice.SetParam(agSMSKey);
			
			#endregion

            #region RFID
			Memory.AG_RFID_TIMEOUT agRFIDTimeout = new Memory.AG_RFID_TIMEOUT(Functions.SecondToTenMiliSecond(nudAGRFIDFlagMaxWaitingTime.Value));
            agDevice.SetParam(agRFIDTimeout);
			Memory.AG_RFID_LIMIT agRFIDLimit = new Memory.AG_RFID_LIMIT((uint)nudAGRFIDFlagMaxFlagsNumber.Value);
            agDevice.SetParam(agRFIDLimit);
			#endregion

            #region WatchDog
            // Watchdog timeouts are entered in minutes. The options come from
            // WatchDogOption_ActiveGuard using the "reset modem" and "reset device" radio buttons.
            Memory.AG_GSM_WATCHDOG_TIMEOUT agGsmResetTimeout = new Memory.AG_GSM_WATCHDOG_TIMEOUT(Functions.MinutesToTenMiliSecond(nudAGAdvWatchGSMReset.Value));
            agDevice.SetParam(agGsmResetTimeout);

            Memory.AG_GPRS_WATCHDOG_TIMEOUT agGprsResetTimeout = new Memory.AG_GPRS_WATCHDOG_TIMEOUT(Functions.MinutesToTenMiliSecond(nudAGAdvWatchGPRSReset.Value));
            agDevice.SetParam(agGprsResetTimeout);

            Memory.AG_GPRS_WATCHDOG_OPTIONS agGprsResetOption = new Memory.AG_GPRS_WATCHDOG_OPTIONS(WatchDogOption_ActiveGuard(rbAGAdvWatchGPRSResetModem.Checked, rbAGAdvWatchGPRSResetDevice.Checked));
            agDevice.SetParam(agGprsResetOption);

            Memory.AG_GSM_WATCHDOG_OPTIONS agGsmResetOption = new Memory.AG_GSM_WATCHDOG_OPTIONS(WatchDogOption_ActiveGuard(rbAGAdvWatchGSMResetModem.Checked, rbAGAdvWatchGSMResetDevice.Checked));
            agDevice.SetParam(agGsmResetOption);
            #endregion

            #region BATT threshold
            // Battery threshold and hysteresis are fixed, not taken from the form: 3800 and 130
            // for FPX, 3750 and 150 for all other devices.
            agDevice.SetParam(new Memory.AG_BATT_THRESHOLD(    isFPX ? (ushort) 3800 : (ushort) 3750    ));
            agDevice.SetParam(new Memory.AG_BATT_HYSTERESIS(   isFPX ? (ushort)  130 : (ushort)  150    ));
            #endregion
            #region PANIC mod
            // The server wait is always 15 seconds, converted like the other second-based values.
            agDevice.SetParam(new Memory.AG_SERVER_WAIT(Functions.SecondToTenMiliSecond(15)));
            #endregion
            
            #region SMSC
            // The SMSC number is always written empty.
            agDevice.SetParam(new Memory.AG_SMSC(""));
            #endregion
            
			return agDevice;
		}
		
		/// <summary>
		/// The low bits hold the position of the row's volume cell value in _bsVolume, and bit 7
		/// holds the row's check box. For example, position 3 with the box checked gives 0x83. A
		/// position of 128 or more would overlap the flag bit.
		/// </summary>
		private byte PrepareAGSignalizationByteValue(DataGridViewRow row)
		{
			byte value = (byte)_bsVolume.IndexOf(row.Cells[1].Value);
			// A null check box cell makes the unboxing cast throw NullReferenceException.
			value |= ((bool) row.Cells[2].Value) ? (byte)0x80 : (byte)0x00;
			return value;
		}
		
		#endregion
	}
}
