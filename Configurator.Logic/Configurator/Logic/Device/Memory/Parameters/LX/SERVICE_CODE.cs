/*
 * Eight-character string parameter at index 0, empty unless a value is given.
 */
namespace Configurator.Logic.Device.Memory.Parameters.LX
{
    using Configurator.Logic.Device.Memory.ParamTypes;

    public class SERVICE_CODE : Str8Param
    {
        public SERVICE_CODE(string strValue = "") : base(0, strValue) { }
    }
}
