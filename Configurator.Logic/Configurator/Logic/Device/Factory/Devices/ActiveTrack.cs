/*
 * Registers the first ActiveTrack model. Its constructor hands DeviceType.ActiveTrack, a
 * capability set and per-type parameter counts to AGFamily. Once the base constructor has
 * finished, it sets the connector type, names the blank configuration file and marks the device as
 * AT. No other members are added, so all other behaviour comes from AGFamily and its bases.
 */
using Configurator.Logic.Common;
using Configurator.Logic.Device.Factory.Family;
using Configurator.Logic.Device.Memory;
using Configurator.Logic.Device.Memory.ParamTypes;
using Configurator.Logic.Device.Memory.Parameters.AG;
using Resources;

namespace Configurator.Logic.Device.Factory.Devices
{
    /// <summary>
    /// First ActiveTrack model; memory size and caps equal ActiveTrack2, but it has fewer byte
    /// and Str32 parameters.
    /// </summary>
    public class ActiveTrack : AGFamily
    {
        /// <summary>
        /// The body runs after AGFamily's constructor, so the connector type and IsAT flag assigned
        /// here replace any value the family stored earlier.
        /// </summary>
        public ActiveTrack() : base(DeviceType.ActiveTrack, 
                            new DeviceCaps
                            {
                                InputCount = 0,
                                OutputCount = 0,
                                PartitionCount = 2,
                                EventCount = 0, 
                                IsEthernetDevice = false, 
                                UsersCount = 9, 
                                MemorySize = 0x1E00
                            }, 
                            new DeviceParamCount
                            {
                                Byte = 22, 
                                Word = 9, 
                                Dword = 41, 
                                Str8 = 7, 
                                Str16 = 15, 
                                Str32 = 5, 
                                Str64 = 2, 
                                Str128 = 1, 
                                Str256 = 0, 
                                Dta = 5, 
                                Str = 0 
                            }) 
        {
            // ====================== Properties ======================
            this.SOLTAZOConnector = SOLTAZOConnectorType.AT;

            // ActiveTrack2 points at this same blank file, so both models start from one template
            // despite their different parameter counts.
            this.Properties.BlankFileName = "_blankAT.cmi";
            // ====================== Has ======================
            this.Has.IsAT = true;
        }
    }
}
