/*
 * Defines the dual-SIM LX20B model on LXFamily and adds a check that compares a configuration with
 * a connected device. The constructor sets the blank file, the DualSIM, LTE and SmartConnect
 * flags, the events tied to dual-SIM use and the default inactive-SIM test interval.
 * CheckCompatibility reads GLOBAL_OPTIONS from the memory map and the product id from the device
 * info. It returns a message only when the configuration enables the backup SIM but the product id
 * lacks bit 0x800.
 */
using Configurator.Logic.Common;
using Configurator.Logic.Device.Factory.Family;
using Configurator.Logic.Device.Memory;
using Configurator.Logic.Device.Memory.Parameters.LX;
using Configurator.Logic.Device.Memory.ParamTypes;
using Resources;
using System.Collections.Generic;

namespace Configurator.Logic.Device.Factory.Devices
{
    public class LX20B : LXFamily
    {
        public int MIN_TIME_SMS = 65;
        /// <summary>
        /// UsersCount is 0 here, while LX1NB and WX2NB declare 9.
        /// </summary>
        public LX20B() : base(
            DeviceType.LX20B, 
            new DeviceCaps
            {
                InputCount = 5,
                OutputCount = 2,
                PartitionCount = 2,
                EventCount = 87,
                IsEthernetDevice = false,
                UsersCount = 0,
                MemorySize = 0x1E00
            },
            new DeviceParamCount
            {
                Byte = 9,
                Word = 6,
                Dword = 81,
                Str8 = 16,
                Str16 = 22,
                Str32 = 14,
                Str64 = 5,
                Str128 = 0,
                Str256 = 0,
                Dta = 35,
                Str = 0
            })
        {
            this.Properties.BlankFileName = "_blankLX20B-DS.cmi";
            this.Has.DualSIM = true;
            Has.LTE = true;
            Has.SmartConnect = true;
            // Six event numbers, 77 to 82, all below the declared EventCount of 87.
            Properties.DualSIMEvents = new List<int> { 77, 78, 79, 80, 81, 82 };
            Properties.DefaultInactiveSIMTestHours = 12;
        }

        /// <summary>
        /// Returns null when no conflict is found, otherwise the message string taken from
        /// Resource.
        /// </summary>
        public override string  CheckCompatibility(MemoryMap memoryMap, DeviceBasicInfo info)
        {
            string result = null;  
            GLOBAL_OPTIONS global_options = new GLOBAL_OPTIONS();
            memoryMap.GetParam(global_options);
            bool usingBackupSim = global_options.IsSet(GLOBAL_OPTIONS.MSK_BACKUP_SIM_ENABLE);            
            // For example, a prodId of 0x00000800 or 0x00001803 gives true, and 0x00000400 gives
            // false.
            bool hasBackupSim = (info.prodId & 0x00000800) != 0;
            // A configuration with the backup SIM off passes this check on any device; only the
            // enabled-but-absent case produces a message.
            if(usingBackupSim && !hasBackupSim)
            {
                result = Resource.DeviceCompatibility_LX20_NODUALSIM;
            }
            return result;
        }
    }
}
