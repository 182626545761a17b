/*
 * Thirty-two-character string parameter at index 5, whose value must be supplied.
 */
namespace Configurator.Logic.Device.Memory.Parameters.LX
{
    using Configurator.Logic.Device.Memory.ParamTypes;

    public class VOICE0_TEST_MSG : Str32Param
    {
        public VOICE0_TEST_MSG(string strValue) : base(5, strValue) { }
    }
}
