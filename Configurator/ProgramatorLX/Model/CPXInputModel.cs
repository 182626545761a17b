/*
 * Holds one input line's settings in the units a form shows, and moves them to and from a device
 * as separate parameters keyed by the line Id. LoadDeviceData reads each parameter and keeps the
 * current field when a checked read fails. SaveDeviceData writes all of them back, rebuilding the
 * mode byte and the options bitfield from the boolean properties. Properties convert between raw
 * and displayed values: zone mode through statusMap, sensitivity in steps of ten and delay in
 * hundredths. The line name is read and written only when the device type allows names.
 */
using System;
using System.Windows.Forms;
using ProgramatorLX.Tabs.Cpx;
using ProgramatorLX.Common;

namespace ProgramatorLX.Model
{
    public class CPXInputModel
    {
        protected byte responseType;
        protected byte zoneMode;
        protected byte disruptions;
        protected uint sensitivity;
        protected uint delay;
        protected uint options;
        protected String name;
        protected Memory.ByteParam inputType;
        protected Memory.ByteParam inputMode;
        protected Memory.ByteParam inputLockCount;
        protected Memory.DWordParam inputDelay;
        protected Memory.DWordParam inputSensitivity;
        protected Memory.DWordParam inputOptions;
        protected Memory.Str32Param lineName;
        /// <summary>
        /// The top bit of the mode byte holds InterlockingPermanent, and the low seven bits hold
        /// the zone mode.
        /// </summary>
        protected byte modeLockMask = 0x80;
        /// <summary>
        /// ZoneMode exposes the index into this table, and the raw mode is the value at that index;
        /// for example, index 2 stores 3 and raw 0 reads back as index 1.
        /// </summary>
        protected byte[] statusMap = { 1, 0, 3, 2, 7, 6, 0x40 };

        public bool IgnoreDuringArming { get; set; }
        public bool BlockAfterTimeForExit { get; set; }
        public bool AlarmAfterTimeForExit { get; set; }
        public bool Partition1Enabled { get; set; }
        public bool Partition2Enabled { get; set; }
        public bool InterlockingEnabled { get; set; }
        public bool InterlockingPermanent { get; set; }
        public bool LineNameEditable { get; set; }

        public CPXInputModel(int lineId) { Id = lineId; }

        public int ResponseType { get { return responseType; } set { responseType = (byte)value; } }

        /// <summary>
        /// The getter returns the first matching index, and a raw value not in statusMap reads as
        /// 0. The setter throws for an index outside 0..6.
        /// </summary>
        public int ZoneMode {
            get {
                for (int i = 0; i < statusMap.Length; i++)
                    if (statusMap[i] == zoneMode)
                        return i;
                return 0;
            }
            set { zoneMode = statusMap[value]; }
        }

        public int Id { get; set; }

        public decimal Disruptions {
            // Raw 0 displays as 10; the setter truncates to a byte.
            get { return disruptions < 1 ? 10 : (decimal)disruptions; }
            set { disruptions = (byte)value; }
        }

        public decimal Sensitivity {
            // Stored in tens: setting 125 stores 12, which reads back as 120.
            get { return (decimal)sensitivity * 10; }
            set { sensitivity = (uint)(value / 10); }
        }

        public decimal Delay {
            // Stored in hundredths: raw 150 shows 1.5, and setting 0.256 stores 25.
            get { return (decimal)delay * 0.01m; }
            set { delay = (uint)(value * 100); }
        }

        public String LineName { get { return name; } set { name = value; } }

        /**
        * Loads zone data from the device
        */
        public virtual void LoadDeviceData(Memory.Device device)
        {
            inputMode = new Memory.CPX_INPUT_MODE(Id, 0);
            if (device.GetParam(inputMode))
            {
                byte mode = inputMode.Get();
                this.zoneMode = (byte)(mode & 0x7F);
                this.InterlockingPermanent = ((mode & modeLockMask) == modeLockMask);
            }

            inputType = new Memory.CPX_INPUT_TYPE(Id, 0);
            if (device.GetParam(inputType))
            {
                this.responseType = inputType.Get();
            }

            inputLockCount = new Memory.CPX_INPUT_LOCK_COUNT(Id, 0);
            // Unlike the other reads, the GetParam result is not checked here. A count of 0
            // disables interlocking, and any other value enables it and becomes disruptions.
            device.GetParam(inputLockCount);
            if (inputLockCount.Get() == 0)
            {
                InterlockingEnabled = false;
            }
            else
            {
                InterlockingEnabled = true;
                disruptions = inputLockCount.Get();
            }

            inputDelay = new Memory.CPX_INPUT_DELAY(Id, 0);
            if (device.GetParam(inputDelay))
            {
                delay = inputDelay.Get();
            }

            inputSensitivity = new Memory.CPX_INPUT_SENSITIVITY(Id, 0);
            if (device.GetParam(inputSensitivity))
            {
                sensitivity = inputSensitivity.Get();
            }

            inputOptions = new Memory.CPX_INPUT_OPTIONS(Id, 0);
            if (device.GetParam(inputOptions))
            {
                options = inputOptions.Get();
                // Bit 0 is partition 1, bit 1 partition 2, bit 29 block after exit, bit 30 ignore
                // during arming and bit 31 alarm after exit; SaveDeviceData sets the same bits.
                Partition1Enabled = ((options & 1) == 1);
                Partition2Enabled = ((options & 2) == 2);
                IgnoreDuringArming = ((options & 0x40000000) == 0x40000000);
                AlarmAfterTimeForExit = ((options & 0x80000000) == 0x80000000);
                BlockAfterTimeForExit = ((options & 0x20000000) == 0x20000000);
            }
            // Recomputed from the device type on every load and save.
            LineNameEditable = ENDeviceTypeUtil.NamesEnabledForInputsAndOutputs(device.getDeviceType());

            // The name parameter is built in every case but read only when names are enabled;
            // otherwise name keeps its previous value.
            lineName = new Memory.CPX_INPUT_NAME(Id, "");
            if (LineNameEditable)
                if (device.GetParam(lineName))
                {
                    name = lineName.Get();
                }
        }

        public virtual void SaveDeviceData(Memory.Device device)
        {
            // save data to the device
            byte mode, type, lockCount;
            uint delay, sens;

            // With interlocking off, a count of 0 is written, which LoadDeviceData reads back as
            // disabled.
            byte dDisruptions = 0; // default disruption
            mode = (byte)(this.zoneMode | (InterlockingPermanent ? modeLockMask : (byte)0));

            type = (byte)this.responseType;
            // With interlocking on, a raw disruptions of 0 is written as 10 through the
            // Disruptions getter.
            lockCount = (byte)(this.InterlockingEnabled ? Disruptions : dDisruptions);
            // These locals copy the raw fields, so the device receives raw values, not displayed
            // ones.
            delay = this.delay;
            sens = this.sensitivity;
            device.SetParam(new Memory.CPX_INPUT_MODE(Id, mode));
            device.SetParam(new Memory.CPX_INPUT_TYPE(Id, type));
            device.SetParam(new Memory.CPX_INPUT_LOCK_COUNT(Id, lockCount));
            device.SetParam(new Memory.CPX_INPUT_SENSITIVITY(Id, sens));
            device.SetParam(new Memory.CPX_INPUT_DELAY(Id, delay));

            // Options is rebuilt from zero, so any bits read earlier other than these five are not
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
            device.SetParam(new Memory.CPX_INPUT_OPTIONS(Id, options));
            LineNameEditable = ENDeviceTypeUtil.NamesEnabledForInputsAndOutputs(device.getDeviceType());

            if (LineNameEditable)
            {
                device.SetParam(new Memory.CPX_INPUT_NAME(Id, name));
            }
        }
    }
}
