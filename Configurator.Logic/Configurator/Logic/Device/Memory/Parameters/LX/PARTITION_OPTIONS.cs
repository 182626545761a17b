using System;
using Configurator.Logic.Device.Memory.Parameters.AG;
using Property = System.Collections.Generic.KeyValuePair<string, System.Collections.Generic.KeyValuePair<string, string>>;

namespace Configurator.Logic.Device.Memory.Parameters.LX
{
    /// <summary>
    /// Per-partition option masks; the low two bytes set arming rules and the high two bytes set
    /// disarming rules.
    /// </summary>
    public class PARTITION_OPTIONS : Int32ListParam
    {
        // Mask for "Standby -> Arm" for standard inputs
        public const uint MSK_ARM_ON0  = 0x00000001; /* bit0: N/O High  */
        public const uint MSK_ARM_ON1  = 0x00000002; /* bit1: N/C High  */
        public const uint MSK_ARM_OFF0 = 0x00000100; /* bit8: N/O Low   */
        public const uint MSK_ARM_OFF1 = 0x00000200; /* bit9: N/C Low   */

        // Mask for "Armed -> Standby" for standard inputs
        public const uint MSK_DISARM_ON0  = 0x00010000; /* bit16: N/O High */
        public const uint MSK_DISARM_ON1  = 0x00020000; /* bit17: N/C High */
        public const uint MSK_DISARM_OFF0 = 0x01000000; /* bit24: N/O Low  */
        public const uint MSK_DISARM_OFF1 = 0x02000000; /* bit25: N/C Low  */

        public PARTITION_OPTIONS(int iInt32ListSize) : base(iInt32ListSize, (int)LxElementIndex.PART_OPTIONS, true)
        {
        }
    }
}
