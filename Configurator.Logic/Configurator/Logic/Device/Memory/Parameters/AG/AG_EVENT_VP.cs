/*
 * A Str8Param fixed at index 5, between AG_TESTS_VP (4) and AG_RESPONSE_VP (6).
 */
using Configurator.Logic.Device.Memory.ParamTypes;

namespace Configurator.Logic.Device.Memory.Parameters.AG
{
    public class AG_EVENT_VP : Str8Param
    {
        public AG_EVENT_VP(string strValue) : base(5, strValue) { }
    }
}
