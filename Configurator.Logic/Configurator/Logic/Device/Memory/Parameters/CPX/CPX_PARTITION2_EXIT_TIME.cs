/*
 * Binds the partition 2 exit time to 32-bit parameter index 56, after partition 1's at 55.
 */
using System;
using Configurator.Logic.Device.Memory.ParamTypes;

namespace Configurator.Logic.Device.Memory.Parameters.CPX
{
    public class CPX_PARTITION2_EXIT_TIME : DWordParam
    {
        public CPX_PARTITION2_EXIT_TIME(uint val)
            : base(56, val)
        { }
    }
}
