/*
 * A ByteParam at index 22 whose value defaults to 0x00 when no argument is given.
 */
using Configurator.Logic.Device.Memory.ParamTypes;

namespace Configurator.Logic.Device.Memory.Parameters.LX
{
    public class COMMUNICATION_LOCK : ByteParam
    {
        public COMMUNICATION_LOCK(byte iValue = 0x00) : base(22, iValue) { }
    }
}
