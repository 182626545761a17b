/*
 * Thirty-two-character string parameter at index 13, empty unless a value is given.
 */
namespace Configurator.Logic.Device.Memory.Parameters.LX
{
    using Configurator.Logic.Device.Memory.ParamTypes;

    public class UserPassword : Str32Param
    {
        public UserPassword(string strValue = "") : base(13, strValue) { }
    }
}
