/*
 * Defines the LX1NB model on LXFamily, with four inputs, two outputs, 71 events and a memory size
 * of 0x6E00, larger than the 0x1E00 of the other models here. After the family constructor has
 * registered its parameters, this body names the blank file and enables low-power monitoring. It
 * then removes the sleep-voltage parameter that LXFamily added.
 */
using Configurator.Logic.Common;
using Configurator.Logic.Device.Factory.Family;
using Configurator.Logic.Device.Memory;
using Configurator.Logic.Device.Memory.Parameters.LX;
using Configurator.Logic.Device.Memory.ParamTypes;
using System;

namespace Configurator.Logic.Device.Factory.Devices
{
    public class LX1NB : LXFamily
    {
        public LX1NB() : base(
            DeviceType.LX1NB, 
            new DeviceCaps
            {
                InputCount = 4,
                OutputCount = 2,
                PartitionCount = 2,
                EventCount = 71,
                IsEthernetDevice = false,
                UsersCount = 9,
                MemorySize = 0x6E00
            },
            new DeviceParamCount
            {
                Byte = 18,
                Word = 4,
                Dword = 70,
                Str8 = 9,
                Str16 = 13,
                Str32 = 14,
                Str64 = 2,
                Str128 = 0,
                Str256 = 0,
                Dta = 37,
                Str = 0
            })
        {
            this.Properties.BlankFileName = "_blankLX1NB.cmi";

            // The DelProperty call below works only because it runs after the base constructor,
            // which is what added DEVICE_SLEEP_VOLTAGE to Params in the first place.
            Has.LowPowerMonitoring = true;

            // remove
            Params.DelProperty(new DEVICE_SLEEP_VOLTAGE());
        }
    }
}
