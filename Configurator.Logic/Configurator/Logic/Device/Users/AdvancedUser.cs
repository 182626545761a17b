/*
 * Models a user record in the advanced format: a partition mask, a category, an 8-byte numeric
 * access code and a 32-byte name. Serialize writes these fields in that order, giving a 44-byte
 * record when the code fits in 8 bytes, and FromByteListVer reads them back by fixed offsets. The
 * Id is not part of the record; it comes from the constructor, which the collection calls with the
 * record's position in the list. The partition masks, the digit filter FromRaw and the virtual
 * hooks come from BasicUser.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Configurator.Logic.Common;

namespace Configurator.Logic.Device.Users
{
    public class AdvancedUser : BasicUser
    {
        // Advanced User Data
        // Offset   Length   Value    Description
        // 0        2        0-15     Partition access bitmask
        // 2        2        1-3      Category
        // 4        8        1-99999  Access Code
        // 12       32       1        User name

        static readonly int PartPermissionsIndex = 0;
        static readonly int CategoryIndex = 2;
        static readonly int CodeIndex = 4;
        static readonly int NameIndex = 12;

        static readonly int UserCodePasswordSizeMax = 8;
        static readonly int UserNameSizeMax = 32;
        /// <summary>
        /// Records shorter than this are ignored, leaving the user's fields as they were.
        /// </summary>
        static readonly int MinimalDataSize = 12;

        public string Name { get; set; }

        protected AdvancedUser()
        {
            this.Name = string.Empty;
        }

        public AdvancedUser(byte id)
            : base(id)
        {
            this.Name = string.Empty;
        }

        public override void Deserialize(IEnumerable<byte> userData)
        {
            FromByteListVer(userData);
        }

        /// <summary>
        /// withCRC plays no part here; the bytes are read by list index, not with a reader.
        /// </summary>
        public override void FromByteListVer(IEnumerable<byte> userData, bool withCRC = false)
        {
            var list = userData.ToList();
            if (list.Count < AdvancedUser.MinimalDataSize)
                return;

            var codeIndex = AdvancedUser.CodeIndex;
            var partIndex = AdvancedUser.PartPermissionsIndex;
            var categoryIndex = AdvancedUser.CategoryIndex;
            var nameIndex = AdvancedUser.NameIndex;

            // Load partitions permissions (up to 2 bits per each partition)
            this.PartitionPermissions.Clear();

            for (int i = 0; i < BasicUser.PartitionCount; i++)
            {
                // Only the first byte of the mask is tested, against the arm bits 0x0001 and
                // 0x0002. A byte of 0x03 grants both partitions.
                bool isCurPartAccessible = ((list[partIndex] & BasicUser.PartitionArmMask[i]) != 0);
                this.PartitionPermissions.Add(isCurPartAccessible);
            }
            // Load category
            Category = list[categoryIndex];

            // The 8 code bytes are decoded, and FromRaw keeps only the leading digits, so 1234
            // followed by zero padding reads back as 1234.
            string raw_code = Encoding.Default.GetString(list.GetRange(codeIndex, AdvancedUser.UserCodePasswordSizeMax).ToArray());
            Code = base.FromRaw(raw_code);

            if (nameIndex > 0)
            {
                // Load Name
                Name = Encoding.Default.GetString(list.GetRange(nameIndex, list.Count - nameIndex).ToArray());
                // The name runs from offset 12 to the end of the data and is cut at its first NUL;
                // in a 44-byte record that span is 32 bytes.
                int nameEnd = Name.IndexOf('\0');
                if (nameEnd >= 0)
                    Name = Name.Substring(0, nameEnd);
            }
            else
            {
                Name = string.Empty;
            }
        }


        /// <summary>
        /// Writes 2 mask bytes, 2 category bytes, the code zero-padded to at least 8 bytes and the
        /// name fixed at 32 bytes. An 8-digit or shorter code therefore gives 44 bytes, the size
        /// that Length and UsersCollection's record stepping rely on.
        /// </summary>
        public override IEnumerable<byte> Serialize()
        {
            List<byte> toRet = new List<byte>();
            toRet.AddRange(getPartitionPermissionToSend());
            toRet.AddRange(getCategoryToSend());
            toRet.AddRange(getCodeToSend());
            toRet.AddRange(getNameToSend());
            return toRet;
        }
        /// <summary>
        /// The device type plays no part in the advanced format, so no CRC is added here, unlike in
        /// BasicUser.
        /// </summary>
        public override IEnumerable<byte> ToByteList(DeviceType deviceType)
        {
            return Serialize();
        }

        public override string GetSpecialId()
        {
            return Functions.ConvertNumberToA1A8StandardX2(this.Id);
        }

        private byte[] getCategoryToSend()
        {
            byte[] toRet = BitConverter.GetBytes(this.Category);
            return toRet;
        }

        private byte[] getPartitionPermissionToSend()
        {
            short summ = 0;
            for (int i = 0; i < this.PartitionPermissions.Count; i++)
            {
                // Each permitted partition sets both its arm bit and its disarm bit: permissions
                // [true, false] give 0x0101, and both true give 0x0303.
                summ += (short)( ((this.PartitionPermissions[i]) ? AdvancedUser.PartitionArmMask[i] : 0) +
                                 ((this.PartitionPermissions[i]) ? AdvancedUser.PartitionDisarmMask[i] : 0) );
            }
            byte[] bytes = BitConverter.GetBytes(summ);
            return bytes;            
        }

        /// <summary>
        /// Code bytes are padded with zeros up to 8 bytes. The reader stops at the first non-digit,
        /// so the padding is dropped again on load.
        /// </summary>
        private byte[] getCodeToSend()
        {
            List<byte> toRet = new List<byte>();
            toRet.AddRange(Encoding.ASCII.GetBytes(this.Code));
            while (toRet.Count < AdvancedUser.UserCodePasswordSizeMax)
            {
                toRet.Add((byte)0);
            }
            return toRet.ToArray();
        }

        /// <summary>
        /// The name is padded or cut to 32 bytes. Non-ASCII characters are written as '?'.
        /// </summary>
        private byte[] getNameToSend()
        {
            List<byte> toRet = new List<byte>();
            toRet.AddRange(Encoding.ASCII.GetBytes(this.Name));
            while (toRet.Count < AdvancedUser.UserNameSizeMax)
            {
                toRet.Add((byte)0);   
            }
            return toRet.Take(AdvancedUser.UserNameSizeMax).ToArray();
        }

    }
}
