using System.Collections.Generic;
using System.Linq;
using Configurator.Logic.Device.Factory;
using Configurator.Logic.Device.Users;

namespace Memory
{
    /// <summary>
    /// The nine users (code and partition rights) of a CPX panel, in the user record format of
    /// Configurator.Logic's UsersCollection: 16-byte records through the users command of the B
    /// boards, 20-byte records with a CRC32 in front in the extra data of the other boards.
    /// </summary>
    public class CPXUsers
    {
        private const int USERS_COUNT = 9;

        public class CPXUSER
        {
            public uint Id;
            public bool active;
            /// <summary>
            /// 0x1 and 0x100 for partition 1, 0x2 and 0x200 for partition 2.
            /// </summary>
            public uint PartPermissions;
            private string code = "";

            public string getCode()
            {
                return code;
            }

            public void setCode(string code)
            {
                this.code = code;
            }
        }

        public CPXUSER[] users_table;

        /// <summary>
        /// Users from the extra data of the memory; null or empty data gives nine inactive users.
        /// </summary>
        public CPXUsers(byte[] data)
            : this(data, false)
        {
        }

        /// <summary>
        /// clean: the data comes from the users command (records without CRC).
        /// </summary>
        public CPXUsers(byte[] data, bool clean)
        {
            users_table = new CPXUSER[USERS_COUNT];
            for (uint i = 0; i < USERS_COUNT; i++)
            {
                users_table[i] = new CPXUSER();
                users_table[i].Id = i;
            }
            if (data == null || data.Length == 0)
                return;

            foreach (IUser user in new UsersCollection(data, clean ? ENDeviceType.CPX200NB : ENDeviceType.CPX200N))
            {
                if (user.Id < USERS_COUNT && user.Active)
                {
                    CPXUSER u = users_table[user.Id];
                    u.active = true;
                    u.setCode(user.Code);
                    for (int p = 0; p < user.PartitionPermissions.Count; p++)
                    {
                        if (user.PartitionPermissions[p])
                            u.PartPermissions |= (0x101u << p);
                    }
                }
            }
        }

        /// <summary>
        /// Records for the extra data of the memory (with CRC).
        /// </summary>
        public byte[] createBytes()
        {
            return ToBytes(ENDeviceType.CPX200N);
        }

        /// <summary>
        /// Records for the users command of the B boards (without CRC).
        /// </summary>
        public byte[] createCleanBytes()
        {
            return ToBytes(ENDeviceType.CPX200NB);
        }

        private byte[] ToBytes(ENDeviceType layout)
        {
            List<IUser> users = new List<IUser>();
            foreach (CPXUSER u in users_table)
            {
                if (!u.active)
                    continue;
                IUser user = UserFactory.GetUser(UserType.Basic, (byte)u.Id);
                user.Code = u.getCode();
                user.PartitionPermissions = new List<bool> { (u.PartPermissions & 0x1) != 0, (u.PartPermissions & 0x2) != 0 };
                users.Add(user);
            }
            return new UsersCollection(users, UserType.Basic).ToByteList(layout).ToArray();
        }

        /// <summary>
        /// Picks the users row out of a versioned NV table read from the device.
        /// </summary>
        public static byte[] FilterNVTableV1(byte[] data)
        {
            return UsersCollection.FilterNVTableV1(data, DeviceModelFactory.GetDeviceModel(ENDeviceType.CPX200N));
        }
    }
}
