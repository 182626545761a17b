/*
 * Models a basic user and converts it to and from a binary record: a 4-byte id, two partition
 * access bytes, a 2-byte category and an 8-byte access code, optionally preceded by a 4-byte
 * CRC32. ToByteList writes the record and adds the CRC only for models whose users come from the
 * memory map. FromByteListVer reads the record with a BinaryReader and throws when a field is out
 * of range. An id of -1, written for users without a code, marks an empty slot. AdvancedUser
 * derives from this class and reuses its partition masks and FromRaw.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Configurator.Logic.Common;

using Configurator.Logic.Security;
namespace Configurator.Logic.Device.Users
{
    public class BasicUser : IUser, ISerializableModule
    {
        static readonly int UserCodePasswordSizeMax = 8;

        // User Data
        // Offset   Length   Value    Description
        static readonly int IdIndex = 0;
        // 0        1        0-99     user id number
        //          1        0        reserved byte
        static readonly int PartPermissionsIndex = 4; // + PartitionCount
        // 4        1        0-3      partition (a2) access bits, 1 bit per partition
        //          1        0        Reserved for future use
        // 6        1        1-3      Category
        //          1        0        Reserved for future use
        static readonly int CategoryIndex = 6;
        static readonly int CodeIndex = 8;
        // 8        8        0-99999  Access Code

        public byte Id { get; set; }
        /// <summary>
        /// Computed by serializing the whole user on every read, so it follows the subclass format.
        /// A new basic user with no code gives 16 bytes, and a new advanced user gives 44.
        /// </summary>
        public int Length
        {
            get
            {
                return Serialize().Count();
            }
        }
        public short Category { get; set; }
        /// <summary>
        /// A user is active only when its code is non-empty. Inactive users are written with an id
        /// of four 0xFF bytes and are skipped by the collection loaders.
        /// </summary>
        public bool Active { get { return this.Code.Length > 0; } }
        public List<bool> PartitionPermissions { get; set; }

        protected static readonly int PartitionCount = 2;
        /// <summary>
        /// Bit i of the low byte arms partition i, and bit i of the high byte disarms it. Writers
        /// set both bits for a permitted partition, while readers test only the arm bit.
        /// </summary>
        protected static readonly short[] PartitionArmMask = { 0x0001, 0x0002 };
        protected static readonly short[] PartitionDisarmMask = { 0x0100, 0x0200 };

        public string Code { get; set; }

        public UInt32 CRC { get; set; }

        protected BasicUser()
        {
            this.PartitionPermissions = new List<bool>();
            this.Code = string.Empty;
        }

        public BasicUser(byte id)
            : this()
        {
            this.Id = id;
        }

        /// <summary>
        /// Keeps the leading run of decimal digits, at most 8: 12a4 gives 12, and an empty string
        /// or one that starts with a non-digit gives an empty string.
        /// </summary>
        public string FromRaw(string rawCode)
        {
            StringBuilder outputCode = new StringBuilder();
              
            bool fAllDigits = true;
            int i = 0;
            while(fAllDigits && (i < UserCodePasswordSizeMax) && (i < rawCode.Length))
            {
                Char digit = rawCode[(int)i];
                if ((digit >= '0') && (digit <= '9'))
                {
                    outputCode.Append(digit);
                    i++;
                }
                else
                    fAllDigits = false;
            }
            return outputCode.ToString();
        }

        public virtual void Deserialize(IEnumerable<byte> usersData)
        {
            FromByteListVer(usersData);
        }

        /// <summary>
        /// Wraps the bytes in a reader; any fault in the record comes out as an exception from the
        /// reader overload.
        /// </summary>
        public virtual void FromByteListVer(IEnumerable<byte> usersData, bool withCRC = false)
        {
            using (MemoryStream stream = new MemoryStream(usersData.ToArray()))
            {
                using (BinaryReader reader = new BinaryReader(stream))
                {
                    FromByteListVer(reader, withCRC);
                }
            }
        }

        /// <summary>
        /// Reads one record in order, CRC first when withCRC is set. The reader must sit at the
        /// start of the record, and each read advances it, so the field order here must match
        /// ToByteList.
        /// </summary>
        public virtual void FromByteListVer(BinaryReader reader, bool withCRC = false)
        {
            bool isEmpty = false;
            if (withCRC)
            {
                this.CRC = reader.ReadUInt32();
            }
            int userID = reader.ReadInt32();
            // Ids 0 to 255 are accepted. -1 is the empty marker written by getIdToSend: the later
            // fields are still read but not validated, and Id keeps its constructor value.
            if (userID >= 0 && userID <= 255)
            {
                Id = (byte)userID; 
            }
            else if (userID == -1) // For v1 Serial - Empty User
            {
                isEmpty = true;
            }
            else
            {
                throw new Exception(string.Format("User Id {0} out of range", userID)); 
            }
            ushort part1Access = reader.ReadByte();
            ushort part2Access = reader.ReadByte();
            if (!isEmpty)
            {
                // For a non-empty record, each access byte must be 0 to 3.
                if (part1Access < 0 || part1Access > 3 || part2Access < 0 || part2Access > 3) { throw new Exception(string.Format("User Id {0} bad partition access bits", userID)); }
            }
            // The admin (id 0) always gets full access to both partitions, whatever the bytes say.
            if (Id == 0)
            {
                part1Access = 3;
                part2Access = 3;
            }
            // The second access byte moves to the high half: bytes 01 01 give 0x0101, and testing
            // the arm masks yields [true, false].
            ushort allParAccess = (ushort)((part2Access << 8) + part1Access);
            // Load partitions permissions (up to 8 bits per each partition)
            this.PartitionPermissions.Clear();
            for (int i = 0; i < PartitionCount; i++)
            {
                bool isCurPartAccessible = ((allParAccess & PartitionArmMask[i]) != 0);
                this.PartitionPermissions.Add(isCurPartAccessible);
            }
            // Load category
            Category = reader.ReadInt16();
            if (!isEmpty)
            {
                if (Category < 0 || Category > 3) { throw new Exception(string.Format("User Id {0} bad category", userID)); }
            }
            // All 8 code bytes are consumed, so the reader ends at the end of the record. The code
            // stops at the first zero byte, or runs the full 8 bytes if there is none.
            byte[] rawCode = reader.ReadBytes(UserCodePasswordSizeMax);
            if (!isEmpty)
            {
                // Load Code
                int endOfCode = Array.IndexOf(rawCode, (byte)0);
                if (endOfCode < 0) endOfCode = rawCode.Length;
                Code = Encoding.UTF8.GetString(rawCode, 0, endOfCode);
            }
            else
            {
                Code = "";
            }
        }

        /// <summary>
        /// Writes the id, partition bytes, category and code. For memory-map models a CRC32 of
        /// those bytes is inserted in front, which is the prefixed form TryDeserializeBasicUsers
        /// checks with withCRC.
        /// </summary>
        public virtual IEnumerable<byte> ToByteList(DeviceType deviceType)
        {
            List<byte> toRet = new List<byte>();
            toRet.AddRange(getIdToSend());
            toRet.AddRange(getPartitionPermissionToSend());
            toRet.AddRange(getCategoryToSend());
            toRet.AddRange(getCodeToSend());
            if (DeviceHas.UsersFromMemoryMap(deviceType))
            {
                Crc32 crc = new Crc32(toRet.ToArray(), 0, toRet.Count);
                toRet.InsertRange(0, Functions.ObjToBytes((int)crc.Value));
            }
            return toRet;
        }

        public virtual IEnumerable<byte> Serialize()
        {
            // NONE is not a memory-map model, so Serialize never includes the CRC.
            return ToByteList(DeviceType.NONE);
        }

        /// <summary>
        /// The admin has an empty special id; every other user shows its plain decimal id.
        /// </summary>
        public virtual string GetSpecialId()
        {
            return (Id == 0) ? "" : Id.ToString();
        }

        private byte[] getIdToSend()
        {
            List<byte> toRet = new List<byte>();
            if (Active)
            {
                toRet.AddRange(Functions.ObjToBytes((int)Id));
            }
            else
            {
                // Four 0xFF bytes read back as the Int32 -1, which FromByteListVer treats as an
                // empty user.
                for (int i = 0; i < 4; i++)
                {
                    toRet.Add((byte)0xFF);
                }
            }
            return toRet.ToArray();
        }

        private byte[] getCategoryToSend()
        {
            return BitConverter.GetBytes(this.Category);
        }

        /// <summary>
        /// Same mask encoding as AdvancedUser: each permitted partition adds its arm bit and its
        /// disarm bit.
        /// </summary>
        private byte[] getPartitionPermissionToSend()
        {
            short summ = 0;
            for (int i = 0; i < this.PartitionPermissions.Count; i++)
            {
                summ += (short)( ((this.PartitionPermissions[i]) ? BasicUser.PartitionArmMask[i] : 0) +
                                 ((this.PartitionPermissions[i]) ? BasicUser.PartitionDisarmMask[i] : 0) );
            }
            byte[] bytes = BitConverter.GetBytes(summ);
            return bytes;            
        }

        private byte[] getCodeToSend()
        {
            List<byte> toRet = new List<byte>();
            toRet.AddRange(Encoding.ASCII.GetBytes(this.Code));
            // A zero terminator follows a code shorter than 8 bytes, then 0xFF fills up to 8 bytes.
            // A code longer than 8 bytes still makes the record longer than 8 bytes.
            if (toRet.Count < BasicUser.UserCodePasswordSizeMax)
                toRet.Add((byte)0);
            while (toRet.Count < BasicUser.UserCodePasswordSizeMax)
            {
                toRet.Add((byte)0xff);
            }
            return toRet.ToArray();
        }

        /// <summary>
        /// Compares the uint read at indexCRC with a CRC32 over count bytes from offset. A negative
        /// indexCRC skips the check and returns true.
        /// </summary>
        public bool CheckCRC(int indexCRC, byte[] data, int offset, int count)
        {
            bool toRet = true;
            if (indexCRC > -1)
            {
                uint CRC = Functions.getLEUint(data, indexCRC);
                toRet = (new Crc32(data, offset, count).Value == CRC);
            }
            return toRet;
        }
    }
}
