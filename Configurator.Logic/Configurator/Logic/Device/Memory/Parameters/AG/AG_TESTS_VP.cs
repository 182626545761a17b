/*
 * A Str8Param fixed at index 4; the string value must be supplied.
 */
using Configurator.Logic.Device.Memory.ParamTypes;

namespace Configurator.Logic.Device.Memory.Parameters.AG
{
    public class AG_TESTS_VP : Str8Param
    {
        public AG_TESTS_VP(string strValue) : base(4, strValue) { }
    }
}
