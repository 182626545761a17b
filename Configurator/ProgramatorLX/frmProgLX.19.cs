/*
 * Writes a device configuration to a controller over a serial (RS232) link as one long, ordered
 * session. The port is opened first. For the MINIPROG adapter the device is first switched into
 * programming mode and polled until it reports a product ID. Next come the access code check and
 * device identity queries (product, version, modules, flash, block size, firmware, board, serial
 * number), which decide the device type and whether the write may continue. After that come
 * optional clock, wireless-device and CPX user syncing, then the main memory map and, for some
 * devices, an extra-data region written twice. Every early exit, exception or success ends in the
 * same finally block, which closes the port and re-enables the form.
 */
using DeviceInfo = Configurator.Logic.Device.DeviceInfo;
using IWiLessDeviceInfo = Configurator.Devices.Wireless.IWirelessDeviceInfo;
using Functions = Configurator.Functions;
using System;
using System.Collections.Generic;
using System.Management;
using Microsoft.Win32;
using System.Windows.Forms;
using System.Threading;
using System.Timers;

using ProgramatorLX.Konfiguracja;
using ProgramatorLX.Common;
using ProgramatorLX.Devices.Wireless;
using ProgramatorLX.Forms.Monitor;
using ProgramatorLX.Localization;
using Memory;
using System.IO.Ports;
namespace ProgramatorLX
{
    public partial class frmProgLX : System.Windows.Forms.Form
    {
        /// <summary>
        /// Used both as the full-progress value passed to DelegateChangeProgress and as the default
        /// end of the main map's span in SendMap; 100 means the map write takes the whole span.
        /// </summary>
        private const int CONST_NAVTAB_EMPTY = 100;
        /// <summary>
        /// Shared, static set of localized message strings; every status line logged by the write
        /// comes from here, apart from the literal wireless sync messages.
        /// </summary>
        public static LocalizactionConstans ResourceConstans = new LocalizactionConstans();

        public AppSettings _appSettings;
        /// <summary>
        /// Passed by ref into every RSSnap command so a command can be cut short; the MINIPROG
        /// polling loop resets it to false after each attempt.
        /// </summary>
        public bool _bTerminate = false;
        /// <summary>
        /// Its port group box can own the same serial port; the write takes that port over when
        /// opening fails with access denied.
        /// </summary>
        public MonitorFactory currentDeviceMonitor;

        /// <summary>
        /// Not fixed for the session: the MINIPROG open loop may replace it with the monitor's own
        /// SerialPort instance.
        /// </summary>
        public SerialPort serialPort;
        /// <summary>
        /// Status strip label that the write fills with the serial number read from the device.
        /// </summary>
        private ToolStripStatusLabel tsDeviceSerial;
        /// <summary>
        /// Hidden again in the finally block of the write, whatever the outcome.
        /// </summary>
        private Button btnCancelLoading;
        /// <summary>
        /// When checked while the device's serial demands the encrypted protocol, the write of an
        /// LX-family device is refused.
        /// </summary>
        private RadioButton rdoSecureProtWithoutEncoding;
        #region WriteMemory(GSM
        /// <summary>
        /// device is the in-memory configuration and rs supplies PortName and the MINIPROG flag.
        /// skipAccessCodeCheckAndDeviceCheck skips the PIN check and the device-type match.
        /// changeDateTime, when set, also sets the device clock. isRestoreDefaults swaps the
        /// connection message for a 3-second pause and lets EX20-1PV default data be written. The
        /// two sync flags enable CPX user and wireless sync. If saveWholeConfig is false, the
        /// session ends after those syncs and no map is written.
        /// </summary>
        private void WriteMemoryRS232(ref Device device, RS232 rs, String strPIN, bool skipAccessCodeCheckAndDeviceCheck = false, DateTime? changeDateTime = null, bool isRestoreDefaults = false, bool syncCpxUsers = false,bool syncCpxWiLessDevices = false, bool saveWholeConfig = true)
        {

            // The whole session sits in one try: any exception, including a hex parse failure or a
            // rethrown port error, ends up as two FAIL messages, and the finally block always
            // runs.
            try
            {
                // A null device or PIN returns at once with no message, though the finally block
                // still unblocks the form.
                if (device == null || strPIN == null)
                {
                    return;
                }
                String strReceivedError = "";
                bool pinChecked;

                // SerialPort refuses a PortName change while open, so any earlier session on this
                // object is closed first.
                if (serialPort.IsOpen)
                {
                    serialPort.Close();
                }
                if (!isRestoreDefaults)
                {
                    DelegateAddMessage(ResourceConstans.StepWaitForConnection);
                }
                else
                {
                    // On a restore-defaults write no connection message is logged; the thread just
                    // waits 3 seconds before touching the port.
                    System.Threading.Thread.Sleep(3000);
                }
                serialPort.PortName = rs.PortName;
                String strRetProdId = "";

                // Built here only so the variable is assigned; both branches below build a new
                // adapter after the port is open.
                SNAPInputOutputAdapter inputOutputAdapter = new SNAPInputOutputAdapter(serialPort, false);

                if (rs.MINIPROG)
                {
                    // At most three open attempts, stopping as soon as the port reports open.
                    for (int i = 0; i < 3 && !serialPort.IsOpen; i++)
                    {
                        try
                        {
                            serialPort.Open();
                        }
                        catch (UnauthorizedAccessException)
                        {
                            // Access denied is accepted only when the device monitor already holds
                            // this same port name open. In that case the monitor's SerialPort
                            // replaces ours, StartStop(true) is called on the monitor, and the
                            // thread waits 5 seconds. Any other access-denied case is rethrown to
                            // the outer catch.
                            if (currentDeviceMonitor.getPortGroupBox().serialPort.IsOpen && currentDeviceMonitor.getPortGroupBox().serialPort.PortName == serialPort.PortName)
                            {
                                DelegateAddMessage(ResourceConstans.RS_BT_TAKEOVER);
                                serialPort = currentDeviceMonitor.getPortGroupBox().serialPort;
                                currentDeviceMonitor.StartStop(true);
                                System.Threading.Thread.Sleep(5000);
                            }
                            else
                            {
                                throw;
                            }

                        }
                        catch (Exception)
                        {
                            // Other open failures are only logged, and the loop tries again.
                            DelegateAddMessage(ResourceConstans.RS_BT_SWITCH);
                        }
                    }
                    // Rebuilt because serialPort may now be the monitor's instance rather than the
                    // one the first adapter wrapped.
                    inputOutputAdapter = new SNAPInputOutputAdapter(serialPort, false);
                    // Asks the device to enter programming mode; the outcome is not checked here,
                    // and the polling loop below shows whether it answers.
                    RSSnap.Send_SetProgrammingModeRequest(ref inputOutputAdapter, ref strReceivedError);

                    // Polls up to 10 times, about one second apart, until a product ID arrives. A
                    // non-empty reply sets y to 10 and the following y++ makes it 11, so the loop
                    // ends right after that pass's one-second sleep.
                    int y = 0;
                    DelegateAddMessage(ResourceConstans.RS_BT_SWITCH);
                    while (y < 10)
                    {
                        //check acces code
                        if (!skipAccessCodeCheckAndDeviceCheck && strPIN != null)
                        {
                            // When enabled, the PIN is sent on every poll before asking for the
                            // product ID; its result is discarded here and checked properly after
                            // the branch.
                            RSSnap.SnapCommand_CheckPIN(ref inputOutputAdapter, strPIN, ref strReceivedError, ref _bTerminate, out pinChecked);
                        }
                        RSSnap.SnapCommand_DeviceInfo(DeviceInfo.SCMD_ID_PROD_ID, ref inputOutputAdapter, ref strRetProdId, ref strReceivedError, ref _bTerminate);
                        if (strRetProdId != "")
                        {
                            y = 10;
                        }
                        y++;
                        // Clears any termination raised during a failed poll, so the next poll and
                        // the checks below start fresh.
                        _bTerminate = false;
                        Thread.Sleep(1000);
                    }


                }
                else
                {
                    // Without MINIPROG the port is opened once; a failure here throws straight to
                    // the outer catch.
                    serialPort.Open();
                    inputOutputAdapter = new SNAPInputOutputAdapter(serialPort, false);
                }
                //Check Access code
                if (!skipAccessCodeCheckAndDeviceCheck && strPIN != null)
                {
                    DelegateAddMessage(ResourceConstans.StepCheckAccessCode);
                    // A true result from IsRSOperationReadWriteTerminatedOrRaiseError means the
                    // command failed or was stopped, and the write returns at once. The same
                    // pattern guards each checked query below.
                    if (IsRSOperationReadWriteTerminatedOrRaiseError(RSSnap.SnapCommand_CheckPIN(ref inputOutputAdapter, strPIN, ref strReceivedError, ref _bTerminate, out pinChecked), strReceivedError))
                    {
                        return;
                    }
                }
                //Check  product
                if (IsRSOperationReadWriteTerminatedOrRaiseError(RSSnap.SnapCommand_DeviceInfo(DeviceInfo.SCMD_ID_PROD_ID, ref inputOutputAdapter, ref strRetProdId, ref strReceivedError, ref _bTerminate), strReceivedError))
                {
                    return;
                }
                String strRetProdVer = "";
                if (IsRSOperationReadWriteTerminatedOrRaiseError(RSSnap.SnapCommand_DeviceInfo(DeviceInfo.SCMD_ID_PROD_VER, ref inputOutputAdapter, ref strRetProdVer, ref strReceivedError, ref _bTerminate), strReceivedError))
                {
                    return;
                }

                // The modules and flash-size queries are not guarded, so their failure does not
                // stop the write. The modules string starts as "0", and if the query leaves it
                // untouched the hex conversion yields 0.
                String strRetModSnap = "0";
                String strRetFlashSize = "";
                RSSnap.SnapCommand_DeviceInfo(DeviceInfo.SCMD_ID_SNAP_SOFT_MODULES, ref inputOutputAdapter, ref strRetModSnap, ref strReceivedError, ref _bTerminate);
                RSSnap.SnapCommand_DeviceInfo(DeviceInfo.SCMD_ID_FLASH_SIZE, ref inputOutputAdapter, ref strRetFlashSize, ref strReceivedError, ref _bTerminate);
                int snapModules = GPRSXMLCmd.ConvertHexToInt(strRetModSnap);

                // The device type is worked out from what the hardware reports, not from the
                // configuration object, and it drives every type-specific branch below.
                ENDeviceType deviceType = LxDevice.getDeviceTypeUsingProdIDAndProdVer(strRetProdId, strRetProdVer, strRetModSnap, strRetFlashSize);
                // A mismatch between the connected hardware and the configuration's type cancels
                // the write, unless checks are skipped. Both type names are put into the message
                // through the {0}/{1} placeholders.
                if (!skipAccessCodeCheckAndDeviceCheck && deviceType != device.getDeviceType())
                {
                    DelegateAddMessage(ResourceConstans.DeviceNotCompatible.Replace("{0}", deviceType.ToString()).Replace("{1}", device.getDeviceType().ToString()), Functions.StatusType.FAIL);
                    DelegateAddMessage(ResourceConstans.StepWriteWasCanceled, Functions.StatusType.FAIL);
                    return;

                }




                String strRetMapBlockSize = "";
                if (IsRSOperationReadWriteTerminatedOrRaiseError(RSSnap.SnapCommand_DeviceInfo(DeviceInfo.SCMD_ID_MAP_BLOCK_SIZE, ref inputOutputAdapter, ref strRetMapBlockSize, ref strReceivedError, ref _bTerminate), strReceivedError))
                {
                    return;
                }
                uint uintRetMapBlockSize = 0;
                // The block size arrives as hex text; for example "400" parses to 1024. An empty
                // reply or zero leaves the configured memory size as it was.
                if (strRetMapBlockSize.Length > 0)
                {
                    uintRetMapBlockSize = UInt32.Parse(strRetMapBlockSize, System.Globalization.NumberStyles.HexNumber);
                }
                if (uintRetMapBlockSize > 0)
                {
                    device.SetMemorySize(uintRetMapBlockSize);
                }
                // Checked after the memory size may have shrunk, so a configuration that no longer
                // fits reports how many bytes overflow and the write stops.
                int overwritedBytes = device.GetBlock3BytesOverwritten();
                if (overwritedBytes > 0)
                {
                    DelegateAddMessage(ResourceConstans.ActionSaveRead_UNSUCCESSFUL_tooManyBytes.Replace("{0}", overwritedBytes.ToString()), Functions.StatusType.FAIL);
                    return;
                }
                // addProdInf becomes true only for the LX group and any unlisted type; it later
                // limits the encryption refusal to those devices.
                bool addProdInf = false;
                // deviceCopy is the type-specific copy handed to archiving on success; the
                // original device is still the one used to build and send the map.
                Device deviceCopy = null;
                switch (deviceType)
                {
                    case ENDeviceType.ActiveGuard:
                    case ENDeviceType.ActiveTrack:
                    case ENDeviceType.ActiveTrack2:
                    case ENDeviceType.FPX:
                    case ENDeviceType.RPX:
                        {
                            deviceCopy = new AGDevice(device);
                            break;
                        }
                    case ENDeviceType.GD30:
                        {
                            deviceCopy = new GD30Device(device);
                            break;
                        }
                    case ENDeviceType.GD30v2:
                        {
                            deviceCopy = new GD30v2Device(device);
                            break;
                        }
                    case ENDeviceType.LX20S:
                    case ENDeviceType.LX2N:
                    case ENDeviceType.CPX200N:
                    case ENDeviceType.CPX200NW:
                    // The default label shares this block, so any type not listed above is treated
                    // as an LX device.
                    default:
                        {
                            addProdInf = true;
                            deviceCopy = new LxDevice(device);
                            break;
                        }
                }
                deviceCopy.setDeviceType(deviceType);
                String strRetAFV = "";
                if (IsRSOperationReadWriteTerminatedOrRaiseError(RSSnap.SnapCommand_DeviceInfo(DeviceInfo.SCMD_ID_FVERSION, ref inputOutputAdapter, ref strRetAFV, ref strReceivedError, ref _bTerminate), strReceivedError))
                {
                    return;
                }

                String strRetBoardVer = "";
                if (IsRSOperationReadWriteTerminatedOrRaiseError(RSSnap.SnapCommand_DeviceInfo(DeviceInfo.SCMD_ID_BOARD_VER, ref inputOutputAdapter, ref strRetBoardVer, ref strReceivedError, ref _bTerminate), strReceivedError))
                {
                    return;
                }
                // The board version arrives as hex and is turned into a firmware string by
                // RSSnap.GetFirmware; an empty or non-hex reply throws and cancels the write
                // through the outer catch.
                strRetBoardVer = RSSnap.GetFirmware(UInt32.Parse(strRetBoardVer, System.Globalization.NumberStyles.HexNumber));

                String strRetBoardDesc = "";
                // Read through the buffer variant of the info command, unlike the other identity
                // queries.
                if (IsRSOperationReadWriteTerminatedOrRaiseError(RSSnap.SnapCommand_DeviceInfoFromBuffer(DeviceInfo.SCMD_ID_BOARD_DESC, ref inputOutputAdapter, ref strRetBoardDesc, ref strReceivedError, 1000 * 2, ref _bTerminate), strReceivedError))
                {
                    return;
                }
                setFirmwareAndHardwareVersion(strRetAFV, strRetBoardVer, strRetBoardDesc);

                String strRetSN = "";
                if (IsRSOperationReadWriteTerminatedOrRaiseError(RSSnap.SnapCommand_DeviceInfo(DeviceInfo.SCMD_ID_SERIAL, ref inputOutputAdapter, ref strRetSN, ref strReceivedError, ref _bTerminate), strReceivedError))
                {
                    return;
                }
                tsDeviceSerial.Text = ResourceConstans.SN + ": " + strRetSN;
                UInt32 sn;
                // The serial is parsed as decimal. If it is not a plain number, sn stays 0, the
                // encryption check is skipped, and 0 is what later goes into extra-data generation
                // and decoding.
                if (UInt32.TryParse(strRetSN, out sn))
                {
                    if (Device.DeviceMustUseEncryptedProtocol(sn))
                    {
                        if (rdoSecureProtWithoutEncoding.Checked)
                        {
                            if (addProdInf)
                            {
                                DelegateAddMessage(ResourceConstans.DeviceMustUseEncryptedProtocol, Functions.StatusType.FAIL);
                                DelegateAddMessage(ResourceConstans.StepWriteWasCanceled, Functions.StatusType.FAIL);
                                return;
                            }
                        }
                    }
                }

                // Success path shared by the short (saveWholeConfig false) and full writes: it
                // closes the port, logs the close and success, then archives deviceCopy with the
                // serial, the RS232 channel name and the detected type.
                Action<object> wirteDataSuccess = (object dummy) =>
                {
                    serialPort.Close();
                    DelegateAddMessage(ResourceConstans.StepCloseConnection);
                    DelegateAddMessage(ResourceConstans.StepWriteSUCCESSFUL, Functions.StatusType.SUCCESS);
                    makeArchivizationStep(deviceCopy, strRetSN, false, "RS232", deviceType);
                };

                if (changeDateTime.HasValue && changeDateTime.HasValue)
                {
                    // A failed clock set is only logged; the write carries on.
                    RSSnap.ReceivedError setDateStatus = RSSnap.SnapCommand_SetTime(ref inputOutputAdapter, changeDateTime.Value, ref _bTerminate, ref strReceivedError);
                    if (setDateStatus == RSSnap.ReceivedError.OK)
                    {
                        DelegateAddMessage(ResourceConstans.SetTimeOK);
                    }
                    else
                    {
                        DelegateAddMessage(ResourceConstans.SetTimeError);
                    }
                }
                // Example: CPX200NWB gives welded board true, isCpx false, isCpxWire true and
                // isCpxWireB true. Users then go through SetCpxUsers (cpxSyncUsersCB) and wireless
                // sync is possible. CPX200N gives isCpxWire true and isCpxWireB false, so its
                // users travel as extra map data (cpxWireSyncUsersCB) and wireless sync never
                // runs.
                bool isCpxWeldedBoard = deviceType == ENDeviceType.CPX200NW || deviceType == ENDeviceType.CPX200NWB || deviceType == ENDeviceType.CPX220NWB;
                bool isCpx = deviceType == ENDeviceType.CPX200N || deviceType == ENDeviceType.CPX200NB;
                bool isCpxWire = isCpxWeldedBoard || isCpx;
                bool isCpxWireB = deviceType == ENDeviceType.CPX200NB || deviceType == ENDeviceType.CPX200NWB || deviceType == ENDeviceType.CPX220NWB;
                bool cpxSyncUsersCB = isCpxWireB && syncCpxUsers;
                bool cpxWireSyncUsersCB = isCpxWire && !isCpxWireB && syncCpxUsers;
                bool cpxWiLesssSyncDevicesCB = isCpxWeldedBoard && syncCpxWiLessDevices;
                //---wicha start
                if (cpxWiLesssSyncDevicesCB)
                {
                    //---inputs start
                    List<IWiLessDeviceInfo> devicesList = null;
                    // Inputs are replaced, not merged: every input the device reports is removed
                    // by its line number, and new ones are added from WiLessInputs only if every
                    // removal succeeded. Entries that do not implement
                    // ISupportOldRsSnapWithSnAndLine are not removed.
                    if (RSSnap.SnapCommand_GetWiLessInputsList(out devicesList, ref inputOutputAdapter, ref strReceivedError, ref _bTerminate) == RSSnap.ReceivedError.OK)
                    {
                        bool removeDevicesSuccessful = true;
                        foreach(IWiLessDeviceInfo info in devicesList)
                        {
                            if (info is Configurator.Devices.Wireless.ISupportOldRsSnapWithSnAndLine)
                            {
                                bool removeDeviceSuccessful = RSSnap.SnapCommand_RemoveWiLessInput((byte)((Configurator.Devices.Wireless.ISupportOldRsSnapWithSnAndLine)info).LineNum, ref inputOutputAdapter, ref strReceivedError, ref _bTerminate) == RSSnap.ReceivedError.OK;
                                if (!removeDeviceSuccessful)
                                {
                                    removeDevicesSuccessful = false;
                                    DelegateAddMessage(strReceivedError);
                                }
                            }
                        }
                        if (removeDevicesSuccessful)
                        {
                            foreach (IWiLessDeviceInfo info in WiLessInputs)
                            {
                                if (info is Configurator.Devices.Wireless.ISupportOldRsSnapWithSnAndLine)
                                {
                                    bool addDeviceSuccessful = RSSnap.SnapCommand_AddWiLessInput((Configurator.Devices.Wireless.ISupportOldRsSnapWithSnAndLine)info, ref inputOutputAdapter, ref strReceivedError, ref _bTerminate) == RSSnap.ReceivedError.OK;
                                    if (addDeviceSuccessful)
                                    {
                                        // Serial numbers are logged in hex; each add reports on
                                        // its own, and a failed add does not stop the rest.
                                        DelegateAddMessage("Wireless Device add OK, Sn:" + info.Sn.ToString("X"));
                                    }
                                    else
                                    {
                                        DelegateAddMessage("Wireless Device add FAILED, Sn:" + info.Sn.ToString("X")+", err:"+strReceivedError);
                                    }
                                }
                                else
                                {
                                    DelegateAddMessage("unsupported device, could not add, Sn:" + info.Sn.ToString("X"));
                                }
                            }
                        }
                        else
                        {
                            DelegateAddMessage("Could not update devices. Could not remove devices already present");
                        }
                    }
                    else
                    {
                        DelegateAddMessage(strReceivedError);
                    }
                    //---inputs end
                    //---remotes start
                    if (RSSnap.SnapCommand_GetRemotesList(out devicesList, ref inputOutputAdapter, ref strReceivedError, ref _bTerminate) == RSSnap.ReceivedError.OK)
                    {
                        bool removeDevicesSuccessful = true;
                        foreach (IWiLessDeviceInfo info in devicesList)
                        {
                            if (info is Configurator.Devices.Wireless.ISupportOldRsSnapWithSnAndLine)
                            {
                                bool removeDeviceSuccessful = RSSnap.SnapCommand_RemoveRemote((byte)((Configurator.Devices.Wireless.ISupportOldRsSnapWithSnAndLine)info).LineNum, ref inputOutputAdapter, ref strReceivedError, ref _bTerminate) == RSSnap.ReceivedError.OK;
                                if (!removeDeviceSuccessful)
                                {
                                    removeDevicesSuccessful = false;
                                    DelegateAddMessage(strReceivedError);
                                }
                            }
                        }
                        if (removeDevicesSuccessful)
                        {
                            foreach (IWiLessDeviceInfo info in WiLessRemotes)
                            {
                                if (info is Configurator.Devices.Wireless.ISupportOldRsSnapWithSnAndLine)
                                {
                                    bool addDeviceSuccessful = RSSnap.SnapCommand_AddRemote((Configurator.Devices.Wireless.ISupportOldRsSnapWithSnAndLine)info, ref inputOutputAdapter, ref strReceivedError, ref _bTerminate) == RSSnap.ReceivedError.OK;
                                    if (addDeviceSuccessful)
                                    {
                                        DelegateAddMessage("Wireless Remote add OK, Sn:" + info.Sn.ToString("X"));
                                    }
                                    else
                                    {
                                        DelegateAddMessage("Wireless Remote add FAILED, Sn:" + info.Sn.ToString("X")+", err:"+strReceivedError);
                                    }
                                }
                                else
                                {
                                    DelegateAddMessage("unsupported device, could not add, Sn:" + info.Sn.ToString("X"));
                                }
                            }
                        }
                        else
                        {
                            DelegateAddMessage("Could not update devices. Could not remove devices already present");
                        }
                    }
                    //---remotes end
                }
                //---wicha end



                if (cpxSyncUsersCB)
                {
                    // Only for the B variants: users go in one SetCpxUsers command built with
                    // getCpxUsersDataArray(true). A failure is logged but does not stop the map
                    // write, and success moves progress to full.
                    Byte[] usersData = device.getCpxUsersDataArray(true);
                    RSSnap.ReceivedError statusss = RSSnap.SnapCommand_SetCpxUsers(ref inputOutputAdapter, ref strReceivedError, ref _bTerminate, ref usersData);
                    if (statusss != RSSnap.ReceivedError.OK)
                    {
                        DelegateAddMessage(ResourceConstans.StepReadWriteError);
                    }
                    else
                    {
                        DelegateChangeProgress(CONST_NAVTAB_EMPTY);
                    }
                }

                // Short mode stops here after clock, wireless and user syncing; no map is sent and
                // the diagnostic mode request at the end is skipped too.
                if (!saveWholeConfig)
                {
                    wirteDataSuccess(null);
                    return;
                }

                // The serial number is handed to the device before GetMap builds the byte map, so
                // the map is produced after that call.
                device.setEncodeDecodeMap(strRetSN);
                byte[] bMap = device.GetMap(false);
                DelegateAddMessage(ResourceConstans.StepSendingDataToDevice);
                // Extended SMS data needs both the application setting and a module bit reported
                // by the device, and applies only to LxDevice configurations.
                bool extDataSupported = _appSettings._isSMSExtOn && device is LxDevice && LxDevice.isExtSMSEnabled(snapModules);

                // Uses bit 0x40 of the module mask: for example "41" gives 0x41, and 0x41 & 0x40
                // is non-zero, so EX20-1PV data is allowed; "01" leaves it off.
                bool extraDataEX20_1PV = _appSettings._isEX201PV && device is LxDevice &&  (GPRSXMLCmd.ConvertHexToInt(strRetModSnap) & 0x40) != 0;
                // The value passed right after the progress delegate ends the main map's span and
                // starts the extra-data spans: 100 when nothing follows, 90 when extra data will
                // be written.
                int lastMapAddress = CONST_NAVTAB_EMPTY;
                if ((extDataSupported && device.hasExtraData()) || (extraDataEX20_1PV && isRestoreDefaults == true) || (cpxWireSyncUsersCB && device.hasCpxUsersData() && device is LxDevice))
                {
                    lastMapAddress = 90;
                }
                // Sends the whole map from address 0; a failure or stop returns before any extra
                // data.
                if (IsRSOperationReadWriteTerminatedOrRaiseError(RSSnap.SnapCommand_SendMap(ref inputOutputAdapter, ref strReceivedError, bMap, 0, ref _bTerminate,
                    this, new RSSnap.RSSnap_DelegateSetProgress(DelegateChangeProgress), 0, lastMapAddress, false), strReceivedError))
                {
                    return;
                }
                // Same condition as the one that picked 90 above, so extra data follows exactly
                // when the progress span was shortened.
                if ((extDataSupported && device.hasExtraData()) || (extraDataEX20_1PV && isRestoreDefaults == true) || (cpxWireSyncUsersCB && device.hasCpxUsersData() && device is LxDevice))
                {
                    // B variants already received users through SetCpxUsers, so their extra-data
                    // step is skipped entirely.
                    if (!isCpxWireB)
                    {
                        DelegateAddMessage(ResourceConstans.StepWritingExtraData);

                        String strRetNvVersion = null;
                        String strRetUEnd = null;
                        String strRetUBegin = null;
                        int nvVersion = 0;
                        int uBegin = 0;
                        int uEnd = 0;

                        if (RSSnap.SnapCommand_DeviceInfo(DeviceInfo.SCMD_ID_NVTABLE_VERSION, ref inputOutputAdapter, ref strRetNvVersion, ref strReceivedError, ref _bTerminate) == RSSnap.ReceivedError.OK && strRetNvVersion != null)
                        {
                            // The NV table version is read as decimal and the user region bounds
                            // as hex; an unsuccessful or null reply leaves each at 0, which
                            // chooses the branches below.
                            nvVersion = int.Parse(strRetNvVersion);
                        }
                        if (RSSnap.SnapCommand_DeviceInfo(DeviceInfo.SCMD_ID_USERS_BEGIN, ref inputOutputAdapter, ref strRetUBegin, ref strReceivedError, ref _bTerminate) == RSSnap.ReceivedError.OK && strRetUBegin != null)
                        {
                            uBegin = int.Parse(strRetUBegin, System.Globalization.NumberStyles.HexNumber);
                        }
                        if (RSSnap.SnapCommand_DeviceInfo(DeviceInfo.SCMD_ID_USERS_END, ref inputOutputAdapter, ref strRetUEnd, ref strReceivedError, ref _bTerminate) == RSSnap.ReceivedError.OK && strRetUEnd != null)
                        {
                            uEnd = int.Parse(strRetUEnd, System.Globalization.NumberStyles.HexNumber);
                        }

                        int MAP_1_BEGIN = uBegin;
                        int MAP_1_END = uEnd;

                        // Version 0 with a missing bound falls back to a region worked out from
                        // flash size and the EFIFO start.
                        if (nvVersion == 0)
                        {
                            if (uBegin == 0 || uEnd == 0)
                            {
                                if (IsRSOperationReadWriteTerminatedOrRaiseError(RSSnap.SnapCommand_DeviceInfo(DeviceInfo.SCMD_ID_FLASH_SIZE, ref inputOutputAdapter, ref strRetUBegin, ref strReceivedError, ref _bTerminate), strReceivedError))
                                {
                                    return;
                                }
                                if (IsRSOperationReadWriteTerminatedOrRaiseError(RSSnap.SnapCommand_DeviceInfo(DeviceInfo.SCMD_ID_LX_EFIFO_BEGIN, ref inputOutputAdapter, ref strRetUEnd, ref strReceivedError, ref _bTerminate), strReceivedError))
                                {
                                    return;
                                }

                                if (strRetUBegin != null && strRetUEnd != null && strRetUBegin.Length > 0 && strRetUEnd.Length > 0)
                                {
                                    // The start is twice the reported flash size. Example: flash
                                    // "8000" gives 0x10000, and EFIFO "20000" gives an end of
                                    // 0x20000 and a gap of 0x10000. With extended SMS and a gap of
                                    // at least 0x4000, only the first half is used, so the region
                                    // is 0x10000 to 0x18000; otherwise it runs to 0x20000.
                                    uBegin = 2 * int.Parse(strRetUBegin, System.Globalization.NumberStyles.HexNumber);
                                    uEnd = int.Parse(strRetUEnd, System.Globalization.NumberStyles.HexNumber);
                                    int fildGap = uEnd - uBegin;
                                    if (extDataSupported && fildGap >= 0x4000)
                                    {
                                        MAP_1_BEGIN = uBegin;
                                        MAP_1_END = uBegin + fildGap / 2;
                                    }
                                    else
                                    {
                                        MAP_1_BEGIN = uBegin;
                                        MAP_1_END = uEnd;
                                    }
                                }
                                else
                                {
                                    // The raw replies are put into the message; no region is set
                                    // here, so the range check below then reports an invalid
                                    // range.
                                    DelegateAddMessage(ResourceConstans.StepReadWriteErrorEmptyRange + strRetUBegin + " - " + strRetUEnd);
                                }
                            }
                            // The region must be non-empty, positive and at most 0x1000000 bytes
                            // before anything is written.
                            if (MAP_1_BEGIN > 0 && MAP_1_END > 0 && MAP_1_BEGIN < MAP_1_END && (MAP_1_END - MAP_1_BEGIN) <= 0x1000000)
                            {
                                DelegateAddMessage(ResourceConstans.StepWritingTo + MAP_1_BEGIN + " - " + MAP_1_END);
                                Byte[] extraData;
                                // Priority is extended SMS data, then EX20-1PV defaults (restore
                                // only), then CPX users decoded with the serial number; otherwise
                                // an empty array is written.
                                if (extDataSupported && device.hasExtraData())
                                {
                                    extraData = device.generateExtraData(sn, MAP_1_BEGIN);
                                }
                                else if (extraDataEX20_1PV && isRestoreDefaults == true)
                                {
                                    extraData = EX20_1PVExtraData.generateDefaultData();
                                }
                                else if (cpxWireSyncUsersCB && device.hasCpxUsersData())
                                {
                                    extraData = device.getCpxUsersDataArray();
                                    extraData = Memory.Memory.decodeData(sn, extraData, 0);
                                }
                                else
                                {
                                    extraData = new Byte[0];
                                }

                                // The region holds two copies, one per half. Example: 0x10000 to
                                // 0x18000 gives halves of 0x4000 (16384) bytes, so data up to
                                // 16384 bytes goes to 0x10000 and again to 0x14000; anything
                                // larger is only reported.
                                int halfFlashGap = (MAP_1_END - MAP_1_BEGIN) / 2;
                                if (halfFlashGap >= extraData.Length)
                                {
                                    // The first copy's progress runs from the main map's end to 99
                                    // and the second to 100, so a failure in the first copy
                                    // prevents the second.
                                    if (IsRSOperationReadWriteTerminatedOrRaiseError(RSSnap.SnapCommand_SendMap(ref inputOutputAdapter, ref strReceivedError, extraData, MAP_1_BEGIN, ref _bTerminate, this,
                                        new RSSnap.RSSnap_DelegateSetProgress(DelegateChangeProgress), lastMapAddress, 99, false), strReceivedError))
                                    {
                                        return;
                                    }
                                    if (IsRSOperationReadWriteTerminatedOrRaiseError(RSSnap.SnapCommand_SendMap(ref inputOutputAdapter, ref strReceivedError, extraData, MAP_1_BEGIN + halfFlashGap, ref _bTerminate, this,
                                        new RSSnap.RSSnap_DelegateSetProgress(DelegateChangeProgress), lastMapAddress, CONST_NAVTAB_EMPTY, false), strReceivedError))
                                    {
                                        return;
                                    }
                                }
                                else
                                {
                                    DelegateAddMessage(ResourceConstans.StepErrorDataTooBig + extraData.Length);
                                }
                            }
                            else
                            {
                                DelegateAddMessage(ResourceConstans.StepReadWriteErrorRange + MAP_1_BEGIN + " - " + MAP_1_END);
                            }
                        }
                        else if (nvVersion != 0 && uBegin != 0 && uEnd != 0)
                        {
                            // Same checks, data choice and two-copy write as the version-0 branch,
                            // using the reported bounds directly.
                            if (MAP_1_BEGIN > 0 && MAP_1_END > 0 && MAP_1_BEGIN < MAP_1_END && (MAP_1_END - MAP_1_BEGIN) <= 0x1000000)
                            {
                                DelegateAddMessage(ResourceConstans.StepWritingTo + MAP_1_BEGIN + " - " + MAP_1_END);
                                Byte[] extraData;
                                if (extDataSupported && device.hasExtraData())
                                {
                                    extraData = device.generateExtraData(sn, MAP_1_BEGIN);
                                }
                                else if (extraDataEX20_1PV && isRestoreDefaults == true)
                                {
                                    extraData = EX20_1PVExtraData.generateDefaultData();
                                }
                                else if (cpxWireSyncUsersCB && device.hasCpxUsersData())
                                {
                                    extraData = device.getCpxUsersDataArray();
                                    extraData = Memory.Memory.decodeData(sn, extraData, 0);
                                }
                                else {
                                    extraData = new Byte[0];
                                }
                                int halfFlashGap = (MAP_1_END - MAP_1_BEGIN) / 2;
                                if (halfFlashGap >= extraData.Length)
                                {

                                    if (IsRSOperationReadWriteTerminatedOrRaiseError(RSSnap.SnapCommand_SendMap(ref inputOutputAdapter, ref strReceivedError, extraData, MAP_1_BEGIN, ref _bTerminate, this,
                                        new RSSnap.RSSnap_DelegateSetProgress(DelegateChangeProgress), lastMapAddress, 99, false), strReceivedError))
                                    {
                                        return;
                                    }
                                    if (IsRSOperationReadWriteTerminatedOrRaiseError(RSSnap.SnapCommand_SendMap(ref inputOutputAdapter, ref strReceivedError, extraData, MAP_1_BEGIN + halfFlashGap, ref _bTerminate, this,
                                        new RSSnap.RSSnap_DelegateSetProgress(DelegateChangeProgress), lastMapAddress, CONST_NAVTAB_EMPTY, false), strReceivedError))
                                    {
                                        return;
                                    }

                                }
                                else
                                {
                                    DelegateAddMessage(ResourceConstans.StepErrorDataTooBig + extraData.Length);
                                }


                            }
                            else
                            {
                                DelegateAddMessage(ResourceConstans.StepReadWriteErrorRange + MAP_1_BEGIN + " - " + MAP_1_END);

                            }
                        }
                        else
                        {
                            // Reached when the version is non-zero but a bound is 0; the raw reply
                            // strings go into the message, and a null one adds nothing.
                            DelegateAddMessage(ResourceConstans.StepReadWriteErrorEmptyRange + strRetUBegin + " - " + strRetUEnd);
                        }
                    }
                }
                // Sent after every full write, whether or not extra data was written or logged an
                // error; its result is not checked, and the write is still reported successful.
                RSSnap.Send_SetDiagnosticModeRequest(ref inputOutputAdapter, ref strReceivedError);

                wirteDataSuccess(null);
            }
            catch (Exception ex)
            {
                // Catches everything thrown above, including a rethrown port access error, and
                // reports it as a cancelled write.
                DelegateAddMessage(ex.Message, Functions.StatusType.FAIL);
                DelegateAddMessage(ResourceConstans.StepWriteWasCanceled, Functions.StatusType.FAIL);
            }
            finally
            {
                // Runs on every path, including the early returns, so the port is never left open
                // and the form is always unblocked with the cancel button hidden.
                if (serialPort.IsOpen) serialPort.Close();
                BlockForm(false);
                btnCancelLoading.Visible = false;
            }
        }
        #endregion
    }
}
