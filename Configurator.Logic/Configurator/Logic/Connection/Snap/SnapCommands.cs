/*
 * Turns configuration, wireless, user, memory and firmware operations into Snap packets exchanged
 * over one SnapSerialPort. Most methods build a packet, pass it to SendRecieveAndValidatePacket,
 * which sends, reads, validates and retries up to three times, and then read fields from the
 * reply. Long transfers are split into chunks and written as iterators that yield progress, so no
 * traffic happens until the caller enumerates them and stopping early stops the transfer. The old
 * firmware upload instead drives a block-and-acknowledge exchange directly with
 * getResponseWOFlush. The adapter is the only state, and every method uses it.
 */
using Configurator.Devices.Wireless;
using Configurator.Devices.Wireless.WirelessDeviceInfoDetails;
using Configurator.Logic.Connection.Snap.InputOutput;
using Configurator.Logic.Connection.Snap.Packet;
using Configurator.Logic.Connection.Snap.Packet.Packets;
using Configurator.Logic.Device;
using Configurator.Logic.Device.Memory;
using Configurator.Logic.Device.Users;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;

namespace Configurator.Logic.Connection.Snap
{
    public class SnapCommands
    {
        #region "Members"
        /// <summary>
        /// Port that every send and read in this class uses; the constructor sets it.
        /// </summary>
        SnapSerialPort adapter;
        /// <summary>
        /// Number of tries SendRecieveAndValidatePacket makes for one packet before it rethrows the
        /// last timeout or repeatable error.
        /// </summary>
        private const int AttempsCount = 3;
        #endregion //Members

        #region "SnapCodeValues"
        /// <summary>
        /// Mode code carried by the MiniProg packet in SetDiagnosticModeRequest.
        /// </summary>
        private const int DiagnosticCode = 3;
        /// <summary>
        /// Mode code carried by the MiniProg packet for programming mode. The wireless record
        /// readers also pass it as the 12-byte record length to GetRange.
        /// </summary>
        private const int ProgrammingCode = 12;
        /// <summary>
        /// Total polling time in milliseconds (70 s) that SetProgrammingModeRequest gives
        /// CheckProgrammingMode.
        /// </summary>
        private const int ProgrammingModeWaitTiemout = 70000;
        /// <summary>
        /// Control bytes, with the XMODEM codes among them, that getResponseWOFlush accepts as a
        /// finished response when one is the last byte of a read.
        /// </summary>
        private const int CAN = 0x18;
        private const int SOH = 0x01;
        private const int STX = 0x02;
        private const int ACK = 0x06;
        private const int NAK = 0x15;
        private const int EOT = 0x04;
        private const int SUB = 0x1A;
        /// <summary>
        /// 0x43 is the ASCII 'C' that an XMODEM-CRC receiver sends to ask for the first block.
        /// </summary>
        private const int START = 0x43;
        private const int WRONG_FIRMWARE_VERSION = 0xFE;

        private const int CMD_PIN = 1;
        #endregion //SnapCodeValues

        #region "Constructor"
        public SnapCommands(SnapSerialPort adapter)
        {
            this.adapter = adapter;
        }
        #endregion //Constructor

        #region "Functions"
        /// <summary>
        /// Sends the outputs value in an O packet and waits for a validated reply. It throws once
        /// every attempt has failed.
        /// </summary>
        public void SetOutput(int outputs)
        {
            ISnapPacket sp = new SnapPacket_O(outputs);
            SendRecieveAndValidatePacket(sp);
        }

        /// <summary>
        /// Sends the given date and time in a d packet, with the usual retry and validation.
        /// </summary>
        public void SetTime(DateTime dateTime)
        {
            ISnapPacket sp = new SnapPacket_d(dateTime);
            SendRecieveAndValidatePacket(sp);
        }

        public void SwapConfig()
        {
            ISnapPacket sp = new SnapPacket_s();
            SendRecieveAndValidatePacket(sp);
        }

        /// <summary>
        /// Runs four strict info queries in turn. Any failure throws before recognition starts, and
        /// each string is already formatted by GetInfoSpecialChanges.
        /// </summary>
        public DeviceType GetDeviceType()
        {
            string strDeviceName = GetDeviceInfo(DeviceInfo.SCMD_ID_PROD_ID);
            string strDeviceVersion = GetDeviceInfo(DeviceInfo.SCMD_ID_PROD_VER);
            string strDeviceModules = GetDeviceInfo(DeviceInfo.SCMD_ID_SNAP_SOFT_MODULES);
            string strFlashSize = GetDeviceInfo(DeviceInfo.SCMD_ID_FLASH_SIZE);

            return DeviceTypeRecognition.GetDeviceTypeUsingBasicInfo(strDeviceName, strDeviceVersion, 
                strDeviceModules, strFlashSize);
        }

        public void SwapFirmware()
        {
            ISnapPacket sp = new SnapPacket_u();
            SendRecieveAndValidatePacket(sp);
        }

        public void RespondAfterRestart()
        {
            ISnapPacket sp = new SnapPacket_y();
            SendRecieveAndValidatePacket(sp);
        }

        /// <summary>
        /// Sends the Z packet and reads no reply, so nothing is validated or retried here.
        /// </summary>
        public void ResetDevice()
        {
            ISnapPacket sp = new SnapPacket_Z();
            SnapInputOutput.SendPacket(sp, adapter);
        }

        /// <summary>
        /// Sests the diagnostic mode request.
        /// </summary>
        public void SetDiagnosticModeRequest()
        {
            // Like ResetDevice, this only sends the request and does not wait for an answer.
            ISnapPacket sp = new SnapPacket_MiniProg(DiagnosticCode);
            SnapInputOutput.SendPacket(sp, adapter);
        }

        /// <summary>
        /// Sests the programming mode request.
        /// </summary>
        public void SetProgrammingModeRequest(Func<bool> Cancel = null)
        {
            // The request is sent once here and then resent on every polling round that fails to
            // confirm the mode.
            ISnapPacket sp = new SnapPacket_MiniProg(ProgrammingCode);
            SnapInputOutput.SendPacket(sp, adapter);

            CheckProgrammingMode(ProgrammingModeWaitTiemout, Cancel, true);

            // A cancel during polling already makes CheckProgrammingMode throw Timeout. This check
            // catches a cancel that arrives after the mode was confirmed.
            if (Cancel != null)
                if (Cancel())
                {
                    throw new SnapException(SnapException.ErrorStatus.Terminate, "", Resources.Resource.StepOperationCancelled, true);
                }
        }

        /// <summary>
        /// Checks the programming mode.
        /// </summary>
        /// <param name="timeout">The timeout in milliseconds.</param>
        /// <exception cref="SnapException"></exception>
        public void CheckProgrammingMode(int timeout = 0, Func<bool> Cancel = null, bool trySetProgrammingMode = false)
        {
            // The resend packet is built only when polling is allowed to repeat the request.
            ISnapPacket programmingSp = null;
            if (trySetProgrammingMode)
                programmingSp = new SnapPacket_MiniProg(ProgrammingCode);

            int time = Environment.TickCount;
            bool isProgrammingMode = false;
            bool cancelled = false;
            // Starting at -1 makes the loop run at least once even with timeout 0. In that case
            // there is no sleep and the elapsed time is forced to 0, so exactly one check is made.
            int elapsedTimeSpan = -1;
            while (!cancelled && !isProgrammingMode && elapsedTimeSpan < timeout)
            {
                if (timeout > 0)
                {
                    if (Cancel != null)
                    {
                        // Waits about one second per round in five 200 ms slices, so a cancel is
                        // seen within roughly 200 ms. Without a Cancel callback it sleeps one full
                        // second instead.
                        for (int i = 0; i < 5; i++)
                        {
                            if (Cancel())
                            {
                                cancelled = true;
                                break;
                            }
                            else
                                Thread.Sleep(200);
                        }

                        if (!cancelled)
                            cancelled = Cancel();
                    }
                    else
                        Thread.Sleep(1000);
                }

                if (!cancelled)
                {

                    // The elapsed time is measured before probing, so the round in which it passes
                    // the timeout still probes once. For example, with 70000 ms a round starting
                    // at 70100 ms still checks, and then the loop ends.
                    elapsedTimeSpan = timeout > 0 ? Environment.TickCount - time : 0;

                    // Lenient reads return an empty string when the device gives no usable reply,
                    // so a silent device never counts as being in programming mode.
                    bool ignoreAllErrors = true;
                    string beforeCheckProgrammingMode = GetDeviceInfo(DeviceInfo.SCMD_ID_PROD_ID, ignoreAllErrors);

                    if (Cancel != null)
                        cancelled = Cancel();

                    // The mode counts as confirmed when a non-empty product ID is read twice in a
                    // row with the same value and no cancel came in between.
                    if ((beforeCheckProgrammingMode != "")
                        && (cancelled == false)
                        && (GetDeviceInfo(DeviceInfo.SCMD_ID_PROD_ID, ignoreAllErrors) == beforeCheckProgrammingMode))
                    {
                        isProgrammingMode = true;
                    }

                    if (Cancel != null)
                        cancelled = Cancel();

                    // While the mode is not confirmed, the programming request is sent again so
                    // that a lost or early request gets another chance.
                    if (!isProgrammingMode && !cancelled)
                    {
                        if (trySetProgrammingMode)
                        {
                            SnapInputOutput.SendPacket(programmingSp, adapter);
                        }
                    }
                }
            }

            // Any end without confirmation throws: Timeout when a timeout was given (this includes
            // cancellation), UnexpectedData for the single-shot check.
            if (!isProgrammingMode)
            {
                if (timeout > 0)
                    throw new SnapException(SnapException.ErrorStatus.Timeout, "", Resources.Resource.Timeout, true);
                else
                    throw new SnapException(SnapException.ErrorStatus.UnexpectedData, "", Resources.Resource.UnexpectedResponse, true);
            }
        }

        /// <summary>
        /// Checks the pin code strPIN.
        /// </summary>
        /// <param name="strPIN"> PIN code </param>
        /// <returns> Authorized User</returns>
        /// <exception cref="SnapException"></exception>
        public AuthUser CheckPIN(string strPIN, bool strictResponseValidation = false, Func<bool> Cancel = null)
        {
            ISnapPacket sp = new SnapPacket_P(strPIN);
            // Strict validation changes how errors are handled in the try below.
            sp.StrictResponseValidation = strictResponseValidation;
            if (Cancel != null)
            {
                sp.Cancel = Cancel;
            }
            // This exchange is outside the try, so its errors reach the caller unchanged.
            SendRecieveAndValidatePacket(sp);

            AuthUser authUser = AuthUser.USER_NONE;

            try
            {
                if (sp.Cancel() == false)
                {
                    authUser = (sp as SnapPacket_P).AuthorizedUser;
                }
            }
            catch (SnapException ex)
            {
                // A SnapException raised while reading the user becomes UnexpectedData only in
                // strict mode and only when its Detail is not PinWrong. Otherwise the user stays
                // USER_NONE and the switch below reports a wrong PIN.
                if (sp.StrictResponseValidation && ex.Detail != SnapException.ErrorStatus.PinWrong)
                    throw new SnapException(SnapException.ErrorStatus.UnexpectedData, "-", Resources.Resource.UnexpectedResponse, true);
            }

            // Process the user
            AuthUser authUserResult = AuthUser.USER_NONE;
            // Only service and installer users are accepted. USER_NONE, which also results from a
            // cancel or a swallowed error, and any other user throw PinWrong.
            switch (authUser)
            {
                case AuthUser.USER_SERVICE:
                    authUserResult = authUser;
                    break;

                case AuthUser.USER_INSTALLER:
                    authUserResult = authUser;
                    break;

                default:
                    throw new SnapException(SnapException.ErrorStatus.PinWrong, "", Resources.Resource.WrongPinCode, true);
            }
            return authUserResult;
        }

        /// <summary>
        /// Checks the firmware code.
        /// </summary>
        /// <param name="code"> Firmware code </param>
        /// <returns> Authorized User</returns>
        /// <exception cref="SnapException"></exception>
        public AuthUser CheckFirmwareCode(string code, Func<bool> Cancel = null)
        {

            AuthUser authUser = AuthUser.USER_NONE;

            // Uses the same P packet as CheckPIN, but only a firmware user is accepted.
            ISnapPacket sp = new SnapPacket_P(code);
            if (Cancel != null)
            {
                sp.Cancel = Cancel;
            }

            try
            {
                SendRecieveAndValidatePacket(sp);
                if (sp.Cancel() == false)
                {
                    authUser = (sp as SnapPacket_P).AuthorizedUser;
                }
            }
            catch (SnapException ex)
            {
                // A wrong-code error, whether from the exchange or from reading the user, becomes
                // USER_NONE instead of an exception.
                if (ex.Status == SnapException.ErrorStatus.PinWrong)
                {
                    authUser = AuthUser.USER_NONE;
                }
                else
                {
                    throw;
                }
            }

            // Process the user
            AuthUser authUserResult = AuthUser.USER_NONE;
            // Any user other than USER_FIRMWARE, even a valid installer, gives USER_NONE with no
            // exception. Callers must test the result.
            if (authUser == AuthUser.USER_FIRMWARE)
            {
                authUserResult = authUser;
            }


            return authUserResult;
        }

        /// <summary>
        /// In strict mode, errors from the retried exchange reach the caller. In lenient mode one
        /// unvalidated exchange is made, every exception is swallowed and an empty string means no
        /// answer.
        /// </summary>
        public string GetDeviceInfo(DeviceInfo deviceInfo, bool ignoreAllErrors = false)
        {
            ISnapPacket sp = new SnapPacket_C(deviceInfo);

            if (ignoreAllErrors == false)
            {
                SendRecieveAndValidatePacket(sp);
                string strHexValue = string.Empty;
                if (sp.Data.Count >= 8)
                {
                    // Takes the 8 bytes starting at index 4 of the reply as text.
                    // GetInfoSpecialChanges then reformats the firmware version and serial fields.
                    strHexValue = ASCIIEncoding.UTF8.GetString(sp.Data.ToArray(), 4, 8);
                }

                return GetInfoSpecialChanges(deviceInfo, strHexValue);
            }
            else
            {
                string strHexValue = string.Empty;
                try
                {
                    sp = new SnapPacket_C(deviceInfo);
                    // NoExceptions with strict validation, with no Validate call and no retry
                    // loop, makes one quiet attempt whose failure shows only as an empty result.
                    sp.StrictResponseValidation = true;
                    sp.NoExceptions = true;

                    SendAndRecievePacket(sp);

                    if (sp.Data.Count >= 8)
                    {
                        strHexValue = ASCIIEncoding.UTF8.GetString(sp.Data.ToArray(), 4, 8);

                        strHexValue = GetInfoSpecialChanges(deviceInfo, strHexValue);
                    }
                }
                catch (Exception)
                {
                }

                return strHexValue;
            }
        }

        /// <summary>
        /// Two-step read. The C reply gives the answer length as hex text at index 4; for example
        /// "0000001A" parses to 26. An E packet then reads that many bytes from device buffer
        /// offset 0.
        /// </summary>
        public string DeviceInfoFromBuffer(DeviceInfo deviceInfo, bool strict = false)
        {
            ISnapPacket spCommand = new SnapPacket_C(deviceInfo);
            spCommand.StrictResponseValidation = strict;
            SendRecieveAndValidatePacket(spCommand);
            string strHexValue = ASCIIEncoding.UTF8.GetString(spCommand.Data.ToArray(), 4, 8);
            int buforlen = int.Parse(strHexValue, System.Globalization.NumberStyles.HexNumber);

            // The parsed length is cast to byte for the E packet.
            ISnapPacket spData = new SnapPacket_E(0, (byte)buforlen);
            SendRecieveAndValidatePacket(spData);

            string str = string.Empty;

            switch (deviceInfo)
            {
                // For these descriptive IDs, the ASCII text starts at index 3 of the E reply and
                // its length comes from GetAnswerLength.
                case DeviceInfo.SCMD_ID_PROD_DESC:
                case DeviceInfo.SCMD_ID_BOARD_DESC:
                case DeviceInfo.SCMD_ID_REF_STRING:
                    int buforlenASCII = (spData as SnapPacket_E).GetAnswerLength();
                    byte[] mess = spData.Data.GetRange(3, buforlenASCII).ToArray();
                    str = System.Text.Encoding.ASCII.GetString(mess);
                    break;

                // Other IDs return the raw hex text from the C reply without the
                // GetInfoSpecialChanges formatting.
                default:
                    str = strHexValue;
                    break;
            }

            return str;
        }

        public void BeginWiLessListen()
        {
            // Ks and Kp bracket a listening period. While it is open, CheckWirelessListen polls
            // with Kg.
            ISnapPacket sp = new SnapPacket_Ks();
            SendRecieveAndValidatePacket(sp);
        }

        public void EndWiLessListen()
        {
            ISnapPacket sp = new SnapPacket_Kp();
            SendRecieveAndValidatePacket(sp);
        }

        public byte[] CheckWirelessListen()
        {
            ISnapPacket sp = new SnapPacket_Kg();
            SendRecieveAndValidatePacket(sp);
            return (sp as SnapPacket_Kg).GetWirelessDevice();
        }

        /// <summary>
        /// Models without advanced wireless support return every record from one Klk packet.
        /// Advanced models read an occupancy bitmap first and then query each occupied slot.
        /// </summary>
        public List<IWirelessDeviceInfo> GetRemotesList(IDeviceModel deviceModel)
        {
            if (!deviceModel.Has.AdvancedWirelessDevices)
            {
                return GetRemotesListBasic();
            }
            return GetRemotesListAdvanced();
        }

        public List<IWirelessDeviceInfo> GetRemotesListBasic()
        {
            ISnapPacket sp = new SnapPacket_Klk();
            SendRecieveAndValidatePacket(sp);

            SnapPacket_Klk spReceived = (sp as SnapPacket_Klk);
            List<IWirelessDeviceInfo> remotesList = new List<IWirelessDeviceInfo>();
            OldCpxWiLessDevicesSerializer serializer = new OldCpxWiLessDevicesSerializer();
            // The Klk packet itself supplies the count and each record's bytes, which the
            // old-format serializer decodes.
            for (int i = 0; i < spReceived.GetRemoteCount(); i++)
            {
                byte[] remoteInfo = spReceived.GetRemoteDevice(i);
                remotesList.Add(serializer.FromByteArray(remoteInfo));
            }
            return remotesList;
        }

        public List<IWirelessDeviceInfo> GetRemotesListAdvanced()
        {
            List<bool> remotesInfo = GetRemoteDevicesInfo();

            List<IWirelessDeviceInfo> remotesList = new List<IWirelessDeviceInfo>();
            // Position i in the bitmap is passed as the slot index. Empty slots are skipped, so
            // the index in the list can differ from the slot number. This costs one exchange per
            // device plus one.
            for (int i = 0; i < remotesInfo.Count; i++)
            {
                if (remotesInfo[i])
                    remotesList.Add(GetRemoteDevice(i));
            }
            return remotesList;
        }

        public List<IWirelessDeviceInfo> GetWirelessInputsList(IDeviceModel deviceModel)
        {
            if (!deviceModel.Has.AdvancedWirelessDevices)
            {
                return GetWirelessInputsListBasic();
            }
            return GetWirelessInputsListAdvanced();
        }

        public List<IWirelessDeviceInfo> GetWirelessInputsListBasic()
        {
            ISnapPacket sp = new SnapPacket_Kld();
            SendRecieveAndValidatePacket(sp);

            SnapPacket_Kld spReceived = (sp as SnapPacket_Kld);
            List<IWirelessDeviceInfo> inputsList = new List<IWirelessDeviceInfo>();
            OldCpxWiLessDevicesSerializer serializer = new OldCpxWiLessDevicesSerializer();
            for (int i = 0; i < spReceived.GetWirelessCount(); i++)
            {
                byte[] inputInfo = spReceived.GetWirelessDevice(i);
                inputsList.Add(serializer.FromByteArray(inputInfo));
            }
            return inputsList;
        }

        public List<IWirelessDeviceInfo> GetWirelessInputsListAdvanced()
        {
            List<bool> inputsInfo = GetWirelessDevicesInfo();

            List<IWirelessDeviceInfo> inputsList = new List<IWirelessDeviceInfo>();
            for (int i = 0; i < inputsInfo.Count; i++)
            {
                if (inputsInfo[i])
                    inputsList.Add(GetWirelessDevice(i));
            }
            return inputsList;
        }

        public List<IWirelessDeviceInfo> GetWirelessOutputsList(IDeviceModel deviceModel)
        {
            List<IWirelessDeviceInfo> outputsList = new List<IWirelessDeviceInfo>();
            // Models that report no wireless outputs return an empty list without any device
            // traffic.
            if (deviceModel.Caps.WirelessOutputCount > 0)
            {
                List<bool> outputsInfo = GetWirelessOutputsInfo();

                for (int i = 0; i < outputsInfo.Count; i++)
                {
                    if (outputsInfo[i])
                        outputsList.Add(GetWirelessOutput(i));
                }
            }
            return outputsList;
        }

        public void AddRemote(ISupportOldRsSnapWithSnAndLine device, IDeviceModel deviceModel)
        {
            if (device.LineNum >= deviceModel.Caps.RemoteDeviceCaps)
            {
                throw new SnapException(SnapException.ErrorStatus.NegativeResponse, "", Resources.Resource.DeviceDoesNotHaveThisLineNumber, true);
            }
            ISnapPacket sp = new SnapPacket_Kak(device);
            SendRecieveAndValidatePacket(sp);
        }

        public void AddWiLessInputDevice(ISupportOldRsSnapWithSnAndLine device, IDeviceModel deviceModel)
        {
            if (device.LineNum >= deviceModel.Caps.WirelessDeviceCaps)
            {
                throw new SnapException(SnapException.ErrorStatus.NegativeResponse, "", Resources.Resource.DeviceDoesNotHaveThisLineNumber, true);
            }
            ISnapPacket sp = new SnapPacket_Kad(device);
            SendRecieveAndValidatePacket(sp);
        }

        public void AddWiLessOutputDevice(ISupportOldRsSnapWithSnAndLine device, IDeviceModel deviceModel)
        {
            if (device.LineNum >= deviceModel.Caps.WirelessOutputCount)
            {
                throw new SnapException(SnapException.ErrorStatus.NegativeResponse, "", Resources.Resource.DeviceDoesNotHaveThisLineNumber, true);
            }
            ISnapPacket sp = new SnapPacket_Kas(device);
            SendRecieveAndValidatePacket(sp);
        }

        public void RemoveRemote(byte id)
        {
            ISnapPacket sp = new SnapPacket_Kdk(id);
            SendRecieveAndValidatePacket(sp);
        }

        public void RemoveWiLessInput(byte id)
        {
            ISnapPacket sp = new SnapPacket_Kdd(id);
            SendRecieveAndValidatePacket(sp);
        }

        public void RemoveWiLessOutput(byte id)
        {
            // Unlike the other removal packets, Kds is given its packet name explicitly.
            ISnapPacket sp = new SnapPacket_Kds(id, "Kds");
            SendRecieveAndValidatePacket(sp);
        }

        public void RemoveAllRemote()
        {
            ISnapPacket sp = new SnapPacket_Kek();
            SendRecieveAndValidatePacket(sp);
        }

        public void RemoveAllWirelessInputDevices()
        {
            ISnapPacket sp = new SnapPacket_Ked();
            SendRecieveAndValidatePacket(sp);
        }

        public void RemoveAllWirelessOutputDevices()
        {
            ISnapPacket sp = new SnapPacket_Kes();
            SendRecieveAndValidatePacket(sp);
        }

        public UsersCollection GetUsers(DeviceType deviceType)
        {
            ISnapPacket sp = new SnapPacket_jr();
            SendRecieveAndValidatePacket(sp);
            // The user records start at USER_DATA_INDEX, and the byte at DATA_LENGTH_INDEX gives
            // their length.
            return new UsersCollection(sp.Data.GetRange(SnapPacket_jr.USER_DATA_INDEX, sp.Data[SnapPacket_jr.DATA_LENGTH_INDEX]).ToArray(), deviceType);
        }

        public UsersCollection GetAdvanceUsers(string pinCode)
        {
            List<IUser> userList = new List<IUser>();
            List<bool> userInfo = GetBasicUsersInfo();

            // Each set bit in the jv bitmap marks an occupied user slot. Slot i becomes user id
            // (byte)i and is filled by a separate jg read that needs the PIN.
            for (short i = 0; i < userInfo.Count; i++)
            {
                if (userInfo[i])
                {
                    IUser advancedUser = UserFactory.GetUser(UserType.Advanced, (byte)i);
                    advancedUser.Deserialize(GetUserInfo(i, pinCode));
                    userList.Add(advancedUser);
                }
            }
            return new UsersCollection(userList, UserType.Advanced);
        }

        public UsersCollection GetUsers(DeviceType deviceType, string strPIN)
        {
            // Device types with advanced user options read each user separately with the PIN.
            // Others read one jr block.
            if (!DeviceHas.AdvancedUserOptions(deviceType))
            {
                return GetUsers(deviceType);
            }

            return GetAdvanceUsers(strPIN);
        }

        public void SetUsers(UsersCollection usersData)
        {
            // The whole collection is written in a single jw packet.
            ISnapPacket sp = new SnapPacket_jw(usersData.ToByteList().ToArray());
            SendRecieveAndValidatePacket(sp);
        }

        /// <summary>
        /// Because this is an iterator, even the initial removal only runs when enumeration starts.
        /// An empty collection still removes users and yields nothing.
        /// </summary>
        public IEnumerable<int> SetAdvancedUsers(UsersCollection usersData, string pinCode)
        {
            // First remove all old users and then add new
            RemoveUser(0, pinCode);
            for (int i = 0; i < usersData.Count; i++)
            {
                // Inactive users are not written but still count toward progress.
                if (usersData[i].Active)
                {
                    ModifyUser(usersData[i], pinCode);
                }
                // Progress is reported after each user, starting at 0 and never reaching 100. For
                // example, 4 users yield 0, 25, 50 and 75.
                yield return (i * 100 / usersData.Count);
            }
        }

        /// <summary>
        /// Sends modem command and returns otput from termina. 
        /// </summary>
        /// <param name="command">Cmomand string. </param>
        /// <param name="waitForAnswerMS">Time in ms to get response from IDO unit</param>
        /// <param name="expected">Expected response from the IDO unit</param>
        /// <returns></returns>
        public string SendModemCommand(string command, int waitForAnswerMS, string expected)
        {
            // Both strings are null-terminated before sending. For example, "AT" becomes 3 bytes.
            command += '\0';
            expected += '\0';
            byte[] commandToSend = ASCIIEncoding.ASCII.GetBytes(command);
            // The command is first loaded into the device buffer at offset 0. The M packet then
            // has the device run it and wait for the expected text.
            ISnapPacket sp = new SnapPacket_B(0, (byte)commandToSend.Length, commandToSend, 0);
            SendRecieveAndValidatePacket(sp);

            // Adds a 150 ms margin to the caller's wait before the M packet is sent.
            waitForAnswerMS += 150;

            sp = new SnapPacket_M(waitForAnswerMS, expected);
            SendRecieveAndValidatePacket(sp);
            byte lenghtOfRecievedString = (sp as SnapPacket_M).GetAnswerLength();

            // The answer length from the M reply sets how many bytes the E read takes from the
            // device buffer.
            byte[] teminalString = RecieveDataFromDeviceBuffor(lenghtOfRecievedString);

            return ASCIIEncoding.ASCII.GetString(teminalString);
        }

        /// <summary>
        /// Upload map to the device.
        /// </summary>
        /// <param name="byteToSend">Encoded map which need to by sent.</param>
        /// <param name="deviceMapStartAddress">Device Map Start Address.</param>
        public IEnumerable<int> SendMap(byte[] byteToSend, int deviceMapStartAddress, bool sendWithConfigurationBuffor = false)
        {
            int byteToSendAddress = 0;
            // Full MAX_DATA_SIZE chunks go first and the remainder goes last. Each chunk is loaded
            // into the device buffer and then committed by SendPacketToDeviceMap.
            int packetToSendCount = byteToSend.Length / SnapPacket_B.MAX_DATA_SIZE;

            for (int i = 0; i < packetToSendCount; i++)
            {
                SendPacketToDeviceMap(byteToSend, SnapPacket_B.MAX_DATA_SIZE, deviceMapStartAddress, byteToSendAddress, sendWithConfigurationBuffor);
                byteToSendAddress += SnapPacket_B.MAX_DATA_SIZE;
                // Example: 2.5 chunks of data yield 50 and 100 for the full chunks, then 100 again
                // for the remainder. Data shorter than one chunk skips this loop. An empty array
                // sends nothing and yields nothing.
                yield return ((i + 1) * 100 / packetToSendCount);
            }

            int length = byteToSend.Length % SnapPacket_B.MAX_DATA_SIZE;
            if (length > 0)
            {
                SendPacketToDeviceMap(byteToSend, length, deviceMapStartAddress, byteToSendAddress, sendWithConfigurationBuffor);
                yield return 100;
            }

            // The swap runs only when the caller enumerates to the end. Stopping early leaves the
            // map uploaded but not swapped in.
            if (sendWithConfigurationBuffor)
            {
                this.SwapConfig();
            }
        }

        /// <summary>
        /// Sends new firmware to the device.
        /// </summary>
        /// <param name="byteToSend">New firmware</param>
        public IEnumerable<int> SendFirmware(byte[] byteToSend)
        {
            int byteToSendAddress = 0;
            int packetToSendCount = byteToSend.Length / SnapPacket_b.MAX_DATA_SIZE;

            for (int i = 0; i < packetToSendCount; i++)
            {
                // Each b packet carries its chunk directly from the array at the given offset,
                // with no separate commit step.
                ISnapPacket sp = new SnapPacket_b(byteToSend, byteToSendAddress, SnapPacket_b.MAX_DATA_SIZE);
                SendRecieveAndValidatePacket(sp);
                byteToSendAddress += SnapPacket_b.MAX_DATA_SIZE;
                yield return ((i + 1) * 100 / packetToSendCount);
            }

            int length = byteToSend.Length % SnapPacket_b.MAX_DATA_SIZE;
            if (length > 0)
            {
                ISnapPacket sp = new SnapPacket_b(byteToSend, byteToSendAddress, length);
                SendRecieveAndValidatePacket(sp);
                yield return 100;
            }
        }


        public IEnumerable<int> SendOldFirmawe(byte[] dta, bool XmodemNewVersion)
        {
            int offset = 0;
            int packet = 1;
            // New mode uses 1024-byte blocks; old mode uses SnapInputOutput.XMODEM_BLOCK_SIZE.
            int xmodemBlockSize = XmodemNewVersion ? 1024 : SnapInputOutput.XMODEM_BLOCK_SIZE;

            // The receiver must first send START within 5 s. Any other byte, including the NAK
            // returned on silence, throws with text from GetMessageError.
            int resp = getResponseWOFlush(5000);
            if (resp != SnapInputOutput.START)
            {
                throw new SnapException(SnapException.ErrorStatus.Unknown, "-", GetMessageError(resp), true);
            }

            for (int j = 0; j < dta.Length; j += xmodemBlockSize)
            {
                int tri;
                // Each block gets up to 10 sends with a 5 s wait each. A timeout counts as a
                // failed try because getResponseWOFlush then returns NAK.
                for (tri = 0; tri < 10; tri++)
                {
                    // Math.Min shortens the final block to the bytes that remain.
                    SnapInputOutput.SendPacket(adapter, dta, offset + j, Math.Min(xmodemBlockSize, dta.Length - j), packet, XmodemNewVersion);

                    resp = getResponseWOFlush(5000);
                    if (resp == SnapInputOutput.ACK)
                    {
                        // The block number advances only after an ACK, so a resent block keeps its
                        // number.
                        packet++;
                        // Progress is the start offset of the acknowledged block. The first yield
                        // is therefore 0, and 100 is yielded only after the closing ACK.
                        yield return (j * 100 / dta.Length);
                        break;
                    }
                }
                if (tri == 10)
                {
                    throw new SnapException(SnapException.ErrorStatus.Unknown, "-", Resources.Resource.Timeout, true);
                }
            }

            byte[] endPacket = { (byte)SnapInputOutput.EOT };
            // EOT is wrapped in a packet in new mode and written as a bare byte in old mode.
            // Either way the receiver must answer with ACK.
            if (XmodemNewVersion)
            {
                SnapInputOutput.SendPacket(adapter, endPacket, 0, Math.Min(xmodemBlockSize, endPacket.Length), packet, XmodemNewVersion);
            }
            else
            {
                adapter.Write(endPacket);
            }

            resp = getResponseWOFlush(5000);
            if (resp != SnapInputOutput.ACK)
            {
                throw new SnapException(SnapException.ErrorStatus.Unknown, "-", Resources.Resource.AnswerNAK, true);
            }
            yield return 100;
        }

        public IEnumerable<DeviceResult> GetMemoryMap(string strPIN, Configurator.Logic.Common.IntObject primaryConfigHeaderAddress, int blockSize, Func<bool> IsCancelled)
        {
            int iAddress = 0x00000000;
            int iLen = 0x10;
            // The first 16 bytes at address 0 are read and yielded with updateFirst false.
            ISnapPacket sp1 = new SnapPacket_G(iAddress, (byte)iLen, strPIN);
            SendRecieveAndValidatePacket(sp1);

            yield return new DeviceResult()
            {
                array = sp1.Data.ToArray(),
                len = iLen,
                address = 0,
                updateFirst = false,
            };

            // Each chunk is 6 bytes smaller than the packet maximum. The other memory readers take
            // data from offset 6 of the reply.
            int iMaxData = SnapPacket.MAX_DTA_SIZE - 1 - 4 - 1;
            iLen = iMaxData;
            // This value is read only after the caller resumes from the header yield, so the
            // caller can set the primary config header address from those header bytes first.
            iAddress = primaryConfigHeaderAddress.Value;

            // Reported addresses are shifted so the block appears to start at
            // EFLASH.FIRST_BLOCK_ADDR. For example, a header at 0x2000 with a first block at
            // 0x1000 gives a shift of 0x1000, so a read at 0x2000 is reported at 0x1000.
            int diffAddr = iAddress - (int)Configurator.Logic.Device.Memory.EFLASH.FIRST_BLOCK_ADDR;

            int iEndBlock = iAddress + blockSize;
            int iAdd = 0;

            int iMaxProgress = (blockSize / iMaxData);
            if (iMaxProgress <= 0)
                iMaxProgress = 1;

            int iIndexProgress = 1;

            int iProgress = iIndexProgress;

            // IsCancelled is called before every chunk, so it must not be null.
            while (iAddress < iEndBlock 
                && !IsCancelled.Invoke())
            {
                iAdd = iAddress + iMaxData;
                // The last chunk is trimmed to the block end. With a maximum of 100 and a block of
                // 250, chunks are 100, 100 and 50.
                iLen = iAdd > iEndBlock ? iMaxData - (iAdd - iEndBlock) : iMaxData;

                ISnapPacket sp2 = new SnapPacket_G(iAddress, (byte)iLen, strPIN);

                SendRecieveAndValidatePacket(sp2);

                if (iAddress == primaryConfigHeaderAddress.Value)
                {  
                    iMaxProgress = (iEndBlock - iAddress) / iMaxData;
                    if (iMaxProgress <= 0)
                        iMaxProgress = 1;
                }

                // Progress lags one chunk behind. For a block of 250 with chunks of 100, the
                // yields are 1, 50 and 100.
                yield return new DeviceResult()
                {
                    array = sp2.Data.ToArray(),
                    len = iLen,
                    address = iAddress - diffAddr,
                    updateFirst = true,
                    ProgressPercent = iProgress,
                };

                iProgress = iIndexProgress++ * 100 / iMaxProgress;

                iAddress += iLen;
            }
        }


        public MemoryMap GetMemoryMap(DeviceType deviceType, string strPIN, Action<int> setProgressDelegate)
        {
            // The serial query reaches the device and throws on failure before any memory is read.
            MemoryMap memoryMap = MemoryFactory.GetMemoryMap(deviceType);

            string devInfo = GetDeviceInfo(DeviceInfo.SCMD_ID_SERIAL, false);
            // EncodeMap runs before the reads and DecodeMap after them. Both query the device for
            // the encoding flag and serial number.
            EncodeMap(memoryMap);

            int blockSize = (int)memoryMap.blockSize;
            int maxDataLen = SnapPacket.MAX_DTA_SIZE - 1 - 4 - 1;

            int iAddress = 0x00000000;
            int iLen = 0x10;
            ISnapPacket sp1 = new SnapPacket_G(iAddress, (byte)iLen, strPIN);

            SendRecieveAndValidatePacket(sp1);
            // Copies 16 bytes, starting at offset 6 of the reply, into map address 0.
            memoryMap.ReplaceMap(sp1.Data.ToArray(), 6, iLen, 0x00000000, false);

            iLen = maxDataLen;
            iAddress = memoryMap.GetPrimaryConfigHeaderAddress();

            int diffAddr = iAddress - (int)Configurator.Logic.Device.Memory.EFLASH.FIRST_BLOCK_ADDR;

            int iEndBlock = iAddress + blockSize;
            int iAdd = 0;

            int iMaxProgress = (blockSize / maxDataLen);
            if (iMaxProgress <= 0)
                iMaxProgress = 1;
            int iIndexProgress = 1;

            while (iAddress < iEndBlock)
            {
                iAdd = iAddress + maxDataLen;
                iLen = iAdd > iEndBlock ? maxDataLen - (iAdd - iEndBlock) : maxDataLen;

                ISnapPacket sp2 = new SnapPacket_G(iAddress, (byte)iLen, strPIN);

                SendRecieveAndValidatePacket(sp2);
                // Replies are placed at the shifted address, so the block starts at
                // EFLASH.FIRST_BLOCK_ADDR in the map.
                memoryMap.ReplaceMap(sp2.Data.ToArray(), 6, iLen, iAddress - diffAddr, true);

                setProgressDelegate.Invoke((++iIndexProgress) * 100 / iMaxProgress);

                iAddress += iLen;
            }

            DecodeMap(memoryMap);

            return memoryMap;
        }

        /// <summary>
        /// Fills the caller's map array in place, starting at startAddress, and yields only
        /// progress.
        /// </summary>
        public IEnumerable<DeviceResult> GetDeviceMemoryMapPart(string strPIN, byte[] map, int startAddress, bool readSyslogOptimalization, int fifoVersion)
        {
            int maxDataLen = SnapPacket.MAX_DTA_SIZE - 1 - 4 - 1;

            int iLen = 0x00000000;
            int iAddress = startAddress;
            int iEndBlock = iAddress + map.Length;
            int iAdd = 0;
            int iMaxProgress = map.Length / maxDataLen;
            if (iMaxProgress <= 0)
                iMaxProgress = 1;
            int iIndexProgress = 1;
            while (iAddress < iEndBlock)
            {
                iAdd = iAddress + maxDataLen;
                iLen = iAdd > iEndBlock ? maxDataLen - (iAdd - iEndBlock) : maxDataLen;
                ISnapPacket sp2 = new SnapPacket_G(iAddress, (byte)iLen, strPIN);
                SendRecieveAndValidatePacket(sp2);

                // Copies the data bytes from offset 6 of the reply into map at the offset relative
                // to startAddress.
                Array.Copy(sp2.Data.ToArray(), 6, map, iAddress - startAddress, iLen);

                // When the page ahead looks new and empty, reading jumps to the next FIFO page
                // boundary. For example, with a page size of 4096, address 4000 jumps to 8192.
                // Progress is advanced by the number of skipped chunks.
                if (readSyslogOptimalization && IsSyslogPageNewAndEmpty(map, iAddress - startAddress, iLen, fifoVersion))
                {
                    int FifoPageSize = MemoryMap.getFifoPageSize(fifoVersion);
                    int newAddress = ((iAddress / FifoPageSize) + 1) * FifoPageSize;
                    iIndexProgress = iIndexProgress + (newAddress - iAddress) / maxDataLen - 1;
                    iAddress = newAddress;
                }
                else
                {
                    iAddress += iLen;
                }

                yield return new DeviceResult()
                {
                    ProgressPercent = ++iIndexProgress * 100 / iMaxProgress,
                };
            }

        }

        #endregion //Functions

        #region "PrivateMethods"
        private void SendRecieveAndValidatePacket(ISnapPacket packet)
        {
            // A snapshot is taken before the first try and restored before each attempt, so data
            // from a failed reply is not carried into the resend.
            byte[] start = packet.ToArray();
            for (int i = 0; i < AttempsCount; i++)
            {
                packet.CreateFromArray(start);
                try
                {
                    SendAndRecievePacket(packet);
                    // After a cancel, validation is skipped and the method returns normally.
                    // Callers must check Cancel themselves.
                    if (packet.Cancel())
                        break;
                    else
                        packet.Validate();
                }
                catch (TimeoutException)
                {
                    if (packet.Cancel())
                        break;

                    // Timeouts are retried until the third attempt, whose timeout is rethrown.
                    // After a cancel, the timeout is swallowed.
                    if (i + 1 < AttempsCount)
                        continue;
                    else
                        throw;
                }
                catch (SnapException ex)
                {
                    // A SnapException is retried only when it is marked RepeatAttempt. Other Snap
                    // errors are passed on. Any error after a cancel is swallowed here and the
                    // method returns normally.
                    if (ex.RepeatAttempt && !packet.Cancel())
                    {
                        if (i + 1 < AttempsCount)
                            continue;
                        else
                            throw;
                    }
                    else if (packet.Cancel())
                        break;
                    else
                        throw;
                }
                // Reached after a valid reply, so no further attempt is made.
                break;
            }
        }

        public int getResponseWOFlush(int milliseconds)
        {
            // Polls until the deadline. When there is no data it sleeps 1 ms, and read timeouts
            // are ignored.
            DateTime endTime = DateTime.UtcNow.AddMilliseconds(milliseconds);

            while (endTime > DateTime.UtcNow)
            {
                try
                {
                    byte[] recievedBytes = adapter.Read();
                    if (recievedBytes == null)
                    {
                        System.Threading.Thread.Sleep(1);
                        continue;
                    }
                    // Only the last byte of each read is checked. Anything other than the listed
                    // control codes is ignored and polling continues.
                    Int32 ret = recievedBytes[recievedBytes.Length - 1];
                    switch (ret)
                    {
                        case CAN:
                        case SOH:
                        case STX:
                        case ACK:
                        case NAK:
                        case EOT:
                        case SUB:
                        case START:
                        case WRONG_FIRMWARE_VERSION:
                            return ret;
                        default:
                            break;
                    }
                }
                catch (TimeoutException)
                {
                }
            }
            // Silence until the deadline also returns NAK, so callers cannot tell it apart from a
            // real NAK.
            return NAK;
        }

        private void SendAndRecievePacket(ISnapPacket packet)
        {
            // Cancel is checked before sending and again before reading, so a cancel in between
            // leaves the sent packet unanswered.
            if (!packet.Cancel())
            {
                SnapInputOutput.SendPacket(packet, adapter);
            }

            if (!packet.Cancel())
            {
                SnapInputOutput.ReceivePacket(packet, adapter);
            }
        }

        private string GetMessageError(int response)
        {
            if (response == SnapInputOutput.WRONG_FIRMWARE_VERSION)
            {
                return Resources.Resource.WrongFirmwareVersion;
            }

            // Other responses are shown as their decimal value in the message.
            return "Bad Response {" + response + "}";
        }

        private bool IsSyslogPageNewAndEmpty(byte[] map, int offset, int count, int fifoVersion)
        {
            int FifoPageSize = MemoryMap.getFifoPageSize(fifoVersion);
            // The check applies only when the chunk starts on a page boundary or crosses into the
            // next page. It then tests the first byte of the page that holds the chunk's end
            // offset.
            if (offset % FifoPageSize == 0 || (offset / FifoPageSize != (offset + count) / FifoPageSize))
            {
                int index = ((offset + count) / FifoPageSize) * FifoPageSize;
                // An index past the end of the map also counts as new and empty.
                return index >= map.Length || (map[index] != 0xAA);
            }
            return false;
        }

        private byte[] RecieveDataFromDeviceBuffor(byte answerLength)
        {
            ISnapPacket sp = new SnapPacket_E(0, answerLength);
            SendRecieveAndValidatePacket(sp);
            // The first 3 bytes of the E reply come before the data. DeviceInfoFromBuffer uses the
            // same offset.
            return sp.Data.GetRange(3, sp.Data.Count - 3).ToArray();
        }

        private void SendPacketToDeviceMap(byte[] byteToSend, int length, int deviceMapStartAddress,
            int byteToSendAddress, bool sendWithConfigurationBuffor)
        {
            // Loads the chunk into the device buffer at offset 0. The save that follows commits it
            // to deviceMapStartAddress plus the chunk offset; for example, start 0x1000 and offset
            // 200 commit at 0x10C8.
            ISnapPacket sp = new SnapPacket_B(0, (byte)length, byteToSend, byteToSendAddress);
            SendRecieveAndValidatePacket(sp);
            SaveBufforToMemoryDevice(deviceMapStartAddress + byteToSendAddress, 0, length, sendWithConfigurationBuffor);
        }

        private void SaveBufforToMemoryDevice(int address, byte offset, int length, bool sendWithConfigurationBuffor)
        {
            ISnapPacket sp;
            // The c packet is used over a modem or when writing to the configuration buffer. The W
            // packet is used otherwise.
            if (adapter.IsModem || sendWithConfigurationBuffor)
            {
                sp = new SnapPacket_c(address, offset, length);
            }
            else
            {
                sp = new SnapPacket_W(address, offset, length);
            }

            SendRecieveAndValidatePacket(sp);

        }

        private void ModifyUser(IUser userData, string pinCode)
        {
            // Do not update the user if the Admin password (userData.Id == 0) is default.
            if (userData.Id == 0 && (!AdminPasswordWasChanged(pinCode, userData.Code)))
            {
                return;
            }

            // Users other than the admin are always written, and the admin check above costs one
            // extra read.
            ISnapPacket sp = new SnapPacket_js(userData.Id, userData, pinCode);
            SendRecieveAndValidatePacket(sp);
        }

        private List<bool> GetRemoteDevicesInfo()
        {
            ISnapPacket sp = new SnapPacket_Kvk();
            SendRecieveAndValidatePacket(sp);

            List<bool> remotesList = new List<bool>();
            int dataLength = (sp as SnapPacket_Kvk).GetDataLength();
            // Each byte of the occupancy data is expanded into flags by ByteToBoolList. The flag's
            // position is the slot index later passed to GetRemoteDevice.
            foreach (byte data in sp.Data.GetRange(SnapPacket_Kvk.InfoIndex, dataLength))
                remotesList.AddRange(Common.Functions.ByteToBoolList(data));

            return remotesList;
        }

        private List<bool> GetWirelessDevicesInfo()
        {
            ISnapPacket sp = new SnapPacket_Kvd();
            SendRecieveAndValidatePacket(sp);

            List<bool> inputsList = new List<bool>();
            int dataLength = (sp as SnapPacket_Kvd).GetDataLength();
            foreach (byte data in sp.Data.GetRange(SnapPacket_Kvd.InfoIndex, dataLength))
                inputsList.AddRange(Common.Functions.ByteToBoolList(data));

            return inputsList;
        }

        public bool SupportsWirelessOutputDevices()
        {
            // Sends the same Kvs query that GetWirelessOutputsInfo uses and returns only its
            // support flag.
            ISnapPacket sp = new SnapPacket_Kvs();
            SendRecieveAndValidatePacket(sp);
            return (sp as SnapPacket_Kvs).IsSupported();
        }

        private List<bool> GetWirelessOutputsInfo()
        {
            ISnapPacket sp = new SnapPacket_Kvs();
            SendRecieveAndValidatePacket(sp);

            List<bool> outputsList = new List<bool>();
            // When the device reports no support, the flag list is empty and
            // GetWirelessOutputsList returns no outputs.
            if ((sp as SnapPacket_Kvs).IsSupported())
            {
                int dataLength = (sp as SnapPacket_Kvs).GetDataLength();
                foreach (byte data in sp.Data.GetRange(SnapPacket_Kvs.InfoIndex, dataLength))
                    outputsList.AddRange(Common.Functions.ByteToBoolList(data));
            }
            return outputsList;
        }

        private IWirelessDeviceInfo GetRemoteDevice(int index)
        {
            ISnapPacket sp = new SnapPacket_Kik(index);
            SendRecieveAndValidatePacket(sp);
            OldCpxWiLessDevicesSerializer serializer = new OldCpxWiLessDevicesSerializer();
            // The record is 12 bytes, the value of ProgrammingCode, starting at InfoIndex.
            // GetWirelessDevice and GetWirelessOutput read the same way.
            return serializer.FromByteArray(sp.Data.GetRange(SnapPacket_Kik.InfoIndex, ProgrammingCode).ToArray());
        }

        private void EncodeMap(MemoryMap memoryMap)
        {
            // Device support code encoding
            string encoded = GetDeviceInfo(DeviceInfo.SCMD_ID_CONFIG_ENCODED);
            // Both queries are strict and outside the try, so device errors still reach the
            // caller.
            string serial = GetDeviceInfo(DeviceInfo.SCMD_ID_SERIAL);

            try
            {
                // The flag text is parsed as a decimal uint. Any non-zero value enables encoding.
                // Parse failures are swallowed and the map is left unencoded.
                bool bEncoded = (uint.Parse(encoded) != 0);
                // The serial is already decimal text, because GetInfoSpecialChanges converts it.
                uint uiSerialNumber = uint.Parse(serial);

                if (bEncoded)
                {
                    memoryMap.setEncodeDecodeMap(uiSerialNumber);
                }
            }
            catch { }
        }

        private void DecodeMap(MemoryMap memoryMap)
        {
            // Device support decoding
            string encoded = GetDeviceInfo(DeviceInfo.SCMD_ID_CONFIG_ENCODED);
            string serial = GetDeviceInfo(DeviceInfo.SCMD_ID_SERIAL);

            try
            {
                bool bEncoded = (uint.Parse(encoded) != 0);
                uint uiSerialNumber = uint.Parse(serial);

                // Decode map before save
                if (bEncoded)
                {
                    // Decoding uses the serial number read again after the memory read.
                    memoryMap.decodeMap(uiSerialNumber);
                }
            }
            catch { }
        }



        private IWirelessDeviceInfo GetWirelessDevice(int index)
        {
            ISnapPacket sp = new SnapPacket_Kid(index, "Kid");
            SendRecieveAndValidatePacket(sp);
            OldCpxWiLessDevicesSerializer serializer = new OldCpxWiLessDevicesSerializer();
            return serializer.FromByteArray(sp.Data.GetRange(SnapPacket_Kid.InfoIndex, ProgrammingCode).ToArray());
        }

        private IWirelessDeviceInfo GetWirelessOutput(int index)
        {
            ISnapPacket sp = new SnapPacket_Kis(index);
            SendRecieveAndValidatePacket(sp);
            OldCpxWiLessDevicesSerializer serializer = new OldCpxWiLessDevicesSerializer();
            return serializer.FromByteArray(sp.Data.GetRange(SnapPacket_Kis.InfoIndex, ProgrammingCode).ToArray());
        }

        private bool AdminPasswordWasChanged(string pinCode, string newAdminPassword)
        {
            bool result = false;
            try
            {
                List<byte> prevData = GetUserInfo(0, pinCode);
                AdvancedUser advancedUserAdmin = new AdvancedUser((byte)0);
                advancedUserAdmin.Deserialize(prevData);

                // The admin counts as changed when the new code differs from the stored code.
                result = newAdminPassword != advancedUserAdmin.Code;
            }
            catch (SnapException ex)
            {
                // A missing admin record also counts as changed, so the admin gets written.
                if (ex.Status == SnapException.ErrorStatus.UserNotExists)
                {
                    result = true;
                }
                else
                {
                    // Other errors are rethrown as a new SnapException with the same status,
                    // packet name and message.
                    throw new SnapException(ex.Status, ex.PacketName, ex.Message, true);
                }
            }
            return result;
        }

        private void RemoveUser(short userNumber, string pinCode)
        {
            ISnapPacket sp = new SnapPacket_jd(userNumber, pinCode);
            SendRecieveAndValidatePacket(sp);
        }

        private List<byte> GetUserInfo(short userNumber, string pinCode)
        {
            ISnapPacket sp = new SnapPacket_jg(userNumber, pinCode);
            SendRecieveAndValidatePacket(sp);
            // Returns every reply byte from DataIndex to the end.
            return sp.Data.GetRange(SnapPacket_jg.DataIndex, sp.Data.Count - SnapPacket_jg.DataIndex);
        }

        private List<bool> GetBasicUsersInfo()
        {
            ISnapPacket sp = new SnapPacket_jv();
            SendRecieveAndValidatePacket(sp);
            return (sp as SnapPacket_jv).GetUserData();
        }
        #endregion //PrivateMethods

        #region "HelperMethods"
        private string GetInfoSpecialChanges(DeviceInfo deviceInfo, string strHexValue)
        {
            switch (deviceInfo)
            {
                case DeviceInfo.SCMD_ID_FVERSION:
                    // The hex text is parsed as a uint before formatting. For example, "0001020A"
                    // becomes 66058, which is then passed to GetFirmware.
                    return Common.Functions.GetFirmware(uint.Parse(strHexValue, System.Globalization.NumberStyles.HexNumber));
                case DeviceInfo.SCMD_ID_SERIAL:
                    // The serial is returned as the decimal text of the value from
                    // ConvertHexToUInt.
                    return Common.Functions.ConvertHexToUInt(strHexValue).ToString();
                default:
                    return strHexValue;
            }
        }
        #endregion //HelperMethods
    }
}
