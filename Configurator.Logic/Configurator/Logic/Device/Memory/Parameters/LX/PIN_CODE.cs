/*
 * Eight-character string parameter at index 1, empty unless a value is given.
 */
namespace Configurator.Logic.Device.Memory.Parameters.LX
{
    using Configurator.Logic.Device.Memory.ParamTypes;

    public class PIN_CODE : Str8Param
    {
        public PIN_CODE(string strValue = "") : base(1, strValue) { }
    }
}
