/*
 * Holds a model's users and converts the whole list to and from the byte layouts that BasicUser
 * and AdvancedUser define. FromByteList picks a parser from the user type and from whether the
 * model reads users from the memory map. The basic parser tries the layout without a CRC and then
 * with one, while the advanced parser walks fixed-size records. Whatever the outcome, FromByteList
 * then guarantees an admin with id 0 and default settings. ToByteList writes users in list order
 * and pads missing ids with zero-filled slots. The device model, user type and user limit are
 * fixed at construction and steer every parse.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Configurator.Logic.Common;
using Configurator.Logic.Device.Factory;
using Configurator.Logic.Device.Memory;
using Configurator.Logic.Security;


namespace Configurator.Logic.Device.Users
{
    public class UsersCollection : List<IUser>
    {
        private UserType _userType; // For Basic or Advanced
        /// <summary>
        /// Zero means no limit for the advanced parser; constructors without a DeviceType set it to
        /// zero.
        /// </summary>
        private int _maxUsersCount;
        private IDeviceModel _deviceModel;

        public bool IsAdvanced
        {
            get { return (_userType == UserType.Advanced); }
            set { }
        }

        public static readonly int AdminIndex = 0;

        public UsersCollection(DeviceType deviceType)
        {
            _deviceModel = DeviceModelFactory.GetDeviceModel(deviceType);
            // Models with advanced user options use the advanced record; all others use the basic
            // one.
            _userType = (_deviceModel.Has.AdvancedUserOptions) ? UserType.Advanced : UserType.Basic;
            _maxUsersCount = _deviceModel.Caps.UsersCount;
        }

        /// <summary>
        /// Collections built without a DeviceType leave _deviceModel null. FromByteList then
        /// treats them as models without a memory map.
        /// </summary>
        public UsersCollection(ICollection<IUser> usersList, UserType userType)
            : base(usersList)
        {
            _userType = userType;
            _maxUsersCount = 0;
        }

        /// <summary>
        /// Loads at once, so the chained constructor must set the model-based fields first.
        /// </summary>
        public UsersCollection(IEnumerable<byte> userData, DeviceType deviceType)
            : this(deviceType)
        {
            FromByteList(userData);
        }

        /// <summary>
        /// There is no device model here, so basic data is not trimmed to a user count and the
        /// advanced parser has no limit.
        /// </summary>
        public UsersCollection(IEnumerable<byte> userData, UserType userType)
        {
            _userType = userType;
            _maxUsersCount = 0;
            FromByteList(userData);
        }

        /// <summary>
        /// Appends the parsed users to the current list, or clears the list when parsing fails, and
        /// then fixes up the admin.
        /// </summary>
        public void FromByteList(IEnumerable<byte> usersData, bool gprsData = false)
        {
            // Memory-map models always use the lenient basic parser, even when the caller passed
            // false.
            if (_deviceModel != null && _deviceModel.Has.UsersFromMemoryMap)
                gprsData = true;

            bool fOK = false;
            try
            {
                // Advanced data is parsed only when the type is Advanced and gprsData is false.
                if ((_userType == UserType.Basic) | gprsData)
                {
                    fOK = FromByteListBasic(usersData,gprsData);
                }
                else
                {
                    // Data format variations: either with or without prefix
                    fOK = FromByteListAdvanced(usersData, _maxUsersCount);
                }
            }
            catch (Exception)
            {
            }

            if (!fOK)
            {
                // Caller should make sure that users data length is multiple to one user length
                // Adding extra zero bytes can add fake user which well damage data
                this.Clear();
            }

            // After a failed parse the list is empty, so a fresh admin is then added at index 0.
            bool fAdminAdded = false;
            for (int i = 0; i < this.Count; i++)
            {
                if (this[i].Id == 0)
                {
                    fAdminAdded = true;
                    break;
                }
            }

            if (!fAdminAdded)
            {
                IUser admin = UserFactory.GetUser(this._userType, 0);
                this.Insert(0, admin);
            }
            // Every id-0 entry gets the code 1111 if its code is blank, plus both partitions and
            // category 1, so the admin is usable even after a failed parse.
            for (int i = 0; i < this.Count; i++)
            {
                if (this[i].Id == 0)
                {
                    if (this[i].Code.Trim().Length == 0)
                    { // No admin code - put default code
                        this[i].Code = "1111";
                    }
                    this[i].PartitionPermissions = new List<bool>() { true, true };
                    this[i].Category = 1;
                }
            }
        }

        /// <summary>
        /// Adds the users from the first layout that parses, trying 16-byte records and then
        /// 20-byte CRC records, and returns false when both fail. Null data is treated as empty,
        /// which fails both attempts because no users are found.
        /// </summary>
        public bool FromByteListBasic(IEnumerable<byte> usersData, bool gprsData)
        {
            bool fOK = false;
            byte[] data = usersData != null ? usersData.ToArray() : new byte[0];

            List<IUser> users = null;
            try
            {
                users = TryDeserializeBasicUsers(data, false, gprsData);
            }
            catch (Exception e)
            {
            }

            if (users == null)
            {
                // maybe with CRC ?
                try
                {
                    users = TryDeserializeBasicUsers(data, true, gprsData);
                }
                catch (Exception err)
                {
                }
            }
            if (users != null)
            {
                this.AddRange(users);
                fOK = true;
            }

            return fOK;
        }

        private List<IUser> TryDeserializeBasicUsers(byte[] usersData, bool withCRC, bool gprsData)
        {
            List<IUser> users = new List<IUser>();
            // 16 bytes per basic record, or 20 with the CRC in front.
            int usersSize = withCRC ? 20 : 16;
            // Marks the ids already taken by active users, indexed by the byte id.
            bool[] ids = new bool[256];
            for (int i = 0; i < 256; i++)
            {
                ids[i] = false;
            }
            try
            {
                // get only the number of users that the device supports
                int usersDataLength = (_deviceModel != null) ? (this._deviceModel.Caps.UsersCount * usersSize) : usersData.Length;
                // In lenient mode with a known model, the data is cut to UsersCount records; for
                // example, 10 users of 16 bytes keep the first 160 bytes.
                if (gprsData && (usersData.Length > usersDataLength))
                {
                    byte[] newUsersData = new byte[usersDataLength];
                    Array.Copy(usersData, 0, newUsersData, 0, usersDataLength);
                    usersData = newUsersData;
                }

                // Strict parsing needs a whole number of records: 48 bytes pass as three 16-byte
                // users but fail the 20-byte CRC attempt.
                if (((usersData.Length % usersSize) != 0) && !gprsData)
                {
                    throw new Exception(string.Format("Bad all users data length {0} for single user length {1}", usersData.Length, usersSize));
                }
                // The slot position becomes each user's default id, which an empty record (id -1)
                // keeps.
                byte curIdInNewList = 0;
                
                for (int index = 0; index < usersData.Length; index += usersSize)
                {
                    byte[] oneUserRawData = new byte[usersSize];
                    Array.Copy(usersData, index, oneUserRawData, 0, usersSize);
                    using (MemoryStream stream = new MemoryStream(oneUserRawData))
                    {
                        using (BinaryReader reader = new BinaryReader(stream))
                        {
                            IUser curUser = UserFactory.GetUser(UserType.Basic, curIdInNewList);
                            bool fKeepThis = true;
                            try
                            {
                                curUser.FromByteListVer(reader, withCRC);
                            }
                            catch (Exception e)
                            {
                                // A bad record aborts the whole attempt unless parsing is lenient
                                // and the record is not in the first slot; in that case only that
                                // slot is dropped.
                                if (!gprsData || (curIdInNewList == 0))
                                    throw e;

                                fKeepThis = false;
                            }
                            // Empty records and records without a code are skipped, but they still
                            // use up their slot number.
                            if (fKeepThis && curUser.Active)
                            {
                                // The CRC covers the 16 bytes after the 4-byte prefix, the same
                                // bytes BasicUser.ToByteList hashes.
                                if (withCRC)
                                {
                                    // Calculate CRC after last 4 bytes upto full user length
                                    Crc32 crc = new Crc32(usersData, index + 4, usersSize - 4);
                                    if (crc.Value != curUser.CRC) { throw new Exception(string.Format("User Id {0} bad CRC", curUser.Id)); }
                                }
                                // Two active records with the same id make the attempt fail.
                                if (ids[curUser.Id]) { throw new Exception(string.Format("User Id {0} already assigned to another active user", curUser.Id)); }
                                ids[curUser.Id] = true;

                                users.Add(curUser);
                            }
                        }
                    }
                    curIdInNewList++;
                }
                // An attempt succeeds only with at least one active user and an active admin with
                // id 0.
                if (users.Count == 0) { throw new Exception("No users in the data"); }
                if (!ids[0]) { throw new Exception("No Admin user (with id 0) in users data"); }
            }
            catch (Exception err)
            {
                // Every failure is rethrown with a common prefix; FromByteListBasic catches it and
                // tries the next layout.
                throw new Exception("Cannot deserialize Basic Users: " + err.Message);
            }
            return users;
        }


        /// <summary>
        /// Reads consecutive advanced records, each as long as a fresh AdvancedUser serializes to,
        /// and gives each the id of its position. It stops when the data runs short or
        /// maxUsersCount records have been read; a zero limit reads until the data runs out. For
        /// example, 100 bytes with no limit give two 44-byte records and leave 12 bytes unread.
        /// </summary>
        private bool FromByteListAdvanced(IEnumerable<byte> userData, int maxUsersCount = 0)
        {
            if (userData == null)
                return false;

            List<byte> data = userData.ToList();
            byte id = 0;
            IUser user;
            do
            {
                user = UserFactory.GetUser(UserType.Advanced, id);
                int userLength = user.Length;
                if (data.Count < userLength)
                    break;

                // AdvancedUser does not read an id, so the id passed to GetUser stays the user's
                // id.
                user.FromByteListVer(data.Take(userLength));
                if (user.Id == 0 && user.PartitionPermissions.Count > 0)
                {
                    // CPX 220 has only one partition while code writes to [1] for admin
                    for (int j = 0; j < user.PartitionPermissions.Count; j++)
                    {
                        user.PartitionPermissions[j] = true;
                    }
                }

                // Only users with a code are kept, but the id still advances, so later users keep
                // their positions.
                if (user.Active)
                    Add(user);

                data = data.Skip(userLength).ToList();
                id++;

            } while ((maxUsersCount <= 0) || (id < maxUsersCount));

            // The count includes users already in the list, not only those added here.
            return (Count > 0);
        }

        /// <summary>
        /// Expects users in ascending id order. Each missing id before a user becomes a zero-filled
        /// slot: 20 bytes for memory-map models, otherwise that user's length. With ids 0 and 3,
        /// slots 1 and 2 are written as zeros.
        /// </summary>
        public IEnumerable<byte> ToByteList(DeviceType deviceType)
        {
            List<byte> toRet = new List<byte>();
            int indx = 0; // used to get the correct data (e.g. if no user 3, simple return 0xff data of UserLength for this index)
            bool isGprs = DeviceHas.UsersFromMemoryMap(deviceType);

            foreach (IUser curUser in this)
            {
                // Fill "gaps" in IDs - Serial can't handle gaps
                while (indx++ < curUser.Id)
                {
                    toRet.AddRange(new byte[isGprs ? 20 : curUser.Length]);
                }
                // For memory-map models each user adds its own CRC here.
                toRet.AddRange(curUser.ToByteList(deviceType));
            }
            return toRet;
        }

        /// <summary>
        /// NONE gives records without a CRC, with gaps sized by each user's length.
        /// </summary>
        public IEnumerable<byte> ToByteList()
        {
            return ToByteList(DeviceType.NONE);
        }

        /// <summary>
        /// Extracts one users table from data that may hold two sectors, each starting with a
        /// 4-byte header. The first word of the data is read as the table id, and the first word of
        /// the second sector as the row. Only table 0 with row 1 selects the second sector;
        /// everything else copies the first. The result is always UsersSectorSize - 4 bytes long,
        /// zero-filled past the end of short input.
        /// </summary>
        public static byte[] FilterNVTableV1(byte[] data, IDeviceModel deviceModel)
        {
            // Prefix <4 byte Table ID><4 Byte Table Sector><4 byte position><4 byte length (for sector)>
            // Table Id - 0-Customer,1-Default
            // Table Sector - 0-row1,1-row2

            uint usersSectorSize = deviceModel.Caps.UsersSectorSize;  // For GD30 only 
            // These defaults select the first sector when the data is too short to hold both
            // headers.
            uint tableId = 1;
            uint rowNum = 0;

            // If data doesn't contain prefix - assume it's Row1
            if (data.Length >= usersSectorSize * 2)
            {
                tableId = Functions.getLEUint(data, 0);
                rowNum = Functions.getLEUint(data, (int)usersSectorSize);
            }

            byte[] toRet = new byte[usersSectorSize - 4];
            if (tableId == 0 && rowNum == 1) // i.e. Customer Row2
            {
                // Example: with a sector size of 1024, bytes 1028 to 2047 are returned.
                System.Array.Copy(data, usersSectorSize + 4, toRet, 0, usersSectorSize - 4);
            }
            else // Copy Row1 table by default
            {
                // Clipped so that shorter data copies only what it has after its first 4 bytes.
                int len = (int)usersSectorSize - 4;
                if (len > data.Length - 4)
                    len = data.Length - 4;
                System.Array.Copy(data, 4, toRet, 0, len);
            }

            return toRet;
        }
    }
}
