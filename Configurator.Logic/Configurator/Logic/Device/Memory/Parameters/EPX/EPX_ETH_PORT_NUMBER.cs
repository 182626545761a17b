/*
 * Eight-character string parameter at index 13, so the port is kept as text.
 */
namespace Configurator.Logic.Device.Memory.Parameters.EPX
{
    using Configurator.Logic.Device.Memory.ParamTypes;

    public class EPX_ETH_PORT_NUMBER : Str8Param
    {
        public EPX_ETH_PORT_NUMBER(string strValue) : base(13, strValue) { }
    }
}
