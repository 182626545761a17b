/*
 * Programs a device over a serial port. Prepare opens the port named by the RS232 settings, wraps
 * it in SnapSerialPort and SnapCommands, and puts the device into programming mode. Most later
 * calls forward to that one SnapCommands instance, and the wireless and remote calls also pass the
 * model picked by SetConnectedDevice. SendMap writes a memory image and retries on access-denied
 * replies, either by switching to the configuration-buffer image or by asking the user for a PIN.
 * HandleConnectorException turns failures into user messages, and Finish tries diagnostic mode and
 * then closes the port.
 */
using System;
using System.Collections.Generic;

using Configurator.Resources;

using Configurator.Logic.Device;
using Configurator.Logic.Device.Factory;
using Configurator.Logic.Connection.Snap;
using Configurator.Logic.Device.Users;
using Configurator.Logic.Connection.Snap.InputOutput;
using Configurator.Model;
using Configurator.Devices.Wireless;

using System.IO.Ports;
using ProgramatorLX.Common;
using System.Windows.Forms;
using Configurator.Forms;

namespace Configurator.Connection {
    /// <summary>
    /// Connector that programs a device over a direct serial link through SnapCommands. Prepare
    /// must run before any other device call, and SetConnectedDevice before any wireless call,
    /// because those pass _DeviceModel.
    /// </summary>
    public class DeviceConnectorRS : DeviceConnector {
        /// <summary>
        /// Supplies the port name and the MINIPROG flag, both read only in Prepare.
        /// </summary>
        private RS232 rs;
        /// <summary>
        /// Opened only by Prepare and closed by BeforePrepare and Finish.
        /// </summary>
        public SerialPort serialPort;

        /// <summary>
        /// Null until Prepare runs, so Finish before Prepare skips the diagnostic-mode request
        /// through the null check in TrySetDiagnosticModeRequest.
        /// </summary>
        private SnapCommands snapCommands;

        /// <summary>
        /// Null from Prepare until SetConnectedDevice, and passed as-is to the SnapCommands
        /// wireless and remote calls.
        /// </summary>
        private IDeviceModel _DeviceModel;
        private DeviceType _DeviceType;

        public DeviceConnectorRS(SerialPort serialPort, RS232 rs)
            : base() {
            this.serialPort = serialPort;
            this.rs = rs;
        }

        public override void BeforePrepare() {
            try {
                // SerialPort rejects a PortName change or a second Open while the port is open, so
                // closing here lets Prepare reassign and reopen it.
                if (serialPort.IsOpen) {
                    serialPort.Close();
                }
            } catch {/*noop*/}
        }

        /// <summary>
        /// Opens the port and puts the device into programming mode. The device model is cleared,
        /// so SetConnectedDevice has to be called again after each Prepare.
        /// </summary>
        public override void Prepare() {
            // PortName must be set before Open; BeforePrepare has already closed the port, so the
            // assignment is allowed.
            serialPort.PortName = rs.PortName;
            serialPort.Open();

            var allSnapBytes = new SnapSerialPort(serialPort);
            this.snapCommands = new SnapCommands(allSnapBytes);

            // Runs after snapCommands is assigned, so a failure here still leaves snapCommands set
            // for Finish to send the diagnostic-mode request.
            PrepareProgrammingMode(rs, snapCommands);

            _DeviceModel = null;
            _DeviceType = 0;
        }

        public override void CheckPIN(string strPIN) {
            snapCommands.CheckPIN(strPIN);
        }

        public override string GetDeviceInfo(DeviceInfo parameterNumber, bool ignoreAllErrors = false) {
            return this.snapCommands.GetDeviceInfo(parameterNumber, ignoreAllErrors);
        }

        public override string DeviceInfoFromBuffer(DeviceInfo deviceInfo, bool strict = false) {
            return this.snapCommands.DeviceInfoFromBuffer(deviceInfo, strict);
        }

        public override void SetConnectedDevice(DeviceType type) {
            this._DeviceType = type;
            this._DeviceModel = DeviceModelFactory.GetDeviceModel(type);
        }

        /// <summary>
        /// The same extra data is written twice: at startAddress and again at the backup user table
        /// offset. The foreach loops only drive the progress iterators.
        /// </summary>
        public override void SendMapExtraData(byte[] extraData, int startAddress, int backupUserTableOffset) {
            // hardware extented data
            foreach (var percentage in this.snapCommands.SendMap(extraData, startAddress, false)) {/*NOOP*/}

            // Second copy of the data, for example startAddress 0x100 and offset 0x800 write it
            // again at 0x900, also with the configuration-buffer flag false.
            foreach (var percentage in this.snapCommands.SendMap(extraData, startAddress + backupUserTableOffset, false)) {/*NOOP*/}
        }

        /// <returns>Did the writing succeed</returns>
        public override bool SendMap(byte[] bytesMemory, byte[] bytesBlock3, WriteMapInfo writeMapInfo) {
            // Set to true only when a full SendMap enumeration completes, so every caught failure
            // returns false.
            bool writeSuccess = false;

            // Chooses between bytesBlock3 (true) and bytesMemory (false), and can switch to true
            // during retries.
            bool bcsUsed = writeMapInfo.SendWithConfigurationBuffer;
            PasswordConfirm passwordConfirm = null;
            // Set only by the AuthorizationRequired handler, so the PIN dialog appears on the next
            // pass of the loop.
            bool passwordNotChecked = false;
            AuthUser authResult = 0;

            bool retryNeeded = true;
            // A single pass unless an AuthorizationRequired reply sets retryNeeded again.
            while (retryNeeded) {
                retryNeeded = false;

                try {
                    if (passwordNotChecked) {
                        passwordNotChecked = false;

                        if (passwordConfirm == null) {
                            // Created once and reused if the device denies access again after a
                            // PIN was accepted.
                            passwordConfirm = PasswordConfirmDialog();
                        }

                        if (passwordConfirm.ShowDialog() == DialogResult.OK) {
                            try {
                                authResult = this.snapCommands.CheckPIN(passwordConfirm.GetPinCode());
                            } catch (Exception) { //intentional
                                // A CheckPIN failure is folded into USER_NONE and then goes
                                // through the same range check below.
                                authResult = AuthUser.USER_NONE;
                            }

                            // Only auth results 1 and 2 count as accepted; anything else aborts as
                            // an invalid code.
                            if ((int)authResult >= 1 && (int)authResult <= 2) {
                                // After an accepted PIN the buffer switch still depends on the
                                // flag; without the flag the retry writes bytesMemory again after
                                // the PIN check.
                                if (!bcsUsed && writeMapInfo.UseBcsIfConfigurationLocksSet) {
                                    bcsUsed = true;
                                }
                            }
                            else {
                                // Caught by the SnapException handler below, which ends the loop
                                // with writeSuccess false.
                                throw new SnapException(SnapException.ErrorStatus.PinWrong, "", "");
                            }
                        } else {
                            // Caught below; retryNeeded is already false at this point, so the
                            // loop ends after cancellation is reported.
                            throw new OperationCanceledException();
                        }
                    }

                    byte[] activeBytes = bcsUsed ? bytesBlock3 : bytesMemory;

                    // Cancel is disabled during a direct memory write, so it cannot be interrupted
                    // partway through; it is re-enabled after each attempt.
                    if (!bcsUsed) {
                        CancelEnabled(false);
                    }

                    //send all
                    foreach (int percentage in this.snapCommands.SendMap(activeBytes, 0, bcsUsed)) {
                        // Maps the write's own 0–100 percentage into this step's share of the
                        // overall progress.
                        Progress(Functions.CalculateProgress(writeMapInfo.Steps, writeMapInfo.Step, percentage));
                    }

                    writeSuccess = true;
                } catch (SnapException ex) {
                    // Statuses other than the two handled below end the loop with writeSuccess
                    // false and no message here.
                    switch (ex.Status) {
                        case SnapException.ErrorStatus.PinWrong: //wrong code entered, no more retries
                            retryNeeded = false;
                            break;

                        // Trace with the flag set: a denied direct write retries with bytesBlock3
                        // and no PIN, and a second denial prompts for the PIN. Without the flag,
                        // the first denial prompts for the PIN and the retry uses bytesMemory.
                        case SnapException.ErrorStatus.AuthorizationRequired: //device responded with access denied
                            if (!bcsUsed) {
                                if (writeMapInfo.UseBcsIfConfigurationLocksSet) {
                                    retryNeeded = true;
                                    bcsUsed = true;
                                }
                                else {
                                    passwordNotChecked = true;
                                    retryNeeded = true;
                                }
                            } else {
                                passwordNotChecked = true;
                                retryNeeded = true;
                            }
                            break;
                    }
                } catch (OperationCanceledException) {
                    Message(LocalResource.StepOperationCancelled);
                    // Tries to take the device out of programming mode after a cancel; errors are
                    // ignored there.
                    TrySetDiagnosticModeRequest(this.snapCommands);
                }

                // Runs after every attempt handled in the loop, restoring cancel after the
                // direct-write lock.
                CancelEnabled(true);
            }

            return writeSuccess;
        }

        public override void SetTime(DateTime dateTime) {
            this.snapCommands.SetTime(dateTime);
        }


        public override void RemoveAllWirelessInputDevices() {
            this.snapCommands.RemoveAllWirelessInputDevices();
        }

        public override void AddWirelessInputDevice(ISupportOldRsSnapWithSnAndLine wiLessInputDevice) {
            // Depends on SetConnectedDevice having run since the last Prepare, because
            // _DeviceModel is reset to null there.
            this.snapCommands.AddWiLessInputDevice(wiLessInputDevice, this._DeviceModel);
        }

        public override List<IWirelessDeviceInfo> GetWirelessInputDevices() {
            return this.snapCommands.GetWirelessInputsList(this._DeviceModel);
        }

        public override bool SupportsWirelessOutputDevices() {
            return snapCommands.SupportsWirelessOutputDevices();
        }

        public override void RemoveAllWirelessOutputDevices() {
            this.snapCommands.RemoveAllWirelessOutputDevices();
        }

        public override void AddWirelessOutputDevice(ISupportOldRsSnapWithSnAndLine wiLessOutputDevice) {
            this.snapCommands.AddWiLessOutputDevice(wiLessOutputDevice, this._DeviceModel);
        }

        public override List<IWirelessDeviceInfo> GetWirelessOutputDevices() {
            return this.snapCommands.GetWirelessOutputsList(this._DeviceModel);
        }

        public override void RemoveAllRemotes() {
            this.snapCommands.RemoveAllRemote();
        }

        public override void AddRemote(ISupportOldRsSnapWithSnAndLine remote) {
            this.snapCommands.AddRemote(remote, this._DeviceModel);
        }

        public override List<IWirelessDeviceInfo> GetRemotes() {
            return this.snapCommands.GetRemotesList(this._DeviceModel);
        }

        public override void SetUsers(UsersCollection users) {
            snapCommands.SetUsers(users);
        }

        public override void SetAdvancedUsers(UsersCollection users, string strPIN, List<int> progressSteps, int step) {
            // SetAdvancedUsers yields percentages while it works, so the PIN and the users are
            // sent only as this loop enumerates.
            foreach (int percentage in this.snapCommands.SetAdvancedUsers(users, strPIN)) {
                Progress(Functions.CalculateProgress(progressSteps, step, percentage));
            }
        }


        /// <summary>
        /// Always tries to return the device to diagnostic mode before closing the port; both steps
        /// ignore failures.
        /// </summary>
        public override void Finish() {
            // Runs before the port closes because the request is sent over that port.
            TrySetDiagnosticModeRequest(this.snapCommands);

            try {
                serialPort.Close();
            } catch (Exception) { }
        }






        // Helpers

        private void PrepareProgrammingMode(RS232 rs, SnapCommands snapCommands) {
            // A MINIPROG link waits for the user to press the device button, and can be cancelled
            // through IsCancelled.
            if (rs.MINIPROG) {
                Message(LocalResource.RS_BT_SWITCH); // wait for button
                // IsCancelled is passed as a callback so the wait for the button can stop when the
                // user cancels.
                snapCommands.SetProgrammingModeRequest(IsCancelled);
            } else {
                //prepares the device for all further communication
                snapCommands.CheckProgrammingMode(0);
            }
        }

        /// <summary>
        /// Accepts a null SnapCommands so it can be called before Prepare has created one.
        /// </summary>
        private void TrySetDiagnosticModeRequest(SnapCommands snapCommands) {
            try {
                if (snapCommands != null) {
                    snapCommands.SetDiagnosticModeRequest();
                }
            } catch (Exception) { //reset can and will fail if the communications are broken
                //NOOP
            }
        }

        /// <summary>
        /// Checks run in order: Snap errors first, then port access errors such as a port held by
        /// another program, then generic failures. A non-Snap exception with success true reports
        /// nothing.
        /// </summary>
        public override void HandleConnectorException(Exception ex, bool success) {
            if (ex is SnapException) {
                SnapException exc = ex as SnapException;
                IsRSOperationReadWriteTerminatedOrRaiseError(exc.Status, exc.Message);
            }
            else if (ex is UnauthorizedAccessException) {
                // SerialPort.Open throws UnauthorizedAccessException when access to the port is
                // denied.
                Message(LocalResource.CheckMonitor, Functions.StatusType.FAIL);
                MessageError(ex);
            }
            else if (!success && IsCancelled()) {
                Message(LocalResource.StepWriteWasCanceled, Functions.StatusType.FAIL);
            }
            else if (!success) {
                MessageError(ex);
            }
        }
        /// <summary>
        /// Reports a Snap error and runs the cancel actions. Any status except Terminate (cancelled)
        /// always counts as terminated. Terminate (cancelled) counts only if the user actually
        /// cancelled.
        /// </summary>
        private bool IsRSOperationReadWriteTerminatedOrRaiseError(SnapException.ErrorStatus recErrMsg, string strError) {
            if (recErrMsg != SnapException.ErrorStatus.Terminate) {
                if (strError != null) {
                    // NoneCarrier always shows the generic wrong-response text, even when the
                    // exception carries its own message.
                    if (recErrMsg == SnapException.ErrorStatus.NoneCarrier) {
                        Message(LocalResource.RS_WRONG_RESPONSE);
                    }
                    else if (strError != "") {
                        // A non-empty exception message is shown as-is.
                        Message(strError);
                    } else {
                        Message(LocalResource.RS_WRONG_RESPONSE);
                    }
                } else if (recErrMsg == SnapException.ErrorStatus.None) {
                    Message(LocalResource.RS_WRONG_RESPONSE);
                }

                Message(LocalResource.OPERATION_CANCELED, Functions.StatusType.FAIL);

                CancelActions();
                return true;
            } else if (IsCancelled()) {
                Message(LocalResource.OPERATION_CANCELED, Functions.StatusType.FAIL);
                            
                CancelActions();
                return true;
            }

            return false;
        }

        /// <summary>
        /// Always posts the generic wrong-response text followed by a failed write-cancelled
        /// status.
        /// </summary>
        private void MessageError(Exception ex) {
            Message(LocalResource.RS_WRONG_RESPONSE);
            Message(LocalResource.StepWriteWasCanceled, Functions.StatusType.FAIL);
        }
    }
}
