/*
 * Runs device sessions over a serial port. UpdateFirmware, ReadMemory and WriteMemory each open
 * the port and request programming mode through StartConnection. Each then does its steps through
 * one SnapCommands object that wraps that same port, and calls EndConnection from a finally block
 * to request diagnostic mode and close the port. Status text, progress, cancellation and the
 * firmware password all go through callbacks given to the constructor. A read builds a model whose
 * type, reported by the device, decides how the memory map and users are read. A write checks the
 * PIN and device type first, then writes time, users, wireless devices and configuration in that
 * order.
 */
using System;
using System.IO.Ports;
using Configurator.Logic.Device;
using Configurator.Logic.Device.Memory;
using Configurator.Logic.Device.Users;
using Configurator.Logic.Connection.Snap;
using Configurator.Logic.Device.Factory;
using Configurator.Logic.Connection.Snap.InputOutput;
using Configurator.Logic.Models;
using System.Threading;
using Configurator.Devices.Wireless;

namespace Configurator.Logic.Connection
{
    public class MiniProgConnection : IConnection
    {
        /// <summary>
        /// Класс MiniProgConnection выполняет загрузку/выгрузку настроек устройства 
        /// через последовательный порт
        /// </summary>
        public MiniProgConnection(SerialPort serialPort, Action<string> AddMessageDelegate, Action<int> SetProgressDelegate,
            Func<bool> IsCancelled, Func<string> GetFirmwarePaswordDelegate)
        {
            // The port is not opened here; StartConnection opens it only if it is closed, and
            // EndConnection closes it after each operation.
            this.serialPort = serialPort;
            // SnapCommands talks through a SnapSerialPort built on this same SerialPort object, so
            // the open and close calls made in this class act on the port it uses.
            this.snapCommands = new SnapCommands(new SnapSerialPort(serialPort));
            this.AddMessageDelegate = AddMessageDelegate;
            this.SetProgressDelegate = SetProgressDelegate;
            this.IsCancelled = IsCancelled;
            this.GetFirmwarePaswordDelegate = GetFirmwarePaswordDelegate;
        }

        /// <summary>
        /// The cancel flag is checked once, after programming mode is entered, so a cancel before
        /// that point skips the send. ResetDevice runs only when SendFirmware returns true. Unlike
        /// the read and write paths, errors other than timeouts are shown with the exception's own
        /// message, so a wrong-code or cancellation exception raised in SendFirmware reaches the
        /// user as its text.
        /// </summary>
        public void UpdateFirmware(byte[] firmwareData)
        {
            try
            {
                StartConnection();
                if (!IsCancelled() && SendFirmware(firmwareData))
                    ResetDevice();
            }
            catch (TimeoutException)
            {
                AddMessageDelegate(Resources.Resource.Timeout);
            }
            catch (Exception ex)
            {
                AddMessageDelegate(ex.Message);
            }
            finally
            {
                EndConnection();
            }
        }

        /// <summary>
        /// The PIN is checked before any data is read, and the device type from ReadBasicInfo
        /// steers the memory-map and user reads. _model is assigned only after every step succeeds.
        /// On a timeout, a wrong PIN or any other exception, a message is posted and null is
        /// returned.
        /// </summary>
        public IDeviceModel ReadMemory(string strPin)
        {
            IDeviceModel _model = null;
            try
            {
                StartConnection();
                CheckPin(strPin);
                var deviceModel = ReadBasicInfo();

                deviceModel.MemoryMap = ReadMemoryMap(deviceModel.DeviceType, strPin);
                deviceModel.WiLessInputs = ReadWirelessDevices(deviceModel);
                deviceModel.WiLessRemotes = ReadRemoteDevices(deviceModel);
                deviceModel.WiLessOutputs = ReadWirelessOutputs(deviceModel);
                deviceModel.Users = ReadUsers(strPin, deviceModel.DeviceType);

                AddMessageDelegate(Resources.Resource.StepReadSuccessful);
                _model = deviceModel;
            }
            catch (TimeoutException)
            {
                AddMessageDelegate(Resources.Resource.Timeout);
            }
            catch (Exception)
            {
                AddMessageDelegate(Resources.Resource.StepReadWasCanceled);
            }
            finally
            {
                EndConnection();
            }
            return _model;

        }

        /// <summary>
        /// PIN and device-type checks run before any selected write. After them, a failing step
        /// stops the later steps but leaves earlier writes in place. For example, with WriteUsers
        /// and WriteConfig both set, a timeout during the configuration leaves the new users
        /// already stored on the device.
        /// </summary>
        public void WriteMemory(IDeviceModel device, string strPin, WriteMemoryOptionsModel writeOptions)
        {
            try
            {
                StartConnection();
                CheckPin(strPin);
                CheckDeviceType(device.DeviceType);

                if (writeOptions.NewDateTime.HasValue)
                    WriteDataTime(writeOptions.NewDateTime.Value);

                if (writeOptions.WriteUsers)
                    WriteUsers(device, strPin);

                if (writeOptions.WriteWirelessDevices)
                    WriteWirelessDevices(device);

                if (writeOptions.WriteConfig)
                    WriteConfig(device);

                AddMessageDelegate(Resources.Resource.StepWriteSuccessful);
            }
            catch (TimeoutException)
            {
                AddMessageDelegate(Resources.Resource.Timeout);
            }
            catch (Exception)
            {
                AddMessageDelegate(Resources.Resource.StepWriteWasCanceled);
            }
            finally
            {
                EndConnection();
            }
        }

        /// <summary>
        /// Performs the same diagnostic-mode request and port close that each operation's finally
        /// block performs; any exception EndConnection raises reaches the caller.
        /// </summary>
        public void Stop()
        {
            EndConnection();
        }


        /// <summary>
        /// On a mismatch, the message gets the model's type in {0} and the type the device reports
        /// in {1}. The thrown exception aborts WriteMemory before any write, and its catch then
        /// adds the write-canceled message.
        /// </summary>
        private void CheckDeviceType(DeviceType deviceType)
        {
            var device = snapCommands.GetDeviceType();

            if (device != deviceType)
            {
                var errorMessage = Resources.Resource.DeviceNotCompatible.Replace("{0}", deviceType.ToString()).Replace("{1}", device.ToString());
                AddMessageDelegate(errorMessage);
                throw new Exception("Wrong device type");
            }
        }

        /// <summary>
        /// A port the caller has already opened is reused as is; the cancellation callback is
        /// handed on to the programming-mode request.
        /// </summary>
        private void StartConnection()
        {
            AddMessageDelegate(Resources.Resource.StepWaitForConnection);

            if (!serialPort.IsOpen)
                serialPort.Open();

            snapCommands.SetProgrammingModeRequest(this.IsCancelled);
        }

        /// <summary>
        /// A SnapException is reported as a wrong PIN and rethrown so the calling operation stops;
        /// other exception types pass through without that message.
        /// </summary>
        private void CheckPin(string strPin)
        {
            AddMessageDelegate(Resources.Resource.StepCheckPIN);

            try
            {
                snapCommands.CheckPIN(strPin);
                AddMessageDelegate(Resources.Resource.CorrectPin);
            }
            catch (SnapException ex)
            {
                AddMessageDelegate(Resources.Resource.WrongPinCode);
                throw ex;
            }
        }

        /// <summary>
        /// The diagnostic-mode request is sent while the port is still open. If that request
        /// throws, the exception is rethrown and the close below it is not reached.
        /// </summary>
        private void EndConnection()
        {
            try
            {
                snapCommands.SetDiagnosticModeRequest();
                AddMessageDelegate(Resources.Resource.StepCloseConnection);

                if (serialPort.IsOpen)
                    serialPort.Close();

            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// After the reset, waits 5000 ms, then makes up to five RespondAfterRestart attempts,
        /// sleeping 1000 ms after each failure. It gives up after roughly 10 s plus the time the
        /// attempts take. Giving up only posts the timeout message; nothing is thrown, so
        /// UpdateFirmware still finishes normally.
        /// </summary>
        private void ResetDevice()
        {
            AddMessageDelegate(Resources.Resource.StepResetDevice);
            snapCommands.ResetDevice();
            AddMessageDelegate(Resources.Resource.StepWaitingDevice);
            Thread.Sleep(5000);

            for (int i = 0; i < 5; i++)
            {
                try
                {
                    snapCommands.RespondAfterRestart();
                    AddMessageDelegate(Resources.Resource.StepFirmwareSuccessUpload);
                    return;
                }
                catch (Exception) { Thread.Sleep(1000); }
            }

            AddMessageDelegate(Resources.Resource.Timeout);
        }

        /// <summary>
        /// DeviceModelFactory picks the concrete model from the type the device reports, so the
        /// later reads work on a model that matches the connected device.
        /// </summary>
        private IDeviceModel ReadBasicInfo()
        {
            AddMessageDelegate(Resources.Resource.StepGetDeviceInfo);
            return DeviceModelFactory.GetDeviceModel(snapCommands.GetDeviceType());
        }

        private MemoryMap ReadMemoryMap(DeviceType deviceType, string strPin)
        {
            AddMessageDelegate(Resources.Resource.StepGetDeviceConfig);
            return snapCommands.GetMemoryMap(deviceType, strPin, SetProgressDelegate);
        }

        private System.Collections.Generic.List<IWirelessDeviceInfo> ReadWirelessDevices(IDeviceModel deviceModel)
        {
            AddMessageDelegate(Resources.Resource.ReadWilessDevices);
            return snapCommands.GetWirelessInputsList(deviceModel);

        }

        private System.Collections.Generic.List<IWirelessDeviceInfo> ReadRemoteDevices(IDeviceModel deviceModel)
        {
            AddMessageDelegate(Resources.Resource.ReadRemoteDevices);
            return snapCommands.GetRemotesList(deviceModel);
        }

        private System.Collections.Generic.List<IWirelessDeviceInfo> ReadWirelessOutputs(IDeviceModel deviceModel)
        {
            return snapCommands.GetWirelessOutputsList(deviceModel);
        }

        /// <summary>
        /// Devices with advanced user options are read with the PIN; the others are read by device
        /// type. WriteUsers makes the same choice, so users are written back in the format they
        /// were read in.
        /// </summary>
        private UsersCollection ReadUsers(string strPin, DeviceType deviceType)
        {
            AddMessageDelegate(Resources.Resource.ReadUsers);

            if (!DeviceHas.AdvancedUserOptions(deviceType))
                return snapCommands.GetUsers(deviceType);
            else
                return snapCommands.GetAdvanceUsers(strPin);
        }

        private void WriteDataTime(DateTime value)
        {
            snapCommands.SetTime(value);
            AddMessageDelegate(Resources.Resource.SetTimeOK);
        }

        /// <summary>
        /// The serial number arrives as text and is parsed as a uint. A reply that is not a whole
        /// number from 0 to 4294967295 throws, and WriteMemory then reports the write as canceled.
        /// The serial is set on the memory map before GetMap is called, and each value yielded by
        /// SendMap is forwarded as progress.
        /// </summary>
        private void WriteConfig(IDeviceModel device)
        {
            AddMessageDelegate(Resources.Resource.StepSendingDataToDevice);
            var serialNumber = uint.Parse(snapCommands.GetDeviceInfo(DeviceInfo.SCMD_ID_SERIAL, false));
            device.MemoryMap.setEncodeDecodeMap(serialNumber);
            var memory = device.MemoryMap.GetMap(false);
            foreach (var progress in this.snapCommands.SendMap(memory, 0, false))
                SetProgressDelegate(progress);
        }

        private void WriteUsers(IDeviceModel device, string strPin)
        {
            AddMessageDelegate(Resources.Resource.WriteUsers);
            if (DeviceHas.AdvancedUserOptions(device.DeviceType))
                snapCommands.SetAdvancedUsers(device.Users, strPin);
            else
                snapCommands.SetUsers(device.Users);
        }

        /// <summary>
        /// Inputs are written before remotes; each list is cleared on the device and rebuilt from
        /// the model.
        /// </summary>
        private void WriteWirelessDevices(IDeviceModel deviceModel)
        {
            WriteWirelessInputs(deviceModel);
            WriteRemoteDevices(deviceModel);
        }

        /// <summary>
        /// All inputs are removed from the device before the model's entries are added, so
        /// afterwards the device holds only the entries whose add succeeded. Entries not
        /// implementing ISupportOldRsSnapWithSnAndLine are reported and skipped, and a failed add
        /// is reported while the loop goes on. Serials are shown with X2, at least two upper-case
        /// hex digits: 10 shows as 0A and 255 as FF.
        /// </summary>
        private void WriteWirelessInputs(IDeviceModel deviceModel)
        {
            AddMessageDelegate(Resources.Resource.WriteWirelessDevices);
            snapCommands.RemoveAllWirelessInputDevices();

            foreach (var currentDevice in deviceModel.WiLessInputs)
            {
                if (currentDevice is ISupportOldRsSnapWithSnAndLine)
                {
                    try
                    {
                        snapCommands.AddWiLessInputDevice(currentDevice as ISupportOldRsSnapWithSnAndLine, deviceModel);
                        AddMessageDelegate(Resources.Resource.AddWirelessDeviceOK.Replace("{0}", currentDevice.Sn.ToString("X2")));
                    }
                    catch
                    {
                        AddMessageDelegate(Resources.Resource.AddWirelessDeviceFAILED.Replace("{0}", currentDevice.Sn.ToString("X2")));
                        continue;
                    }
                }
                else
                    AddMessageDelegate(Resources.Resource.UnsupportedDevice.Replace("{0}", currentDevice.Sn.ToString("X2")));
            }
        }
        /// <summary>
        /// Uses the same clear-then-add scheme as WriteWirelessInputs on WiLessRemotes; a failed or
        /// unsupported remote is reported by its hex serial and left off the device.
        /// </summary>
        private void WriteRemoteDevices(IDeviceModel deviceModel)
        {
            AddMessageDelegate(Resources.Resource.WriteRemoteDevices);
            snapCommands.RemoveAllRemote();

            foreach (var currentDevice in deviceModel.WiLessRemotes)
            {
                if (currentDevice is ISupportOldRsSnapWithSnAndLine)
                {
                    try
                    {
                        snapCommands.AddRemote(currentDevice as ISupportOldRsSnapWithSnAndLine, deviceModel);
                        AddMessageDelegate(Resources.Resource.AddRemoteDeviceOK.Replace("{0}", currentDevice.Sn.ToString("X2")));
                    }
                    catch
                    {
                        AddMessageDelegate(Resources.Resource.AddRemoteDeviceFAILED.Replace("{0}", currentDevice.Sn.ToString("X2")));
                        continue;
                    }
                }
                else
                    AddMessageDelegate(Resources.Resource.UnsupportedDevice.Replace("{0}", currentDevice.Sn.ToString("X2")));
            }
        }

        /// <summary>
        /// Forwards progress and checks the cancel flag at each step. A cancel throws
        /// OperationCanceledException, which is not a SnapException and so leaves the method with
        /// no retry. When authorization is required, the caller's password is checked: a
        /// firmware-level result runs SendFirmware again, a null password cancels, and any other
        /// result waits 1000 ms and throws a wrong-code error. SwapFirmware runs only after a send
        /// has completed.
        /// </summary>
        private bool SendFirmware(byte[] firmwareData)
        {
            var result = false;
            AddMessageDelegate(Resources.Resource.StepLoadNewFirmware);

            var repeat = false;
            do
            {
                repeat = false;
                try
                {
                    foreach (var progress in snapCommands.SendFirmware(firmwareData))
                    {
                        if (IsCancelled())
                        {
                            result = false;
                            throw new OperationCanceledException();
                        }

                        SetProgressDelegate(progress);
                    }
                    result = true;
                }
                catch (SnapException ex)
                {
                    // A SnapException with any other status is thrown again to the caller, with
                    // no retry.
                    if (ex.Status == SnapException.ErrorStatus.AuthorizationRequired)
                    {
                        var password = GetFirmwarePaswordDelegate();
                        if (password != null)
                        {
                            if (snapCommands.CheckFirmwareCode(password) == AuthUser.USER_FIRMWARE)
                                repeat = true;
                            else
                            {
                                System.Threading.Thread.Sleep(1000);
                                throw new SnapException(SnapException.ErrorStatus.AuthorizationRequired, "", Resources.Resource.WrongFirmwareCode);
                            }
                        }
                        else
                            throw new OperationCanceledException();
                    }
                    else
                        throw;
                }
            } while (repeat);

            if (result)
            {
                AddMessageDelegate(Resources.Resource.StepFirmwareSwap);
                snapCommands.SwapFirmware();
            }

            return result;
        }

        /// <summary>
        /// AddMessageDelegate is called at the start of every operation, and the other callbacks on
        /// the paths that use them, all with no null check.
        /// </summary>
        private Action<string> AddMessageDelegate;
        private Action<int> SetProgressDelegate;
        private Func<bool> IsCancelled;
        private Func<string> GetFirmwarePaswordDelegate;
        private SerialPort serialPort;
        private SnapCommands snapCommands;
    }
}
