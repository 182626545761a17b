/*
 * Holds a device's configuration map and the extra data that travels with it. The abstract Device
 * picks a parameter-count table from the device type and builds one Memory object from it. Most of
 * its methods hand work to that Memory, including calls that take the newer Configurator.Logic
 * parameter types, which it converts first. It packs SMS extension names or CPX users into an
 * extra-data block and reads that block back, checking a guard word and a CRC32. When the type is
 * still NONE after a map has been loaded, it can work the model out from which parameters the map
 * contains. AGDevice adds accelerometer constants, mappings between stored values and WinForms
 * controls, and event options cached in static fields for each type.
 */
namespace Memory
{
    using ProgramatorLX.Common;
    using Configurator.Logic.Device;
    using Configurator.Logic.Device.Memory;
    using System;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Security.Cryptography;
    using System.Windows.Forms;


    /// <summary>
    /// Base for every model. Each instance owns one Memory map chosen by its constructor. The
    /// fields below add the geometry of the two flash blocks, the SMS extra data and its format
    /// flag, and the RFID flag.
    /// </summary>
    public abstract class Device
    {
        /// <summary>
        /// AGDevice returns the stored _devType here; other subclasses supply their own answer.
        /// </summary>
        public abstract ENDeviceType getDeclaredType();
        /// <summary>
        /// Written as the first four bytes of a block built by generateExtraData. parseExtraData
        /// compares the start of incoming data with it to tell such a block from older plain names
        /// data.
        /// </summary>
        private const int EXTRA_DATA_GUARD = 0x5a2332ea;
        /// <summary>
        /// The only piece id parseExtraDataInside acts on. Pieces with any other id are skipped by
        /// their length.
        /// </summary>
        private const short EXTRA_DATA_SMSEXT_NAMES_ID = 1;
        /// <summary>
        /// The parameter map. It is set once in the constructor's switch and replaced by the copy
        /// constructor; every GetParam, SetParam and map call goes through it.
        /// </summary>
        protected Memory _memory;
        protected ENDeviceType _devType;
        /// <summary>
        /// The defaults are consistent with each other: memorySize 15872 = secondBlockAddress 8192
        /// + blockSize 7680. The LX1NB branch and SetMemorySize recompute all three together so
        /// that this sum keeps holding.
        /// </summary>
        public uint memorySize = 15872;
        public uint blockSize = 7680;
        public uint secondBlockAddress = 8192;
        /// <summary>
        /// Holds the plain bytes: decoded when the map was encoded, decrypted when they came out of
        /// an internal record. _SMSDataType records which of the two formats they are in.
        /// </summary>
        private byte[] _SMSExtExtraData;
        private SMS_DATA_TYPE _SMSDataType;
        /// <summary>
        /// Only setRFIDDisabled changes this and only isRFIDDisabled reads it; nothing else in this
        /// class looks at it.
        /// </summary>
        private bool _hasRFIDDisabled;

        /// <summary>
        /// Sets the type first, then the geometry, then builds the map. The LX1NB geometry must be
        /// computed before the switch, because the LX1NB case passes blockSize to the Memory
        /// constructor.
        /// </summary>
        public Device(ENDeviceType devType)
        {
            _devType = devType;

            // The same caps object goes to every Memory built in the switch except the GD30v2 one,
            // which is obtained elsewhere.
            DeviceCaps devCaps = DeviceCapsFactory.GetDeviceCaps(devType);

            // LX1NB uses a 28160-byte block. The second block's address comes from
            // Memory.GetSecondAddr, and memorySize is that address plus the block size, the same
            // rule the field defaults follow.
            if (devType == ENDeviceType.LX1NB)
            {
                blockSize = 28160;
                secondBlockAddress = Memory.GetSecondAddr(EFLASH.FIRST_BLOCK_ADDR, blockSize);
                memorySize = secondBlockAddress + blockSize;
            }

            // Several types share a count table: EX20, PX200N and PX200NB use the Lx20 counts, and
            // the four ActiveTrack-family types use the ActiveTrack counts. NONE and any type not
            // listed fall to the default branch with the Lx10 counts.
            switch (devType)
            {
                case ENDeviceType.GD30:
                    _memory = new Memory(
                       GD30DeviceParamsCount.BYTE,
                       GD30DeviceParamsCount.WORD,
                       GD30DeviceParamsCount.DWORD,
                       GD30DeviceParamsCount.STR8,
                       GD30DeviceParamsCount.STR16,
                       GD30DeviceParamsCount.STR32,
                       GD30DeviceParamsCount.STR64,
                       GD30DeviceParamsCount.STR128,
                       GD30DeviceParamsCount.STR256,
                       GD30DeviceParamsCount.STR,
                       GD30DeviceParamsCount.DTA,
                       devCaps
                       );
                    break;

                case ENDeviceType.GD30v2:
                    // GD30v2 takes its map from GD30v2Device.getMemory instead of building one
                    // from a count table and the caps.
                    _memory = GD30v2Device.getMemory();
                    break;

                case ENDeviceType.CPX200N:
                case ENDeviceType.CPX200NB:
                    _memory = new Memory(
                        CPXDeviceParamsCount.BYTE,
                        CPXDeviceParamsCount.WORD,
                        CPXDeviceParamsCount.DWORD,
                        CPXDeviceParamsCount.STR8,
                        CPXDeviceParamsCount.STR16,
                        CPXDeviceParamsCount.STR32,
                        CPXDeviceParamsCount.STR64,
                        CPXDeviceParamsCount.STR128,
                        CPXDeviceParamsCount.STR256,
                        CPXDeviceParamsCount.STR,
                        CPXDeviceParamsCount.DTA,
                        devCaps
                        );
                    break;

                case ENDeviceType.CPX200NW:
                case ENDeviceType.CPX200NWB:
                    _memory = new Memory(
                        CPXNWDeviceParamsCount.BYTE,
                        CPXNWDeviceParamsCount.WORD,
                        CPXNWDeviceParamsCount.DWORD,
                        CPXNWDeviceParamsCount.STR8,
                        CPXNWDeviceParamsCount.STR16,
                        CPXNWDeviceParamsCount.STR32,
                        CPXNWDeviceParamsCount.STR64,
                        CPXNWDeviceParamsCount.STR128,
                        CPXNWDeviceParamsCount.STR256,
                        CPXNWDeviceParamsCount.STR,
                        CPXNWDeviceParamsCount.DTA,
                        devCaps
                        );
                    break;

                case ENDeviceType.CPX220NWB:
                    _memory = new Memory(
                        CPX220NWBDeviceParamsCount.BYTE,
                        CPX220NWBDeviceParamsCount.WORD,
                        CPX220NWBDeviceParamsCount.DWORD,
                        CPX220NWBDeviceParamsCount.STR8,
                        CPX220NWBDeviceParamsCount.STR16,
                        CPX220NWBDeviceParamsCount.STR32,
                        CPX220NWBDeviceParamsCount.STR64,
                        CPX220NWBDeviceParamsCount.STR128,
                        CPX220NWBDeviceParamsCount.STR256,
                        CPX220NWBDeviceParamsCount.STR,
                        CPX220NWBDeviceParamsCount.DTA,
                        devCaps
                        );
                    break;

                case ENDeviceType.ActiveGuard:
                    _memory = new Memory(
                       ActiveGuardDeviceParamsCount.BYTE,
                       ActiveGuardDeviceParamsCount.WORD,
                       ActiveGuardDeviceParamsCount.DWORD,
                       ActiveGuardDeviceParamsCount.STR8,
                       ActiveGuardDeviceParamsCount.STR16,
                       ActiveGuardDeviceParamsCount.STR32,
                       ActiveGuardDeviceParamsCount.STR64,
                       ActiveGuardDeviceParamsCount.STR128,
                       ActiveGuardDeviceParamsCount.STR256,
                       ActiveGuardDeviceParamsCount.STR,
                       ActiveGuardDeviceParamsCount.DTA,
                       devCaps
                       );
                    break;

                case ENDeviceType.ActiveTrack:
                case ENDeviceType.FPX:
                case ENDeviceType.RPX:
                case ENDeviceType.ActiveTrack2:
                    _memory = new Memory(
                       ActiveTrackDeviceParamsCount.BYTE,
                       ActiveTrackDeviceParamsCount.WORD,
                       ActiveTrackDeviceParamsCount.DWORD,
                       ActiveTrackDeviceParamsCount.STR8,
                       ActiveTrackDeviceParamsCount.STR16,
                       ActiveTrackDeviceParamsCount.STR32,
                       ActiveTrackDeviceParamsCount.STR64,
                       ActiveTrackDeviceParamsCount.STR128,
                       ActiveTrackDeviceParamsCount.STR256,
                       ActiveTrackDeviceParamsCount.STR,
                       ActiveTrackDeviceParamsCount.DTA,
                       devCaps
                       );
                    break;

                case ENDeviceType.PX100D:
                    _memory = new Memory(
                        Px100DDeviceParamsCount.BYTE,
                        Px100DDeviceParamsCount.WORD,
                        Px100DDeviceParamsCount.DWORD,
                        Px100DDeviceParamsCount.STR8,
                        Px100DDeviceParamsCount.STR16,
                        Px100DDeviceParamsCount.STR32,
                        Px100DDeviceParamsCount.STR64,
                        Px100DDeviceParamsCount.STR128,
                        Px100DDeviceParamsCount.STR256,
                        Px100DDeviceParamsCount.STR,
                        Px100DDeviceParamsCount.DTA,
                        devCaps
                        );
                    break;

                case ENDeviceType.LX20:
                case ENDeviceType.LX20S:
                case ENDeviceType.LX20B:
                    _memory = new Memory(
                       Lx20DeviceParamsCount.BYTE,
                       Lx20DeviceParamsCount.WORD,
                       Lx20DeviceParamsCount.DWORD,
                       Lx20DeviceParamsCount.STR8,
                       Lx20DeviceParamsCount.STR16,
                       Lx20DeviceParamsCount.STR32,
                       Lx20DeviceParamsCount.STR64,
                       Lx20DeviceParamsCount.STR128,
                       Lx20DeviceParamsCount.STR256,
                       Lx20DeviceParamsCount.STR,
                       Lx20DeviceParamsCount.DTA,
                       devCaps
                       );
                    break;

                case ENDeviceType.LX2N:
                case ENDeviceType.LX2NB:
                    _memory = new Memory(
                       Lx2NDeviceParamsCount.BYTE,
                       Lx2NDeviceParamsCount.WORD,
                       Lx2NDeviceParamsCount.DWORD,
                       Lx2NDeviceParamsCount.STR8,
                       Lx2NDeviceParamsCount.STR16,
                       Lx2NDeviceParamsCount.STR32,
                       Lx2NDeviceParamsCount.STR64,
                       Lx2NDeviceParamsCount.STR128,
                       Lx2NDeviceParamsCount.STR256,
                       Lx2NDeviceParamsCount.STR,
                       Lx2NDeviceParamsCount.DTA,
                       devCaps
                       );
                    break;

                case ENDeviceType.LX1NB:
                    // This is the only case that passes blockSize, the 28160 set above, to the
                    // Memory constructor. The other cases rely on Memory's own sizing.
                    _memory = new Memory(
                       Lx1NB5LDeviceParamsCount.BYTE,
                       Lx1NB5LDeviceParamsCount.WORD,
                       Lx1NB5LDeviceParamsCount.DWORD,
                       Lx1NB5LDeviceParamsCount.STR8,
                       Lx1NB5LDeviceParamsCount.STR16,
                       Lx1NB5LDeviceParamsCount.STR32,
                       Lx1NB5LDeviceParamsCount.STR64,
                       Lx1NB5LDeviceParamsCount.STR128,
                       Lx1NB5LDeviceParamsCount.STR256,
                       Lx1NB5LDeviceParamsCount.STR,
                       Lx1NB5LDeviceParamsCount.DTA,
                       devCaps,
                       blockSize
                       );
                    break;

                case ENDeviceType.EX20:
                    _memory = new Memory(
                       Lx20DeviceParamsCount.BYTE,
                       Lx20DeviceParamsCount.WORD,
                       Lx20DeviceParamsCount.DWORD,
                       Lx20DeviceParamsCount.STR8,
                       Lx20DeviceParamsCount.STR16,
                       Lx20DeviceParamsCount.STR32,
                       Lx20DeviceParamsCount.STR64,
                       Lx20DeviceParamsCount.STR128,
                       Lx20DeviceParamsCount.STR256,
                       Lx20DeviceParamsCount.STR,
                       Lx20DeviceParamsCount.DTA,
                       devCaps
                       );
                    break;

                case ENDeviceType.EX10:
                    _memory = new Memory(
                      Lx10DeviceParamsCount.BYTE,
                      Lx10DeviceParamsCount.WORD,
                      Lx10DeviceParamsCount.DWORD,
                      Lx10DeviceParamsCount.STR8,
                      Lx10DeviceParamsCount.STR16,
                      Lx10DeviceParamsCount.STR32,
                      Lx10DeviceParamsCount.STR64,
                      Lx10DeviceParamsCount.STR128,
                      Lx10DeviceParamsCount.STR256,
                      Lx10DeviceParamsCount.STR,
                      Lx10DeviceParamsCount.DTA,
                      devCaps
                      );
                    break;

                case ENDeviceType.PX200N:
                case ENDeviceType.PX200NB:
                    _memory = new Memory(
                       Lx20DeviceParamsCount.BYTE,
                       Lx20DeviceParamsCount.WORD,
                       Lx20DeviceParamsCount.DWORD,
                       Lx20DeviceParamsCount.STR8,
                       Lx20DeviceParamsCount.STR16,
                       Lx20DeviceParamsCount.STR32,
                       Lx20DeviceParamsCount.STR64,
                       Lx20DeviceParamsCount.STR128,
                       Lx20DeviceParamsCount.STR256,
                       Lx20DeviceParamsCount.STR,
                       Lx20DeviceParamsCount.DTA,
                       devCaps
                       );
                    break;

                case ENDeviceType.LX20G: 
                case ENDeviceType.LX20GL:
                    _memory = new Memory(
                       Lx20GDeviceParamsCount.BYTE,
                       Lx20GDeviceParamsCount.WORD,
                       Lx20GDeviceParamsCount.DWORD,
                       Lx20GDeviceParamsCount.STR8,
                       Lx20GDeviceParamsCount.STR16,
                       Lx20GDeviceParamsCount.STR32,
                       Lx20GDeviceParamsCount.STR64,
                       Lx20GDeviceParamsCount.STR128,
                       Lx20GDeviceParamsCount.STR256,
                       Lx20GDeviceParamsCount.STR,
                       Lx20GDeviceParamsCount.DTA,
                       devCaps
                       );
                    break;

                case ENDeviceType.EPX400:
                    _memory = new Memory(
                       Epx400DeviceParamsCount.BYTE,
                       Epx400DeviceParamsCount.WORD,
                       Epx400DeviceParamsCount.DWORD,
                       Epx400DeviceParamsCount.STR8,
                       Epx400DeviceParamsCount.STR16,
                       Epx400DeviceParamsCount.STR32,
                       Epx400DeviceParamsCount.STR64,
                       Epx400DeviceParamsCount.STR128,
                       Epx400DeviceParamsCount.STR256,
                       Epx400DeviceParamsCount.STR,
                       Epx400DeviceParamsCount.DTA,
                       devCaps
                       );
                    break;

                // A device built with ENDeviceType.NONE gets this Lx10 layout. DoCheckDeviceType
                // later only updates the caps through setInfo and does not rebuild the map with
                // other counts.
                default:
                    _memory = new Memory(
                       Lx10DeviceParamsCount.BYTE,
                       Lx10DeviceParamsCount.WORD,
                       Lx10DeviceParamsCount.DWORD,
                       Lx10DeviceParamsCount.STR8,
                       Lx10DeviceParamsCount.STR16,
                       Lx10DeviceParamsCount.STR32,
                       Lx10DeviceParamsCount.STR64,
                       Lx10DeviceParamsCount.STR128,
                       Lx10DeviceParamsCount.STR256,
                       Lx10DeviceParamsCount.STR,
                       Lx10DeviceParamsCount.DTA,
                       devCaps
                       );
                    break;
            }
        }

        /// <summary>
        /// Runs the type constructor first, which builds a fresh map, and then swaps it for a
        /// Memory made from the source's map and this block size. Only the map, the SMS format flag
        /// and a separate copy of the SMS bytes come from the source; the auto-properties and the
        /// RFID flag keep their defaults.
        /// </summary>
        public Device(Device otherDevice)
            : this(otherDevice._devType)
        {
            if (otherDevice._devType == ENDeviceType.LX1NB)
            {
                blockSize = 28160;
                secondBlockAddress = Memory.GetSecondAddr(EFLASH.FIRST_BLOCK_ADDR, blockSize);
                memorySize = secondBlockAddress + blockSize;
            }

            // Must come after the LX1NB geometry above, so that the copied map gets the 28160
            // block size rather than the 7680 default.
            _memory = new Memory(otherDevice._memory, blockSize);
            _SMSDataType = otherDevice._SMSDataType;
            if (otherDevice._SMSExtExtraData != null)
            {
                // A new array, so that later changes to one device's SMS bytes do not show up in
                // the other.
                _SMSExtExtraData = new byte[otherDevice._SMSExtExtraData.Length];
                Array.Copy(otherDevice._SMSExtExtraData, _SMSExtExtraData, otherDevice._SMSExtExtraData.Length);
            }
        }
        /// <summary>
        /// Resizes both the device and its map: blockSize, then secondBlockAddress from
        /// GetSecondAddr, then memorySize as their sum, then the same maxBlockSize goes to Memory.
        /// _memory must already exist, which the constructors guarantee.
        /// </summary>
        public void SetMemorySize(uint maxBlockSize)
        {
            blockSize = maxBlockSize;
            secondBlockAddress = Memory.GetSecondAddr(EFLASH.FIRST_BLOCK_ADDR, maxBlockSize);
            memorySize = secondBlockAddress + blockSize;
            
            this._memory.SetMemorySize(maxBlockSize);
        }

        public ENDeviceType getDeviceType()
        {
            return _devType;
        }
        /// <summary>
        /// A null string means the information is absent; the two has... methods below test exactly
        /// that.
        /// </summary>
        public String cpxGPRSDetectorsInfo { set; get; }
        public String cpxGPRSRemotesInfo { set; get; }

        public bool hasCpxGPRSDetectorsInfo()
        {
            return cpxGPRSDetectorsInfo != null;
        }

        public bool hasCpxGPRSRemotesInfo()
        {
            return cpxGPRSRemotesInfo != null;
        }

        /// <summary>
        /// When this is non-null, hasExtraData is true and generateExtraData returns these users'
        /// bytes, unless the SMS data is in the LX_EXT_PX100_1N format.
        /// </summary>
        public CPXUsers CpxUsersData { set; get; }

        public Configurator.Logic.Device.Users.UsersCollection Users { get; set; }

        public Configurator.Logic.Device.IDeviceModel Model { get; set; }

        /// <summary>
        /// The device the main window is editing; the main window sets it.
        /// </summary>
        public static Device ActiveInstance { get; set; }

        public Memory Memory
        {
            get { return _memory; }
        }

        public Configurator.Devices.Wireless.WirelessDeviceInfoDetails.WirelessDeviceXmlSerialization.XmlFileConfiguration CpxWiLessDevices { set; get; }
        public bool hasCpxUsersData()
        {
            return CpxUsersData != null;
        }

        /// <summary>
        /// Reads CpxUsersData directly with no null check, so callers test hasCpxUsersData first,
        /// as generateExtraData does.
        /// </summary>
        public byte[] getCpxUsersDataArray()
        {
            return this.CpxUsersData.createBytes();
        }

        /// <summary>
        /// true selects createCleanBytes and false selects createBytes, the same output as the
        /// parameterless overload.
        /// </summary>
        public byte[] getCpxUsersDataArray(bool newMethod)
        {
            if (newMethod)
            {
                return this.CpxUsersData.createCleanBytes();
            }
            else
            {
                return this.CpxUsersData.createBytes();
            }
        }

        /// <summary>
        /// Returns the stored array itself, so writing into the result changes this device's data.
        /// </summary>
        public byte[] getSMSExtExtraData()
        {
            return this._SMSExtExtraData;
        }

        /// <summary>
        /// INTERNAL_CONFIGURATOR means the bytes came from a guarded record; LX_EXT_PX100_1N means
        /// older names data taken straight from the map.
        /// </summary>
        public SMS_DATA_TYPE getSMSExtExtraDataType()
        {
            return this._SMSDataType;
        }

        public bool isRFIDDisabled()
        {
            return this._hasRFIDDisabled;
        }

        public void setRFIDDisabled(bool input)
        {
            _hasRFIDDisabled = input;
        }

        /// <summary>
        /// Keeps the caller's array as given, without copying it. The type decides how
        /// generateExtraData will write it back.
        /// </summary>
        public void setSMSExtExtraData(byte[] d, SMS_DATA_TYPE SMSDataType)
        {
            this._SMSExtExtraData = d;
            this._SMSDataType = SMSDataType;
        }
        /// <summary>
        /// These six settings are passed, unchanged and in the same order, to both
        /// Functions.Encrypt and Functions.Decrypt below. Reading and writing therefore always use
        /// the same parameters.
        /// </summary>
        private static string _ciperPassPhrase = "PASSPHRASE_PLACEHOLDER";      // can be any string
        private static string _ciperSaltValue = "SALT_PLACEHOLDER";      // can be any string
        private static string _ciperHashAlgorithm = "MD5";             // can be "MD5"
        private static int _ciperPasswordIterations = 2;                  // can be any number
        private static string _ciperInitVector = "IV_PLACEHOLDER16";    // must be 16 bytes
        private static int _ciperKeySize = 256;               // can be 192 or 128
        /// <summary>
        /// Encrypts the current plain SMS bytes. generateExtraData calls this when it builds an
        /// internal record.
        /// </summary>
        public byte[] getSMSExtExtraEncrypted()
        {
            return Configurator.Functions.Encrypt(this._SMSExtExtraData, _ciperPassPhrase, _ciperSaltValue, _ciperHashAlgorithm, _ciperPasswordIterations, _ciperInitVector, _ciperKeySize);
        }

        /// <summary>
        /// A null input clears the SMS bytes. Any other input is decrypted and replaces them. The
        /// format flag is not touched here; parseExtraData sets it.
        /// </summary>
        public void setSMSExtExtraDataEncrypted(byte[] d)
        {
            if (d != null)
                this._SMSExtExtraData = Configurator.Functions.Decrypt(d, _ciperPassPhrase, _ciperSaltValue, _ciperHashAlgorithm, _ciperPasswordIterations, _ciperInitVector, _ciperKeySize);
            else
                this._SMSExtExtraData = null;
        }
        /// <summary>
        /// True when either kind of extra data is present; generateExtraData returns null when this
        /// is false.
        /// </summary>
        public bool hasExtraData()
        {
            return ((this._SMSExtExtraData != null) || this.hasCpxUsersData() );
        }

        /// <summary>
        /// Returns null when there is nothing to write. LX_EXT_PX100_1N data takes precedence and
        /// goes back through Memory.decodeData, with the serial number and address, in its old
        /// form. Next come CPX users. Otherwise a record is built: guard(4), total length(4), piece
        /// count(2), piece id(2), piece length(2), encrypted bytes, then a CRC32(4) over everything
        /// before it.
        /// </summary>
        public byte[] generateExtraData(uint sn, int startAddresForXOREncryption)
        {
            byte[] dta = null;
            if (this.hasExtraData())
            {
                // Format comes first, then CPX users, and only then the encrypted SMS record. A
                // device holding both SMS names and CPX users therefore writes the users whenever
                // the SMS format is internal.
                if (_SMSDataType == SMS_DATA_TYPE.LX_EXT_PX100_1N)
                {
                    dta = Memory.decodeData(sn, this._SMSExtExtraData, startAddresForXOREncryption);
                }
                else
                {
                    if (hasCpxUsersData())
                    {
                        dta = getCpxUsersDataArray();
                    }
                    else
                    {
                        short id = EXTRA_DATA_SMSEXT_NAMES_ID;
                        byte[] encryptedData = this.getSMSExtExtraEncrypted();
                        // Header plus trailer is 18 bytes. For example, 32 encrypted bytes give
                        // 4+4+2+2+2+32+4 = 50, and 50 is also stored as the length field.
                        int lenght = 4 + 4 + 2 + 2 + (2 + encryptedData.Length) + 4;
                        dta = new byte[lenght];
                        int dataPos = 0;
                        Array.Copy(Common.ObjToBytes(EXTRA_DATA_GUARD), 0, dta, dataPos, 4);
                        dataPos += 4;
                        Array.Copy(Common.ObjToBytes(lenght), 0, dta, dataPos, 4);
                        dataPos += 4;
                        // The piece count is always 1 here; parseExtraData reads it back as
                        // numberOfDataPeaces and loops that many times.
                        Array.Copy(Common.ObjToBytes((Int16)1), 0, dta, dataPos, 2);
                        dataPos += 2;
                        Array.Copy(Common.ObjToBytes(id), 0, dta, dataPos, 2);
                        dataPos += 2;
                        Array.Copy(Common.ObjToBytes((Int16)encryptedData.Length), 0, dta, dataPos, 2);
                        dataPos += 2;
                        Array.Copy(encryptedData, 0, dta, dataPos, encryptedData.Length);
                        dataPos += encryptedData.Length;
                        // The CRC covers bytes 0 to dataPos-1, the whole record except its own
                        // four bytes. parseExtraData checks it by recomputing over packLenght-4
                        // bytes.
                        Configurator.Logic.Security.Crc32 crc = new Configurator.Logic.Security.Crc32();
                        crc.Update(dta, 0, dataPos);
                        Array.Copy(Common.ObjToBytes((uint)crc.Value), 0, dta, dataPos, 4);
                        dataPos += 4;
                    }
                }
            }
            return dta;
        }

        /// <summary>
        /// Reads only the total-length field, the uint at offset 4 written second by
        /// generateExtraData. Fewer than 8 bytes gives 0. Encoded input is decoded first, so the
        /// length is read from the decoded bytes.
        /// </summary>
        public uint parseExtraDataLengthSMSExt(byte[] dta, uint sn, int startAddresForXOREncryption, bool isEncoded)
        {
            //read only length
            if (dta.Length >= 8)
            {
                if (isEncoded)
                {
                    // The whole array is decoded even though only bytes 4 to 7 are used.
                    byte[] dataDecoded = Memory.decodeData(sn, dta, startAddresForXOREncryption);
                    //get only last 4 bytes that determine data length
                    return (uint)Common.BytesToObj(dataDecoded, typeof(uint), 4);
                }
                else
                {
                    //get only last 4 bytes that determine data length
                    return (uint)Common.BytesToObj(dta, typeof(uint), 4);
                }
            }
            else
                return 0;
        }

        /// <summary>
        /// Null input leaves everything unchanged. Otherwise the data is first taken as older names
        /// data, and the internal format is accepted only if the guard word, a length that fits,
        /// and the CRC all pass. The guard, length and CRC are read from the data argument as
        /// passed in.
        /// </summary>
        public void parseExtraData(byte[] data, uint sn, int startAddresForXOREncryption, bool isEncoded)
        {
            //old names - read them anyway
            if (data != null)
            {
                // Set before any checks, so that a failed guard, length or CRC check leaves the
                // data marked as older names data.
                this._SMSDataType = SMS_DATA_TYPE.LX_EXT_PX100_1N;
                if (isEncoded)
                {
                    this._SMSExtExtraData = Memory.decodeData(sn, data, startAddresForXOREncryption);
                }
                else
                {
                    this._SMSExtExtraData = data;
                }
                //be carful not to confuse Larix names with extra data
                if (data.Length >= 14)
                {
                    // The 14-byte minimum above is the smallest header that can be parsed: guard 4
                    // + length 4 + piece count 2 + first piece id 2 + first piece length 2.
                    int dataPos = 0;
                    int guard = (int)Common.BytesToObj(data, typeof(int), dataPos);
                    dataPos += 4;
                    if (guard == EXTRA_DATA_GUARD)
                    {
                        int packLenght = (int)Common.BytesToObj(data, typeof(int), dataPos);
                        dataPos += 4;
                        //full packet is available
                        if (packLenght <= data.Length)
                        {
                            // The CRC sits in the last four bytes of the packet, not of the array.
                            // With packLenght 50 it is read at offset 46 and checked against a CRC
                            // of bytes 0 to 45.
                            uint packCrc = (uint)Common.BytesToObj(data, typeof(uint), packLenght - 4);
                            Configurator.Logic.Security.Crc32 crcCounter = new Configurator.Logic.Security.Crc32();
                            crcCounter.Update(data, 0, packLenght - 4);
                            if (packCrc == crcCounter.Value)
                            {
                                // The type switches only after the CRC matches. The pieces parsed
                                // next replace _SMSExtExtraData with their decrypted contents.
                                this._SMSDataType = SMS_DATA_TYPE.INTERNAL_CONFIGURATOR;
                                //correct pack, parse it
                                Int16 numberOfDataPeaces = (Int16)Common.BytesToObj(data, typeof(Int16), dataPos);
                                dataPos += 2;
                                // Each call returns the offset just past its piece, so the pieces
                                // are read back to back from offset 10.
                                for (int dataPeaceCounter = 0; dataPeaceCounter < numberOfDataPeaces; dataPeaceCounter++)
                                {
                                    dataPos = this.parseExtraDataInside(data, dataPos);
                                }
                            }
                        }
                    }

                }
            }
        }

        /// <summary>
        /// Reads a two-byte id and a two-byte length, copies the piece only when the id is 1, and
        /// then always moves past length bytes. Unknown ids are skipped this way, and the next
        /// piece is still found.
        /// </summary>
        private int parseExtraDataInside(byte[] data, int dataPos)
        {
            //init variables
            Int16 dtaId = (Int16)Common.BytesToObj(data, typeof(Int16), dataPos);
            dataPos += 2;
            Int16 dtaLength = (Int16)Common.BytesToObj(data, typeof(Int16), dataPos);
            dataPos += 2;
            byte[] dataTable;
            //parse data by its id
            switch (dtaId)
            {
                case EXTRA_DATA_SMSEXT_NAMES_ID:
                    dataTable = new Byte[dtaLength];
                    Array.Copy(data, dataPos, dataTable, 0, dtaLength);
                    // Decrypts the piece and stores the result as the plain SMS bytes.
                    this.setSMSExtExtraDataEncrypted(dataTable);
                    break;
                default:
                    break;
            }
            //set where to start next time (set data of this function call)
            dataPos += dtaLength;

            return dataPos;
        }

        /// <summary>
        /// The old-generation parameter types go straight to Memory. The bool result comes from
        /// Memory, and the overloads below treat it as "the value was read".
        /// </summary>
        public bool GetParam(Param param)
        {
            return _memory.GetParam(param);
        }

        public void SetParam(Param param)
        {
            _memory.SetParam(param);
        }

        public bool GetParam(DtaParam param)
        {
            return _memory.GetParam(param);
        }

        public void SetParam(DtaParam param)
        {
            _memory.SetParam(param);
        }

        /// <summary>
        /// A parameter of the newer generation (Configurator.Logic) on this map: the same table,
        /// index and bytes; a bit parameter (with a Mask) changes only its own bits.
        /// </summary>
        public bool GetParam(Configurator.Logic.Device.Memory.ParamTypes.Param param)
        {
            // A Mask has no effect on reading; the full Length bytes at this table and index are
            // read.
            return _memory.GetParam(new Param(param.Type, param.Length, param.Index, param.Value));
        }

        /// <summary>
        /// With a Mask, only the masked bits change. For example, a stored 0xA0, value 0x05 and
        /// mask 0x0F give (0xA0 &amp; 0xF0) | (0x05 &amp; 0x0F) = 0xA5. Mask is indexed up to
        /// Value.Length, so it must be at least as long as Value.
        /// </summary>
        public void SetParam(Configurator.Logic.Device.Memory.ParamTypes.Param param)
        {
            byte[] value = param.Value;
            if (param.Mask != null)
            {
                // Reads the stored bytes first, so that bits outside the mask keep the values
                // already in the map.
                Param current = new Param(param.Type, param.Length, param.Index, new byte[value.Length]);
                _memory.GetParam(current);
                // A new array receives the merge, so param.Value itself is not changed by
                // SetParam.
                value = new byte[value.Length];
                for (int i = 0; i < value.Length; i++)
                    value[i] = (byte)((current.Value[i] & ~param.Mask[i]) | (param.Value[i] & param.Mask[i]));
            }
            _memory.SetParam(new Param(param.Type, param.Length, param.Index, value));
        }

        /// <summary>
        /// A pool parameter of the newer generation, through this map's pool (pointer slot, then
        /// size, length and data). AfterGet runs as MemoryMap runs it; BeforeSet, which reads a
        /// MemoryMap, does not.
        /// </summary>
        public bool GetParam(Configurator.Logic.Device.Memory.ParamTypes.DtaParam param)
        {
            // Reads through a legacy DtaParam for the same index. On success the allocated size,
            // data length and bytes are copied into the newer parameter before AfterGet runs.
            DtaParam p = new DtaParam(param.Index, false);
            bool result = _memory.GetParam(p);
            if (result)
            {
                param.SetDtaAllocated(p.GetDtaSize());
                param.SetDtaLength(p.GetDtaLength());
                param.Value = p.Value;
                param.AfterGet(null, null);
            }
            else if (param.Value != null)
            {
                // On failure an existing Value array is zeroed in place and keeps its length, so
                // the caller sees empty data rather than old contents.
                Array.Clear(param.Value, 0, param.Value.Length);
            }
            return result;
        }

        public void SetParam(Configurator.Logic.Device.Memory.ParamTypes.DtaParam param)
        {
            // Copies the allocated size, data length and bytes into a legacy DtaParam and writes
            // it through Memory's pool handling.
            DtaParam p = new DtaParam(param.Index, false);
            p.SetDtaSize(param.GetDtaAllocated());
            p.SetDtaLength(param.GetDtaLength());
            p.Value = param.Value;
            _memory.SetParam(p);
        }

        /// <summary>
        /// These typed readers all work the same way: fetch the bytes, then convert with param.Get
        /// only on success. After a failed read the ref argument keeps the value the caller passed
        /// in.
        /// </summary>
        public bool GetParam(Configurator.Logic.Device.Memory.ParamTypes.Param param, ref uint value)
        {
            bool result = GetParam(param);
            if (result)
                param.Get(ref value);
            return result;
        }

        public bool GetParam(Configurator.Logic.Device.Memory.ParamTypes.Param param, ref ushort value)
        {
            bool result = GetParam(param);
            if (result)
                param.Get(ref value);
            return result;
        }

        public bool GetParam(Configurator.Logic.Device.Memory.ParamTypes.Param param, ref byte value)
        {
            bool result = GetParam(param);
            if (result)
                param.Get(ref value);
            return result;
        }

        public bool GetParam(Configurator.Logic.Device.Memory.ParamTypes.Param param, ref bool value)
        {
            bool result = GetParam(param);
            if (result)
                param.Get(ref value);
            return result;
        }

        public bool GetParam(Configurator.Logic.Device.Memory.ParamTypes.Param param, ref string value)
        {
            bool result = GetParam(param);
            if (result)
                param.Get(ref value);
            return result;
        }

        /// <summary>
        /// Reads the field as a uint and stores it in value.Value. The ref parameter carries that
        /// assignment back to the caller; a failed read leaves value as it was.
        /// </summary>
        public bool GetParam(Configurator.Logic.Device.Memory.ParamTypes.Param param, ref Configurator.Logic.Common.TenMiliSeconds value)
        {
            bool result = GetParam(param);
            uint x = 0;
            if (result)
            {
                param.Get(ref x);
                value.Value = x;
            }
            return result;
        }

        /// <summary>
        /// Hands the check of the configuration header table to Memory.
        /// </summary>
        public void checkConfigTable()
        {
            _memory.checkConfigHeaderTable();
        }

        /// <summary>
        /// Same as the two-argument overload with useFirstAddressInPoolAsBlockSize false.
        /// </summary>
        public byte[] GetMap(bool bOnlyBlock3)
        {
            return GetMap(bOnlyBlock3, false);
        }
        /// <summary>
        /// Always calls PrepareMap before GetMap, so the returned bytes come after Memory's
        /// preparation step; calling _memory.GetMap directly would skip that step.
        /// </summary>
        public byte[] GetMap(bool bOnlyBlock3, bool useFirstAddressInPoolAsBlockSize)
        {
            _memory.PrepareMap();
            return _memory.GetMap(bOnlyBlock3, useFirstAddressInPoolAsBlockSize);
        }

        /// <summary>
        /// Loads raw map bytes into Memory; bOnlyBlock3 is passed through unchanged.
        /// </summary>
        public void SetMap(byte[] newMap, bool bOnlyBlock3)
        {
            _memory.SetMap(newMap, bOnlyBlock3);
        }

        /// <summary>
        /// As SetMap, but a map whose first configuration block does not match its CRC is refused
        /// with WrongCrcException unless ignoreCrcError is set.
        /// </summary>
        public void SetMap(byte[] newMap, bool bOnlyBlock3, bool ignoreCrcError)
        {
            _memory.SetMap(newMap, bOnlyBlock3, ignoreCrcError);
        }

        /// <summary>
        /// A blank device of the model's class (a map read from a file carries no RFID flag).
        /// </summary>
        public static Device CreateDevice(ENDeviceType type, ProgramatorLX.Konfiguracja.AppSettings settings)
        {
            // The five ActiveGuard-family types get an AGDevice with settings._AGAllEvents and
            // RFID false, which also resets that type's shared event options. GD30 and GD30v2 get
            // their own classes, and every other type, NONE included, gets an LxDevice.
            switch (type)
            {
                case ENDeviceType.ActiveGuard:
                case ENDeviceType.ActiveTrack:
                case ENDeviceType.ActiveTrack2:
                case ENDeviceType.FPX:
                case ENDeviceType.RPX:
                    return new AGDevice(settings._AGAllEvents, type, false);
                case ENDeviceType.GD30:
                    return new GD30Device();
                case ENDeviceType.GD30v2:
                    return new GD30v2Device();
                default:
                    return new LxDevice(type);
            }
        }

        /// <summary>
        /// Passes the splice straight to Memory: bytes from pNewBytes starting at iNewStartIndex
        /// for iNewLength, written at iStartMapAddress, with the pool update flag.
        /// </summary>
        public void ReplaceMap(byte[] pNewBytes, int iNewStartIndex, int iNewLength, int iStartMapAddress, bool bUpdateFirstFreeAddrInPool)
        {
            _memory.ReplaceMap(pNewBytes, iNewStartIndex, iNewLength, iStartMapAddress, bUpdateFirstFreeAddrInPool);
        }

        public int GetPrimaryConfigHeaderAddress()
        {
            return _memory.GetPrimaryConfigHeaderAddress();
        }

        internal int GetEndPoolAddress()
        {
            return _memory.GetEndPoolAddress();
        }

        /// <summary>
        /// Measures how far the last block 3 starts past the map's second block address, using
        /// Memory's secondBlockAddress rather than this class's field. For example, 8300 - 8192
        /// gives 108. A start at or before that address gives 0.
        /// </summary>
        public int GetBlock3BytesOverwritten()
        {
            int startBlock3 = this._memory.GetLast3BlockAddress();
            int iBytes = startBlock3 - (int)this._memory.secondBlockAddress;
            if (iBytes <= 0)
            {
                return 0;
            }

            return iBytes;
        }

        /// <summary>
        /// True only for serials above 0xFFFF other than 0xFFFFFFFF. For example, 65535 gives
        /// false, 65536 gives true and 4294967295 gives false.
        /// </summary>
        public static bool DeviceMustUseEncryptedProtocol(uint serialNumber)
        {
            return ((serialNumber > 0xffff) && (serialNumber != 0xffffffff));
        }

        /// <summary>
        /// Infers the type and keeps it; the SetOnlyInfo variant below updates only the map's caps.
        /// </summary>
        public void checkDeviceType()
        {
            DoCheckDeviceType(false);
        }

        public void checkDeviceTypeSetOnlyInfo()
        {
            DoCheckDeviceType(true);
        }
        /// <summary>
        /// Does nothing unless the type is still NONE. A stored DEVICE_TYPE parameter wins.
        /// Otherwise a SERVER parameter is required before anything is inferred: with
        /// PSTN_PROTOCOL1 the type is LX20, with VOICE0 it is PX100D, and with neither it is LX10.
        /// Without SERVER the type stays NONE.
        /// </summary>
        private void DoCheckDeviceType(bool onlySetInfo)
        {
            // when device type requested was not set, try to read it from the (other parameters!)
            if (_devType == ENDeviceType.NONE)
            {
                // check the device type parameter first
                ENDeviceType devType = ENDeviceType.NONE;

                DEVICE_TYPE p = new DEVICE_TYPE(ENDeviceType.NONE);
                if (this.GetParam(p))
                {
                    devType = p.getDeviceType();
                }

                if (devType == ENDeviceType.NONE)
                {
                    // Each probe reuses param and only asks whether the parameter can be read; the
                    // values are not used.
                    Param param = new SERVER("");
                    if (GetParam(param))
                    {
                        param = new PSTN_PROTOCOL1(0);
                        if (GetParam(param))
                        {
                            devType = ENDeviceType.LX20;	// there was no "server" and "PSTN protcol 1" in LX-10 device
                        }
                        else
                        {
                            param = new VOICE0("");
                            if (GetParam(param))
                            {
                                devType = ENDeviceType.PX100D; // there was a "voice" parameter and still no "server" in GD-30
                            }
                            else
                            {
                                devType = ENDeviceType.LX10;
                            }
                        }
                    }
                }

                // Caps are applied even when the result is NONE. Only the caps change; the Lx10
                // layout built for a NONE device stays in place.
                this._memory.setInfo(DeviceCapsFactory.GetDeviceCaps(devType));
                if (onlySetInfo == false)
                {
                    _devType = devType;
                }
            }
        }

        /// <summary>
        /// Has no effect once a type is known; overrideDeviceType below replaces the type
        /// unconditionally.
        /// </summary>
        public void setDeviceType(ENDeviceType type)
        {
            // this one when device type requested was not set
            if (_devType == ENDeviceType.NONE)
            {
                _devType = type;
            }
        }

        public void overrideDeviceType(ENDeviceType type)
        {
            _devType = type;
        }

        /// <summary>
        /// uint.Parse throws FormatException for text that is not a number and OverflowException
        /// for a negative value or one above 4294967295.
        /// </summary>
        public void decodeMap(string strSN)
        {
            //0-4294 967 295
            uint sn = uint.Parse(strSN);

            _memory.decodeMap(sn);
        }

        /// <summary>
        /// Parses the serial number the same way as decodeMap and passes it on, rather than
        /// decoding the map now.
        /// </summary>
        public void setEncodeDecodeMap(string strSN)
        {
            //0-4294 967 295
            uint sn = uint.Parse(strSN);

            _memory.setEncodeDecodeMap(sn);
        }

        /// <summary>
        /// Decodes a separate buffer rather than the map. The address is the start address the
        /// decoding is based on, the same role startAddresForXOREncryption plays in the extra-data
        /// methods.
        /// </summary>
        public byte[] decodeData(string strSN, byte[] dta, int address)
        {
            //0-4294 967 295
            uint sn = uint.Parse(strSN);

            return Memory.decodeData(sn, dta, address);
        }
        /// <summary>
        /// Passes the offset straight to Memory and returns its value.
        /// </summary>
        public int GetBEIntValue(int offest)
        {
            return _memory.GetBEIntValue(offest);
        }

        public int getInputCount()
        {
            return _memory.getInputCount();
        }

        public int getOutputCount()
        {
            return _memory.getOutputCount();
        }

        /// <summary>
        /// Memory's event count is narrowed to ushort for callers.
        /// </summary>
        public ushort getEventCount()
        {
            return (ushort)_memory.getEventCount();
        }

        /// <summary>
        /// A fixed list of types. LX20G, LX20GL and EPX400 are not here but in hasPSTN_GATE.
        /// </summary>
        public bool hasPSTN()
        {
            return _devType == ENDeviceType.LX20 || _devType == ENDeviceType.LX20B ||
                   _devType == ENDeviceType.PX200N || _devType == ENDeviceType.PX200NB ||
                   _devType == ENDeviceType.EX20 || _devType == ENDeviceType.LX20S ||
                   _devType == ENDeviceType.LX2N || _devType == ENDeviceType.LX2NB;
        }

        public bool hasPSTN_GATE()
        {
            return _devType == ENDeviceType.LX20G ||
                   _devType == ENDeviceType.LX20GL ||
                   _devType == ENDeviceType.EPX400;
        }

        /// <summary>
        /// LX20G and EPX400 appear both here and in hasPSTN_GATE; LX20GL is only in the gate list.
        /// </summary>
        public bool hasDialer()
        {
            return _devType == ENDeviceType.PX100D ||
                   _devType == ENDeviceType.LX20G || _devType == ENDeviceType.EPX400;
        }

        /// <summary>
        /// Tells generateExtraData how to write _SMSExtExtraData back and records what
        /// parseExtraData found.
        /// </summary>
        public enum SMS_DATA_TYPE
        {
            INTERNAL_CONFIGURATOR = 0,
            LX_EXT_PX100_1N = 1
        }

        /// <summary>
        /// Derived from the map's caps: any device that Memory does not report as Ethernet counts
        /// as having a GSM modem.
        /// </summary>
        public bool hasGSMModem()
        {
            return !this._memory.isEthernetDevice();

        }

        #region overall device's parameters info

        // Lx-10 parameters info
        protected class Lx10DeviceParamsCount
        {
            /// <summary>
            /// In each table below, the constructor passes the counts to Memory in the order BYTE,
            /// WORD, DWORD, STR8 to STR256, STR, DTA. STR comes before DTA there, while the tables
            /// list DTA first.
            /// </summary>
            public const int BYTE = 6; // 6
            public const int WORD = 3; // 3
            public const int DWORD = 57;
            public const int STR8 = 9; // 9
            public const int STR16 = 7; // 7
            public const int STR32 = 5; // 5
            public const int STR64 = 2; // 2
            public const int STR128 = 0; // 0
            public const int STR256 = 0; // 0
            public const int DTA = 35; // 35
            public const int STR = 0;  // 0
        }

        // Lx-20 and Px-200N parameters info
        protected class Lx20DeviceParamsCount
        {
            public const int BYTE = 9;
            public const int WORD = 3;
            public const int DWORD = 65;
            public const int STR8 = 9;
            public const int STR16 = 7;
            public const int STR32 = 5;
            public const int STR64 = 2;
            public const int STR128 = 0;
            public const int STR256 = 0;
            public const int DTA = 35;
            public const int STR = 0;
        }
        //Lx-20G
        protected class Lx20GDeviceParamsCount
        {
            public const int BYTE = 15;
            public const int WORD = 3;
            public const int DWORD = 65;
            public const int STR8 = 13;
            public const int STR16 = 12;
            public const int STR32 = 7;
            public const int STR64 = 2;
            public const int STR128 = 0;
            public const int STR256 = 0;
            public const int DTA = 35;
            public const int STR = 0;
        }

        // Epx400 parameters info
        protected class Epx400DeviceParamsCount
        {
            public const int BYTE = 21;
            public const int WORD = 3;
            public const int DWORD = 80;
            public const int STR8 = 16;
            public const int STR16 = 18;
            public const int STR32 = 9;
            public const int STR64 = 3;
            public const int STR128 = 0;
            public const int STR256 = 0;
            public const int DTA = 35;
            public const int STR = 0;
        }

        // Lx-2N and Px-200NB parameters info (compatible with PaE)
        protected class Lx2NDeviceParamsCount
        {
            /// <summary>
            /// These values match Lx20DeviceParamsCount, but LX2N and LX2NB read only this class,
            /// so editing one table does not change the other.
            /// </summary>
            public const int BYTE = 9;
            public const int WORD = 3;
            public const int DWORD = 65;
            public const int STR8 = 9;
            public const int STR16 = 7;
            public const int STR32 = 5;
            public const int STR64 = 2;
            public const int STR128 = 0;
            public const int STR256 = 0;
            public const int DTA = 35;
            public const int STR = 0;
        }

        // Lx-1NB parameters info
        protected class Lx1NB5LDeviceParamsCount
        {
            /// <summary>
            /// Used only for LX1NB, the one type whose Memory also receives the 28160 block size.
            /// </summary>
            public const int BYTE = 18;
            public const int WORD = 3;
            public const int DWORD = 70;
            public const int STR8 = 9;
            public const int STR16 = 13;
            public const int STR32 = 5;
            public const int STR64 = 2;
            public const int STR128 = 0;
            public const int STR256 = 0;
            public const int DTA = 37; //5+28+4
            public const int STR = 0;
        }

        // Px100D parameters info
        protected class Px100DDeviceParamsCount
        {
            public const int BYTE = 6;
            public const int WORD = 3;
            public const int DWORD = 57;
            public const int STR8 = 9;
            public const int STR16 = 12;
            public const int STR32 = 7;
            public const int STR64 = 2;
            public const int STR128 = 0;
            public const int STR256 = 0;
            public const int DTA = 35;
            public const int STR = 0;
        }

        // AG parameters info v2.0
        protected class ActiveGuardDeviceParamsCount
        {
            public const int BYTE = 22;
            public const int WORD = 8;
            public const int DWORD = 40;
            public const int STR8 = 7;
            public const int STR16 = 14;
            public const int STR32 = 5;
            public const int STR64 = 2;
            public const int STR128 = 0;
            public const int STR256 = 0;
            public const int DTA = 5;
            public const int STR = 0;
        }

        // AT parameters info v2.0
        protected class ActiveTrackDeviceParamsCount
        {
            public const int BYTE = 22;
            public const int WORD = 9;
            public const int DWORD = 41;
            public const int STR8 = 7;
            public const int STR16 = 15;
            public const int STR32 = 5;
            public const int STR64 = 2;
            public const int STR128 = 1;
            public const int STR256 = 0;
            public const int DTA = 5;
            public const int STR = 0;
        }

        // GD parameters info
        protected class GD30DeviceParamsCount
        {
            public const int BYTE = 10;
            public const int WORD = 2;
            public const int DWORD = 20;
            public const int STR8 = 5;
            public const int STR16 = 11;
            public const int STR32 = 0;
            public const int STR64 = 0;
            public const int STR128 = 0;
            public const int STR256 = 4;
            public const int DTA = 0;
            public const int STR = 0;
        }

        // CPX parameters info
        protected class CPXDeviceParamsCount
        {
            public const int BYTE = 64;
            public const int WORD = 2;
            public const int DWORD = 95;
            public const int STR8 = 17;
            public const int STR16 = 32;
            public const int STR32 = 37;
            public const int STR64 = 2;
            public const int STR128 = 0;
            public const int STR256 = 0;
            public const int DTA = 1;
            public const int STR = 0;
        }

        /// <summary>
        /// Compared with CPXDeviceParamsCount, only DWORD (96 against 95) and STR32 (84 against 37)
        /// differ. Used for CPX200NW and CPX200NWB.
        /// </summary>
        protected class CPXNWDeviceParamsCount
        {
            public const int BYTE = 64;
            public const int WORD = 2;
            public const int DWORD = 96;
            public const int STR8 = 17;
            public const int STR16 = 32;
            public const int STR32 = 84;
            public const int STR64 = 2;
            public const int STR128 = 0;
            public const int STR256 = 0;
            public const int DTA = 1;
            public const int STR = 0;
        }

        /// <summary>
        /// Used only for CPX220NWB.
        /// </summary>
        protected class CPX220NWBDeviceParamsCount
        {
            public const int BYTE = 70;
            public const int WORD = 2;
            public const int DWORD = 100;
            public const int STR8 = 20;
            public const int STR16 = 36;
            public const int STR32 = 84;
            public const int STR64 = 3;
            public const int STR128 = 0;
            public const int STR256 = 0;
            public const int DTA = 1;
            public const int STR = 0;
        }

        #endregion
    }

    /// <summary>
    /// used by Active Track, Active Guard, FPX , RPX
    /// </summary>
    public class AGDevice : Device
    {
        /// <summary>
        /// null value - for parameters that have range or checkBox
        /// </summary>
        public const ushort CONST_NULL_VALUE = 0x0000;

        // Ustawienia na czulość czujnika wstrząsów (tryba robot) osobne dla każdego ze stanów:
        //   - odbioru ramki
        //   - zamknięcia czujnika
        //   - niedostępności detektora (nie dotyczy Robot + )
        //   - zakłócenia transmisji
        //   - braku ramki kontrolnej oraz
        //   - stanu alarmu (wstrząsu).

        public const ushort CONST_ACCELEROMETR_ACCELERATION_VALUE_01 = 0x0001;
        /// <summary>
        /// Values 1 to 3 appear in reverse on the track bar:
        /// PopulateGUI_SetAccelerometrAcceleration puts 1 at position 2 and 3 at position 0.
        /// </summary>
        public const ushort CONST_ACCELEROMETR_ACCELERATION_VALUE_02 = 0x0002;
        public const ushort CONST_ACCELEROMETR_ACCELERATION_VALUE_03 = 0x0003;

        /// <summary>
        /// saved in memory if accelerometerSensitivity is true; setting this feature "on"
        /// </summary>
        public const ushort CONST_ACCELEROMETR_SENSITIVITY_VALUE_TRUE = 0x0000;

        /// <summary>
        /// saved in memory if accelerometerSensitivity is false; setting this feature "off"
        /// </summary>
        public const ushort CONST_ACCELEROMETR_SENSITIVITY_VALUE_FALSE = 0x0001;

        // Ustawienia na czas wykrycia wstrząsu 1-10s
        public const ushort CONST_SHOCK_TIMEOUT = 0x0001;

        // Ustawienia na przyspieszenia  1-63.
        public const ushort CONST_SHOCK_ACCELERATION = 0x003F;

        /// <summary>
        /// accelerometr battery threshold for FPX device
        /// </summary>
        public const ushort CONST_BATT_THRESHOLD_FPX = 3800;

        /// <summary>
        /// accelerometr battery hysteresis for FPX device
        /// </summary>
        public const ushort CONST_BATT_HYSTERESIS_FPX = 130;

        /// <summary>
        /// accelerometr battery threshold for all devices, but FPX
        /// </summary>
        public const ushort CONST_BATT_THRESHOLD = 3750;

        /// <summary>
        /// accelerometr battery hysteresis for all devices, but FPX
        /// </summary>
        public const ushort CONST_BATT_HYSTERESIS = 150;

        // Ustawienie czasu oczekiwania na serwer na: 15s 
        public const ushort CONST_SERVER_WAIT = 15;

        //---------------------------------------- Ustawienia domyślne dla parametrów opisanych 

        public const string CONST_DIAL_NUMBER_ALLOWALL = "RING";

        public const int CONST_DIAL_NUMBER_COUNT = 8;

        public const int CONST_PARTITIONS_COUNT = 2;


        /// <summary>
        /// These caches are static, so all AGDevice instances of a type share one EventOptions. The
        /// latest constructor call, or getEventOptions for ActiveTrack, replaces it.
        /// </summary>
        private static EventOptions _eventOptions_AG;
        private static EventOptions _eventOptions_AT;
        private static EventOptions _eventOptions_FPX; // or RPX
        private static EventOptions _eventOptions_RPX; // or FPX

        /// <summary>
        /// ActiveTrack and ActiveTrack2 get a new object on every call, built with the given RFID
        /// flag. FPX and RPX are built once with RFID true. Every other type shares the ActiveGuard
        /// cache, built once with RFID false. For example, after FPX is cached with allEvents true,
        /// a call with false still returns the true instance.
        /// </summary>
        public static EventOptions getEventOptions(bool allEvents, ENDeviceType deviceType, bool hasRFIDDisabled)
        {
            // It is really stupid but the Active Track must be distinguished from Active Guard
            // and the same device can have different event options
            if (deviceType == ENDeviceType.ActiveTrack || deviceType == ENDeviceType.ActiveTrack2)
            {
                _eventOptions_AT = new EventOptions(allEvents, deviceType, hasRFIDDisabled);
                return _eventOptions_AT;
            }
            else if (deviceType == ENDeviceType.FPX)
            {
                // only when it has been loaded from the file
                if (_eventOptions_FPX == null)
                {
                    _eventOptions_FPX = new EventOptions(allEvents, deviceType, true);
                }

                return _eventOptions_FPX;
            }
            else if (deviceType == ENDeviceType.RPX)
            {
                // only when it has been loaded from the file
                if (_eventOptions_RPX == null)
                {
                    _eventOptions_RPX = new EventOptions(allEvents, deviceType, true);
                }

                return _eventOptions_RPX;
            }
            else if (_eventOptions_AG == null)
            {
                _eventOptions_AG = new EventOptions(allEvents, deviceType, false);
            }

            return _eventOptions_AG;
        }

        /// <summary>
        /// Leaves the static event options alone; only the three-argument constructor resets them.
        /// </summary>
        public AGDevice(ENDeviceType devType)
            : base(devType)
        {
        }

        public override ENDeviceType getDeclaredType()
        {
            return _devType;
        }

        /// <summary>
        /// Always returns value 01; nothing is taken from the GUI.
        /// </summary>
        public static ushort GetAccelerometrAccelerationValueToMemory()
        {
            return CONST_ACCELEROMETR_ACCELERATION_VALUE_01;
        }

        /// <summary>
        /// BackColor is reset first, so a red mark from an earlier unknown value does not stay.
        /// Values 1, 2 and 3 go to positions 2, 1 and 0. Any other value turns the bar red and
        /// selects the middle position 1.
        /// </summary>
        public static void PopulateGUI_SetAccelerometrAcceleration(ushort shValue, TrackBar trackBar)
        {
            trackBar.BackColor = SystemColors.Control;
            switch (shValue)
            {
                case CONST_ACCELEROMETR_ACCELERATION_VALUE_01:
                    trackBar.Value = 2;
                    break;

                case CONST_ACCELEROMETR_ACCELERATION_VALUE_02:
                    trackBar.Value = 1;
                    break;

                case CONST_ACCELEROMETR_ACCELERATION_VALUE_03:
                    trackBar.Value = 0;
                    break;

                default:
                    trackBar.BackColor = Color.Red;
                    trackBar.Value = 1;
                    break;
            }
        }

        /// <summary>
        /// The stored value is the opposite of the check state: checked stores 0 and unchecked
        /// stores 1.
        /// </summary>
        public static ushort GetAccelerometrSensitivityValueToMemory(bool bIsGUIChecked)
        {
            if (!bIsGUIChecked)
            {
                return CONST_ACCELEROMETR_SENSITIVITY_VALUE_FALSE;
            }
            return CONST_ACCELEROMETR_SENSITIVITY_VALUE_TRUE;
        }

        /// <summary>
        /// Reads back what GetAccelerometrSensitivityValueToMemory writes: 1 gives unchecked and 0
        /// gives checked. Any other value colors the background red and leaves the box unchecked.
        /// </summary>
        public static void PopulateGUI_SetAccelerometrSensitivity(ushort shMemoryValue, CheckBox chk)
        {
            chk.ForeColor = Color.Black;
            switch (shMemoryValue)
            {
                case CONST_ACCELEROMETR_SENSITIVITY_VALUE_FALSE:
                    chk.Checked = false;
                    break;

                case CONST_ACCELEROMETR_SENSITIVITY_VALUE_TRUE:
                    chk.Checked = true;
                    break;

                default:
                    chk.BackColor = Color.Red;
                    chk.Checked = false;
                    break;
            }
        }

        /// <summary>
        /// Replaces the static cache for this type every time, so creating a device resets the
        /// options that other AGDevice instances of the same type read through getEventOptions.
        /// ActiveTrack uses the given RFID flag, FPX and RPX always use true, and ActiveGuard uses
        /// false.
        /// </summary>
        public AGDevice(bool allEvents, ENDeviceType deviceType, bool hasRFIDDisabled)
            : base(deviceType)
        {
            if (deviceType == ENDeviceType.ActiveTrack || deviceType == ENDeviceType.ActiveTrack2)
            {
                _eventOptions_AT = new EventOptions(allEvents, deviceType, hasRFIDDisabled);
            }

            if (deviceType == ENDeviceType.FPX)
            {
                _eventOptions_FPX = new EventOptions(allEvents, deviceType, true);
            }

            if (deviceType == ENDeviceType.RPX)
            {
                _eventOptions_RPX = new EventOptions(allEvents, deviceType, true);
            }

            if (deviceType == ENDeviceType.ActiveGuard)
            {
                _eventOptions_AG = new EventOptions(allEvents, deviceType, false);
            }
        }

        /// <summary>
        /// Copies through the Device copy constructor only; the static event options are neither
        /// rebuilt nor changed.
        /// </summary>
        public AGDevice(Device otherDevice)
            : base(otherDevice)
        {
        }
    }
}
