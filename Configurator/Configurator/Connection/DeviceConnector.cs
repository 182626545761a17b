/*
 * Base connector whose operations do nothing or return an empty default. The device commands,
 * wireless inputs, wireless outputs, remotes, users, closing and error handling are all virtual,
 * so a device-specific subclass overrides only what it supports. The UI hooks are stored through
 * setters and read by subclasses through protected fields. These hooks cover messages, progress,
 * cancel checks, cancel button state, cancel actions and the password dialog.
 */
using System;
using System.Collections.Generic;

using Resources;

using Configurator.Forms;
using Configurator.Logic.Connection.Snap;
using Configurator.Logic.Connection.Snap.InputOutput;
using Configurator.Model;
using Configurator.Logic.Device;
using Configurator.Devices.Wireless;
using Configurator.Logic.Device.Users;
using ProgramatorLX.Common;
using System.IO.Ports;

namespace Configurator.Connection {
    public class DeviceConnector : IDeviceConnector {
        /// <summary>
        /// Unlike the other hooks this one has no default, so it stays null until SetPasswordDialog
        /// is called.
        /// </summary>
        protected Func<PasswordConfirm> PasswordConfirmDialog;

        //
        // Generic
        //

        protected Action<string, Functions.StatusType> MessageDelegate = (arg1, stype) => { /*noop*/ };
        /// <summary>
        /// Each hook starts as a no-op, so Message, Progress and the cancel calls do nothing before
        /// a setter has run. Passing null to a setter replaces the no-op, and the next call through
        /// that field throws NullReferenceException.
        /// </summary>
        public virtual void SetMessageDelegate(Action<string, Functions.StatusType> messageDelegate) {
            this.MessageDelegate = messageDelegate;
        }

        /// <summary>
        /// Short form that reports with StatusType.NONE.
        /// </summary>
        public virtual void Message(string message) {
            MessageDelegate(message, Functions.StatusType.NONE);
        }

        public virtual void Message(string message, Functions.StatusType stype) {
            MessageDelegate(message, stype);
        }

        /// <summary>
        /// Receives the raw int from Progress; the base class puts no range on it.
        /// </summary>
        protected Action<int> ProgressDelegate = (arg) => { /*noop*/ };
        public virtual void SetProgressDelegate(Action<int> progressDelegate) {
            this.ProgressDelegate = progressDelegate;
        }

        public virtual void Progress(int progress) {
            ProgressDelegate(progress);
        }

        /// <summary>
        /// Defaults to false, so without a setter the work is never seen as cancelled.
        /// </summary>
        protected Func<bool> IsCancelled = () => { return false; };
        public virtual void SetCancelCheckDelegate(Func<bool> CancelPressed) {
            this.IsCancelled = CancelPressed;
        }

        protected Action<bool> CancelEnabled = (arg) => { /*noop*/ };
        public virtual void SetCancelButtonStateDelegate(Action<bool> CancelStateDelegate) {
            this.CancelEnabled = CancelStateDelegate;
        }

        protected Action CancelActions = () => { /*noop*/ };
        public virtual void SetCancelActionsDelegate(Action CancelActionsDelegate) {
            this.CancelActions = CancelActionsDelegate;
        }

        /// <summary>
        /// Stores the factory only; nothing in the base class calls it.
        /// </summary>
        public virtual void SetPasswordDialog(Func<PasswordConfirm> passwordConfirm) {
            PasswordConfirmDialog = passwordConfirm;
        }



        //
        // Device
        //

        #region Device

        virtual public void BeforePrepare() {/*noop*/ }

        virtual public void Prepare() {/*noop*/ }

        virtual public void CheckPIN(string strPIN) {/*noop*/ }
        /// <summary>
        /// The base returns an empty string for any request, and ignoreAllErrors and strict have no
        /// effect here.
        /// </summary>
        virtual public string GetDeviceInfo(DeviceInfo parameterNumber, bool ignoreAllErrors = false) { return ""; }
        virtual public string DeviceInfoFromBuffer(DeviceInfo deviceInfo, bool strict = false) { return ""; }
        /// <summary>
        /// Ignored in the base, so the base keeps no record of the device type.
        /// </summary>
        virtual public void SetConnectedDevice(DeviceType type) {/*noop*/ }

        virtual public void SendMapExtraData(byte[] extraData, int startAddress, int backupUserTableOffset) {/*noop*/}

        /// <returns>Did the writing succeed</returns>
        virtual public bool SendMap(byte[] bytesToSendAll, byte[] bytesToSendBlock3, WriteMapInfo writeMapExtraInfo = null) { return false; }

        virtual public void SetTime(DateTime dateTime) {/*noop*/ }

        #endregion




        //
        // Wireless Inputs
        //

        #region Wireless Inputs

        virtual public void RemoveAllWirelessInputDevices() {/*noop*/}

        virtual public void AddWirelessInputDevice(ISupportOldRsSnapWithSnAndLine wirelessInputDevice) {/*noop*/}

        /// <summary>
        /// The list getters here and for outputs and remotes return null, not an empty list, so
        /// callers must check for null when a subclass does not override them.
        /// </summary>
        virtual public List<IWirelessDeviceInfo> GetWirelessInputDevices() { return null; }

        #endregion;




        //
        // Wireless Outputs
        //

        #region Wireless Outputs

        virtual public bool SupportsWirelessOutputDevices() { return false; }

        virtual public void RemoveAllWirelessOutputDevices() {/*noop*/ }

        virtual public void AddWirelessOutputDevice(ISupportOldRsSnapWithSnAndLine wireLessOutputDevice) {/*noop*/}

        virtual public List<IWirelessDeviceInfo> GetWirelessOutputDevices() { return null; }

        #endregion;




        //
        // Remotes
        //

        #region Remotes

        virtual public void RemoveAllRemotes() {/*noop*/}

        virtual public void AddRemote(ISupportOldRsSnapWithSnAndLine remote) {/*noop*/}

        virtual public List<IWirelessDeviceInfo> GetRemotes() { return null; }

        #endregion;




        //
        // Users
        //

        #region Users

        virtual public void SetUsers(UsersCollection users) {/*noop*/}

        /// <summary>
        /// The base ignores the PIN, the progress steps and the step index.
        /// </summary>
        virtual public void SetAdvancedUsers(UsersCollection users, string strPIN, List<int> progressSteps, int step) {/*noop*/}
        
        #endregion;




        //
        // Closing
        //

        #region Closing

        virtual public void Finish() {/*noop*/}

        #endregion




        //
        // Error handling
        //

        #region Error handling

        virtual public void HandleConnectorException(Exception ex, bool success) {/*noop*/}

        #endregion;
    }
}
