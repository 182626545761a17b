/*
 * Base for every SNAP command. Subclasses append an ASCII name and arguments to Data, then call
 * AddDefaultData or AddDataForMiniProg once to build the 5-byte header and the 1-byte CRC8 from
 * it. ToArray emits the header, the data zero-padded to a SizeTable length, and the CRC. After a
 * reply, CreateFromArray overwrites the same object. The subclass Validate then uses the Check
 * helpers on the echoed name, the size and the status byte, turning any failure into a
 * SnapException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Configurator.Logic.Security;
using Resources;

namespace Configurator.Logic.Connection.Snap.Packet
{
    internal abstract class SnapPacket
    {
        /// <summary>
        /// Requests go from 0x01 to 0x03, or to 0x04 for MiniProg; CheckResponseHeader expects
        /// replies with source and destination swapped.
        /// </summary>
        public static readonly Byte DESTINATION_ADDRESS = 0x03;
        public static readonly Byte MINIPROG_DESTINATION_ADDRESS = 0x04;
        public static readonly Byte SOURCE_ADDRESS = 0x01;
        public static readonly Byte SYNC = 0x54;
        /// <summary>
        /// HDB2 and HDB1 carry fixed upper bits. HDB2's low two bits hold the request/ACK code, and
        /// HDB1's low nibble holds the SizeTable index of the data length.
        /// </summary>
        public static readonly Byte HDB2 = 0b01010000;
        public static readonly Byte ACK_REQUEST = 0b00000001;
        public static readonly Byte ACK_RESPONSE = 0b00000010;
        public static readonly Byte REQUEST_MASK = 0b00000011;
        public static readonly Byte HDB2_MASK = 0b11111100;
        public static readonly Byte HDB1 = 0b00110000;
        public static readonly Byte HDB1_MASK = 0b11110000;
        public static readonly Byte LEN_MASK = 0b00001111;
        public static readonly Byte CRC8_POLY = 0b00011000;
        /// <summary>
        /// Largest data length SizeTable can express; beyond it the size index and the padded
        /// length stop matching.
        /// </summary>
        public static readonly int MAX_DTA_SIZE = 0x100;

        public static readonly byte HEADER_SIZE = 0x05; 

        public static readonly byte MIN_PACKET_SIZE = 0x06;
        public static readonly byte CRC_SIZE = 0x01;

        public static readonly Byte SYNC_INDEX = 0x00;
        public static readonly Byte HDB2_INDEX = 0x01;
        public static readonly Byte HDB1_INDEX = 0x02;
        public static readonly Byte DAB1_INDEX = 0x03;
        public static readonly Byte SAB1_INDEX = 0x04;


        /// <summary>
        /// Data length for each HDB1 size index: indexes 0 to 8 are exact, 9 to 13 mean 16 to 256,
        /// and 14 and 15 repeat 256.
        /// </summary>
        public static readonly int[] SizeTable = new int[] { 0, 1, 2, 3, 4, 5, 6, 7, 8, 16, 32, 64, 128, 256, 256, 256 };
        public static readonly Byte LAST_LINEAR = 8;

        #region Basic

        public string Name { get; private set; }

        #endregion

        public List<byte> Header { get; set; }
        public List<byte> Data { get; set; }
        public List<byte> Crc { get; set; }

        /// <summary>
        /// StrictResponseValidation turns on the header check in SnapInputOutput. NoExceptions
        /// suppresses the ACK check and receive errors there. Cancel is polled while waiting for a
        /// reply and by default never fires.
        /// </summary>
        public bool StrictResponseValidation { get; set; }
        public bool NoExceptions { get; set; }
        public Func<bool> Cancel { get; set; }
        protected bool ReturnFalse() { return false;}


        public SnapPacket(string name)
        {
            Header = new List<byte>();
            Data = new List<byte>();
            Crc = new List<byte>();
            Name = name;
            StrictResponseValidation = false;
            NoExceptions = false;
            Cancel = ReturnFalse;
        }

        public byte[] ToArray()
        {
            var list = new List<byte>();

            list.AddRange(Header);
            list.AddRange(GetDataWithZeros());
            list.AddRange(Crc);

            return list.ToArray();
        }

        /// <summary>
        /// Splits a received frame: the first 5 bytes go to Header, the last byte to Crc, and
        /// everything between, padding included, to Data. A frame of exactly 5 bytes leaves Data
        /// and Crc empty, and a shorter one throws. The CRC is not verified here.
        /// </summary>
        public void CreateFromArray(byte[] array)
        {
            Clear();

            int pos = 0;

            for (; pos < HEADER_SIZE; pos++)
                Header.Add(array[pos]);

            for (; pos < array.Length - CRC_SIZE; pos++)
                Data.Add(array[pos]);

            for (; pos < array.Length; pos++)
                Crc.Add(array[pos]);
        }

        protected void AddStringToData(String name)
        {
            Data.AddRange(Encoding.ASCII.GetBytes(name));
        }

        /// <summary>
        /// Must run after Data is complete, and only once. The header's size nibble and the CRC
        /// come from the current Data, and Header is appended to rather than cleared, so a second
        /// call adds a second header.
        /// </summary>
        protected void AddDefaultData()
        {
            AddDefaultHeader(true);
            AddDefaultCrc();
        }

        /// <summary>
        /// Same as AddDefaultData, but without the ACK request bit and with destination 0x04. The
        /// address is patched before the CRC is computed, so the checksum covers it.
        /// </summary>
        protected void AddDataForMiniProg()
        {
            AddDefaultHeader(false);
            Header[DAB1_INDEX] = MINIPROG_DESTINATION_ADDRESS;
            AddDefaultCrc();
        }

        /// <summary>
        /// Data.Count includes padding, so each allowed size is padded before comparing: allowed 4
        /// matches 4 bytes, and allowed 20 matches 32.
        /// </summary>
        protected void CheckDataSize(params int[] correctSizes)
        {
            foreach (int correctSize in correctSizes)
                if (GetMinimalDataSize(correctSize) == Data.Count)
                    return;

            throw new SnapException(SnapException.ErrorStatus.WrongSize, Name, Resource.WrongSize);
        }

        /// <summary>
        /// Only HDB2's upper six bits are compared, so any request/ACK code passes.
        /// </summary>
        public void CheckResponseHeader(byte[] buffer)
        {
            if (buffer[SYNC_INDEX] != SYNC || // nie ma 0x54,
                buffer[DAB1_INDEX] != SOURCE_ADDRESS || // nie ma adresu nadawcy,
                buffer[SAB1_INDEX] != DESTINATION_ADDRESS || // nie ma adresu odbiorcy,
                (buffer[1] & HDB2_MASK) != HDB2) // lub HEADER2 jest inny niż oczekiwany
                throw new SnapException(SnapException.ErrorStatus.Unknown, "-", Resource.UnexpectedResponse);
        }

        /// <summary>
        /// Data must begin with the name echoed in ASCII; Data shorter than the name throws
        /// ArgumentOutOfRangeException from the list indexer.
        /// </summary>
        protected void CheckPacketName()
        {
            for (var idx = 0; idx < Name.Length; idx++)
                if (Name[idx] != Data[idx])
                    throw new SnapException(SnapException.ErrorStatus.WrongName, Name, Resource.WrongName);
        }

        /// <summary>
        /// The status byte defaults to the position right after the name. '1' passes, 'a' raises
        /// AuthorizationRequired, and anything else raises NegativeResponse.
        /// </summary>
        protected void CheckReturnOne(int index = -1)
        {
            if (index == -1)
                index = Name.Length;

            if (Data[index] != 0x31)
            {
                char r = (char) Data[index];
                if (r == 'a')
                {
                    throw new SnapException(SnapException.ErrorStatus.AuthorizationRequired, Name, "");
                }
                throw new SnapException(SnapException.ErrorStatus.NegativeResponse, Name, "");
            }
        }

        /// <summary>
        /// On a status other than '1', the next byte is an error letter. Example: the reply "Kes0N"
        /// has '0' at index 3 and 'N' at index 4, giving Status NegativeResponse, Detail
        /// DeviceNotExists and its resource text. A failing status with no following byte throws
        /// ArgumentOutOfRangeException instead.
        /// </summary>
        protected void CheckReturnOneWithErrorCode(int index = -1)
        {
            if (index == -1)
                index = Name.Length;

            if (Data[index] != 0x31)
            {
                char errorCode = (char)Data[index+1];
                SnapException.ErrorStatus errorType = GetErrorFromErrorCode(errorCode);
                string errorMessage = GetErrorMessageFromStatus(errorType);
                throw new SnapException(SnapException.ErrorStatus.NegativeResponse, errorType, Name, errorMessage);
            }
        }

        private SnapException.ErrorStatus GetErrorFromErrorCode(char errorCode)
        {
            switch (errorCode)
            {
                case 'F':       return SnapException.ErrorStatus.NoMemoryToSave;
                case 'N':       return SnapException.ErrorStatus.DeviceNotExists;
                case 'I':       return SnapException.ErrorStatus.DeviceExistsID;
                case 'S':       return SnapException.ErrorStatus.DeviceExistsSN;
                case 'T':       return SnapException.ErrorStatus.DeviceWrongType;
                case 'E':       return SnapException.ErrorStatus.MemoryError;
              default:          return SnapException.ErrorStatus.Unknown;
            }
        }

        private string GetErrorMessageFromStatus(SnapException.ErrorStatus status)
        {
            switch (status)
            {
                case SnapException.ErrorStatus.NoMemoryToSave: return Resource.NoMemoryToSaveDevice;
                case SnapException.ErrorStatus.DeviceNotExists: return Resource.DeviceNotExists;
                case SnapException.ErrorStatus.DeviceExistsID:  return Resource.DeviceWithThisIdExists;
                case SnapException.ErrorStatus.DeviceExistsSN:  return Resource.DeviceWithThisSNExists;
                case SnapException.ErrorStatus.DeviceWrongType: return Resource.WrongDeviceType;
                case SnapException.ErrorStatus.MemoryError:     return Resource.ErrorMemoryFlash;                
                default:                                        return Resource.UnknownError;
            }
        }

        /// <summary>
        /// Padded length: unchanged up to 8, otherwise the next power of two counting up from 8. So
        /// 5 stays 5, 9 becomes 16 and 100 becomes 128.
        /// </summary>
        protected int GetMinimalDataSize(int size)
        {
            if (size <= LAST_LINEAR)
                return size;

            int power = LAST_LINEAR; 

            while (size > power)
                power <<= 1;

            return power;
        }

        private void AddDefaultHeader(Boolean withACK)
        {
            int dataSize = GetDataWithZeros().Count;

            byte size = (byte)GetMinimalIndexDataSize(dataSize);

            Header.Add(SYNC);
            Header.Add((byte) (HDB2 | (withACK ? ACK_REQUEST : 0x00)));
            Header.Add((byte) (HDB1 | (size & LEN_MASK)));
            Header.Add(DESTINATION_ADDRESS);
            Header.Add(SOURCE_ADDRESS);
        }

        /// <summary>
        /// Clearing first keeps any old CRC out of ToArray. The checksum starts at offset 1,
        /// skipping SYNC, and covers the rest of the header and the padded data.
        /// </summary>
        private void AddDefaultCrc()
        {
            Crc.Clear();
            var bytes = ToArray();
            const int offset = 1;
            var crc = new Crc8(bytes, offset, bytes.Length - offset, CRC8_POLY);
            Crc.Add((byte)(crc.Value));
        }

        private List<byte> GetDataWithZeros()
        {
            var output = new List<byte>();

            for (var idx = 0; idx < Data.Count; idx++)
                output.Add(Data[idx]);

            int dataSizeWithZeros = GetMinimalDataSize(Data.Count);

            while (output.Count < dataSizeWithZeros)
                output.Add(0x00);

            return output;
        }

        /// <summary>
        /// Counts doublings from 8, so it stays in step with GetMinimalDataSize: 100 goes through
        /// 16, 32, 64 and 128, ending at index 12, and SizeTable[12] is 128.
        /// </summary>
        private int GetMinimalIndexDataSize(int size)
        {
            if (size <= LAST_LINEAR)
                return size;

            int power = LAST_LINEAR;
            int index = LAST_LINEAR;

            while (size > power)
            {
                power <<= 1;
                index++;
            }

            return index;
        }

        private void Clear()
        {
            Header.Clear();
            Data.Clear();
            Crc.Clear();
        }
    }
}
