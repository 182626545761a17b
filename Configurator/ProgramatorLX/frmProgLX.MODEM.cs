/*
 * Reads and writes device configuration over a GSM modem data call, and also holds the helpers
 * that dial the modem and start a GPRS read. Both transfer methods dial through TryToConnectMODEM,
 * wrap the modem's serial port in a SNAP adapter, check the PIN if one is given, and query
 * identity values (product id and version, feature bits, firmware and board versions, serial,
 * encoding flag) before any memory moves. The read path builds a Device subtype for the identified
 * type, pulls the main map and, for some LxDevice types, an extra memory region, and then fills
 * the form. The write path checks the caller's Device against the identified type, sends its map
 * and any extra data, then swaps the configuration and resets the device. Both methods share the
 * form's _modem field and _bTerminate flag, and their finally blocks close a modem that is still
 * open and unblock the form, so the UI is restored however the method exits.
 */
using DeviceInfo = Configurator.Logic.Device.DeviceInfo;
using Functions = Configurator.Functions;
using System;
using System.Linq;
using System.Management;
using System.Windows.Forms;
using System.Net.Sockets;
using ProgramatorLX;
using ProgramatorLX.Settings;
using ProgramatorLX.Localization;
using ProgramatorLX.Connection.MODEM;
using Memory;
using ProgramatorLX.Common;
using ProgramatorLX.Konfiguracja;

namespace ProgramatorLX
{
    public partial class frmProgLX : Form
    {
        /// <summary>
        /// Dials the device, identifies it, reads its configuration into a new Device, and shows it
        /// in the form. Each SNAP step goes through IsRSOperationReadWriteTerminatedOrRaiseError,
        /// and a true result ends the method early. Early returns and exceptions all reach the
        /// finally block, which closes the modem and restores the UI. strPIN may be null or empty,
        /// and then the PIN check is skipped.
        /// </summary>
        private void ReadMemoryMODEM(ProgramatorLX.Common.RS232 rs, string strPIN)
        {
            // Stays true until the whole read succeeds, so the finally block shows the reload
            // button after any early return or exception.
            bool removeButtonReload = true;
            try
            {
                DelegateAddMessage(ResourceConstans.RS_CONNECT_TO_PORT);
                // Stored in the form field rather than a local so the finally block can close it
                // on any exit.
                _modem = new ProgramatorLX.Connection.MODEM.GSMModem(rs);

                // TryToConnectMODEM logs its own failure reason, so this branch only needs to
                // leave.
                if (!TryToConnectMODEM(_modem))
                {
                    return; // BlockForm(false) jest w finally
                }

                // Every later SNAP command goes through this adapter over the dialled modem's
                // serial port.
                SNAPInputOutputAdapter snapIO = new SNAPInputOutputAdapter(_modem.m_serialPort, true);
                // Stays false when no PIN is given. It is only set by the PIN check, and it picks
                // the installer view mode below.
                bool bIsInstallerMode = false;
                string str_rs_error = "";

                // SNAP: check access code
                if (strPIN != null && strPIN.Length > 0)
                {

                    DelegateAddMessage(ResourceConstans.StepCheckPIN);
                    // The PIN check has to come before the device-info queries, and a rejected PIN
                    // stops the read here.
                    if (IsRSOperationReadWriteTerminatedOrRaiseError(RSSnap.SnapCommand_CheckPIN(ref snapIO, strPIN, ref str_rs_error,
                        ref _bTerminate, out bIsInstallerMode), str_rs_error)) { return; }
                }

                DelegateAddMessage(ResourceConstans.StepGetDeviceInfo);
                desiredInstallerViewMode = bIsInstallerMode;
                string sResult = "";
                if (IsRSOperationReadWriteTerminatedOrRaiseError(RSSnap.SnapCommand_DeviceInfo(
                    DeviceInfo.SCMD_ID_PROD_ID, ref snapIO, ref sResult, ref str_rs_error, ref _bTerminate), str_rs_error)) { return; }
                // sResult is reused for several replies, so each value is copied out before the
                // buffer is reset for the next query.
                string prod_id = sResult;
                sResult = "";
                if (IsRSOperationReadWriteTerminatedOrRaiseError(RSSnap.SnapCommand_DeviceInfo(
                    DeviceInfo.SCMD_ID_PROD_VER, ref snapIO, ref sResult, ref str_rs_error, ref _bTerminate), str_rs_error)) { return; }
                string prod_ver = sResult;
                // Starts as "0" so that it still holds a value ConvertHexToInt can parse if the
                // soft-modules query leaves it unchanged.
                sResult = "0";
                string hardVer = "";
                // The results of this query and the next one are not checked, so a device that
                // does not answer them can still be read.
                RSSnap.SnapCommand_DeviceInfo(DeviceInfo.SCMD_ID_SNAP_SOFT_MODULES, ref snapIO, ref sResult, ref str_rs_error, ref _bTerminate);
                // Read Flash Chip Size
                RSSnap.SnapCommand_DeviceInfo(DeviceInfo.SCMD_ID_FLASH_SIZE, ref snapIO, ref hardVer, ref str_rs_error, ref _bTerminate);
                
                // Change HEX values of FlashSize to INT
                int iCustomFeatures = GPRSXMLCmd.ConvertHexToInt(sResult);

                // sResult holds the soft modules (feature bits), hardVer the flash size, as over RS232.
                ENDeviceType device = Memory.LxDevice.getDeviceTypeUsingProdIDAndProdVer(prod_id, prod_ver, sResult, hardVer);
                // An unrecognised product id and version pair stops the read before any memory is
                // touched.
                if (device == ENDeviceType.NONE)
                {
                    DelegateAddMessage(ResourceConstans.DeviceUnknown, Functions.StatusType.FAIL);
                    DelegateAddMessage(ResourceConstans.StepReadWasCanceled, Functions.StatusType.FAIL);
                    return; // BlockForm(false) jest w finally
                }

                // Sets the form's device type before the board and serial queries, so later steps
                // and the GUI work with the identified type.
                DelegateSetDeviceType(device);

                string fVer = "";
                if (IsRSOperationReadWriteTerminatedOrRaiseError(RSSnap.SnapCommand_DeviceInfo(
                    DeviceInfo.SCMD_ID_FVERSION, ref snapIO, ref fVer, ref str_rs_error, ref _bTerminate), str_rs_error)) { return; }
                string hVer = "";
                if (IsRSOperationReadWriteTerminatedOrRaiseError(RSSnap.SnapCommand_DeviceInfo(
                    DeviceInfo.SCMD_ID_BOARD_VER, ref snapIO, ref hVer, ref str_rs_error, ref _bTerminate), str_rs_error)) { return; }
                // The board-version reply is parsed as hexadecimal. A reply that is not hex throws
                // here, and the catch block reports it as a cancelled read.
                hVer = RSSnap.GetFirmware(uint.Parse(hVer, System.Globalization.NumberStyles.HexNumber));
                string hDescription = "";
                if (IsRSOperationReadWriteTerminatedOrRaiseError(RSSnap.SnapCommand_DeviceInfoFromBuffer(
                    DeviceInfo.SCMD_ID_BOARD_DESC, ref snapIO, ref hDescription, ref str_rs_error, 2000 /*setting may exist*/, ref _bTerminate), str_rs_error)) { return; }
                setFirmwareAndHardwareVersion(fVer, hVer, hDescription);

                string serial = "";
                if (IsRSOperationReadWriteTerminatedOrRaiseError(RSSnap.SnapCommand_DeviceInfo(
                    DeviceInfo.SCMD_ID_SERIAL, ref snapIO, ref serial, ref str_rs_error, ref _bTerminate), str_rs_error)) { return; }
                // The serial is shown even if the uint parse below rejects it.
                tsDeviceSerial.Text = ResourceConstans.SN + ": " + serial;

                uint uiTmpSerial;
                // A serial that is not a plain unsigned decimal number stops the read, because the
                // numeric serial is needed later to parse extra data.
                if (!uint.TryParse(serial, out uiTmpSerial))
                {
                    DelegateAddMessage(ResourceConstans.StepReadWasCanceled, Functions.StatusType.FAIL);
                    return;
                }

                string strDeviceConfigEncoded = "";
                // Get Device Config Encoded - nie powoduje blokady operacji read na firmware bez tej SCMD
                if (IsRSOperationReadWriteTerminatedOrRaiseError(RSSnap.SnapCommand_DeviceInfo(
                    DeviceInfo.SCMD_ID_CONFIG_ENCODED, ref snapIO, ref strDeviceConfigEncoded, ref str_rs_error, ref _bTerminate), str_rs_error)) { strDeviceConfigEncoded = "0"; }
                // The reply is parsed as a decimal unsigned integer, and any non-zero value counts
                // as encoded.
                bool bIsDeviceConfigEncoded = (uint.Parse(strDeviceConfigEncoded) != 0);

                DelegateAddMessage(ResourceConstans.ActionOpenRead);
                Device dv = null;

                // sResult holds the feature bits (soft modules). Bit 0x4000 is the hard RFID-disabled flag and bit 0x2000 is the soft
                // fingerprint-disabled flag. For example, a reply of 6000 sets both flags.
                bool isHardDisabledRFID = ((GPRSXMLCmd.ConvertHexToInt(sResult) & 0x4000) != 0);
                // The feature bits are parsed again for each flag. The flags only take effect in
                // the ActiveGuard-family branch below.
                bool isSoftDisabledFinger = ((GPRSXMLCmd.ConvertHexToInt(sResult) & 0x2000) != 0);

                // Picks the Device subtype that SnapCommand_G will fill. The GUI switch further
                // down has to map each type to the same subtype, or the "as" casts there yield
                // null.
                switch (device)
                {
                    case ENDeviceType.ActiveGuard:
                    case ENDeviceType.ActiveTrack:
                    case ENDeviceType.FPX:
                    case ENDeviceType.RPX:
                    case ENDeviceType.ActiveTrack2:
                        // The ActiveGuard family gets the events setting and the RFID flag at
                        // construction, and the same flags are copied into the shared
                        // configuration.
                        dv = new AGDevice(_appSettings._AGAllEvents, device, isHardDisabledRFID);
                        _lxConfiguration.hasRFIDDisabled = isHardDisabledRFID;
                        _lxConfiguration.hasFingerprintDisabled = isSoftDisabledFinger;
                        break;
                    case ENDeviceType.GD30:
                        dv = new GD30Device();
                        break;
                    case ENDeviceType.GD30v2:
                        dv = new GD30v2Device();
                        break;
                    default:
                        {
                            dv = new LxDevice(device);
                            break;
                        }
                }

                if (bIsDeviceConfigEncoded)
                {
                    // The serial-based map is set before the memory read. decodeMap is applied
                    // only after every read has finished.
                    dv.setEncodeDecodeMap(serial);
                }

                // Read extra data from device
                // EX201PV
                bool isSMSextOn = _appSettings._isSMSExtOn && dv is LxDevice && LxDevice.isExtSMSEnabled(iCustomFeatures);
                EX20_1PVExtraData EX201PVData = null;
                bool isEX201_haveExtra, isEX201_r_factor;
                // For EX201PV, bit 0x20 of the feature bits marks extra data and bit 0x40 marks
                // the r-factor. For example, a value of 0x60 sets both.
                if (_appSettings._isEX201PV && dv is LxDevice) // EX201PV
                {
                    isEX201_haveExtra = ((iCustomFeatures & 32) != 0);
                    isEX201_r_factor = ((iCustomFeatures & 64) != 0);
                } else
                {
                    isEX201_haveExtra = isEX201_r_factor = false;
                }
                // CPX User Data
                bool isCPXDevice = false;
                // These CPX models always carry user data in the extra region.
                if (device.Equals(ENDeviceType.CPX200N) || 
                    device.Equals(ENDeviceType.CPX200NB) || 
                    device.Equals(ENDeviceType.CPX200NW) || 
                    device.Equals(ENDeviceType.CPX200NWB) || 
                    device.Equals(ENDeviceType.CPX220NWB))
                {
                    isCPXDevice = true;
                }

                // all cases has 'extra data support'
                bool isExtraDataOn = ((isSMSextOn || isEX201_r_factor || isCPXDevice) && dv is LxDevice);

                // When extra data follows, the main map fills the progress bar to 90 and the extra
                // read covers the last 10. Otherwise the main map fills it to 100.
                int defProgresStep = (isExtraDataOn) ? 90 : 100;
                // Reads the main configuration map into dv, passed by ref.
                if (IsRSOperationReadWriteTerminatedOrRaiseError(RSSnap.SnapCommand_G(ref snapIO, ref str_rs_error, strPIN, ref dv,
                    ref _bTerminate, this, DelegateChangeProgress, 0, defProgresStep), str_rs_error)) { return; }


                if (isExtraDataOn)
                {
                    // /8/ Reading extra parts of EEPROM/FIFO
                    DelegateAddMessage(ResourceConstans.StepReadingExtraData);

                    // Get EEPROM lenght from device
                    string strEEPROMSizeInKBytes, strEEPROMEndAddress;
                    strEEPROMSizeInKBytes = null;
                    // The flash size is queried a second time here because the earlier reply went
                    // into hardVer and was not parsed. A failure at this point does end the read.
                    if (IsRSOperationReadWriteTerminatedOrRaiseError(RSSnap.SnapCommand_DeviceInfo(
                        DeviceInfo.SCMD_ID_FLASH_SIZE, ref snapIO, ref strEEPROMSizeInKBytes, ref str_rs_error, ref _bTerminate), str_rs_error)) { return; }
                    strEEPROMEndAddress = null;
                    if (IsRSOperationReadWriteTerminatedOrRaiseError(RSSnap.SnapCommand_DeviceInfo(
                        DeviceInfo.SCMD_ID_LX_EFIFO_BEGIN, ref snapIO, ref strEEPROMEndAddress, ref str_rs_error, ref _bTerminate), str_rs_error)) { return; }
                    // A missing or empty reply is only logged, and the read still finishes
                    // successfully without extra data.
                    if (strEEPROMSizeInKBytes != null && strEEPROMEndAddress != null &&
                        strEEPROMSizeInKBytes.Length > 0 && strEEPROMEndAddress.Length > 0)
                    {
                        // Parse Size of memory and Read result
                        int eepromSizeBytes = (int)(2 * int.Parse(strEEPROMSizeInKBytes, System.Globalization.NumberStyles.HexNumber));
                        int fifoStartAddress = int.Parse(strEEPROMEndAddress, System.Globalization.NumberStyles.HexNumber);

                        // The region between the end of the configuration memory and the FIFO
                        // start. For example, 65536 − 32768 = 32768 bytes.
                        int fifoSizeBytes = fifoStartAddress - eepromSizeBytes;
                        int fromAddress, toAddress;
                        if (isSMSextOn)
                        {
                            // A region of 0x4000 (16384) bytes or more is treated as two equal
                            // banks, and the one to read depends on where the primary
                            // configuration header sits.
                            if (fifoSizeBytes >= 0x4000)
                            {
                                // SMSExt dual bank mode ON
                                int primaryAddress = dv.GetPrimaryConfigHeaderAddress();
                                if (primaryAddress == Configurator.Logic.Device.Memory.EFLASH.FIRST_BLOCK_ADDR)
                                {
                                    // Primary header in the first block: read the lower half. With
                                    // the numbers above, that is 32768 to 49152.
                                    fromAddress = eepromSizeBytes;
                                    toAddress = eepromSizeBytes + (int)(fifoSizeBytes / 2);
                                }
                                else
                                {
                                    // Otherwise read the upper half. With the numbers above, that
                                    // is 49152 to 65536.
                                    fromAddress = eepromSizeBytes + (int)(fifoSizeBytes / 2);
                                    toAddress = fifoStartAddress;
                                }
                            }
                            else
                            {
                                // SMSExt but dual bank mode OFF
                                fromAddress = eepromSizeBytes;
                                toAddress = fifoStartAddress;
                            }
                        } else
                        {
                            fromAddress = eepromSizeBytes;
                            toAddress = fifoStartAddress;
                        }

                        // The window must be positive and ascending, at most 0x1000000 bytes, and
                        // more than 20 bytes long. Otherwise it is logged as an error range and no
                        // extra data is read.
                        if (fromAddress > 0 && toAddress > 0 && fromAddress < toAddress && (toAddress - fromAddress)<= 0x1000000 && (toAddress - fromAddress) > 20)
                        {
                            DelegateAddMessage(ResourceConstans.StepReadingFrom + fromAddress + " - " + toAddress);

                            // Only one kind of extra data is read: SMSExt first, then EX201PV,
                            // then CPX.
                            if (isSMSextOn)
                            {
                                // First Step - check how long is extra data
                                // SMSExt - Czytanie danych z trybie Extended SMS
                                // 1) prepare size
                                byte[] bExtraDataMap = new byte[12];
                                // Reads a 12-byte header at the start of the window. Progress is
                                // held at defProgresStep because the real length is still unknown.
                                if (IsRSOperationReadWriteTerminatedOrRaiseError(RSSnap.SnapCommand_G_READMEM(
                                    ref snapIO, ref str_rs_error, strPIN, ref bExtraDataMap, fromAddress, false, 0,
                                    ref _bTerminate, this, DelegateChangeProgress, defProgresStep, defProgresStep), str_rs_error)) { return; }
                                int extraDataLen = (int)dv.parseExtraDataLengthSMSExt(bExtraDataMap, uiTmpSerial, fromAddress, bIsDeviceConfigEncoded);
                                DelegateAddMessage("Size of SMSExtra memory: " + extraDataLen);
                                // A length of zero or one that fills or overruns the window skips
                                // the second read, and dv gets no extra data.
                                if (extraDataLen > 0 && extraDataLen < (toAddress - fromAddress))
                                {
                                    // Shrinks the window to the reported length so only the used
                                    // bytes are read. For example, a length of 500 from 32768
                                    // reads up to 33268.
                                    toAddress = fromAddress + extraDataLen;
                                    // 2) Second Step - read extra data from device, with correct size
                                    bExtraDataMap = new byte[toAddress - fromAddress];
                                    if (IsRSOperationReadWriteTerminatedOrRaiseError(RSSnap.SnapCommand_G_READMEM(
                                        ref snapIO, ref str_rs_error, strPIN, ref bExtraDataMap, fromAddress, false, 0,
                                        ref _bTerminate, this, DelegateChangeProgress, defProgresStep, 100), str_rs_error)) { return; }
                                    // The numeric serial, start address and encoding flag are
                                    // needed to interpret the block.
                                    dv.parseExtraData(bExtraDataMap, uiTmpSerial, fromAddress, bIsDeviceConfigEncoded);
                                }
                            } else if (isEX201_haveExtra)
                            {
                                // Normalny EX201PV - nie SMSext
                                byte[] bExtraDataMap = new byte[toAddress - fromAddress];
                                if (IsRSOperationReadWriteTerminatedOrRaiseError(RSSnap.SnapCommand_G_READMEM(
                                    ref snapIO, ref str_rs_error, strPIN, ref bExtraDataMap, fromAddress, false, 0,
                                    ref _bTerminate, this, DelegateChangeProgress, defProgresStep, 100), str_rs_error)) { return; }
                                // The block is decoded with the serial before parsing, whether or
                                // not the configuration is flagged as encoded.
                                bExtraDataMap = dv.decodeData(serial, bExtraDataMap, fromAddress);
                                // EX201 parsing part
                                EX201PVData = new EX20_1PVExtraData(bExtraDataMap, isEX201_r_factor);
                            }
                            else if (isCPXDevice)
                            {
                                // CPX200N - parse user datas
                                byte[] bExtraDataMap = new byte[toAddress - fromAddress];
                                if (IsRSOperationReadWriteTerminatedOrRaiseError(RSSnap.SnapCommand_G_READMEM(
                                    ref snapIO, ref str_rs_error, strPIN, ref bExtraDataMap, fromAddress, false, 0,
                                    ref _bTerminate, this, DelegateChangeProgress, defProgresStep, 100), str_rs_error)) { return; }
                                // The CPX path decodes the block the same way before handing it to
                                // the user-data parser, which stores the result on dv.
                                bExtraDataMap = dv.decodeData(serial, bExtraDataMap, fromAddress);
                                // CPX Parsing
                                dv.CpxUsersData = new CPXUsers(bExtraDataMap);
                            }
                        } else
                        {
                            DelegateAddMessage(ResourceConstans.StepReadWriteErrorRange + fromAddress + " - " + toAddress);
                        }
                    } // if EEPROM insize is not emtpy
                    else
                    {
                        DelegateAddMessage(ResourceConstans.StepReadWriteErrorEmptyRange + strEEPROMSizeInKBytes + " - " + strEEPROMEndAddress);
                    }
                } // if extra data needed

                // Clearing the flag first means the finally block will not show the reload button.
                // The modem is closed and nulled here, so the finally block does not close it
                // again or log a disconnect.
                removeButtonReload = false;
                _modem.close();
                _modem = null;
                DelegateAddMessage(ResourceConstans.StepCloseConnection);
                // Applied only after the connection is closed, once every read that depends on the
                // encoded layout has finished.
                if (bIsDeviceConfigEncoded) { dv.decodeMap(serial); }

                // Update GUI
                switch (device)
                {
                    case ENDeviceType.ActiveGuard:
                    case ENDeviceType.FPX:
                    case ENDeviceType.RPX:
                    case ENDeviceType.ActiveTrack:
                    case ENDeviceType.ActiveTrack2:
                        PopulateGUI_ActiveGuard(dv as AGDevice);
                        break;
                    case ENDeviceType.GD30:
                        PopulateGUI_GD30(dv as GD30Device);
                        break;
                    case ENDeviceType.GD30v2:
                        PopulateGUI_GD30v2(dv as GD30v2Device);
                        break;
                    default:
                        {
                            // EX201PVData is null unless the EX201PV extra path ran, so
                            // PopulateGUI gets null for every other device.
                            PopulateGUI(dv as LxDevice, EX201PVData);
                            break;
                        }
                }
                // -- End GUI update

                DelegateAddMessage(ResourceConstans.StepReadSUCCESSFUL, Functions.StatusType.SUCCESS);
                // The boolean is true on this read path and false on the write path, and the label
                // names the connection type.
                makeArchivizationStep(dv, serial, true, "MODEM");
            }
            catch (Exception ex)
            {
                DelegateAddMessage(ex.Message, Functions.StatusType.FAIL);
                DelegateAddMessage(ResourceConstans.StepReadWasCanceled, Functions.StatusType.FAIL);
            }
            finally
            {
                btnCancelLoading.Visible = false;
                // _modem is still set only if the method left before the success path closed it.
                // Those exits log a disconnect and close it here.
                if (_modem != null)
                {
                    DelegateAddMessage(ResourceConstans.StepModemDisc);
                    _modem.close();
                }
                _modem = null;

                // Both branches unblock the form and hide the cancel button. Only the failure
                // branch also shows the reload button.
                if (removeButtonReload)
                {
                    btnReloadLoading.Visible = true;
                    BlockForm(false);
                    btnCancelLoading.Visible = false;
                }
                else
                {
                    BlockForm(false);
                    btnCancelLoading.Visible = false;
                }
            }
        }

        /// <summary>
        /// Sends the caller's Device to the modem-connected device, swaps the active configuration
        /// and resets the device. The write only goes ahead when the identified device type equals
        /// device.getDeviceType(). device is passed by ref but is not reassigned here.
        /// changeDateTime is optional, and when it has a value the device clock is set before the
        /// map is sent.
        /// </summary>
        private void WriteMemoryMODEM(ref Device device, ProgramatorLX.Common.RS232 rs, string strPIN, DateTime? changeDateTime = null)
        {
            // Stays true until the reset succeeds, so every failed exit shows the reload button in
            // the finally block.
            bool removeButtonReload = true;
            try
            {
                // Checked before dialling so that an oversized configuration never starts a call.
                // The message puts the byte count in place of {0}.
                int iOverwritingBytes = device.GetBlock3BytesOverwritten();
                if (iOverwritingBytes > 0)
                {
                    DelegateAddMessage(ResourceConstans.ActionSaveRead_UNSUCCESSFUL_tooManyBytes.Replace("{0}", iOverwritingBytes.ToString()), Functions.StatusType.FAIL);
                    return;
                }
                string rs_error = "";
                DelegateAddMessage(ResourceConstans.StepWaitForConnection);

                _modem = new ProgramatorLX.Connection.MODEM.GSMModem(rs);
                if (!TryToConnectMODEM(_modem))
                {
                    return; // BlockForm(false) jest w finally
                }

                SNAPInputOutputAdapter snapIO = new SNAPInputOutputAdapter(_modem.m_serialPort, true);

                bool isInstallerMode = false;
                // SNAP: check access code
                if (strPIN != null && strPIN.Length > 0)
                {
                    // Prepare IO
                    DelegateAddMessage(ResourceConstans.StepCheckAccessCode);
                    if (IsRSOperationReadWriteTerminatedOrRaiseError(RSSnap.SnapCommand_CheckPIN(
                        ref snapIO, strPIN, ref rs_error, ref _bTerminate, out isInstallerMode), rs_error)) { return; }
                }

                string prod_id = "";
                if (IsRSOperationReadWriteTerminatedOrRaiseError(RSSnap.SnapCommand_DeviceInfo(
                    DeviceInfo.SCMD_ID_PROD_ID, ref snapIO, ref prod_id, ref rs_error, ref _bTerminate), rs_error)) { return; }
                string prod_ver = "";
                if (IsRSOperationReadWriteTerminatedOrRaiseError(RSSnap.SnapCommand_DeviceInfo(
                    DeviceInfo.SCMD_ID_PROD_VER, ref snapIO, ref prod_ver, ref rs_error, ref _bTerminate), rs_error)) { return; }
                string temp_hwVer = "";
                if (IsRSOperationReadWriteTerminatedOrRaiseError(RSSnap.SnapCommand_DeviceInfo(
                    DeviceInfo.SCMD_ID_PROD_VER, ref snapIO, ref temp_hwVer, ref rs_error, ref _bTerminate), rs_error)) { return; }
                string hardVer = "0";
                // As in the read path, this query's result is not checked, and the "0" start value
                // is what gets parsed if the reply leaves it unchanged.
                RSSnap.SnapCommand_DeviceInfo(DeviceInfo.SCMD_ID_SNAP_SOFT_MODULES, ref snapIO, ref hardVer, ref rs_error, ref _bTerminate);
                
                int iCustomFeatures = GPRSXMLCmd.ConvertHexToInt(hardVer);

                // Here the feature bits go in as the third argument and the second product-version
                // reply as the fourth.
                ENDeviceType identifiedDevice = Memory.LxDevice.getDeviceTypeUsingProdIDAndProdVer(prod_id, prod_ver, hardVer, temp_hwVer);
                // A device of another type rejects the write. The message puts the identified type
                // in place of {0} and the map's type in place of {1}.
                if (identifiedDevice != device.getDeviceType())
                {
                    DelegateAddMessage(ResourceConstans.DeviceNotCompatible.Replace("{0}", identifiedDevice.ToString()).Replace("{1}", device.getDeviceType().ToString()), Functions.StatusType.FAIL);
                    DelegateAddMessage(ResourceConstans.StepWriteWasCanceled, Functions.StatusType.FAIL);
                    return; // BlockForm(false) jest w finally
                }

                Device dv = null;
                // GD30v2 has no case of its own in this switch, so it falls to the default
                // LxDevice.
                switch (identifiedDevice)
                {
                    case ENDeviceType.ActiveGuard:
                    case ENDeviceType.ActiveTrack:
                    case ENDeviceType.FPX:
                    case ENDeviceType.RPX:
                    case ENDeviceType.ActiveTrack2:
                        dv = new AGDevice(device);
                        break;
                    case ENDeviceType.GD30:
                        dv = new GD30Device(device);
                        break;
                    default:
                        dv = new LxDevice(device);
                        break;
                }
                // dv is only used for archiving after the write. The map that is sent always comes
                // from device.
                dv.setDeviceType(identifiedDevice);

                string fVer = "";
                if (IsRSOperationReadWriteTerminatedOrRaiseError(RSSnap.SnapCommand_DeviceInfo(
                    DeviceInfo.SCMD_ID_FVERSION, ref snapIO, ref fVer, ref rs_error, ref _bTerminate), rs_error)) { return; }
                string hVer = "";
                if (IsRSOperationReadWriteTerminatedOrRaiseError(RSSnap.SnapCommand_DeviceInfo(
                    DeviceInfo.SCMD_ID_BOARD_VER, ref snapIO, ref hVer, ref rs_error, ref _bTerminate), rs_error)) { return; }
                // A board-version reply that is not hexadecimal throws here and is reported as a
                // cancelled write.
                hVer = RSSnap.GetFirmware(uint.Parse(hVer, System.Globalization.NumberStyles.HexNumber));
                string hDescription = "";
                if (IsRSOperationReadWriteTerminatedOrRaiseError(RSSnap.SnapCommand_DeviceInfoFromBuffer(
                    DeviceInfo.SCMD_ID_BOARD_DESC, ref snapIO, ref hDescription, ref rs_error, 2000 /*setting may exist*/, ref _bTerminate), rs_error)) { return; }
                setFirmwareAndHardwareVersion(fVer, hVer, hDescription);

                string serial = "";
                if (IsRSOperationReadWriteTerminatedOrRaiseError(RSSnap.SnapCommand_DeviceInfo(
                    DeviceInfo.SCMD_ID_SERIAL, ref snapIO, ref serial, ref rs_error, ref _bTerminate), rs_error)) { return; }
                tsDeviceSerial.Text = ResourceConstans.SN + ": " + serial;

                uint uiTmpSerial;
                // When the serial parses and the device requires the encrypted protocol, choosing
                // the unencoded secure option in the form stops the write. If the serial does not
                // parse, TryParse leaves 0 and the write goes on.
                if (uint.TryParse(serial, out uiTmpSerial) && Device.DeviceMustUseEncryptedProtocol(uiTmpSerial) && rdoSecureProtWithoutEncoding.Checked)
                {
                    DelegateAddMessage(ResourceConstans.DeviceMustUseEncryptedProtocol, Functions.StatusType.FAIL);
                    DelegateAddMessage(ResourceConstans.StepWriteWasCanceled, Functions.StatusType.FAIL);
                    return;
                }

                string strDeviceConfigEncoded = "";
                // Get Device Config Encoded
                if (IsRSOperationReadWriteTerminatedOrRaiseError(RSSnap.SnapCommand_DeviceInfo(
                    DeviceInfo.SCMD_ID_CONFIG_ENCODED, ref snapIO, ref strDeviceConfigEncoded, ref rs_error, ref _bTerminate), rs_error)) { strDeviceConfigEncoded = "0"; }
                bool bIsDeviceConfigEncoded = (uint.Parse(strDeviceConfigEncoded) != 0);

                // A clock-setting failure is only logged, and the write still goes on.
                if (changeDateTime.HasValue && (changeDateTime != null))
                {
                    if (RSSnap.SnapCommand_SetTime(ref snapIO, changeDateTime.Value, ref _bTerminate, ref rs_error) == RSSnap.ReceivedError.OK)
                    {
                        DelegateAddMessage(ResourceConstans.SetTimeOK);
                    } else
                    {
                        DelegateAddMessage(ResourceConstans.SetTimeError);
                    }
                }


                if (bIsDeviceConfigEncoded)
                {
                    // Set on the caller's device before GetMap, so the map is built after the
                    // serial-based mapping is in place.
                    device.setEncodeDecodeMap(serial);
                }

                // Get Map to send
                byte[] bMap = device.GetMap(true);
                // First step: Send MAP
                bool isSMSextOn = _appSettings._isSMSExtOn && device is LxDevice && LxDevice.isExtSMSEnabled(iCustomFeatures);
                // init progress
                DelegateAddMessage(ResourceConstans.StepSendingDataToDevice);
                int defProgresStep = 100;
                // The progress bar only leaves room at 90 for the second send when extended SMS is
                // on and there is extra data to send.
                if (isSMSextOn && device.hasExtraData())
                {
                    defProgresStep = 90;
                }

                // The main map is written from address 0.
                if (IsRSOperationReadWriteTerminatedOrRaiseError(RSSnap.SnapCommand_SendMap(
                    ref snapIO, ref rs_error, bMap, 0, ref _bTerminate, this, DelegateChangeProgress, 0, defProgresStep, false), rs_error)) { return; }

                // SMSext - extra data: user data (names:numbers)
                // Send data into last 8kB of device memory
                if (isSMSextOn && device.hasExtraData())
                {
                    DelegateAddMessage("Zapis dodatkowych danych (bazy nazwisk numerów Powiadomień SMS)");
                    // [Preparation]
                    int startOfAvailableMemoryToWriteAddr = (int)device.blockSize;
                    int eepromMemoryEnd = startOfAvailableMemoryToWriteAddr + (int)0x2000;
                    DelegateAddMessage("Znaleziono obszar pamięci: " + startOfAvailableMemoryToWriteAddr + " - " + eepromMemoryEnd);

                    // Generate ByteArray with header part and users
                    byte[] bExtraDataMap = device.generateExtraData(uiTmpSerial, startOfAvailableMemoryToWriteAddr);
                    // [Writing extra data]
                    if ((eepromMemoryEnd - startOfAvailableMemoryToWriteAddr) >= bExtraDataMap.Length)
                    {
                        if (IsRSOperationReadWriteTerminatedOrRaiseError(RSSnap.SnapCommand_SendMap(
                            ref snapIO, ref rs_error, bExtraDataMap, startOfAvailableMemoryToWriteAddr, ref _bTerminate, this, DelegateChangeProgress, 
                            defProgresStep, 100, false), rs_error)) { return; }
                    } else
                    {
                        DelegateAddMessage("Błąd, dodatkowe dane mają zbyt duży rozmiar: " + bExtraDataMap.Length);
                    }
                }

                // Step two: Switch configuration
                DelegateAddMessage(ResourceConstans.StepModemConfigSwap);
                // The swap must come after all data is written and before the reset. A failure
                // here leaves the device unreset.
                if (IsRSOperationReadWriteTerminatedOrRaiseError(RSSnap.SnapCommand_SwapConfig(
                    ref snapIO, ref rs_error, ref _bTerminate), rs_error)) { return; }

                DelegateAddMessage(ResourceConstans.ResetDevice);
                if (IsRSOperationReadWriteTerminatedOrRaiseError(RSSnap.SnapCommand_ResetDevice(
                    ref snapIO, ref rs_error, ref _bTerminate), rs_error)) { return; }

                // Reached only after swap and reset succeed. The modem is closed here, so the
                // finally block skips the disconnect message.
                removeButtonReload = false;
                _modem.close();
                _modem = null;
                DelegateAddMessage(ResourceConstans.StepCloseConnection);

                DelegateAddMessage(ResourceConstans.StepWriteSUCCESSFUL, Functions.StatusType.SUCCESS);
                makeArchivizationStep(dv, serial, false, "MODEM");
            }
            catch (Exception ex)
            {
                DelegateAddMessage(ex.Message, Functions.StatusType.FAIL);
                DelegateAddMessage(ResourceConstans.StepWriteWasCanceled, Functions.StatusType.FAIL);
            }
            finally
            {
                btnCancelLoading.Visible = false;
                if (_modem != null)
                {
                    DelegateAddMessage(ResourceConstans.StepModemDisc);
                    _modem.close();
                }
                // Cleared on every path, so the next read or write starts with no modem in the
                // shared field.
                _modem = null;

                if (removeButtonReload)
                {
                    btnReloadLoading.Visible = true;
                    BlockForm(false);
                    btnCancelLoading.Visible = false;
                }
                else
                {
                    BlockForm(false);
                    btnCancelLoading.Visible = false;
                }
            }
        }

        /// <summary>
        /// Dials the modem in data mode and allows one repair. If the first dial fails without an
        /// answer from the modem, it resyncs once and dials again. If the first dial fails with an
        /// answer, that answer is logged and there is no retry. _bTerminate is checked after the
        /// resync and after the last dial, so a cancel during either one is reported as a cancelled
        /// operation.
        /// </summary>
        private bool TryToConnectMODEM(GSMModem modem)
        {
            DelegateAddMessage(ResourceConstans.StepModemConnectionAttempt);
            bool bResult = modem.dialWithDataMode();

            if (!bResult)
            {
                string lastAnswer = modem.getLastAnswer();
                // A non-null last answer means the modem replied with a reason, and retrying is
                // skipped.
                if (lastAnswer != null)
                {
                    DelegateAddMessage(lastAnswer, Functions.StatusType.FAIL);
                    return false;
                }

                DelegateAddMessage(ResourceConstans.StepModemInit);
                bResult = modem.resync(); // jednorazowa naprawa

                if (_bTerminate)
                {
                    DelegateAddMessage(ResourceConstans.OPERATION_CANCELED, Functions.StatusType.FAIL);
                    return false;
                }
                if (!bResult)
                {
                    // Unlike the firmware variant, this message is logged without a FAIL status.
                    DelegateAddMessage(ResourceConstans.StepModemInitFailed);
                    return false;
                }

                DelegateAddMessage(ResourceConstans.StepModemSecondConnectionAttempt);
                bResult = modem.dialWithDataMode(); // i jeszcze jedna próba połączenia
            }

            // This check covers both the first successful dial and the second attempt.
            if (_bTerminate)
            {
                DelegateAddMessage(ResourceConstans.OPERATION_CANCELED, Functions.StatusType.FAIL);
                return false;
            }
            if (!bResult)
            {
                string lastAnswer = modem.getLastAnswer();

                // The modem's own reply is preferred over the generic failure text.
                if (lastAnswer != null)
                {
                    DelegateAddMessage(lastAnswer, Functions.StatusType.FAIL);
                }
                else
                {
                    DelegateAddMessage(ResourceConstans.StepModemConnectionFailed, Functions.StatusType.FAIL);
                }

                return false;
            }

            DelegateAddMessage(ResourceConstans.StepModemConnectionSuccess);
            return true;
        }

        /// <summary>
        /// Follows the same dial, resync and redial steps as TryToConnectMODEM, but writes every
        /// message to the firmware log through DelegateAddFirmwareMessage. Here a failed resync is
        /// logged with FAIL status.
        /// </summary>
        private bool TryToConnectMODEMForFirmare(GSMModem modem)
        {
            DelegateAddFirmwareMessage(ResourceConstans.StepModemConnectionAttempt);
            bool bResult = modem.dialWithDataMode();

            if (!bResult)
            {
                string lastAnswer = modem.getLastAnswer();
                if (lastAnswer != null)
                {
                    DelegateAddFirmwareMessage(lastAnswer, Functions.StatusType.FAIL);
                    return false;
                }

                DelegateAddFirmwareMessage(ResourceConstans.StepModemInit);
                bResult = modem.resync(); // jednorazowa naprawa

                if (_bTerminate)
                {
                    DelegateAddFirmwareMessage(ResourceConstans.OPERATION_CANCELED, Functions.StatusType.FAIL);
                    return false;
                }
                if (!bResult)
                {
                    DelegateAddFirmwareMessage(ResourceConstans.StepModemInitFailed, Functions.StatusType.FAIL);
                    return false;
                }

                DelegateAddFirmwareMessage(ResourceConstans.StepModemSecondConnectionAttempt);
                bResult = modem.dialWithDataMode(); // i jeszcze jedna próba połączenia
            }

            if (_bTerminate)
            {
                DelegateAddFirmwareMessage(ResourceConstans.OPERATION_CANCELED, Functions.StatusType.FAIL);
                return false;
            }
            if (!bResult)
            {
                string lastAnswer = modem.getLastAnswer();

                if (lastAnswer != null)
                {
                    DelegateAddFirmwareMessage(lastAnswer, Functions.StatusType.FAIL);
                }
                else
                {
                    DelegateAddFirmwareMessage(ResourceConstans.StepModemConnectionFailed, Functions.StatusType.FAIL);
                }

                return false;
            }

            DelegateAddFirmwareMessage(ResourceConstans.StepModemConnectionSuccess);
            return true;
        }

        /// <summary>
        /// A GPRS read runs on a TCP server thread instead of the serial path. There is no firmware
        /// payload, and the mode is Read.
        /// </summary>
        private void ReadMemoryGPRS(GPRS gprs, string strPIN)
        {
            CreateTCPServerThread(gprs, strPIN, null, TCPServerWorkingMode.Read);
        }

        /// <summary>
        /// Overload that passes ENDeviceType.NONE as the device type to the full
        /// CreateTCPServerThread.
        /// </summary>
        private void CreateTCPServerThread(GPRS gprs, string strAccessCode, byte[] bytesFirmware, TCPServerWorkingMode threadWorkingMode)
        {
            CreateTCPServerThread(gprs, strAccessCode, bytesFirmware, threadWorkingMode, ENDeviceType.NONE);
        }
    }
}
