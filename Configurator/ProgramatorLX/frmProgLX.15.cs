/*
 * Fills device parameter maps from the current state of the form's controls. CreateMemoryMapForCPX
 * creates and returns a new LxDevice for a CPX type. The other methods write into an LxDevice the
 * caller passes in, covering PSTN, PSTN gateway and LX restriction settings. Each value is read
 * from a control or from the _lxConfiguration lists and converted to device units: ten-millisecond
 * ticks, bit masks or packed byte tables. It is then wrapped in a Memory parameter object and
 * stored with SetParam. Many disabled features are written explicitly as zero or an empty string
 * rather than left unset.
 */
using Functions = Configurator.Functions;
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Management;
using System.Collections;

using Memory;
using ProgramatorLX.Common;

namespace ProgramatorLX
{
    public partial class frmProgLX : Form
    {
        /// <summary>
        /// Builds a complete CPX parameter map. It starts from the device type, fills access,
        /// global options and the child editors' sections, then adds keys, watchdog settings and,
        /// last, the number restrictions.
        /// </summary>
        private Memory.LxDevice CreateMemoryMapForCPX(ENDeviceType CPXType)
        {
            Memory.LxDevice deviceRet = new Memory.LxDevice(CPXType);

            // The DEVICE_TYPE parameter is taken from the type the new LxDevice reports, so it
            // always matches the CPXType passed to the constructor.
            deviceRet.SetParam(new Memory.DEVICE_TYPE(deviceRet.getDeviceType()));

            CreateMemoryAccessCPX(deviceRet);

            CreateMemoryGlobalOptionsCPX(deviceRet);

            // Each child editor control writes its own section into the same device object, so all
            // sections end up in one map.
            cpxInputsOutputs.CreateMemory(deviceRet);
            cpxMonitoring.CreateMemory(deviceRet);
            cpxSystemOptions.CreateMemory(deviceRet);
            cpxUsers.CreateMemory(deviceRet);
            cpxSmsNotification.CreateMemory(deviceRet);

            {
                // The GPRS and SMS keys are converted from the text boxes' contents into memory
                // form by SecurityKey.ConvertToMap before they are stored.
                Memory.CPX_GPRS_KEY paramGPRSKey = new Memory.CPX_GPRS_KEY(Configurator.Logic.Security.SecurityKey.ConvertToMap(txtSecureKeyGPRS.Text));
                deviceRet.SetParam(paramGPRSKey);

                Memory.CPX_SMS_KEY paramSMSKey = new Memory.CPX_SMS_KEY(Configurator.Logic.Security.SecurityKey.ConvertToMap(txtSecureKeySMS.Text));
                deviceRet.SetParam(paramSMSKey);
            }

            {
                // The numeric box holds minutes; MinutesToTenMiliSecond converts it to the
                // ten-millisecond units the parameter stores.
                Memory.CPX_GPRS_WATCHDOG_TIMEOUT param = new Memory.CPX_GPRS_WATCHDOG_TIMEOUT(Functions.MinutesToTenMiliSecond(nudAdvWatchGPRSReset.Value));
                deviceRet.SetParam(param);
            }

            {
                Memory.CPX_GSM_WATCHDOG_TIMEOUT param = new Memory.CPX_GSM_WATCHDOG_TIMEOUT(Functions.MinutesToTenMiliSecond(nudAdvWatchGSMReset.Value));
                deviceRet.SetParam(param);
            }


            {
                // The GPRS watchdog option word packs the reset target (modem or device radio
                // buttons), the output checkboxes and the no-service output checkboxes through
                // WatchDogOption; the last flag is passed as false here.
                Memory.CPX_GPRS_WATCHDOG_OPTIONS paramMem = new Memory.CPX_GPRS_WATCHDOG_OPTIONS(
                    WatchDogOption(
                        rbAdvWatchGPRSResetModem.Checked,
                        rbAdvWatchGPRSResetDevice.Checked,
                        chkAdvWatchGPRSWyjSab.Checked,
                        chkAdvWatchGPRSWyjDod.Checked,
                        chkAdvWatchGPRSWyjDod2.Checked,                        
                        chkIOOutputSabNoServ.Checked,
                        chkIOOutputAux1NoServ.Checked,
                        chkIOOutputAux2NoServ.Checked,
                        false
                        )
                    );
                deviceRet.SetParam(paramMem);
            }

            {
                // Same layout as the GPRS watchdog options, but fed from the GSM radio buttons and
                // the no-GSM output checkboxes.
                Memory.CPX_GSM_WATCHDOG_OPTIONS paramMem = new Memory.CPX_GSM_WATCHDOG_OPTIONS(
                    WatchDogOption(
                        rbAdvWatchGSMResetModem.Checked,
                        rbAdvWatchGSMResetDevice.Checked,
                        chkAdvWatchGSMWyjSab.Checked,
                        chkAdvWatchGSMWyjDod.Checked,
                        chkAdvWatchGSMWyjDod2.Checked,
                        chkIOOutputSabNoGSM.Checked,
                        chkIOOutputAux1NoGSM.Checked,
                        chkIOOutputAux2NoGSM.Checked,
                        false
                        )
                    );
                deviceRet.SetParam(paramMem);
            }

            // The CPX variant of the restrictions writes fixed slots, unlike the list-based LX
            // variant.
            CreateMemoryRestrictonsCPX(deviceRet);

            return deviceRet;
        }

        /// <summary>
        /// Writes the PSTN line settings of a plain PSTN module into an existing device map.
        /// Timeouts whose checkbox is cleared are stored as 0. The two reporting numbers are
        /// written only when non-blank, together with their own delay, protocol and option word.
        /// </summary>
        private void CreateMemoryMapForPSTN(Memory.LxDevice deviceRet)
        {
            {
                // Bit mask built up from the two line checkboxes; with neither checked,
                // PSTN_OPTIONS is written as 0.
                uint pstnOptions = 0;

                if (chkPhoneLineUseExtLine.Checked)
                {
                    pstnOptions |= Memory.PSTN_OPTIONS.USE_EXT_LINE;
                }

                if (chkDiscExtPhoneLineWhenSrvConnected.Checked)
                {
                    pstnOptions |= Memory.PSTN_OPTIONS.PSTN_DISABLE_EXT_WHEN_SERVER;
                }

                Memory.PSTN_OPTIONS paramOptions = new Memory.PSTN_OPTIONS(pstnOptions);

                deviceRet.SetParam(paramOptions);
            }

            // When external-voltage monitoring is on, the seconds value becomes ten-millisecond
            // ticks; when it is off, the timeout is written as 0. PSTN_EXT_LEVEL is written as 0
            // in both branches.
            if (chkPhoneLineMonitExtVolLevel.Checked)
            {
                Memory.PSTN_EXT_FAILURE_TIMEOUT paramExtTimeout = new Memory.PSTN_EXT_FAILURE_TIMEOUT(Functions.SecondToTenMiliSecond(nudPhoneLineMinExtVolTime.Value));
                deviceRet.SetParam(paramExtTimeout);

                Memory.PSTN_EXT_LEVEL paramExtLevel = new Memory.PSTN_EXT_LEVEL(0 /*unused*/);
                deviceRet.SetParam(paramExtLevel);
            }
            else
            {
                Memory.PSTN_EXT_FAILURE_TIMEOUT paramExtTimeout = new Memory.PSTN_EXT_FAILURE_TIMEOUT(0);
                deviceRet.SetParam(paramExtTimeout);

                Memory.PSTN_EXT_LEVEL paramExtLevel = new Memory.PSTN_EXT_LEVEL(0 /*unused*/);
                deviceRet.SetParam(paramExtLevel);
            }

            // The off-hook timeout is in seconds in the UI and ten-millisecond ticks in memory; an
            // unchecked box stores 0.
            if (chkPhoneLineReportOffhookTimeout.Checked)
            {
                Memory.PSTN_OFFHOOK_TIMEOUT paramExtTimeout = new Memory.PSTN_OFFHOOK_TIMEOUT(Functions.SecondToTenMiliSecond(nudPhoneLineReportOffhookTimeout.Value));
                deviceRet.SetParam(paramExtTimeout);
            }
            else
            {
                Memory.PSTN_OFFHOOK_TIMEOUT paramExtTimeout = new Memory.PSTN_OFFHOOK_TIMEOUT(0);
                deviceRet.SetParam(paramExtTimeout);
            }


            // The off-hook idle timeout follows the same rule: the checked value is converted from
            // seconds, an unchecked box stores 0.
            if (chkPhoneLineReportOffhookIdle.Checked)
            {
                Memory.PSTN_OFFHOOK_IDLE_TIMEOUT paramExtTimeout = new Memory.PSTN_OFFHOOK_IDLE_TIMEOUT(Functions.SecondToTenMiliSecond(nudPhoneLineReportOffhookIdle.Value));
                deviceRet.SetParam(paramExtTimeout);
            }
            else
            {
                Memory.PSTN_OFFHOOK_IDLE_TIMEOUT paramExtTimeout = new Memory.PSTN_OFFHOOK_IDLE_TIMEOUT(0);
                deviceRet.SetParam(paramExtTimeout);
            }


            // The frequency is taken only when the option is checked and the combo has text. That
            // text must parse as an unsigned 16-bit number, or ushort.Parse throws. Otherwise 0 is
            // stored.
            if (chkPhoneLineGenDialtone.Checked && cmbPhoneLineGenDialtone.Text.Length > 0)
            {
                Memory.PSTN_DIALTONE_FREQUENCY paramExtFreq = new Memory.PSTN_DIALTONE_FREQUENCY(ushort.Parse(cmbPhoneLineGenDialtone.Text));
                deviceRet.SetParam(paramExtFreq);
            }
            else
            {
                Memory.PSTN_DIALTONE_FREQUENCY paramExtFreq = new Memory.PSTN_DIALTONE_FREQUENCY(0);
                deviceRet.SetParam(paramExtFreq);
            }

            {
                // CLIP and SMSC numbers are always reset to empty strings by this method.
                deviceRet.SetParam(new Memory.CLIP_NUM(""));
            }

            {
                deviceRet.SetParam(new Memory.SMSC_NUM(""));
            }

            // Leading and trailing blanks are trimmed before the emptiness test, so a number made
            // only of spaces counts as absent.
            if (txtPhone1DTMFNumber.Text.Trim().Length > 0)
            {
                deviceRet.SetParam(new Memory.PSTN_NUM0(txtPhone1DTMFNumber.Text.Trim()));

                {
                    // The acknowledge delay is entered in seconds and stored in ten-millisecond
                    // ticks.
                    Memory.PSTN_HANDSHAKE_DELAY0 paramDTMFAckDelay = new
                        Memory.PSTN_HANDSHAKE_DELAY0(Functions.SecondToTenMiliSecond(nudPhone1AckDelay.Value));
                    deviceRet.SetParam(paramDTMFAckDelay);
                }

                {
                    // The protocol combo must have a PstnProtocolType selected, because its Value
                    // is read directly.
                    Memory.PstnProtocolType phoneProtocol = cmbPhone1Protocol.SelectedItem as Memory.PstnProtocolType;

                    // protocol type
                    Memory.PSTN_PROTOCOL0 paramCommFormat = new Memory.PSTN_PROTOCOL0(phoneProtocol.Value);
                    deviceRet.SetParam(paramCommFormat);
                }

                {
                    // Option word for the first number. The CRC bit counts only while its checkbox
                    // is enabled as well as checked.
                    uint telnumOptions = 0;

                    if (chkPhone1DontCheckCRC.Enabled && chkPhone1DontCheckCRC.Checked)
                        telnumOptions |= (uint)Memory.PSTN_TELNUM_OPTIONS_MASK.NUM_OPTIONS_MSK_DISABLE_CRC_CHECKING;

                    if (chkPhone1SendAsSMS.Checked)
                        telnumOptions |= (uint)Memory.PSTN_TELNUM_OPTIONS_MASK.NUM_OPTIONS_MSK_DESTINATION_TYPE_SMS;

                    if (chkPhone1DontSendWhenPSTNAvailable.Checked)
                        telnumOptions |= (uint)Memory.PSTN_TELNUM_OPTIONS_MASK.NUM_OPTIONS_MSK_DISABLE_PSTN_WHEN_AVAILABLE;

                    // Acknowledge bits are added only when the acknowledge group is enabled and
                    // "None" is not selected. The radio buttons are tested in order and at most
                    // one bit is set. For example, SIA ACK adds only
                    // NUM_OPTIONS_MSK_SIA_BYTE_XOR_WAIT_1_SEC.
                    if (grpPhone1DTMFAck.Enabled && !rbtPhone1DTMFAckNone.Checked)
                    {
                        if (rbtPhone1DTMFAckCIDHS.Checked)
                            telnumOptions |= (uint)PSTN_TELNUM_OPTIONS_MASK.NUM_OPTIONS_MSK_CID_SEQUENCE_WITH_ACK_ONLY;
                        else if (rbtPhone1DTMFAckCIDKO.Checked)
                            telnumOptions |= (uint)PSTN_TELNUM_OPTIONS_MASK.NUM_OPTIONS_MSK_CID_WAIT_FOR_AFTER_IDLE;
                        else if (rbtPhone1DTMFAckSIAHS.Checked)
                            telnumOptions |= (uint)PSTN_TELNUM_OPTIONS_MASK.NUM_OPTIONS_MSK_SIA_SEQUENCE_WITH_ACK_ONLY;
                        else if (rbtPhone1DTMFAckSIAACK.Checked)
                            telnumOptions |= (uint)PSTN_TELNUM_OPTIONS_MASK.NUM_OPTIONS_MSK_SIA_BYTE_XOR_WAIT_1_SEC;
                        else if (rbtPhone1DTMFAckSIANACK.Checked)
                            telnumOptions |= (uint)PSTN_TELNUM_OPTIONS_MASK.NUM_OPTIONS_MSK_SIA_ACK_C_DA_R_WAIT_3_SEC;
                    }

                    Memory.PSTN_TELNUM_OPTIONS0 paramTelnumOptions = new Memory.PSTN_TELNUM_OPTIONS0(telnumOptions);
                    deviceRet.SetParam(paramTelnumOptions);
                }

            }
            else
            {
                // With no first number, only the empty number is written; its delay, protocol and
                // option parameters are not set by this branch.
                deviceRet.SetParam(new Memory.PSTN_NUM0(""));
            }

            // The second number mirrors the first, using the controls with the 2 suffix and the
            // parameters with the 1 suffix.
            if (txtPhone2DTMFNumber.Text.Trim().Length > 0)
            {
                deviceRet.SetParam(new Memory.PSTN_NUM1(txtPhone2DTMFNumber.Text.Trim()));

                {
                    Memory.PSTN_HANDSHAKE_DELAY1 paramDTMFAckDelay = new
                        Memory.PSTN_HANDSHAKE_DELAY1(Functions.SecondToTenMiliSecond(nudPhone2AckDelay.Value));
                    deviceRet.SetParam(paramDTMFAckDelay);
                }

                {
                    Memory.PstnProtocolType phoneProtocol = cmbPhone2Protocol.SelectedItem as Memory.PstnProtocolType;

                    // protocol type
                    Memory.PSTN_PROTOCOL1 paramCommFormat = new Memory.PSTN_PROTOCOL1(phoneProtocol.Value);
                    deviceRet.SetParam(paramCommFormat);
                }

                {
                    uint telnumOptions = 0;

                    // The CRC bit for the second number likewise requires its checkbox to be both
                    // enabled and checked.
                    if (chkPhone2DontCheckCRC.Enabled && chkPhone2DontCheckCRC.Checked)
                        telnumOptions |= (uint)Memory.PSTN_TELNUM_OPTIONS_MASK.NUM_OPTIONS_MSK_DISABLE_CRC_CHECKING;

                    if (chkPhone2SendAsSMS.Checked)
                        telnumOptions |= (uint)Memory.PSTN_TELNUM_OPTIONS_MASK.NUM_OPTIONS_MSK_DESTINATION_TYPE_SMS;

                    if (chkPhone2DontSendWhenPSTNAvailable.Checked)
                        telnumOptions |= (uint)Memory.PSTN_TELNUM_OPTIONS_MASK.NUM_OPTIONS_MSK_DISABLE_PSTN_WHEN_AVAILABLE;

                    // Same first-match acknowledge selection as for the first number, read from
                    // the second number's radio buttons.
                    if (grpPhone2DTMFAck.Enabled && !rbtPhone2DTMFAckNone.Checked)
                    {
                        if (rbtPhone2DTMFAckCIDHS.Checked)
                            telnumOptions |= (uint)PSTN_TELNUM_OPTIONS_MASK.NUM_OPTIONS_MSK_CID_SEQUENCE_WITH_ACK_ONLY;
                        else if (rbtPhone2DTMFAckCIDKO.Checked)
                            telnumOptions |= (uint)PSTN_TELNUM_OPTIONS_MASK.NUM_OPTIONS_MSK_CID_WAIT_FOR_AFTER_IDLE;
                        else if (rbtPhone2DTMFAckSIAHS.Checked)
                            telnumOptions |= (uint)PSTN_TELNUM_OPTIONS_MASK.NUM_OPTIONS_MSK_SIA_SEQUENCE_WITH_ACK_ONLY;
                        else if (rbtPhone2DTMFAckSIAACK.Checked)
                            telnumOptions |= (uint)PSTN_TELNUM_OPTIONS_MASK.NUM_OPTIONS_MSK_SIA_BYTE_XOR_WAIT_1_SEC;
                        else if (rbtPhone2DTMFAckSIANACK.Checked)
                            telnumOptions |= (uint)PSTN_TELNUM_OPTIONS_MASK.NUM_OPTIONS_MSK_SIA_ACK_C_DA_R_WAIT_3_SEC;
                    }

                    Memory.PSTN_TELNUM_OPTIONS1 paramTelnumOptions = new Memory.PSTN_TELNUM_OPTIONS1(telnumOptions);
                    deviceRet.SetParam(paramTelnumOptions);
                }

            }
            else
            {
                // With no second number, only the empty PSTN_NUM1 is written.
                deviceRet.SetParam(new Memory.PSTN_NUM1(""));
            }

            //value in 10ms
            Memory.PSTN_OFFHOOK_DETECT_TIMEOUT paramOffhookDetectAfter = 
                new Memory.PSTN_OFFHOOK_DETECT_TIMEOUT((uint)(nudOffhookAfterValue.Value / 10));
            // The box value is divided by 10 and cast to uint, which truncates. For example, 255
            // gives 25.5, which is stored as 25.
            deviceRet.SetParam(paramOffhookDetectAfter);
        }

        /// <summary>
        /// Writes the PSTN gateway (LX20G) settings into an existing device map. These include the
        /// options mask, timeouts, the two reporting numbers, dialing prefixes, the prefix rewrite
        /// table, failure fallbacks and route priorities.
        /// </summary>
        private void CreateMemoryMapForPSTN_GATE(Memory.LxDevice deviceRet)
        {
            {
                uint pstnOptions = 0;

                // Index 0 of the line-priority combo sets USE_EXT_LINE; any other index leaves
                // that bit clear.
                if (cmbPhoneLinePrioLX20G.SelectedIndex == 0)
                {
                    pstnOptions |= Memory.PSTN_OPTIONS.USE_EXT_LINE;
                }

                if (chkPhoneLineAllowOutgoingPSTNLX20G.Checked)
                {
                    pstnOptions |= Memory.PSTN_OPTIONS.PSTN_OUTGOING_ENABLE;
                }

                if (chkPhoneLineAllowIncomingPSTNLX20G.Checked)
                {
                    pstnOptions |= Memory.PSTN_OPTIONS.PSTN_INCOMING_ENABLE;
                }

                if (!chkPhoneLineDisableCallIdPSTNLX20G.Checked)
                {
                    pstnOptions |= Memory.PSTN_OPTIONS.PSTN_DISABLE_CALL_ID;
                }

                // The non-volatile message buffer bit comes from its own checkbox, independent of
                // the other PSTN options.
                if (chkNonVolatileCPMessagesFIFO.Checked)
                {
                    pstnOptions |= Memory.PSTN_OPTIONS.PSNT_OPTIONS_MSK_NV_BUFFER_ENABLE;
                }

                Memory.PSTN_OPTIONS paramOptions = new Memory.PSTN_OPTIONS(pstnOptions);

                deviceRet.SetParam(paramOptions);
            }

            // Unlike the plain PSTN method, the external failure timeout here is always taken from
            // its box, converted from seconds to ten-millisecond ticks. The level is always
            // written as 0.
            deviceRet.SetParam(new Memory.PSTN_EXT_FAILURE_TIMEOUT(Functions.SecondToTenMiliSecond(nudPhoneLineFailTimeLX20G.Value)));
            deviceRet.SetParam(new Memory.PSTN_EXT_LEVEL(0 /*unused*/));

            // The off-hook timeout is stored in ten-millisecond ticks when checked and as 0
            // otherwise.
            if (chkPhoneLineReportOffhookTimeoutLX20G.Checked)
            {
                deviceRet.SetParam(new Memory.PSTN_OFFHOOK_TIMEOUT(Functions.SecondToTenMiliSecond(nudPhoneLineReportOffhookTimeoutLX20G.Value)));
            }
            else
            {
                deviceRet.SetParam(new Memory.PSTN_OFFHOOK_TIMEOUT(0));
            }


            // The idle timeout follows the same pattern: converted from seconds when checked, 0
            // when not.
            if (chkPhoneLineReportOffhookIdleLX20G.Checked)
            {
                deviceRet.SetParam(new Memory.PSTN_OFFHOOK_IDLE_TIMEOUT(Functions.SecondToTenMiliSecond(nudPhoneLineReportOffhookIdleLX20G.Value)));
            }
            else
            {
                deviceRet.SetParam(new Memory.PSTN_OFFHOOK_IDLE_TIMEOUT(0));
            }


            // As in the PSTN method, the combo text must parse as a ushort whenever the option is
            // checked and the text is non-empty; otherwise 0 is stored.
            if (chkPhoneLineGenDialtoneLX20G.Checked && cmbPhoneLineGenDialtoneLX20G.Text.Length > 0)
            {
                Memory.PSTN_DIALTONE_FREQUENCY paramExtFreq = new Memory.PSTN_DIALTONE_FREQUENCY(ushort.Parse(cmbPhoneLineGenDialtoneLX20G.Text));
                deviceRet.SetParam(paramExtFreq);
            }
            else
            {
                deviceRet.SetParam(new Memory.PSTN_DIALTONE_FREQUENCY(0));
            }

            {
                // CLIP and SMSC numbers are cleared to empty strings for gateway devices as well.
                deviceRet.SetParam(new Memory.CLIP_NUM(""));
            }

            {
                deviceRet.SetParam(new Memory.SMSC_NUM(""));
            }

            // The number itself comes from the LX20G text box and is always written when it is
            // non-blank.
            if (txtPhone1DTMFNumberLX20G.Text.Trim().Length > 0)
            {
                deviceRet.SetParam(new Memory.PSTN_NUM0(txtPhone1DTMFNumberLX20G.Text.Trim()));

                // Delay, protocol and option word are written only when the configuration reports
                // server support. They are read from the same Phone1 controls that
                // CreateMemoryMapForPSTN uses.
                if (_lxConfiguration.DeviceSupportsServer())
                {
                    {
                        Memory.PSTN_HANDSHAKE_DELAY0 paramDTMFAckDelay = new
                            Memory.PSTN_HANDSHAKE_DELAY0(Functions.SecondToTenMiliSecond(nudPhone1AckDelay.Value));
                        deviceRet.SetParam(paramDTMFAckDelay);
                    }

                    {
                        Memory.PstnProtocolType phoneProtocol = cmbPhone1Protocol.SelectedItem as Memory.PstnProtocolType;

                        // protocol type
                        Memory.PSTN_PROTOCOL0 paramCommFormat = new Memory.PSTN_PROTOCOL0(phoneProtocol.Value);
                        deviceRet.SetParam(paramCommFormat);
                    }

                    {
                        // This option word has no "don't send when PSTN available" bit; only CRC,
                        // SMS destination and acknowledge bits are possible here.
                        uint telnumOptions = 0;

                        if (chkPhone1DontCheckCRC.Enabled && chkPhone1DontCheckCRC.Checked)
                            telnumOptions |= (uint)Memory.PSTN_TELNUM_OPTIONS_MASK.NUM_OPTIONS_MSK_DISABLE_CRC_CHECKING;

                        if (chkPhone1SendAsSMS.Checked)
                            telnumOptions |= (uint)Memory.PSTN_TELNUM_OPTIONS_MASK.NUM_OPTIONS_MSK_DESTINATION_TYPE_SMS;

                        // First matching acknowledge radio wins, and only while the group is
                        // enabled and "None" is unchecked.
                        if (grpPhone1DTMFAck.Enabled && !rbtPhone1DTMFAckNone.Checked)
                        {
                            if (rbtPhone1DTMFAckCIDHS.Checked)
                                telnumOptions |= (uint)PSTN_TELNUM_OPTIONS_MASK.NUM_OPTIONS_MSK_CID_SEQUENCE_WITH_ACK_ONLY;
                            else if (rbtPhone1DTMFAckCIDKO.Checked)
                                telnumOptions |= (uint)PSTN_TELNUM_OPTIONS_MASK.NUM_OPTIONS_MSK_CID_WAIT_FOR_AFTER_IDLE;
                            else if (rbtPhone1DTMFAckSIAHS.Checked)
                                telnumOptions |= (uint)PSTN_TELNUM_OPTIONS_MASK.NUM_OPTIONS_MSK_SIA_SEQUENCE_WITH_ACK_ONLY;
                            else if (rbtPhone1DTMFAckSIAACK.Checked)
                                telnumOptions |= (uint)PSTN_TELNUM_OPTIONS_MASK.NUM_OPTIONS_MSK_SIA_BYTE_XOR_WAIT_1_SEC;
                            else if (rbtPhone1DTMFAckSIANACK.Checked)
                                telnumOptions |= (uint)PSTN_TELNUM_OPTIONS_MASK.NUM_OPTIONS_MSK_SIA_ACK_C_DA_R_WAIT_3_SEC;
                        }

                        Memory.PSTN_TELNUM_OPTIONS0 paramTelnumOptions = new Memory.PSTN_TELNUM_OPTIONS0(telnumOptions);
                        deviceRet.SetParam(paramTelnumOptions);
                    }
                }
            }
            else
            {
                // A blank first number writes only an empty PSTN_NUM0.
                deviceRet.SetParam(new Memory.PSTN_NUM0(""));
            }

            // The second number follows the same rules as the first, including the server-support
            // condition.
            if (txtPhone2DTMFNumberLX20G.Text.Trim().Length > 0)
            {
                deviceRet.SetParam(new Memory.PSTN_NUM1(txtPhone2DTMFNumberLX20G.Text.Trim()));

                if (_lxConfiguration.DeviceSupportsServer())
                {
                    {
                        Memory.PSTN_HANDSHAKE_DELAY1 paramDTMFAckDelay = new
                            Memory.PSTN_HANDSHAKE_DELAY1(Functions.SecondToTenMiliSecond(nudPhone2AckDelay.Value));
                        deviceRet.SetParam(paramDTMFAckDelay);
                    }

                    {
                        Memory.PstnProtocolType phoneProtocol = cmbPhone2Protocol.SelectedItem as Memory.PstnProtocolType;

                        // protocol type
                        Memory.PSTN_PROTOCOL1 paramCommFormat = new Memory.PSTN_PROTOCOL1(phoneProtocol.Value);
                        deviceRet.SetParam(paramCommFormat);
                    }

                    {
                        uint telnumOptions = 0;

                        if (chkPhone2DontCheckCRC.Enabled && chkPhone2DontCheckCRC.Checked)
                            telnumOptions |= (uint)Memory.PSTN_TELNUM_OPTIONS_MASK.NUM_OPTIONS_MSK_DISABLE_CRC_CHECKING;

                        if (chkPhone2SendAsSMS.Checked)
                            telnumOptions |= (uint)Memory.PSTN_TELNUM_OPTIONS_MASK.NUM_OPTIONS_MSK_DESTINATION_TYPE_SMS;

                        // Acknowledge selection for the second number uses the same first-match
                        // order.
                        if (grpPhone2DTMFAck.Enabled && !rbtPhone2DTMFAckNone.Checked)
                        {
                            if (rbtPhone2DTMFAckCIDHS.Checked)
                                telnumOptions |= (uint)PSTN_TELNUM_OPTIONS_MASK.NUM_OPTIONS_MSK_CID_SEQUENCE_WITH_ACK_ONLY;
                            else if (rbtPhone2DTMFAckCIDKO.Checked)
                                telnumOptions |= (uint)PSTN_TELNUM_OPTIONS_MASK.NUM_OPTIONS_MSK_CID_WAIT_FOR_AFTER_IDLE;
                            else if (rbtPhone2DTMFAckSIAHS.Checked)
                                telnumOptions |= (uint)PSTN_TELNUM_OPTIONS_MASK.NUM_OPTIONS_MSK_SIA_SEQUENCE_WITH_ACK_ONLY;
                            else if (rbtPhone2DTMFAckSIAACK.Checked)
                                telnumOptions |= (uint)PSTN_TELNUM_OPTIONS_MASK.NUM_OPTIONS_MSK_SIA_BYTE_XOR_WAIT_1_SEC;
                            else if (rbtPhone2DTMFAckSIANACK.Checked)
                                telnumOptions |= (uint)PSTN_TELNUM_OPTIONS_MASK.NUM_OPTIONS_MSK_SIA_ACK_C_DA_R_WAIT_3_SEC;
                        }

                        Memory.PSTN_TELNUM_OPTIONS1 paramTelnumOptions = new Memory.PSTN_TELNUM_OPTIONS1(telnumOptions);
                        deviceRet.SetParam(paramTelnumOptions);
                    }
                }
            }
            else
            {
                // A blank second number writes only an empty PSTN_NUM1.
                deviceRet.SetParam(new Memory.PSTN_NUM1(""));
            }

            // The four dialing prefixes are stored exactly as typed, without trimming.
            deviceRet.SetParam(new Memory.PSTN_PREFIX_AUTO(txtPhoneLinePrefixCurrentLX20G.Text));
            deviceRet.SetParam(new Memory.PSTN_PREFIX_PSTN(txtPhoneLinePrefixPSTNLX20G.Text));
            deviceRet.SetParam(new Memory.PSTN_PREFIX_GSM(txtPhoneLinePrefixGSMLX20G.Text));
            deviceRet.SetParam(new Memory.PSTN_PREFIX_SERVER(txtPhoneLinePrefixServerLX20G.Text));

            // The dial timeout is entered in seconds and stored in ten-millisecond ticks.
            deviceRet.SetParam(new Memory.GSM_LINE_DIAL_TIMEOUT(Functions.SecondToTenMiliSecond(nudPhoneLineNumberTimeoutLX20G.Value)));

            {
                // The table is sized by the grid's row count before any row is appended.
                Memory.PREFIX_TABLE paramMem = new Memory.PREFIX_TABLE((ushort)dgvPhoneLinePrefixesLX20G.Rows.Count);

                foreach (DataGridViewRow row in dgvPhoneLinePrefixesLX20G.Rows)
                {
                    // Each row is packed as ASCII prefix, a NUL, ASCII replacement, a NUL, then
                    // one length byte. For example, prefix "0", replacement "48" and length 9 give
                    // the bytes '0',0,'4','8',0,9, which is 1+1+2+1+1 = 6.
                    byte[] prefix = System.Text.Encoding.ASCII.GetBytes(row.Cells[0].FormattedValue as string);
                    byte[] replacement = System.Text.Encoding.ASCII.GetBytes(row.Cells[1].FormattedValue as string);
                    // An empty minimum-length cell (null Value) counts as 0. Otherwise the
                    // formatted text is parsed as a decimal.
                    decimal minLength = (row.Cells[2].Value == null) ? 0 : decimal.Parse(row.Cells[2].FormattedValue as string);

                    byte[] bytes = new byte[prefix.Length + 1 + replacement.Length + 1 + 1];
                    System.Array.Copy(prefix, bytes, prefix.Length);
                    bytes[prefix.Length] = (byte)'\0';
                    System.Array.Copy(replacement, 0, bytes, prefix.Length + 1, replacement.Length);
                    bytes[prefix.Length + 1 + replacement.Length] = (byte)'\0';
                    // The decimal-to-byte cast truncates fractions and needs a value in 0–255.
                    bytes[prefix.Length + 1 + replacement.Length + 1] = (byte)minLength;

                    paramMem.SetBytes(bytes);
                }
                // PrepareValue is called once, after every row has been appended and before the
                // table is stored in the device.
                paramMem.PrepareValue();
                deviceRet.SetParam(paramMem);
            }

            // The dialtone volume and the handshake postpone value further below are always
            // written as 0 by this method.
            deviceRet.SetParam(new Memory.PSTN_DIALTONE_VOLUME(0));

            // When PSTN failure fallback is enabled, the attempt count is cast to a byte and the
            // hold time is converted from minutes to ten-millisecond ticks. When it is disabled,
            // both are 0.
            if (chkPhoneFailPSTNLX20G.Checked)
            {
                deviceRet.SetParam(new Memory.PSTN_PSTN_FAILURES((byte)nudPhone1PSTNAttemptsLX20G.Value));
                deviceRet.SetParam(new Memory.PSTN_PSTN_FAILURE_HOLD_TIMEOUT(Functions.MinutesToTenMiliSecond(nudPhone1PSTNTimeoutLX20G.Value)));
            }
            else
            {
                deviceRet.SetParam(new Memory.PSTN_PSTN_FAILURES(0));
                deviceRet.SetParam(new Memory.PSTN_PSTN_FAILURE_HOLD_TIMEOUT(0));
            }

            // GSM failure fallback uses the same scheme with its own controls: byte attempts and a
            // minutes-to-ticks hold time, or two zeros when disabled.
            if (chkPhoneFailGSMLX20G.Checked)
            {
                deviceRet.SetParam(new Memory.PSTN_GSM_FAILURES((byte)nudPhone1GSMAttemptsLX20G.Value));
                deviceRet.SetParam(new Memory.PSTN_GSM_FAILURE_HOLD_TIMEOUT(Functions.MinutesToTenMiliSecond(nudPhone1GSMTimeoutLX20G.Value)));
            }
            else
            {
                deviceRet.SetParam(new Memory.PSTN_GSM_FAILURES(0));
                deviceRet.SetParam(new Memory.PSTN_GSM_FAILURE_HOLD_TIMEOUT(0));
            }

            {
                // The combo index is mapped to a stored priority in reverse: 1→2, 2→1, 3→0. Index
                // 0 or no selection (-1) gives 3. For example, index 2 is stored as 1.
                byte prio1 = (cmbPhoneCP1LX20G.SelectedIndex == 1) ? (byte)2 :
                                (cmbPhoneCP1LX20G.SelectedIndex == 2) ? (byte)1 :
                                (cmbPhoneCP1LX20G.SelectedIndex == 3) ? (byte)0 : (byte)3;
                byte prio2 = (cmbPhoneCP2LX20G.SelectedIndex == 1) ? (byte)2 :
                                (cmbPhoneCP2LX20G.SelectedIndex == 2) ? (byte)1 :
                                (cmbPhoneCP2LX20G.SelectedIndex == 3) ? (byte)0 : (byte)3;
                byte prio3 = (cmbPhoneCP3LX20G.SelectedIndex == 1) ? (byte)2 :
                                (cmbPhoneCP3LX20G.SelectedIndex == 2) ? (byte)1 :
                                (cmbPhoneCP3LX20G.SelectedIndex == 3) ? (byte)0 : (byte)3;

                // One priority byte is written per route, in the order CP1, CP2, CP3.
                deviceRet.SetParam(new Memory.PSTN_ROUTE_PRIORITY0(prio1));
                deviceRet.SetParam(new Memory.PSTN_ROUTE_PRIORITY1(prio2));
                deviceRet.SetParam(new Memory.PSTN_ROUTE_PRIORITY2(prio3));
            }

            deviceRet.SetParam(new Memory.PSTN_HANDSHAKE_POSTPONE(0));

            //value in 10ms
            Memory.PSTN_OFFHOOK_DETECT_TIMEOUT paramOffhookDetectAfter =
                new Memory.PSTN_OFFHOOK_DETECT_TIMEOUT((uint)(nudOffhookAfterValueLX20G.Value / 10));
            // As in the PSTN method, the box value is divided by 10 and truncated. For example,
            // 120 is stored as 12.
            deviceRet.SetParam(paramOffhookDetectAfter);
        }

        /// <summary>
        /// Writes the list-based SMS and CSD (modem) number restrictions and the SMS validity
        /// periods into the device map. On gateway devices it also writes the GSM outgoing and
        /// incoming number lists.
        /// </summary>
        private void CreateMemoryRestrictonsLX(Memory.LxDevice deviceRet)
        {
            {
                // The encoding follows the radio buttons. Deny-all is a one-entry list holding
                // "A", allow-all is an empty list, and otherwise each number from the
                // configuration's allow list is added.
                Memory.PERMITTED_SMS_NUMBERS paramSMSRestrict = null;

                if (rdoRestDenyAll.Checked)
                {
                    paramSMSRestrict = new Memory.PERMITTED_SMS_NUMBERS(1);
                    paramSMSRestrict.Set("A");
                }
                else if (rdoRestAllowAll.Checked)
                {
                    paramSMSRestrict = new Memory.PERMITTED_SMS_NUMBERS(0);
                }
                else
                {
                    // The list size is declared up front from the configuration count, and then
                    // exactly that many numbers are added.
                    paramSMSRestrict = new Memory.PERMITTED_SMS_NUMBERS((ushort)_lxConfiguration.PhoneNumberAllow.Count);
                    for (int i = 0; i < _lxConfiguration.PhoneNumberAllow.Count; i++)
                    {
                        paramSMSRestrict.Set(_lxConfiguration.PhoneNumberAllow[i].Number);
                    }
                }
                // PrepareValue runs after all entries are set and before the list is stored, as
                // with the prefix table.
                paramSMSRestrict.PrepareValue();
                deviceRet.SetParam(paramSMSRestrict);
            }

            {
                // Modem (CSD) restrictions use the same three-way encoding, driven by the MODEM
                // radio buttons and PhoneNumberMODEMAllow.
                Memory.PERMITTED_CSD_NUMBERS paramCSDRestrictions = null;

                if (rdoRestMODEMDenyAll.Checked)
                {
                    paramCSDRestrictions = new Memory.PERMITTED_CSD_NUMBERS(1);
                    paramCSDRestrictions.Set("A");
                }
                else if (rdoRestMODEMAllowAll.Checked)
                {
                    paramCSDRestrictions = new Memory.PERMITTED_CSD_NUMBERS(0);
                }
                else
                {
                    paramCSDRestrictions = new Memory.PERMITTED_CSD_NUMBERS((ushort)_lxConfiguration.PhoneNumberMODEMAllow.Count);
                    for (int i = 0; i < _lxConfiguration.PhoneNumberMODEMAllow.Count; i++)
                    {
                        paramCSDRestrictions.Set(_lxConfiguration.PhoneNumberMODEMAllow[i].Number);
                    }
                }
                paramCSDRestrictions.PrepareValue();
                deviceRet.SetParam(paramCSDRestrictions);
            }

            // The GSM outgoing and incoming lists are written only for devices that report a PSTN
            // gateway.
            if (deviceRet.hasPSTN_GATE())
            {
                {
                    // Outgoing GSM numbers come from the first column of each grid row, using the
                    // same "A" / empty / explicit-list encoding.
                    Memory.PERMITTED_OUTGOING_GSM_NUMBERS paramOutGSMRestrict = null;

                    if (rbtOutGSMDenyAll.Checked)
                    {
                        paramOutGSMRestrict = new Memory.PERMITTED_OUTGOING_GSM_NUMBERS(1);
                        paramOutGSMRestrict.Set("A");
                    }
                    else if (rbtOutGSMAllowAll.Checked)
                    {
                        paramOutGSMRestrict = new Memory.PERMITTED_OUTGOING_GSM_NUMBERS(0);
                    }
                    else
                    {
                        // The size comes from the grid's RowCount, and the loop visits the same
                        // Rows collection, so the declared count matches the entries added.
                        paramOutGSMRestrict = new Memory.PERMITTED_OUTGOING_GSM_NUMBERS((ushort)dgvPhoneOutGSMAllow.RowCount);
                        foreach (DataGridViewRow row in dgvPhoneOutGSMAllow.Rows)
                        {
                            paramOutGSMRestrict.Set(row.Cells[0].FormattedValue.ToString());
                        }
                    }
                    paramOutGSMRestrict.PrepareValue();
                    deviceRet.SetParam(paramOutGSMRestrict);
                }

                {
                    // Incoming GSM numbers use the same encoding, read from their own grid and
                    // radio buttons.
                    Memory.PERMITTED_INCOMING_GSM_NUMBERS paramInGSMRestrict = null;

                    if (rbtInGSMDenyAll.Checked)
                    {
                        paramInGSMRestrict = new Memory.PERMITTED_INCOMING_GSM_NUMBERS(1);
                        paramInGSMRestrict.Set("A");
                    }
                    else if (rbtInGSMAllowAll.Checked)
                    {
                        paramInGSMRestrict = new Memory.PERMITTED_INCOMING_GSM_NUMBERS(0);
                    }
                    else
                    {
                        paramInGSMRestrict = new Memory.PERMITTED_INCOMING_GSM_NUMBERS((ushort)dgvPhoneInGSMAllow.RowCount);
                        foreach (DataGridViewRow row in dgvPhoneInGSMAllow.Rows)
                        {
                            paramInGSMRestrict.Set(row.Cells[0].FormattedValue.ToString());
                        }
                    }
                    paramInGSMRestrict.PrepareValue();
                    deviceRet.SetParam(paramInGSMRestrict);
                }
            }

            {
                // Each of the four validity periods is read through getSMSValidyPeriodCombo and
                // stored as text via ToString.
                deviceRet.SetParam(new Memory.SMS_VALIDITY_PERIOD_TESTS(
                    getSMSValidyPeriodCombo(cmbSMSValidityPeriodServerTests).ToString()));
                deviceRet.SetParam(new Memory.SMS_VALIDITY_PERIOD_EVENTS(
                    getSMSValidyPeriodCombo(cmbSMSValidityPeriodServerEvents).ToString()));
                deviceRet.SetParam(new Memory.SMS_VALIDITY_PERIOD_NOTIFICATIONS(
                   getSMSValidyPeriodCombo(cmbSMSValidityPeriodUserSMS).ToString()));
                deviceRet.SetParam(new Memory.SMS_VALIDITY_PERIOD_RESPONSES(
                    getSMSValidyPeriodCombo(cmbSMSValidityPeriodCommandAnswers).ToString()));
            }
        }

        /// <summary>
        /// Writes the CPX form of the SMS and CSD restrictions: five fixed numbered slots each.
        /// After them come the CPX validity periods and the remote command enable flag.
        /// </summary>
        private void CreateMemoryRestrictonsCPX(Memory.LxDevice deviceRet)
        {
            {
                // The same three-way choice as the LX method, but the explicit list keeps at most
                // the first five configured numbers.
                IList<string> numbers = null;

                if (rdoRestDenyAll.Checked)
                {
                    numbers = new List<string>();
                    numbers.Add("A");
                }
                else if (rdoRestAllowAll.Checked)
                {
                    numbers = new List<string>();
                }
                else
                {
                    numbers = new List<string>();
                    for (int i = 0; i < 5 && i < _lxConfiguration.PhoneNumberAllow.Count; i++)
                    {
                        numbers.Add(_lxConfiguration.PhoneNumberAllow[i].Number);
                    }
                }

                // All five slots are always written. Slots past the list are filled with "" under
                // allow-all and with "B" otherwise. Two allowed numbers give slots 0–1 with those
                // numbers and slots 2–4 with "B". Deny-all gives "A" in slot 0 and "B" in slots
                // 1–4.
                for (int i = 0; i < 5; i++)
                {
                    if (i < numbers.Count)
                    {
                        deviceRet.SetParam(new Memory.CPX_SMS_ALLOWED_NUMBER(i, numbers[i]));
                    }
                    else
                    {
                        deviceRet.SetParam(new Memory.CPX_SMS_ALLOWED_NUMBER(i, rdoRestAllowAll.Checked ? "" : "B"));
                    }
                }
            }

            {
                // The CSD slots are built the same way from the MODEM radio buttons and
                // PhoneNumberMODEMAllow, again capped at five entries.
                IList<string> numbers = null;

                if (rdoRestMODEMDenyAll.Checked)
                {
                    numbers = new List<string>();
                    numbers.Add("A");
                }
                else if (rdoRestMODEMAllowAll.Checked)
                {
                    numbers = new List<string>();
                }
                else
                {
                    numbers = new List<string>();
                    for (int i = 0; i < 5 && i < _lxConfiguration.PhoneNumberMODEMAllow.Count; i++)
                    {
                        numbers.Add(_lxConfiguration.PhoneNumberMODEMAllow[i].Number);
                    }
                }

                // All five CSD slots are always written, padded with "" for allow-all or "B"
                // otherwise.
                for (int i = 0; i < 5; i++)
                {
                    if (i < numbers.Count)
                    {
                        deviceRet.SetParam(new Memory.CPX_CSD_ALLOWED_NUMBER(i, numbers[i]));
                    }
                    else
                    {
                        deviceRet.SetParam(new Memory.CPX_CSD_ALLOWED_NUMBER(i, rdoRestMODEMAllowAll.Checked ? "" : "B"));
                    }
                }
            }

            {
                // The test, event and user validity periods come from the same combos the LX
                // method reads, stored as text.
                Memory.CPX_TEST_VP paramTestVP = new Memory.CPX_TEST_VP(
                    getSMSValidyPeriodCombo(cmbSMSValidityPeriodServerTests).ToString());
                deviceRet.SetParam(paramTestVP);

                Memory.CPX_EVENT_VP paramEventVP = new Memory.CPX_EVENT_VP(
                    getSMSValidyPeriodCombo(cmbSMSValidityPeriodServerEvents).ToString());
                deviceRet.SetParam(paramEventVP);

                Memory.CPX_USER_VP param = new Memory.CPX_USER_VP(
                    getSMSValidyPeriodCombo(cmbSMSValidityPeriodUserSMS).ToString());
                deviceRet.SetParam(param);

                // The remote command flag is stored as 1 when its checkbox is checked and 0
                // otherwise.
                Memory.CPX_RCMD_ENABLE_PARAM paramRCMD = new Memory.CPX_RCMD_ENABLE_PARAM((uint)(chkRemoteRCMD.Checked ? 1 : 0));
                deviceRet.SetParam(paramRCMD);

                // The command-answer validity period is read from the same combo as the LX
                // responses parameter.
                Memory.CPX_RESPONSE_VP paramResponseVP = new Memory.CPX_RESPONSE_VP(
                    getSMSValidyPeriodCombo(cmbSMSValidityPeriodCommandAnswers).ToString());
                deviceRet.SetParam(paramResponseVP);
            }
        }
    }
}
