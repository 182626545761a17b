/*
 * Dword parameter at index 58 with a test for the DEOL- name prefix.
 */
namespace Configurator.Logic.Device.Memory.Parameters.LX
{
    using Configurator.Logic.Device.Memory.ParamTypes;

    public class DEOL_INPUT : DWordParam
    {
        public DEOL_INPUT(uint iValue) : base(58, iValue) { }

        /// <summary>
        /// Gives true for "DEOL-2" and false for "EOL-2"; a null name throws.
        /// </summary>
        public static bool nameToBit(string name)
        {
            if (name.StartsWith("DEOL-"))
            {
                return true;
            }

            return false;
        }
    }
}
