/*
 * A Str32Param fixed at index 3; AG_SERVER_SECONDARY follows at 4.
 */
using Configurator.Logic.Device.Memory.ParamTypes;

namespace Configurator.Logic.Device.Memory.Parameters.AG
{
    public class AG_SERVER : Str32Param
    {
        public AG_SERVER(string strValue = "") : base(3, strValue) { }
    }
}
