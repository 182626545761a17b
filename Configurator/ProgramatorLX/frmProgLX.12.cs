/*
 * Reads configuration parameters from an LxDevice and copies them into the form's controls. It
 * covers three areas: the phone-line settings of one device family, the gateway variant with its
 * LX20G-suffixed controls, and the SMS, modem and GSM number restrictions. Each parameter is built
 * with a zero or empty default and filled by device.GetParam, which returns whether the read
 * worked. Most controls change only on a successful read, so a failed read leaves whatever the
 * form already showed. The restriction code also rewrites the phone lists held in _lxConfiguration
 * and checks _currentDeviceType, and DecodeInputType_LX2N turns three bit states into a short text
 * label.
 */
using System;
using System.Data;
using System.Drawing.Drawing2D;
using System.Text;
using System.Windows.Forms;
using System.IO.Ports;

using ZedGraph;

using ProgramatorLX.Settings;
using ProgramatorLX.Common;
using Memory;

namespace ProgramatorLX
{
    public partial class frmProgLX : Form
    {
        /// <summary>
        /// Tests the same mask bit in the plain value, the EOL value and the DEOL value, then maps
        /// the three results to a label string, returned as object. Only six of the eight
        /// combinations have a label. When the DEOL bit is set but the EOL bit is clear, no branch
        /// matches and null is returned. Example: the bit set in iValue and iEol but clear in iDEol
        /// gives "EOL-NO".
        /// </summary>
        private object DecodeInputType_LX2N(uint mask, uint iValue, uint iEol, uint iDEol)
        {
            var bValue = IfMaskTrueThenSetTrue(iValue, mask);
            var bEol = IfMaskTrueThenSetTrue(iEol, mask);
            var bDEol = IfMaskTrueThenSetTrue(iDEol, mask);

            // Each test names all three flags, so the branches cannot overlap and their order does
            // not change the result.
            if (bValue && !bEol && !bDEol)
                return "NO";
            if (!bValue && !bEol && !bDEol)
                return "NC";
            if (bValue && bEol && !bDEol)
                return "EOL-NO";
            if (!bValue && bEol && !bDEol)
                return "EOL-NC";
            if (bValue && bEol && bDEol)
                return "DEOL-NO";
            if (!bValue && bEol && bDEol)
                return "DEOL-NC";

            return null;
        }

        /// <summary>
        /// Fills the phone-line tab for the non-gateway devices. It covers external line options,
        /// timeouts, dial tone, the two report phone numbers with their protocol and acknowledge
        /// settings, and the off-hook detect delay.
        /// </summary>
        private void PopulateGUI_PSTN(LxDevice device)
        {
            PSTN_OPTIONS pstnOptions = new PSTN_OPTIONS(0);
            if (device.GetParam(pstnOptions))
            {
                // Both checkboxes come from the same PSTN_OPTIONS word, tested with a different
                // mask for each.
                chkPhoneLineUseExtLine.Checked = IfMaskTrueThenSetTrue(pstnOptions.Get(), PSTN_OPTIONS.USE_EXT_LINE);
                chkDiscExtPhoneLineWhenSrvConnected.Checked = IfMaskTrueThenSetTrue(pstnOptions.Get(), PSTN_OPTIONS.PSTN_DISABLE_EXT_WHEN_SERVER);
            }

            PSTN_EXT_FAILURE_TIMEOUT pstnMonitExtVolLevelTime = new PSTN_EXT_FAILURE_TIMEOUT(0);
            // The value is read here only to test it against zero. The helper is then given a
            // fresh PSTN_EXT_FAILURE_TIMEOUT and reads the device again itself. A zero or failed
            // read unchecks the monitor box and leaves the numeric control unchanged.
            if (device.GetParam(pstnMonitExtVolLevelTime) && pstnMonitExtVolLevelTime.Get() != 0)
            {
                chkPhoneLineMonitExtVolLevel.Checked = true;
                PopulateGUI_setNumericUpDownValue_TimeMS2S(device, new PSTN_EXT_FAILURE_TIMEOUT(0), nudPhoneLineMinExtVolTime);
            }
            else
            {
                chkPhoneLineMonitExtVolLevel.Checked = false;
            }

            PSTN_OFFHOOK_TIMEOUT pstnReportOffhookTimeout = new PSTN_OFFHOOK_TIMEOUT(0);
            // Unlike the block above, this has no else branch. A zero or failed read leaves the
            // checkbox in its current state rather than clearing it.
            if (device.GetParam(pstnReportOffhookTimeout) && pstnReportOffhookTimeout.Get() != 0)
            {
                chkPhoneLineReportOffhookTimeout.Checked = true;
                PopulateGUI_setNumericUpDownValue_TimeMS2S(device, new PSTN_OFFHOOK_TIMEOUT(0), nudPhoneLineReportOffhookTimeout);
            }

            PSTN_OFFHOOK_IDLE_TIMEOUT pstnReportOffhookIdle = new PSTN_OFFHOOK_IDLE_TIMEOUT(0);
            if (device.GetParam(pstnReportOffhookIdle) && pstnReportOffhookIdle.Get() != 0)
            {
                chkPhoneLineReportOffhookIdle.Checked = true;
                PopulateGUI_setNumericUpDownValue_TimeMS2S(device, new PSTN_OFFHOOK_IDLE_TIMEOUT(0), nudPhoneLineReportOffhookIdle);
            }

            // PSTN_DIALTONE_FREQUENCY

            PSTN_DIALTONE_FREQUENCY pstnDialtone = new PSTN_DIALTONE_FREQUENCY(0);
            // A nonzero dial tone frequency is written as decimal text into the combo's Text. This
            // does not select an item, so a frequency that is not in the list still appears.
            if (device.GetParam(pstnDialtone) && pstnDialtone.Get() != 0)
            {
                chkPhoneLineGenDialtone.Checked = true;
                cmbPhoneLineGenDialtone.Text = pstnDialtone.Get().ToString();
            }

            // The number must be loaded before the next test, because that test reads the text box
            // to decide whether phone 1's details apply.
            PopulateGUI_setTxtBoxValue(device, new PSTN_NUM0(""), txtPhone1DTMFNumber);

            // A number that is empty or only spaces skips all of phone 1's details. The delay,
            // protocol and acknowledge controls then keep their previous values.
            if (txtPhone1DTMFNumber.Text.Trim().Length > 0)
            {
                PopulateGUI_setNumericUpDownValue_TimeMS2SDECIMAL(device, new PSTN_HANDSHAKE_DELAY0(0), nudPhone1AckDelay);

                PSTN_PROTOCOL0 pstnProtocol = new PSTN_PROTOCOL0(0);
                if (device.GetParam(pstnProtocol))
                {
                    int value = pstnProtocol.Get();
                    // The loop does not stop at the first match, so if several items share a
                    // Value, the last one is selected. If none match, the selection is unchanged.
                    foreach (PstnProtocolType type in cmbPhone1Protocol.Items)
                    {
                        if (type.Value == value) cmbPhone1Protocol.SelectedItem = type;
                    }
                }

                PSTN_TELNUM_OPTIONS0 pstnPhone1Options = new PSTN_TELNUM_OPTIONS0(0);
                if (device.GetParam(pstnPhone1Options))
                {
                    uint val = pstnPhone1Options.Get();
                    // Bits 0x2, 0x4 and 0x8 each drive one checkbox, but only while that checkbox
                    // is enabled. A disabled checkbox is forced unchecked whatever its bit holds.
                    chkPhone1DontCheckCRC.Checked = chkPhone1DontCheckCRC.Enabled && (val & 0x0002) != 0;
                    chkPhone1SendAsSMS.Checked = chkPhone1SendAsSMS.Enabled && (val & 0x0004) != 0;
                    chkPhone1DontSendWhenPSTNAvailable.Checked = chkPhone1DontSendWhenPSTNAvailable.Enabled && (val & 0x0008) != 0;

                    // The top four bits hold the acknowledge mode as a number from 1 to 5.
                    // Example: 0x30000008 masks to 0x30000000 and selects the SIA HS radio, while
                    // its 0x8 bit also sets the "don't send" checkbox. A top nibble of 0 or of 6
                    // to F selects no radio and leaves the earlier choice.
                    uint valMskAck = (val & 0XF0000000);
                    if (valMskAck == 0X10000000)
                        rbtPhone1DTMFAckCIDHS.Checked = true;
                    else if (valMskAck == 0X20000000)
                        rbtPhone1DTMFAckCIDKO.Checked = true;
                    else if (valMskAck == 0X30000000)
                        rbtPhone1DTMFAckSIAHS.Checked = true;
                    else if (valMskAck == 0X40000000)
                        rbtPhone1DTMFAckSIAACK.Checked = true;
                    else if (valMskAck == 0X50000000)
                        rbtPhone1DTMFAckSIANACK.Checked = true;
                }
            }

            // Phone 2 repeats phone 1's steps using the index-1 parameters and the Phone2
            // controls.
            PopulateGUI_setTxtBoxValue(device, new PSTN_NUM1(""), txtPhone2DTMFNumber);

            if (txtPhone2DTMFNumber.Text.Trim().Length > 0)
            {
                PopulateGUI_setNumericUpDownValue_TimeMS2SDECIMAL(device, new PSTN_HANDSHAKE_DELAY1(0), nudPhone2AckDelay);

                PSTN_PROTOCOL1 pstnProtocol = new PSTN_PROTOCOL1(0);
                if (device.GetParam(pstnProtocol))
                {
                    int value = pstnProtocol.Get();
                    foreach (PstnProtocolType type in cmbPhone2Protocol.Items)
                    {
                        if (type.Value == value) cmbPhone2Protocol.SelectedItem = type;
                    }
                }

                PSTN_TELNUM_OPTIONS1 pstnPhone2Options = new PSTN_TELNUM_OPTIONS1(0);
                if (device.GetParam(pstnPhone2Options))
                {
                    uint val = pstnPhone2Options.Get();
                    chkPhone2DontCheckCRC.Checked = chkPhone2DontCheckCRC.Enabled && (val & 0x0002) != 0;
                    chkPhone2SendAsSMS.Checked = chkPhone2SendAsSMS.Enabled && (val & 0x0004) != 0;
                    chkPhone2DontSendWhenPSTNAvailable.Checked = chkPhone2DontSendWhenPSTNAvailable.Enabled && (val & 0x0008) != 0;

                    uint valMskAck = (val & 0XF0000000);
                    if (valMskAck == 0X10000000)
                        rbtPhone2DTMFAckCIDHS.Checked = true;
                    else if (valMskAck == 0X20000000)
                        rbtPhone2DTMFAckCIDKO.Checked = true;
                    else if (valMskAck == 0X30000000)
                        rbtPhone2DTMFAckSIAHS.Checked = true;
                    else if (valMskAck == 0X40000000)
                        rbtPhone2DTMFAckSIAACK.Checked = true;
                    else if (valMskAck == 0X50000000)
                        rbtPhone2DTMFAckSIANACK.Checked = true;
                }
            }
            // A stored zero selects the default radio, disables the value box and its unit label,
            // and blanks the text of the box's second child control so no number is shown. Any
            // other value selects the "after" radio and shows the value times ten. Example: 25
            // displays as 250.
            PSTN_OFFHOOK_DETECT_TIMEOUT pstnOffhook = new PSTN_OFFHOOK_DETECT_TIMEOUT(0);
            if (device.GetParam(pstnOffhook))
            {
                uint offhook = pstnOffhook.Get();
                if (offhook == 0)
                {
                    radioOffhookDefault.Checked = true;
                    nudOffhookAfterValue.Enabled = false;
                    lblOffhookAfterUnit.Enabled = false;
                    nudOffhookAfterValue.Value = 0;
                    nudOffhookAfterValue.Controls[1].Text = "";
                }
                else
                {
                    radioOffhookAfter.Checked = true;
                    nudOffhookAfterValue.Enabled = true;
                    lblOffhookAfterUnit.Enabled = true;
                    // The product is computed in uint before the cast. NumericUpDown.Value throws
                    // if the result falls outside the control's Minimum and Maximum.
                    nudOffhookAfterValue.Value = (decimal)(offhook * 10);
                }
            }
        }

        /// <summary>
        /// Fills the phone-line tab of the gateway variant. The LX20G controls cover line priority,
        /// incoming and outgoing permissions, timeouts, dial tone, the two report numbers, dialing
        /// prefixes, the prefix table, the PSTN and GSM failure settings, the three route
        /// priorities and the off-hook delay.
        /// </summary>
        private void PopulateGUI_PSTN_GATE(LxDevice device)
        {
            PSTN_OPTIONS pstnOptions = new PSTN_OPTIONS(0);
            if (device.GetParam(pstnOptions))
            {
                uint options = pstnOptions.Get();
                // USE_EXT_LINE maps to priority index 0, and its absence maps to index 1. The
                // incoming checkbox is enabled only for index 1, and nothing here disables it
                // again when index 0 is chosen.
                cmbPhoneLinePrioLX20G.SelectedIndex = IfMaskTrueThenSetTrue(options, PSTN_OPTIONS.USE_EXT_LINE) ? 0 : 1;
                if (cmbPhoneLinePrioLX20G.SelectedIndex == 1)
                    chkPhoneLineAllowIncomingPSTNLX20G.Enabled = true;
                bool bOutgoing = IfMaskTrueThenSetTrue(options, PSTN_OPTIONS.PSTN_OUTGOING_ENABLE);
                chkPhoneLineAllowOutgoingPSTNLX20G.Checked = bOutgoing;
                // The loaded permission state is also stored in each checkbox's Tag, so it stays
                // available after the user changes the box.
                chkPhoneLineAllowOutgoingPSTNLX20G.Tag = bOutgoing;
                bool bIncoming = IfMaskTrueThenSetTrue(options, PSTN_OPTIONS.PSTN_INCOMING_ENABLE);
                chkPhoneLineAllowIncomingPSTNLX20G.Checked = bIncoming;
                chkPhoneLineAllowIncomingPSTNLX20G.Tag = bIncoming;
                // Call-ID uses IfMaskTrueThenSetFalse, unlike the neighbouring bits, which all use
                // IfMaskTrueThenSetTrue.
                chkPhoneLineDisableCallIdPSTNLX20G.Checked = IfMaskTrueThenSetFalse(options, PSTN_OPTIONS.PSTN_DISABLE_CALL_ID);
                chkNonVolatileCPMessagesFIFO.Checked = IfMaskTrueThenSetTrue(options, PSTN_OPTIONS.PSNT_OPTIONS_MSK_NV_BUFFER_ENABLE);
            }
            PSTN_EXT_FAILURE_TIMEOUT pstnWaitForFailTime = new PSTN_EXT_FAILURE_TIMEOUT(0);
            // This timeout has no enabling checkbox, so a zero or failed read simply leaves the
            // numeric control as it was.
            if (device.GetParam(pstnWaitForFailTime) && pstnWaitForFailTime.Get() != 0)
            {
                PopulateGUI_setNumericUpDownValue_TimeMS2S(device, new PSTN_EXT_FAILURE_TIMEOUT(0), nudPhoneLineFailTimeLX20G);
            }
            PSTN_OFFHOOK_TIMEOUT pstnReportOffhookTimeout = new PSTN_OFFHOOK_TIMEOUT(0);
            if (device.GetParam(pstnReportOffhookTimeout) && pstnReportOffhookTimeout.Get() != 0)
            {
                chkPhoneLineReportOffhookTimeoutLX20G.Checked = true;
                PopulateGUI_setNumericUpDownValue_TimeMS2S(device, new PSTN_OFFHOOK_TIMEOUT(0), nudPhoneLineReportOffhookTimeoutLX20G);
            }

            PSTN_OFFHOOK_IDLE_TIMEOUT pstnReportOffhookIdle = new PSTN_OFFHOOK_IDLE_TIMEOUT(0);
            if (device.GetParam(pstnReportOffhookIdle) && pstnReportOffhookIdle.Get() != 0)
            {
                chkPhoneLineReportOffhookIdleLX20G.Checked = true;
                PopulateGUI_setNumericUpDownValue_TimeMS2S(device, new PSTN_OFFHOOK_IDLE_TIMEOUT(0), nudPhoneLineReportOffhookIdleLX20G);
            }
            // PSTN_DIALTONE_FREQUENCY 

            PSTN_DIALTONE_FREQUENCY pstnDialtone = new PSTN_DIALTONE_FREQUENCY(0);
            if (device.GetParam(pstnDialtone) && pstnDialtone.Get() != 0)
            {
                chkPhoneLineGenDialtoneLX20G.Checked = true;
                cmbPhoneLineGenDialtoneLX20G.Text = pstnDialtone.Get().ToString();
            }
            // PSTN_NUM0 - Phone 1
            PopulateGUI_setTxtBoxValue(device, new PSTN_NUM0(""), txtPhone1DTMFNumberLX20G);

            // Phone details load only when the device type supports a server and a number was
            // read. Note that they fill the shared Phone1 controls such as nudPhone1AckDelay and
            // cmbPhone1Protocol, not LX20G-suffixed ones.
            if (LxConfiguration.DeviceSupportsServer(device.getDeviceType()) && txtPhone1DTMFNumberLX20G.Text.Trim().Length > 0)
            {
                PopulateGUI_setNumericUpDownValue_TimeMS2SDECIMAL(device, new PSTN_HANDSHAKE_DELAY0(0), nudPhone1AckDelay);


                PSTN_PROTOCOL0 pstnProtocol = new PSTN_PROTOCOL0(0);
                if (device.GetParam(pstnProtocol))
                {
                    int value = pstnProtocol.Get();
                    foreach (PstnProtocolType type in cmbPhone1Protocol.Items)
                    {
                        if (type.Value == value) cmbPhone1Protocol.SelectedItem = type;
                    }
                }

                PSTN_TELNUM_OPTIONS0 pstnPhone1Options = new PSTN_TELNUM_OPTIONS0(0);
                if (device.GetParam(pstnPhone1Options))
                {
                    uint val = pstnPhone1Options.Get();
                    // Only the CRC and SMS bits are applied here. Bit 0x8, used in the non-gateway
                    // method, is not read for this variant.
                    chkPhone1DontCheckCRC.Checked = chkPhone1DontCheckCRC.Enabled && (val & 0x0002) != 0;
                    chkPhone1SendAsSMS.Checked = chkPhone1SendAsSMS.Enabled && (val & 0x0004) != 0;


                    uint valMskAck = (val & 0XF0000000);
                    if (valMskAck == 0X10000000)
                        rbtPhone1DTMFAckCIDHS.Checked = true;
                    else if (valMskAck == 0X20000000)
                        rbtPhone1DTMFAckCIDKO.Checked = true;
                    else if (valMskAck == 0X30000000)
                        rbtPhone1DTMFAckSIAHS.Checked = true;
                    else if (valMskAck == 0X40000000)
                        rbtPhone1DTMFAckSIAACK.Checked = true;
                    else if (valMskAck == 0X50000000)
                        rbtPhone1DTMFAckSIANACK.Checked = true;
                }
            }

            // PSTN_NUM1 - Phone 2
            PopulateGUI_setTxtBoxValue(device, new PSTN_NUM1(""), txtPhone2DTMFNumberLX20G);

            // Same condition and steps as phone 1, writing into the shared Phone2 controls.
            if (LxConfiguration.DeviceSupportsServer(device.getDeviceType()) && txtPhone2DTMFNumberLX20G.Text.Trim().Length > 0)
            {
                PopulateGUI_setNumericUpDownValue_TimeMS2SDECIMAL(device, new PSTN_HANDSHAKE_DELAY1(0), nudPhone2AckDelay);
                PSTN_PROTOCOL1 pstnProtocol = new PSTN_PROTOCOL1(0);
                if (device.GetParam(pstnProtocol))
                {
                    int value = pstnProtocol.Get();
                    foreach (PstnProtocolType type in cmbPhone2Protocol.Items)
                    {
                        if (type.Value == value) cmbPhone2Protocol.SelectedItem = type;
                    }
                }

                PSTN_TELNUM_OPTIONS1 pstnPhone2Options = new PSTN_TELNUM_OPTIONS1(0);
                if (device.GetParam(pstnPhone2Options))
                {
                    uint val = pstnPhone2Options.Get();
                    chkPhone2DontCheckCRC.Checked = chkPhone2DontCheckCRC.Enabled && (val & 0x0002) != 0;
                    chkPhone2SendAsSMS.Checked = chkPhone2SendAsSMS.Enabled && (val & 0x0004) != 0;

                    uint valMskAck = (val & 0XF0000000);
                    if (valMskAck == 0X10000000)
                        rbtPhone2DTMFAckCIDHS.Checked = true;
                    else if (valMskAck == 0X20000000)
                        rbtPhone2DTMFAckCIDKO.Checked = true;
                    else if (valMskAck == 0X30000000)
                        rbtPhone2DTMFAckSIAHS.Checked = true;
                    else if (valMskAck == 0X40000000)
                        rbtPhone2DTMFAckSIAACK.Checked = true;
                    else if (valMskAck == 0X50000000)
                        rbtPhone2DTMFAckSIANACK.Checked = true;
                }
            }
            // PSTN_PREFIX_AUTO
            PopulateGUI_setTxtBoxValue(device, new PSTN_PREFIX_AUTO(""), txtPhoneLinePrefixCurrentLX20G);
            // PSTN_PREFIX_PSTN
            PopulateGUI_setTxtBoxValue(device, new PSTN_PREFIX_PSTN(""), txtPhoneLinePrefixPSTNLX20G);
            // PSTN_PREFIX_GSM
            PopulateGUI_setTxtBoxValue(device, new PSTN_PREFIX_GSM(""), txtPhoneLinePrefixGSMLX20G);
            // PSTN_PREFIX_SERVER
            PopulateGUI_setTxtBoxValue(device, new PSTN_PREFIX_SERVER(""), txtPhoneLinePrefixServerLX20G);

            // The GSM dial timeout is shown in the LX20G number-timeout control.
            PopulateGUI_setNumericUpDownValue_TimeMS2S(device, new GSM_LINE_DIAL_TIMEOUT(0), nudPhoneLineNumberTimeoutLX20G);

            // Each table entry holds two zero-terminated ASCII strings followed by one value byte,
            // and each complete entry becomes a grid row. Entries of three bytes or fewer are
            // skipped. Example: bytes '0','1',0,'9',0,5 give a="01" at j=2. At j=4, b has length
            // 4-2-1=1 and is copied from index 3, giving "9". Since j is less than 5, val is byte
            // 5, so the row is "01", "9", 5.
            PREFIX_TABLE pstnPrefixTable = new PREFIX_TABLE(0);
            if (device.GetParam(pstnPrefixTable))
            {
                pstnPrefixTable.PrepareStrListFromValue();
                for (int i = 0; i < pstnPrefixTable.GetSize(); i++)
                {
                    byte[] preffix = pstnPrefixTable.GetBytes(i);
                    if (preffix.Length > 3) // parsing prefix data
                    {
                        byte[] a = null;
                        byte[] b = null;
                        decimal val = 0;
                        for (int j = 0; j < preffix.Length; j++)
                        {
                            if (preffix[j] == 0)
                            {
                                if (a == null)
                                {
                                    // The first zero ends the first string, so its index equals
                                    // the string's length.
                                    a = new byte[j];
                                    Array.Copy(preffix, a, a.Length);
                                }
                                else if (b == null)
                                {
                                    // The second string starts just past the first zero. Its
                                    // length is the distance to this zero minus that separator.
                                    b = new byte[j - a.Length - 1];
                                    Array.Copy(preffix, a.Length + 1, b, 0, b.Length);
                                    // If the second zero is the last byte, there is no value byte
                                    // and no row is added. Zeros after the second are ignored,
                                    // because a and b are already set.
                                    if (j < preffix.Length - 1)
                                    {
                                        val = preffix[j + 1];
                                        dgvPhoneLinePrefixesLX20G.Rows.Add(new Object[] { ASCIIEncoding.ASCII.GetString(a), ASCIIEncoding.ASCII.GetString(b), val });
                                    }
                                }
                            }
                        }
                    }
                }
                // Rows are appended without first clearing the grid. The advanced box is therefore
                // checked whenever the grid holds any row, including rows left from an earlier
                // load.
                if (dgvPhoneLinePrefixesLX20G.Rows.Count > 0)
                {
                    chkPhoneLinePrefixesAdvancedLX20G.Checked = true;
                }
            }
            // PSTN_PSTN_FAILURES + PSTN_PSTN_FAILURE_HOLD_TIMEOUT
            PSTN_PSTN_FAILURES pstnAttempts1 = new PSTN_PSTN_FAILURES(0);
            // A positive PSTN failure count loads both the count and its hold timeout, each
            // through a fresh parameter object. A zero or failed read unchecks the PSTN failover
            // box and leaves both numeric controls untouched.
            if (device.GetParam(pstnAttempts1) && pstnAttempts1.Get() > 0)
            {
                PopulateGUI_setNumericUpDownValue(device, new PSTN_PSTN_FAILURES(0), nudPhone1PSTNAttemptsLX20G);
                PopulateGUI_setNumericUpDownValue_TimeMS2M(device, new PSTN_PSTN_FAILURE_HOLD_TIMEOUT(0), nudPhone1PSTNTimeoutLX20G);
            }
            else
            {
                chkPhoneFailPSTNLX20G.Checked = false;
            }
            // PSTN_GSM_FAILURES + PSTN_GSM_FAILURE_HOLD_TIMEOUT
            PSTN_GSM_FAILURES pstnAttempts = new PSTN_GSM_FAILURES(0);
            // GSM failover follows the same rule as the PSTN block above.
            if (device.GetParam(pstnAttempts) && pstnAttempts.Get() > 0)
            {
                PopulateGUI_setNumericUpDownValue(device, new PSTN_GSM_FAILURES(0), nudPhone1GSMAttemptsLX20G);
                PopulateGUI_setNumericUpDownValue_TimeMS2M(device, new PSTN_GSM_FAILURE_HOLD_TIMEOUT(0), nudPhone1GSMTimeoutLX20G);
            }
            else
            {
                chkPhoneFailGSMLX20G.Checked = false;
            }

            // PSTN_ROUTE_PRIOITY
            PSTN_ROUTE_PRIORITY0 pstnRouteTable0 = new PSTN_ROUTE_PRIORITY0(0);
            PSTN_ROUTE_PRIORITY1 pstnRouteTable1 = new PSTN_ROUTE_PRIORITY1(0);
            PSTN_ROUTE_PRIORITY2 pstnRouteTable2 = new PSTN_ROUTE_PRIORITY2(0);
            byte procent0, procent1, procent2;
            // All three priorities must read successfully before any combo is set. If any read
            // fails, all three combos fall back to index 0.
            if (device.GetParam(pstnRouteTable0) && device.GetParam(pstnRouteTable1) && device.GetParam(pstnRouteTable2))
            {
                procent0 = pstnRouteTable0.Get();
                procent1 = pstnRouteTable1.Get();
                procent2 = pstnRouteTable2.Get();
                setPhoneCPLX20G(cmbPhoneCP1LX20G, procent0);
                setPhoneCPLX20G(cmbPhoneCP2LX20G, procent1);
                setPhoneCPLX20G(cmbPhoneCP3LX20G, procent2);
            }
            else
            {
                cmbPhoneCP1LX20G.SelectedIndex = cmbPhoneCP2LX20G.SelectedIndex = cmbPhoneCP3LX20G.SelectedIndex = 0;
            }

            {
                // The same off-hook rule as in the non-gateway method, applied to the LX20G
                // controls.
                PSTN_OFFHOOK_DETECT_TIMEOUT pstnOffhook = new PSTN_OFFHOOK_DETECT_TIMEOUT(0);
                if (device.GetParam(pstnOffhook))
                {
                    uint offhook = pstnOffhook.Get();
                    if (offhook == 0)
                    {
                        radioOffhookDefaultLX20G.Checked = true;
                        nudOffhookAfterValueLX20G.Enabled = false;
                        lblOffhookAfterUnitLX20G.Enabled = false;
                        nudOffhookAfterValueLX20G.Value = 0;
                        nudOffhookAfterValueLX20G.Controls[1].Text = "";
                    }
                    else
                    {
                        radioOffhookAfterLX20G.Checked = true;
                        nudOffhookAfterValueLX20G.Enabled = true;
                        lblOffhookAfterUnitLX20G.Enabled = true;
                        nudOffhookAfterValueLX20G.Value = (decimal)(offhook * 10);
                    }
                }
            }
        }

        /// <summary>
        /// Maps a stored route priority byte to a combo index: 2 gives 1, 1 gives 2, 0 gives 3, and
        /// any other value gives 0. An index the combo cannot hold also falls back to 0. Example:
        /// p0 of 0 on a combo with three items gives idx 3, which becomes 0.
        /// </summary>
        private void setPhoneCPLX20G(ComboBox cmb, byte p0)
        {
            int idx = p0 == 0x02 ? 1 : p0 == 0x01 ? 2 : p0 == 0x00 ? 3 : 0;
            if (idx >= cmb.Items.Count) idx = 0;
            cmb.SelectedIndex = idx;
        }

        /// <summary>
        /// Fills the restrictions tab with the SMS rate limit and four lists of permitted numbers:
        /// SMS, modem (CSD), outgoing GSM and incoming GSM. It also fills the four SMS validity
        /// period combos.
        /// </summary>
        private void PopulateGUIRestrictionsLX(LxDevice device)
        {
            // SMSLIMIT_TIMEOUT
            PopulateGUI_setNumericUpDownValue_TimeMS2M(device, new SMSLIMIT_TIMEOUT(0), nudRestResetCounter);
            // The limit checkbox is derived from the numeric value after loading, so a timeout of
            // zero leaves the limit unchecked.
            chkRestMaxSMS.Checked = nudRestResetCounter.Value > 0;
            // SMSLIMIT_CNT
            PopulateGUI_setNumericUpDownValue(device, new SMSLIMIT_CNT((uint)nudRestMaxSMS.Value), nudRestMaxSMS);

            // PERMITTED_SMS_NUMBERS
            PERMITTED_SMS_NUMBERS smsnum = new PERMITTED_SMS_NUMBERS(0);
            // The string list is built only when the read succeeds, but the size tests below run
            // in either case.
            if (device.GetParam(smsnum))
                smsnum.PrepareStrListFromValue();
            // Each number list uses a three-way encoding. An empty list means allow all, and a
            // single entry "A" means deny all. Anything else is an allow list. Example: entries
            // "A" and "123" form an allow list that holds both strings, "A" included.
            if (smsnum.GetSize() == 0)
            {
                rdoRestAllowAll.Checked = true;
            }
            else if (smsnum.GetSize() == 1 && smsnum.Get(0).Equals("A"))
            {
                rdoRestDenyAll.Checked = true;
            }
            else
            {
                rdoAllowChoosen.Checked = true;
                // The SMS allow list in _lxConfiguration is cleared and rebuilt with empty names,
                // then the table is redrawn from it. The refresh has to come after the rebuild.
                _lxConfiguration.PhoneNumberAllow.Clear();
                for (int i = 0; i < smsnum.GetSize(); i++)
                    _lxConfiguration.PhoneNumberAllow.Add(new PhoneNumberNamePair(smsnum.Get(i), ""));
                RefreshPhoneAllowTable();
            }


            // PERMITTED_CSD_NUMBERS
            PERMITTED_CSD_NUMBERS csdnum = new PERMITTED_CSD_NUMBERS(0);
            if (device.GetParam(csdnum))
                csdnum.PrepareStrListFromValue();
            if (csdnum.GetSize() == 0)
            {
                rdoRestMODEMAllowAll.Checked = true;
            }
            else if (csdnum.GetSize() == 1 && csdnum.Get(0).Equals("A"))
            {
                rdoRestMODEMDenyAll.Checked = true;
            }
            else
            {
                rdoMODEMAllowChoosen.Checked = true;
                // The modem allow list is rebuilt the same way and then its own table is
                // refreshed.
                _lxConfiguration.PhoneNumberMODEMAllow.Clear();
                for (int i = 0; i < csdnum.GetSize(); i++)
                    _lxConfiguration.PhoneNumberMODEMAllow.Add(new PhoneNumberNamePair(csdnum.Get(i), ""));
                RefreshPhoneMODEMAllowTable();
            }

            // PERMITTED_OUTGOING_GSM_NUMBERS
            PERMITTED_OUTGOING_GSM_NUMBERS gsmOutnum = new PERMITTED_OUTGOING_GSM_NUMBERS(0);
            if (device.GetParam(gsmOutnum))
                gsmOutnum.PrepareStrListFromValue();
            if (gsmOutnum.GetSize() == 0)
            {
                rbtOutGSMAllowAll.Checked = true;
            }
            else if (gsmOutnum.GetSize() == 1 && gsmOutnum.Get(0).Equals("A"))
            {
                rbtOutGSMDenyAll.Checked = true;
            }
            else
            {
                rbtOutGSMAllowChoosen.Checked = true;
                // The grid is cleared before refilling so repeated loads do not pile up
                // duplicates.
                dgvPhoneOutGSMAllow.Rows.Clear();
                for (int i = 0; i < gsmOutnum.GetSize(); i++)
                    dgvPhoneOutGSMAllow.Rows.Add(gsmOutnum.Get(i));
                // After refilling, enableDisableAddRemoveButtons is called with the grid, the
                // value 5 and the add, remove-chosen and remove-all buttons.
                enableDisableAddRemoveButtons(dgvPhoneOutGSMAllow, 5, btnRestOutGSMAllowAdd, btnRestOutGSMRemoveChoosen, btnRestOutGSMRemoveAll);
            }
            // For EPX400 devices, deny-all is checked after decoding, whatever the device
            // returned.
            if (_currentDeviceType == ENDeviceType.EPX400)
            {
                rbtOutGSMDenyAll.Checked = true;
            }

            // PERMITTED_INCOMING_GSM_NUMBERS
            PERMITTED_INCOMING_GSM_NUMBERS gsmInnum = new PERMITTED_INCOMING_GSM_NUMBERS(0);
            // Incoming GSM numbers follow the same encoding and grid handling as the outgoing
            // list.
            if (device.GetParam(gsmInnum))
                gsmInnum.PrepareStrListFromValue();
            if (gsmInnum.GetSize() == 0)
            {
                rbtInGSMAllowAll.Checked = true;
            }
            else if (gsmInnum.GetSize() == 1 && gsmInnum.Get(0).Equals("A"))
            {
                rbtInGSMDenyAll.Checked = true;
            }
            else
            {
                rbtInGSMAllowChoosen.Checked = true;
                dgvPhoneInGSMAllow.Rows.Clear();
                for (int i = 0; i < gsmInnum.GetSize(); i++)
                    dgvPhoneInGSMAllow.Rows.Add(gsmInnum.Get(i));
                enableDisableAddRemoveButtons(dgvPhoneInGSMAllow, 5, btnRestInGSMAllowAdd, btnRestInGSMRemoveChoosen, btnRestInGSMRemoveAll);
            }
            // The EPX400 override also applies to incoming GSM.
            if (_currentDeviceType == ENDeviceType.EPX400)
            {
                rbtInGSMDenyAll.Checked = true;
            }

            // cmbSMSValidityPeriodServerTests - SMS_VALIDITY_PERIOD_TESTS
            SMS_VALIDITY_PERIOD_TESTS period_tests = new SMS_VALIDITY_PERIOD_TESTS("");
            // Each validity period is read as a string and passed to setSMSValidyPeriodCombo only
            // when the read succeeds. A failed read leaves that combo unchanged.
            if (device.GetParam(period_tests))
            {
                setSMSValidyPeriodCombo(cmbSMSValidityPeriodServerTests, period_tests.Get());
            }

            // cmbSMSValidityPeriodServerEvents - SMS_VALIDITY_PERIOD_EVENTS
            SMS_VALIDITY_PERIOD_EVENTS period_events = new SMS_VALIDITY_PERIOD_EVENTS("");
            // The events period follows the same rule as the tests period.
            if (device.GetParam(period_events))
            {
                setSMSValidyPeriodCombo(cmbSMSValidityPeriodServerEvents, period_events.Get());
            }
		
            // cmbSMSValidityPeriodUserSMS - SMS_VALIDITY_PERIOD_NOTIFICATIONS
            SMS_VALIDITY_PERIOD_NOTIFICATIONS period_notif = new SMS_VALIDITY_PERIOD_NOTIFICATIONS("");
            // The notifications period fills the user SMS combo.
            if (device.GetParam(period_notif))
            {
                setSMSValidyPeriodCombo(cmbSMSValidityPeriodUserSMS, period_notif.Get());
            }
		
            // cmbSMSValidityPeriodCommandAnswers - SMS_VALIDITY_PERIOD_RESPONSES
            SMS_VALIDITY_PERIOD_RESPONSES period_responses = new SMS_VALIDITY_PERIOD_RESPONSES("");
            // The responses period fills the command answers combo.
            if (device.GetParam(period_responses))
            {
                setSMSValidyPeriodCombo(cmbSMSValidityPeriodCommandAnswers, period_responses.Get());
            }
        }
    }
}
