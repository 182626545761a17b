/*
 * Defines the WX2NB model on LXFamily, with four inputs, one output and 71 events. After LXFamily
 * has registered the shared LX parameters, the body names the blank file and enables low-power
 * monitoring. It then marks the GSM modem absent and the WiFi module present, and removes the
 * sleep-voltage parameter, as LX1NB also does.
 */
using Configurator.Logic.Common;
using Configurator.Logic.Device.Factory.Family;
using Configurator.Logic.Device.Memory;
using Configurator.Logic.Device.Memory.Parameters.LX;
using System;

namespace Configurator.Logic.Device.Factory.Devices
{
    public class WX2NB : LXFamily
    {
        public WX2NB()
            : base(
                DeviceType.WX2NB,
                new DeviceCaps
                {
                    InputCount = 4,
                    OutputCount = 1,

                    PartitionCount = 2,

                    EventCount = 71,
                    IsEthernetDevice = false,
                    UsersCount = 9,
                    MemorySize = 0x1E00
                },
                new DeviceParamCount
                {
                    Byte = 9,
                    Word = 4,
                    Dword = 65,
                    Str8 = 9,
                    Str16 = 7,
                    Str32 = 14,
                    Str64 = 5,
                    Str128 = 0,
                    Str256 = 0,
                    Dta = 35,
                    Str = 0
                })
        {
            this.Properties.BlankFileName = "_blankWX.cmi";

            Has.LowPowerMonitoring = true;
            // Set false even though LXFamily still registered the GPRS, SMS and GSM watchdog
            // parameters, which this body leaves in place.
            Has.GSMModem = false;

            // Always has WiFi
            Has.WiFiModule = true;

            // remove
            Params.DelProperty(new DEVICE_SLEEP_VOLTAGE());
        }        
    }
}
