/*
 * Holds the GPRS and GSM watchdog settings for the link control tab and moves them between the
 * model and device memory. WatchdogData keeps a timeout and a default timeout for each link. It
 * also keeps two reset flags per link, packed into one 32-bit options word each: bit 31 is modem
 * reset and bit 30 is device reset. LoadData reads the timeouts and options words and unpacks the
 * flags, and SaveData packs them and writes all four parameters back.
 */
using System;

using Configurator.Logic.Common;
using Configurator.Logic.Device.Memory.Parameters.AG;

namespace Configurator.Model.ActiveTrackBP
{
    class ActiveTrackBPLinkControlModel
    {
        public class WatchdogData
        {
            public TenMiliSeconds GprsWatchdogTimeout;
            public TenMiliSeconds GprsWatchdogTimeoutDefault;
            public TenMiliSeconds GsmWatchdogTimeout;
            public TenMiliSeconds GsmWatchdogTimeoutDefault;

            public bool GprsWatchdogResetModem;
            public bool GprsWatchdogResetDevice;
            public bool GsmWatchdogResetModem;
            public bool GsmWatchdogResetDevice;

            /// <summary>
            /// Defaults come from the parameter classes. The working timeouts are built as separate
            /// TenMiliSeconds objects from the default values, so later edits to a working timeout
            /// leave its default unchanged.
            /// </summary>
            public WatchdogData()
            {
                GprsWatchdogTimeoutDefault = new TenMiliSeconds(AG_GPRS_WATCHDOG_TIMEOUT.Default);
                GsmWatchdogTimeoutDefault = new TenMiliSeconds(AG_GSM_WATCHDOG_TIMEOUT.Default);

                GprsWatchdogTimeout = new TenMiliSeconds(GprsWatchdogTimeoutDefault.Value);
                GsmWatchdogTimeout = new TenMiliSeconds(GsmWatchdogTimeoutDefault.Value);
            }

            /// <summary>
            /// Packs or unpacks the GPRS reset flags; setting 0xC0000000 makes both flags true, and
            /// reading it back gives 0xC0000000 again.
            /// </summary>
            public UInt32 OptionsGprs
            {
                get { return GetWatchdogOptions(GprsWatchdogResetModem, GprsWatchdogResetDevice); }
                set { SetWatchdogOptions(value, ref GprsWatchdogResetModem, ref GprsWatchdogResetDevice); }
            }

            public UInt32 OptionsGsm
            {
                get { return GetWatchdogOptions(GsmWatchdogResetModem, GsmWatchdogResetDevice); }
                set { SetWatchdogOptions(value, ref GsmWatchdogResetModem, ref GsmWatchdogResetDevice); }
            }

            /// <summary>
            /// Only bits 31 and 30 are ever set; for resetModem true and resetDevice false the
            /// result is 0x80000000.
            /// </summary>
            public UInt32 GetWatchdogOptions(bool resetModem, bool resetDevice)
            {
                return (UInt32)((resetModem ? 1 << 31 : 0) | (resetDevice ? 1 << 30 : 0));
            }

            public void SetWatchdogOptions(UInt32 options, ref bool resetModem, ref bool resetDevice)
            {
                // Other bits of options are ignored; for example 0x40000001 gives resetModem false
                // and resetDevice true.
                resetModem = (options & (1 << 31)) > 0;
                resetDevice = (options & (1 << 30)) > 0;
            }

            public void LoadData(Memory.Device device)
            {
                device.GetParam(new AG_GSM_WATCHDOG_TIMEOUT(0), ref GsmWatchdogTimeout);
                device.GetParam(new AG_GPRS_WATCHDOG_TIMEOUT(0), ref GprsWatchdogTimeout);

                // Starts at 0 because a ref argument must be definitely assigned before the call.
                UInt32 gprsOptions = 0;
                device.GetParam(new AG_GPRS_WATCHDOG_OPTIONS(0), ref gprsOptions);
                OptionsGprs = gprsOptions;

                UInt32 gsmOptions = 0;
                device.GetParam(new AG_GSM_WATCHDOG_OPTIONS(0), ref gsmOptions);
                OptionsGsm = gsmOptions;
            }

            public void SaveData(Memory.Device device)
            {
                device.SetParam(new AG_GSM_WATCHDOG_TIMEOUT(GsmWatchdogTimeout.Value));
                device.SetParam(new AG_GSM_WATCHDOG_OPTIONS(OptionsGsm));
                device.SetParam(new AG_GPRS_WATCHDOG_TIMEOUT(GprsWatchdogTimeout.Value));
                device.SetParam(new AG_GPRS_WATCHDOG_OPTIONS(OptionsGprs));
            }
        }

        public WatchdogData Watchdog = new WatchdogData();

        /// <summary>
        /// Restores both working timeouts to their defaults by value; the reset flags keep whatever
        /// they held.
        /// </summary>
        public void InitModel()
        {
            Watchdog.GprsWatchdogTimeout.Value = Watchdog.GprsWatchdogTimeoutDefault.Value;
            Watchdog.GsmWatchdogTimeout.Value = Watchdog.GsmWatchdogTimeoutDefault.Value;
        }

        public void LoadDeviceData(Memory.Device device)
        {
            Watchdog.LoadData(device);
        }

        public void SaveDeviceData(Memory.Device device)
        {
            Watchdog.SaveData(device);
        }
    }
}
