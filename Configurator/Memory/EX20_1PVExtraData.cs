using System;
using Crc32 = Configurator.Logic.Security.Crc32;

namespace Memory
{
    /// <summary>
    /// The code tables an EX20 with the 1PV module keeps in its extra data: user codes, first-time
    /// codes and emergency codes; only the master unit keeps them. The block is laid out like the
    /// extended SMS block (ExtSmsCfg): a 12-byte header (CRC32 of the rest, length, version), then
    /// one 12-byte table header (offset, count, element size) per table.
    /// </summary>
    public class EX20_1PVExtraData
    {
        private const int sizeofDBHeader = 12;
        private const int sizeofTableHeader = 12;
        private const int TABLES = 3;

        public bool isMaster;
        public int userCodesCount, userCodesCountValid;
        public int firstTimeCodesCount, firstTimeCodesCountValid;
        public int emergencyCodesCount, emergencyCodesCountValid;

        /// <summary>
        /// data: the decoded extra data of the device; isMaster: the device has the master
        /// feature. A block whose length or CRC does not hold gives no codes.
        /// </summary>
        public EX20_1PVExtraData(byte[] data, bool isMaster)
        {
            this.isMaster = isMaster;
            if (data.Length < sizeofDBHeader + TABLES * sizeofTableHeader)
                return;
            uint length = (uint)Common.BytesToObj(data, typeof(uint), 4);
            if (length > data.Length || length < sizeofDBHeader + TABLES * sizeofTableHeader)
                return;
            if ((uint)Common.BytesToObj(data, typeof(uint), 0) != new Crc32(data, 4, (int)length - 4).Value)
                return;

            int offset = sizeofDBHeader;
            int[] counts = new int[TABLES];
            int[] valid = new int[TABLES];
            for (int t = 0; t < TABLES; t++)
            {
                int tableOffset, tableCount, elementSize;
                if (!ExtSmsCfg.deserializeTableHeaderFrom(data, ref offset, out tableOffset, out tableCount, out elementSize))
                    return;
                counts[t] = tableCount;
                for (int i = 0; i < tableCount; i++)
                {
                    // A code slot counts as valid when it is not erased (all bytes 0xFF).
                    for (int j = 0; j < elementSize; j++)
                    {
                        if (data[tableOffset + i * elementSize + j] != 0xFF)
                        {
                            valid[t]++;
                            break;
                        }
                    }
                }
            }
            userCodesCount = counts[0];
            userCodesCountValid = valid[0];
            firstTimeCodesCount = counts[1];
            firstTimeCodesCountValid = valid[1];
            emergencyCodesCount = counts[2];
            emergencyCodesCountValid = valid[2];
        }

        /// <summary>
        /// A block with three empty tables, written when the defaults are restored.
        /// </summary>
        public static byte[] generateDefaultData()
        {
            int length = sizeofDBHeader + TABLES * sizeofTableHeader;
            byte[] data = new byte[length];
            Array.Copy(Common.ObjToBytes((uint)length), 0, data, 4, 4);
            int offset = sizeofDBHeader;
            for (int t = 0; t < TABLES; t++)
                offset = ExtSmsCfg.serializeTableHeaderTo(data, offset, length, 0, 4);
            Array.Copy(Common.ObjToBytes(new Crc32(data, 4, length - 4).Value), 0, data, 0, 4);
            return data;
        }
    }
}
