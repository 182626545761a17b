/*
 * A WordParam fixed at index 4, between AG_POSITION_X and AG_POSITION_Z.
 */
using Configurator.Logic.Device.Memory.ParamTypes;

namespace Configurator.Logic.Device.Memory.Parameters.AG
{
    public class AG_POSITION_Y : WordParam
    {
        public AG_POSITION_Y(ushort iValue = 0) : base(4, iValue) { }
    }
}
