/*
 * Thirty-two-character string parameter at index 6, whose value must be supplied.
 */
namespace Configurator.Logic.Device.Memory.Parameters.LX
{
    using Configurator.Logic.Device.Memory.ParamTypes;

    public class VOICE1_TEST_MSG : Str32Param
    {
        public VOICE1_TEST_MSG(string strValue) : base(6, strValue) { }
    }
}
