/*
 * A WordParam fixed at index 2; iValue defaults to 0 when not given.
 */
using Configurator.Logic.Device.Memory.ParamTypes;

namespace Configurator.Logic.Device.Memory.Parameters.AG
{
    public class AG_MANDOWN_ACCELERATION : WordParam
    {
        public AG_MANDOWN_ACCELERATION(ushort iValue = 0) : base(2, iValue) { }
    }
}
