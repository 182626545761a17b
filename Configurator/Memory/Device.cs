/*
 * Packs and unpacks a binary image holding three tables (users, groups and pattern messages) plus
 * a lock timeout. The same file declares two device types and a user settings holder.
 * ExtSmsCfg.serialize writes a 12-byte header (CRC, total length, version), three 12-byte table
 * headers (offset, count, element size), a 4-byte timeout, the fixed-size rows of each table and
 * finally each group's member bytes, then fills in the CRC last. ExtSmsCfg.deserialize checks
 * length and CRC, then passes one ref offset to the users, groups and messages collections in that
 * order. Each collection consumes one table header and reads its rows from the offset that header
 * names.
 */
using System.Collections.Generic;
using ProgramatorLX.Common;
using System;
using System.Text;
using Crc32 = Configurator.Logic.Security.Crc32;
using Configurator.Logic.Device;

namespace Memory
{
    /// <summary>
    /// Static entry points for the whole image. All multi-byte fields go through Common.ObjToBytes
    /// and Common.BytesToObj, so both directions must keep the same field order and widths.
    /// </summary>
    class ExtSmsCfg
    {
        public const int EXTSMSCFG_MAX_DB_LENGTH = 8192; /// Maximalna velicina podataka za ovu Extended SMS konfiguraciju.
        /// <summary>
        /// Equals the size of the pattern array in ExtsmscfgRsMessage, though that class writes 9
        /// directly rather than using this constant.
        /// </summary>
        public const int EXTSMSCFG_PATTERN_LENGTH = 9;
        /// <summary>
        /// CRC, total length and version, 4 bytes each.
        /// </summary>
        private const int sizeofDBHeader = 12;
        /// <summary>
        /// Offset, row count and row size, 4 bytes each; every group row embeds one of these as
        /// well.
        /// </summary>
        private const int sizeofTableHeader = 12;

        /// <summary>
        /// On any failure it returns false, with users, groups and messages null and the timeout 0.
        /// The out values are assigned only after every table has been read, so a partial result
        /// never escapes. The version field at offset 8 is not read.
        /// </summary>
        public static Boolean deserialize(byte[] data, out ExtsmsCfgUsers users, out ExtsmsCfgGroups groups, out ExtsmscfgRsMessages messages,
            out UInt32 rs_message_lock_timeout)
        {
            users = null;
            groups = null;
            messages = null;
            rs_message_lock_timeout = 0;
            if (data.Length < sizeofDBHeader)
                return false;

            // The declared total length sits at offset 4. It must cover at least the DB header and
            // must not exceed the buffer, because it bounds the CRC range below.
            UInt32 data_length = (uint)Common.BytesToObj(data, typeof(UInt32), 4);
            if(data_length > data.Length || data_length < sizeofDBHeader)
                return false;

            // The stored CRC sits at offset 0 and covers bytes 4 up to the declared length,
            // matching how serialize computes it.
            UInt32 crc = (uint)Common.BytesToObj(data, typeof(UInt32), 0);

            Crc32 my_crc = new Crc32();
            my_crc.Update(data, 4, (int)data_length - 4);
            if (crc != my_crc.Value)
                return false;

            int offset = 0;
            // Table headers start right after the DB header. Each deserializeFrom call advances
            // offset by 12 past its header, so the calls must run in users, groups, messages
            // order. That leaves offset at 48 for the timeout.
            offset += sizeofDBHeader;

            ExtsmsCfgUsers deser_users = new ExtsmsCfgUsers();
            if (!deser_users.deserializeFrom(data, ref offset))
                return false;

            ExtsmsCfgGroups deser_groups = new ExtsmsCfgGroups();
            if (!deser_groups.deserializeFrom(data, ref offset))
                return false;

            ExtsmscfgRsMessages deser_messages = new ExtsmscfgRsMessages();
            if (!deser_messages.deserializeFrom(data, ref offset))
                return false;

            // The timeout follows the three table headers, at bytes 48 to 51 in a well-formed
            // image.
            if(offset + 4 > data.Length)
                return false;

            UInt32 deser_rs_message_lock_timeout = (UInt32)Common.BytesToObj(data, typeof(UInt32), offset);

            users = deser_users;
            groups = deser_groups;
            messages = deser_messages;
            rs_message_lock_timeout = deser_rs_message_lock_timeout;

            return true;
        }

        /// <summary>
        /// Builds the image in an 8192-byte scratch buffer and returns a copy trimmed to the real
        /// length. Content that does not fit in EXTSMSCFG_MAX_DB_LENGTH makes a write run past the
        /// buffer and throw IndexOutOfRangeException.
        /// </summary>
        public static byte[] serialize(ExtsmsCfgUsers users, ExtsmsCfgGroups groups, ExtsmscfgRsMessages messages, UInt32 rs_message_lock_timeout)
        {
            byte[] result = new byte[EXTSMSCFG_MAX_DB_LENGTH];

            int offset = 0;
            offset += sizeofDBHeader;
            offset += sizeofTableHeader;
            offset += sizeofTableHeader;
            offset += sizeofTableHeader;
            offset += 4; // for rs_message_lock_timeout

            // Row data starts after the fixed prefix: 12 + 3 * 12 + 4 = 52.
            int offset_tabdata_start = offset;

            int users_datalength = users.getDataSize();
            int groups_datalength = groups.getDataSize();
            int messages_datalength = messages.getDataSize();


            // Rewinds to write the three table headers and the timeout. Their offsets are derived
            // from the row sizes, so no second pass is needed. Example: 2 users, 1 group and 1
            // message put users at 52, groups at 52 + 96 = 148 and messages at 148 + 44 = 192.
            offset = sizeofDBHeader;

            // users table
            offset = serializeTableHeaderTo(result, offset, offset_tabdata_start, users.Count, ExtsmsCfgUser.SizeOf());
            // groups table
            offset = serializeTableHeaderTo(result, offset, offset_tabdata_start + users_datalength, groups.Count, ExtsmsCfgGroup.SizeOf());
            // messages table
            offset = serializeTableHeaderTo(result, offset, offset_tabdata_start + users_datalength + groups_datalength, 
                messages.Count, ExtsmscfgRsMessage.SizeOf());
            // rs_message_lock_timeout
            System.Array.Copy(Common.ObjToBytes(rs_message_lock_timeout), 0, result, offset, 4);
            // Offset is now 52, where user rows begin.
            offset += 4;


            // user data
            offset = users.serializeTo(result, offset);

            // Group member bytes go after the message rows, so their start is the end of the group
            // rows plus the message rows; in the example 148 + 44 + 12 = 204. groups.serializeTo
            // advances offset over group rows and groups_datastart over member bytes.
            int groups_datastart = offset + groups_datalength + messages_datalength;
            groups.serializeTo(result, ref offset, ref groups_datastart);

            // Offset now stands at the end of the group rows, which is where the message rows
            // belong.
            offset = messages.serializeTo(result, offset);

            // The last member byte marks the end of the image; with one group of 3 members in the
            // example, the length is 207.
            int total_length = groups_datastart;

            // The CRC starts as 0 so the header is complete before the checksum pass; the version
            // is always written as 0.
            UInt32 crc = 0, cfg_data_length = (uint)total_length;
            int cfg_version = 0;

            offset = 0;
            System.Array.Copy(Common.ObjToBytes(crc), 0, result, offset, 4);    // CRC
            offset += 4;
            System.Array.Copy(Common.ObjToBytes(cfg_data_length), 0, result, offset, 4);   // Db length
            offset += 4;
            System.Array.Copy(Common.ObjToBytes(cfg_version), 0, result, offset, 4); // version
            offset += 4;

            // crc
            Crc32 my_crc = new Crc32();
            // The checksum covers everything after the CRC field, including the length and version
            // just written.
            my_crc.Update(result, 4, (int)cfg_data_length-4);

            crc = (uint)my_crc.Value;

            offset = 0;
            System.Array.Copy(Common.ObjToBytes(crc), 0, result, offset, 4);    // CRC

            // final copy
            byte[] final_res = new byte[cfg_data_length];
            System.Array.Copy(result, 0, final_res, 0, cfg_data_length);

            return final_res;
        }

        /// <summary>
        /// Writes offset, count and element size at offset and returns the position just after
        /// them. Each group row also uses this for its member list.
        /// </summary>
        internal static int serializeTableHeaderTo(byte[] result, int offset, int tableOffset, int tableCount, int tableElementSize)
        {
            System.Array.Copy(Common.ObjToBytes(tableOffset), 0, result, offset, 4);
            offset += 4;
            System.Array.Copy(Common.ObjToBytes(tableCount), 0, result, offset, 4);
            offset += 4;
            System.Array.Copy(Common.ObjToBytes(tableElementSize), 0, result, offset, 4);
            offset += 4;

            return offset;
        }
        
        /// <summary>
        /// Advances offset by 12 once the 12 bytes exist, even if later validation fails. It
        /// rejects negative fields and any table that would end past the buffer. The end is
        /// computed in long so that a large count times size cannot wrap into a passing value.
        /// </summary>
        internal static Boolean deserializeTableHeaderFrom(byte[] data, ref int offset, 
            out int tableOffset, out int tableCount, out int tableElementSize)
        {
            tableOffset = tableCount = tableElementSize = 0;
            if(offset + sizeofTableHeader > data.Length)
                return false;

            tableOffset = (int)Common.BytesToObj(data, typeof(Int32), offset); offset += 4;
            tableCount = (int)Common.BytesToObj(data, typeof(Int32), offset); offset += 4;
            tableElementSize = (int)Common.BytesToObj(data, typeof(Int32), offset); offset += 4;

            if (tableOffset < 0 || tableCount < 0 || tableElementSize < 0)
                return false;
            if ((long)tableOffset + (long)tableCount * (long)tableElementSize > data.Length)
                return false;

            return true;
        }
    }

    /// <summary>
    /// One user row of 48 bytes: a 16-byte phone number followed by a 32-byte name, both ASCII.
    /// </summary>
    class ExtsmsCfgUser
    {
        public ExtsmsCfgUser(string telnum, String username)
        {
            // Stores the unpadded ASCII bytes, with characters outside ASCII becoming '?' as
            // Encoding.ASCII does. Padding and truncation to 16 and 32 bytes happen only in
            // serializeTo.
            this.telnum = System.Text.Encoding.ASCII.GetBytes(telnum);
            this.username = System.Text.Encoding.ASCII.GetBytes(username);
        }

        public String getTelnum()
        {
            // Reads up to the first zero byte or the array end, so zero padding from a
            // deserialized row is dropped.
            int length = 0;
            while(length < telnum.Length && telnum[length] != 0)
                ++length;
            return System.Text.Encoding.ASCII.GetString(telnum, 0, length);
        }

        public String getUsername()
        {
            int length = 0;
            while (length < username.Length && username[length] != 0)
                ++length;
            return System.Text.Encoding.ASCII.GetString(username, 0, length);
        }

        public int serializeTo(byte[] dta, int offset)
        {
            // Longer values are cut at 16 and 32 bytes. Shorter ones leave the remaining bytes of
            // dta untouched, and those are zero in the fresh buffer that serialize allocates.
            for (int i = 0; i < telnum.Length && i < 16; i++)
                dta[offset+i] = telnum[i];
            for (int i = 0; i < username.Length && i < 32; i++)
                dta[offset+i+16] = username[i];

            return offset + 16 + 32;
        }

        public static int SizeOf()
        {
            return 16 + 32;
        }

        internal Boolean deserializeFrom(byte[] data, ref int tableOffset)
        {
            // Reads one row and advances tableOffset by 48 to the next row; both arrays become
            // fixed at 16 and 32 bytes.
            if (tableOffset + SizeOf() > data.Length)
                return false;

            telnum = new byte[16];
            username = new byte[32];

            for (int i = 0; i < 16; i++)
                telnum[i] = data[tableOffset++];
            for (int i = 0; i < 32; i++)
                username[i] = data[tableOffset++];

            return true;
        }

        private byte[] telnum, username;

    }

    /// <summary>
    /// A group row of 44 bytes: a nested 12-byte table header pointing at the group's member bytes
    /// (element size 1), then a 32-byte name. Each member is one byte value.
    /// </summary>
    class ExtsmsCfgGroup
    {
        public ExtsmsCfgGroup(String groupname, int group_user_count)
        {
            this.groupname = System.Text.Encoding.ASCII.GetBytes(groupname);
            // Members start as zero bytes, and callers fill them with setIndex.
            group_users = new byte[group_user_count];
        }

        /// <summary>
        /// The index must be below the count given at construction, or the array access throws.
        /// </summary>
        public void setIndex(int index, byte val)
        {
            group_users[index] = val;
        }

        public byte getUser(int index)
        {
            return group_users[index];
        }
        public int getUserCount()
        {
            return group_users.Length;
        }

        public String getGroupname()
        {
            int length = 0;
            while (length < groupname.Length && groupname[length] != 0)
                ++length;
            return System.Text.Encoding.ASCII.GetString(groupname, 0, length);
        }

        public void serializeTo(byte[] result, ref int offsetHead, ref int offsetData)
        {
            // The nested header records where this group's members start and how many there are;
            // offsetHead then moves 12 past it.
            offsetHead = ExtSmsCfg.serializeTableHeaderTo(result, offsetHead, offsetData, group_users.Length, 1);

            for (int i = 0; i < groupname.Length && i < 32; i++)
                result[offsetHead + i] = groupname[i];
            // The name field is always 32 bytes wide, whatever the name's length.
            offsetHead += 32;

            for (int i = 0; i < group_users.Length; i++)
                result[offsetData + i] = group_users[i];

            // Leaves offsetData at the next group's member area, so member lists are packed back
            // to back in list order.
            offsetData += group_users.Length;
        }

        internal static int SizeOf()
        {
            return 32+12;
        }

        /// <summary>
        /// Offset points at the group row. Reading the header advances it by 12, members come from
        /// the header's offset, and the name comes from the 32 bytes after the header, which leaves
        /// offset at the next row.
        /// </summary>
        internal Boolean deserializeFrom(byte[] data, ref int offset)
        {
            if (offset + SizeOf() > data.Length)
                return false;

            int tableOffset, tableCount, tableElementSize;
            // The element size must be 1, since each member is a single byte.
            if (!ExtSmsCfg.deserializeTableHeaderFrom(data, ref offset, out tableOffset, out tableCount, out tableElementSize) 
                || tableElementSize != 1 ||
                tableOffset + tableCount*tableElementSize > data.Length)
                return false;

            this.group_users = new byte[tableCount];
            for (int i = 0; i < tableCount; i++)
                group_users[i] = data[tableOffset++];

            this.groupname = new byte[32];
            for (int i = 0; i < 32; i++)
                this.groupname[i] = data[offset++];

            return true;
        }

        byte[] group_users;
        private byte[] groupname;
    }

    /// <summary>
    /// Adds nothing to List&lt;byte&gt;.
    /// </summary>
    class ExtsmscfgTableGroupUsers : List<byte>
    {
    }

    /// <summary>
    /// A 12-byte message row: pattern length, 9 pattern bytes, group index and message index.
    /// </summary>
    class ExtsmscfgRsMessage
    {
        public byte pattern_length;
        public byte[] pattern = new byte[9];
        public byte group_index, message_index;

        /// <summary>
        /// Copies at most pattern_length bytes and never more than 9. With pattern_length 0 the
        /// source array is not touched, which lets deserializers pass null.
        /// </summary>
        public  ExtsmscfgRsMessage(byte pattern_length, byte[] pattern, byte group_index, byte message_index)
        {
            this.pattern_length = pattern_length;
            for (int i = 0; i < pattern_length && i < this.pattern.Length; i++)
                this.pattern[i] = pattern[i];
            this.group_index = group_index;
            this.message_index = message_index;
        }

        internal static int SizeOf()
        {
            return 12;
        }

        /// <summary>
        /// All 9 pattern bytes are written whatever pattern_length says, so the row is always 12
        /// bytes.
        /// </summary>
        internal int serializeTo(byte[] result, int offset)
        {
            result[offset++] = pattern_length;
            for (int i = 0; i < pattern.Length; i++)
                result[offset++] = pattern[i];
            result[offset++] = group_index;
            result[offset++] = message_index;

            return offset;
        }

        /// <summary>
        /// Advances tableOffset by 12; pattern_length is kept as stored and is not checked against
        /// 9.
        /// </summary>
        internal Boolean deserializeFrom(byte[] data, ref int tableOffset)
        {
            if (tableOffset + SizeOf() > data.Length)
                return false;

            this.pattern_length = data[tableOffset++];
            for (int i = 0; i < pattern.Length; i++)
                this.pattern[i] = data[tableOffset++];

            this.group_index = data[tableOffset++];
            this.message_index = data[tableOffset++];

            return true;

        }
    }

    class ExtsmscfgRsMessages : List<ExtsmscfgRsMessage>
    {
        internal int getDataSize()
        {
            return this.Count * ExtsmscfgRsMessage.SizeOf();
        }

        internal int serializeTo(byte[] result, int offset)
        {
            foreach (ExtsmscfgRsMessage elem in this)
                offset = elem.serializeTo(result, offset);
            return offset;
        }

        /// <summary>
        /// Offset moves past the table header only, while tableOffset walks the rows, and each row
        /// checks again for room.
        /// </summary>
        internal Boolean deserializeFrom(byte[] data, ref int offset)
        {
            int tableOffset, tableCount, tableElementSize;
            if (!ExtSmsCfg.deserializeTableHeaderFrom(data, ref offset, out tableOffset, out tableCount, out tableElementSize) 
                || tableElementSize != ExtsmscfgRsMessage.SizeOf() ||
                tableOffset + tableCount*tableElementSize > data.Length)
                return false;

            for (int i = 0; i < tableCount; i++)
            {
                // A blank row that deserializeFrom overwrites; the null pattern is never read
                // because pattern_length is 0.
                ExtsmscfgRsMessage row = new ExtsmscfgRsMessage(0, null, 0, 0);
                if (!row.deserializeFrom(data, ref tableOffset))
                    return false;
                Add(row);
            }

            return true;
        }
    }

    class ExtsmsCfgGroups : List<ExtsmsCfgGroup>
    {
        /// <summary>
        /// Counts only the 44-byte group rows. Member bytes are placed separately after the
        /// messages and are not included here.
        /// </summary>
        internal int getDataSize()
        {
            return this.Count * ExtsmsCfgGroup.SizeOf();
        }

        /// <summary>
        /// Each group advances both positions: offsetHead over its 44-byte row and offsetData over
        /// its members.
        /// </summary>
        internal void serializeTo(byte[] result, ref int offsetHead, ref int offsetData)
        {
            foreach (ExtsmsCfgGroup elem in this)
                elem.serializeTo(result, ref offsetHead, ref offsetData);
        }
        internal Boolean deserializeFrom(byte[] data, ref int offset)
        {
            int tableOffset, tableCount, tableElementSize;
            if (!ExtSmsCfg.deserializeTableHeaderFrom(data, ref offset, out tableOffset, out tableCount, out tableElementSize) 
                || tableElementSize != ExtsmsCfgGroup.SizeOf() ||
                tableOffset + tableCount*tableElementSize > data.Length)
                return false;

            for (int i = 0; i < tableCount; i++)
            {
                // A placeholder group whose name and member arrays deserializeFrom replaces.
                ExtsmsCfgGroup row = new ExtsmsCfgGroup("", 0);
                if (!row.deserializeFrom(data, ref tableOffset))
                    return false;
                Add(row);
            }

            return true;
        }

        /// <summary>
        /// Returns the index of the first group whose name, read up to its first zero byte, equals
        /// group exactly (case-sensitive), or -1. A null group throws NullReferenceException when
        /// the list is not empty.
        /// </summary>
        internal int searchForGroup(String group)
        {
            for (int i = 0; i < this.Count; i++)
                if (group.Equals(this[i].getGroupname()))
                    return i;
            return -1;
        }
    }

    class ExtsmsCfgUsers : List<ExtsmsCfgUser>
    {
        internal int getDataSize()
        {
            return this.Count * ExtsmsCfgUser.SizeOf();
        }

        internal int serializeTo(byte[] result, int offset)
        {
            foreach (ExtsmsCfgUser elem in this)
                offset = elem.serializeTo(result, offset);
            return offset;
        }

        internal Boolean deserializeFrom(byte[] data, ref int offset)
        {
            int tableOffset, tableCount, tableElementSize;
            if (!ExtSmsCfg.deserializeTableHeaderFrom(data, ref offset, out tableOffset, out tableCount, out tableElementSize)
                || tableElementSize != ExtsmsCfgUser.SizeOf() ||
                tableOffset + tableCount * tableElementSize > data.Length)
                return false;

            for (int i = 0; i < tableCount; i++)
            {
                ExtsmsCfgUser row = new ExtsmsCfgUser("", "");
                if (!row.deserializeFrom(data, ref tableOffset))
                    return false;
                Add(row);
            }

            return true;
        }

        /// <summary>
        /// Same search as searchForGroup, matched on username; returns the first match or -1.
        /// </summary>
        internal int searchForUser(String p)
        {
            for (int i = 0; i < this.Count; i++)
                if (p.Equals(this[i].getUsername()))
                    return i;
            return -1;
        }
    }

    /// <summary>
    /// Both constructors hand off to Device, and getDeclaredType always reports GD30.
    /// </summary>
    class GD30Device : Device
    {
        public const int CONST_INPUT_COUNT = 3;
        public const int CONST_OUTPUT_COUNT = 1;

        public GD30Device()
			: base(ENDeviceType.GD30)
		{
        }

		public GD30Device(Device otherDevice)
			: base(otherDevice)
		{
        }

        public override ENDeviceType getDeclaredType()
        {
            return ENDeviceType.GD30;
        }
    }

    class GD30v2Device : Device
    {
        public const int CONST_INPUT_COUNT = 9;
        public const int CONST_OUTPUT_COUNT = 2;
        public const int CONST_PARTITIONS_COUNT = 2;
        public const int MAX_USERS = 10;
        public const int MAX_SMS_FORWARDS = 5;

        public GD30v2Device() 
			: base(ENDeviceType.GD30v2)
		{
        }

        public GD30v2Device(Device dev)
            : base(dev)
		{ 
		}

        public override ENDeviceType getDeclaredType()
        {
            return ENDeviceType.GD30v2;
        }

        /// <summary>
        /// Number of parameters per storage kind, used to size the Memory layout that getMemory
        /// builds.
        /// </summary>
        protected class DeviceParamsCount
        {
            public const int BYTE = 23;
            public const int WORD = 2;
            public const int DWORD = 46;
            public const int STR8 = 16;
            public const int STR16 = 23;
            public const int STR32 = 21;
            public const int STR64 = 2;
            public const int STR128 = 12;
            public const int STR256 = 0;
            public const int DTA = 13;
            public const int STR = 0;
        }

        /// <summary>
        /// Builds a fresh Memory sized by DeviceParamsCount, with the capabilities looked up for
        /// GD30v2. The arguments are positional and STR is passed before DTA, so the order must
        /// match Memory's constructor.
        /// </summary>
        public static Memory getMemory()
        {
            DeviceCaps caps = DeviceCapsFactory.GetDeviceCaps(ENDeviceType.GD30v2);
            return new Memory(GD30v2Device.DeviceParamsCount.BYTE,
                  GD30v2Device.DeviceParamsCount.WORD,
                  GD30v2Device.DeviceParamsCount.DWORD,
                  GD30v2Device.DeviceParamsCount.STR8,
                  GD30v2Device.DeviceParamsCount.STR16,
                  GD30v2Device.DeviceParamsCount.STR32,
                  GD30v2Device.DeviceParamsCount.STR64,
                  GD30v2Device.DeviceParamsCount.STR128,
                  GD30v2Device.DeviceParamsCount.STR256,
                  GD30v2Device.DeviceParamsCount.STR,
                  GD30v2Device.DeviceParamsCount.DTA,
                  caps);
        }
    }

	/// <summary>
	/// Holds one user's code, zone permissions and name.
	/// </summary>
	class GDUserConfig
	{
		/// <summary>
		/// Bit 0 is zone1 and bit 1 is zone2; both enabled gives 3, and only zone2 gives 2.
		/// </summary>
		public byte PermFlag // bitflag format
		{
			get
			{
				return (byte)((zone1 ? 1 : 0) | (zone2 ? 2 : 0));
			}
		}

		public uint code = 11111;
		public bool zone1 = true;
		public bool zone2 = true;
		public string name;

		/// <summary>
		/// Resets to both zones enabled, an empty name and code 0, which differs from the field's
		/// initial code of 11111.
		/// </summary>
		internal void Clear()
		{
			zone1 = true;
			zone2 = true;
			name = "";
			code = 0;
		}
	}
}
