/*
 * Describes the ActiveGuard model to the configurator. It passes fixed capabilities and per-type
 * parameter counts to the AGFamily base constructor, then names the blank configuration file it
 * starts from. It declares no inputs, outputs or events, two partitions and nine users. Compared
 * with ActiveTrack it has one fewer Word, Dword, Str16 and Str128 parameter.
 */
using Configurator.Logic.Common;
using Configurator.Logic.Device.Factory.Family;
using Configurator.Logic.Device.Memory;

namespace Configurator.Logic.Device.Factory.Devices
{
    /// <summary>
    /// Unlike the ActiveTrack models, this class sets neither a connector type nor the IsAT flag
    /// after the base constructor, so those keep whatever AGFamily leaves.
    /// </summary>
    public class ActiveGuard : AGFamily
    {
        public ActiveGuard() : base(DeviceType.ActiveGuard, 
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
                                        Word = 8, 
                                        Dword = 40, 
                                        Str8 = 7, 
                                        Str16 = 14, 
                                        Str32 = 5, 
                                        Str64 = 2, 
                                        Str128 = 0, 
                                        Str256 = 0, 
                                        Dta = 5, 
                                        Str = 0 
                                    }) 
        {
            // ====================== Properties ======================
            this.Properties.BlankFileName = "_blankAG.cmi";
        }
    }
}
