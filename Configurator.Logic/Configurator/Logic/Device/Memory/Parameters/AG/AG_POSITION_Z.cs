/*
 * A WordParam fixed at index 5; iValue defaults to 0 when omitted.
 */
using Configurator.Logic.Device.Memory.ParamTypes;

namespace Configurator.Logic.Device.Memory.Parameters.AG
{
    public class AG_POSITION_Z : WordParam
    {
        public AG_POSITION_Z(ushort iValue = 0) : base(5, iValue) { }
    }
}
