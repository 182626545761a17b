/*
 * Eight-character string parameter at index 3, holding the secondary port as text.
 */
namespace Configurator.Logic.Device.Memory.Parameters.LX
{
    using Configurator.Logic.Device.Memory.ParamTypes;

    public class PORT_NUMBER_SECONDARY : Str8Param
    {
        public PORT_NUMBER_SECONDARY(string strValue = "") : base(3, strValue) { }
    }
}
