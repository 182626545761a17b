/*
 * Binds the partition 1 options word to 32-bit parameter index 57, beside partition 2's at 58.
 */
using System;
using Configurator.Logic.Device.Memory.ParamTypes;

namespace Configurator.Logic.Device.Memory.Parameters.CPX
{
    public class CPX_PARTITION1_OPTIONS : DWordParam
    {
        public CPX_PARTITION1_OPTIONS(uint val)
            : base(57, val)
        { }
    }
}
