/*
 * Builds a GD30v2 memory image from the form's controls, and loads an ActiveGuard-family device's
 * stored parameters back into the form. It also handles the SMS-limit and SMS-forward controls.
 * Loading is bracketed by _bLoading: while it is true, chkAGRestMaxSMS_CheckedChanged does not
 * overwrite loaded numbers with its defaults. The finally block always unblocks the form and
 * clears the flag. Loaded SMS-forward pairs go into _lxConfiguration.PhoneNumberSMSForward. That
 * list is cleared by PrepareAGNotifications, appended to by the Add button and read by the table
 * refresh. Each section of the device is read with GetParam, and most controls change only when
 * the parameter is present.
 */
using Functions = Configurator.Functions;
using System;
using System.IO.Ports;
using System.Windows.Forms;
using ProgramatorLX.Common;
using System.Drawing;
using System.Drawing.Printing;
using System.Media;
using Microsoft.Win32;
using ProgramatorLX.Forms;
using System.Management;
using System.Drawing.Imaging;
using System.Net.NetworkInformation;
using System.Runtime.CompilerServices;
using Memory;


namespace ProgramatorLX
{
    public partial class frmProgLX : Form
    {




        /// <summary>
        /// Creates a fresh GD30v2Device and stores its own type in it. Each control group then
        /// writes its section into this one instance: access settings first, then the four watchdog
        /// values taken straight from form controls, then SMS, phones, users, voice calls and
        /// inputs/outputs. The filled device is returned to the caller.
        /// </summary>
        private GD30v2Device CreateMemoryMapForGD30v2()
        {
            var device = new GD30v2Device();
            // The device-type parameter is set before any control writes into the device, so it is
            // present from the start.
            device.SetParam(new DEVICE_TYPE(device.getDeviceType()));
            gd30v2Access1.CreateMemory(device);

            // The GSM and GPRS watchdog timeouts come from the minute-valued numeric boxes,
            // converted by Functions.MinutesToTenMiliSecond before they are stored.
            GD30V2_GSM_WATCHDOG_TIMEOUT param = new GD30V2_GSM_WATCHDOG_TIMEOUT(Functions.MinutesToTenMiliSecond(nudAGAdvWatchGSMReset.Value));
            device.SetParam(param);
            GD30V2_GPRS_WATCHDOG_TIMEOUT param2 = new GD30V2_GPRS_WATCHDOG_TIMEOUT(Functions.MinutesToTenMiliSecond(nudAGAdvWatchGPRSReset.Value));
            device.SetParam(param2);
            // WatchDogOption_ActiveGuard packs the two radio-button states into one option value.
            // On load, WatchDogOptionToGUI_ActiveGuard reads options back from bits 31 and 30.
            GD30V2_GPRS_WATCHDOG_OPTIONS param3 = new GD30V2_GPRS_WATCHDOG_OPTIONS(WatchDogOption_ActiveGuard(rbAGAdvWatchGPRSResetModem.Checked, rbAGAdvWatchGPRSResetDevice.Checked));
            device.SetParam(param3);
            GD30V2_GSM_WATCHDOG_OPTIONS param4 = new GD30V2_GSM_WATCHDOG_OPTIONS(WatchDogOption_ActiveGuard(rbAGAdvWatchGSMResetModem.Checked, rbAGAdvWatchGSMResetDevice.Checked));
            device.SetParam(param4);

            // These section controls all receive the same device object, so each adds its
            // parameters to the map built above.
            gd30v2SMS.CreateMemory(device);
            gd30v2Phones.CreateMemory(device);
            gd30v2Users.CreateMemory(device);
            gd30v2VoiceCalls.CreateMemory(device);
            gd30v2InputsOutputs.CreateMemory(device);


            return device;
        }


        /// <summary>
        /// Wypełnia interfejs użytkownika ActiveGuard'em na podstawie wczytanej konfiguracji z APG
        /// </summary>
        /// <param name="device">Opis urządzenia</param>
        private void PopulateGUI_ActiveGuard(Memory.AGDevice device)
        {
            // The controls of the newer generation read the device being edited from here.
            Memory.Device.ActiveInstance = device;
            // Any exception is shown as a message box. The finally block still unblocks the form
            // and resets _bLoading, so a failed load does not leave the form locked or in loading
            // mode.
            try
            {
                // While this flag is set, chkAGRestMaxSMS_CheckedChanged skips writing its default
                // values. Checkboxes set from loaded data therefore do not replace the loaded
                // numbers.
                _bLoading = true;
                // The configuration is reset for the loaded device type before any control is
                // filled from the device.
                ResetConfiguration(device.getDeviceType());

                //Sekcja Twój Account
                PopulateGUI_setTxtBoxValue(device, new AG_SERVER(""), txtAGAccIP);
                // Each helper receives a new parameter object with an empty or zero default, used
                // as the parameter to read from device for the given control.
                PopulateGUI_setTxtBoxValue(device, new AG_PORT_NUMBER(""), txtAGAccServerPort);
                PopulateGUI_setTxtBoxValue(device, new AG_SMS(""), txtAGAccServerPhoneNumber);
                PopulateGUI_setTxtBoxValue(device, new AG_SERVER_SECONDARY(""), txtAGAccIPSec);
                PopulateGUI_setTxtBoxValue(device, new AG_PORT_NUMBER_SECONDARY(""), txtAGAccServerPortSec);
                PopulateGUI_setNumericUpDownValue_TimeMS2S(device, new AG_CONNECTION_DELAY(0), nudAGAccSMSTimeMode);
                PopulateGUI_setNumericUpDownValue_TimeMS2S(device, new AG_CONNECTION_DELAY_SECONDARY(0), nudAGAccSMSTimeModeSec);
                PopulateGUI_setNumericUpDownValue(device, new AG_CONNECTION_REPEATS(0), nudAGAccConnAtempts);
                PopulateGUI_setNumericUpDownValue(device, new AG_CONNECTION_REPEATS_SECONDARY(0), nudAGAccConnAtemptsSec);
                PopulateGUI_setNumericUpDownValue(device, new AG_SMSMODE_DELAY(0), nudAGAccSMSCountMode);
                PopulateGUI_setNumericUpDownValue_TimeMS2S(device, new AG_GPRS_TEST_PERIOD(0), nudAGAccTestGPRS);
                PopulateGUI_setNumericUpDownValue_TimeMS2M(device, new AG_SMS_TEST_PERIOD(0), nudAGAccTestSMS);
                // This first value is set again inside the global-options block below, where
                // working mode 2 forces it off.
                chkAGAccTestSMS.Checked = nudAGAccTestSMS.Value > 0;

                //Sekcja Tryb pracy
                PopulateGUI_setTxtBoxValue(device, new AG_APN(""), txtAGAccAPN);
                PopulateGUI_setTxtBoxValue(device, new AG_UN(""), txtAGAccUserID);
                PopulateGUI_setTxtBoxValue(device, new AG_PW(""), txtAGAccUserPassword);
                PopulateGUI_setTxtBoxValue(device, new AG_DNS0(""), txtAGAccDNS1);
                PopulateGUI_setTxtBoxValue(device, new AG_DNS1(""), txtAGAccDNS2);
                PopulateGUI_setTxtBoxValue(device, new AG_PIN_CODE(""), txtAGAccPIN);
                AG_SERVICE_CODE serviceCode = new AG_SERVICE_CODE("");
                // The service code is copied only when the device holds it; otherwise the text box
                // keeps its current text.
                if (device.GetParam(serviceCode))
                    txtAGAccServiceCode.Text = serviceCode.Get();

                uint uOpt = 0;
                AG_GLOBAL_OPTIONS global_options = new AG_GLOBAL_OPTIONS(0);
                if (device.GetParam(global_options))
                {
                    uOpt = global_options.Get();
                    // With no secondary IP, this box is always checked; otherwise it is checked
                    // only when the MSK_CONNECT_NEXT bit is clear.
                    chkAGAccTryFromFirstIP.Checked = txtAGAccIPSec.Text.Trim().Length == 0 || !IfMaskTrueThenSetTrue(uOpt, AG_GLOBAL_OPTIONS.MSK_CONNECT_NEXT);
                    // Working mode comes from the GPRS bit and the SMS number: no GPRS with a
                    // number gives index 0, GPRS with a number gives 1, GPRS without a number
                    // gives 2. No GPRS and no number leaves the selection unchanged.
                    var isGPRS = IfMaskTrueThenSetTrue(uOpt, AG_GLOBAL_OPTIONS.MSK_GPRS_MODE);
                    if (!isGPRS && txtAGAccServerPhoneNumber.Text.Length > 0)
                        cboAGAccDeviceWorkingMode.SelectedIndex = 0;
                    else if (txtAGAccServerPhoneNumber.Text.Length > 0 && isGPRS == true)
                        cboAGAccDeviceWorkingMode.SelectedIndex = 1;
                    else if (txtAGAccServerPhoneNumber.Text.Length == 0 && isGPRS == true)
                        cboAGAccDeviceWorkingMode.SelectedIndex = 2;

                    chkAGFastSMS.Checked = IfMaskTrueThenSetTrue(uOpt, AG_GLOBAL_OPTIONS.MSK_FAST_SMS);

                    //Sekcja Restrykcje na transmisjie SMS'ów
                    chkAGSMSTest.Checked = IfMaskTrueThenSetTrue(uOpt, AG_GLOBAL_OPTIONS.MSK_SMSLIMIT_TEST);
                    chkAGRestEventsSendToServer.Checked = IfMaskTrueThenSetTrue(uOpt, AG_GLOBAL_OPTIONS.MSK_SMSLIMIT_EVENTS);
                    chkAGRespForCommands.Checked = IfMaskTrueThenSetTrue(uOpt, AG_GLOBAL_OPTIONS.MSK_SMSLIMIT_CMD);
                    // Mode 2 has no SMS server number, so the SMS test box is forced off there;
                    // otherwise it follows the test period being above zero.
                    chkAGAccTestSMS.Checked = cboAGAccDeviceWorkingMode.SelectedIndex == 2 ? false : (nudAGAccTestSMS.Value > 0);
                    chkAGAllowReset.Checked = IfMaskTrueThenSetTrue(uOpt, AG_GLOBAL_OPTIONS.MSK_SW_RESET_ENABLE);
                    chkAGAllowPoweroff.Checked = IfMaskTrueThenSetTrue(uOpt, AG_GLOBAL_OPTIONS.MSK_SW_POWEROFF_ENABLE);
                }

                decimal dTime = 0;
                AG_IP_DISCONNECT_TIMEOUT_SECONDARY discTimeOut = new AG_IP_DISCONNECT_TIMEOUT_SECONDARY(0);
                // There are three outcomes. A nonzero timeout is shown and checked. A zero timeout
                // with a secondary IP unchecks and disables the box at 0. A zero timeout without a
                // secondary IP checks it with a minimum of 60 and a value of 300.
                if (device.GetParam(discTimeOut))
                {
                    // The converted value is used here only to test for zero; the nonzero case is
                    // displayed by the helper below.
                    dTime = Functions.TenMiliSecondToSecond(discTimeOut.Get());
                    if (dTime == 0)
                    {
                        if (txtAGAccIPSec.Text.Trim().Length > 0)
                        {
                            chkAGDisconnectSecAfter.Checked = false;
                            // Minimum is lowered before Value is set to 0, because a NumericUpDown
                            // throws ArgumentOutOfRangeException for a value below its Minimum.
                            nudAGDisconnectSecAfter.Minimum = 0;
                            nudAGDisconnectSecAfter.Value = 0;
                            nudAGDisconnectSecAfter.Enabled = false;
                        }
                        else
                        {
                            chkAGDisconnectSecAfter.Checked = true;
                            nudAGDisconnectSecAfter.Minimum = 60;   //Mimimalnie minuta
                            nudAGDisconnectSecAfter.Value = 300;    //Wartości domyślna po wciśnięciu przycisku
                        }
                    }
                    else
                    {
                        PopulateGUI_setNumericUpDownValue_TimeMS2S(device, discTimeOut, nudAGDisconnectSecAfter);
                        chkAGDisconnectSecAfter.Checked = true;
                    }
                }

                //Sekcja Ustawienia klucza
                AG_GPRS_KEY sKeyGPRS = new AG_GPRS_KEY("");
                // Stored keys are converted for display by SecurityKey.ConvertToGUI. The "default"
                // box is checked whenever the text box is blank after trimming.
                if (device.GetParam(sKeyGPRS))
                    txtAGSecureKeyGPRS.Text = Configurator.Logic.Security.SecurityKey.ConvertToGUI(sKeyGPRS.Get());
                chkAGGPRSKeyDefault.Checked = (txtAGSecureKeyGPRS.Text.Trim().Length == 0);

                AG_SMS_KEY sKeySMS = new AG_SMS_KEY("");
                if (device.GetParam(sKeySMS))
                    txtAGSecureKeySMS.Text = Configurator.Logic.Security.SecurityKey.ConvertToGUI(sKeySMS.Get());
                chkAGSMSKeyDefault.Checked = (txtAGSecureKeySMS.Text.Trim().Length == 0);

                //Zakładka zaawansowane
                //Sekcja Watchdog
                PopulateGUI_setNumericUpDownValue_TimeMS2M(device, new AG_GPRS_WATCHDOG_TIMEOUT(0), nudAGAdvWatchGPRSReset);
                // The enable checkboxes below are derived from these timeouts, so the timeouts
                // must be loaded first.
                PopulateGUI_setNumericUpDownValue_TimeMS2M(device, new AG_GSM_WATCHDOG_TIMEOUT(0), nudAGAdvWatchGSMReset);
                AG_GPRS_WATCHDOG_OPTIONS gprs_wd_timeout = new AG_GPRS_WATCHDOG_OPTIONS(0);
                if (device.GetParam(gprs_wd_timeout))
                {
                    // The option value's bits 31 and 30 select the modem-reset and device-reset
                    // radio buttons.
                    WatchDogOptionToGUI_ActiveGuard(rbAGAdvWatchGPRSResetModem, rbAGAdvWatchGPRSResetDevice, gprs_wd_timeout.Get());
                }

                AG_GSM_WATCHDOG_OPTIONS gsm_wd_timeout = new AG_GSM_WATCHDOG_OPTIONS(0);
                if (device.GetParam(gsm_wd_timeout))
                {
                    WatchDogOptionToGUI_ActiveGuard(rbAGAdvWatchGSMResetModem, rbAGAdvWatchGSMResetDevice, gsm_wd_timeout.Get());
                }
                // A watchdog counts as enabled whenever its timeout box holds a value above zero.
                chkAGAdvWatchGSMEnabled.Checked = nudAGAdvWatchGSMReset.Value > 0;
                chkAGAdvWatchGPRSEnabled.Checked = nudAGAdvWatchGPRSReset.Value > 0;

                //Sekcja RFID
                AG_RFID_TIMEOUT param1 = new AG_RFID_TIMEOUT(15);
                AG_RFID_LIMIT param2 = new AG_RFID_LIMIT(1);
                PopulateGUI_setNumericUpDownValue_TimeMS2S(device, param1, nudAGRFIDFlagMaxWaitingTime);
                PopulateGUI_setNumericUpDownValue(device, param2, nudAGRFIDFlagMaxFlagsNumber);
                chkAGRFIDFlagsMultipleRead.Checked = nudAGRFIDFlagMaxWaitingTime.Value > 0;


                //Sekcja Akcelerometr - MANDOWN
                AG_MANDOWN_ACCELERATION accel = new AG_MANDOWN_ACCELERATION(0);
                // A missing or zero acceleration unchecks MANDOWN and leaves the sensitivity,
                // period and prealarm controls as they were. Only a nonzero value loads them.
                if (!device.GetParam(accel) || accel.Get() == 0)
                    chkAGDeviceParamsAkcelerometrMANDOWN.Checked = false;
                else
                {
                    chkAGDeviceParamsAkcelerometrMANDOWN.Checked = true;
                    agMandownSensitivityControl1.Value = accel.Get();
                    PopulateGUI_setNumericUpDownValue_TimeMS2S(device, new AG_MANDOWN_TIMEOUT(0), nudAGDeviceParamsAkcelerometrImmobilityPerid);
                    AG_ACCEL_MANDOWN_PREALARM prealarmTime = new AG_ACCEL_MANDOWN_PREALARM(0);
                    // The prealarm is nested inside MANDOWN and follows the same rule: a missing
                    // or zero value unchecks it, otherwise its time is loaded.
                    if (!device.GetParam(prealarmTime) || prealarmTime.Get() == 0)
                        chkAGDeviceParamsAkcelerometrMandownPrealarm.Checked = false;
                    else
                    {
                        chkAGDeviceParamsAkcelerometrMandownPrealarm.Checked = true;
                        PopulateGUI_setNumericUpDownValue_TimeMS2S(device, new AG_ACCEL_MANDOWN_PREALARM(0), nudAGDeviceParamsAkcelerometrMandownPrealarm);
                    }
                }

                //Sekcja LED, Wyciszenie sygnalizacji
                EF_KEYPAD_OPTIONS_PARAM keypadAudibleParam = new EF_KEYPAD_OPTIONS_PARAM(0);
                if(device.GetParam(keypadAudibleParam))
                {
                    // Only a stored value of exactly 1 checks this box; any other value unchecks
                    // it.
                    chbAudibleConf.Checked = (keypadAudibleParam.Get() == 1);
                }

                //Sekcja Akcelerometr - Odchylenie od pozycji
                AG_TILT tilt_dev = new AG_TILT(0);
                // Tilt follows the MANDOWN pattern: a missing or zero deviation unchecks it and
                // skips every tilt control below.
                if (!device.GetParam(tilt_dev) || tilt_dev.Get() == 0)
                    chkAGDeviceParamsAkcelerometrTILT.Checked = false;
                else
                {
                    chkAGDeviceParamsAkcelerometrTILT.Checked = true;                    
                    PopulateGUI_setNumericUpDownValue(device, new AG_TILT(0), nudAGDeviceParamsAkcelerometrDeviationDeviation);
                    PopulateGUI_setNumericUpDownValue_TimeMS2S(device, new AG_TILT_TIMEOUT(0), nudAGDeviceParamsAkcelerometrDeviationDeviationTime);
                    AG_POSITION_X posX = new AG_POSITION_X(0);
                    AG_POSITION_Y posY = new AG_POSITION_Y(0);
                    AG_POSITION_Z posZ = new AG_POSITION_Z(0);
                    // The position combo and the three position boxes are set only when all three
                    // axes are present.
                    if (device.GetParam(posX) && device.GetParam(posY) && device.GetParam(posZ))
                    {
                        // The index defaults to the last combo item, which is used whenever the
                        // stored axes match none of the six fixed patterns below.
                        int comboIndex = cmbAGDeviceParamsAkcelerometrTILT.Items.Count - 1;
                        // The casts compare each axis as a signed 16-bit value, so stored
                        // negatives match -1000. For example, X=0, Y=0, Z=-1000 selects index 1,
                        // and X=0, Y=1000, Z=0 selects index 4.
                        Int16 iPosX = (Int16)posX.Get();
                        Int16 iPosY = (Int16)posY.Get();
                        Int16 iPosZ = (Int16)posZ.Get();

                        if (iPosX == Int16.MaxValue && iPosZ == Int16.MaxValue && iPosY == 0)
                            comboIndex = 0;
                        else if (iPosX == 0 && iPosY == 0 && iPosZ == -1000)
                            comboIndex = 1;
                        else if (iPosX == 0 && iPosY == 0 && iPosZ == 1000)
                            comboIndex = 2;
                        else if (iPosX == 0 && iPosY == Int16.MaxValue && iPosZ == 0)
                            comboIndex = 3;
                        else if (iPosX == 0 && iPosY == 1000 && iPosZ == 0)
                            comboIndex = 4;
                        else if (iPosX == 0 && iPosY == -1000 && iPosZ == 0)
                            comboIndex = 5;
                        // Each axis is shown through the signed-divide helper with 1000 as the
                        // divisor.
                        PopulateGUI_setNumericUpDownValueSignedDivide(device, new AG_POSITION_X(0), 1000, nudAGDeviceParamsAkcelerometrDeviationPositionX);
                        PopulateGUI_setNumericUpDownValueSignedDivide(device, new AG_POSITION_Y(0), 1000, nudAGDeviceParamsAkcelerometrDeviationPositionY);
                        PopulateGUI_setNumericUpDownValueSignedDivide(device, new AG_POSITION_Z(0), 1000, nudAGDeviceParamsAkcelerometrDeviationPositionZ);
                        cmbAGDeviceParamsAkcelerometrTILT.SelectedIndex = comboIndex;
                    }
                    AG_ACCEL_TILT_PREALARM prealarmTime = new AG_ACCEL_TILT_PREALARM(0);
                    // The tilt prealarm is handled like the MANDOWN prealarm: it is checked only
                    // when present and nonzero.
                    if (!device.GetParam(prealarmTime) || prealarmTime.Get() == 0)
                        chkAGDeviceParamsAkcelerometrTiltPrealarm.Checked = false;
                    else
                    {
                        chkAGDeviceParamsAkcelerometrTiltPrealarm.Checked = true;
                        PopulateGUI_setNumericUpDownValue_TimeMS2S(device, new AG_ACCEL_TILT_PREALARM(0), nudAGDeviceParamsAkcelerometrTiltPrealarm);
                    }
                }

                //Sekcja Akcelerometr - SHOCK
                PopulateGUI_AG_setShock(device, new AG_SHOCK_ACCELERATION(0), new AG_SHOCK_TIMEOUT(0), chkAGDeviceParamsAkcelerometrSHOCK);

                // The "other" group applies only to ActiveGuard, ActiveTrack and ActiveTrack2. For
                // any other type the group is hidden and both of its boxes are cleared, so no
                // values from a previously loaded device remain.
                if (device.getDeviceType() == ENDeviceType.ActiveGuard || device.getDeviceType() == ENDeviceType.ActiveTrack || device.getDeviceType() == ENDeviceType.ActiveTrack2)
                {
                    grpAGDeviceParamsAdvancedOther.Visible = true;

                    AT_UI_OFF_TIMEOUT_TYPE paramLeds = new AT_UI_OFF_TIMEOUT_TYPE(0);
                    if (device.GetParam(paramLeds))
                    {
                        // Any nonzero LED-off timeout counts as "turn off LEDs".
                        chkAGDeviceParamsAdvancedOtherTurnOffLeds.Checked = (paramLeds.Get() != 0);
                    }

                    AT_NO_SERVER_INDICATION_OPTIONS_TYPE paramServerConnection = new AT_NO_SERVER_INDICATION_OPTIONS_TYPE(0);
                    if (device.GetParam(paramServerConnection))
                    {
                        // Only bit 0 of the no-server indication options drives this box.
                        chkAGDeviceParamsAdvancedOtherSignalServerLost.Checked = IfMaskTrueThenSetTrue(paramServerConnection.Get(), 1u);
                    }
                }
                else
                {
                    grpAGDeviceParamsAdvancedOther.Visible = false;
                    chkAGDeviceParamsAdvancedOtherTurnOffLeds.Checked = false;
                    chkAGDeviceParamsAdvancedOtherSignalServerLost.Checked = false;
                }

                //Sekcja zaawansowane - sygnalizacja

                PopulateGUI_setTrackBarValue(device, new AG_MIC_GAIN(0), trbAGMicrophone);
                PopulateGUI_setTrackBarValue(device, new AG_SPK_GAIN(0), trbAGSpeaker);

                //Sekcje zdarzenia flag, niskie napięcie baterii, przychodzące połączenia, przychodzące SMS, SOS, Akcelerometr Prealarm
                PopulateGUI_AGSignalizationEvents(device, new AG_RFID_START_VOLUME(0), dgvAGEventSignalization.Rows[0]);
                PopulateGUI_AGSignalizationEvents(device, new AG_RFID_READOUT_VOLUME(0), dgvAGEventSignalization.Rows[1]);
                PopulateGUI_AGSignalizationEvents(device, new AG_LOWBATT_VOLUME(0), dgvAGEventSignalization.Rows[2]);
                PopulateGUI_AGSignalizationEvents(device, new AG_INCOMING_CALL_VOLUME(0), dgvAGEventSignalization.Rows[3]);
                PopulateGUI_AGSignalizationEvents(device, new AG_INCOMING_SMS_VOLUME(0), dgvAGEventSignalization.Rows[4]);
                PopulateGUI_AGSignalizationEvents(device, new AG_EMERGENCY_VOLUME(0), dgvAGEventSignalization.Rows[5]);
                PopulateGUI_AGSignalizationEvents(device, new AG_MANDOWN_PREALARM_VOLUME(0), dgvAGEventSignalization.Rows[6]);

                //Zakładka Telefony
                PopulateGUI_setTxtBoxValue(device, new AG_ENERGENCY(""), txtAGPhonesCallMe);
                PopulateGUI_setTxtBoxValue(device, new AG_AUTH(""), txtAGPhonesAutorizedSMSNumber);

                // These notification fields exist only on ActiveTrack types. For other types they
                // keep the blank values that PrepareAGNotifications gives them.
                if (device.getDeviceType().Equals(ENDeviceType.ActiveTrack) || device.getDeviceType().Equals(ENDeviceType.ActiveTrack2))
                {
                    PopulateGUI_setTxtBoxValue(device, new AT_POSITION_SMS_NUMBER(""), tbATNofifyNumber);
                    PopulateGUI_setTxtBoxValue(device, new AT_POSITION_SMS_TEXT(""), tbATNofifyText);
                    AT_GPS_OPTIONS gpsOptions = new AT_GPS_OPTIONS(0);
                    if (device.GetParam(gpsOptions))
                    {
                        // In the GPS options, bit 0 drives the GPS checkbox and bit 1 drives the
                        // Google checkbox. When the parameter is absent, both are cleared.
                        chkATNofifyAddGPS.Checked = IfMaskTrueThenSetTrue(gpsOptions.Get(), 1u);
                        chkATNofifyAddGoogle.Checked = IfMaskTrueThenSetTrue(gpsOptions.Get(), 2u);
                    }
                    else
                    {
                        chkATNofifyAddGPS.Checked = false;
                        chkATNofifyAddGoogle.Checked = false;
                    }
                }

                AG_DIAL_NUMBER0 dialRemoteAllow = new AG_DIAL_NUMBER0("");
                // The GetParam result is not checked here. The comparison below uses whatever
                // dialRemoteAllow holds afterwards, starting from its empty default.
                device.GetParam(dialRemoteAllow);
                // A first dial entry of "RING" means every caller is allowed; the single ring
                // count is then taken from AG_DIAL_RING0.
                if (dialRemoteAllow.Get().Equals("RING"))
                {
                    rdoAGPhonesPhonesToReceivedAutCall_AllowAll.Checked = true;
                    PopulateGUI_setNumericUpDownValue(device, new AG_DIAL_RING0(0), nudAGPhonesPhonesToReceivedAutCall_AllowAll);
                }
                else
                {
                    // Eight slots are read. Slot i has its number at address 4+i and its ring
                    // count at 3+i; for example, slot 0 reads addresses 4 and 3, and slot 7 reads
                    // 11 and 10.
                    int dialBaseStrAddress = 4;
                    int dialBaseRingAddress = 3;
                    for (int i = 0; i < 8; i++)
                    {
                        Str16Param devDial = new Str16Param(dialBaseStrAddress + i, "");
                        device.GetParam(devDial);
                        // Only slots with a non-blank number become grid rows, each holding the
                        // number and its ring count as text.
                        if (devDial.Get().Trim().Length > 0)
                        {
                            ByteParam devDial_ring = new ByteParam(dialBaseRingAddress + i, 0);
                            device.GetParam(devDial_ring);
                            dgvAGPhonesPhonesToReceivedAutCall.Rows.Add(new object[] { devDial.Get(), devDial_ring.Get().ToString() });
                        }
                    }
                    // Exactly one of these radio buttons ends up checked: "chosen" when at least
                    // one number was loaded, "deny all" when none was.
                    rdoAGPhonesPhonesToReceivedAutCall_AllowChosen.Checked = dgvAGPhonesPhonesToReceivedAutCall.Rows.Count > 0;
                    rdoAGPhonesPhonesToReceivedAutCall_DenyAll.Checked = dgvAGPhonesPhonesToReceivedAutCall.Rows.Count == 0;
                }

                // The event list is chosen by device type and the RFID-disabled setting, then
                // fills the monitoring grid from device.
                Memory.AGDevice.getEventOptions(_appSettings._AGAllEvents, device.getDeviceType(), _lxConfiguration.hasRFIDDisabled).PopulateGUI(this.dgvAGMonitoring, new AG_EVENT_OPTION(null), device);

                AG_TEST_MODIFIERS modifiers = new AG_TEST_MODIFIERS();
                device.GetParam(modifiers);
                // The stored value is turned into the byte list between GetParam and the Is* flag
                // reads, which this code then reads from that list.
                modifiers.PrepareByteListFromValue();
                chkAGModificatorTestPowerState.Checked = modifiers.IsPowerStatus;
                chkAGModificatorTestGSMStatus.Checked = modifiers.IsGSMStatus;
                chkAGModificatorTestSignalLevel.Checked = modifiers.IsSignalLevel;
                chkAGModificatorTestAvgCongestion.Checked = modifiers.IsAvgCongestion;
                chkAGModificatorTestBattery.Checked = modifiers.IsBatterySuspense;
                chkAGModificatorTestGPS.Checked = modifiers.IsLocation;

                AG_EVENT_MODIFIERS modifiers2 = new AG_EVENT_MODIFIERS();
                device.GetParam(modifiers2);
                modifiers2.PrepareByteListFromValue();
                chkAGModificatorEventPowerState.Checked = modifiers2.IsPowerStatus;
                chkAGModificatorEventGSMStatus.Checked = modifiers2.IsGSMStatus;
                chkAGModificatorEventSignalLevel.Checked = modifiers2.IsSignalLevel;
                chkAGModificatorEventAvgCongestion.Checked = modifiers2.IsAvgCongestion;
                chkAGModificatorEventBattery.Checked = modifiers2.IsBatterySuspense;
                chkAGModificatorGPS.Checked = modifiers2.IsLocation;

                atGPSParams.PopulateGUI(device);

                //Zakłądka restrykcje na transmisjie SMSów
                PopulateGUI_setNumericUpDownValue(device, new AG_SMSLIMIT_CNT(0), nudAGRestMaxSMS);
                PopulateGUI_setNumericUpDownValue_TimeMS2M(device, new AG_SMSLIMIT_TIMEOUT(0), nudAGRestResetCounter);

                //tutaj ustawić Ważność SMS na serwer test
                AG_TESTS_VP param = new AG_TESTS_VP("");
                // Each SMS validity combo changes only when its parameter is present, so missing
                // parameters leave the reset selection.
                if (device.GetParam(param))
                {
                    setSMSValidyPeriodCombo(this.cmbAGSMSValidityPeriodServerTests, param.Get());
                }

                //tutaj ustawić Ważność SMS na serwer zdarzenia
                AG_EVENT_VP param5 = new AG_EVENT_VP("");
                if (device.GetParam(param5))
                {
                    setSMSValidyPeriodCombo(this.cmbAGSMSValidityPeriodServerEvents, param5.Get());
                }

                //tutaj ustawić Ważność SMS odpowiedzi na polecenia
                AG_RESPONSE_VP param6 = new AG_RESPONSE_VP("");
                if (device.GetParam(param6))
                {
                    setSMSValidyPeriodCombo(this.cmbAGSMSValidityPeriodCommandAnswers, param6.Get());
                }

                // If this unchecks the box, chkAGRestMaxSMS_CheckedChanged clears the three
                // SMS-limit flags set from global options above. Because _bLoading is true, it
                // leaves the loaded numbers alone.
                chkAGRestMaxSMS.Checked = nudAGRestResetCounter.Value > 0;

                //Sekcja Przekierowania SMS
                AG_SMSFORWARD_NUMBERS param3 = new AG_SMSFORWARD_NUMBERS(0);
                AG_SMSFORWARD_CONFIG_TYPE param4 = new AG_SMSFORWARD_CONFIG_TYPE(null);
                // Forwarding is loaded only when both the number list and the pair configuration
                // are present. Each pair gives source and destination indexes into the number
                // list.
                if (device.GetParam(param3) && device.GetParam(param4))
                {
                    param3.PrepareStrListFromValue();
                    param4.PrepareFromValue();
                    // Each pair becomes a two-string entry of source and destination number,
                    // appended to the shared forward list before the table is refreshed.
                    for (int i = 0; i < param4.getNumberOfPairs(); i++)
                        _lxConfiguration.PhoneNumberSMSForward.Add(new string[2] { param3.Get(param4.getPair(i).source_idx), param3.Get(param4.getPair(i).destination_idx) });

                    RefreshActiveGuardSMSForwardTable();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                // After an error, CancelActions runs only when the main form is blocked.
                if (_bBlockMainForm)
                    CancelActions();
            }
            finally
            {
                BlockForm(false);
                _bLoading = false;
            }
        }


        /// <summary>
        /// The box is checked only when the timeout is 1 and the acceleration is 0x003F. When
        /// exactly one of the two matches, the box is also painted red; for example, timeout 1 with
        /// a different acceleration gives unchecked and red. If either parameter is missing, the
        /// box is left untouched.
        /// </summary>
        private void PopulateGUI_AG_setShock(Memory.AGDevice device, AG_SHOCK_ACCELERATION shockAccel, AG_SHOCK_TIMEOUT shockTimeOut, CheckBox chk)
        {
            if (device.GetParam(shockAccel) && device.GetParam(shockTimeOut))
            {
                chk.Checked = ((shockTimeOut.Get()) == 1 && shockAccel.Get() == 0x003F);

                chk.BackColor = Color.Transparent;
                if ((shockTimeOut.Get() != 1 && shockAccel.Get() == 0x003F) || (shockTimeOut.Get() == 1 && shockAccel.Get() != 0x003F))
                    chk.BackColor = Color.Red;
            }
        }

        /// <summary>
        /// Wypełnianie wiersza w dataGridView (Konfigurator ActiveGuard
        /// </summary>
        /// <param name="device">obsługiwane urządzenie</param>
        /// <param name="param">parametr ActiveGuarda</param>
        /// <param name="row">wiersz w DataGridView</param>
        private void PopulateGUI_AGSignalizationEvents(Memory.AGDevice device, Memory.ByteParam param, DataGridViewRow row)
        {
            // The low 7 bits index the volume list and bit 7 sets the second cell's flag. For
            // example, 0x85 selects _bsVolume[5] with the flag true, and 0x05 selects _bsVolume[5]
            // with the flag false. If the parameter is missing, the row is left unchanged.
            if (device.GetParam(param))
            {
                byte iRead = param.Get();
                row.Cells[1].Value = _bsVolume[(iRead & 127)];
                row.Cells[2].Value = ((iRead & 128) == 128);
            }
        }

        /// <summary>
        /// Ustawia przyciski WatchDoga w konfiguracji na podstawie podanego parametru UInt i dwóch masek
        /// </summary>
        /// <param name="rbResetModem">radiobutton resetujący modem</param>
        /// <param name="rbResetDevice">radiobutton resetujący device</param>
        /// <param name="iValue">parametr UInt w którym przechowywana jest konfiguracji</param>
        private void WatchDogOptionToGUI_ActiveGuard(RadioButton rbResetModem, RadioButton rbResetDevice, uint iValue)
        {

            // Each button is set independently from its own bit, so when neither bit is set both
            // buttons are unchecked.
            rbResetModem.Checked = ((iValue & 0x80000000u) == 0x80000000u);
            rbResetDevice.Checked = ((iValue & 0x40000000u) == 0x40000000u);
        }

        #region Aplikacje pomocnicze Active Guard

        /// <summary>
        /// Prepares the notification area for a device type. The SMS-restriction tab is shown
        /// except for FPX and RPX, and the ActiveTrack group is shown only for the two ActiveTrack
        /// types. It then blanks the notification and call-me fields, selects the first tab,
        /// empties the forward inputs and list, and redraws the forward table.
        /// </summary>
        private void PrepareAGNotifications(ENDeviceType deviceType)
        {
            bool AT = deviceType == ENDeviceType.ActiveTrack || deviceType == ENDeviceType.ActiveTrack2;
            showHideTabs(tabControlSMSEvent, tabSubTabAGSMSNotifyRestriction, deviceType != ENDeviceType.FPX && deviceType != ENDeviceType.RPX);

            grpATSMSNotify.Visible = AT;
            tbATNofifyNumber.Text = "";
            tbATNofifyText.Text = "";
            chkATNofifyAddGPS.Checked = false;
            chkATNofifyAddGoogle.Checked = false;
            txtAGPhonesCallMe.Text = "";
            tabControlSMSEvent.SelectedIndex = 0;
            _lxConfiguration.Clear();
            txtAGSMSForwardSrc.Text = "";
            txtAGSMSForwardDst.Text = "";
            _lxConfiguration.PhoneNumberSMSForward.Clear();
            RefreshAGSMSForwardTable();
        }

        private void RefreshAGSMSForwardTable()
        {
            // The table is rebuilt from _lxConfiguration.PhoneNumberSMSForward, so it reflects the
            // list after any Add or Clear.
            RefreshPhoneTableSMSForward(_lxConfiguration.PhoneNumberSMSForward, ref dgvAGColSMSForwardSrc, ref dgvAGColSMSForwardDst, ref btnAGSMSForwardAdd, ref btnAGSMSForwardRemove, ref btnAGSMSForwardRemoveAll, ref dgvAGSMSForward);
        }

        /// <summary>
        /// Enables the SMS-limit controls only while the box is checked. Unchecking always clears
        /// the three restriction flags. Outside loading, checking sets the counter to 60 and the
        /// limit to 10, while unchecking sets both to 0. Setting 0 fires the numeric handlers, but
        /// they only uncheck a box that is already unchecked, so nothing loops.
        /// </summary>
        private void chkAGRestMaxSMS_CheckedChanged(object sender, EventArgs e)
        {
            lblAGRestMaxSMS.Enabled = nudAGRestMaxSMS.Enabled = lblAGRestMaxSMSUnit.Enabled = lblAGRestResetCounter.Enabled = nudAGRestResetCounter.Enabled = lblAGRestResetCounterUnit.Enabled = chkAGRestMaxSMS.Checked;
            chkAGRestEventsSendToServer.Enabled = chkAGRestMaxSMS.Checked;
            chkAGRespForCommands.Enabled = chkAGRestMaxSMS.Checked;
            chkAGSMSTest.Enabled = chkAGRestMaxSMS.Checked;
            if (!chkAGRestMaxSMS.Checked)
            {
                chkAGRestEventsSendToServer.Checked = false;
                chkAGRespForCommands.Checked = false;
                chkAGSMSTest.Checked = false;
            }

            if (!_bLoading)
            {
                if (chkAGRestMaxSMS.Checked)
                {
                    nudAGRestResetCounter.Value = 60;
                    nudAGRestMaxSMS.Value = 10;
                }
                else
                {
                    nudAGRestResetCounter.Value = 0;
                    nudAGRestMaxSMS.Value = 0;
                }
            }
        }

        private void nudAGRestMaxSMS_ValueChanged(object sender, EventArgs e)
        {
            // A zero limit unchecks the master box. Outside loading, its handler then zeroes the
            // reset counter as well.
            if (nudAGRestMaxSMS.Value == 0)
                chkAGRestMaxSMS.Checked = false;
        }

        private void nudAGRestResetCounter_ValueChanged(object sender, EventArgs e)
        {
            // Same rule as for the limit box: a zero reset counter unchecks the master box and,
            // outside loading, zeroes the limit.
            if (nudAGRestResetCounter.Value == 0)
                chkAGRestMaxSMS.Checked = false;
        }

        private void btnAGSMSForwardAdd_Click(object sender, EventArgs e)
        {
            // The new pair is added to the same _lxConfiguration.PhoneNumberSMSForward list that
            // loading fills and PrepareAGNotifications clears.
            AddNewSMSForwardPhoneToArray(txtAGSMSForwardSrc.Text, txtAGSMSForwardDst.Text, ref _lxConfiguration.PhoneNumberSMSForward, ref dgvAGColSMSForwardSrc, ref dgvAGColSMSForwardDst, 5, ref btnAGSMSForwardAdd, ref btnAGSMSForwardRemove, ref btnAGSMSForwardRemoveAll, ref dgvAGSMSForward);
        }

        #endregion
    }
}
