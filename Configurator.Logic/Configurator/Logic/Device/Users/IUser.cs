using System.Collections.Generic;
using System.IO;

namespace Configurator.Logic.Device.Users
{
    /// <summary>
    /// User interface.
    /// </summary>
    public interface IUser : ISerializableModule
    {
        /// <summary>
        /// Gets or sets user id.
        /// </summary>
        byte Id { get; set; }

        /// <summary>
        /// Gets or sets user partition permissions.
        /// </summary>
        List<bool> PartitionPermissions { get; set; }

        /// <summary>
        /// Gets user length.
        /// </summary>
        int Length { get; }

        /// <summary>
        /// Gets or sets user category.
        /// </summary>
        short Category { get; set; }

        /// <summary>
        /// Gets a value indicating whether user is active.
        /// </summary>
        bool Active { get; }

        /// <summary>
        /// Gets or sets user code.
        /// </summary>
        string Code { get; set; }

        /// <summary>
        /// Gets or sets user CRC.
        /// </summary>
        uint CRC { get; set; }

        /// <summary>
        /// Gets user unique identifier.
        /// </summary>
        /// <returns>Serial based on user ID and status.</returns>
        string GetSpecialId();

        /// <summary>
        /// Converts user from data collection by version.
        /// </summary>
        /// <param name="userData">Data to convert user from.</param>
        /// <param name="withCRC">With crc.</param>
        void FromByteListVer(IEnumerable<byte> userData, bool withCRC = false);

        /// <summary>
        /// Converts user from binary stream.
        /// </summary>
        /// <param name="reader">Stream to be converted from.</param>
        /// <param name="withCRC">With crc.</param>
        void FromByteListVer(BinaryReader reader, bool withCRC);

        /// <summary>
        /// The byte layout depends on the device type passed in.
        /// </summary>
        IEnumerable<byte> ToByteList(DeviceType deviceType);
    }
}
