/*
 * Writes an edited device image to connected hardware through an IDeviceConnector and reports
 * progress, status text, hardware details and wireless read-backs through replaceable delegates.
 * WriteMemory runs one session in a fixed order. It prepares the connection, checks the PIN and
 * identifies the hardware against the expected type. It then adjusts the memory size, optionally
 * sets the clock, and rewrites wireless outputs, inputs and remotes, then users. Finally it sends
 * the configuration map and, for some devices, an extra data region. Early exits either return
 * false or throw into a shared catch, and the finally block closes the connector and re-enables
 * Cancel on every path out of the try.
 */
using Configurator;
using Configurator.Connection;
using Configurator.Devices.Wireless;
using Configurator.Logic.Connection.Snap;
using Configurator.Logic.Device;
using Configurator.Logic.Device.Factory;
using Configurator.Logic.Device.Memory;
using Configurator.Model;
using Configurator.Resources;
using ProgramatorLX.Common;
using ProgramatorLX.Forms;
using ProgramatorLX.Konfiguracja;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using static Configurator.Functions;

namespace Memory
{
    /// <summary>
    /// Holds only the UI callbacks; all per-write state lives in local variables of WriteMemory, so
    /// one instance can run successive writes.
    /// </summary>
    class DeviceWriter
    {
        #region Ui actions
        /// <summary>
        /// Each callback starts as a no-op lambda, so WriteMemory can run before any setter is
        /// called without null checks.
        /// </summary>
        private Action<String, StatusType> StatusMessageDelegate = (msg, stype) => { };

        private Action<int> ProgressDelegate = arg => { };
        /// <summary>
        /// Polled throughout the write; with the default it always reports false, so a write
        /// without a cancel delegate runs to the end.
        /// </summary>
        private Func<bool> IsCancelled = () => false;
        private Action<DeviceVersion> DeviceInfoDelegate = devInfo => { };
        /// <summary>
        /// Receives false while the extra data region is written and true again in the finally
        /// block of WriteMemory.
        /// </summary>
        private Action<Boolean> CancelEnabled = arg => { };

        // instead of message boxes, there is needed special delegates
        private Action<List<IWirelessDeviceInfo>> WirelessDevicesDelegate = wirelessDevicesList => { };
        /// <summary>
        /// Receives the remotes list read back after remotes are rewritten, only when the connector
        /// returns a non-null list.
        /// </summary>
        private Action<List<IWirelessDeviceInfo>> WirelessRemotesDelegate = wirelessRemotesList => { };


        /// <summary>
        /// Replaces the status sink used by both Message overloads.
        /// </summary>
        public void SetStatusMessageDelegate(Action<String, StatusType> messageDelegate)
        {
            StatusMessageDelegate = messageDelegate;
        }

        /// <summary>
        /// Sends a status line with StatusType.NONE, used for progress notes that are neither
        /// success nor failure.
        /// </summary>
        private void Message(String message)
        {
            StatusMessageDelegate(message, StatusType.NONE);
        }

        private void Message(String message, StatusType stype)
        {
            StatusMessageDelegate(message, stype);
        }



        /**
         * @brief Set progress bar delegate.
         */
        public void SetProgressDelegate(Action<int> progressDelegate)
        {
            ProgressDelegate = progressDelegate;
        }
        /// <summary>
        /// Forwards a percentage to the progress delegate; callers pass values from
        /// CalculateProgress, or a fixed 0 or 100 when finishing.
        /// </summary>
        private void Progress(int progress)
        {
            ProgressDelegate(progress);
        }

        /**
         * @brief Set cancel check delegate.
         */
        public void SetCancelCheckDelegate(Func<bool> CancelPressed)
        {
            IsCancelled = CancelPressed;
        }


        /**
           * @brief Set cancel state delegate.
           */
        public void SetCancelButtonStateDelegate(Action<Boolean> CancelStateDelegate)
        {
            CancelEnabled = CancelStateDelegate;
        }

        /**
         * @brief Set device info delegate.
         */
        public void SetDeviceInfoDelegate(Action<DeviceVersion> deviceInfoDelegate)
        {
            DeviceInfoDelegate = deviceInfoDelegate;
        }


        /// <summary>
        /// Sets the sink that receives the verified wireless device list after a write.
        /// </summary>
        public void SetWirelessDevicesDelegate(Action<List<IWirelessDeviceInfo>> wirelessDevicesDelegate)
        {
            WirelessDevicesDelegate = wirelessDevicesDelegate;
        }

        /// <summary>
        /// Sets the sink that receives the verified remotes list after a write.
        /// </summary>
        public void SetWirelessRemotesDelegate(Action<List<IWirelessDeviceInfo>> wirelessRemotesDelegate)
        {
            WirelessRemotesDelegate = wirelessRemotesDelegate;
        }


        #endregion


        /// <summary>
        /// Returns true when the session reaches its end, including a users-only or wireless-only
        /// write, and false on any abort or cancel. Connector failures are passed to
        /// connector.HandleConnectorException rather than escaping directly.
        /// </summary>
        public bool WriteMemory(Device device, IDeviceConnector connector, DeviceWriteParams writeParams, DeviceWriteSettings writeSettings, AppSettings appSettings)
        {
            // Unpacks the request: PIN, optional clock value and which of configuration, users and
            // wireless devices to write.
            String strPIN = writeParams.strPIN;
            DateTime? dateTimeValue = writeParams.dateTimeValue;
            bool writeConfiguration = writeParams.writeConfiguration;
            bool writeUsers = writeParams.writeUsers;
            bool writeWirelessDevices = writeParams.writeWirelessDevices;

            bool result = false;


            // The expected type comes from the edited device and selects the model capabilities;
            // the type actually connected is detected later and compared with it.
            DeviceType deviceType = device.getDeviceType();
            IDeviceModel deviceModel = DeviceModelFactory.GetDeviceModel(deviceType);


            // Progress weights, one per phase in write order; the first covers connection and
            // identification. Writing configuration and wireless devices without users gives [1,
            // 29, 4], and info.Step indexes into this list as each phase completes.
            List<int> steps = new List<int>();
            steps.Add(1);
            if (writeConfiguration)
            {
                steps.Add(29);
            }
            if (writeUsers)
            {
                steps.Add(1);
            }
            if (writeWirelessDevices)
            {
                steps.Add(4);
            }

            // Shared with SendMap; configuration-buffer sending is turned off for restore-defaults
            // writes even when the model supports it.
            WriteMapInfo info = new WriteMapInfo();
            info.OperationType = writeSettings.OperationType;
            info.Steps = steps;
            info.Step = 0;
            info.SendWithConfigurationBuffer = (!writeSettings.isRestoreDefaults && deviceModel.Has.SendWithConfigurationBuffer);
            info.UseBcsIfConfigurationLocksSet = deviceModel.Has.UseBcsIfConfigurationLocksSet;


            try
            {
                // This return is inside the try, so the finally block still closes the connector
                // and re-enables Cancel.
                if (device == null || strPIN == null)
                {
                    return false;
                }


                string number = "";
                // BeforePrepare runs before the wait message or delay, and Prepare after it; a
                // restore-defaults write waits a fixed 3 seconds instead of showing the wait
                // message.
                connector.BeforePrepare();
                if (!writeSettings.isRestoreDefaults)
                {
                    Message(LocalResource.StepWaitForConnection);
                }
                else
                {
                    Thread.Sleep(3000);
                }
                connector.Prepare();

                // Post-increment reports the first phase as done and moves info.Step from 0 to 1.
                Progress(CalculateProgress(steps, info.Step++, (100)));

                // The PIN check is skipped together with the type check when
                // skipAccessCodeCheckAndDeviceCheck is set.
                if (!writeSettings.skipAccessCodeCheckAndDeviceCheck && strPIN != null)
                {
                    Message(LocalResource.StepCheckAccessCode);
                    connector.CheckPIN(strPIN);
                }


                // recognize device type
                string devinfo2 = connector.GetDeviceInfo(DeviceInfo.SOFTWARE_VERSION, false); // dlzka 10
                // The software version, serial number, EXTRA_INFO and MAP_END_ADDR strings are
                // combined into DeviceBasicInfo to recognise the connected type.
                string sn = connector.GetDeviceInfo(DeviceInfo.SN, false);
                //cpu
                String cpu = "0";
                String bl = "";
                // EXTRA_INFO is also kept as cflags, a hex-parsed integer later tested for
                // extended SMS support.
                cpu = connector.GetDeviceInfo(DeviceInfo.EXTRA_INFO, false);
                bl = connector.GetDeviceInfo(DeviceInfo.MAP_END_ADDR, false);
                // convert from HEX to integer
                int cflags = GPRSXMLCmd.ConvertHexToInt(cpu);

                DeviceBasicInfo basicInfo = new DeviceBasicInfo(devinfo2, sn, cpu, bl);
                DeviceType devType = DeviceTypeRecognition.GetDeviceTypeUsingBasicInfo(basicInfo);

                // compatibility verification
                if (!writeSettings.skipAccessCodeCheckAndDeviceCheck)
                {
                    // A mismatch between the detected and expected type aborts with both names in
                    // the message, unless the skip flag is set.
                    if (devType != deviceType)
                    {
                        Message(LocalResource.DeviceNotCompatible.Replace("{0}", Functions.ToString(devType)).Replace("{1}", Functions.ToString(deviceType)), StatusType.FAIL);
                        Message(LocalResource.StepWriteWasCanceled, StatusType.FAIL);
                        return false;
                    }
                }

                // The connector is told the detected type even when the comparison was skipped, so
                // later connector calls follow the real hardware.
                connector.SetConnectedDevice(devType);


                // compatibility verification depending upon device version
                string versionCompatibilityCheckMessage = device.CheckCompatibility(basicInfo);
                // CheckCompatibility returns null when no warning is needed; otherwise a modal
                // dialog lets the user continue, which logs the warning, or abort the write.
                if (null != versionCompatibilityCheckMessage)
                {
                    frmCompatibility fc = new frmCompatibility();
                    fc.InitForm(versionCompatibilityCheckMessage);
                    fc.ShowDialog();
                    if (fc.DialogResult())
                    {
                        Message(LocalResource.DeviceCompatibility_Warning + ": " + versionCompatibilityCheckMessage);
                    }
                    else
                    {
                        Message(LocalResource.StepWriteWasCanceled, StatusType.FAIL);
                        return false;
                    }
                }

                string maxMemorySizeStr = "";
                // The device reports its maximum memory size as hex text; an empty answer leaves
                // the limit at 0.
                maxMemorySizeStr = connector.GetDeviceInfo(DeviceInfo.MAX_MEMORY_SIZE, false);

                uint maxMemorySize = 0;
                if (maxMemorySizeStr.Length > 0)
                {
                    maxMemorySize = uint.Parse(maxMemorySizeStr, NumberStyles.HexNumber);
                }

                // The edited memory is clamped to the device limit when its block size is unset or
                // larger. For example "10000" parses to 65536, so a block size of 0 or 70000
                // becomes 65536. A limit of 0 never changes it.
                if (device.Memory.blockSize == 0 || device.Memory.blockSize > maxMemorySize)
                {
                    if (maxMemorySize > 0)
                    {
                        device.Memory.SetMemorySize(maxMemorySize);
                    }
                }

                // A positive count from GetBlock3BytesOverwritten aborts the write and includes
                // the count in the failure message.
                int editedMemoryMax3BytesOverwritten = device.GetBlock3BytesOverwritten();
                if (editedMemoryMax3BytesOverwritten > 0)
                {
                    Message(LocalResource.ActionSaveRead_UNSUCCESSFUL_tooManyBytes.Replace("{0}", editedMemoryMax3BytesOverwritten.ToString()), StatusType.FAIL);
                    return false;
                }


                bool oldDevice = false;
                Device dev = null;
                // Types outside the AG and GD30 groups, including the default branch, are wrapped
                // as LxDevice and flagged oldDevice, which gates the encrypted-protocol check
                // below.
                switch (devType)
                {
                    case DeviceType.GD10:
                    case DeviceType.GD12:
                    case DeviceType.GD20:
                    case DeviceType.GD20RS:
                    case DeviceType.GD20v2:
                        dev = new AGDevice(device);
                        break;
                    case DeviceType.GD30:
                        dev = new GD30Device(device);
                        break;
                    case DeviceType.GD30v2:
                        dev = new GD30v2Device(device);
                        break;
                    case DeviceType.GD02:  // vim, ze GD02 pouzivaju nove zariadenia
                    case DeviceType.GD02AT:
                    case DeviceType.GD01:
                    case DeviceType.GD01AT:
                    case DeviceType.GD01ATIRIDIUM:
                    case DeviceType.GD40:
                    default:
                        oldDevice = true;
                        dev = new LxDevice(device);
                        break;
                }


                dev.setDeviceType(devType);

                String boardVer = "";
                String boardModel = "";
                String boardInfo = "";
                String devinfo = "";

                // Hardware details are read from the device and pushed to the UI. boardModel, the
                // human-readable serial, is reused as the encode/decode map key and parsed as
                // sn40.
                devinfo = connector.GetDeviceInfo(DeviceInfo.BL_VERSION, false);
                boardVer = connector.GetDeviceInfo(DeviceInfo.BOARD_VER, false);
                boardInfo = connector.DeviceInfoFromBuffer(DeviceInfo.BOARD_NAME, false);

                boardModel = connector.GetDeviceInfo(DeviceInfo.HUMAN_READABLE_SN, false);

                //aktualizovat informacie o hardware

                DeviceVersion DevInfo = new DeviceVersion();
                DevInfo.BoardVer = boardVer;
                DevInfo.SN = boardModel;
                DevInfo.BoardName = boardInfo;
                DevInfo.Info = devinfo;
                
                
                DeviceInfoDelegate(DevInfo);

                UInt32 sn40;
                // Aborts only when the human-readable serial parses as a UInt32, the write is not
                // restore-defaults, that serial must use the encrypted protocol, the unencrypted
                // secure option is selected, and the device is in the old-device group. A failed
                // parse leaves sn40 at 0, and 0 is still passed to the extra-data helpers later.
                if (UInt32.TryParse(boardModel, out sn40) && !writeSettings.isRestoreDefaults &&
                    Device.DeviceMustUseEncryptedProtocol(sn40) && 
                    writeSettings.rdoSecureProtWithoutEncoding && oldDevice)
                {
                    Message(LocalResource.DeviceMustUseEncryptedProtocol, StatusType.FAIL);
                    Message(LocalResource.StepWriteWasCanceled, StatusType.FAIL);
                    return false;
                }

                // Shared closing step for both successful exits: it closes the connection and
                // reports either success with 100 or cancellation with 0, depending on the cancel
                // state at that moment.
                Action finish = () =>
                {
                    connector.Finish();
                    Message(LocalResource.StepCloseConnection);

                    if (!IsCancelled())
                    {
                        Message(LocalResource.StepWriteSUCCESSFUL, StatusType.SUCCESS);
                        Progress(100);
                    }
                    else
                    {
                        Progress(0);
                        Message(LocalResource.StepOperationCancelled);
                    }
                };



                // The clock is set only when a value is supplied; only SnapException is reported
                // here and the write goes on, while other exceptions reach the outer catch.
                if (dateTimeValue != null && dateTimeValue.HasValue)
                {
                    try
                    {
                        connector.SetTime(dateTimeValue.Value);
                        Message(LocalResource.SetTimeOK);
                    }
                    catch (SnapException)
                    {
                        Message(LocalResource.SetTimeError);
                    }
                }


                // Users go through the connector only for Cortex-based types. Non-Cortex CPX types
                // with users selected instead send user data as extra data after the map.
                bool hasCPX = DeviceHas.IsCpx(devType);
                bool isCortexBased = DeviceHas.CortexDevice(devType);
                bool cpxWriteUsersDevice = isCortexBased && writeUsers;
                bool CpxNonCortexAndWriteUsers = hasCPX && !isCortexBased && writeUsers;

                
                #region WirelessDevices
                // The wireless phase runs only when the detected type supports wireless devices
                // and the caller asked for them. One counter spans outputs, inputs and remotes so
                // each added item advances progress within this phase.
                if (DeviceHas.WirelessDevices(devType) && writeWirelessDevices)
                {
                    var numberOfOperations = device.WirelessDevicesList.Count + device.WirelessRemotesList.Count;
                    var currentOperation = 0;
                    try
                    {
                        var allWirelessDevices = new List<IWirelessDeviceInfo>();


                        #region Outputs

                        // Outputs are touched only if the model declares wireless outputs. If the
                        // connector cannot handle them, any outputs in the edited list produce a
                        // warning instead.
                        if (deviceModel.Caps.WirelessOutputCount > 0)
                        {
                            if (connector.SupportsWirelessOutputDevices())
                            {
                                // All outputs are cleared first, so the device ends up with
                                // exactly the outputs that are successfully added below.
                                connector.RemoveAllWirelessOutputDevices();

                                //
                                // Non-SNAP2 wireless device service operations are all one-function-one-operation.
                                // This is different from the SNAP2 API.  Keep that in mind when adding new functions.
                                // This allows reporting to the user after each operation.
                                //

                                //add new wireless outputs
                                foreach (var wirelessDevice in device.WirelessDevicesList)
                                {
                                    string sSn = WirelessCommon.WirelessDeviceSerialNumberToString(wirelessDevice.Sn);
                                    if (IsCancelled())
                                    {
                                        // Cancel pressed;
                                        break;
                                    }

                                    // Entries of the old interface are added only when their class
                                    // is OUTPUT; other classes are skipped here but still counted.
                                    // Any other entry is reported as unsupported. A failed add is
                                    // reported and the loop continues.
                                    if (wirelessDevice is ISupportOldRsSnapWithSnAndLine) // original firmware without snap 2.0
                                    {
                                        if (WirelessDeviceClass.OUTPUT == wirelessDevice.Class)
                                        {
                                            try
                                            {
                                                connector.AddWirelessOutputDevice(wirelessDevice as ISupportOldRsSnapWithSnAndLine);
                                                Message(LocalResource.AddWirelessDeviceOK.Replace("{0}", sSn));
                                            }
                                            catch
                                            {
                                                Message(LocalResource.AddWirelessDeviceFAILED.Replace("{0}", sSn));
                                            }
                                        }
                                    }
                                    else  // snap 2.0 and newer
                                    {
                                        Message(LocalResource.AddWirelessDeviceUNSUPPORTED.Replace("{0}", sSn));
                                    }

                                    // The division runs only inside a loop body, so empty lists
                                    // never divide by zero. With 3 devices and 1 remote, the
                                    // second counted item gives 2 * 100 / 4 = 50.
                                    int progress = (++currentOperation) * 100 / numberOfOperations;
                                    Progress(CalculateProgress(steps, info.Step, progress));
                                }

                                //verification
                                var list = connector.GetWirelessOutputDevices();
                                if (list != null) // na zariadeniach s povodnym FW vracia null
                                {
                                    allWirelessDevices.AddRange(list);
                                }
                            }
                            else
                            {
                                if (device.WirelessDevicesList.Count > 0)
                                {
                                    Message(LocalResource.WirelessOutputsPresentButNotSupported);
                                }
                            }
                        }

                        #endregion

                        #region Inputs

                        // Inputs are cleared whenever the wireless phase runs, also when Cancel
                        // was pressed during the output loop, and the same device list is walked
                        // again filtering for INPUT.
                        connector.RemoveAllWirelessInputDevices();

                        //
                        // Non-SNAP2 wireless device service operations are all one-function-one-operation.
                        // This is different from the SNAP2 API.  Keep that in mind when adding new functions.
                        // This allows reporting to the user after each operation.
                        //

                        //add new wireless inputs
                        foreach (var wirelessDevice in device.WirelessDevicesList)
                        {
                            if (IsCancelled())
                            {
                                // Cancel pressed;
                                break;
                            }

                            if (wirelessDevice is ISupportOldRsSnapWithSnAndLine) // original firmware without snap 2.0
                            {
                                if (WirelessDeviceClass.INPUT == wirelessDevice.Class)
                                {
                                    try
                                    {
                                        connector.AddWirelessInputDevice(wirelessDevice as ISupportOldRsSnapWithSnAndLine);
                                        // Input and remote serials are shown as plain hex, while
                                        // outputs above use WirelessDeviceSerialNumberToString.
                                        Message(LocalResource.AddWirelessDeviceOK.Replace("{0}", wirelessDevice.Sn.ToString("X")));
                                    }
                                    catch
                                    {
                                        Message(LocalResource.AddWirelessDeviceFAILED.Replace("{0}", wirelessDevice.Sn.ToString("X")));
                                    }
                                }
                            }
                            else  // snap 2.0 and newer
                            {
                                Message(LocalResource.AddWirelessDeviceUNSUPPORTED.Replace("{0}", wirelessDevice.Sn.ToString("X")));
                            }

                            int progress = (++currentOperation) * 100 / numberOfOperations;
                            Progress(CalculateProgress(steps, info.Step, progress));
                        }

                        //verification
                        
                        var list2 = connector.GetWirelessInputDevices();
                        if (list2 != null) // na zariadeniach s povodnym FW vracia null
                        {
                            allWirelessDevices.AddRange(list2);
                        }
                            
                        // The wireless sink is called only when the combined read-back of outputs
                        // and inputs is not empty.
                        if (allWirelessDevices.Count > 0)
                        {
                            WirelessDevicesDelegate(allWirelessDevices);
                        }

                        #endregion



                        #region Remotes

                        // A cancel before this point skips the remotes entirely, so existing
                        // remotes stay on the device.
                        if (!IsCancelled())
                        {
                            // Remotes are cleared and re-added the same way as inputs; failures
                            // per remote are reported and do not stop the loop.
                            connector.RemoveAllRemotes();

                            //
                            // Non-SNAP2 wireless device service operations are all one-function-one-operation.
                            // This is different from the SNAP2 API.  Keep that in mind when adding new functions.
                            // This allows reporting to the user after each operation.
                            //

                            //add new remote controls
                            foreach (var wirelessRemote in device.WirelessRemotesList)
                            {
                                if (IsCancelled())
                                {
                                    // Cancel pressed;
                                    break;
                                }

                                if (wirelessRemote is ISupportOldRsSnapWithSnAndLine) // original firmware without snap 2.0
                                {
                                    try
                                    {
                                        connector.AddRemote(wirelessRemote as ISupportOldRsSnapWithSnAndLine);
                                        Message(LocalResource.AddRemoteDeviceOK.Replace("{0}", wirelessRemote.Sn.ToString("X")));
                                    }
                                    catch
                                    {
                                        Message(LocalResource.AddRemoteDeviceFAILED.Replace("{0}", wirelessRemote.Sn.ToString("X")));
                                    }
                                }
                                else  // snap 2.0 and newer
                                {
                                    Message(LocalResource.AddRemoteDeviceUNSUPPORTED.Replace("{0}", wirelessRemote.Sn.ToString("X")));
                                }

                                int progress = (++currentOperation) * 100 / numberOfOperations;
                                Progress(CalculateProgress(steps, info.Step, progress));
                            }

                            //verification
                            var list3 = connector.GetRemotes();
                            if (list3 != null) // na zariadeniach s povodnym FW vracia null
                            {
                                WirelessRemotesDelegate(list3);
                            }
                        }

                        #endregion

                    }
                    catch
                    {
                        // Logs a marker line and rethrows, so a wireless failure ends the write
                        // through the outer catch and the users and configuration phases do not
                        // run.
                        Message("! " + number);
                        throw;
                    }

                    // Completes the wireless weight and moves to the next step.
                    Progress(CalculateProgress(steps, info.Step++, (100)));
                }
                #endregion


                #region Users


                // Advanced user options get the PIN and the current step list and index so the
                // connector can take part in progress reporting; otherwise only the user list is
                // sent.
                if (cpxWriteUsersDevice && !IsCancelled())
                {
                    if (DeviceHas.AdvancedUserOptions(devType))
                    {
                        connector.SetAdvancedUsers(device.Users, strPIN, steps, info.Step);
                    }
                    else
                    {
                        connector.SetUsers(device.Users);
                    }
                    Progress(CalculateProgress(steps, info.Step++, (100)));
                }

                #endregion

                // When configuration is not requested or Cancel was pressed, the session finishes
                // here. result is set to true before the throw, so the catch passes true to
                // HandleConnectorException and finally forces false only when cancelled.
                if (!writeConfiguration || IsCancelled())
                {
                    finish();
                    result = true;
                    throw new Exception();
                }

                // The encode/decode map is keyed by the human-readable serial and must be set
                // before the map bytes are generated.
                device.setEncodeDecodeMap(boardModel);

                // GetMap is called with true once and with false twice; SendMap receives the
                // second false-variant buffer first and the true-variant buffer second.
                byte[] data = device.GetMap(true);

                device.GetMap(false);
                byte[] dataEnc2 = device.GetMap(false);


                Message(LocalResource.StepSendingDataToDevice);

                // Extended SMS extra data needs the application switch, a device of type LxDevice
                // and the capability bit test on cflags.
                bool bIsExtSMSSupportedByDev = appSettings._isSMSExtOn && device is LxDevice && (LxDevice.isExtSMSEnabled(cflags));
                bool bIsEX201PVSupportedByDev;

                // EX201PV support needs the application switch, an LxDevice and bit 0x40 set in
                // the EXTRA_INFO value.
                if (appSettings._isEX201PV && device is LxDevice)
                    bIsEX201PVSupportedByDev = (GPRSXMLCmd.ConvertHexToInt(cpu) & 0x40) != 0;
                else
                    bIsEX201PVSupportedByDev = false;


                // A false result from SendMap throws, so the extra data region is never written
                // after a failed map.
                if (!connector.SendMap(dataEnc2, data, info)) // normal case
                {
                    throw new Exception();
                }
                // but there may also be a case with extra data
                else if ((bIsExtSMSSupportedByDev && device.hasExtraData()) ||
                    ((bIsEX201PVSupportedByDev && writeSettings.isRestoreDefaults) ||
                      CpxNonCortexAndWriteUsers && device.hasCpxUsersData() && (device is LxDevice)  ))
                {
                    // Cortex-based devices never enter this block. Cancel stays disabled while
                    // this region is written and is re-enabled only in the finally block.
                    if (!isCortexBased)
                    {
                        CancelEnabled(false); /* we do not allow cancel */
                        Message(LocalResource.StepWritingExtraData);
                        Message(LocalResource.DoNotDisconnectCables);

                        string strLgd_map_range_usr_string_loaddress, strLgd_map_range_usr_string_hiaddress;
                        strLgd_map_range_usr_string_hiaddress = null;
                        strLgd_map_range_usr_string_loaddress = null;

                        int stringAreaStartSize = 0;
                        int lgd_map_range_usr_string_loaddress = 0;
                        int lgd_map_range_usr_string_hiaddress = 0;


                        int adr0;
                        int adr1;


                        if (true)
                        {
                            // The name-size answer is parsed as decimal and the start and end
                            // addresses as hex; empty answers leave each at 0. Both adr0 and adr1
                            // are always assigned here, so they hold the reported addresses unless
                            // the fallback below replaces them.
                            strLgd_map_range_usr_string_loaddress = connector.GetDeviceInfo(DeviceInfo.USER_STRINGS_NAME_SIZE, true);


                            if (!string.IsNullOrEmpty(strLgd_map_range_usr_string_loaddress))
                                stringAreaStartSize = int.Parse(strLgd_map_range_usr_string_loaddress);

                            strLgd_map_range_usr_string_loaddress = connector.GetDeviceInfo(DeviceInfo.USER_STRINGS_ADDRESS_START, true);
                            if (!string.IsNullOrEmpty(strLgd_map_range_usr_string_loaddress))
                                lgd_map_range_usr_string_loaddress = int.Parse(strLgd_map_range_usr_string_loaddress, NumberStyles.HexNumber);
					

                            strLgd_map_range_usr_string_hiaddress = connector.GetDeviceInfo(DeviceInfo.USER_STRINGS_ADDRESS_END, true);
                            if (!string.IsNullOrEmpty(strLgd_map_range_usr_string_hiaddress))
                                lgd_map_range_usr_string_hiaddress = int.Parse(strLgd_map_range_usr_string_hiaddress, NumberStyles.HexNumber);
                            
                            adr0 = lgd_map_range_usr_string_loaddress;
                            adr1 = lgd_map_range_usr_string_hiaddress;

                        }

              
                        // Ak sa ale tieto udaje nepodarilo ziskat zo zariadenia pouzijeme udaje v programe.
                        if (stringAreaStartSize == 0) // ak USER_STRINGS_NAME_SIZE je rovne 0 => danu informaciu nemozno do zariadenia zapisat
                        {
                            // With a zero name size, the fallback runs only if a reported address
                            // is 0. Otherwise the reported addresses in adr0 and adr1 are
                            // validated as they are.
                            if (lgd_map_range_usr_string_loaddress == 0 || lgd_map_range_usr_string_hiaddress == 0)
                            {
                                // taketo informacie sa ziskavalo v starsej verzii FW
                                strLgd_map_range_usr_string_loaddress = connector.GetDeviceInfo(DeviceInfo.MAP_END_ADDR, false);
                                strLgd_map_range_usr_string_hiaddress = connector.GetDeviceInfo(DeviceInfo.USER_MENU_ADDR, false);
                                if (strLgd_map_range_usr_string_loaddress != null && strLgd_map_range_usr_string_hiaddress != null &&
                                    strLgd_map_range_usr_string_loaddress.Length > 0 && strLgd_map_range_usr_string_hiaddress.Length > 0)
                                {
                                    // Example: MAP_END_ADDR "4000" gives 2 * 0x4000 = 32768.
                                    // Without CPX, USER_MENU_ADDR "C000" gives 49152. On a CPX
                                    // type the end is always start + 0x200, 33280.
                                    lgd_map_range_usr_string_loaddress = 2 * int.Parse(strLgd_map_range_usr_string_loaddress, NumberStyles.HexNumber); // adresa po koniec mapy, v byte-och
                                    if (hasCPX) // musel by existovat na to, aby rozhodol, ci to je CPX alebo nie
                                        lgd_map_range_usr_string_hiaddress = lgd_map_range_usr_string_loaddress + 0x0200; // rozsah premennych, adresa max moze existovat hlavne v pripade CPX :-/
                                    else
                                        lgd_map_range_usr_string_hiaddress = int.Parse(strLgd_map_range_usr_string_hiaddress, NumberStyles.HexNumber);


                                    int newDataSize = (lgd_map_range_usr_string_hiaddress - lgd_map_range_usr_string_loaddress);
                                    // With extended SMS and a span of at least 16 KiB, only the
                                    // lower half is used. For 32768 to 49152 that gives 32768 to
                                    // 40960.
                                    if (bIsExtSMSSupportedByDev && newDataSize >= (16 * 1024)) 
                                    {
                                        adr0 = lgd_map_range_usr_string_loaddress;
                                        adr1 = lgd_map_range_usr_string_loaddress + (newDataSize / 2);
                                    }
                                    else
                                    {
                                        adr0 = lgd_map_range_usr_string_loaddress;
                                        adr1 = lgd_map_range_usr_string_hiaddress;
                                    }
                                }
                                else
                                {
                                    // Either fallback answer was missing, so adr0 and adr1 keep
                                    // the values read earlier and the range check below decides.
                                    Message(LocalResource.StepReadWriteErrorEmptyRange + strLgd_map_range_usr_string_loaddress + " - " + strLgd_map_range_usr_string_hiaddress);
                                }
                            }


                            // The range must be positive, ascending and no wider than 16 MiB, or
                            // nothing is written and the range is reported.
                            if (adr0 > 0 && adr1 > 0 &&
                                adr0 < adr1 && adr1 - adr0 <= (16 * 1024 * 1024))
                            {
                                byte[] data2;

                                // The payload follows the same priority as the condition that
                                // entered this block; the CPX users bytes are decoded with sn40
                                // before sending.
                                if (bIsExtSMSSupportedByDev && device.hasExtraData())
                                {
                                    data2 = device.generateExtraData(sn40, adr0);
                                }
                                else if (bIsEX201PVSupportedByDev && writeSettings.isRestoreDefaults)
                                {
                                    data2 = EX20_1PVExtraData.generateDefaultData();
                                }
                                else if (CpxNonCortexAndWriteUsers && device.hasCpxUsersData())
                                {
                                    data2 = device.getCpxUsersDataArray();
                                    data2 = MemoryMap.decodeData(sn40, data2, 0);
                                }
                                else
                                {
                                    data2 = new byte[0];
                                }
                                
                                // kedze sa budu do zariadenia zapisyvat data, ktore poskytuje uzivatel
                                // tak musim riesit pripad, ze on tie du zariadenia nezapise _KOMPLETNE_, bude tam menej ako
                                // moze byt v zariadeni


                                int blocksCount = (adr1 - adr0) / 2;

                                // The capacity is half the address span and is compared with the
                                // payload length. For a span of 0x200 the capacity is 256, so a
                                // 300-byte payload is refused with a message and not sent, while
                                // an empty payload is sent.
                                if (blocksCount >= data2.Length)
                                {
                                    connector.SendMapExtraData(data2, adr0, blocksCount);
                                }
                                else
                                {
                                    Message(LocalResource.StepErrorDataTooBig + data2.Length);
                                }

                            }
                            else
                            {
                                Message(LocalResource.StepReadWriteErrorRange + adr0 + " - " + adr1);
                            }

                        }
                        else if (stringAreaStartSize != 0 &&
                                lgd_map_range_usr_string_loaddress != 0 && lgd_map_range_usr_string_hiaddress != 0)
                        {
                            // When the device reports a name size and both addresses, its range is
                            // used directly with the same limits as the fallback path and without
                            // halving for extended SMS.
                            if (lgd_map_range_usr_string_loaddress > 0 && lgd_map_range_usr_string_hiaddress > 0 &&
                                lgd_map_range_usr_string_loaddress < lgd_map_range_usr_string_hiaddress &&
                                (lgd_map_range_usr_string_hiaddress - lgd_map_range_usr_string_loaddress) <= (16 * 1024 * 1024))
                            {
                                Message(LocalResource.StepWritingTo + lgd_map_range_usr_string_loaddress + " - " + lgd_map_range_usr_string_hiaddress);

                                byte[] data3;

                                if (bIsExtSMSSupportedByDev && device.hasExtraData())
                                {
                                    data3 = device.generateExtraData(sn40, lgd_map_range_usr_string_loaddress);
                                }
                                else if (bIsEX201PVSupportedByDev && writeSettings.isRestoreDefaults)
                                {
                                    data3 = EX20_1PVExtraData.generateDefaultData();
                                }
                                else if (CpxNonCortexAndWriteUsers && device.hasCpxUsersData())
                                {
                                    data3 = device.getCpxUsersDataArray();
                                    data3 = MemoryMap.decodeData(sn40, data3, 0);
                                }
                                else
                                {
                                    data3 = new byte[0];
                                }
                                // kedze sa budu do zariadenia zapisyvat data, ktore poskytuje uzivatel
                                // tak musim riesit pripad, ze on tie du zariadenia nezapise _KOMPLETNE_, bude tam menej ako
                                // moze byt v zariadeni

                                int blocksCount = (lgd_map_range_usr_string_hiaddress - lgd_map_range_usr_string_loaddress) / 2;

                                if (blocksCount >= data3.Length)
                                {
                                    connector.SendMapExtraData(data3, lgd_map_range_usr_string_loaddress, blocksCount);
                                }
                                else
                                {
                                    Message(LocalResource.StepErrorDataTooBig + data3.Length);
                                }
                            }
                            else
                            {
                                Message(LocalResource.StepReadWriteErrorRange + lgd_map_range_usr_string_loaddress + " - " + lgd_map_range_usr_string_hiaddress);
                            }
                        }
                        else
                        {
                            // The device reported a name size but at least one address was
                            // missing, so only the raw address strings are reported.
                            Message(LocalResource.StepReadWriteErrorEmptyRange + strLgd_map_range_usr_string_loaddress + " - " + strLgd_map_range_usr_string_hiaddress);
                        }
                    }

                }// konec toho podivneho kodu

                // Normal end: close, report success or cancel, and set result before the finally
                // block runs.
                finish();
                result = true;
            }
            catch (Exception ex)
            {
                // Every exception ends here, including the deliberate ones used for early exit,
                // together with the result reached so far.
                connector.HandleConnectorException(ex, result);
            }
            finally
            {
                // A pending cancel always makes the method return false, even after finish
                // reported and result was set.
                if (IsCancelled())
                {
                    result = false;
                }
                // The connector is closed on every exit from the try, even after finish already
                // closed it.
                connector.Finish();

                // Cancel is re-enabled on every path, undoing the disable done while the extra
                // data region was written.
                CancelEnabled(true);

            }
            return result;

        }
        
    }
}
