/*
 * Wraps a SOLTAZOReader so callers can send named server and device commands with argument lists.
 * Each call returns one string, one parsed object, or an array of schemas, devices or connectors.
 * String commands go through oneStringCommand and object commands through oneObjectCommand. Both
 * use the reader's blocking InvokeCommand when the callback is null and InvokeCommandAsync
 * otherwise. In blocking mode the value is returned, and a status other than "SEND" or a reported
 * errorCode raises SOLTAZOCommandHelperException. In callback mode the method returns null and the
 * callback receives the value and status instead.
 */
using System;
using System.Collections.Generic;
using DraveTra.Driver.Connection;

namespace DraveTra.Driver.Helpers
{
    public class SOLTAZOCommandHelper
    {
        /// <summary>
        /// The only state; every command is sent through this reader.
        /// </summary>
        private SOLTAZOReader _reader;

        public SOLTAZOCommandHelper(SOLTAZOReader reader)
        {
            _reader = reader;
        }

        /// <summary>
        /// TTL is stored on the reader, not here, so reading or writing it through this helper
        /// works directly on the reader's own value.
        /// </summary>
        public int TTL {
            get {
                return _reader.TTL;
            }
            set {
                _reader.TTL = value;
            }
        }

        /// <summary>
        /// Overloads without a callback pass null, which selects the blocking path so the value is
        /// returned; every command below follows this pattern.
        /// </summary>
        public String getSOLTAZOVersion() {
            return getSOLTAZOVersion(null);
        }

        /// <summary>
        /// Sends "getServerVersion" with no arguments and takes the reply entry named "version" as
        /// the value.
        /// </summary>
        public String getSOLTAZOVersion(getOneStringCallback callback) {
            return oneStringCommand(
                "getServerVersion", 
                "version", 
                callback,
                null
            );
        }

        public String getSOLTAZOCurrentTime() {
            return getSOLTAZOCurrentTime(null);
        }

        public String getSOLTAZOCurrentTime(getOneStringCallback callback)
        {
            return oneStringCommand(
                "getCurrentTime",
                "time",
                callback,
                null
            );
        }

        public String getSOLTAZOStartupTime()
        {
            return getSOLTAZOStartupTime(null);
        }

        /// <summary>
        /// Reads the same "time" reply key as getSOLTAZOCurrentTime; only the command name differs.
        /// </summary>
        public String getSOLTAZOStartupTime(getOneStringCallback callback)
        {
            return oneStringCommand(
                "getStartupTime",
                "time",
                callback,
                null
            );
        }

        public String getOSMOSName() {
            return getOSMOSName(null);
        }

        /// <summary>
        /// Sends "getOSName" and returns the reply entry named "name".
        /// </summary>
        public String getOSMOSName(getOneStringCallback callback)
        {
            return oneStringCommand(
                "getOSName",
                "name",
                callback,
                null
            );
        }

        /// <summary>
        /// Device commands built through oneStringDeviceCommand send only the "type" and "sn"
        /// arguments and name the reply key to return.
        /// </summary>
        public String getDeviceFirmwareVersion(SOLTAZODeviceType type, uint serialNo, getOneStringCallback callback) {
            return oneStringDeviceCommand(type, serialNo, "queryDeviceFirmwareVersion", "deviceFirmwareVersion", callback);
        }

        public String getDeviceFirmwareVersion(SOLTAZODeviceType type, uint serialNo) {
            return getDeviceFirmwareVersion(type, serialNo, null);
        }

        /// <summary>
        /// The expected key here is "status" itself. In blocking mode that one entry fills both
        /// status and value, so a successful call returns "SEND"; any other status throws first.
        /// </summary>
        public String resetDevice(SOLTAZODeviceType type, uint serialNo, getOneStringCallback callback) {
            return oneStringDeviceCommand(type, serialNo, "resetDevice", "status", callback);
        }

        public String resetDevice(SOLTAZODeviceType type, uint serialNo) {
            return resetDevice(type, serialNo, null);
        }

        /// <summary>
        /// The text command is passed unchanged under "deviceCommand", and the
        /// "sendAnyCommandResult" entry is returned. userData reaches the reader and, in callback
        /// mode, the callback.
        /// </summary>
        public String sendAnyCommand(SOLTAZODeviceType type, uint serialNo, String command, getOneStringCallback callback, object userData) {
            return oneStringCommand(
                "sendAnyCommand",
                "sendAnyCommandResult",
                callback,
                userData,
                new SOLTAZOCommandArgument("type", SOLTAZODeviceTypeConverter.ToString(type)),
                new SOLTAZOCommandArgument("sn", serialNo.ToString()),
                new SOLTAZOCommandArgument("deviceCommand", command)
            );
        }

        public String sendAnyCommand(SOLTAZODeviceType type, uint serialNo, String command) {
            return sendAnyCommand(type, serialNo, command, null, null);
        }

        /// <summary>
        /// The byte command is converted to text for the "sendAnyCommandRaw" call, and the text
        /// reply is converted back to bytes with SOLTAZOByteConverter.
        /// </summary>
        public byte[] sendAnyCommand(SOLTAZODeviceType type, uint serialNo, byte[] command, getOneStringCallback callback, object userData) {
            // Only the returned string is converted back to bytes, so in callback mode the
            // callback still receives the text reply, not bytes.
            return SOLTAZOByteConverter.convertString(oneStringCommand(
                "sendAnyCommandRaw",
                "sendAnyCommandResult",
                callback,
                userData,
                new SOLTAZOCommandArgument("type", SOLTAZODeviceTypeConverter.ToString(type)),
                new SOLTAZOCommandArgument("sn", serialNo.ToString()),
                new SOLTAZOCommandArgument("deviceCommand", SOLTAZOByteConverter.convertBytes(command))
            ));
        }

        public byte[] sendAnyCommand(SOLTAZODeviceType type, uint serialNo, byte[] command) {
            return sendAnyCommand(type, serialNo, command, null, null);
        }

        /// <summary>
        /// Like resetDevice, this returns the "status" entry, which is "SEND" on blocking success.
        /// </summary>
        public String disconnectDevice(SOLTAZODeviceType type, uint serialNo, getOneStringCallback callback) {
            return oneStringDeviceCommand(type, serialNo, "disconnectDevice", "status", callback);
        }

        public String disconnectDevice(SOLTAZODeviceType type, uint serialNo) {
            return disconnectDevice(type, serialNo, null);
        }

        /// <summary>
        /// Same shape as disconnectDevice, with the command name "purgeQueue".
        /// </summary>
        public String purgeQueue(SOLTAZODeviceType type, uint serialNo, getOneStringCallback callback) {
            return oneStringDeviceCommand(type, serialNo, "purgeQueue", "status", callback);
        }

        public String purgeQueue(SOLTAZODeviceType type, uint serialNo) {
            return purgeQueue(type, serialNo, null);
        }

        public enum PXLXOutput
        {
            AUX, SAB
        };

        /// <summary>
        /// Any value other than AUX maps to "sab", so a member added to PXLXOutput later would also
        /// be sent as "sab".
        /// </summary>
        private String getPXLXOutputName(PXLXOutput output)
        {
            if (output == PXLXOutput.AUX)
                return "aux";
            else
                return "sab";
        }

        /// <summary>
        /// Sends "Output" with num "aux" or "sab" and state "ON" or "OFF". No userData is passed,
        /// so the callback receives null userData.
        /// </summary>
        public String changePXLXOutputState(SOLTAZODeviceType type, uint serialNo, PXLXOutput output, Boolean state, getOneStringCallback callback)
        {
            return oneStringCommand(
                "Output",
                "status",
                callback,
                new SOLTAZOCommandArgument("type", SOLTAZODeviceTypeConverter.ToString(type)),
                new SOLTAZOCommandArgument("sn", serialNo.ToString()),
                new SOLTAZOCommandArgument("num", getPXLXOutputName(output)),
                new SOLTAZOCommandArgument("state", state?"ON":"OFF")
            );
        }

        public String changePXLXOutputState(SOLTAZODeviceType type, uint serialNo, PXLXOutput output, Boolean state)
        {
            return changePXLXOutputState(type, serialNo, output, state, null);
        }

        /// <summary>
        /// Uses the explicit-array overload so the reader is asked for MultipleResultsInMsg. The
        /// cast result is non-null only for PX_EX or LX types; oneObjectCommandForCommand returns
        /// null for any other type.
        /// </summary>
        public OSMPXLXState getPXLXState(SOLTAZODeviceType type, uint serialNo, getOneObjectCallback callback)
        {
            return (OSMPXLXState)oneObjectCommand("queryDeviceStatus", type, serialNo, callback, null,
                new SOLTAZOCommandArgument[] {
                    new SOLTAZOCommandArgument("type", SOLTAZODeviceTypeConverter.ToString(type)),
                    new SOLTAZOCommandArgument("sn", serialNo.ToString())
                },
                SOLTAZOInvocationType.MultipleResultsInMsg
            );
        }

        public OSMPXLXState getPXLXState(SOLTAZODeviceType type, uint serialNo)
        {
            return getPXLXState(type, serialNo, null);
        }

        /// <summary>
        /// The bytes are converted to text by SOLTAZOByteConverter.convertBytes and sent under
        /// "data"; the reply key "status" gives "SEND" on blocking success.
        /// </summary>
        public String sendPXLXRS232Data(SOLTAZODeviceType type, uint serialNo, byte[] data, getOneStringCallback callback)
        {
            return oneStringCommand(
                "sendBinaryData",
                "status",
                callback,
                new SOLTAZOCommandArgument("type", SOLTAZODeviceTypeConverter.ToString(type)),
                new SOLTAZOCommandArgument("sn", serialNo.ToString()),
                new SOLTAZOCommandArgument("data", SOLTAZOByteConverter.convertBytes(data))
            );
        }

        public String sendPXLXRS232Data(SOLTAZODeviceType type, uint serialNo, byte[] data)
        {
            return sendPXLXRS232Data(type, serialNo, data, null);
        }

        /// <summary>
        /// dts uses a fixed year-month-day, 24-hour pattern. The DateTime is formatted as it is,
        /// with no time zone conversion applied here.
        /// </summary>
        public String setAGTime(SOLTAZODeviceType type, uint serialNo, DateTime dt, getOneStringCallback callback)
        {
            return oneStringCommand(
                "setTime",
                "status",
                callback,
                new SOLTAZOCommandArgument("type", SOLTAZODeviceTypeConverter.ToString(type)),
                new SOLTAZOCommandArgument("sn", serialNo.ToString()),
                new SOLTAZOCommandArgument("dts", dt.ToString("yyyy-MM-dd HH:mm:ss"))
            );
        }

        public String setAGTime(SOLTAZODeviceType type, uint serialNo, DateTime dt)
        {
            return setAGTime(type, serialNo, dt, null);
        }

        /// <summary>
        /// Returns the "deviceLocation" entry; only type and sn are sent.
        /// </summary>
        public String getAGLocation(SOLTAZODeviceType type, uint serialNo, getOneStringCallback callback)
        {
            return oneStringCommand(
                "queryDeviceLocation",
                "deviceLocation",
                callback,
                new SOLTAZOCommandArgument("type", SOLTAZODeviceTypeConverter.ToString(type)),
                new SOLTAZOCommandArgument("sn", serialNo.ToString())
            );
        }

        public String getAGLocation(SOLTAZODeviceType type, uint serialNo)
        {
            return getAGLocation(type, serialNo, null);
        }

        public OSMAGConfig getAGConfig(uint serialNo)
        {
            return getAGConfig(serialNo, null);
        }

        /// <summary>
        /// The type is fixed to AG. Because the params overload is used, the invocation type is
        /// SingleResult. The OSMAGConfig is built from the whole result set plus the serial number.
        /// </summary>
        public OSMAGConfig getAGConfig(uint serialNo, getOneObjectCallback callback)
        {
            SOLTAZODeviceType type = SOLTAZODeviceType.AG;
            return (OSMAGConfig)oneObjectCommand(
                "queryDeviceConfig",
                type,
                serialNo,
                callback,
                null,
                new SOLTAZOCommandArgument("type", SOLTAZODeviceTypeConverter.ToString(type)),
                new SOLTAZOCommandArgument("sn", serialNo.ToString())
            );
        }

        public String setAGConfig(OSMAGConfig cfg, Boolean restartConnection)
        {
            return setAGConfig(cfg, restartConnection, null);
        }

        /// <summary>
        /// The whole argument list comes from cfg.getParamArray, so type and sn are not added here.
        /// </summary>
        public String setAGConfig(OSMAGConfig cfg, Boolean restartConnection, getOneStringCallback callback)
        {
            return oneStringCommand("setConfig", "status", callback, cfg.getParamArray(restartConnection));
        }

        public OSMLXConfig getLXConfig(uint serialNo)
        {
            return getLXConfig(serialNo, null);
        }

        public OSMLXConfig getLXConfig(uint serialNo, getOneObjectCallback callback)
        {
            SOLTAZODeviceType type = SOLTAZODeviceType.LX;
            return (OSMLXConfig)oneObjectCommand(
                "queryDeviceConfig",
                type,
                serialNo,
                callback,
                null,
                new SOLTAZOCommandArgument("type", SOLTAZODeviceTypeConverter.ToString(type)),
                new SOLTAZOCommandArgument("sn", serialNo.ToString())
            );
        }

        public String setLXConfig(OSMLXConfig cfg, Boolean restartConnection)
        {
            return setLXConfig(cfg, restartConnection, null);
        }

        /// <summary>
        /// Identical to setAGConfig apart from the config type; both send "setConfig".
        /// </summary>
        public String setLXConfig(OSMLXConfig cfg, Boolean restartConnection, getOneStringCallback callback)
        {
            return oneStringCommand("setConfig", "status", callback, cfg.getParamArray(restartConnection));
        }

        /// <summary>
        /// Plain flag holder; every flag defaults to false, meaning unlocked.
        /// </summary>
        public class LXInputLocks
        {
            public Boolean Input1Locked, Input2Locked, Input3Locked, Input4Locked, Input5Locked, Input6Locked, Input7Locked, Input8Locked, InputTamperLocked;
        }

        public String changeLXInputLocks(uint serialNo, LXInputLocks locks, getOneStringCallback callback)
        {
            SOLTAZODeviceType type = SOLTAZODeviceType.LX;
            // numblk packs the locks into bits: tamper is bit 0 and inputs 1 to 8 are bits 1 to 8.
            // Example: tamper, Input1 and Input3 locked gives 1|2|8 = 11, sent as "11". All nine
            // flags give 0x1FF = 511, and none gives "0".
            int numblk = 0;
            if (locks.InputTamperLocked)
                numblk |= 1;
            if (locks.Input1Locked)
                numblk |= 2;
            if (locks.Input2Locked)
                numblk |= 4;
            if (locks.Input3Locked)
                numblk |= 8;
            if (locks.Input4Locked)
                numblk |= 0x10;
            if (locks.Input5Locked)
                numblk |= 0x20;
            if (locks.Input6Locked)
                numblk |= 0x40;
            if (locks.Input7Locked)
                numblk |= 0x80;
            if (locks.Input8Locked)
                numblk |= 0x100;
            // Uses the same "Input" command as changePXInputLock, but here numblk sets every LX
            // lock in one call.
            return oneStringCommand(
                "Input",
                "status",
                callback,
                new SOLTAZOCommandArgument("type", SOLTAZODeviceTypeConverter.ToString(type)),
                new SOLTAZOCommandArgument("sn", serialNo.ToString()),
                new SOLTAZOCommandArgument("numblk", numblk.ToString())
            );
        }

        public String changeLXInputLocks(uint serialNo, LXInputLocks locks)
        {
            return changeLXInputLocks(serialNo, locks, null);
        }

        /// <summary>
        /// IN1 starts at 1, so IN1 to IN8 cast to 1 to 8. TMP (9) and ALL_EXCEPT_TMP (10) are never
        /// sent as numbers.
        /// </summary>
        public enum PXInput
        {
            IN1 = 1, IN2, IN3, IN4, IN5, IN6, IN7, IN8, TMP, ALL_EXCEPT_TMP
        };

        /// <summary>
        /// Example: IN3 gives "3", TMP gives "tmp", and ALL_EXCEPT_TMP gives "0".
        /// </summary>
        private String getPXInputName(PXInput inp)
        {
            if (inp == PXInput.TMP)
                return "tmp";
            else if (inp == PXInput.ALL_EXCEPT_TMP)
                return "0";
            else
                return ((int)inp).ToString();
        }

        /// <summary>
        /// The type is fixed to PX_EX. One input, or all non-tamper inputs together, is locked or
        /// unlocked through "blk" ON or OFF.
        /// </summary>
        public String changePXInputLock(uint serialNo, PXInput input, Boolean isLock, getOneStringCallback callback)
        {
            SOLTAZODeviceType type = SOLTAZODeviceType.PX_EX;
            return oneStringCommand(
                "Input",
                "status",
                callback,
                new SOLTAZOCommandArgument("type", SOLTAZODeviceTypeConverter.ToString(type)),
                new SOLTAZOCommandArgument("sn", serialNo.ToString()),
                new SOLTAZOCommandArgument("num", getPXInputName(input)),
                new SOLTAZOCommandArgument("blk", isLock?"ON":"OFF")
            );
        }

        public String changePXInputLock(uint serialNo, PXInput input, Boolean isLock)
        {
            return changePXInputLock(serialNo, input, isLock, null);
        }

        /// <summary>
        /// The AT request is sent as text under "ATRequest", and the "ATResponse" entry is
        /// converted back to bytes.
        /// </summary>
        public byte[] sendLXPXATCommand(SOLTAZODeviceType type, uint serialNo, byte[] command, getOneStringCallback callback, object userData)
        {
            return SOLTAZOByteConverter.convertString(oneStringCommand(
                "sendATCommand",
                "ATResponse",
                callback,
                userData,
                new SOLTAZOCommandArgument("type", SOLTAZODeviceTypeConverter.ToString(type)),
                new SOLTAZOCommandArgument("sn", serialNo.ToString()),
                new SOLTAZOCommandArgument("ATRequest", SOLTAZOByteConverter.convertBytes(command))
            ));
        }

        public byte[] sendLXPXATCommand(SOLTAZODeviceType type, uint serialNo, byte[] command)
        {
            return sendLXPXATCommand(type, serialNo, command, null, null);
        }

        /// <summary>
        /// Adds the standard type and sn arguments, then forwards without userData.
        /// </summary>
        private String oneStringDeviceCommand(SOLTAZODeviceType type, uint serialNo, String command, String expected, getOneStringCallback callback) {
            return oneStringCommand(
                command, 
                expected, 
                callback, 
                new SOLTAZOCommandArgument("type", SOLTAZODeviceTypeConverter.ToString(type)), 
                new SOLTAZOCommandArgument("sn", serialNo.ToString()) 
            );
        }

        /// <summary>
        /// Overloads that have no userData come through here with null.
        /// </summary>
        private String oneStringCommand(String command, String expected, getOneStringCallback callback, params SOLTAZOCommandArgument[] args) {
            return oneStringCommand(command, expected, callback, null, args);
        }

        private String oneStringCommand(String command, String expected, getOneStringCallback callback, object userData, params SOLTAZOCommandArgument[] args) {
            // A non-null callback means asynchronous mode: the method falls through to return
            // null, and the result arrives through the delegate.
            if (callback != null)
            {
                // The delegate runs when the reader delivers results. It captures expected,
                // callback and userData from this call.
                SOLTAZOReader.InvokeCommandAsyncCallback cb = delegate(SOLTAZOCommandResults results, Boolean isConnectionError)
                {
                    String status = null;
                    String value = null;
                    // On a connection error the scan is skipped and the callback receives null
                    // value and null status. Unlike the blocking path, no status or errorCode
                    // check is made: a non-"SEND" status is simply handed to the callback.
                    if (!isConnectionError)
                    {
                        foreach (SOLTAZOCommandResult result in results.Result)
                        {
                            // The callback fires as soon as both a status and the expected key
                            // have been seen, in either order. When expected is "status", this
                            // branch sets status and the next one sets value to the same text.
                            if (result.Name == "status")
                            {
                                status = result.Value;
                                if (value != null)
                                {
                                    callback(value, status, userData);
                                    return;
                                }
                            }
                            if (result.Name == expected)
                            {
                                value = result.Value;
                                if (status != null)
                                {
                                    callback(value, status, userData);
                                    return;
                                }
                            }
                        }
                    }
                    // Reached when the pair was never completed, so the callback gets whatever was
                    // found, possibly both null.
                    callback(value, status, userData);
                };
                // userData goes to the reader as well as being captured for the callback.
                _reader.InvokeCommandAsync(command, args, cb, userData);
            }
            else
            {
                // Blocking path; a null result from the reader falls through to return null.
                SOLTAZOCommandResults res = _reader.InvokeCommand(command, args, userData);
                if (res != null)
                {
                    String status = null;
                    String value = null;
                    String errorCode = null;
                    String errorDesc = null;
                    // errorCode and errorDesc are only remembered during the scan. They are
                    // checked after the loop, so an early return with value and status skips them.
                    foreach (SOLTAZOCommandResult result in res.Result)
                    {
                        if (result.Name == "errorCode")
                            errorCode = result.Value;
                        if (result.Name == "errorDesc")
                            errorDesc = result.Value;
                        if (result.Name == "status")
                        {
                            status = result.Value;
                            // Any status other than "SEND" throws at once, even if the expected
                            // value was already found.
                            if (status != "SEND")
                                throw new SOLTAZOCommandHelperException("Command status " + status);
                            if (value != null)
                                return value;
                        }
                        if (result.Name == expected)
                        {
                            value = result.Value;
                            if (status != null)
                                return value;
                        }
                    }
                    // errorDesc may be absent, in which case null concatenates as empty text.
                    if (errorCode != null)
                        throw new SOLTAZOCommandHelperException("Error code: " + errorCode + ", error description: " + errorDesc);
                    // A reply without any status entry returns the value, possibly null. A "SEND"
                    // status without the expected key falls through to return null.
                    if (status == null)
                        return value;
                }
            }
            return null;
        }

        /// <summary>
        /// The params overload always uses the SingleResult invocation type.
        /// </summary>
        private Object oneObjectCommand(String command, SOLTAZODeviceType type, uint sn, getOneObjectCallback callback, object userData, params SOLTAZOCommandArgument[] args)
        {
            return oneObjectCommand(command, type, sn, callback, userData, args, SOLTAZOInvocationType.SingleResult);
        }

        /// <summary>
        /// Object counterpart of oneStringCommand. Replies are read as groups of entries, and the
        /// object is built by oneObjectCommandForCommand from the whole result set.
        /// </summary>
        private Object oneObjectCommand(String command, SOLTAZODeviceType type, uint sn, getOneObjectCallback callback, object userData, SOLTAZOCommandArgument[] args, SOLTAZOInvocationType invType)
        {
            if (callback != null)
            {
                SOLTAZOReader.InvokeCommandAsyncCallback cb = delegate(SOLTAZOCommandResults results, Boolean isConnectionError)
                {
                    String status = null;
                    Object value = null;
                    if (!isConnectionError)
                    {
                        // getConnectorsState skips the status scan entirely; the callback gets the
                        // connector array with a null status.
                        if (command == "getConnectorsState")
                        {
                            oneObjectCommandInvokeCallbackForCommand(command, type, sn, results, status, callback, userData);
                            return;
                        }
                        // Only the first status entry in each group is examined. "SEND" in any
                        // group builds the object and fires the callback once. Another status ends
                        // that group and scanning moves on, so if no group succeeds the callback
                        // gets a null value and the last status seen.
                        foreach (SOLTAZOCommandResult[] singleresult in results.MultipleResults)
                        {
                            foreach (SOLTAZOCommandResult result in singleresult)
                            {
                                if (result.Name == "status")
                                {
                                    status = result.Value;
                                    if (status == "SEND")
                                    {
                                        oneObjectCommandInvokeCallbackForCommand(command, type, sn, results, status, callback, userData);
                                        return;
                                    }
                                    else
                                        break;
                                }
                            }
                        }
                    }
                    callback(value, status, userData);
                };
                _reader.InvokeCommandAsync(command, args, cb, invType, userData);
            }
            else
            {
                // Blocking path; the reader is called with the requested invocation type.
                SOLTAZOCommandResults res = _reader.InvokeCommand(command, args, invType, userData);
                if (res != null)
                {
                    // Connector replies bypass the status and error checks and are parsed
                    // directly.
                    if (command == "getConnectorsState")
                    {
                        return oneObjectCommandForCommand(command, type, sn, res);
                    }
                    String status = null;
                    String errorCode = null;
                    String errorDesc = null;
                    Object value = null;
                    // In each group, entries after the first status are not read because of the
                    // break. A non-"SEND" status throws, while "SEND" rebuilds value from the
                    // whole result set.
                    foreach (SOLTAZOCommandResult[] singleresult in res.MultipleResults)
                    {
                        foreach (SOLTAZOCommandResult result in singleresult)
                        {
                            if (result.Name == "errorCode")
                                errorCode = result.Value;
                            if (result.Name == "errorDesc")
                                errorDesc = result.Value;
                            if (result.Name == "status")
                            {
                                status = result.Value;
                                if (status != "SEND")
                                    throw new SOLTAZOCommandHelperException("Command status " + status);
                                value = oneObjectCommandForCommand(command, type, sn, res);
                                break;
                            }
                        }
                        // Errors are checked after every group rather than once at the end.
                        // errorCode is never reset, so an error seen in one group throws before
                        // later groups are read.
                        if (errorCode != null)
                            throw new SOLTAZOCommandHelperException("Error code: " + errorCode + ", error description: " + errorDesc);
                    }
                    // value stays null when no group contains a status entry.
                    return value;
                }
            }
            return null;
        }

        /// <summary>
        /// Maps a command and device type to a parsed object and returns null for any other
        /// combination. Callers cast that null without error, so it simply surfaces as a null
        /// result.
        /// </summary>
        private Object oneObjectCommandForCommand(String command, SOLTAZODeviceType type, uint sn, SOLTAZOCommandResults results) {
            switch (command)
            {
                case "queryDeviceConfig":
                    switch (type)
                    {
                        case SOLTAZODeviceType.AG:
                            // Both config types receive the serial number along with the full
                            // result set.
                            return new OSMAGConfig(results, sn);
                        case SOLTAZODeviceType.LX:
                            return new OSMLXConfig(results, sn);
                    }
                    break;
                case "queryDeviceStatus":
                    if (type == SOLTAZODeviceType.PX_EX ||
                        type == SOLTAZODeviceType.LX)
                        return new OSMPXLXState(results);
                    break;
                case "getConnectorsState":
                    // Only UNK qualifies, and getConnectorsState always passes UNK.
                    if (type == SOLTAZODeviceType.UNK)
                    {
                        List<SOLTAZOConnector> conns = new List<SOLTAZOConnector>();
                        foreach (SOLTAZOCommandResult[] connres in results.MultipleResults)
                        {
                            // Each result group describes one connector; groups for which isValid
                            // returns false are dropped.
                            SOLTAZOConnector conn = new SOLTAZOConnector(connres);
                            if (conn.isValid())
                                conns.Add(conn);
                        }
                        return conns.ToArray();
                    }
                    break;
            }
            return null;
        }

        /// <summary>
        /// status is passed as seen: null for getConnectorsState and "SEND" for the other commands.
        /// </summary>
        private void oneObjectCommandInvokeCallbackForCommand(String command, SOLTAZODeviceType type, uint sn, SOLTAZOCommandResults results, String status, getOneObjectCallback callback, object userData) {
            callback(oneObjectCommandForCommand(command, type, sn, results), status, userData);
        }

        /// <summary>
        /// Always blocking, with no arguments and the MultipleResults invocation type. Each group
        /// becomes one schema. Unknown entry names are ignored, and absent fields keep
        /// SOLTAZOSchema's defaults.
        /// </summary>
        public SOLTAZOSchema[] querySchemas() {
            List<SOLTAZOSchema> schemas = new List<SOLTAZOSchema>();
            SOLTAZOCommandResults res = _reader.InvokeCommand("querySchemas", null, SOLTAZOInvocationType.MultipleResults);
            if (res != null)
                foreach (SOLTAZOCommandResult[] oneSchemaResults in res.MultipleResults)
                {
                    SOLTAZOSchema result = new SOLTAZOSchema();
                    foreach (SOLTAZOCommandResult result2 in oneSchemaResults)
                    {
                        if (result2.Name == "name")
                            result.Name = result2.Value;
                        else if (result2.Name == "type")
                            result.DeviceType = SOLTAZODeviceTypeConverter.ToSOLTAZODeviceType(result2.Value);
                        else if (result2.Name == "netTimeout1")
                            result.NetTimeout = Int32.Parse(result2.Value);
                        else if (result2.Name == "netTimeout2")
                            result.NetDisconnectTimeout = Int32.Parse(result2.Value);
                        else if (result2.Name == "smsTimeout")
                            result.SmsTimeout = Int32.Parse(result2.Value);

                    }
                    // Groups without a name, or whose type converts to UNK, are discarded.
                    if (result.Name != null && result.DeviceType != SOLTAZODeviceType.UNK)
                        schemas.Add(result);
                }
            return schemas.ToArray();
        }

        public SOLTAZODevice[] queryDevices(Boolean full)
        {
            List<SOLTAZODevice> devices = new List<SOLTAZODevice>();
            // The full flag only chooses the command name. With no arguments, every device the
            // server reports is returned, minus those whose parsed type is UNK.
            SOLTAZOCommandResults res = _reader.InvokeCommand(full?"queryDevicesFull":"queryDevices", null, SOLTAZOInvocationType.MultipleResults);
            if (res != null)
                foreach (SOLTAZOCommandResult[] oneDevResults in res.MultipleResults)
                {
                    SOLTAZODevice device = new SOLTAZODevice(oneDevResults);
                    if (device.DeviceType != SOLTAZODeviceType.UNK)
                        devices.Add(device);
                }
            return devices.ToArray();
        }

        public SOLTAZODevice queryDevice(SOLTAZODeviceType type, uint serialNo, Boolean full)
        {
            SOLTAZODevice device = null;
            // Same commands as queryDevices, narrowed by the type and sn arguments. The first
            // group with a non-UNK type wins, otherwise the result is null.
            SOLTAZOCommandResults res = _reader.InvokeCommand(
                full ? "queryDevicesFull" : "queryDevices",
                new SOLTAZOCommandArgument[] {
                    new SOLTAZOCommandArgument("type", SOLTAZODeviceTypeConverter.ToString(type)),
                    new SOLTAZOCommandArgument("sn", serialNo.ToString())
                },
                SOLTAZOInvocationType.MultipleResults
            );
            if (res != null)
                foreach (SOLTAZOCommandResult[] oneDevResults in res.MultipleResults)
                {
                    SOLTAZODevice dev = new SOLTAZODevice(oneDevResults);
                    if (dev.DeviceType != SOLTAZODeviceType.UNK) {
                        device = dev;
                        break;
                    }
                }
            return device;
        }

        public SOLTAZOConnector[] getConnectorsState() {
            return getConnectorsState(null);
        }

        public SOLTAZOConnector[] getConnectorsState(getOneObjectCallback callback)
        {
            // There is no target device, so sn is 0 and the argument array is null.
            // MultipleResultsInMsg is requested so each connector arrives as its own group.
            return (SOLTAZOConnector[])oneObjectCommand(
                "getConnectorsState",
                SOLTAZODeviceType.UNK,
                0,
                callback,
                null,
                null,
                SOLTAZOInvocationType.MultipleResultsInMsg
            );
        }

        public void addOrUpdateDevice(SOLTAZODevice dev, getOneStringCallback callback)
        {
            List<SOLTAZOCommandArgument> devargs = new List<SOLTAZOCommandArgument>();
            // type and sn are always sent.
            devargs.Add(new SOLTAZOCommandArgument("type", SOLTAZODeviceTypeConverter.ToString(dev.DeviceType)));
            devargs.Add(new SOLTAZOCommandArgument("sn", dev.SerialNumber.ToString()));
            // phone and schema are sent only when non-empty. The Full* fields are sent whenever
            // they are non-null, so an empty string is still sent.
            if (dev.PhoneNumber != null && dev.PhoneNumber.Length > 0)
                devargs.Add(new SOLTAZOCommandArgument("phone", dev.PhoneNumber));
            if (dev.Schema != null && dev.Schema.Length > 0)
                devargs.Add(new SOLTAZOCommandArgument("schema", dev.Schema));
            if (dev.FullAccessCode != null)
                devargs.Add(new SOLTAZOCommandArgument("ac", dev.FullAccessCode));
            if (dev.FullXMLName != null)
                devargs.Add(new SOLTAZOCommandArgument("XMLName", dev.FullXMLName));
            if (dev.FullCIDName != null)
                devargs.Add(new SOLTAZOCommandArgument("CIDName", dev.FullCIDName));
            if (dev.FullSIAName != null)
                devargs.Add(new SOLTAZOCommandArgument("SIAName", dev.FullSIAName));
            if (dev.FullDataDecode != null)
                devargs.Add(new SOLTAZOCommandArgument("DataDecode", dev.FullDataDecode));
            if (dev.FullDataObjNum != null)
                devargs.Add(new SOLTAZOCommandArgument("DataObjNum", dev.FullDataObjNum));
            // The reply key is "command" and the result is discarded. In blocking mode a failure
            // surfaces only as an exception.
            oneStringCommand(
                "addOrUpdateDevice",
                "command",
                callback,
                devargs.ToArray()
            );
        }

        public void addOrUpdateDevice(SOLTAZODevice dev)
        {
            addOrUpdateDevice(dev, null);
        }

        /// <summary>
        /// The callback gets the value and status as received (null on a connection error) and the
        /// userData given to the command.
        /// </summary>
        public delegate void getOneStringCallback(String value, String status, object userData);
        public delegate void getOneObjectCallback(object value, String status, object userData);
    }
}
