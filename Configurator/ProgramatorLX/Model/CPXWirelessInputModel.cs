/*
 * Wireless zone that reuses the base model's fields and display conversions but reads and writes
 * the wireless parameter set. Load and save follow the wired order and bit layout: mode byte with
 * the lock bit, response type, lock count, delay, then options. Sensitivity is never read or
 * written here, so it keeps whatever the object already held. Names still use the wired name
 * parameter.
 */
using System.Windows.Forms;
using ProgramatorLX.Tabs.Cpx;
using ProgramatorLX.Common;
using Memory;
namespace ProgramatorLX.Model
{
    /// <summary>
    /// Wireless zone; it uses the wireless parameter set, with names stored after the 7 wired zone
    /// names.
    /// </summary>
    public class CPXWirelessInputModel : CPXInputModel
    {
        public CPXWirelessInputModel(int lineId)
            : base(lineId)
        {
            // This goes through the ZoneMode setter, so the field holds the statusMap value at
            // that index, not the enum number.
            ZoneMode = (int)LXInputZoneMode.Wireless;
        }

        /**
        * Loads zone data from the device
        */
        public override void LoadDeviceData(Device device)
        {
            inputMode = new CPX_WIRELESS_INPUT_MODE(Id, 0);
            byte mode;
            if (device.GetParam(inputMode))
            {
                mode = inputMode.Get();
                this.zoneMode = (byte)(mode & 0x7F);
                // Forces wireless mode whatever the device reported, keeping only the lock bit
                // from the read value.
                ZoneMode = (int)LXInputZoneMode.Wireless;
                // Only bit 0x80 of the value read from the device survives into the model.
                this.InterlockingPermanent = ((mode & modeLockMask) == modeLockMask);
            }

            inputType = new CPX_WIRELESS_INPUT_TYPE(Id, 0);
            if (device.GetParam(inputType))
            {
                this.responseType = inputType.Get();
            }

            inputLockCount = new CPX_WIRELESS_INPUT_LOCK_COUNT(Id, 0);
            // The check below runs whether or not this read succeeded.
            device.GetParam(inputLockCount);
            if (inputLockCount.Get() == 0)
            {
                InterlockingEnabled = false;
            }
            else
            {
                InterlockingEnabled = true;
                // A nonzero count is kept as is; only 0 displays as 10 through Disruptions.
                disruptions = inputLockCount.Get();
            }

            inputDelay = new CPX_WIRELESS_INPUT_DELAY(Id, 0);
            if (device.GetParam(inputDelay))
            {
                delay = inputDelay.Get();
            }


            // Options use the same bits as wired zones: 1 and 2 for partitions, 0x20000000,
            // 0x40000000 and 0x80000000 for the exit and arming flags.
            inputOptions = new CPX_WIRELESS_INPUT_OPTIONS(Id, 0);
            if (device.GetParam(inputOptions))
            {
                options = inputOptions.Get();
                Partition1Enabled = ((options & 1) == 1);
                Partition2Enabled = ((options & 2) == 2);
                IgnoreDuringArming = ((options & 0x40000000) == 0x40000000);
                AlarmAfterTimeForExit = ((options & 0x80000000) == 0x80000000);
                BlockAfterTimeForExit = ((options & 0x20000000) == 0x20000000);
            }
            // This is recomputed from the device type on each load, and the save below reuses it.
            LineNameEditable = ENDeviceTypeUtil.NamesEnabledForInputsAndOutputs(device.getDeviceType());
            int std = 7;
            // Wireless zone 1 uses name slot 8.
            lineName = new CPX_INPUT_NAME(Id + std, "");
            if (LineNameEditable)
                if (device.GetParam(lineName))
                {
                    name = lineName.Get();
                }
        }

        public override void SaveDeviceData(Device device)
        {
            // save data to the device
            byte mode, type, lockCount;
            uint delay;

            // This local hides the field; Disruptions below turns an unset count of 0 into 10.
            byte disruptions = 0; // default disruption
            mode = (byte)(this.zoneMode | (InterlockingPermanent ? modeLockMask : (byte)0));

            type = (byte)this.responseType;
            // With locking on and a stored count of 0, Disruptions yields 10 and 10 is written.
            lockCount = (byte)(this.InterlockingEnabled ? Disruptions : disruptions);
            delay = this.delay;
            device.SetParam(new CPX_WIRELESS_INPUT_MODE(Id, mode));
            device.SetParam(new CPX_WIRELESS_INPUT_TYPE(Id, type));
            device.SetParam(new CPX_WIRELESS_INPUT_LOCK_COUNT(Id, lockCount));
            device.SetParam(new CPX_WIRELESS_INPUT_DELAY(Id, delay));

            // Options are rebuilt only from the five flags, so other bits read on load are not
            // written back.
            options = 0;
            if (Partition1Enabled)
                options |= 1;
            if (Partition2Enabled)
                options |= 2;
            if (AlarmAfterTimeForExit)
                options |= 0x80000000;
            if (BlockAfterTimeForExit)
                options |= 0x20000000;
            if (IgnoreDuringArming)
                options |= 0x40000000;
            device.SetParam(new CPX_WIRELESS_INPUT_OPTIONS(Id, options));

            // Unlike the wired save, this relies on LineNameEditable from the last load.
            if (LineNameEditable)
            {
                int std = 7;
                // Wireless Id 1 writes name slot 8, the same slot the load reads.
                device.SetParam(new CPX_INPUT_NAME(Id + std, name));
            }
        }
    }
}
