/*
 * Base for schedule parameters: a 32-bit word with options in the top byte and time fields below.
 */
using Configurator.Logic.Device.Memory.ParamTypes;

namespace Configurator.Logic.Device.Memory.Parameters.CPX
{
    public class SchedParam : DWordParam
    {
        /// <summary>
        /// Bit 31 enables, bits 30 to 24 select Sunday down to Monday; e.g. enabled on Monday with
        /// hour 7 and minute 30 gives 0x81071E00.
        /// </summary>
        public const uint SHED_MSK_ENABLE   = 0x80000000;
        public const uint SHED_MSK_SUN      = 0x40000000;
        public const uint SHED_MSK_SUT      = 0x20000000;
        public const uint SHED_MSK_FRI      = 0x10000000;
        public const uint SHED_MSK_THU      = 0x08000000;
        public const uint SHED_MSK_WEN      = 0x04000000;
        public const uint SHED_MSK_TUE      = 0x02000000;
        public const uint SHED_MSK_MON      = 0x01000000;
        /// <summary>
        /// Both equal 0xff000000: enable plus all seven days.
        /// </summary>
        public const uint SHED_MSK_ENABLE_ALL = 0xff000000;
        public const uint SHED_MSK_OPTIONS  = 0xff000000;
        public const uint SHED_MSK_TIME     = 0x00ffffff;
        public const uint SHED_MSK_HOUR     = 0x00ff0000;
        public const uint SHED_MSK_MINUTE   = 0x0000ff00;
        public const uint SHED_MSK_SECONDS  = 0x000000ff;

        public SchedParam(int iIndex, uint oValue) : base(iIndex, oValue)
        {
        }
    }
}
