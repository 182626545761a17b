/*
 * Dword parameter at index 57 with a test that picks out end-of-line input names.
 */
namespace Configurator.Logic.Device.Memory.Parameters.LX
{
    using Configurator.Logic.Device.Memory.ParamTypes;

    public class EOL_INPUT : DWordParam
    {
        public EOL_INPUT(uint iValue) : base(57, iValue) { }

        /// <summary>
        /// Also accepts "DEOL-", so "DEOL-2" is true here as well as in DEOL_INPUT; a null name
        /// throws.
        /// </summary>
        public static bool nameToBit(string name)
        {
            if (name.StartsWith("EOL-") || name.StartsWith("DEOL-"))
            {
                return true;
            }

            return false;
        }
    }
}
