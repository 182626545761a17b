/*
 * A WordParam fixed at index 0; iValue defaults to 0 when omitted.
 */
using Configurator.Logic.Device.Memory.ParamTypes;

namespace Configurator.Logic.Device.Memory.Parameters.AG
{
    public class AG_SHOCK_ACCELERATION : WordParam
    {
        public AG_SHOCK_ACCELERATION(ushort iValue = 0) : base(0, iValue) { }
    }
}
