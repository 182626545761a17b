/*
 * Exposes the MSK_SMSLIMIT_TEST bit of the GLOBAL_OPTIONS dword as its own boolean parameter,
 * cleared by default.
 */
namespace Configurator.Logic.Device.Memory.Parameters.CPX
{
    using ParamTypes;
    using Configurator.Logic.Device.Memory.Parameters.LX;

    public class OPT_SMSLIMIT_TEST : DWordBitParam
    {
        public OPT_SMSLIMIT_TEST(bool value = false)
            : base(GLOBAL_OPTIONS.INDEX, GLOBAL_OPTIONS.MSK_SMSLIMIT_TEST, value) { }
    }
}
