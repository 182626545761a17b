using System;

namespace Configurator.Logic.Device.Memory
{
    /// <summary>
    /// One entry of the phone-text table: an index into the phone numbers and an index into the
    /// texts.
    /// </summary>
    public struct PhoneNumberWithTextPair
    {
        public ushort PhoneNumberIndex;
        public ushort TextIndex;
        public PhoneNumberWithTextPair(
            ushort phoneIdx,
            ushort testIdx)
        {
            this.PhoneNumberIndex = phoneIdx;
            this.TextIndex = testIdx;
        }
    }

    /* s_phone_text structure from Clips-L7 is composed of:
     * u16 nr_of_pairs;
     * PhoneNumberWithTextPair[254] phone number - text message pairs
    */
    public class s_phone_text
    {
        public ushort nr_of_pairs;
        public PhoneNumberWithTextPair[] pair;
    }

    /// <summary>
    /// Flat byte list of fixed-size elements; Count is derived from the buffer length, not stored.
    /// </summary>
    public struct s_list_elem
    {
        public UInt16 elem_size;
        private byte[] elems;

        public s_list_elem(UInt16 number_of_elements, UInt16 elem_size)
        {
            this.elems = new byte[number_of_elements * elem_size];
            this.elem_size = elem_size;
        }

        public int Count
        {
            // This will work fine for struct fields of types byte, ushort wchar_t.
            // NOTE: If one elem will be of type uint, this will cause space for padding bytes
            // and count will not be accurate.
            get { return elems.Length/elem_size; }
        }

        /// <summary>
        /// Returns a copy of one element, so changing the result does not change the list. Only the
        /// upper bound is checked; a negative index fails inside Array.Copy.
        /// </summary>
        public byte[] Get(int idx)
        {
            if (idx >= this.Count)
            {
                throw new IndexOutOfRangeException("List size is " + Count
                    + ", tried to access element at postion " + idx);
            }

            byte[] val = new byte[elem_size];
            Array.Copy(elems, idx * elem_size, val, 0, elem_size);
            return val;
        }

        /// <summary>
        /// The value must be exactly elem_size bytes, otherwise ArgumentException; nothing is
        /// written on failure.
        /// </summary>
        public void Set(int idx, byte[] val)
        {
            if (idx >= this.Count)
            {
                throw new IndexOutOfRangeException("List size is " + Count
                    + ", tried to access element at postion " + idx);
            }
            if (val.Length != elem_size)
            {
                throw new ArgumentException("Element size is "
                    + elem_size + ", tried to set element with size "
                    + val.Length);
            }
            Array.Copy(val, 0, elems, idx * elem_size, elem_size);
        }

        /// <summary>
        /// Serialized form is a 2-byte count, a 2-byte element size, then the raw elements; 3
        /// elements of 4 bytes gives 16 bytes.
        /// </summary>
        public int getBytesSizeForWrite()
        {
            return 2 + /*Count for nr_of_blocks */
                   2 + /*elem_size */
                       elems.Length;
        }

        /// <summary>
        /// Count and elem_size are byte-reversed before writing, so the order of the header must
        /// match what the device reads.
        /// </summary>
        public byte[] getBytesForWrite()
        {
            byte[] res = new byte[this.getBytesSizeForWrite()];
            byte[] tmp = Common.Functions.ObjToBytes(
                Common.Functions.ReverseBytes((UInt16)(this.Count)));
            Common.Functions.Copy(tmp, res, 0, tmp.Length);
            tmp = Common.Functions.ObjToBytes(
                Common.Functions.ReverseBytes(this.elem_size));
            Common.Functions.Copy(tmp, res, 2, tmp.Length);
            // Elements follow the 4-byte header unchanged.
            Array.Copy(this.elems, 0, res, 4, this.elems.Length);

            return res;
        }
    }

    //! This is structure of event to option assign
    public struct s_event_option_config
    {
        public byte evt_type;
        public byte evt_number;
        public byte evt_priority; //!< See Table 9.13
        public byte evt_options; //!< See Table 9.14

        //! Event can be logic or physical.
        public s_event_option_config(
            byte evt_type,
            byte evt_number,
            byte evt_options,
            byte evt_priority)
        {
            this.evt_type = evt_type;
            this.evt_number = evt_number;
            this.evt_priority = evt_priority;
            this.evt_options = evt_options;
        }
    }

    /// <summary>
    /// Flash layout constants: two settings records 0x100 apart, with blocks starting after both at
    /// 0x200.
    /// </summary>
    public class EFLASH
    {
        public static uint PRI_ADDR = 0;         //!< Primary settings record start address
        public static uint SEC_ADDR = 0x100;     //!< Secondary settings record start address
        public static uint FIRST_BLOCK_ADDR = 0x200;    //!< First block start address (primary settings start address + 0x200)
        public static uint SECTOR_SIZE = 4096;       //!< One sector size

        public static byte BLOCK_START_DATA_IDX = 108;  //!< See Table 4.1 (108)   
        /// <summary>
        /// Unwritten flash reads as 0xFF; padding uses this value to match erased memory.
        /// </summary>
        public static byte DEFAULT_MAP_MEMORY_EMPTY_VALUE = 0xFF;   //!< Default memory cell value (0xFF)
        public static uint DEFAULT_PTR_NULL = 0;    //!< Default configuration block pointer value

        public const uint DEFAULT_VERSION_VALUE = 0;   //!< Default version value (0)
        public const Int32 CONFIG_CHOICE_SIZE_TO_CRC = 12;   //!< Configuration choice size to count CRC16
        public static Int32 CONFIG_HEADER_END_POOL_ADDRESS = 12;   //!< Primary configuration header start address, offset from PRI_ADDR or SEC_ADDR (12)

        public const uint DEFAULT_FLAGS_VALUE = 0;   //!< Default primary configuration settings flags value (0)

        public static Int32 EFIFO_SYSLOG_PAGE_SIZE = 1024;   //!< SysLog record length
        public static Int32 EFIFO_SYSLOG_PAGE_SIZE_V2 = 4096;   //!< SysLog record (v2) length
        public static byte EFIFO_SYSLOG_GUARD_MARK = 0xA5;        //!< Guard byte to protect syslog
        public static byte EFIFO_SYSLOG_END_MARK = 0xF5;        //!< Guard byte to protect syslog
    }

    public class s_userAndOutput
    {
        public uint outputs;
        public char[] phoneNumber = new char[32];
    }

    public class s_clipUsers
    {
        public uint sizeOfThisStruct;
        public s_userAndOutput[] info = new s_userAndOutput[500];
    }

    //! Admin for ClipsL3
    public class s_Admin
    {
        public char[] phoneNumber = new char[32]; //!< phone to call to
    }

    //! Security for ClipsL3
    public class s_Security
    {
        public Char[] password = new Char[32]; //!< Device password
    }

    //! AdminBase for ClipsL3
    public class s_AdminBase
    {
        public uint sizeOfThisStruct;   //!< Size of this structure in bytes
        public s_Security security = new s_Security(); //!< Security
        public s_Admin[] adminNumbers = new s_Admin[5]; //!< Administrator phone numbers
    }

    /// <summary>
    /// Reads the admin and user lists in the fixed order the writer uses; every field has a fixed
    /// size, so the stream must hold the full structure.
    /// </summary>
    internal class LxGateReader
    {
        private System.IO.BinaryReader Reader;
        public LxGateReader(System.IO.BinaryReader reader)
        {
            Reader = reader;
        }

        private s_Admin ReadAdmin()
        {
            return new s_Admin
            {
                phoneNumber = Reader.ReadChars(32)
            };
        }

        private s_Security ReadSecurity()
        {
            return new s_Security
            {
                password = Reader.ReadChars(32)
            };
        }

        /// <summary>
        /// Order is size, password, then all five admin numbers; each string is 32 chars.
        /// </summary>
        public s_AdminBase ReadAdminBase()
        {
            var result = new s_AdminBase
            {
                sizeOfThisStruct = Reader.ReadUInt32(),
                security = ReadSecurity()
            };
            for (int i = 0; i < result.adminNumbers.Length; ++i)
                result.adminNumbers[i] = ReadAdmin();

            return result;
        }

        /// <summary>
        /// Phone number is read before outputs, the reverse of the field order in the class.
        /// </summary>
        private s_userAndOutput ReadUserAndOutput()
        {
            return new s_userAndOutput
            {
                phoneNumber = Reader.ReadChars(32),
                outputs = Reader.ReadUInt32()
            };
        }

        /// <summary>
        /// Always reads all 500 entries, regardless of sizeOfThisStruct.
        /// </summary>
        public s_clipUsers ReadClipUsers()
        {
            var result = new s_clipUsers
            {
                sizeOfThisStruct = Reader.ReadUInt32()
            };
            for (int i = 0; i < result.info.Length; ++i)
                result.info[i] = ReadUserAndOutput();

            return result;
        }
    }

    /// <summary>
    /// Mirrors the reader field for field; any change in order or size must be made in both.
    /// </summary>
    internal class LxGateWriter
    {
        private System.IO.BinaryWriter Writer;
        public LxGateWriter(System.IO.BinaryWriter writer)
        {
            Writer = writer;
        }

        private void WriteAdmin(s_Admin admin)
        {
            // Writes the char array as is, so it must hold 32 chars for the reader to stay in
            // step.
            Writer.Write(admin.phoneNumber);
        }

        private void WriteSecurity(s_Security security)
        {
            Writer.Write(security.password);
        }

        public void WriteAdminBase(s_AdminBase adminBase)
        {
            Writer.Write(adminBase.sizeOfThisStruct);
            WriteSecurity(adminBase.security);
            for (int i = 0; i < adminBase.adminNumbers.Length; ++i)
                WriteAdmin(adminBase.adminNumbers[i]);
        }

        private void WriteUserAndOutput(s_userAndOutput userOut)
        {
            Writer.Write(userOut.phoneNumber);
            Writer.Write(userOut.outputs);
        }

        /// <summary>
        /// Writes every entry of info; a null entry throws.
        /// </summary>
        public void WriteClipUsers(s_clipUsers users)
        {
            Writer.Write(users.sizeOfThisStruct);
            for (int i = 0; i < users.info.Length; ++i)
                WriteUserAndOutput(users.info[i]);
        }
    }
}
