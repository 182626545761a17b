/*
 * Binds the partition 1 exit time to 32-bit parameter index 55, beside partition 2's at 56.
 */
using System;
using Configurator.Logic.Device.Memory.ParamTypes;

namespace Configurator.Logic.Device.Memory.Parameters.CPX
{
    public class CPX_PARTITION1_EXIT_TIME : DWordParam
    {
        public CPX_PARTITION1_EXIT_TIME(uint val)
            : base(55, val) 
        { }
    }
}
