/*
 * Version 2 byte parameters where the caller supplies the index. Phone modes take n as given. The
 * DTMF key is fixed at 9, and user part permission n lands at n + 9, so n = 1 gives 10.
 */
using Configurator.Logic.Device.Memory.ParamTypes;

namespace Configurator.Logic.Device.Memory.Parameters.GD30v2
{
    public class GD30V2_PHONE_MODE : ByteParam
    {
        public GD30V2_PHONE_MODE(int n, byte value)
            : base(n, value)
        {
        }
    }

    public class GD30V2_DTMF_CONFIRMATION_KEY : ByteParam
    {
        public GD30V2_DTMF_CONFIRMATION_KEY(byte value)
            : base(9, value)
        {
        }
    }

    public class GD30V2_USER_PART_PERMISSION : ByteParam
    {

        /// <summary>
        /// Bit masks for the permission byte; 0x03 grants both parts.
        /// </summary>
        public const int PART1_MASK = 0x01;
        public const int PART2_MASK = 0x02;

        public GD30V2_USER_PART_PERMISSION(int n, byte value)
            : base(n + 9, value)
        {
        }
    }
}
