/*
 * Defines the second GD30 model on GD30Family. It keeps the family's default PIN and connector and
 * adds its own blank file and its own GD30v2 service-code parameter type.
 */
using Configurator.Logic.Common;
using Configurator.Logic.Device.Factory.Family;
using Configurator.Logic.Device.Memory;
using Configurator.Logic.Device.Memory.Parameters.GD30v2;
using System;

namespace Configurator.Logic.Device.Factory.Devices
{
    public class GD30v2 : GD30Family
    {
        /// <summary>
        /// Compared with GD30, this model declares nine inputs, two outputs, ten users and no
        /// events, and more parameters of most types, including 12 Str128 and 13 Dta slots.
        /// </summary>
        public GD30v2() : base(DeviceType.GD30v2, 
            new DeviceCaps
                {
                    InputCount = 9, 
                    OutputCount = 2, 
                    PartitionCount = 2,
                    EventCount = 0, 
                    IsEthernetDevice = false, 
                    UsersCount = 10,
                    MemorySize = 0x1E00
                },
            new DeviceParamCount
                {
                    Byte = 23, 
                    Word = 2, 
                    Dword = 46, 
                    Str8 = 16, 
                    Str16 = 23, 
                    Str32 = 21, 
                    Str64 = 2, 
                    Str128 = 12, 
                    Str256 = 0,
                    Dta = 13, 
                    Str = 0
                })
        {
            this.Properties.BlankFileName = "_blankGD30v2.cmi";
            // This type comes from the GD30v2 parameter namespace, so service-code access goes
            // through a different class than GD30's, even though both models share one family
            // base.
            Properties.ServiceCodeParam = new GD30V2_SERVICE_CODE();
        }
    }
}
