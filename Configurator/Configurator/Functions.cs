/*
 * Holds static helpers used across the configurator: reading and writing device memory map files,
 * cleaning text typed into WinForms controls, keeping history lists, parsing connection names,
 * converting time units, and small dialog and resource helpers. WriteMapToFile writes an optional
 * header with version, type, serial number, firmware text, scrambled user data and wireless data,
 * closed by a CRC32, then the map encrypted with Encrypt. ReadMapFromFile hands the stream to
 * ReadMapFromByteStream, which parses the same layout, decrypts with Decrypt, loads the map and
 * settles the device type. The private cipher fields are the only shared state, and both
 * directions must use them unchanged. Connection names in the "[TYPE] name" form are built by
 * PopulateConnection and taken apart by GetConnection, GetConnectionName and the port lookups.
 */
using System;
using System.Linq;
using System.Collections;
using System.Windows.Forms;
using System.IO;
using System.Text;
using System.Drawing;
using System.Security.Cryptography;
using ProgramatorLX.Forms;
using ProgramatorLX.Konfiguracja;
using Memory;
using System.Collections.Generic;
using Configurator.Resources;
using Configurator.Logic.Device.Memory.ParamTypes;
using Param = Configurator.Logic.Device.Memory.ParamTypes.Param;
using Str8Param = Configurator.Logic.Device.Memory.ParamTypes.Str8Param;

namespace Configurator
{

    /// <summary>
    /// Extension methods such as GetIndexByValue and SelectValue need the class to be static and
    /// non-nested. The only static state is the cipher settings near the end, which are read and
    /// never changed.
    /// </summary>
    public static class Functions
    {
        /// <summary>
        /// Looks up the localized label "DeviceType_" plus the enum name through GetLabel, and
        /// falls back to the plain enum name when the resource is empty.
        /// </summary>
        public static string ToString(global::Configurator.Logic.Device.DeviceType type) {
            var result = type.ToString();
            var resource = GetLabel("DeviceType_" + result);
            // Resource texts starting with "!" are not used as labels, so the enum name is kept
            // for them.
            if (!String.IsNullOrEmpty(resource) && resource.Substring(0, 1) != "!") {
                result = resource;
            }
            return result;
        }
        /// <summary>
        /// Turns an even-length string of hex digits, upper or lower case, into bytes, two
        /// characters per byte. For example "A1" gives 'A' = 65 - 55 = 10 and then '1' = 49 - 48 =
        /// 1, so the byte is 10 * 16 + 1 = 161.
        /// </summary>
        public static Byte[] HexStringToBytes(String hexString) {
            if (hexString == null)
                throw new ArgumentNullException("hexString is null");

            if (hexString.Length % 2 != 0)
                throw new ArgumentException("hexString length is not even");

            Byte[] result = new Byte[hexString.Length / 2];
            // Each character is first reduced to its nibble value 0-15. Any character outside 0-9,
            // A-F and a-f throws, and the message gives its position.
            for (int i = 0; i < hexString.Length; i++) {
                Byte b = (byte)hexString[i];
                if (b >= 48 && b <= 57) {
                    b -= 48;
                }
                else if (b >= 65 && b <= 70) {
                    b -= 55;
                }
                else if (b >= 97 && b <= 102) {
                    b -= 87;
                }
                else {
                    throw new ArgumentException(
                        string.Format("hexString [{0}] has illegal character on position={1}", hexString, i));
                }

                // The even-indexed character sets the high nibble by overwriting the byte. The
                // following odd character adds the low nibble, so the largest byte is 15 * 16 + 15
                // = 255 and never overflows.
                if (i % 2 == 0) {
                    result[i / 2] = (Byte)(b * 16);
                }
                else {
                    result[i / 2] += b;
                }
            }

            return result;
        }

        /// <summary>
        /// BitConverter gives uppercase pairs joined by dashes, such as "0A-FF", and removing the
        /// dashes gives "0AFF". The result can be read back by HexStringToBytes.
        /// </summary>
        public static String BytesToHexString(Byte[] bytes) {
            return System.BitConverter.ToString(bytes).Replace("-", "");
        }

        /// <summary>
        /// Copies the settings field by field into the destination. ConnectionName is not one of
        /// the copied fields, so the destination keeps its own name.
        /// </summary>
        public static void CopyGPRS(ref ProgramatorLX.Common.GPRS gprsSrc, ref ProgramatorLX.Common.GPRS gprsDest) {
            gprsDest.AnalyzerName = gprsSrc.AnalyzerName;
            gprsDest.IP = gprsSrc.IP;
            gprsDest.Port = gprsSrc.Port;
            gprsDest.DeviceType = gprsSrc.DeviceType;
            gprsDest.SerialNumber = gprsSrc.SerialNumber;
            gprsDest.KeyGPRS = gprsSrc.KeyGPRS;
            gprsDest.KeySMS = gprsSrc.KeySMS;
            gprsDest.NewAccessCode = gprsSrc.NewAccessCode;
        }

        /// <summary>
        /// Normalises a serial number that parses as an unsigned integer, so "00123" becomes "123".
        /// Text that does not parse, such as "12a" or "-5", comes back unchanged.
        /// </summary>
        public static string CleanDeviceSerialNumber(string snText) {
            uint sn;
            return uint.TryParse(snText, out sn) ? sn.ToString() : snText;
        }

        /// <summary>
        /// Disposes child controls depth-first before the control itself. Null, already-disposed or
        /// disposing controls are skipped, so calling it twice does nothing the second time.
        /// </summary>
        public static void DisposeControl(Control control) {
            if (control == null || control.IsDisposed || control.Disposing) return;

            foreach (Control childControl in control.Controls)
                DisposeControl(childControl);

            control.Dispose();
        }

        /// <summary>
        /// Writes a plain, unencrypted map with no header: with bEncode false the firmware and
        /// extra data are never used.
        /// </summary>
        public static void WriteMapToFile(String strFile, Byte[] bytes, Logic.Device.DeviceType type, String sn)
        {
            WriteMapToFile(strFile, bytes, false, type, sn, "", null, null);
        }

        public static void WriteMapToFile(String strFile, Byte[] bytes, bool bEncode, Logic.Device.DeviceType type, String sn, String firmware, Byte[] extraData)
        {
            WriteMapToFile(strFile, bytes, bEncode, type, sn, firmware, extraData, null);
        }

        /// <summary>
        /// File layout when bEncode is set: 4-byte header length, then version, type, serial and
        /// firmware as NUL-terminated ASCII, then optional users and wireless blocks, then a CRC32
        /// of all of that, and finally the encrypted map. Without bEncode only the raw map bytes
        /// are written.
        /// </summary>
        public static void WriteMapToFile(String strFile, Byte[] bytes, bool bEncode, Logic.Device.DeviceType type,
            String sn, String firmware, Byte[] extraDataUsers, Byte[] extraDataWireless)
        {
            try {
                // The old file is deleted before File.Create. Any failure from here on, including
                // encryption, is caught at the end of the method.
                if (File.Exists(strFile))
                    File.Delete(strFile);

                // Only the map is encrypted. The header written in front of it stays readable, so
                // a reader can parse it before decrypting.
                if (bEncode)
                    bytes = Encrypt(bytes, _ciperPassPhrase, _ciperSaltValue, _ciperHashAlgorithm,
                        _ciperPasswordIterations, _ciperInitVector, _ciperKeySize);


                FileStream fs = System.IO.File.Create(strFile);
                BinaryWriter bw = new BinaryWriter(fs);
                try {
                    if (bEncode) {
                        // The version written is that of the running executable.
                        // ReadMapFromByteStream later builds a number from its first three parts
                        // to choose whether to descramble the user data.
                        var version = System.Reflection.Assembly.GetEntryAssembly().GetName().Version;
                        String sversion = version.Major + "." + version.Minor + "." + version.Build + "." + version.Revision;

                        // These four zero bytes hold the place of the header length. They are
                        // patched only after the scrambling below, so the scramble key starts with
                        // four zeros, and the reader rebuilds its key the same way.
                        var extbytes = new List<Byte>();
                        extbytes.Add(0);
                        extbytes.Add(0);
                        extbytes.Add(0);
                        extbytes.Add(0); // dlugosc danych, oprocz CRC, zapisywane na poczatku
                        extbytes.AddRange(System.Text.Encoding.ASCII.GetBytes(sversion));
                        extbytes.Add(0);
                        extbytes.AddRange(System.Text.Encoding.ASCII.GetBytes(type.ToString()));
                        extbytes.Add(0);
                        extbytes.AddRange(System.Text.Encoding.ASCII.GetBytes(sn));
                        extbytes.Add(0);
                        extbytes.AddRange(System.Text.Encoding.ASCII.GetBytes(firmware));
                        extbytes.Add(0);

                        // The user data is scrambled in place, and the caller's array is changed.
                        // Each byte is XORed with the byte before it (already scrambled) and with
                        // a key byte taken from the header built so far, cycling by index. The
                        // reader undoes this from the last byte backwards.
                        if (extraDataUsers != null && extraDataUsers.Length > 0) {
                            for (var i = 0; i < extraDataUsers.Length; ++i) {
                                // Byte 0 uses the last byte in its original form, because the last
                                // byte has not been scrambled yet at this point. The reader
                                // depends on this and decodes byte 0 last.
                                if (i != 0)
                                    extraDataUsers[i] = (Byte)(extraDataUsers[i] ^ extraDataUsers[i - 1] ^
                                                               extbytes[i % extbytes.Count]);
                                else
                                    extraDataUsers[i] = (Byte)(extraDataUsers[i] ^ extraDataUsers[extraDataUsers.Length - 1] ^
                                                               extbytes[i % extbytes.Count]);
                            }
                            // Each extra block is a 4-byte length followed by its bytes. The
                            // reader finds the users block one byte after the NUL that ends the
                            // firmware text.
                            extbytes.AddRange(Memory.Common.ObjToBytes((UInt32)(extraDataUsers.Length)));
                            extbytes.AddRange(extraDataUsers);
                            // The wireless block is written only inside the users branch, so it is
                            // dropped when the user data is null or empty.
                            if(extraDataWireless != null) {
                                extbytes.AddRange(Memory.Common.ObjToBytes((UInt32)(extraDataWireless.Length)));
                                extbytes.AddRange(extraDataWireless);
                            }
                            // A closing zero byte ends the extra blocks. The reader's bounds
                            // checks need data past each block, and this byte supplies it for the
                            // last one.
                            extbytes.Add(0);
                        }

                        // The header length is the byte count before the CRC, and it includes the
                        // four length bytes themselves. It overwrites the placeholder, and the
                        // loop bound keeps the copy within those four bytes.
                        var extlenbytes = Memory.Common.ObjToBytes((UInt32)extbytes.Count);
                        for (var i = 0; i < 4 && i < extlenbytes.Length; ++i)
                            extbytes[i] = extlenbytes[i];

                        // The CRC covers the patched length and everything after it. The reader
                        // recomputes it over exactly the length it reads to decide whether a
                        // header is present.
                        var crc32 = new Logic.Security.Crc32(extbytes.ToArray());
                        extbytes.AddRange(Memory.Common.ObjToBytes(crc32.Value));

                        // The header goes out first and is not encrypted. The encrypted map
                        // follows it directly, with no separator.
                        bw.Write(extbytes.ToArray(), 0, extbytes.Count);
                    }
                    bw.Write(bytes, 0, bytes.Length);
                }
                finally {
                    bw.Close();
                    fs.Close();
                }
            }
            catch (Exception e) {
                // Errors are shown to the user as a write warning and are not rethrown, so callers
                // cannot tell from a return value that saving failed.
                ShowFileAccesException(e, strFile, false);
            }
        }

        /// <summary>
        /// Reads from the reader's current position to the end of the stream in 4096-byte chunks.
        /// The read methods rely on this, since after a valid header the position sits just past
        /// its CRC.
        /// </summary>
        public static Byte[] ReadAllBytes(BinaryReader reader)
        {
            const int bufferSize = 4096;
            using (var ms = new MemoryStream()) {
                Byte[] buffer = new byte[bufferSize];
                int count;
                while ((count = reader.Read(buffer, 0, buffer.Length)) != 0) {
                    ms.Write(buffer, 0, count);
                }
                return ms.ToArray();
            }
        }

        /// <summary>
        /// Opens the file and hands it to ReadMapFromByteStream. Any exception that escapes, such
        /// as the file being missing, becomes a localized message in error, and the result is null.
        /// </summary>
        public static Device ReadMapFromFile(AppSettings settings, String strFile, bool bOnlyBlock3, bool bEncoded, 
                                             ref String error, out String sn, out String firmware, bool ignoreCrcError = false)
        {
            Device device = null;
            sn = "";
            firmware = "";
            FileStream fs = null;
            BinaryReader binReader = null;
            try {
                fs = File.Open(strFile, FileMode.Open, FileAccess.Read);
                binReader = new BinaryReader(fs);
                device = Functions.ReadMapFromByteStream(settings, binReader, strFile, bOnlyBlock3, bEncoded,
                                                         ref error, out sn, out firmware, ignoreCrcError);
            }
            catch (Exception e) {
                error = LocalResource.FileAccessGeneralErrorRead.Replace("{0}", strFile).Replace("{1}", e.Message);
            }

            if (binReader != null)
                binReader.Close();
            if (fs != null)
                fs.Close();

            return device;
        }

        /// <summary>
        /// Reverse of WriteMapToFile. It parses the optional header, decrypts the rest when
        /// bEncoded is set, loads it into a device, and then checks the detected type against the
        /// header type. On failure it returns null and puts a FILE_INVALID message in error. The
        /// reader is closed on return.
        /// </summary>
        public static Device ReadMapFromByteStream(AppSettings settings, BinaryReader binReader, string strFile, 
                                                   bool bOnlyBlock3, bool bEncoded, ref string error, out string sn, out string firmware, bool ignoreCrcError = false)
        {
            Device device = null;
            sn = "";
            firmware = "";
            Byte[] extdata = null;
            Byte[] cpxWiLessBytes = null;
            int major = 0;
            try {
                Logic.Device.DeviceType type = Logic.Device.DeviceType.NONE;
                // tryb odczytu pliku z odczytem sygnatury w nagłówku
                binReader.BaseStream.Position = 0;
                // The first four bytes are read as a possible header length, and the position is
                // reset so the header read below starts at byte 0, length bytes included.
                if (bEncoded && binReader.BaseStream.Length >= 4) {
                    UInt32 extdatalen = (UInt32)Memory.Common.BytesToObj(binReader.ReadBytes(4), typeof(UInt32), 0);
                    binReader.BaseStream.Position = 0;
                    // The header plus its 4-byte CRC must be strictly shorter than the stream, so
                    // at least one map byte follows. Otherwise the whole stream is treated as the
                    // map.
                    if (extdatalen + 4 < binReader.BaseStream.Length) {
                        // pobranie danych rozszerzonych
                        Byte[] extdata1 = binReader.ReadBytes((Int32)extdatalen);
                        UInt32 extcrc = (UInt32)Memory.Common.BytesToObj(binReader.ReadBytes(4), typeof(UInt32), 0);
                        var crc32 = new Logic.Security.Crc32(extdata1);
                        // sprawdzenie obecności nagłówka danych rozszerzonych
                        if (crc32.Value == extcrc) {
                            // odczyt danych rozszerzonych
                            String Version = null;
                            String strType = null;
                            String SN = null;
                            String FVersion = null;
                            String tempStringBuilder = "";
                            // Parsing skips the four length bytes. Each NUL ends the next of
                            // version, type, serial and firmware. The break leaves i on the NUL
                            // after the firmware text, which the users block offset below relies
                            // on.
                            Int32 i = 4;
                            for (; i < extdata1.Length; i++) {
                                if (extdata1[i] == 0) {
                                    if (Version == null)
                                        Version = tempStringBuilder;
                                    else if (strType == null)
                                        strType = tempStringBuilder;
                                    else if (SN == null)
                                        SN = tempStringBuilder;
                                    else {
                                        FVersion = tempStringBuilder;
                                        break;
                                    }
                                    tempStringBuilder = "";
                                }
                                else {
                                    tempStringBuilder += System.Text.Encoding.ASCII.GetString(extdata1, i, 1);
                                }
                            }

                            // Rebuilds the writer's scramble key: four zero bytes, then the four
                            // texts each followed by a NUL. It must stay byte for byte the same as
                            // the writer's list.
                            List<Byte> allExtData = new List<Byte>();
                            allExtData.Add(0);
                            allExtData.Add(0);
                            allExtData.Add(0);
                            allExtData.Add(0);
                            allExtData.AddRange(System.Text.Encoding.ASCII.GetBytes(Version));
                            allExtData.Add(0);
                            allExtData.AddRange(System.Text.Encoding.ASCII.GetBytes(strType.ToString()));
                            allExtData.Add(0);
                            allExtData.AddRange(System.Text.Encoding.ASCII.GetBytes(SN));
                            allExtData.Add(0);
                            allExtData.AddRange(System.Text.Encoding.ASCII.GetBytes(FVersion));
                            allExtData.Add(0);

                            // odczytanie danych kont użytkowników
                            if (i < extdata1.Length - 6) {
                                // The users length sits one byte past the firmware terminator, and
                                // the data starts four bytes after that.
                                UInt32 iUsersLen = (UInt32)Memory.Common.BytesToObj(extdata1, typeof(UInt32), i + 1);
                                int  iOblicz  = i + 1 + 4;
                                // The block must end strictly before the header end, which leaves
                                // room for the closing zero byte the writer adds.
                                if((iOblicz + iUsersLen) < extdata1.Length) {
                                    extdata = new Byte[iUsersLen];
                                    System.Array.Copy(extdata1, iOblicz, extdata, 0, iUsersLen);
                                    bool bCpx = false;
                                    var tmpVersion = Version.Split('.');
                                    major = Convert.ToInt32(tmpVersion[0] + tmpVersion[1] + tmpVersion[2]);
                                    if (major < 1360 && major != 0) {
                                        bCpx = true; 
                                    }

                                    // Undoes the writer's chaining from the last byte back. Byte j
                                    // is XORed with byte j-1, which is still scrambled, and with
                                    // the key byte. Byte 0 is done last, with the last byte
                                    // already restored, which matches what the writer used.
                                    if (!bCpx) { // dopóki nie wprowadzone szyfrowanie nowych firmware
                                        for (Int32 j = (Int32)iUsersLen - 1; j >= 0; --j) {
                                            if (j != 0) {
                                                extdata[j] = (Byte)(extdata[j - 1] ^ extdata[j] ^ allExtData[j % allExtData.Count]);
                                            }
                                            else {
                                                extdata[j] = (Byte)(extdata[j] ^ extdata[(Int32)iUsersLen - 1] ^ allExtData[j % allExtData.Count]);
                                                break;
                                            }
                                        }
                                    }

                                    // odczyt danych urządzeń bezprzewodowych
                                    UInt32 protectedDataLen = 0;
                                    // A wireless block is looked for only when the header is long
                                    // enough past the users data. It is copied only when it ends
                                    // before the header end.
                                    if (i < extdata1.Length - 6 - iUsersLen) {
                                        iOblicz += (int)iUsersLen;
                                        protectedDataLen = (UInt32)Memory.Common.BytesToObj(extdata1, typeof(UInt32), iOblicz);
                                        iOblicz += 4;
                                        if(iOblicz + protectedDataLen < extdata1.Length) {
                                            cpxWiLessBytes = new Byte[protectedDataLen];
                                            System.Array.Copy(extdata1, iOblicz, cpxWiLessBytes, 0, protectedDataLen);
                                        }
                                    }
                                }
                            }

                            // wykrycie typu pliku
                            type = ProgramatorLX.Common.ENDeviceTypeConverter.ToDeviceType(strType);

                            // Serial and firmware are returned only when a valid header was found.
                            // Otherwise they stay empty.
                            sn = SN;
                            firmware = FVersion;
                        }
                        else {
                            // brak danych rozszerzonych
                            binReader.BaseStream.Position = 0;
                        }
                    }
                    else {
                        // brak danych rozszerzonych
                        binReader.BaseStream.Position = 0;
                    }
                }

                // The device is first built for the header's type, or for NONE when there was no
                // header, and is corrected below if the map says otherwise.
                device = Device.CreateDevice(type, settings);
                // Reads from just past the header CRC when a header was found, or from byte 0
                // otherwise.
                var bytes = ReadAllBytes(binReader);
                if (bytes.Length > 0) {
                    // The copy keeps the original bytes untouched, so they can be decrypted again
                    // if the device has to be recreated.
                    var decodedReadMemoryArray = new Byte[bytes.Length];
                    System.Array.Copy(bytes, decodedReadMemoryArray,
                        decodedReadMemoryArray.Length > bytes.Length ? bytes.Length : decodedReadMemoryArray.Length);
                    // Decryption and map loading share one catch. A wrong key, bad data or a map
                    // the device rejects all give FILE_INVALID and a null device.
                    if (bEncoded) {
                        try {
                            decodedReadMemoryArray =
                                Decrypt(decodedReadMemoryArray, _ciperPassPhrase, _ciperSaltValue, _ciperHashAlgorithm,
                                        _ciperPasswordIterations, _ciperInitVector, _ciperKeySize);
                            // ignoreCrcError is passed through from the caller for this first
                            // attempt.
                            device.SetMap(decodedReadMemoryArray, bOnlyBlock3, ignoreCrcError);
                        }
                        catch (Exception) {
                            error = LocalResource.FILE_INVALID.Replace("{0}", strFile);
                            device = null;
                        }
                    }
                    else {
                        try {
                            device.SetMap(decodedReadMemoryArray, bOnlyBlock3,ignoreCrcError);
                        } catch (Exception) {
                            error = LocalResource.FILE_INVALID.Replace("{0}", strFile);
                            device = null;
                        }
                    }

                    // The device checks its own type from the loaded map. NONE rejects the file.
                    // Any other type that differs from the header's causes a rebuild.
                    if (device != null) {
                        // detekcja ze o ile był plik cpx to jest to cpx
                        device.checkDeviceType();

                        Logic.Device.DeviceType realType = device.getDeviceType();
                        if (realType == Logic.Device.DeviceType.NONE) {
                            error = LocalResource.FILE_INVALID.Replace("{0}", strFile);
                            device = null;
                        }
                        else if (type != realType) {
                            // A device of the detected type is created, and the untouched file
                            // bytes are copied, decrypted and loaded again. CRC errors are ignored
                            // on this second load whatever the caller asked for.
                            device = Device.CreateDevice(realType, settings);

                            decodedReadMemoryArray = new byte[bytes.Length];
                            System.Array.Copy(bytes, decodedReadMemoryArray, decodedReadMemoryArray.Length > bytes.Length ? bytes.Length : decodedReadMemoryArray.Length);
                            try {
                                if (bEncoded)
                                    decodedReadMemoryArray =
                                        Decrypt(decodedReadMemoryArray, _ciperPassPhrase, _ciperSaltValue, _ciperHashAlgorithm,
                                                _ciperPasswordIterations, _ciperInitVector, _ciperKeySize);
                                device.SetMap(decodedReadMemoryArray, bOnlyBlock3, true);
                            }
                            catch (Exception) {
                                error = LocalResource.FILE_INVALID.Replace("{0}", strFile);
                                device = null;
                            }
                        }
                    }
                }
                else {
                    error = LocalResource.FILE_INVALID.Replace("{0}", strFile);
                    device = null;
                }
            }
            finally {
                // The reader is closed in every case, and BinaryReader.Close also closes the
                // stream under it.
                binReader.Close();
            }
            // User and wireless data is attached only after the final device type is known,
            // because that type decides how the data is read.
            if (device != null) {
                var deviceType = device.getDeviceType();
                // CPX devices get a users collection built from the descrambled block, which may
                // be null. Wireless devices are set only when a wireless block was found.
                if (Logic.Device.DeviceHas.IsCpx(deviceType)) {
                    device.Users = new Logic.Device.Users.UsersCollection(extdata, deviceType);

                    if(Logic.Device.DeviceHas.WirelessDevices(deviceType) && cpxWiLessBytes != null) {
                        var wiLessSerializer = Devices.Wireless.WirelessDeviceInfoDetails.WirelessDeviceXmlSerialization.XmlWiLessDevicesSerializer.DeserializeFromEncryptedBytes(cpxWiLessBytes);
                        ((LxDevice)device).CpxWiLessDevices = wiLessSerializer;
                    }
                } else {
                   // Other device types get the users block as raw extra data, starting at offset
                   // 0.
                   device.parseExtraData(extdata, 0, 0, true);
                }
                // The model is looked up for the final type, so it also matches a device that was
                // recreated above.
                device.Model = Logic.Device.Factory.DeviceModelFactory.GetDeviceModel(device.getDeviceType());
            }
            return device;
        }

        /// <summary>
        /// Parses text as base-16, so "1F" gives 31. Values above 65535 or non-hex text throw.
        /// </summary>
        public static UInt16 HexStringToUShort(String text) {
            return Convert.ToUInt16(text, 16);
        }

        /// <summary>
        /// Joins the strings' ASCII bytes with no separators or terminators. Characters outside
        /// ASCII are replaced by the encoder.
        /// </summary>
        public static Byte[] ConvertStringCollectionToByteArray(ICollection<String> collection)
        {
            List<Byte> tmpList = new List<Byte>();
            foreach (String a in collection)
                tmpList.AddRange(System.Text.Encoding.ASCII.GetBytes(a));

            return tmpList.ToArray();
        }

        /// <summary>
        /// Builds the blank file path from the device model's BlankFileName in the application
        /// folder. It throws FileNotFoundException when the model has no name or the file does not
        /// exist.
        /// </summary>
        public static string GetBlankFile(Logic.Device.DeviceType deviceType)
        {
            string strFile = null;
            
            var filename = Logic.Device.Factory.DeviceModelFactory.GetDeviceModel(deviceType).Properties.BlankFileName;
            if (filename != null && filename != "")
                strFile = Application.StartupPath + "\\" + filename;
            else
                throw new FileNotFoundException();

            if (!File.Exists(strFile))
                throw new FileNotFoundException(strFile);
            
            return strFile;
        }

        /// <summary>
        /// The arguments are positional: true goes to bOnlyBlock3, and the .emi test goes to
        /// bEncoded. So only .emi blanks are decrypted and have their header parsed.
        /// </summary>
        public static Device GetBlankDevice(Logic.Device.DeviceType deviceType, AppSettings appSettings)
        {
            var strFile = GetBlankFile(deviceType);
            var bOnlyBlock3 = strFile.ToLower().EndsWith(".emi");
            string error = "";
            string sn = null;
            string firmware = null;
            return ReadMapFromBlank(appSettings, strFile, true, bOnlyBlock3, ref error, out sn, out firmware, deviceType);
        }

        /// <summary>
        /// Like ReadMapFromByteStream, but the device type comes from the caller or from the file
        /// header, and it is forced onto the device instead of being detected. Users data is the
        /// only extra block read. File errors are shown as read warnings rather than returned in
        /// error.
        /// </summary>
        public static Device ReadMapFromBlank(AppSettings settings, String strFile,
            bool bOnlyBlock3, bool bEncoded, ref String error, out String sn, out String firmware, Logic.Device.DeviceType realType)
        {
            Device device = null;
            sn = "";
            firmware = "";
            Byte[] extdata = null;
            try {
                byte[] readMemoryArray;
                FileStream fs = File.Open(strFile, FileMode.Open, FileAccess.Read);
                BinaryReader binReader = new BinaryReader(fs);
                try {
                    // tryb odczytu pliku z odczytem sygnatury w nagłówku 
                    binReader.BaseStream.Position = 0;
                    if (bEncoded && binReader.BaseStream.Length >= 4) {
                        UInt32 extdatalen = (UInt32)Memory.Common.BytesToObj(binReader.ReadBytes(4), typeof(UInt32), 0);
                        binReader.BaseStream.Position = 0;
                        if (extdatalen + 4 < binReader.BaseStream.Length) {
                            // pobranie danych rozszerzonych
                            Byte[] extdata1 = binReader.ReadBytes((Int32)extdatalen);
                            UInt32 extcrc = (UInt32)Memory.Common.BytesToObj(binReader.ReadBytes(4), typeof(UInt32), 0);
                            var crc32 = new Logic.Security.Crc32(extdata1);
                            // sprawdzenie obecności nagłówka danych rozszerzonych
                            if (crc32.Value == extcrc) {
                                String Version = null;
                                String strType = null;
                                String SN = null;
                                String FVersion = null;
                                // odczyt danych rozszerzonych
                                String tempStringBuilder = "";
                                Int32 i = 4;
                                for (; i < extdata1.Length; i++) {
                                    if (extdata1[i] == 0) {
                                        if (Version == null)
                                            Version = tempStringBuilder;
                                        else if (strType == null)
                                            strType = tempStringBuilder;
                                        else if (SN == null)
                                            SN = tempStringBuilder;
                                        else {
                                            FVersion = tempStringBuilder;
                                            break;
                                        }
                                        tempStringBuilder = "";
                                    }
                                    else {
                                        tempStringBuilder += System.Text.Encoding.ASCII.GetString(extdata1, i, 1);
                                    }
                                }
                                // odczyt danych kont użytkowników
                                if (i < extdata1.Length - 6) {
                                    UInt32 iUsersLen = (UInt32)Memory.Common.BytesToObj(extdata1, typeof(UInt32), i + 1);
                                    // The same bound as the main reader: the users block must end
                                    // before the header end.
                                    if (i + 1 + 4 + iUsersLen < extdata1.Length) {
                                        extdata = new Byte[iUsersLen];
                                        // Users data is copied as stored. This method does no
                                        // descrambling.
                                        System.Array.Copy(extdata1, i + 4 + 1, extdata, 0, iUsersLen);
                                    }
                                }
                                // wykrycie typu pliku
                                realType = ProgramatorLX.Common.ENDeviceTypeConverter.ToDeviceType(strType);

                                // When a header is valid, its type has just replaced the realType
                                // argument, so the caller's type applies only to files without a
                                // header.
                                sn = SN;
                                firmware = FVersion;
                            }
                            else {
                                // brak danych rozszerzonych
                                binReader.BaseStream.Position = 0;
                            }
                        }
                        else {
                            // brak danych rozszerzonych
                            binReader.BaseStream.Position = 0;
                        }
                    }

                    // The device is created for realType, whether it came from the argument or the
                    // header.
                    device = Device.CreateDevice(realType, settings);

                    readMemoryArray = ReadAllBytes(binReader);
                    if (readMemoryArray.Length > 0) {
                        var decodedReadMemoryArray = new Byte[readMemoryArray.Length];
                        System.Array.Copy(readMemoryArray, decodedReadMemoryArray,
                            decodedReadMemoryArray.Length > readMemoryArray.Length
                                ? readMemoryArray.Length
                                : decodedReadMemoryArray.Length);
                        if (bEncoded) {
                            try {
                                decodedReadMemoryArray =
                                    Decrypt(decodedReadMemoryArray, _ciperPassPhrase, _ciperSaltValue, _ciperHashAlgorithm,
                                            _ciperPasswordIterations, _ciperInitVector, _ciperKeySize);
                                // Blanks are loaded with CRC checking on, so a damaged blank gives
                                // FILE_INVALID.
                                device.SetMap(decodedReadMemoryArray, bOnlyBlock3, false);
                            } catch (Exception) {
                                error = LocalResource.FILE_INVALID.Replace("{0}", strFile);
                                device = null;
                            }
                        }
                        else {
                            try {
                                device.SetMap(decodedReadMemoryArray, bOnlyBlock3,false);
                            } catch (Exception) {
                                error = LocalResource.FILE_INVALID.Replace("{0}", strFile);
                                device = null;
                            }
                        }

                        if (device != null) {
                            // detekcja ze o ile był plik cpx to jest to cpx
                            device.checkDeviceTypeSetOnlyInfo();

                            // The device's own check records only information. The requested type
                            // is then set directly, so a blank is never turned into a different
                            // type.
                            device.setDeviceType(realType);

                            if (realType == Logic.Device.DeviceType.NONE) {
                                error = LocalResource.FILE_INVALID.Replace("{0}", strFile);
                                device = null;
                            }
                        }
                    }
                    else {
                        error = LocalResource.FILE_INVALID.Replace("{0}", strFile);
                        device = null;
                    }
                }
                finally {
                    binReader.Close();
                    fs.Close();
                }
                
            }
            catch (Exception err) {
                // Open or read failures are shown to the user. Any device is dropped, since device
                // is null until creation succeeds, and null is returned.
                ShowFileAccesException(err, strFile, true);
            }

            if (device != null) {
                // Here the choice between a users collection and parseExtraData depends on
                // DeviceHas.Users, not on IsCpx.
                if (Logic.Device.DeviceHas.Users(device.getDeviceType()))
                    device.Users = new Logic.Device.Users.UsersCollection(extdata, device.getDeviceType());
                else
                    device.parseExtraData(extdata, 0, 0, true);
            }

            return device;
        }

        /// <summary>
        /// Encrypts with Rijndael in CBC mode, using a key derived from the pass phrase and salt.
        /// It is used for map files and must match Decrypt's settings.
        /// </summary>
        public static Byte[] Encrypt(Byte[] plainTextBytes, String passPhrase, String saltValue, String hashAlgorithm,
            Int32 passwordIterations, String initVector, Int32 keySize)
        {
            Byte[] initVectorBytes;
            Byte[] saltValueBytes;
            Byte[] keyBytes;
            Byte[] encryptedTextBytes;
            MemoryStream memoryStream;
            CryptoStream cryptoStream;
            PasswordDeriveBytes password;
            RijndaelManaged symmetricKey;
            ICryptoTransform encryptor;

            initVectorBytes = System.Text.Encoding.ASCII.GetBytes(initVector);
            saltValueBytes = System.Text.Encoding.ASCII.GetBytes(saltValue);
            // PasswordDeriveBytes stretches the pass phrase with the given hash and iteration
            // count. keySize is in bits, so 256 gives a 32-byte key. The initVector string's ASCII
            // bytes must match the 16-byte default block size, or CreateEncryptor throws.
            password = new PasswordDeriveBytes(passPhrase, saltValueBytes, hashAlgorithm, passwordIterations);
            keyBytes = password.GetBytes(keySize / 8);
            symmetricKey = new RijndaelManaged();
            // Padding stays at RijndaelManaged's default, PKCS7, so the output is rounded up to
            // whole 16-byte blocks.
            symmetricKey.Mode = CipherMode.CBC;
            encryptor = symmetricKey.CreateEncryptor(keyBytes, initVectorBytes);

            memoryStream = new MemoryStream();
            cryptoStream = new CryptoStream(memoryStream,
                encryptor,
                CryptoStreamMode.Write);
            cryptoStream.Write(plainTextBytes, 0, plainTextBytes.Length);
            // FlushFinalBlock writes the last padded block. Without it the output would be missing
            // its final block.
            cryptoStream.FlushFinalBlock();

            encryptedTextBytes = memoryStream.ToArray();
            memoryStream.Close();
            cryptoStream.Close();

            return encryptedTextBytes;
        }

        /// <summary>
        /// Inverse of Encrypt with the same key derivation. The result has the same length as the
        /// ciphertext.
        /// </summary>
        public static Byte[] Decrypt(Byte[] cipherTextBytes, String passPhrase, String saltValue, String hashAlgorithm,
            Int32 passwordIterations, String initVector, Int32 keySize)
        {
            Byte[] initVectorBytes;
            Byte[] saltValueBytes;
            Byte[] keyBytes;
            MemoryStream memoryStream;
            CryptoStream cryptoStream;
            PasswordDeriveBytes password;
            RijndaelManaged symmetricKey;
            ICryptoTransform decryptor;
            Byte[] plainTextBytes;

            initVectorBytes = System.Text.Encoding.ASCII.GetBytes(initVector);
            saltValueBytes = System.Text.Encoding.ASCII.GetBytes(saltValue);
            password = new PasswordDeriveBytes(passPhrase, saltValueBytes, hashAlgorithm, passwordIterations);
            keyBytes = password.GetBytes(keySize / 8);
            symmetricKey = new RijndaelManaged();
            // With padding turned off, the padding bytes Encrypt added stay at the end of the
            // result instead of being stripped, and no padding check can fail.
            symmetricKey.Padding = PaddingMode.None;
            symmetricKey.Mode = CipherMode.CBC;
            decryptor = symmetricKey.CreateDecryptor(keyBytes, initVectorBytes);

            memoryStream = new MemoryStream(cipherTextBytes);
            cryptoStream = new CryptoStream(memoryStream,
                decryptor,
                CryptoStreamMode.Read);
            plainTextBytes = new Byte[cipherTextBytes.Length];
            // A single Read fills a buffer the size of the ciphertext, which is the plaintext
            // length when padding is off.
            cryptoStream.Read(plainTextBytes, 0, plainTextBytes.Length);
            memoryStream.Close();
            cryptoStream.Close();

            return plainTextBytes;
        }

        # region Textbox text format

        /// <summary>
        /// Keeps only A-Z, a-z, 0-9, '_' and '.', so "a b-c_1" becomes "abc_1". Scanning from the
        /// end means Remove never shifts characters that have not been checked yet. The caret index
        /// is restored afterwards.
        /// </summary>
        public static void TextFormatASCIWithUnder(ref TextBox textbox)
        {
            int selectionStart = textbox.SelectionStart;
            String invalidS = textbox.Text;
            for (int i = invalidS.Length - 1; i > -1; i--) {
                int c = (int)invalidS[i];
                if (!((c > 64 && c < 91) || c == '_' || c == '.' || (c > 96 && c < 123) || (c > 47 && c < 58)))
                    invalidS = invalidS.Remove(i, 1);
            }

            textbox.Text = invalidS;
            textbox.SelectionStart = selectionStart;
        }

        /// <summary>
        /// Same filter for host names: letters, digits, '.' and '-'. So "my_host.local" becomes
        /// "myhost.local".
        /// </summary>
        public static void TextFormatHostIP(ref TextBox textbox)
        {
            int selectionStart = textbox.SelectionStart;
            String invalidS = textbox.Text;
            for (int i = invalidS.Length - 1; i > -1; i--) {
                int c = (int)invalidS[i];
                if (!((c > 64 && c < 91) || c == '.' || c == '-' || (c > 96 && c < 123) || (c > 47 && c < 58)))
                    invalidS = invalidS.Remove(i, 1);
            }

            textbox.Text = invalidS;
            textbox.SelectionStart = selectionStart;
        }

        /// <summary>
        /// Letters, digits, space and '.' are kept. Other punctuation is removed.
        /// </summary>
        public static void TextFormatTextASCIWithSpace(ref TextBox textbox)
        {
            int selectionStart = textbox.SelectionStart;
            String invalidS = textbox.Text;
            for (int i = invalidS.Length - 1; i > -1; i--) {
                int c = invalidS[i];
                if (!((c > 64 && c < 91) || c == ' ' || c == '.' || (c > 96 && c < 123) || (c > 47 && c < 58)))
                    invalidS = invalidS.Remove(i, 1);
            }

            textbox.Text = invalidS;
            textbox.SelectionStart = selectionStart;
        }

        /// <summary>
        /// Keeps codes 32 to 125, which drops control characters and also '~' (126).
        /// </summary>
        public static void TextFormatASCI(ref TextBox textbox)
        {
            int selectionStart = textbox.SelectionStart;
            String invalidS = textbox.Text;
            for (int i = invalidS.Length - 1; i > -1; i--) {
                int c = (int)invalidS[i];
                if (!(c > 31 && c < 126))
                    invalidS = invalidS.Remove(i, 1);
            }

            textbox.Text = invalidS;
            textbox.SelectionStart = selectionStart;
        }

        /// <summary>
        /// Same filter, then cuts the text to iMaxSize characters. A negative limit leaves the box
        /// empty.
        /// </summary>
        public static void TextFormatASCI(ref TextBox textbox, int iMaxSize)
        {
            int _selection = textbox.SelectionStart;
            String invalidS = textbox.Text;
            for (int i = invalidS.Length - 1; i > -1; i--) {
                int c = (int)invalidS[i];
                if (!(c > 31 && c < 126))
                    invalidS = invalidS.Remove(i, 1);
            }
            
            if (invalidS.Length > iMaxSize)
                invalidS = invalidS.Substring(0, iMaxSize < 0 ? 0 : iMaxSize);

            textbox.Text = invalidS;
            textbox.SelectionStart = _selection;
        }

        /// <summary>
        /// A null input gives null. A negative iMaxSize gives an empty string, since any length is
        /// greater than it.
        /// </summary>
        public static String TextFormatASCI(String strWartosc, int iMaxSize)
        {
            if (strWartosc == null) return null;

            for (int i = strWartosc.Length - 1; i > -1; i--) {
                int c = (int)strWartosc[i];
                if (!(c > 31 && c < 126))
                    strWartosc = strWartosc.Remove(i, 1);
            }

            if (strWartosc.Length > iMaxSize)
                strWartosc = strWartosc.Substring(0, iMaxSize < 0 ? 0 : iMaxSize);

            return strWartosc;
        }

        /// <summary>
        /// Keeps digits and '+', and then removes every '+' except at index 0, so "+48 (12) 3+4"
        /// becomes "+481234". The text is trimmed first.
        /// </summary>
        public static void TextFormatPhone(ref TextBox textbox)
        {
            int selectionStart = textbox.SelectionStart;
            String invalidS = textbox.Text.Trim();
            for (int i = invalidS.Length - 1; i > -1; i--) {
                int c = (int)invalidS[i];
                if (!((c > 47 && c < 58) || c == '+'))
                    invalidS = invalidS.Remove(i, 1);
            }
            for (int i = invalidS.Length - 1; i > 0; i--) {
                if (invalidS[i].Equals('+'))
                    invalidS = invalidS.Remove(i, 1);
            }

            textbox.Text = invalidS;
            textbox.SelectionStart = selectionStart;
        }

        /// <summary>
        /// Same phone cleaning for the editable text of a combo box.
        /// </summary>
        public static void TextFormatPhone(ref ComboBox cbo)
        {
            int selectionStart = cbo.SelectionStart;
            String invalidS = cbo.Text.Trim();
            for (int i = invalidS.Length - 1; i > -1; i--) {
                int c = (int)invalidS[i];
                if (!((c > 47 && c < 58) || c == '+'))
                    invalidS = invalidS.Remove(i, 1);
            }
            for (int i = invalidS.Length - 1; i > 0; i--) {
                if (invalidS[i].Equals('+'))
                    invalidS = invalidS.Remove(i, 1);
            }

            cbo.Text = invalidS;
            cbo.SelectionStart = selectionStart;
        }

        /// <summary>
        /// Cleans a grid cell's stored value. Null cells are left alone.
        /// </summary>
        public static void TextFormatPhone(DataGridView dgv, DataGridViewCellEventArgs e)
        {
            if (dgv.Rows[e.RowIndex].Cells[e.ColumnIndex].Value != null)
                dgv.Rows[e.RowIndex].Cells[e.ColumnIndex].Value =
                    DoTextFormatPhone(dgv.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString());
        }

        /// <summary>
        /// Uses the cell's formatted text instead of its value. Unlike the overload above, it does
        /// not check for null.
        /// </summary>
        public static void TextFormatPhoneFromFormattedValue(DataGridView dgv, DataGridViewCellEventArgs e)
        {
            dgv.Rows[e.RowIndex].Cells[e.ColumnIndex].Value =
                DoTextFormatPhone(dgv.Rows[e.RowIndex].Cells[e.ColumnIndex].FormattedValue.ToString());
        }

        public static String TextFormatPhone(String cellTextBox)
        {
            return DoTextFormatPhone(cellTextBox);
        }

        /// <summary>
        /// Shared phone cleaner. Besides the two passes above, a lone "+" left by them becomes
        /// empty, so a cell never holds just the prefix.
        /// </summary>
        static private String DoTextFormatPhone(String cellTextBox)
        {
            String textForFormat = cellTextBox.Trim();
            for (int i = textForFormat.Length - 1; i > -1; i--) {
                int c = (int)textForFormat[i];
                if (!((c > 47 && c < 58) || c == '+'))
                    textForFormat = textForFormat.Remove(i, 1);
            }
            for (int i = textForFormat.Length - 1; i > 0; i--) {
                if (textForFormat[i].Equals('+'))
                    textForFormat = textForFormat.Remove(i, 1);
            }
            if (textForFormat.Length == 1 && textForFormat[0] == '+') {
                textForFormat = string.Empty;
            }
            return textForFormat;
        }

        /// <summary>
        /// Wired as an Enter handler to select all of the field's text. For NumericUpDown the
        /// length comes from the value's text, not from what is shown.
        /// </summary>
        public static void SelectText_Enter(object sender, EventArgs e)
        {
            if (sender is TextBox) {
                TextBox tb = (TextBox)sender;
                tb.SelectionStart = 0;
                tb.SelectionLength = tb.Text.Length;
            }
            else if (sender is NumericUpDown) {
                NumericUpDown nud = (NumericUpDown)sender;
                nud.Select(0, nud.Value.ToString().Length);
            }
        }
        /// <summary>
        /// Digits only, with leading zeros removed. More than five digits or a number above 65535
        /// becomes "65535", so "070000" gives "65535" and "000" gives "". The length test runs
        /// first, so int.Parse never sees an overlong string.
        /// </summary>
        public static void TextFormatPort(ref TextBox textbox)
        {
            int selectionStart = textbox.SelectionStart;
            String invalidS = textbox.Text.Trim();

            for (int i = invalidS.Length - 1; i > -1; i--) {
                int c = (int)invalidS[i];
                if (!(c > 47 && c < 58))
                    invalidS = invalidS.Remove(i, 1);
            }
            // Removes one leading '0' per pass until the first character is not zero or the string
            // is empty.
            for (; invalidS.Length > 0 && invalidS[0].Equals('0');) {
                if (invalidS[0].Equals('0'))
                    invalidS = invalidS.Remove(0, 1);
            }

            if (invalidS.Length > 0) {
                if (invalidS.Length > 5 || int.Parse(invalidS) > UInt16.MaxValue) // Max wpolrty 65535 
                    invalidS = "65535";
            }

            textbox.Text = invalidS;
            textbox.SelectionStart = selectionStart;
        }

        /// <summary>
        /// Digits only, with leading zeros removed and no upper limit, so "00 42" becomes "42".
        /// </summary>
        public static void TextFormatNumeric(ref TextBox textbox)
        {
            int selectionStart = textbox.SelectionStart;
            String invalidS = textbox.Text.Trim();
            for (int i = invalidS.Length - 1; i > -1; i--) {
                int c = (int)invalidS[i];
                if (!(c > 47 && c < 58))
                    invalidS = invalidS.Remove(i, 1);
            }
            for (; invalidS.Length > 0 && invalidS[0].Equals('0');) {
                if (invalidS[0].Equals('0'))
                    invalidS = invalidS.Remove(0, 1);
            }

            textbox.Text = invalidS;
            textbox.SelectionStart = selectionStart;
        }

        /// <summary>
        /// Digits only, and leading zeros are kept, so "007" stays "007".
        /// </summary>
        public static void TextFormatNumericWithLeadingZeroes(ref TextBox textbox)
        {
            int selectionStart = textbox.SelectionStart;
            String invalidS = textbox.Text.Trim();
            for (int i = invalidS.Length - 1; i > -1; i--) {
                int c = (int)invalidS[i];
                if (!(c > 47 && c < 58))
                    invalidS = invalidS.Remove(i, 1);
            }

            textbox.Text = invalidS;
            textbox.SelectionStart = selectionStart;
        }

        /// <summary>
        /// Keeps hex digits in either case, so "0x1fG" becomes "01f" (the 'x' and 'G' are dropped).
        /// </summary>
        public static void TextFormatHex(ref TextBox textbox)
        {
            int selectionStart = textbox.SelectionStart;
            String invalidS = textbox.Text.Trim();
            for (int i = invalidS.Length - 1; i > -1; i--) {
                int c = (int)invalidS[i];
                if (!((c > 47 && c < 58) || (c > 64 && c < 71) || (c > 96 && c < 103)))
                    invalidS = invalidS.Remove(i, 1);
            }

            textbox.Text = invalidS;
            textbox.SelectionStart = selectionStart;
        }

        /// <summary>
        /// Keeps hex digits and uppercases a-f by subtracting 32, so "1f-a" becomes "1FA". It
        /// builds forward instead of removing in place.
        /// </summary>
        public static void TextFormatHexUpper(ref TextBox textbox)
        {
            int selectionStart = textbox.SelectionStart;
            StringBuilder builder = new StringBuilder();
            String invalidS = textbox.Text.Trim();
            for (int i = 0; i < invalidS.Length; ++i) {
                int c = (int)invalidS[i];
                if ((c > 47 && c < 58) || (c > 64 && c < 71) || (c > 96 && c < 103)) {
                    if ((c > 96 && c < 103)) c -= 32;
                    builder.Append((char)c);
                }
            }

            textbox.Text = builder.ToString();
            textbox.SelectionStart = selectionStart;
        }

        /// <summary>
        /// Removes characters outside the digit, A-F, '*' and '#' comparison set, and then trims
        /// the result.
        /// </summary>
        public static String TextFormatDTMF(String strWartosc)
        {
            for (int i = strWartosc.Length - 1; i > -1; i--) {
                int c = (int)strWartosc[i];
                if (!((c > 47 && c < 58) || (c > 64 && c < 71) || c == '*' || c <= '#'))
                    strWartosc = strWartosc.Remove(i, 1);
            }

            return strWartosc.Trim();
        }

        /// <summary>
        /// Maps caller-ID digits to DTMF symbols: B→*, C→#, D→A, E→B, F→C. Every other character,
        /// including 'A', passes through unchanged.
        /// </summary>
        public static String ConvertCID2DTMF(String input)
        {
            StringBuilder sb = new StringBuilder();

            var v = input;
            for (int i = 0; i < v.Length; ++i) {
                char ch = v[i];
                switch (ch) {
                    case 'B':
                        sb.Append('*');
                        break;
                    case 'C':
                        sb.Append('#');
                        break;
                    case 'D':
                        sb.Append('A');
                        break;
                    case 'E':
                        sb.Append('B');
                        break;
                    case 'F':
                        sb.Append('C');
                        break;
                    default:
                        sb.Append(ch);
                        break;
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// Reverse mapping: *→B, #→C, A→D, B→E, C→F. It undoes ConvertCID2DTMF for those
        /// characters. A CID 'A' comes back as 'D', because it was never mapped on the way out.
        /// </summary>
        public static String ConvertDTMF2CID(String input)
        {
            StringBuilder sb = new StringBuilder();

            var v = input;
            for (int i = 0; i < v.Length; ++i) {
                char ch = v[i];
                switch (ch) {
                    case '*':
                        sb.Append('B');
                        break;
                    case '#':
                        sb.Append('C');
                        break;
                    case 'A':
                        sb.Append('D');
                        break;
                    case 'B':
                        sb.Append('E');
                        break;
                    case 'C':
                        sb.Append('F');
                        break;
                    default:
                        sb.Append(ch);
                        break;
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// Digits only, with leading zeros removed, and capped at max. With max 255, "0300" becomes
        /// "255". A number too large for int fails TryParse and is also replaced by max.
        /// </summary>
        public static void TextFormatNumericComboMaxValue(ComboBox combobox, int max)
        {
            int selectionStart = combobox.SelectionStart;
            String invalidS = combobox.Text.Trim();
            for (int i = invalidS.Length - 1; i > -1; i--) {
                int c = (int)invalidS[i];
                if (!(c > 47 && c < 58))
                    invalidS = invalidS.Remove(i, 1);
            }

            for (; invalidS.Length > 0 && invalidS[0].Equals('0');) {
                if (invalidS[0].Equals('0'))
                    invalidS = invalidS.Remove(0, 1);
            }

            if (invalidS.Length > 0) {
                int iVal;
                if (!int.TryParse(invalidS, out iVal) || iVal > max)
                    invalidS = max.ToString();
            }

            combobox.Text = invalidS;
            combobox.SelectionStart = selectionStart;
        }

        public static void TextFormatIP(TextBox textbox)
        {
            int selectionStart = textbox.SelectionStart;
            String invalidS = textbox.Text.Trim();
            for (int i = invalidS.Length - 1; i > -1; i--) {
                int c = (int)invalidS[i];
                if (!(c > 47 && c < 58) && c != '.')
                    invalidS = invalidS.Remove(i, 1);
            }

            String[] arrInvalidS = invalidS.Split('.');
            if (arrInvalidS != null) {
                invalidS = "";
                for (int i = 0; i < arrInvalidS.Length; ++i) {
                    String kawalek = arrInvalidS[i];

                    // At least one digit is kept, so "000" becomes "0", not empty.
                    for (; kawalek.Length > 1 && kawalek[0].Equals('0');) {
                        if (kawalek[0].Equals('0'))
                            kawalek = kawalek.Remove(0, 1);
                    }
                    for (; kawalek.Length > 3;)
                        kawalek = kawalek.Remove(kawalek.Length - 1, 1);
                    // The 223 cap applies to every octet, not only the first one.
                    if (kawalek.Length > 0 && int.Parse(kawalek) > 223) //  223  - ograniczenie odczytu poczatku zakresu adresow
                        kawalek = "223";
                    // Each octet gets a dot, and the loop stops after the fourth, dropping
                    // anything beyond it.
                    invalidS += kawalek + ".";
                    if (i > 2)
                        break;
                }

                // Only the final dot is removed. Typing "10." gives "10.." here, which comes back
                // as "10.", so the user can keep typing the next octet. Empty input ends as "".
                if (invalidS[invalidS.Length - 1].Equals('.'))
                    invalidS = invalidS.Remove(invalidS.Length - 1, 1);
            }

            textbox.Text = invalidS;
            textbox.SelectionStart = selectionStart;
        }

        /// <summary>
        /// Marks the label red when the box holds only whitespace.
        /// </summary>
        public static void CheckTextLengthAndSetColor(TextBox txt, Label lbl)
        {
            if (txt.Text.Trim().Length == 0)
                lbl.ForeColor = System.Drawing.Color.Red;
            else
                lbl.ForeColor = System.Drawing.Color.Black;
        }

        /// <summary>
        /// Marks the label red unless the trimmed text has exactly len characters.
        /// </summary>
        public static void CheckTextLengthAndSetColor(TextBox txt, Label lbl, int len)
        {
            if (txt.Text.Trim().Length != len)
                lbl.ForeColor = System.Drawing.Color.Red;
            else
                lbl.ForeColor = System.Drawing.Color.Black;
        }

        /// <summary>
        /// Saves two boxes into one array. The second box is written starting at the index where
        /// the first one stopped.
        /// </summary>
        public static int SaveHistory(ref TextBox txt1, ref TextBox txt2, ref String[] tablica)
        {
            return SaveHistory(ref txt2, ref tablica, SaveHistory(ref txt1, ref tablica));
        }

        public static int SaveHistory(ref TextBox txt, ref String[] tablica) {
            return SaveHistory(ref txt, ref tablica, 0);
        }

        /// <summary>
        /// Copies autocomplete entries into tablica at the same index, starting at start and
        /// stopping at CONST_MAX_HISTORY. Blank entries, and entries already present in the slots
        /// before the index, are skipped. The return value is the index after the last one visited,
        /// for the next call.
        /// </summary>
        public static int SaveHistory(ref TextBox txt, ref String[] tablica, int start)
        {
            if (tablica != null && txt != null) {
                String strTemp = "";
                int i = start;
                for (; i < txt.AutoCompleteCustomSource.Count && i < AppSettings.CONST_MAX_HISTORY; i++) {
                    strTemp = txt.AutoCompleteCustomSource[i];
                    if (TextIsNotNull(strTemp) && !TableContains(tablica, i, strTemp))
                        tablica[i] = strTemp;
                }
                return i;
            }
            return start;
        }

        /// <summary>
        /// Writes autocomplete entries into tablica at iStart. iStart wraps to 0 when it reaches
        /// the history limit or the array length. Entries already anywhere in the array are
        /// skipped.
        /// </summary>
        public static int AppendHistory(ref TextBox txt, ref String[] tablica, int start)
        {
            int iStart = start;
            if (tablica != null && txt != null) {
                String strTemp = "";
                for (int i = 0; i < txt.AutoCompleteCustomSource.Count; i++) {
                    strTemp = txt.AutoCompleteCustomSource[i];
                    if (iStart >= AppSettings.CONST_MAX_HISTORY || iStart >= tablica.Length)
                        iStart = 0; // powrot na poczatek stosu
                    if (TextIsNotNull(strTemp) && !TableContains(tablica, tablica.Length, strTemp))
                        tablica[iStart] = strTemp;
                }
            }
            return iStart;
        }

        /// <summary>
        /// Checks only the first end slots, bounded by the array length, and treats null slots as
        /// empty.
        /// </summary>
        private static bool TableContains(String[] tablica, int end, String str) {
            for (int i = 0; i < end && i < tablica.Length; ++i)
                if (tablica[i] != null && tablica[i].Equals(str))
                    return true;
            return false;
        }

        /// <summary>
        /// Fills tablica as a ring buffer from the combo items. The write index moves on for every
        /// item, blank or not, and wraps to 0 at the array length or the history limit. The return
        /// value is the next write position.
        /// </summary>
        public static int SaveHistory(ref ComboBox cbo, ref String[] tablica, int start = 0)
        {
            String strTemp = "";
            int iStart = start;
            if (iStart >= tablica.Length || iStart >= AppSettings.CONST_MAX_HISTORY)
                iStart = 0; // powrot na poczatek stosu
            for (int i = 0; i < cbo.Items.Count && i < AppSettings.CONST_MAX_HISTORY; i++) {
                strTemp = cbo.Items[i].ToString();
                if (TextIsNotNull(strTemp))
                    tablica[iStart] = strTemp;
                iStart++;
                if (iStart >= tablica.Length || iStart >= AppSettings.CONST_MAX_HISTORY)
                    iStart = 0; // powrot na poczatek stosu
            }

            return iStart;
        }

        public static Boolean TextIsNotNull(String strValue)
        {
            return !string.IsNullOrWhiteSpace(strValue);
        }

        /// <summary>
        /// Fills the autocomplete list and appends each trimmed entry plus "|" to Tag. The Tag is
        /// not cleared first, so calling this again adds to it. UpdateAutoCompleteSourceSource
        /// reads this pipe-separated list back.
        /// </summary>
        public static void AddHistory(ref TextBox txtBox, String[] strTable)
        {
            txtBox.AutoCompleteCustomSource.Clear();
            if (strTable != null) {
                for (int i = 0; i < strTable.Length; i++)
                    if (TextIsNotNull(strTable[i])) {
                        txtBox.AutoCompleteCustomSource.Add(strTable[i].Trim());
                        txtBox.Tag += strTable[i].Trim() + "|";
                    }
            }
        }

        /// <summary>
        /// Combo version: the items are cleared, but Tag keeps growing the same way. strTable must
        /// not be null here.
        /// </summary>
        public static void AddHistory(ref ComboBox cbo, String[] strTable)
        {
            cbo.Items.Clear();
            for (int i = 0; i < strTable.Length; i++)
                if (TextIsNotNull(strTable[i])) {
                    cbo.Items.Add(strTable[i].Trim());
                    cbo.Tag += strTable[i].Trim() + "|";
                }
        }

        public static void PopulateConnection(ProgramatorLX.Konfiguracja.Communication comm, string lastUsedName, ref ComboBox combo)
        {
            PopulateConnection(comm, lastUsedName, ref combo, true, true, true);
        }

        /// <summary>
        /// Adds each kind of connection with a bracketed prefix ("[RS232] ", "[MINI-PROG] ",
        /// "[MODEM] ", "[GPRS] "), which GetConnection and GetConnectionName parse later. RS232
        /// entries flagged MINIPROG get the MINI-PROG prefix.
        /// </summary>
        public static void PopulateConnection(ProgramatorLX.Konfiguracja.Communication comm, string lastUsedName, ref ComboBox combo,
            bool GPRS, bool RS232, bool modem)
        {
            combo.Items.Clear();
            if (RS232)
                for (int i = 0; i < comm.RS232.Count; i++)
                {
                    ProgramatorLX.Common.RS232 a = (ProgramatorLX.Common.RS232)comm.RS232[i];

                    if (!a.MINIPROG)
                        combo.Items.Add("[RS232] " + a.ConnectionName);
                    else
                        combo.Items.Add("[MINI-PROG] " + a.ConnectionName);
                }

            if (modem)
                for (int i = 0; i < comm.MODEM.Count; i++)
                {
                    ProgramatorLX.Common.RS232 a = (ProgramatorLX.Common.RS232)comm.MODEM[i];
                    combo.Items.Add("[MODEM] " + a.ConnectionName);
                }

            if (GPRS)
                for (int i = 0; i < comm.GPRS.Count; i++)
                {
                    ProgramatorLX.Common.GPRS a = (ProgramatorLX.Common.GPRS)comm.GPRS[i];
                    combo.Items.Add("[GPRS] " + a.ConnectionName);
                }

            // Selects the first item whose name after the prefix equals lastUsedName. Otherwise
            // the first item is selected, and nothing is selected when the list is empty.
            var index = 0;
            if(!string.IsNullOrEmpty(lastUsedName)) {
                for (var i = 0; i < combo.Items.Count; ++i) {
                    if(GetConnectionName(combo.GetItemText(combo.Items[i])) == lastUsedName) {
                        index = i;
                        break;
                    }
                }
            }

            if (combo.Items.Count > 0)
                combo.SelectedIndex = index;
        }

        /// <summary>
        /// Parses a "[TYPE] name" entry and returns its kind. The port or GPRS address is filled
        /// into the out values. An empty name, or a serial port not currently on the system, gives
        /// None, and the missing port also shows a warning. Any prefix other than RS232, MINI-PROG
        /// or MODEM is treated as GPRS.
        /// </summary>
        public static ConnType GetConnection(ref ProgramatorLX.Konfiguracja.Communication comm, String strConnectionName, out ProgramatorLX.Common.GPRS gprs, out ProgramatorLX.Common.RS232 rs)
        {
            rs = new ProgramatorLX.Common.RS232();
            gprs = new ProgramatorLX.Common.GPRS();

            if (strConnectionName.Trim().Length == 0) {
                return ConnType.None;
            }

            // The type is the text between the leading '[' and the first ']'. The name starts two
            // characters after ']', past the space. The string must have this form, or Substring
            // throws.
            String typepolaczenia = strConnectionName.Substring(1, strConnectionName.IndexOf(']') - 1);
            String nazwapolaczenia = strConnectionName.Substring(strConnectionName.IndexOf(']') + 2);

            if (typepolaczenia.Equals("RS232")) {
                for (int i = 0; i < comm.RS232.Count; i++) {
                    if (nazwapolaczenia == ((ProgramatorLX.Common.RS232)comm.RS232[i]).ConnectionName) {
                        rs.PortName = ((ProgramatorLX.Common.RS232)comm.RS232[i]).PortName;
                        if (IsComPort(rs.PortName)) {
                            break;
                        }
                        ShowWarningMessage(LocalResource.COMPortMissing + " " + rs.PortName, "Read");
                        return ConnType.None;
                    }
                }
                return ConnType.RS;
            }

            if (typepolaczenia.Equals("MINI-PROG")) {
                for (int i = 0; i < comm.RS232.Count; i++) {
                    if (nazwapolaczenia == ((ProgramatorLX.Common.RS232)comm.RS232[i]).ConnectionName) {
                        rs.PortName = ((ProgramatorLX.Common.RS232)comm.RS232[i]).PortName;
                        if (IsComPort(rs.PortName)) {
                            break;
                        }
                        ShowWarningMessage(LocalResource.COMPortMissing + " " + rs.PortName, "Read");
                        return ConnType.None;
                    }
                }
                return ConnType.MINIPROG;
            }

            if (typepolaczenia.Equals("MODEM")) {
                for (int i = 0; i < comm.MODEM.Count; i++) {
                    // For modems the out value is the configuration entry itself, not a copy, so
                    // its other settings are returned as well.
                    rs = (ProgramatorLX.Common.RS232)comm.MODEM[i];
                    if (nazwapolaczenia == rs.ConnectionName) {
                        rs.PortName = ((ProgramatorLX.Common.RS232)comm.MODEM[i]).PortName;
                        if (IsComPort(rs.PortName)) {
                            break;
                        }
                        ShowWarningMessage(LocalResource.COMPortMissing + " " + rs.PortName, "Read");
                        return ConnType.None;
                    }
                }
                return ConnType.Modem;
            }

            for (int i = 0; i < comm.GPRS.Count; i++) {
                if (nazwapolaczenia == ((ProgramatorLX.Common.GPRS)comm.GPRS[i]).ConnectionName) {
                    var gprsComm = ((ProgramatorLX.Common.GPRS)comm.GPRS[i]);
                    // Only the name, analyzer name, IP and port are copied into the fresh GPRS
                    // object.
                    gprs.ConnectionName = gprsComm.ConnectionName;
                    gprs.AnalyzerName = gprsComm.AnalyzerName;
                    gprs.IP = gprsComm.IP;
                    gprs.Port = gprsComm.Port;
                     break;
                }
            }
            return ConnType.GPRS;
        }
        /// <summary>
        /// Compares port names without regard to case against the cleaned list from GetComPorts.
        /// </summary>
        internal static bool IsComPort(string portName)
        {
            foreach (var existsPort in GetComPorts()) {
                if (existsPort.ToLower().Equals(portName.ToLower())) {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Some reported port names end in a stray non-digit character. When the last character is
        /// not a digit it is dropped, so "COM3x" becomes "COM3". Only one trailing character is
        /// removed.
        /// </summary>
        internal static List<string> GetComPorts()
        {
             var comPorts = new List<string>();
            foreach (string s in System.IO.Ports.SerialPort.GetPortNames()) {
                char last = s[s.Length - 1];
                int result;
                if (int.TryParse(last.ToString(), out result)) {
                    comPorts.Add(s);
                }
                else {
                    comPorts.Add(s.Remove(s.Length - 1));
                }
            }
            return comPorts;
        }

        /// <summary>
        /// Converts seconds to 10 ms ticks: 1.5 s gives 150. Any fraction of a tick is cut off by
        /// the cast.
        /// </summary>
        internal static UInt32 SecondToTenMiliSecond(Decimal dSeconds)
        {
            return (UInt32)(dSeconds * 100);
        }

        internal static Decimal TenMiliSecondToSecond(UInt32 iTenMiliSec)
        {
            return (Decimal)iTenMiliSec / 100;
        }
        /// <summary>
        /// 8,640,000 ticks of 10 ms make one day (24 × 3600 × 100).
        /// </summary>
        internal static Decimal TenMiliSecondToDays(UInt32 iTenMiliSec)
        {
            return (Decimal)iTenMiliSec / 8640000; ;
        }

        /// <summary>
        /// One minute is 6000 ticks of 10 ms, so 2 minutes give 12000.
        /// </summary>
        internal static UInt32 MinutesToTenMiliSecond(Decimal dMinutes)
        {
            return (UInt32)dMinutes * 6000;
        }

        /// <summary>
        /// One hour is 60 × 6000 = 360,000 ticks.
        /// </summary>
        internal static UInt32 HoursToTenMiliSecond(Decimal dHours)
        {
            return (UInt32)dHours * 60 * 6000;
        }

        /// <summary>
        /// One day is 60 × 24 × 6000 = 8,640,000 ticks.
        /// </summary>
        internal static UInt32 DaysToTenMiliSecond(Decimal dDays)
        {
            return (UInt32)dDays * 60 * 24 * 6000;
        }

        internal static Decimal TenMiliSecondToMinutes(UInt32 iTenMiliSec)
        {
            return (Decimal)iTenMiliSec / 6000;
        }

        internal static Decimal TenMiliSecondToHours(UInt32 iTenMiliSec)
        {
            return (Decimal)iTenMiliSec / 360000;
        }

        /// <summary>
        /// Divides a millisecond count by 10 to get ticks, so 250 gives 25.
        /// </summary>
        internal static UInt32 MilisecondsToTenMiliSecond(Decimal dMiliseconds)
        {
            return (UInt32)dMiliseconds / 10;
        }

        /// <summary>
        /// Despite the name, this overload divides its argument by 10 and returns a decimal.
        /// </summary>
        internal static Decimal MilisecondsToTenMiliSecond(UInt32 iTenMiliSec)
        {
            return (Decimal)iTenMiliSec / 10;
        }

        internal static UInt32 TenMiliSecondToMiliseconds(Decimal dMiliseconds)
        {
            return (UInt32)dMiliseconds * 10;
        }

        /// <summary>
        /// Ticks to milliseconds: 25 gives 250.
        /// </summary>
        internal static Decimal TenMiliSecondToMiliseconds(UInt32 iTenMiliSec)
        {
            return (Decimal)iTenMiliSec * 10;
        }

        /// <summary>
        /// Returns the index of an existing equal string, or appends it and returns the new index,
        /// so each text is stored once.
        /// </summary>
        internal static int InsertTextToArray(ref ArrayList arySMSMessage, String strText)
        {
            if (arySMSMessage.Contains(strText)) {
                return arySMSMessage.IndexOf(strText);
            }
            return arySMSMessage.Add(strText);
        }

        internal static int InsertTextToArray(List<String> arySMSMessage, String strText)
        {
            if (arySMSMessage.Contains(strText)) {
                return arySMSMessage.IndexOf(strText);
            }
            arySMSMessage.Add(strText);
            return arySMSMessage.Count - 1;
        }

        /// <summary>
        /// Every slot gets its own empty list, so callers can add without null checks.
        /// </summary>
        internal static List<Logic.Device.Memory.PhoneNumberWithTextPair>[] CreateArrayOfArrayList(int iNrOfArrayLists)
        {
            var arrayOfArrayList = new List<Logic.Device.Memory.PhoneNumberWithTextPair>[iNrOfArrayLists];
            for (int i = 0; i < arrayOfArrayList.Length; i++)
            {
                arrayOfArrayList[i] = new List<Logic.Device.Memory.PhoneNumberWithTextPair>();
            }
            return arrayOfArrayList;
        }

        public static DialogResult ShowWarningMessage(String strMessage, String strSource)
        {
            return MessageBox.Show(strMessage,
                strSource,
                MessageBoxButtons.OK,
                MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Security exceptions get a message without the exception text. Other errors include
        /// e.Message. isRead chooses the read or write texts and title.
        /// </summary>
        public static DialogResult ShowFileAccesException(Exception e, String filename, bool isRead) {
            if (e is System.Security.SecurityException)
                if (isRead)
                    return ShowWarningMessage(
                        LocalResource.FileAccessSecurityErrorRead.Replace("{0}", filename),
                        LocalResource.MSG_TITLE_READ);
                else
                    return ShowWarningMessage(
                        LocalResource.FileAccessSecurityErrorWrite.Replace("{0}", filename),
                        LocalResource.MSG_TITLE_WRITE);

            if (isRead)
                return ShowWarningMessage(LocalResource.FileAccessGeneralErrorRead.Replace("{0}", filename).Replace("{1}", e.Message),
                        LocalResource.MSG_TITLE_READ);
            return ShowWarningMessage(LocalResource.FileAccessGeneralErrorWrite.Replace("{0}", filename).Replace("{1}", e.Message),
                        LocalResource.MSG_TITLE_WRITE);
        }

        /// <summary>
        /// Returns the port name of the RS232 entry whose name follows "] " in the prefixed name,
        /// or "" when none matches. Modem entries are not searched.
        /// </summary>
        public static String getPortNameUsingConnectionName(AppSettings appSettings, String strConnectionName)
        {
            String returnStr = "";
            String nazwapolaczenia = strConnectionName.Substring(strConnectionName.IndexOf(']') + 2);
            for (int i = 0; i < appSettings.Connection.RS232.Count; i++) {
                if (nazwapolaczenia.Equals(((ProgramatorLX.Common.RS232)appSettings.Connection.RS232[i]).ConnectionName))
                {
                    returnStr = ((ProgramatorLX.Common.RS232)appSettings.Connection.RS232[i]).PortName;
                    break;
                }
            }
            
            return returnStr;
        }

        /// <summary>
        /// Returns everything after the first space. For "[GPRS] My link" that is "My link".
        /// Without a space the whole string comes back.
        /// </summary>
        public static string GetConnectionName(string nameWithPrefix) {
            var index = nameWithPrefix.IndexOf(' ') + 1;
            return nameWithPrefix.Substring(index);
        }

        /// <summary>
        /// Returns the MINIPROG flag of the matching RS232 entry, and false when none matches.
        /// </summary>
        public static bool isSerialPortOverBlueTooth(AppSettings appSettings, String strConnectionName)
        {
            bool returnValue = false;
            String nazwapolaczenia = strConnectionName.Substring(strConnectionName.IndexOf(']') + 2);
            for (int i = 0; i < appSettings.Connection.RS232.Count; i++)
            {
                if (nazwapolaczenia.Equals(((ProgramatorLX.Common.RS232)appSettings.Connection.RS232[i]).ConnectionName))
                {
                    returnValue = ((ProgramatorLX.Common.RS232)appSettings.Connection.RS232[i]).MINIPROG;
                    break;
                }
            }

            return returnValue;
        }
        public static bool ShowWarningMessageWithQuestion(String strMessage, String strSource)
        {
            return Question(strMessage, strSource, MessageBoxIcon.Warning);
        }
        
        /// <summary>
        /// Shows a modal dialog with the method name, source, message and stack trace of the
        /// exception.
        /// </summary>
        public static void ShowError(Exception e, String strMethod)
        {
            frmShowError sEB = new frmShowError();
            sEB.SetInfo("Method : "+ strMethod +"\r\nSource : " + e.Source + "\r\nMessage : \r\n" + e.Message + "\r\nTrace : " + e.StackTrace);
            sEB.ShowDialog();
        }

        public static DialogResult ShowInfoMessage(String strMessage, String strSource)
        {
            return MessageBox.Show(strMessage,
                strSource,
                MessageBoxButtons.OK,
                MessageBoxIcon.Information);
        }

        # endregion
        # region Firmware

        /// <summary>
        /// Z pliku otrzymuje tablicę bajtów
        /// </summary>
        /// <param name="_FirmwareFile">Plik do otwarcia</param>
        /// <returns>Tablica wczytanych bajtów</returns>
        public static Byte[] GetBytesArrayFromFile2(String _FirmwareFile)
        {
            // Reads a whole file into a buffer that starts at 32 KB and doubles when full. The
            // file and reader are closed on both return paths.
            FileStream filestream = File.Open(_FirmwareFile, FileMode.Open, FileAccess.Read);
            BinaryReader binReader = new BinaryReader(filestream);
            binReader.BaseStream.Position = 0;

            int arraySize = 32 << 10; //32768
            byte[] buffer = new byte[arraySize];
            int i = 0, c;
            while ((c = binReader.Read(buffer, i, buffer.Length - i)) > 0) {
                i += c;
                // A full buffer may hold exactly the whole file. One extra byte is read to tell,
                // and end of file returns the buffer as it is. For a 32,768-byte file no copy is
                // made.
                if (i == buffer.Length) { // buffer się skończył
                    int f = binReader.BaseStream.ReadByte();
                    if (f == -1) { // byl to interesujący nas rozmiar
                        binReader.Close();
                        filestream.Close();
                        return buffer;
                    }
                    // Otherwise the buffer doubles and the extra byte is stored. A 40,000-byte
                    // file fills 32,768, grows to 65,536, reaches 40,000, and is trimmed below.
                    arraySize = buffer.Length * 2;
                    var buffer2 = new Byte[arraySize];
                    System.Array.Copy(buffer, buffer2, buffer.Length);
                    buffer2[i] = (byte)f; // dopisanie ostatniego
                    buffer = buffer2;
                    ++i;
                }
            }

            // The result is trimmed to the bytes actually read.
            var lastbuffer = new Byte[i];
            System.Array.Copy(buffer, lastbuffer, i);

            // zwolnienie zasobów
            binReader.Close();
            filestream.Close();

            return lastbuffer;
        }

        /// <summary>
        /// Hex filter with a length cap. A negative iMaxSize empties the box.
        /// </summary>
        internal static void TextFormatHex(ref TextBox textbox, int iMaxSize)
        {
            int selectionStart = textbox.SelectionStart;
            String invalidS = textbox.Text;
            for (int i = invalidS.Length - 1; i > -1; i--) {
                int c = (int)invalidS[i];
                if (!((c > 47 && c < 58) || (c > 64 && c < 71) || (c > 96 && c < 103)))
                    invalidS = invalidS.Remove(i, 1);
            }

            if (invalidS.Length > iMaxSize)
                invalidS = invalidS.Substring(0, iMaxSize < 0 ? 0 : iMaxSize);

            textbox.Text = invalidS;
            textbox.SelectionStart = selectionStart;
        }

        internal static void ResetSMSTableOnlyOneElement(ref SMSRecord[] arrayList, int iIndex)
        {
            SMSRecord SMSr;
            // Only the slot at iIndex is cleared: Used is set false and the text emptied. An index
            // out of range changes nothing.
            if (iIndex > -1 && iIndex < arrayList.Length) {
                for (int i = 0; i < arrayList.Length; i++) {
                    if (i == iIndex) {
                        SMSr = arrayList[i];
                        SMSr.Used = false;
                        SMSr.Text = "";
                        arrayList[i] = SMSr;
                    }
                }
            }
        }

        # endregion
        # region Events

        /// <summary>
        /// Returns 0 when size bytes of haystack from offset equal the start of needle, and -1 at
        /// the first difference. There are no bounds checks, so offset + size must not pass the end
        /// of haystack.
        /// </summary>
        internal static int MemCmp(Byte[] haystack, int offset, Byte[] needle, int size)
        {
            for (int i = offset; i < (offset + size); i++) {
                if (haystack[i] != needle[i - offset])
                    return -1;
            }
            return 0;
        }

        # region DropDownWidth
        /// <summary>
        /// Returns the preferred width of the widest item in the list.
        /// </summary>
        public static int DropDownWidth(ComboBox myCombo)
        {
            // A temporary label measures each item's text, and the widest PreferredWidth is
            // returned. It is 0 for an empty list.
            int maxWidth = 0, temp = 0;
            Label label1 = new Label();

            foreach (var t in myCombo.Items) {
                label1.Text = t.ToString();
                temp = label1.PreferredWidth;
                if (temp > maxWidth)
                    maxWidth = temp;
            }
            label1.Dispose();
            return maxWidth;
        }

        #endregion

        /// <summary>
        /// Returns the first index where the whole needle matches, or -1. The last start position
        /// tried is haystack length minus needle length minus size, so a larger size leaves out
        /// more of the tail.
        /// </summary>
        internal static int memstr(Byte[] haystack, Byte[] needle, int size)
        {
            var needleLen = needle.Length;
            var haystackLen = haystack.Length;

            for (int i = 0; i <= (haystackLen - needleLen) - size; i++) {
                // quick check to see if each char matches
                if (Functions.MemCmp(haystack, i, needle, needleLen) == 0)
                    return i;
            }
            return -1;
        }

        /// <summary>
        /// Finds the entry of event_info items whose on and off types and IDs all match.
        /// Trace.Assert reports a miss, and then an exception is thrown, so callers never get -1.
        /// </summary>
        public static int ZnajdzIndexWEVTConvTable(ArrayList evtConvTable, Devices.Events.LXEventType type_on, int evt_id_on,
            Devices.Events.LXEventType type_off, int evt_id_off)
        {
            var iRet = -1;
            for (int i = 0; i < evtConvTable.Count; i++) {
                Memory.event_info strucEvtInfo = (Memory.event_info)evtConvTable[i];
                if (strucEvtInfo.type_on == type_on && strucEvtInfo.type_off == type_off && strucEvtInfo.evt_id_on == evt_id_on && strucEvtInfo.evt_id_off == evt_id_off) {
                    iRet = i;
                    break;
                }
            }

            var value = String.Format("Not found in array, evt_id_on={0}, evt_id_off={1}",
                evt_id_on.ToString(), evt_id_off.ToString());

            System.Diagnostics.Trace.Assert(iRet >= 0, value);
            
            if (iRet < 0) {
                throw new Exception(value);
            }
            return iRet;
        }

        /// <summary>
        /// Same search, matching only the on and off event IDs and ignoring the types.
        /// </summary>
        public static int ZnajdzIndexWEVTConvTable(ArrayList evtConvTable, int evt_id_on, int evt_id_off)
        {
            var iRet = -1;
            for (int i = 0; i < evtConvTable.Count; i++) {
                Memory.event_info strucEvtInfo = (Memory.event_info)evtConvTable[i];
                if (strucEvtInfo.evt_id_on == evt_id_on && strucEvtInfo.evt_id_off == evt_id_off) {
                    iRet = i;
                    break;
                }
            }

            var value = String.Format("Not found in array, evt_id_on={0}, evt_id_off={1}",
                evt_id_on.ToString(), evt_id_off.ToString());

            System.Diagnostics.Trace.Assert(iRet >= 0, value);

            if (iRet < 0) {
                throw new Exception(value);
            }
            return iRet;
        }


        /// <summary>
        /// Formats the low three bytes as major.minor.build: 0x010203 gives "1.2.3". The top byte
        /// is ignored.
        /// </summary>
        public static string GetFirmware(uint iFirmware)
        {
            return ((iFirmware & 0xFF0000) >> 16)+ "." + ((iFirmware & 0xFF00) >> 8) + "." + (iFirmware & 0xFF);
        }

        # endregion

        # region PartitionShortName

        /// <summary>
        /// Partition 3 gives "P3".
        /// </summary>
        public static string GetPartiitonShortName(int number) {
            return "P"+number;
        }
        #endregion
        
        # region MierzonaXDAWNOprzedniWPOCZ

        /// <summary>
        /// For each item, reads the property named by ValueMember through reflection and compares
        /// its text with value. Returns the first match, or -1. Items without that property are
        /// skipped.
        /// </summary>
        public static int GetIndexByValue(this ComboBox cbo, string value)
        {
            int index = -1;
            for(int i=0; i < cbo.Items.Count;++i){
                var prop = cbo.Items[i].GetType().GetProperty(cbo.ValueMember);
                if(prop != null && prop.GetValue(cbo.Items[i],null).ToString() == value){
                    index = i;
                    break;
                }
            }
            return index;
        }

        /// <summary>
        /// Selects the match. When nothing matches, the selection is left as it was and -1 is
        /// returned.
        /// </summary>
        public static int SelectValue(this ComboBox cbo, string value)
        {
            var index = cbo.GetIndexByValue(value);
            if (index > -1)
            {
                cbo.SelectedIndex = index;
            }
            return index;
        }

        /// <summary>
        /// Shows the yes/no form modally and returns what its DialogResult method reports after it
        /// closes.
        /// </summary>
        public static bool Question(string question, string title, MessageBoxIcon icon = MessageBoxIcon.Question)
        {
            frmYesNo dialog = new frmYesNo();
            dialog.InitForm(question, title, icon, null, null);
            dialog.ShowDialog();
            return dialog.DialogResult();
        }

        #endregion
        /// <summary>
        /// Looks up the text for the current UI culture, then falls back to en-GB. Missing text
        /// gives "" rather than null.
        /// </summary>
        public static String GetLabel(string code) {
            var culture = System.Threading.Thread.CurrentThread.CurrentUICulture;
            String resource = LocalResource.ResourceManager.GetString(code, culture);
            if(String.IsNullOrEmpty(resource) && culture.ToString() != "en-GB") {
                culture = new System.Globalization.CultureInfo("EN-GB");
                resource = LocalResource.ResourceManager.GetString(code, culture);
            }

            return String.IsNullOrEmpty(resource) ? "" : resource;
        }

        /// <summary>
        /// False for a null param or an empty value. Otherwise compares value with the stored
        /// string exactly.
        /// </summary>
        public static bool EqualsNotEmpty(string value, Str8Param param) {
            return param != null
                            && param.Get().Length > 0
                            && value.Equals(param.Get());
        }

        /// <summary>
        /// Turns a percentage inside one step into overall progress, with each step weighted by its
        /// size. For steps {20, 30, 50}, step 1 at 50%: 20*100/100 + 50*30/100 = 20 + 15 = 35. The
        /// division is integer division, value is clamped to 0-100, and step must be a valid index.
        /// </summary>
        public static int CalculateProgress(ICollection<int> steps, int step, int value) {
            var sum = steps.Sum();
            var progress = 0;
            for(var x=0;x < step; ++x) {
                progress += steps.ElementAt(x);
            }

            value = Math.Min(100, Math.Max(0, value));
            return progress*100/sum + value * (steps.ElementAt(step))/sum;
        }

        /// <summary>
        /// Drop-down handler that widens the list to the widest item's rendered text plus a
        /// scrollbar width, so long entries are not cut off.
        /// </summary>
        public static void AdjustWidthComboBox_DropDown(object sender, EventArgs e) {
            if (sender is ComboBox == false)
                return;

            var senderComboBox = sender as ComboBox;
            int width = 0;
            int newWidth = 0;
            foreach (var s in ((ComboBox)sender).Items) { 
                newWidth = TextRenderer.MeasureText(senderComboBox.GetItemText(s), senderComboBox.Font).Width;
                if (newWidth > width) {
                    width = newWidth;
                }
            }
            senderComboBox.DropDownWidth = width + SystemInformation.VerticalScrollBarWidth;
        }

        /// <summary>
        /// Switches the border off and back on, with pending messages processed in between, so the
        /// style change is applied before the original style returns. The sender must be a
        /// TextBoxBase.
        /// </summary>
        public static void ControlRefreshBorder(object sender) {
            var control = sender as TextBoxBase;
            var borderStyle = control.BorderStyle;
            control.BorderStyle = BorderStyle.None;
            Application.DoEvents();
            control.BorderStyle = borderStyle;
        }

        /// <summary>
        /// An empty NumericUpDown text is replaced by its minimum.
        /// </summary>
        public static void SetMinimumIfEmpty(object sender) {
            var control = sender as NumericUpDown;
            if(control.Text.Length == 0) {
                control.Text = control.Minimum.ToString();
            }
        }
        /// <summary>
        /// Each language is named in its own language. Values not listed give "(?)".
        /// </summary>
        public static string LanguageLabel(ProgramatorLX.Common.Language language) {
            var result = "";
            switch(language) {
                case ProgramatorLX.Common.Language.Polish: result = "Polski";break;
                case ProgramatorLX.Common.Language.English: result = "English";break;
                case ProgramatorLX.Common.Language.Chinese: result = "中文"; break;
                case ProgramatorLX.Common.Language.Spanish: result = "Español"; break;
                case ProgramatorLX.Common.Language.Russian: result = "Русский"; break;
                case ProgramatorLX.Common.Language.Czech: result = "Český"; break;
                case ProgramatorLX.Common.Language.Italian: result = "Italiana"; break;
                case ProgramatorLX.Common.Language.Turkish: result = "Türk"; break;
                case ProgramatorLX.Common.Language.Portuguese: result = "Portuguesa"; break;
                case ProgramatorLX.Common.Language.Debug: result = "<debug>"; break;
                default: result = "(?)"; break;
            }
            return result;
        }

        /// <summary>
        /// Parses "line:hexSN" entries separated by commas, after trailing semicolons are removed.
        /// Entries without a colon are skipped. Known device types get their line number set.
        /// Unknown ones are added as the serializer returned them.
        /// </summary>
        public static List<Devices.Wireless.IWirelessDeviceInfo> DecodeWilessDeviceInfo(Memory.Device device,string RemoteDevicesInfo) {
            var deviceArray = new Devices.Wireless.WilessDeviceInfoOldRsSnapWithSnAndLine[Logic.Device.DeviceCapsFactory.GetDeviceCaps(device.getDeviceType()).RemoteDeviceCaps];
            List<Devices.Wireless.IWirelessDeviceInfo> result = new List<Devices.Wireless.IWirelessDeviceInfo>(0);
            var serializer = new global::Configurator.Devices.Wireless.WirelessDeviceInfoDetails.OldCpxWiLessDevicesSerializer();
            
            RemoteDevicesInfo = RemoteDevicesInfo.TrimEnd(new Char[] { ';' });
            var singleElements = RemoteDevicesInfo.Split(new Char[] { ',' });
            result = new List<Devices.Wireless.IWirelessDeviceInfo>(singleElements.Length);
            foreach(string deviceInfo in singleElements) {
                var splittedInfo = deviceInfo.Split(new Char[] { ':' });
                if (splittedInfo.Count() > 1){
                    var sn = global::ParsingExtensions.ParseHexToUInt32(splittedInfo[1]);
                    var wiLessDevice = serializer.FromSerialNumber(sn);
                    if (wiLessDevice is Devices.Wireless.IWiLessUnknown == false) {
                        var knowWiLessDevice = (Devices.Wireless.ISupportOldRsSnapWithSnAndLine)wiLessDevice;
                        knowWiLessDevice.LineNum = uint.Parse(splittedInfo[0]);
                        result.Add((Devices.Wireless.IWirelessDeviceInfo)knowWiLessDevice);
                    } else {
                        result.Add(wiLessDevice);
                    }
                    var id = Int32.Parse(splittedInfo[0]);
                }
            }
            return result;
        }

        /// <summary>
        /// True when both lists hold the same line-to-serial pairs in any order. Each list2 entry
        /// clears its matched line to 0, and at the end every line must be 0, so a line missing
        /// from list2 fails. Any entry without line support makes the result false.
        /// </summary>
        public static bool DeviceListCompare(List<Devices.Wireless.IWirelessDeviceInfo> list1, List<Devices.Wireless.IWirelessDeviceInfo> list2) {// < uint, uint> - <lineNum,SN>
            var convertedD1 = new Dictionary<uint, uint>();
            var compare = true;

            foreach (var d1 in list1) {
                var converted = d1 as Devices.Wireless.ISupportOldRsSnapWithSnAndLine;
                if (converted != null) {
                    // When list1 has a line twice, only its first serial is kept.
                    if (convertedD1.ContainsKey(converted.LineNum) == false)
                        convertedD1.Add(converted.LineNum, d1.Sn);
                } else {
                    compare = false;
                    break;
                }
            }

            if (compare == true) {
                foreach (var d2 in list2) {
                    var converted = d2 as Devices.Wireless.ISupportOldRsSnapWithSnAndLine;
                    if (converted != null) {
                        if (convertedD1.ContainsKey(converted.LineNum) == false) {
                            compare = false;
                            break;
                        }
                        if (convertedD1[converted.LineNum] == d2.Sn) {
                            convertedD1[converted.LineNum] = 0;
                        } else {
                            compare = false;
                            break;
                        }
                    } else {
                        compare = false;
                        break;
                    }
                }
                if (compare == true) {
                    compare = convertedD1.Values.All(c => c == 0);
                }
            }
            return compare;
        }

        /// <summary>
        /// When unchecked, shows how many of 63 characters remain, highlighted until the count
        /// reaches 0. When checked, the box is disabled and cleared.
        /// </summary>
        public static void CheckCryptoKeyCharsLeft(ref CheckBox chk, ref Label lbl, ref TextBox txtBox) {
            if (!chk.Checked) {
                txtBox.Enabled = true;
                var cCharsLeft = 63 - txtBox.Text.Length;
                lbl.Text = cCharsLeft.ToString();
                lbl.BackColor = cCharsLeft == 0 ? Color.Silver : Color.Salmon;
            } else {
                txtBox.Enabled = false;
                lbl.Text = "";
                lbl.BackColor = Color.Silver;
                txtBox.Text = "";
            }
        }
        public static void UpdateAutoCompleteSourceSource(object sender, EventArgs e) {
            var control = sender as TextBox;
                    // czyscimy
            if (control.Text.Trim().Length > 0 && control.AutoCompleteCustomSource.Contains(control.Text) == false) {
                control.AutoCompleteCustomSource.Clear();
                control.AutoCompleteCustomSource.Insert(0, control.Text);
                if (control.Tag != null) {
                    var elements = control.Tag.ToString().Split(new Char[] { '|' });
                    control.Tag = control.Text + "|";
                    // Tag ends with "|", so Split gives a trailing empty element, and stopping at
                    // c-1 skips it. With Tag "a|b|" and text "c", the list becomes b, a, c and Tag
                    // becomes "c|a|b|".
                    for (int i = 0, c = Math.Min(elements.Length, AppSettings.CONST_MAX_HISTORY); i < c-1; ++i) {
                        control.AutoCompleteCustomSource.Insert(0,elements[i]);
                        control.Tag += elements[i] + "|";
                    }
                } else
                    control.Tag = control.Text + "|";
            }
        }
        /// <summary>
        /// The checkbox is changed only when the device reports the parameter. Otherwise it keeps
        /// its state.
        /// </summary>
        public static void GetBitParam(Memory.Device device, Param param, ref CheckBox chk) {
            var result = false;
            if(device.GetParam(param, ref result)) {
                chk.Checked = result;
            }
        }

        /// <summary>
        /// Clamps into the control's range before assigning, because Value throws outside Minimum
        /// and Maximum.
        /// </summary>
        public static void SafeSetNumericUpDown(NumericUpDown nu, decimal value) {
            if (value > nu.Maximum)
                value = nu.Maximum;
            else if(value < nu.Minimum)
                value = nu.Minimum;
            nu.Value = value;
        }

        public static void SafeSetTrackBar(TrackBar tb, int value) {
            if (value > tb.Maximum)
                value = tb.Maximum;
            else if (value < tb.Minimum)
                value = tb.Minimum;
            tb.Value = value;
        }
        /// <summary>
        /// An index past the end becomes 0. An index of -1 passes through and clears the selection.
        /// </summary>
        public static void SafeSetComboIndex(ComboBox cb, int index) {
            if (index >= cb.Items.Count)
                index = 0;
            cb.SelectedIndex = index;
        }
        /// <summary>
        /// Uses the current UI culture and returns null for a missing key, unlike GetLabel.
        /// </summary>
        public static string GetResource(string code) {
            return LocalResource.ResourceManager.GetString(code);
        }

        public static string GetResourceR(string code) {
            return global::Resources.Resource.ResourceManager.GetString(code);
        }

        /// <summary>
        /// Clears or sets the mask bits. With options 0x05 and mask 0x04, false gives 0x01. With
        /// mask 0x02, true gives 0x07.
        /// </summary>
        public static UInt32 SetOptionsBit(UInt32 options, Boolean setBit, UInt32 mask) {
            if(!setBit)
                return options & (~mask);
            return options | mask;
        }

        /// <summary>
        /// Clamps the model's Value into Min..Max and returns whether it was already inside. The
        /// indicator turns red only when the value was invalid and indicate is set.
        /// </summary>
        public static bool ValidateDateTimePicker(ref Logic.Common.TenMiliSeconds model, bool indicate,Control indicatorControl = null) {
            var valid = (model.Value >= model.Min) && (model.Value <= model.Max);
            if (indicatorControl != null) {
                indicatorControl.ForeColor = (!valid) && indicate ? Color.Red : Color.Black;
            }
            if (!valid) {
                if (model.Value < model.Min) {
                    model.Value = model.Min;
                }
                else if(model.Value > model.Max) {
                    model.Value = model.Max;
                }
            }
            return valid;

        }

        /// <summary>
        /// Changes only the case of the first character. Null or empty text comes back as it is.
        /// </summary>
        public static string FirstCase(bool upperCase,string text) {
            if(text == null || text.Length < 1) {
                return text;
            }
            var first = text.Substring(0,1);
            first = upperCase ? first.ToUpper() : first.ToLower();
            return first + text.Substring(1);
        }

        /// <summary>
        /// Removes the markers {0} to {3}, collapses runs of spaces and tabs, and trims. "Alarm {0}
        /// in  zone {1}" becomes "Alarm in zone".
        /// </summary>
        public static string StripMarks(string templateString) {
            var oneTemplateMarkPattern = new System.Text.RegularExpressions.Regex("{[0123]}");
            templateString = oneTemplateMarkPattern.Replace(templateString, "");
            var onlySingleSpacePattern = new System.Text.RegularExpressions.Regex(@"[\t ]+");
            templateString = onlySingleSpacePattern.Replace(templateString, " ");
            return templateString.Trim();
        }

        /// <summary>
        /// A value of 0 means disabled and is replaced by the default. The result is then clamped.
        /// Default 30, range 10-60: 0 gives 30 with enabled false, and 5 gives 10 with enabled
        /// true.
        /// </summary>
        public static uint SetModelDataWithinRange(ref bool enabled, uint value, uint minValue, uint defaultValue,uint maxValue) {
            enabled = value != 0;
            if (!enabled)
                value = defaultValue;
            if (value < minValue)
                value = minValue;
            else if (value > maxValue)
                value = maxValue;

            return value;
        }
        public static void SetUpDownValueAndRange(ref ProgramatorLX.Forms.Controls.NumericUpDownWRounding upDown, uint value, uint minValue,uint maxValue){
            if (value < minValue)
                value = minValue;
            else if (value > maxValue) 
                value = maxValue;
            // The range is set before Value, so a value valid only under the new range is not
            // rejected against the old one.
            upDown.Minimum = minValue;
            upDown.Maximum = maxValue;
            upDown.Value = value;
        }
        public static void SetUpDownValueAndRange(ref NumericUpDown upDown,uint value,uint minValue,uint maxValue) {
            if (value < minValue)
                value = minValue;
            else if(value > maxValue) 
                value = maxValue;
            // Same order here: the new Minimum and Maximum first, then the clamped value.
            upDown.Minimum = minValue;
            upDown.Maximum = maxValue;
            upDown.Value = value;
        }

        /// <summary>
        /// These settings are read by every Encrypt and Decrypt call on map files. Changing any of
        /// them makes files written earlier fail to decrypt.
        /// </summary>
        private static string _ciperPassPhrase = "PASSPHRASE_PLACEHOLDER";
        private static string _ciperSaltValue = "SALT_PLACEHOLDER";
        private static string _ciperHashAlgorithm = "MD5";
        private static int _ciperPasswordIterations = 2;
        private static string _ciperInitVector = "IV_PLACEHOLDER16";
        private static int _ciperKeySize = 256;

        /// <summary>
        /// Connection kind returned by GetConnection. None covers an empty name and a missing COM
        /// port.
        /// </summary>
        public enum ConnType
        {
            None = 0,
            RS = 1,
            GPRS = 2,
            Modem = 3,
            MINIPROG = 4,
        }

        /// <summary>
        /// Status sent along with progress messages.
        /// </summary>
        public enum StatusType
        {
            NONE = 0,
            SUCCESS = 1,
            FAIL = 2,
        }
    }
}
