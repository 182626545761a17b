/*
 * Defines the EX10 model for EXFamily. The constructor passes its capabilities to the base,
 * including nine inputs, two outputs, 76 events and an Ethernet interface, together with its
 * per-type parameter counts. It then selects version 1 of the default event translation table. It
 * sets no blank file name, so that property keeps whatever EXFamily or its base supplies.
 */
using Configurator.Logic.Common;
using Configurator.Logic.Device.Factory.Family;
using Configurator.Logic.Device.Memory;
using Configurator.Devices.Events;
using Resources;

namespace Configurator.Logic.Device.Factory.Devices
{
    public class EX10 : EXFamily
    {
        /// <summary>
        /// EXFamily's constructor receives these counts and runs before the body, so the
        /// translation table below is set on an already built model. EX10 is the only model here
        /// that declares IsEthernetDevice as true.
        /// </summary>
        public EX10() : base(DeviceType.EX10, 
                            new DeviceCaps
                            {
                                InputCount = 9, 
                                OutputCount = 2, 
                                PartitionCount = 2, 
                                EventCount = 76, 
                                IsEthernetDevice = true, 
                                UsersCount = 9, 
                                MemorySize = 0x1e00
                            }, 
                            new DeviceParamCount
                            {
                                Byte = 6, 
                                Word = 3, 
                                Dword = 57, 
                                Str8 = 9, 
                                Str16 = 7, 
                                Str32 = 5, 
                                Str64 = 2, 
                                Str128 = 0, 
                                Str256 = 0, 
                                Dta = 35, 
                                Str = 0 
                            })
        {
            // ********************************** Event Translation Table
            Properties.DefaultEventTranslationTable = DefaultEventTranslationTable.Ver1;
        }
    }
}
