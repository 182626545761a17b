/*
 * Eight-character string parameter at index 2, empty unless a value is given.
 */
namespace Configurator.Logic.Device.Memory.Parameters.LX
{
    using Configurator.Logic.Device.Memory.ParamTypes;

    public class PORT_NUMBER : Str8Param
    {
        public PORT_NUMBER(string strValue = "") : base(2, strValue) { }
    }
}
