/*
 * Binds the SMSC string to Str16Param index 4.
 */
using Configurator.Logic.Device.Memory.ParamTypes;

namespace Configurator.Logic.Device.Memory.Parameters.CPX
{
    public class CPX_SMSC : Str16Param
    {
        public CPX_SMSC(string val) : base(4, val)
        {}
    }
}
