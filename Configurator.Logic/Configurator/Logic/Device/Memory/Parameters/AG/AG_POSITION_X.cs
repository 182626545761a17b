/*
 * A WordParam fixed at index 3; the X, Y and Z positions take 3, 4 and 5.
 */
using Configurator.Logic.Device.Memory.ParamTypes;

namespace Configurator.Logic.Device.Memory.Parameters.AG
{
    public class AG_POSITION_X : WordParam
    {
        public AG_POSITION_X(ushort iValue = 0) : base(3, iValue) { }
    }
}
