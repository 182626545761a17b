/*
 * A ByteParam at index 17 whose two flag constants are separate bits, so enabling both stores
 * 0x03.
 */
using Configurator.Logic.Device.Memory.ParamTypes;

namespace Configurator.Logic.Device.Memory.Parameters.LX
{
    public class LXGATE_OPTIONS : ByteParam
    {
        public const byte LXGATE_CALLBACK_ENABLE = 0x01;
        public const byte LXGATE_ALLOW_ALL_ENABLE = 0x2;

        public LXGATE_OPTIONS(byte iValue) : base(17, iValue) { }
    }
}
