/*
 * Handles restoring a device's factory defaults over a serial link, saving the edited
 * configuration to a file, and loading a configuration or blank template file back into the form.
 * restoreDefaultsWithConnection reads the device's identity, picks a blank template through
 * GetBlankFile and hands it to restoreDefaults, which loads the template and writes it through
 * WriteMemoryRS232. WriteToFile builds the memory map for the current device family and writes it
 * with Functions.WriteMapToFile. For CPX wireless types it also appends the wireless device list
 * from generateExtraData2. ReadFromFile and ReadBlankFile do the reverse: for EMI files they ask
 * for an access code, then fill the GUI, and the entered code decides desiredInstallerViewMode.
 * showInstallerView and showPanelHideLabel then hide the protected panels when that mode applies.
 */
using LXEventType = Configurator.Devices.Events.LXEventType;
using DeviceInfo = Configurator.Logic.Device.DeviceInfo;
using IWiLessDeviceInfo = Configurator.Devices.Wireless.IWirelessDeviceInfo;
using Functions = Configurator.Functions;
using System;
using ProgramatorLX.Konfiguracja;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Management;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Drawing.Imaging;
using ZedGraph;
using System.Linq;

using Memory;
using ProgramatorLX;
using ProgramatorLX.forms;
using ProgramatorLX.Forms;
using ProgramatorLX.Common;

using ProgramatorLX.Devices;
using ProgramatorLX.Devices.Wireless;
using ProgramatorLX.Devices.Wireless.WirelessDeviceInfoDetails.WirelessDeviceXmlSerialization;

namespace ProgramatorLX {
    public partial class frmProgLX : Form {
        /// <summary>
        /// Restore defaults.
        /// </summary>
        private void restoreDefaultsWithConnection(RS232 rs) {
            // Any exception that escapes this block is reported in one of the catches below, and
            // the finally block closes the port on every path, including the early returns after a
            // failed read.
            try {
                _lastOperation = ENLastOp.ENLO_RESTORE;
                PrepareTabProgress();
                _bBlockMainForm = false;
                _intLastUsedTab = tabControl.SelectedIndex;
                _bTerminate = false;

                // The form is blocked and the progress tab is shown before any port work starts,
                // so progress messages land on a visible tab while the user cannot start another
                // operation.
                BlockForm(true);

                tabControl.SelectedTab = tabProgress;

                String strEvent = String.Empty;
                String strSerial = String.Empty;                
                // strApp starts as "0" and is overwritten by the software-modules query. If that
                // query returns nothing, "0" is what reaches the device-type lookup.
                String strApp = "0";
                // The shared serialPort may still be open from an earlier operation. It is closed
                // so that PortName can be changed on the next line.
                if (serialPort.IsOpen) {
                    serialPort.Close();
                }
                DelegateAddMessage(ResourceConstans.StepWaitForConnection);
                serialPort.PortName = rs.PortName;
                // This adapter is used as is on the non-MINIPROG path. The MINIPROG path rebuilds
                // it after opening, because serialPort may be replaced by the monitor's port
                // object.
                SNAPInputOutputAdapter snapIO = new SNAPInputOutputAdapter(serialPort, false);
                if (rs.MINIPROG)
                {
                    // A 2000 ms read timeout applies only to MINIPROG links. The plain RS path
                    // keeps whatever timeout the port already has.
                    serialPort.ReadTimeout = 2000;
                    // Up to three open attempts are made. The loop also stops as soon as IsOpen is
                    // true, which happens at once after a takeover, because the monitor's port is
                    // already open.
                    for (int i = 0; i < 3 && !serialPort.IsOpen; i++)
                    {
                        try
                        {
                            serialPort.Open();
                        }
                        catch (UnauthorizedAccessException)
                        {
                            // Access is denied when another owner holds the port. If that owner is
                            // the device monitor on the same port name, its open port object is
                            // borrowed instead of failing.
                            if (currentDeviceMonitor.getPortGroupBox().serialPort.IsOpen && currentDeviceMonitor.getPortGroupBox().serialPort.PortName == serialPort.PortName)
                            {
                                DelegateAddMessage(ResourceConstans.RS_BT_TAKEOVER);
                                serialPort = currentDeviceMonitor.getPortGroupBox().serialPort;
                                currentDeviceMonitor.StartStop(true);
                                // The 5000 ms pause follows the monitor's StartStop call before
                                // the borrowed port is used for SNAP traffic.
                                Thread.Sleep(5000);
                            }
                            else
                            {
                                // The rethrow skips the catch (Exception) below, because catch
                                // clauses of one try never catch each other's throws. It reaches
                                // the outer UnauthorizedAccessException handler, which reports the
                                // failure and the cancelled write.
                                throw;
                            }
                        }
                        catch (Exception)
                        {
                            // Any other open failure only posts the switch message and lets the
                            // loop try again. After three failures the port stays closed and the
                            // later reads fail.
                            DelegateAddMessage(ResourceConstans.RS_BT_SWITCH);
                        }
                    }
                    snapIO = new SNAPInputOutputAdapter(serialPort, false);
                    // The device is asked to enter programming mode before its identity is polled.
                    RSSnap.Send_SetProgrammingModeRequest(ref snapIO, ref strEvent);
                    int INT_TRIES = 0;
                    DelegateAddMessage(ResourceConstans.RS_BT_SWITCH);

                    // The device is polled once per second, up to ten times, until it returns a
                    // product ID. For example, if the ID arrives on the third pass, INT_TRIES is
                    // set to 10 and then incremented to 11, which ends the loop after about three
                    // seconds.
                    while (INT_TRIES < 10)
                    {
                        // The software-modules result is refreshed on every pass. It is read again
                        // after the loop, so only the last answer counts.
                        RSSnap.SnapCommand_DeviceInfo(DeviceInfo.SCMD_ID_SNAP_SOFT_MODULES, ref snapIO, ref strApp, ref strEvent, ref _bTerminate);
                        // Get Device identifier
                        RSSnap.SnapCommand_DeviceInfo(DeviceInfo.SCMD_ID_PROD_ID, ref snapIO, ref strSerial, ref strEvent, ref _bTerminate);
                        if (strSerial != "")
                        {
                            INT_TRIES = 10;
                        }
                        INT_TRIES++;
                        // _bTerminate is cleared after each pass so that a terminated read during
                        // polling does not abort the next attempt or the checked reads that
                        // follow.
                        _bTerminate = false;
                        System.Threading.Thread.Sleep(1000);
                    }
                }
                else
                {
                    serialPort.Open();
                }
                // Get Device 
                if (IsRSOperationReadWriteTerminatedOrRaiseError(RSSnap.SnapCommand_DeviceInfo(DeviceInfo.SCMD_ID_PROD_ID, ref snapIO, ref strSerial, ref strEvent, ref _bTerminate), strEvent))
                {
                    return;
                }
                string strVer = "";
                if (IsRSOperationReadWriteTerminatedOrRaiseError(RSSnap.SnapCommand_DeviceInfo(DeviceInfo.SCMD_ID_PROD_VER, ref snapIO, ref strVer, ref strEvent, ref _bTerminate), strEvent))
                {
                    return;
                }

                string flashSize = "";
                // The software-modules and flash-size reads are not checked. Their strings feed
                // the type lookup as returned, with flashSize left empty if the read gives
                // nothing.
                RSSnap.SnapCommand_DeviceInfo(DeviceInfo.SCMD_ID_SNAP_SOFT_MODULES, ref snapIO, ref strApp, ref strEvent, ref _bTerminate);
                RSSnap.SnapCommand_DeviceInfo(DeviceInfo.SCMD_ID_FLASH_SIZE, ref snapIO, ref flashSize, ref strEvent, ref _bTerminate);

                // The port is closed before the blank template is written. The write receives rs
                // and not this open port.
                if (serialPort.IsOpen) {
                    serialPort.Close();
                }

                // The device type comes from all four identity strings. GetBlankFile throws
                // FileNotFoundException if the type has no template or the file is absent, and the
                // catch below reports that.
                ENDeviceType type = LxDevice.getDeviceTypeUsingProdIDAndProdVer(strSerial, strVer, strApp, flashSize);
                String file = GetBlankFile(type);
                restoreDefaults(file, rs, frmReadWrite.READWRITEOPERATION.WRITE);
                // After the defaults are written, the device is asked to return to diagnostic mode
                // through the same adapter.
                RSSnap.Send_SetDiagnosticModeRequest(ref snapIO, ref strEvent);
            }
            catch(UnauthorizedAccessException ue)
            {
                // The exception text comes first, then a hint about the monitor, then the
                // cancellation notice, all marked as failures.
                DelegateAddMessage(ue.Message, Functions.StatusType.FAIL);
                DelegateAddMessage(ResourceConstans.CheckMonitor, Functions.StatusType.FAIL);
                DelegateAddMessage(ResourceConstans.StepWriteWasCanceled, Functions.StatusType.FAIL);
            }
            catch (FileNotFoundException fnfe) {
                // The message text contains a "{0}" placeholder, which is replaced with a space
                // plus the exception message. From GetBlankFile that message is the missing
                // template's full path.
                MessageBox.Show(ResourceConstans.ReadFromFileFailure.Replace("{0}", " " + fnfe.Message), ResourceConstans.frmShowError, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            catch (Exception ex) {
                Functions.ShowError(ex, ResourceConstans.Save);
            }
            finally {
                // The port is closed whether the restore succeeded, returned early or threw.
                if (serialPort.IsOpen) {
                    serialPort.Close();
                }
            }
        }

        /// <summary>
        /// Maps a device type to the full path of its blank template beside the executable. Many
        /// LX, PX and EX types share _blank.cmi, while families such as GD30, CPX200N or FPX/RPX
        /// have their own. For example, GD30v2 resolves to StartupPath plus _blankGD30v2.cmi.
        /// </summary>
        private String GetBlankFile(ENDeviceType type) {
            String fileName = null;
            Dictionary<ENDeviceType, String> files = new Dictionary<ENDeviceType, String>() {   {ENDeviceType.LX10, "\\_blank.cmi"},
                                                                                                {ENDeviceType.LX1NB, "\\_blankLX1NB.cmi"},
                                                                                                {ENDeviceType.LX20, "\\_blank.cmi"},
                                                                                                {ENDeviceType.LX20B, "\\_blankLX20B-2.1a.cmi"},
                                                                                                {ENDeviceType.LX20G, "\\_blankLX20Gx.cmi"},
                                                                                                {ENDeviceType.LX20GL, "\\_blankLX20Gx.cmi"},
                                                                                                {ENDeviceType.LX20S, "\\_blank.cmi"},
                                                                                                {ENDeviceType.LX2N, "\\_blank.cmi"},
                                                                                                {ENDeviceType.LX2NB, "\\_blank.cmi"},
                                                                                                {ENDeviceType.PX100D, "\\_blank.cmi"},
                                                                                                {ENDeviceType.PX100N, "\\_blank.cmi"},
                                                                                                {ENDeviceType.PX200N, "\\_blank.cmi"},
                                                                                                {ENDeviceType.PX200NB, "\\_blank.cmi"},
                                                                                                {ENDeviceType.EX10, "\\_blank.cmi"},
                                                                                                {ENDeviceType.EX20, "\\_blank.cmi"},
                                                                                                {ENDeviceType.EPX400, "\\_blankEPX.cmi"},
                                                                                                {ENDeviceType.GD30, "\\_blankGD30.cmi"},
                                                                                                {ENDeviceType.GD30v2, "\\_blankGD30v2.cmi"},
                                                                                                {ENDeviceType.CPX200N, "\\_blankCPX200N.cmi"},
                                                                                                {ENDeviceType.CPX200NB, "\\_blankCPX200N.cmi"},
                                                                                                {ENDeviceType.CPX200NW, "\\_blankCPX200N.cmi"},
                                                                                                {ENDeviceType.CPX200NWB, "\\_blankCPX200N.cmi"},
                                                                                                {ENDeviceType.FPX, "\\_blankFPX.cmi"},
                                                                                                {ENDeviceType.RPX, "\\_blankFPX.cmi"},
                                                                                                {ENDeviceType.ActiveGuard, "\\_blankAG.cmi"},
                                                                                                {ENDeviceType.ActiveTrack, "\\_blankAT.cmi"},
                                                                                                {ENDeviceType.ActiveTrack2, "\\_blankAT.cmi"},
                                                                                                {ENDeviceType.CPX220NWB, "\\_blankCPX200N.cmi"},
                                                                                                };
            // Each name is joined to StartupPath without its leading backslash, so the path also
            // holds where the separator is '/'. A type with no entry throws with a null message.
            bool didFindName = files.TryGetValue(type, out fileName);
            if (didFindName) {
                fileName = Path.Combine(Application.StartupPath, fileName.TrimStart('\\'));
            }else{
                throw new FileNotFoundException(null);
            }
            // A known type whose template file is absent throws with the full path as message, so
            // callers can show which file is missing.
            if (!File.Exists(fileName)) {
                throw new FileNotFoundException(fileName);
            }
            return fileName;
        }

        /// <summary>
        /// Loads a configuration map from fileName and writes it to the device. Only the WRITE
        /// operation on an RS or MINIPROG connection does anything; every other case returns
        /// without writing.
        /// </summary>
        private void restoreDefaults(string fileName, RS232 rs, frmReadWrite.READWRITEOPERATION operation) {
            // This check duplicates the one in GetBlankFile on purpose, so that callers passing a
            // path directly still get a warning instead of an exception.
            if (!File.Exists(fileName)) {
                Functions.ShowWarningMessage(ResourceConstans.BlankFileMissing, ResourceConstans.Read);
                return;
            }
            String str_log;
            String str_info;
            String str_error = null;
            // A file ending in ".emi" is read in EMI form; anything else is read as a plain map.
            // The log and info outputs are not used here.
            Device device = Functions.ReadMapFromFile(_appSettings, fileName, true, fileName.EndsWith(".emi"), ref str_error, out str_log, out str_info);
            // A null map ends the method silently. Any error text ReadMapFromFile put into
            // str_error is not shown from here.
            if (device == null) {
                return;
            }
            // The map's configuration table is checked before the map is sent to the device.
            device.checkConfigTable();
            switch (operation) {
                case frmReadWrite.READWRITEOPERATION.WRITE:
                    switch (_connType) {
                        case Functions.ConnType.RS:
                        case Functions.ConnType.MINIPROG:
                            // The map is passed by ref, so WriteMemoryRS232 works on this loaded
                            // template and not on the form's current configuration.
                            WriteMemoryRS232(ref device, rs, "", true, null, true, false, false, true);
                            break;
                        case Functions.ConnType.GPRS:
                        case Functions.ConnType.Modem:
                        // GPRS and Modem connections fall through to the default branch, so
                        // restoring defaults over them writes nothing.
                        default:
                            break;
                    }
                    break;
            }
        }

        /// <summary>
        /// Write using GPRS
        /// </summary>
        /// <param name="gprs"></param>
        /// <param name="strPIN"></param>
        private void WriteMemoryGPRS(GPRS gprs, string strPIN) {
            // The write runs in a TCP server thread in Write mode. The null argument is passed in
            // the slot that other modes use, and this method returns before the write finishes.
            CreateTCPServerThread(gprs, strPIN, null, TCPServerWorkingMode.Write);
        }

        /// <summary>
        /// Saves the form's current configuration to strFile. It first builds the memory map for
        /// the active device family, then refuses to save if the map does not fit, and otherwise
        /// writes the map together with header data.
        /// </summary>
        public void WriteToFile(string strFile) {
            // bytesLeft holds how many bytes block 3 of the built map overflows by. Zero or less
            // means it fits.
            int bytesLeft = 0;
            LxDevice deviceMapForLX = null;
            AGDevice deviceMapForAG = null;
            GD30Device deviceMapForGD30 = null;
            GD30v2Device deviceMapForGD30v2 = null;
            switch(_lxConfiguration.DeviceType)
            {
                case ENDeviceType.ActiveGuard:
                case ENDeviceType.ActiveTrack:
                case ENDeviceType.ActiveTrack2:

                    // ActiveGuard, ActiveTrack and ActiveTrack2 share one builder. The first flag
                    // is true for both ActiveTrack types, the third only for ActiveTrack2, and the
                    // second is always false here.
                    deviceMapForAG = CreateMemoryMapForActiveGuard(_lxConfiguration.DeviceType == ENDeviceType.ActiveTrack || _lxConfiguration.DeviceType == ENDeviceType.ActiveTrack2, false, 
                        _lxConfiguration.DeviceType == ENDeviceType.ActiveTrack2, _lxConfiguration.DeviceType);
                    bytesLeft = deviceMapForAG.GetBlock3BytesOverwritten();
                    break;

                case ENDeviceType.FPX:
                case ENDeviceType.RPX:
                    // FPX and RPX use the same ActiveGuard builder with the first two flags set
                    // and the third cleared.
                    deviceMapForAG = CreateMemoryMapForActiveGuard(true, true, false, _lxConfiguration.DeviceType);
                    bytesLeft = deviceMapForAG.GetBlock3BytesOverwritten();
                    break;

                case ENDeviceType.GD30:
                    deviceMapForGD30 = CreateMemoryMapForGD30();
                    bytesLeft = deviceMapForGD30.GetBlock3BytesOverwritten();
                    break;

                case ENDeviceType.GD30v2:
                    deviceMapForGD30v2 = CreateMemoryMapForGD30v2();
                    bytesLeft = deviceMapForGD30v2.GetBlock3BytesOverwritten();
                    break;

                case ENDeviceType.CPX200N:
                case ENDeviceType.CPX200NW:
                case ENDeviceType.CPX200NWB:
                case ENDeviceType.CPX200NB:
                case ENDeviceType.CPX220NWB:
                    deviceMapForLX = CreateMemoryMapForCPX(_lxConfiguration.DeviceType);
                    bytesLeft = deviceMapForLX.GetBlock3BytesOverwritten();
                    break;

                default:
                    // Every type not listed above, including all LX, PX and EX models, gets the
                    // generic LX map.
                    deviceMapForLX = CreateMemoryMapForLX();
                    bytesLeft = deviceMapForLX.GetBlock3BytesOverwritten();
                    break;
            }
            // If the map overflows, the message shows the excess count (for example "{0}" becomes
            // "12") and nothing is written.
            if(bytesLeft > 0) {
                Functions.ShowInfoMessage(ResourceConstans.ActionSaveRead_UNSUCCESSFUL_tooManyBytes.Replace("{0}", "" + bytesLeft), ResourceConstans.Save);
                return;
            }
            try {

                string devSN = "";
                // The serial number is taken from the status text after its colon. For example,
                // "SN: 12345" gives "12345". Text with no colon, or with more than one, leaves
                // devSN empty.
                string[] devSN_split = tsDeviceSerial.Text.Split(':');
                if (devSN_split.Length == 2)
                {
                    devSN = devSN_split[1].Trim();
                }

                switch (_lxConfiguration.DeviceType)
                {
                    case ENDeviceType.ActiveGuard:
                    case ENDeviceType.ActiveTrack:
                    case ENDeviceType.FPX:
                    case ENDeviceType.RPX:
                    case ENDeviceType.ActiveTrack2:
                        // Only ActiveTrack uses the two-argument GetMap; the other four types in
                        // this group use the one-argument form. In every branch the file is
                        // written in EMI form when installer view is active or the file name ends
                        // in ".emi", in any letter case.
                        Functions.WriteMapToFile(strFile, _lxConfiguration.DeviceType == ENDeviceType.ActiveTrack ? deviceMapForAG.GetMap(true, true) : deviceMapForAG.GetMap(true), isInstallerViewMode() || strFile.ToLower().EndsWith(".emi"), deviceMapForAG.getDeviceType(), devSN, _currentFirmware + "/" + _currentHardware, deviceMapForAG.generateExtraData(0, 0));
                        break;

                    case ENDeviceType.GD30:
                        Functions.WriteMapToFile(strFile, deviceMapForGD30.GetMap(true), isInstallerViewMode() || strFile.ToLower().EndsWith(".emi"), deviceMapForGD30.getDeviceType(), devSN, _currentFirmware + "/" + _currentHardware, deviceMapForGD30.generateExtraData(0, 0));
                        break;

                    case ENDeviceType.GD30v2:
                        Functions.WriteMapToFile(strFile, deviceMapForGD30v2.GetMap(true), isInstallerViewMode() || strFile.ToLower().EndsWith(".emi"), deviceMapForGD30v2.getDeviceType(), devSN, _currentFirmware + "/" + _currentHardware, deviceMapForGD30v2.generateExtraData(0, 0));
                        break;

					case ENDeviceType.CPX200NW:
					case ENDeviceType.CPX200NWB:
					case ENDeviceType.CPX220NWB:
						// The wireless CPX types also store the wireless inputs and remotes as an
						// extra data section. CPX200N, CPX200NB and the LX types fall to the
						// default branch without it.
						Functions.WriteMapToFile(strFile, deviceMapForLX.GetMap(true), isInstallerViewMode() || strFile.ToLower().EndsWith(".emi"), deviceMapForLX.getDeviceType(), devSN, _currentFirmware + "/" + _currentHardware, deviceMapForLX.generateExtraData(0, 0), generateExtraData2(WiLessInputs, WiLessRemotes));
						break;

                    default:
                        // The firmware and hardware strings are joined with "/" into one field,
                        // the same split that ReadFromFile applies when it loads the file.
                        Functions.WriteMapToFile(strFile, deviceMapForLX.GetMap(true), isInstallerViewMode() || strFile.ToLower().EndsWith(".emi"), deviceMapForLX.getDeviceType(), devSN, _currentFirmware + "/" + _currentHardware, deviceMapForLX.generateExtraData(0, 0));
                        break;
                }

                Functions.ShowInfoMessage(ResourceConstans.ActionSaveRead_SUCCESSFUL, ResourceConstans.Save);
            }
            catch (Exception ex) {
                // A write failure of any kind is reported as a file access problem for strFile and
                // not rethrown.
                Functions.ShowFileAccesException(ex, strFile, false);
            }
        }

        /// <summary>
        /// Packs the wireless input list followed by the remote list into one XML configuration and
        /// returns it in encrypted serialized form. Inputs come first, then remotes, in their list
        /// order.
        /// </summary>
        private byte[] generateExtraData2(List<IWiLessDeviceInfo> list, List<IWiLessDeviceInfo> pilots_list)
        {
            // The capacity is preset to the combined count. Both lists must be non-null, because
            // their Count is read here.
            List<IWiLessDeviceInfo> wiLessDevices = new List<IWiLessDeviceInfo>(list.Count + pilots_list.Count);
            foreach (var wiLess in list)
            {
                wiLessDevices.Add(wiLess);
            }
            foreach (var wiLess_pilot in pilots_list)
            {
                wiLessDevices.Add(wiLess_pilot);
            }

            var configuration = new Configurator.Devices.Wireless.WirelessDeviceInfoDetails.WirelessDeviceXmlSerialization.XmlFileConfiguration
            {
                Devices = wiLessDevices,
            };

            byte[] data = XmlWiLessDevicesSerializer.SerializeToEncryptedBytes(configuration);

            // A 4-byte length prefix of the encrypted data is built and copied in front of the
            // data in extraData.
            byte[] lenData = Memory.Common.ConvertDWordToBytes((uint)data.Length);

            byte[] extraData = new byte[lenData.Length + data.Length];
            Array.Copy(lenData, 0, extraData, 0, lenData.Length);
            Array.Copy(data, 0, extraData, lenData.Length, data.Length);

            return data;
        }

        /// <summary>
        /// Reads information from a file.
        /// It firstly checks which type of device wants to read, and then create device map.
        /// </summary>
        /// <param name="strFile">(string) containing relative file path</param>
        /// <returns>(string) error message, or null on success</returns>
        public string ReadFromFile(string strFile) {
            String errorString = null;
            bool isEmiFile = strFile.ToLower().EndsWith(".emi");
            /// <summary> String contaning read log </summary>
            String readLog;
            /// <summary> Serial number and version read from the file </summary> 
            String strSerialAndVersion;
            // ReadMapFromFile fills errorString on failure and returns null. In that case the
            // method skips all GUI work and returns that error.
            Device readMap = Functions.ReadMapFromFile(_appSettings, strFile, true, isEmiFile, ref errorString, out readLog, out strSerialAndVersion);
            if (readMap != null) {
                // EMI files are protected: before anything is shown, the user must enter the
                // file's service code or, where one exists, its installer code.
                if (isEmiFile)
                {
                    Str8Param serviceCode;
                    Str8Param installerCode = null;

                    // Each family stores its service code in a different parameter. Only CPX and
                    // the default LX family also have an installer code. GD30, GD30v2 and the
                    // ActiveGuard group leave installerCode null, so only the service code opens
                    // them.
                    switch(readMap.getDeviceType()){
                        case ENDeviceType.CPX200N:
                        case ENDeviceType.CPX200NW:
                        case ENDeviceType.CPX200NWB:
                        case ENDeviceType.CPX200NB:
                        case ENDeviceType.CPX220NWB:
                            serviceCode = new CPX_SERVICE_CODE("");
                            installerCode = new CPX_INSTALLER_CODE("");
                            // GetParam fills the code parameter from the map. The parameters start
                            // empty and only hold the stored code once it has been read.
                            readMap.GetParam(installerCode);
                            break;
                        case ENDeviceType.GD30:
                            serviceCode = new GD30_SERVICE_CODE("");
                            break;
                        case ENDeviceType.GD30v2:
                            serviceCode = new GD30V2_SERVICE_CODE("");
                            break;
                        case ENDeviceType.ActiveGuard:
                        case ENDeviceType.ActiveTrack:
                        case ENDeviceType.FPX:
                        case ENDeviceType.RPX:
                        case ENDeviceType.ActiveTrack2:
                            serviceCode = new AG_SERVICE_CODE("");
                            break;

                        default:
                            serviceCode = new SERVICE_CODE("");
                            installerCode = new SERVICE_CODE_INSTALLER("");
                            readMap.GetParam(installerCode);
                            break;
                    }
                     
                    readMap.GetParam(serviceCode);

                    frmFileAccessCode frm;
                    // A new dialog is shown on each try. Cancelling at any point returns
                    // fileNotRead and loads nothing.
                    do
                    {
                        frm = new frmFileAccessCode();
                        if (frm.ShowDialog() != DialogResult.OK)
                        {
                            return ResourceConstans.fileNotRead;
                        }
                    }
                    while (!frm.Output().Equals(serviceCode.Get()) && ((installerCode == null || installerCode.Get().Length <= 0) || !frm.Output().Equals(installerCode.Get())));

                    // The installer view is requested only when the service code did not match,
                    // which means the installer code was the one accepted.
                    desiredInstallerViewMode = !frm.Output().Equals(serviceCode.Get());

                }
                string tmp = "";
                // The serial field may hold two values joined by "/". For "12345/1.0a", "12345"
                // stays in strSerialAndVersion and "1.0a" goes to tmp. Without a "/", tmp stays
                // empty.
                if (strSerialAndVersion != null && strSerialAndVersion.Contains("/")) {
                    string[] ver_and_serial = strSerialAndVersion.Split('/');
                    if (ver_and_serial.Length > 1)
                    {
                        strSerialAndVersion = ver_and_serial[0];
                        tmp = ver_and_serial[1];
                    }
                }
                // The header information is shown before the GUI is filled. _currentDeviceType is
                // then set from the file's own type, not from the form's previous selection.
                DelegateSetTypeVersionAndSN(readMap.getDeviceType(), readLog, strSerialAndVersion, tmp, null);
                _currentDeviceType = readMap.getDeviceType();

                switch (readMap.getDeviceType()) {
                    case ENDeviceType.NONE:
                        // A map read as type NONE is reported as an invalid file naming strFile,
                        // and no GUI is filled.
                        errorString = ResourceConstans.fileInvalid.Replace("{0}", strFile);
                        break;
                    case ENDeviceType.ActiveGuard:
                    case ENDeviceType.ActiveTrack:
                    case ENDeviceType.FPX:
                    case ENDeviceType.RPX:
                    case ENDeviceType.ActiveTrack2:
                        // This is a direct cast, while the GD30 branches use "as", which passes
                        // null to the populate method when the map is of another class.
                        PopulateGUI_ActiveGuard((AGDevice)readMap);
                        break;

                    case ENDeviceType.GD30:
                        PopulateGUI_GD30(readMap as GD30Device);
                        break;

                    case ENDeviceType.CPX200N:
                    case ENDeviceType.CPX200NW:
                    case ENDeviceType.CPX200NWB:
                    case ENDeviceType.CPX200NB:
                        PopulateGUI_CPX200N(readMap);
                        break;
                    case ENDeviceType.CPX220NWB:
                        // Only CPX220NWB renames its events after filling the GUI, so that its
                        // event names follow the input, output and partition names just loaded.
                        PopulateGUI_CPX200N(readMap);
                        ChangeEventNames(ENDeviceType.CPX220NWB);
                        break;

                    case ENDeviceType.GD30v2:
                        PopulateGUI_GD30v2(readMap as GD30v2Device);
                        break;

                    case ENDeviceType.EX20:
                    case ENDeviceType.PX200N:
                    case ENDeviceType.LX20G:
                    case ENDeviceType.LX20GL:
                    case ENDeviceType.EX10:
                    case ENDeviceType.LX20S:
                    case ENDeviceType.LX2N:
                    case ENDeviceType.LX2NB:
                    case ENDeviceType.LX1NB:
                    // The listed LX, PX and EX types and any type not handled above are filled as
                    // an LxDevice.
                    default:
                        PopulateGUI((LxDevice)readMap, null);
                        break;
                }
            }

            // The RFID-disabled flag is cleared on every call, even when the read failed.
            _lxConfiguration.hasRFIDDisabled = false;

            return errorString;
        }

        /// <summary>
        /// Renames the events after the configured inputs, outputs and partitions.
        /// </summary>
        /// <param name="type">device type whose event table is used</param>
        public void ChangeEventNames(ENDeviceType type) {
            if (cpxInputsOutputs.InputModule != null) {
                RefreshEventTables();
                // The event table comes from LxDevice for the given type. Entries are changed in
                // place through evt_name, so the renames last beyond this call.
                ArrayList events = LxDevice.getEvtConTableForDevice(type, false);
                ComponentResourceManager monitoringResources = new ComponentResourceManager(typeof(Tabs.Cpx.Monitoring));
                ComponentResourceManager inputsOutputsResources = new ComponentResourceManager(typeof(Tabs.Cpx.InputsOutputs));
                string defaultInputName = "";
                for (int idx = 0; idx < events.Count; idx++) {
                    event_info evt = (event_info)events[idx];
                    int number = evt.nr_on;
                    string inputName = "";
                    // Event numbers are 1-based. Only numbers 1 to 16 map to an input line, so
                    // nr_on 5 reads line index 4. The default name is the localized input label
                    // plus the number, such as "Input 5".
                    if (number - 1 < 16 && number > 0) {
                        inputName = cpxInputsOutputs.InputModule.GetInputLineName(number - 1);
                        defaultInputName = inputsOutputsResources.GetString("cblPartInput.Text") + " " + number.ToString();
                    }
                    string outputName = "";
                    // Only numbers 1 to 3 map to an output, so nr_on 2 reads output index 1. Other
                    // numbers leave outputName empty.
                    if (number - 1 < 3 && number > 0) {
                        outputName = cpxInputsOutputs.GetOutputName(number - 1);
                    }
                    // Input events are renamed only when the line has a name other than its
                    // default. An input still called by its default name keeps the table's own
                    // event text.
                    if (evt.type_on == LXEventType.INPUT_ON && inputName != defaultInputName) {
                        evt.evt_name = inputName;
                    } else if (evt.type_on == LXEventType.INPUT_TAMPER && inputName != defaultInputName) {
                        // Tamper and lock events insert the input name into the localized template
                        // at "{0}".
                        evt.evt_name = monitoringResources.GetString("InputTamper.Text").Replace("{0}", inputName);
                    } else if (evt.type_on == LXEventType.INPUT_LOCK && inputName != defaultInputName) {
                        evt.evt_name = monitoringResources.GetString("InputLock.Text").Replace("{0}", inputName);
                    } else if (evt.type_on == LXEventType.OUTPUT_ON && outputName != "" && outputName != null) {
                        evt.evt_name = outputName;
                    } else if (evt.type_on == LXEventType.OUTPUT_TAMPER && outputName != "" && outputName != null) {
                        evt.evt_name = monitoringResources.GetString("OutputTamper.Text").Replace("{0}", outputName);
                    } else if (evt.type_on == LXEventType.ZONE_ARM) {
                        string[] partitionNames = cpxInputsOutputs.GetPartitonsNames();
                        cpxInputsOutputs.GetStandardPartitionsNames();
                        if (evt.nr_on == 0 && partitionNames[0] != null) {
                            evt.evt_name = monitoringResources.GetString("Strefa.Text").Replace("{0}", "1. " + partitionNames[0]);
                        } else if (evt.nr_on == 2 && partitionNames[0] != null) {
                            evt.evt_name = monitoringResources.GetString("StrefaStay.Text").Replace("{0}", "1. " + partitionNames[0]);
                        } else if (evt.nr_on == 1 && partitionNames[1] != null) {
                            evt.evt_name = monitoringResources.GetString("Strefa.Text").Replace("{0}", "2. " + partitionNames[1]);
                        } else if (evt.nr_on == 3 && partitionNames[1] != null) {
                            evt.evt_name = monitoringResources.GetString("StrefaStay.Text").Replace("{0}", "2. " + partitionNames[1]);
                        }
                    }
                }
                // Once the table is renamed, the partition input names, the monitoring event names
                // and the SMS event list are refreshed from the current module and output names.
                cpxInputsOutputs.UpdatePartitionInputNames();
                cpxMonitoring.UpdateEventNames(_lxConfiguration.DeviceType);
                cpxSmsNotification.UpdateEventList(cpxInputsOutputs.InputModule, cpxInputsOutputs.OutputNames);
            }
        }

        /// <summary>
        /// Reads information from a Blank file.
        /// It firstly checks which type of device wants to read, and then create device map.
        /// </summary>
        /// <param name="strFile">(string) containing relative file path</param>
        /// <returns>(string) error message, or null on success</returns>
        public string ReadBlankFile(string strFile, ENDeviceType deviceType) {
            String errorString = null;
            bool isEmiFile = strFile.ToLower().EndsWith(".emi");
            /// <summary> String contaning read log </summary>
            String readLog;
            /// <summary> Serial number and version read from the file </summary> 
            String strSerialAndVersion;
            Device readMap = Functions.ReadMapFromBlank(_appSettings, strFile, true, isEmiFile, ref errorString, out readLog, out strSerialAndVersion, deviceType);
            if (readMap != null) {
                // EMI access works as in ReadFromFile, except that no CPX branch exists here. CPX
                // types take the default branch and use the LX service and installer code
                // parameters.
                if (isEmiFile) {
                    Str8Param serviceCode;
                    Str8Param installerCode = null;

                   	switch(readMap.getDeviceType()){
                        case ENDeviceType.GD30:
                            serviceCode = new GD30_SERVICE_CODE("");
                            break;
                        case ENDeviceType.GD30v2:
                            serviceCode = new GD30V2_SERVICE_CODE("");
                            break;
                        case ENDeviceType.ActiveGuard:
                        case ENDeviceType.ActiveTrack:
                        case ENDeviceType.FPX:
                        case ENDeviceType.RPX:
                        case ENDeviceType.ActiveTrack2:
                            serviceCode = new AG_SERVICE_CODE("");
                            break;

                        default:
                            serviceCode = new SERVICE_CODE("");
                            installerCode = new SERVICE_CODE_INSTALLER("");
                            readMap.GetParam(installerCode);
                            break;
                    }
                    
                    readMap.GetParam(serviceCode);

                    frmFileAccessCode frm;
                    do {
                        frm = new frmFileAccessCode();
                        if (frm.ShowDialog() != DialogResult.OK) {
                            return ResourceConstans.fileNotRead;
                        }
                    }
                    while (!frm.Output().Equals(serviceCode.Get()) && ((installerCode == null || installerCode.Get().Length <= 0) || !frm.Output().Equals(installerCode.Get())));

                    desiredInstallerViewMode = !frm.Output().Equals(serviceCode.Get());
                }

                string tmp = "";
                // The combined field is split at "/" the same way as in ReadFromFile. The first
                // part stays and the second goes to tmp.
                if (strSerialAndVersion != null && strSerialAndVersion.Contains("/")) {
                    string[] ver_and_serial = strSerialAndVersion.Split('/');
                    if (ver_and_serial.Length > 1) {
                        strSerialAndVersion = ver_and_serial[0];
                        tmp = ver_and_serial[1];
                    }
                }
                DelegateSetTypeVersionAndSN(readMap.getDeviceType(), readLog, strSerialAndVersion, tmp, null);
                _currentDeviceType = readMap.getDeviceType();

                switch (readMap.getDeviceType()) {
                    case ENDeviceType.NONE:
                        errorString = ResourceConstans.fileInvalid.Replace("{0}", strFile);
                        break;
                    case ENDeviceType.ActiveGuard:
                    case ENDeviceType.ActiveTrack:
                    case ENDeviceType.FPX:
                    case ENDeviceType.RPX:
                    case ENDeviceType.ActiveTrack2:
                        PopulateGUI_ActiveGuard((AGDevice)readMap);
                        break;

                    case ENDeviceType.GD30:
                        PopulateGUI_GD30(readMap as GD30Device);
                        break;

                    case ENDeviceType.CPX200N:
                    case ENDeviceType.CPX200NW:
                    case ENDeviceType.CPX200NWB:
                    case ENDeviceType.CPX200NB:
                    // All five CPX types, including CPX220NWB, are filled the same way here.
                    case ENDeviceType.CPX220NWB:
                        PopulateGUI_CPX200N(readMap);
                        break;

                    case ENDeviceType.GD30v2:
                        PopulateGUI_GD30v2(readMap as GD30v2Device);
                        break;

                    case ENDeviceType.EX20:
                    case ENDeviceType.PX200N:
                    case ENDeviceType.LX20G:
                    case ENDeviceType.LX20GL:
                    case ENDeviceType.EX10:
                    case ENDeviceType.LX20S:
                    case ENDeviceType.LX2N:
                    case ENDeviceType.LX2NB:
                    case ENDeviceType.LX1NB:
                    default:
                        PopulateGUI((LxDevice)readMap, null);
                        break;
                }

            }

            // The RFID-disabled flag is reset whether or not the blank file was read.
            _lxConfiguration.hasRFIDDisabled = false;
            return errorString;
        }

        /// <summary>
        /// Records the mode and toggles each protected panel. When the installer code was used, the
        /// panel's controls are hidden and only its hint picture and label show. Otherwise the
        /// reverse applies.
        /// </summary>
        private void showInstallerView(bool installerCodeUsed) {
            installerViewMode = installerCodeUsed;

            showPanelHideLabel(pnlAccess, picAccessHidden, lblAccessHidden, !installerCodeUsed);
            showPanelHideLabel(pnlAccessEX20, picAccessHiddenEX20, lblAccessHiddenEX20, !installerCodeUsed);
            showPanelHideLabel(pnlTransmission, picTransmissionHidden, lblTransmissionHidden, !installerCodeUsed);
			showPanelHideLabel(pnlRestriction, picRestrictionHidden, lblRestrictionHidden, !installerCodeUsed);
			showPanelHideLabel(pnlSMS, picSMSHidden, lblSMSHidden, !installerCodeUsed);
			showPanelHideLabel(pnlAdvanced, picAdvancedHidden, lblAdvancedHidden, !installerCodeUsed);
			showPanelHideLabel(pnlPhoneLine, picPhoneHidden, lblPhoneHidden, !installerCodeUsed);
			showPanelHideLabel(pnlRS232, picRS232Hidden, lblRS232Hidden, !installerCodeUsed);
			showPanelHideLabel(pnlDialer, picDialerHidden, lblDialerHidden, !installerCodeUsed);
        }

        /// <summary>
        /// WriteToFile uses this flag to force EMI form when saving, so files saved in installer
        /// view stay code-protected.
        /// </summary>
        private bool isInstallerViewMode() {
            return installerViewMode;
        }

        /// <summary>
        /// Every control in the panel gets the given visibility, except the hint label and picture,
        /// which get the opposite one. Only the panel's direct child controls are visited, not
        /// nested ones.
        /// </summary>
        private void showPanelHideLabel(Panel pnl, PictureBox pic, System.Windows.Forms.Label labelToSkip, bool showPanelControls) {
            foreach (Control c in pnl.Controls) {
                if (c == labelToSkip || c == pic) {
                    c.Visible = !showPanelControls;
                } else {
                    c.Visible = showPanelControls;
                }
            }
        }
        /// <summary>
        /// The cell is written only when the device map holds the parameter. Otherwise its existing
        /// value is kept.
        /// </summary>
        private void PopulateGUI_setDgvCellValue(Device device, Str16Param strParam, DataGridViewCell cell) {
            if (device.GetParam(strParam)) {
                cell.Value = strParam.Get();
            }
        }
    }
}
