/*
 * Turns the window's controls into typed device parameters, packs and unpacks option bit masks,
 * and runs a few menu and closing actions for the main configurator window. The CreateMemory
 * methods read check boxes, radio buttons, text boxes and numeric fields and hand each value to
 * the device through SetParam. There are separate variants for EX20, LX and CPX devices, and the
 * global option variants fold many controls into one UInt32 mask. Small helpers pack watchdog,
 * event and "when" selections into bits, and their GUI counterparts read the same bit positions
 * back, so each pair must change together. The SMS helpers collect unique phone numbers and fill
 * tables that hold indices returned by Functions.InsertTextToArray. On closing, the form stops the
 * monitor, modem, TCP server, serial port and other connections, then saves settings.
 */
using Functions = Configurator.Functions;
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using System.Resources;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Xml.XPath;
using ProgramatorLX.Common;
using Memory;
using ProgramatorLX.forms;

namespace ProgramatorLX
{
    public partial class frmProgLX : Form
    {
        #region settings
        /// <summary>
        /// Create memory information about global options parameters
        /// </summary>
        /// <returns>Memory information</returns>
        private void CreateMemoryGlobalOptionsEX20(LxDevice deviceRet)
        {
            // The mask starts at zero and each enabled option ORs in its bit, so any option whose
            // control is cleared reaches the device as a zero bit.
            UInt32 ulValue = 0;

            // MSK_CONNECT_NEXT is set only when a secondary IP is entered and "try from first IP"
            // is cleared. A secondary address of only spaces counts as empty because of Trim.
            ulValue |= (UInt32)((txtAccIPSecEX20.Text.Trim().Length > 0 && !chkAccTryFromFirstIPEX20.Checked) ? GLOBAL_OPTIONS.MSK_CONNECT_NEXT : 0);
            ulValue |= GLOBAL_OPTIONS.MSK_GPRS_MODE; //there is always GPRS mode since we don't use SMS mode

            // The EXSB check box only counts when the application flag _isEX201PV is set;
            // otherwise it is ignored even if checked.
            if (_appSettings._isEX201PV)
            {
                if (chkEX201PVEXSBEnable.Checked)
                {
                    ulValue |= GLOBAL_OPTIONS.MSK_EXSB;
                }
            }

            // The mask is wrapped and stored once, after every bit has been decided, so the device
            // gets a single GLOBAL_OPTIONS value.
            GLOBAL_OPTIONS objValue = new GLOBAL_OPTIONS(ulValue);
            deviceRet.SetParam(objValue);
        }
        
        /// <summary>
        /// Create memory information about global options parameters
        /// </summary>
        /// <returns>Memory information</returns>
        private void CreateMemoryGlobalOptionsLX(LxDevice deviceRet)
        {
            UInt32 ulValue = 0;

            // The SMS limit count and its reset timeout are stored as separate parameters before
            // the mask is built. The decimal from the numeric field is cast to uint, which drops
            // any fraction.
            SMSLIMIT_CNT objSMSLimitCounter = new SMSLIMIT_CNT((uint)nudRestMaxSMS.Value);
            deviceRet.SetParam(objSMSLimitCounter);

            // The minutes typed in the field pass through Functions.MinutesToTenMiliSecond before
            // storage, like the other timeouts in this file.
            SMSLIMIT_TIMEOUT objResetCounter = new SMSLIMIT_TIMEOUT(Functions.MinutesToTenMiliSecond(nudRestResetCounter.Value));
            deviceRet.SetParam(objResetCounter);

            #region MSK_OLD_PROTOCOL

            // The old protocol bit follows the "without encoding" radio button, so choosing any
            // other protocol radio clears it.
            ulValue |= (
                    ((rdoSecureProtWithoutEncoding.Checked == true) ? GLOBAL_OPTIONS.MSK_OLD_PROTOCOL : 0)
                );
            #endregion

            #region MSK_SMSLIMIT_EVENTS

            ulValue |= (
                (chkRestEventsSendToServer.Checked == true) ? GLOBAL_OPTIONS.MSK_SMSLIMIT_EVENTS : 0
                );
            #endregion

            #region MSK_SMSLIMIT_TEST

            ulValue |= ((chkSMSTest.Checked == true) ? GLOBAL_OPTIONS.MSK_SMSLIMIT_TEST : 0);
            #endregion

            #region MSK_SMSLIMIT_USER

            ulValue |= ((chkUsersSMS.Checked == true) ? GLOBAL_OPTIONS.MSK_SMSLIMIT_USER : 0);
            #endregion

            #region MSK_SMSLIMIT_CMD

            ulValue |= ((chkRespForCommands.Checked == true) ? GLOBAL_OPTIONS.MSK_SMSLIMIT_CMD : 0);
            #endregion

            #region MSK_UDP

            // The UDP bit follows rdoSecProtUDP only; the TCP/UDP choice has no other bit here.
            ulValue |= ((rdoSecProtUDP.Checked == true) ? GLOBAL_OPTIONS.MSK_UDP : 0);
            #endregion

            #region MSK_NV_EVENTS_ENABLE
            ulValue |= ((chkMonitNonVolatileEventsFIFO.Checked == true) ? GLOBAL_OPTIONS.MSK_NV_EVENTS_ENABLE : 0);
            #endregion
            #region MSK_CONNECT_NEXT
            // Same rule as the EX20 variant but read from the LX controls: a non-blank secondary
            // IP and a cleared "try from first IP" box.
            ulValue |= (UInt32)((txtAccIPSec.Text.Trim().Length > 0 && !chkAccTryFromFirstIP.Checked) ? GLOBAL_OPTIONS.MSK_CONNECT_NEXT : 0);

            #endregion
            #region MSK_FAST_SMS
            // EPX400 devices never take MSK_FAST_SMS from chkFastSMS here; their device-specific
            // bits are added from epxController at the end.
            if (deviceRet.getDeviceType() != ENDeviceType.EPX400)
                ulValue |= ((chkFastSMS.Checked == true) ? GLOBAL_OPTIONS.MSK_FAST_SMS : 0);
            #endregion
            #region MSK_GPRS_MODE
            // GPRS mode is set for working mode indices 1 and 2. Index 0, or no selection (-1),
            // leaves the bit clear; for example, SelectedIndex 2 sets it.
            if (cboAccDeviceWorkingMode.SelectedIndex == 1 || cboAccDeviceWorkingMode.SelectedIndex == 2)
                ulValue |= GLOBAL_OPTIONS.MSK_GPRS_MODE;
            #endregion

            #region MSK_DUAL_VOICE
            // Dialer bits are only considered for devices whose hasDialer returns true. "Both"
            // adds MSK_DUAL_VOICE. MSK_USE_FIFO needs the dialer in use and at least one non-blank
            // number, so "Don't use" with numbers entered still leaves FIFO off.
            if (deviceRet.hasDialer())
            {
                if (rbtDialerBoth.Checked)
                    ulValue |= GLOBAL_OPTIONS.MSK_DUAL_VOICE;

                if (!rbtDialerDontUse.Checked)
                {
                    if ((txtDialerNumber1.Text.Trim().Length > 0) || (txtDialerNumber2.Text.Trim().Length > 0))
                        ulValue |= GLOBAL_OPTIONS.MSK_USE_FIFO;
                }
            }
            #endregion

            if (_appSettings._isEX201PV)
            {
                if (chkEX201PVEXSBEnable.Checked)
                {
                    ulValue |= GLOBAL_OPTIONS.MSK_EXSB;
                }
            }

            // For EPX400 the bits from epxController.GetGlobalOptions are ORed on top. They can
            // only add bits, never clear ones already set from the form.
            if (deviceRet.getDeviceType() == ENDeviceType.EPX400)
                ulValue |= epxController.GetGlobalOptions();
            GLOBAL_OPTIONS objValue = new GLOBAL_OPTIONS(ulValue);
            deviceRet.SetParam(objValue);
        }

        /// <summary>
        /// Create memory information about global options parameters
        /// </summary>
        /// <returns>Memory information</returns>
        private void CreateMemoryGlobalOptionsCPX(LxDevice deviceRet)
        {
            // Mirrors the LX variant but writes CPX_ parameter types. It has no EPX, non-volatile
            // FIFO or EXSB handling, and it adds the flush-on-disarm bit.
            UInt32 ulValue = 0;

            CPX_SMSLIMIT_CNT objSMSLimitCounter = new CPX_SMSLIMIT_CNT((uint)nudRestMaxSMS.Value);
            deviceRet.SetParam(objSMSLimitCounter);

            CPX_SMSLIMIT_TIMEOUT objResetCounter = new CPX_SMSLIMIT_TIMEOUT(Functions.MinutesToTenMiliSecond(nudRestResetCounter.Value));
            deviceRet.SetParam(objResetCounter);

            #region MSK_OLD_PROTOCOL

            ulValue |= (
                    ((rdoSecureProtWithoutEncoding.Checked == true) ? GLOBAL_OPTIONS.MSK_OLD_PROTOCOL : 0)
                );
            #endregion

            #region MSK_SMSLIMIT_EVENTS

            ulValue |= (
                (chkRestEventsSendToServer.Checked == true) ? GLOBAL_OPTIONS.MSK_SMSLIMIT_EVENTS : 0
                );
            #endregion

            #region MSK_SMSLIMIT_TEST

            ulValue |= ((chkSMSTest.Checked == true) ? GLOBAL_OPTIONS.MSK_SMSLIMIT_TEST : 0);
            #endregion

            #region MSK_SMSLIMIT_USER

            ulValue |= ((chkUsersSMS.Checked == true) ? GLOBAL_OPTIONS.MSK_SMSLIMIT_USER : 0);
            #endregion

            #region MSK_SMSLIMIT_CMD

            ulValue |= ((chkRespForCommands.Checked == true) ? GLOBAL_OPTIONS.MSK_SMSLIMIT_CMD : 0);
            #endregion

            #region MSK_UDP

            ulValue |= ((rdoSecProtUDP.Checked == true) ? GLOBAL_OPTIONS.MSK_UDP : 0);
            #endregion

            #region MSK_CONNECT_NEXT
            ulValue |= (UInt32)((txtAccIPSec.Text.Trim().Length > 0 && !chkAccTryFromFirstIP.Checked) ? GLOBAL_OPTIONS.MSK_CONNECT_NEXT : 0);

            #endregion
            #region MSK_FAST_SMS
            // Unlike the LX variant, fast SMS is taken from the check box with no device type
            // test.
            ulValue |= ((chkFastSMS.Checked == true) ? GLOBAL_OPTIONS.MSK_FAST_SMS : 0);
            #endregion
            #region MSK_FLUSH_SMS_FIFO_ON_DISARM
            // The flush bit comes from the cpxSmsNotification control's IsFlushFifoEnabled
            // property rather than from a check box on this form.
            ulValue |= ((cpxSmsNotification.IsFlushFifoEnabled == true) ? GLOBAL_OPTIONS.MSK_FLUSH_SMS_FIFO_ON_DISARM : 0);
            #endregion
            #region MSK_GPRS_MODE
            if (cboAccDeviceWorkingMode.SelectedIndex == 1 || cboAccDeviceWorkingMode.SelectedIndex == 2)
                ulValue |= GLOBAL_OPTIONS.MSK_GPRS_MODE;
            #endregion

            #region MSK_DUAL_VOICE
            if (deviceRet.hasDialer())
            {
                if (rbtDialerBoth.Checked)
                    ulValue |= GLOBAL_OPTIONS.MSK_DUAL_VOICE;

                if (!rbtDialerDontUse.Checked)
                {
                    if ((txtDialerNumber1.Text.Trim().Length > 0) || (txtDialerNumber2.Text.Trim().Length > 0))
                        ulValue |= GLOBAL_OPTIONS.MSK_USE_FIFO;
                }
            }
            #endregion

            // The bits are built from GLOBAL_OPTIONS constants but are stored wrapped in
            // CPX_GLOBAL_OPTIONS.
            CPX_GLOBAL_OPTIONS objValue = new CPX_GLOBAL_OPTIONS(ulValue);
            deviceRet.SetParam(objValue);
        }

        /// <summary>
        /// Create memory information about acces parameters
        /// </summary>
        /// <returns>Memory information</returns>
        private void CreateMemoryAccessEX20(LxDevice deviceRet)
        {
            // settings network parameters
            deviceRet.SetParam(new SERVER(txtAccIPEX20.Text));
            // The port is passed as raw text. The SMS server number is written empty because this
            // path reads no phone number field.
            deviceRet.SetParam(new PORT_NUMBER(txtAccServerPortEX20.Text));
            deviceRet.SetParam(new SMS(""));

            // With DHCP checked, the APN, UN and PW slots receive fixed address-style strings.
            // Otherwise the address, mask and gateway boxes go into those same slots, so on this
            // path these parameters carry addressing data rather than GPRS credentials.
            if (rbtAccDHCPEX20.Checked)
            {
                deviceRet.SetParam(new APN("0.0.0.0"));
                deviceRet.SetParam(new UN("255.255.255.0"));
                deviceRet.SetParam(new PW("0.0.0.0"));
            }
            else
            {
                deviceRet.SetParam(new APN(txtAccAddressEX20.Text));
                deviceRet.SetParam(new UN(txtAccMaskEX20.Text));
                deviceRet.SetParam(new PW(txtAccGateEX20.Text));
            }

            // setting device passwords
            deviceRet.SetParam(new SERVICE_CODE(CheckAC(txtAccServiceCodeEX20.Text)));
            // Only the service code goes through CheckAC and gets a default; an empty installer
            // code stays empty, and the PIN is always written empty.
            deviceRet.SetParam(new SERVICE_CODE_INSTALLER(txtAccServiceCodeInstallerEX20.Text));
            deviceRet.SetParam(new PIN_CODE(""));

            // The connection delay is entered in seconds and converted; the SMS mode delay is
            // fixed at zero.
            deviceRet.SetParam(new CONNECTION_DELAY(Functions.SecondToTenMiliSecond(nudAccTimeModeEX20.Value)));
            deviceRet.SetParam(new SMSMODE_DELAY(0));

            // Only the network test period comes from the form; the SMS test period is fixed at
            // zero.
            deviceRet.SetParam(new GPRS_TEST_PERIOD(Functions.SecondToTenMiliSecond(nudAccTestNetEX20.Value)));
            deviceRet.SetParam(new SMS_TEST_PERIOD(0));

            #region Second connect type
            // The secondary block is filled only when a non-blank secondary IP is entered.
            // Otherwise every secondary value is written as empty or zero, and so is the primary
            // CONNECTION_REPEATS, so repeat counts exist only alongside a secondary server.
            if (txtAccIPSecEX20.Text.Trim().Length > 0)
            {
                deviceRet.SetParam(new SERVER_SECONDARY(txtAccIPSecEX20.Text));
                deviceRet.SetParam(new PORT_NUMBER_SECONDARY(txtAccServerPortSecEX20.Text));
                deviceRet.SetParam(new CONNECTION_DELAY_SECONDARY(Functions.SecondToTenMiliSecond(nudAccTimeModeSecEX20.Value)));
                deviceRet.SetParam(new CONNECTION_REPEATS((uint)nudAccIPRepeatEX20.Value));
                deviceRet.SetParam(new CONNECTION_REPEATS_SECONDARY((uint)nudAccIPRepeatSecEX20.Value));
                // EX20 always writes the disconnect timeout from its field; the LX and CPX
                // variants gate it with a check box.
                deviceRet.SetParam(new DISCONNECT_TIMEOUT_SECONDARY(Functions.SecondToTenMiliSecond(nudDisconnectSecAfterEX20.Value)));
            }
            else
            {
                deviceRet.SetParam(new SERVER_SECONDARY(""));
                deviceRet.SetParam(new PORT_NUMBER_SECONDARY(""));
                deviceRet.SetParam(new CONNECTION_DELAY_SECONDARY(0));
                deviceRet.SetParam(new CONNECTION_REPEATS(0));
                deviceRet.SetParam(new CONNECTION_REPEATS_SECONDARY(0));
                deviceRet.SetParam(new DISCONNECT_TIMEOUT_SECONDARY(0));
            }
            #endregion
        }

        /// <summary>
        /// Create memory information about acces parameters
        /// </summary>
        /// <returns>Memory information</returns>
        private void CreateMemoryAccessLX(LxDevice deviceRet)
        {
            // settings network parameters
            deviceRet.SetParam(new SERVER(txtAccIP.Text));
            // Unlike EX20, every network field here is copied straight from its own text box,
            // including the SMS server number and both DNS entries.
            deviceRet.SetParam(new PORT_NUMBER(txtAccServerPort.Text));
            deviceRet.SetParam(new SMS(txtAccServerPhoneNumber.Text));
            deviceRet.SetParam(new APN(txtAccAPN.Text));
            deviceRet.SetParam(new UN(txtAccUserID.Text));
            deviceRet.SetParam(new PW(txtAccUserPassword.Text));
            deviceRet.SetParam(new DNS0(txtAccDNS1.Text));
            deviceRet.SetParam(new DNS1(txtAccDNS2.Text));

            // setting device passwords
            deviceRet.SetParam(new SERVICE_CODE(CheckAC(txtAccServiceCode.Text)));
            // The installer code and PIN are written as typed; only the service code is defaulted
            // through CheckAC.
            deviceRet.SetParam(new SERVICE_CODE_INSTALLER(txtAccServiceCodeInstaller.Text));
            deviceRet.SetParam(new PIN_CODE(txtAccPIN.Text));

            deviceRet.SetParam(new CONNECTION_DELAY(Functions.SecondToTenMiliSecond(nudAccSMSTimeMode.Value)));
            // SMSMODE_DELAY takes the plain count from nudAccSMSCountMode, cast to uint with no
            // time conversion.
            deviceRet.SetParam(new SMSMODE_DELAY((uint)nudAccSMSCountMode.Value));

            deviceRet.SetParam(new GPRS_TEST_PERIOD(Functions.SecondToTenMiliSecond(nudAccTestGPRS.Value)));
            // The GPRS test period is converted from seconds and the SMS test period from minutes,
            // matching the units of their fields.
            deviceRet.SetParam(new SMS_TEST_PERIOD(Functions.MinutesToTenMiliSecond(nudAccTestSMS.Value)));

            #region Second connect type
            // Same rule as EX20: without a non-blank secondary IP, all secondary values and the
            // primary repeat count are written as empty or zero.
            if (txtAccIPSec.Text.Trim().Length > 0)
            {
                deviceRet.SetParam(new SERVER_SECONDARY(txtAccIPSec.Text));
                deviceRet.SetParam(new PORT_NUMBER_SECONDARY(txtAccServerPortSec.Text));
                deviceRet.SetParam(new CONNECTION_DELAY_SECONDARY(Functions.SecondToTenMiliSecond(nudAccSMSTimeModeSec.Value)));
                deviceRet.SetParam(new CONNECTION_REPEATS((uint)nudAccConnAtempts.Value));
                deviceRet.SetParam(new CONNECTION_REPEATS_SECONDARY((uint)nudAccConnAtemptsSec.Value));

                // With the check box cleared, zero is still passed through the conversion, so the
                // parameter is always written.
                if (chkDisconnectSecAfter.Checked)
                    deviceRet.SetParam(new DISCONNECT_TIMEOUT_SECONDARY(Functions.SecondToTenMiliSecond(nudDisconnectSecAfter.Value)));
                else
                    deviceRet.SetParam(new DISCONNECT_TIMEOUT_SECONDARY(Functions.SecondToTenMiliSecond(0)));
            }
            else
            {
                deviceRet.SetParam(new SERVER_SECONDARY(""));
                deviceRet.SetParam(new PORT_NUMBER_SECONDARY(""));
                deviceRet.SetParam(new CONNECTION_DELAY_SECONDARY(0));
                deviceRet.SetParam(new CONNECTION_REPEATS(0));
                deviceRet.SetParam(new CONNECTION_REPEATS_SECONDARY(0));
                deviceRet.SetParam(new DISCONNECT_TIMEOUT_SECONDARY(0));
            }
            #endregion
        }

        /// <summary>
        /// Create memory information about acces parameters
        /// </summary>
        /// <returns>Memory information</returns>
        private void CreateMemoryAccessCPX(Device deviceRet)
        {
            // settings network parameters
            deviceRet.SetParam(new CPX_SERVER(txtAccIP.Text));
            // Reads the same controls as the LX variant but writes CPX_ types, with SECONDARY0
            // types for the backup server. Any change to the LX field mapping likely needs the
            // same change here.
            deviceRet.SetParam(new CPX_PORT_NUMBER(txtAccServerPort.Text));
            deviceRet.SetParam(new CPX_SMS_SERVER(txtAccServerPhoneNumber.Text));
            deviceRet.SetParam(new CPX_APN(txtAccAPN.Text));
            deviceRet.SetParam(new CPX_UN(txtAccUserID.Text));
            deviceRet.SetParam(new CPX_PW(txtAccUserPassword.Text));
            deviceRet.SetParam(new CPX_DNS0(txtAccDNS1.Text));
            deviceRet.SetParam(new CPX_DNS1(txtAccDNS2.Text));

            // setting device passwords
            deviceRet.SetParam(new CPX_SERVICE_CODE(CheckAC(txtAccServiceCode.Text)));
            deviceRet.SetParam(new CPX_INSTALLER_CODE(txtAccServiceCodeInstaller.Text));
            deviceRet.SetParam(new CPX_PIN_CODE(txtAccPIN.Text));

            deviceRet.SetParam(new CPX_CONNECTION_DELAY(Functions.SecondToTenMiliSecond(nudAccSMSTimeMode.Value)));
            deviceRet.SetParam(new CPX_SMSMODE_DELAY((uint)nudAccSMSCountMode.Value));

            deviceRet.SetParam(new CPX_GPRS_TEST_PERIOD(Functions.SecondToTenMiliSecond(nudAccTestGPRS.Value)));
            deviceRet.SetParam(new CPX_SMS_TEST_PERIOD(Functions.MinutesToTenMiliSecond(nudAccTestSMS.Value)));

            #region Second connect type
            if (txtAccIPSec.Text.Trim().Length > 0)
            {
                // The backup server values go into the SECONDARY0 parameters; no other secondary
                // slot is written here.
                deviceRet.SetParam(new CPX_SERVER_SECONDARY0(txtAccIPSec.Text));
                deviceRet.SetParam(new CPX_PORT_NUMBER_SECONDARY0(txtAccServerPortSec.Text));
                deviceRet.SetParam(new CPX_CONNECTION_DELAY_SECONDARY0(Functions.SecondToTenMiliSecond(nudAccSMSTimeModeSec.Value)));
                deviceRet.SetParam(new CPX_CONNECTION_RPT((uint)nudAccConnAtempts.Value));
                deviceRet.SetParam(new CPX_CONNECTION_RPT_SECONDARY0((uint)nudAccConnAtemptsSec.Value));

                if (chkDisconnectSecAfter.Checked)
                    deviceRet.SetParam(new CPX_IP_DISCONNECT_TIMEOUT_SECONDARY0(Functions.SecondToTenMiliSecond(nudDisconnectSecAfter.Value)));
                else
                    deviceRet.SetParam(new CPX_IP_DISCONNECT_TIMEOUT_SECONDARY0(Functions.SecondToTenMiliSecond(0)));
            }
            else
            {
                deviceRet.SetParam(new CPX_SERVER_SECONDARY0(""));
                deviceRet.SetParam(new CPX_PORT_NUMBER_SECONDARY0(""));
                deviceRet.SetParam(new CPX_CONNECTION_DELAY_SECONDARY0(0));
                deviceRet.SetParam(new CPX_CONNECTION_RPT(0));
                deviceRet.SetParam(new CPX_CONNECTION_RPT_SECONDARY0(0));
                deviceRet.SetParam(new CPX_IP_DISCONNECT_TIMEOUT_SECONDARY0(0));
            }
            #endregion
        }

        /// <summary>
        /// Support numbers SMS is prepared from all names phone numbers.
        /// </summary>
        private System.Collections.ICollection PrepareSMSForwardNumbers(bool isLxDevice)
        {
            // The Hashtable is keyed by number, so duplicates collapse to one entry. The returned
            // Keys collection follows hash order, not list order, and a null entry would make
            // Contains throw.
            System.Collections.Hashtable collectedAllPhoneNumbers = new System.Collections.Hashtable();

            // For LX devices with _isSMSExtOn, only the first element of each pair is collected;
            // otherwise both are. For example, pairs {A,B} and {A,C} give A alone in the first
            // branch and A, B, C in the second.
            if (isLxDevice && _appSettings._isSMSExtOn)
            {
                foreach (string[] phone in _lxConfiguration.PhoneNumberSMSForward)
                {
                    if (!collectedAllPhoneNumbers.Contains(phone[0]))
                        collectedAllPhoneNumbers.Add(phone[0], phone[0]);
                }
            }
            else
            {
                foreach (string[] phone in _lxConfiguration.PhoneNumberSMSForward)
                {
                    if (!collectedAllPhoneNumbers.Contains(phone[0]))
                        collectedAllPhoneNumbers.Add(phone[0], phone[0]);

                    if (!collectedAllPhoneNumbers.Contains(phone[1]))
                        collectedAllPhoneNumbers.Add(phone[1], phone[1]);
                }
            }
            return collectedAllPhoneNumbers.Keys;
        }

        /// <summary>
        /// Create all status SMS messages.
        /// </summary>
        private List<string> PrepareSMSStatuses(List<string> arySMSMessage, UInt16[] arySMSStatus)
        {
            // Cells 3 and 4 of each row hold the integer offsets in arySMSStatus for the on and
            // off texts in cells 1 and 2. The unboxing cast to int throws if a cell holds anything
            // other than a boxed int.
            foreach (DataGridViewRow row in dgvSMSStatus.Rows)
            {
                int offON = (int)row.Cells[3].Value;
                int offOFF = (int)row.Cells[4].Value;

                // Each text is added to or found in arySMSMessage, and its index is stored at the
                // row's offset. The same list object passed in is returned, now extended.
                arySMSStatus[offON] = SMSStatusCreator(arySMSMessage, (string)row.Cells[1].FormattedValue);
                arySMSStatus[offOFF] = SMSStatusCreator(arySMSMessage, (string)row.Cells[2].FormattedValue);
            }

            return arySMSMessage;
        }

        /// <summary>
        /// Create SMS notifications UDP messages for all phone numbers.
        /// </summary>
        private void PrepareSMSNotifications(System.Collections.ArrayList convTable, bool processAux2, List<PhoneNumberNamePair> SMSNumbers, List<string> SMSMessages, List<s_pair>[] SMSNumberMessage, List<s_pair> SMSTestMessage)
        {
            foreach (event_info _event in convTable)
            {
                // Events not shown on the SMS page are skipped, and Aux2 output events are skipped
                // too unless processAux2 is true.
                if (!_event.showOnSMSEvents())
                    continue;

                if (!processAux2 && _event.IsOutputAux2Event())
                    continue;

                // Equal on and off ids mark the test event, which fills SMSTestMessage instead of
                // the per-event lists.
                if (_event.evt_id_off == _event.evt_id_on)
                {
                    #region Create main test message
                    UInt16 idx = 0;

                    // idx counts every number in SMSNumbers, enabled or not, so each pair records
                    // the number's position in the list. For example, with three numbers and only
                    // the third enabled, the pair gets idx 2.
                    foreach (PhoneNumberNamePair phone in SMSNumbers)
                    {
                        if (_lxConfiguration.smsNotifications.getNotificationEnabledForNumber(SMS_NOTIFY_EXTRA_INFO.TEST_ACTIVE, phone.Number, -1))
                        {
                            string msg = _lxConfiguration.smsNotifications.getNotificationTextForNumber(SMS_NOTIFY_EXTRA_INFO.TEST_ACTIVE, phone.Number, -1);
                            // InsertTextToArray returns the message's index in SMSMessages, and
                            // that index is narrowed to UInt16 for the pair.
                            s_pair pair = new Memory.s_pair(idx, (UInt16)Functions.InsertTextToArray(SMSMessages, msg));
                            SMSTestMessage.Add(pair);
                        }
                        idx += 1;
                    }
                    #endregion
                }
                else
                {
                    #region Create main special messages with short message link
                    // The event ids index SMSNumberMessage directly, so the array must be longer
                    // than the largest id. The notification lookups use id / 2 with integer
                    // division; for example, id 7 looks up 3.
                    int offON = _event.evt_id_on;
                    int offOFF = _event.evt_id_off;

                    UInt16 idx = 0;

                    foreach (PhoneNumberNamePair phone in SMSNumbers)
                    {
                        // The on and off messages are checked separately, so a number can receive
                        // only one of them for an event.
                        if (_lxConfiguration.smsNotifications.getNotificationEnabledForNumber(SMS_NOTIFY_EXTRA_INFO.ACTIVE, phone.Number, offON / 2))
                        {
                            string msgOn = _lxConfiguration.smsNotifications.getNotificationTextForNumber(SMS_NOTIFY_EXTRA_INFO.ACTIVE, phone.Number, offON / 2);
                            s_pair pairON = new Memory.s_pair(idx, (UInt16)Functions.InsertTextToArray(SMSMessages, msgOn));
                            SMSNumberMessage[offON].Add(pairON);
                        }

                        if (_lxConfiguration.smsNotifications.getNotificationEnabledForNumber(SMS_NOTIFY_EXTRA_INFO.NON_ACTIVE, phone.Number, offOFF / 2))
                        {
                            string msgOff = _lxConfiguration.smsNotifications.getNotificationTextForNumber(SMS_NOTIFY_EXTRA_INFO.NON_ACTIVE, phone.Number, offOFF / 2);
                            s_pair pairOFF = new Memory.s_pair(idx, (UInt16)Functions.InsertTextToArray(SMSMessages, msgOff));
                            SMSNumberMessage[offOFF].Add(pairOFF);
                        }
                        idx += 1;
                    }
                    #endregion
                }
            }
        }

        /// <summary>
        /// Check AC value, if it is empty return 1111.
        /// </summary>
        private string CheckAC(string strAC)
        {
            // Surrounding spaces are removed first, so a code of only spaces also falls back to
            // "1111".
            strAC = strAC.Trim();
            if (strAC.Length == 0)
                return "1111";

            return strAC;
        }

        /// <summary>
        /// Read state of options check box to integer for watchdog settings
        /// </summary>
        /// <returns>integer with calulated state of options</returns>
        private UInt32 WatchDogOption(bool bResetModem, bool bResetDevice, bool bOnSabotaz, bool bOnDodatkowe1, bool bOnDodatkowe2,
            bool bOnSabotazImm, bool bOnDodatkowe1Imm, bool bOnDodatkowe2Imm, bool isEpx)
        {
            // Bits 31 and 30 (reset modem and device) and bits 0 to 2 (bOnSabotaz, bOnDodatkowe1,
            // bOnDodatkowe2) are set only for non-EPX devices. Bits 8 to 10 for the Imm flags are
            // always honoured. For example, isEpx with every flag true gives 0x00000700.
            UInt32 ulRetValue = 0;
            if (!isEpx)
            {
                ulRetValue |= (UInt32)(bResetModem ? 0x80000000 : 0);
                ulRetValue |= (UInt32)(bResetDevice ? 0x40000000 : 0);
                ulRetValue |= (UInt32)(bOnSabotaz ? 0x00000001 : 0);
                ulRetValue |= (UInt32)(bOnDodatkowe1 ? 0x00000002 : 0);
                ulRetValue |= (UInt32)(bOnDodatkowe2 ? 0x00000004 : 0);
            }

            ulRetValue |= (UInt32)(bOnSabotazImm ? 0x00000100 : 0);
            ulRetValue |= (UInt32)(bOnDodatkowe1Imm ? 0x00000200 : 0);
            ulRetValue |= (UInt32)(bOnDodatkowe2Imm ? 0x00000400 : 0);
            return ulRetValue;
        }

        /// <summary>
        /// Read state of options check box to integer for watchdog settings for Active Guard
        /// </summary>
        /// <returns>integer with calulated state of options</returns>
        private UInt32 WatchDogOption_ActiveGuard(bool bResetModem, bool bResetDevice)
        {
            // Only the two reset bits are packed here, using the same positions as WatchDogOption.
            UInt32 ulRetValue = 0;

            ulRetValue |= (UInt32)(bResetModem ? 0x80000000 : 0);
            ulRetValue |= (UInt32)(bResetDevice ? 0x40000000 : 0);
            return ulRetValue;
        }

        /// <summary>
        /// The reset options are radio buttons here and follow bits 31 and 30. All six other boxes
        /// are cleared whatever iValue holds.
        /// </summary>
        private void WatchDogOptionToGUI_CPX(
            RadioButton chkResetModem, RadioButton chkResetDevice,
            CheckBox chkOnSabotaz, CheckBox chkOnDodatkowe1, CheckBox chkOnDodatkowe2,
            CheckBox chkOnSabotazImm, CheckBox chkOnDodatkowe1Imm, CheckBox chkOnDodatkowe2Imm,
            UInt32 iValue)
        {
            chkResetModem.Checked = (iValue & 0x80000000) == 0x80000000;
            chkResetDevice.Checked = (iValue & 0x40000000) == 0x40000000;

            chkOnSabotaz.Checked = false;
            chkOnDodatkowe1.Checked = false;
            chkOnDodatkowe2.Checked = false;

            chkOnSabotazImm.Checked = false;
            chkOnDodatkowe1Imm.Checked = false;
            chkOnDodatkowe2Imm.Checked = false;
        }
        
        /// <summary>
        /// Set state of watchdog options check box from UInt32 memory value
        /// </summary>
        /// <param name="iValue">memory value to store</param>
        private void WatchDogOptionToGUI(
            CheckBox chkResetModem, CheckBox chkResetDevice,
            CheckBox chkOnSabotaz, CheckBox chkOnDodatkowe1, CheckBox chkOnDodatkowe2,
            CheckBox chkOnSabotazImm, CheckBox chkOnDodatkowe1Imm, CheckBox chkOnDodatkowe2Imm,
            UInt32 iValue, bool isEpx)
        {
            // Reading mirrors WatchDogOption. For EPX the first five controls are left as they
            // were, not cleared, and the Imm boxes always follow bits 8 to 10.
            if (!isEpx)
            {
                chkResetModem.Checked = (iValue & 0x80000000) == 0x80000000;
                chkResetDevice.Checked = (iValue & 0x40000000) == 0x40000000;

                chkOnSabotaz.Checked = (iValue & 0x00000001) == 0x00000001;
                chkOnDodatkowe1.Checked = (iValue & 0x00000002) == 0x00000002;
                chkOnDodatkowe2.Checked = (iValue & 0x00000004) == 0x00000004;

            }

            chkOnSabotazImm.Checked = (iValue & 0x00000100) == 0x00000100;
            chkOnDodatkowe1Imm.Checked = (iValue & 0x00000200) == 0x00000200;
            chkOnDodatkowe2Imm.Checked = (iValue & 0x00000400) == 0x00000400;
            
        }

        /// <summary>
        /// Read state of options check box to byte
        /// </summary>
        /// <returns>byte with calculated state of options</returns>
        private byte EventOptMask(bool bGPRS, bool bSMS, bool skipInitialState)
        {
            // For example, GPRS and skip-initial-state with SMS off give 0x81.
            byte aRet = 0;
            /*
             Mask	Description
             -----------
             0x01	either - IP or Tel - number is selected
             0x02	SMS is selected for this notification
             0x80   Skip initial state notification event
             */
            aRet |= (byte)(bGPRS ? 0x01 : 0);
            aRet |= (byte)(bSMS ? 0x02 : 0);
            aRet |= (byte)(skipInitialState ? 0x80 : 0);
            return aRet;
        }

        /// <summary>
        /// Set state of event options check box from byte value
        /// </summary>
        /// <param name="bValue">byte value</param>
        private void EventOptSetBoolFromMask(ref CheckBox chkGPRS, ref CheckBox chkSMS, ref CheckBox chkSkipInitialState, byte bValue)
        {
            /*
             Mask	Description
             -----------
             0x01	either - IP or Tel - number is selected
             0x02	SMS is selected for this notification
             0x80   Skip initial state notification event
             */

            chkGPRS.Checked = (bValue & 0x01) == 0x01;
            chkSMS.Checked = (bValue & 0x02) == 0x02;
            chkSkipInitialState.Checked = (bValue & 0x80) == 0x80;
        }

        /// <summary>
        /// Decodes the same three bits as the overload above; the grid argument is not read by this
        /// body.
        /// </summary>
        private void EventOptSetBoolFromMask(DataGridView dgv, CheckBox chkGPRS, ref CheckBox chkSMS, ref CheckBox chkSkipInitialState, byte bValue)
        {
            /*
             Mask	Description
             -----------
             0x01	either - IP or Tel - number is selected
             0x02	SMS is selected for this notification
             0x80   Skip initial state notification event
             */

            chkGPRS.Checked = (bValue & 0x01) == 0x01;
            chkSMS.Checked = (bValue & 0x02) == 0x02;
            chkSkipInitialState.Checked = (bValue & 0x80) == 0x80;
        }

        /// <summary>
        /// Create the offset of SMS statuses.
        /// </summary>
        private UInt16 SMSStatusCreator(List<string> arySMSMessage, string str)
        {
            // The text is trimmed before lookup, so texts that differ only in outer spaces share
            // one index. An index above 65535 would wrap under the default unchecked conversion.
            return (UInt16)Functions.InsertTextToArray(arySMSMessage, str.Trim());
        }
        /// <summary>
        /// Calculates mask for *when* settings for output events bit-by-bit.
        /// </summary>
        /// <param name="iSelectedIndex">Selected index from the combo list.</param>
        /// <param name="when_in">Reference to bit-flag for *when* event is active.</param>
        /// <param name="when_No">Reference to bit-flag for *when* event is unactive.</param>
        /// <param name="iBitOffset">Offset for n-th output event.</param>
        private void SetMaskWhen(int iSelectedIndex, ref int when_in, ref int when_No, int iBitOffset)
        {
            // Bits are only ORed in, never cleared, so a bit set earlier for the same offset stays
            // set. For example, offset 3 with index 2 adds 0x08 to both masks. An index outside 0
            // to 3 changes nothing, like "Don't change".
            switch (iSelectedIndex)
            {
                case 0:     //Don't activate
                    when_No = (when_No | (1 << iBitOffset));
                    break;
                case 1:     //Don't change
                    break;
                case 2:     //Combined
                    when_in = (when_in | (1 << iBitOffset));
                    when_No = (when_No | (1 << iBitOffset));
                    break;
                case 3:     //Active (high)
                    when_in = (when_in | (1 << iBitOffset));
                    break;
            }
        }

        /// <summary>
        /// This inverts SetMaskWhen for one offset. For example, when_in 0x08 and when_No 0 at
        /// offset 3 give 3; neither bit set gives 1.
        /// </summary>
        private int GetSelectedIndexFromMask(int when_in, int when_No, int iBitOffset)
        {
            int mask = (1 << iBitOffset);

            bool isWhenActiveSelected = (when_in & mask) == mask;
            bool isWhenNoNonActiveSelected = (when_No & mask) == mask;

            if (!isWhenActiveSelected && isWhenNoNonActiveSelected)
                return 0; //Don't activate

            if (isWhenActiveSelected && isWhenNoNonActiveSelected)
                return 2; //Combined

            if (isWhenActiveSelected && !isWhenNoNonActiveSelected)
                return 3; //Active (high)

            return 1; //Don't change
        }
        #endregion

        #region Connection settings actions

        /// <summary>
        /// Choose connection settings
        /// </summary>
        /// <param name="sender">send object</param>
        /// <param name="e">command message</param>
        private void ActionConnectionConfiguration(object sender, EventArgs e)
        {
            // The dialog gets _appSettings by reference and may change its connection list. The
            // later refresh runs only when it reports a new list.
            frmDefineConnection objForm = new frmDefineConnection();
            objForm.Init(this);
            objForm.SetConnection(ref _appSettings);
            objForm.ShowDialog();

            if (objForm.IsNewConnectionList() == true)
            {
                // The firmware port list is rebuilt first, and the settings are saved before the
                // monitor's list is touched.
                Functions.PopulateConnection(
                    _appSettings.Connection, null,
                    ref cboFirmChoosePort);

                SaveApplicationSettings();

                ComboBox cmb = null;

                // The monitor's port combo is refreshed only when a monitor exists and its combo
                // is enabled.
                if (currentDeviceMonitor != null)
                    cmb = currentDeviceMonitor.getPortGroupBox().cmbPorts;

                if (cmb != null && cmb.Enabled)
                {
                    object oldSelectedItem = cmb.SelectedItem;

                    Functions.PopulateConnection(_appSettings.Connection, null, ref cmb, false, true, false);

                    // The previous port is reselected only if it is still in the new list;
                    // otherwise the combo keeps whatever PopulateConnection selected.
                    if (oldSelectedItem != null && cmb.Items.Contains(oldSelectedItem))
                        cmb.SelectedItem = oldSelectedItem;
                }
            }
        }
        #endregion

        #region macro actions
        /// <summary>
        /// Show program about box, with information about supports IO devices and ver.Appl.
        /// </summary>
        /// <param name="sender">send object</param>
        /// <param name="e">command message</param>
        private void ActionHelpAbout(object sender, EventArgs e)
        {
            // The dialog is modal; it receives this form and the current culture through Init.
            frmHelp h = new frmHelp();
            h.Init(this, GetCultureInfo());
            h.ShowDialog();
        }

        /// <summary>The device models of the File > New menu, one a line, for the about box.</summary>
        internal string SupportedDevicesText()
        {
            // Each item is followed by a line break, including the last. A File > New menu with no
            // items gives an empty string.
            string text = "";
            foreach (ToolStripItem item in mFileNew.DropDownItems)
                text += item.Text + Environment.NewLine;
            return text;
        }

        /// <summary>
        /// Close config software
        /// </summary>
        /// <param name="sender">send object</param>
        /// <param name="e">command message</param>
        private void ActionClose(object sender, EventArgs e)
        {
            // Close raises FormClosing below, which can still cancel the exit.
            Close();
        }
        #endregion

        #region on close lx configurator
        private void frmProgLX_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Confirmation is asked only when _bAskForClose is set. Answering No returns before
            // any shutdown step, so nothing is stopped.
            if (_bAskForClose)
            {
                DialogResult res = MessageBox.Show(ResourceConstans.LANG_STR_EXIT_MSG, ResourceConstans.LANG_STR_EXIT_TITLE,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);

                if (DialogResult.No == res)
                {
                    e.Cancel = true;
                    return;
                }
            }

            e.Cancel = false;

            // Both flags are raised before any worker is stopped or closed.
            _isClosing = true;
            _bTerminate = true;

            // A running device monitor is stopped so its port is closed and its receiver thread ends.
            if (isConnectedWithDevice())
                currentDeviceMonitor.StartStop(true);

            // Each remaining resource is checked for null before shutdown, so closing works
            // whichever of them were ever started.
            if (_modem != null)
                _modem.terminate();

            // The server is terminated and its reference dropped, then its thread is aborted only
            // if it is still running.
            if (_tcpServer != null)
            {
                _tcpServer.Terminate();
                _tcpServer = null;
            }
            if (_thread_tcpserver != null && this._thread_tcpserver.IsAlive)
            {
                _thread_tcpserver.Abort();
                this._thread_tcpserver = null;
            }

            // The port is closed only when open, then disposed and cleared so no later code uses a
            // disposed port.
            if (serialPortDeviceMonitor != null)
            {
                if (serialPortDeviceMonitor.IsOpen)
                {
                    serialPortDeviceMonitor.Close();
                }

                serialPortDeviceMonitor.Dispose();
                serialPortDeviceMonitor = null;
            }
            cleanUpSOLTAZOConn();

            // The custom modem connection is closed at once and its reference cleared.
            if (_modemDevCust != null)
            {
                _modemDevCust.closeImmediately();
                _modemDevCust = null;
            }

            // Save application data
            SaveApplicationSettings();
        }
        #endregion

        #region Binary
        /// <summary>
        /// History is saved first, then the binary settings. _appSettings is passed by reference,
        /// so SaveSettingsBinary may replace it. This runs both on close and after the connection
        /// list changes.
        /// </summary>
        internal void SaveApplicationSettings()
        {
            this.SaveAllHistory();
            SaveSettingsBinary(ref _appSettings);
        }

        #endregion
    }
}
