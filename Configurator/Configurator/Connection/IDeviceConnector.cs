/*
 * Contract that a device connection fulfils for the configurator. The UI injects callbacks through
 * the Set... methods: a cancel check, the cancel-button state, cancel actions, a password prompt
 * factory, and a message sink and a progress sink, alongside Message and Progress for reporting.
 * The remaining members cover preparing a session, checking a PIN, reading device info, writing
 * the configuration map and the clock, replacing the lists of wireless inputs, outputs and
 * remotes, writing users, finishing, and handling exceptions.
 */
using System;
using System.Collections.Generic;
using Configurator.Devices.Wireless;
using Configurator.Logic.Device;
using Configurator.Logic.Device.Users;
using Configurator.Forms;

namespace Configurator.Connection
{
    public interface IDeviceConnector
    {
        void SetCancelCheckDelegate(Func<bool> CancelPressed);
        void SetCancelButtonStateDelegate(Action<bool> CancelStateDelegate);
        void SetCancelActionsDelegate(Action CancelActionsDelegate);
        void SetPasswordDialog(Func<PasswordConfirm> passwordConfirm);
        void SetMessageDelegate(Action<string, Functions.StatusType> messageDelegate);
        void Message(string message);
        void Message(string message, Functions.StatusType stype);
        void SetProgressDelegate(Action<int> progressDelegate);
        void Progress(int progress);
        void BeforePrepare();
        void Prepare();
        void CheckPIN(string strPIN);
        /// <summary>
        /// Defaults of optional parameters are compiled into each caller, so changing them means
        /// rebuilding callers.
        /// </summary>
        string GetDeviceInfo(DeviceInfo parameterNumber, bool ignoreAllErrors = false);
        string DeviceInfoFromBuffer(DeviceInfo deviceInfo, bool strict = false);
        void SetConnectedDevice(DeviceType type);

        void SendMapExtraData(byte[] extraData, int startAddress, int backupUserTableOffset);
        bool SendMap(byte[] bytesToSend, byte[] bytesBlock3, Model.WriteMapInfo writeMapExtraInfo = null);
        void SetTime(DateTime dateTime);
        void RemoveAllWirelessInputDevices();
        void AddWirelessInputDevice(ISupportOldRsSnapWithSnAndLine wiLessInputDevice);
        List<IWirelessDeviceInfo> GetWirelessInputDevices();
        bool SupportsWirelessOutputDevices();
        void RemoveAllWirelessOutputDevices();
        void AddWirelessOutputDevice(ISupportOldRsSnapWithSnAndLine wireLessOutputDevice);
        List<IWirelessDeviceInfo> GetWirelessOutputDevices();
        void RemoveAllRemotes();
        void AddRemote(ISupportOldRsSnapWithSnAndLine remote);
        List<IWirelessDeviceInfo> GetRemotes();
        void SetUsers(UsersCollection users);
        void SetAdvancedUsers(UsersCollection users, string strPIN, List<int> progressSteps, int step);
        void Finish();
        void HandleConnectorException(Exception ex, bool success);
    }
}
