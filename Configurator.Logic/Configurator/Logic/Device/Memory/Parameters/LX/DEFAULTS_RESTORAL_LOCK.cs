/*
 * A ByteParam at index 23; omitting the argument stores 0x00.
 */
using Configurator.Logic.Device.Memory.ParamTypes;

namespace Configurator.Logic.Device.Memory.Parameters.LX
{
    public class DEFAULTS_RESTORAL_LOCK : ByteParam
    {
        public DEFAULTS_RESTORAL_LOCK(byte iValue = 0x00) : base(23, iValue) { }
    }
}
