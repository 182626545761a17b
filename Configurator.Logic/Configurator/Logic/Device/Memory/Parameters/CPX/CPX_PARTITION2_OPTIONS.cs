/*
 * Binds the partition 2 options word to 32-bit parameter index 58, after partition 1's at 57.
 */
using System;
using Configurator.Logic.Device.Memory.ParamTypes;

namespace Configurator.Logic.Device.Memory.Parameters.CPX
{
    public class CPX_PARTITION2_OPTIONS : DWordParam
    {
        public CPX_PARTITION2_OPTIONS(uint val)
            : base(58, val)
        { }
    }
}
