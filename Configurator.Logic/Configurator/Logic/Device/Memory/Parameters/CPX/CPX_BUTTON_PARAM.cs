/*
 * Byte parameters for the fire, help and panic buttons at indexes 61, 62 and 63, all sharing one
 * bit layout.
 */
using Configurator.Logic.Device.Memory.ParamTypes;

namespace Configurator.Logic.Device.Memory.Parameters.CPX
{
    public class CPX_BUTTON_PARAM : ByteParam
    {
        public const byte MSK_ENABLED = 0x01;

        /// <summary>
        /// Bits 1 to 6 pick which outputs the button drives and combine with the enable bit by OR,
        /// e.g. enabled with outputs 1 and 3 is 0x01 | 0x02 | 0x08 = 0x0B.
        /// </summary>
        public const byte MSK_OUT1 = 0x02;
        public const byte MSK_OUT2 = 0x04;
        public const byte MSK_OUT3 = 0x08;
        public const byte MSK_OUT4 = 0x10;
        public const byte MSK_OUT5 = 0x20;
        public const byte MSK_OUT6 = 0x40;

        public CPX_BUTTON_PARAM(int index, byte value) : base(index, value) {}
    }

    public class CPX_BUTTON_FIRE : CPX_BUTTON_PARAM
    {
        public CPX_BUTTON_FIRE(byte value) : base(61, value) {}
    }

    public class CPX_BUTTON_HELP : CPX_BUTTON_PARAM
    {
        public CPX_BUTTON_HELP(byte value) : base(62, value) {}
    }

    public class CPX_BUTTON_PANIC : CPX_BUTTON_PARAM
    {
        public CPX_BUTTON_PANIC(byte value) : base(63, value) {}
    }
}
