/*
 * Defines the GD30 model on GD30Family, which sets the default PIN and the CP_GD connector before
 * this constructor body runs. The body then names the GD30 blank file. It also sets the
 * service-code parameter to a GD30-specific type, distinct from the type GD30v2 uses.
 */
using Configurator.Logic.Common;
using Configurator.Logic.Device.Factory.Family;
using Configurator.Logic.Device.Memory;
using Configurator.Logic.Device.Memory.Parameters.GD30;
using System;

namespace Configurator.Logic.Device.Factory.Devices
{
    public class GD30 : GD30Family
    {
        /// <summary>
        /// Unlike GD30v2, this model declares 76 events but no inputs or outputs. Its string
        /// parameters are Str8, Str16 and Str256 only, with no Str32, Str64 or Str128 slots.
        /// </summary>
        public GD30() : base(DeviceType.GD30, 
                            new DeviceCaps
                            {
                                InputCount = 0,
                                OutputCount = 0,
                                PartitionCount = 2,
                                EventCount = 76, 
                                IsEthernetDevice = false, 
                                UsersCount = 9, 
                                MemorySize = 0x1E00
                            },
                            new DeviceParamCount
                            {
                                Byte = 10,
                                Word = 2, 
                                Dword = 20, 
                                Str8 = 5, 
                                Str16 = 11, 
                                Str32 = 0, 
                                Str64 = 0, 
                                Str128 = 0, 
                                Str256 = 4, 
                                Dta = 0, 
                                Str = 0
                            })
        {
            this.Properties.BlankFileName = "_blankGD30.cmi";
            // Each constructed GD30 gets a new GD30_SERVICE_CODE object.
            Properties.ServiceCodeParam = new GD30_SERVICE_CODE();
        }
    }
}
