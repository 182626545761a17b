/*
 * Holds the settings of one numbered alarm zone and moves them between typed properties and raw
 * parameters in a MemoryMap. LoadMemoryToModule copies each raw parameter for this Id into fields
 * or properties, and SaveModuleToMemory packs them back. The scaled properties ZoneMode,
 * Disruptions, Sensitivity and Delay convert between stored units and display values. The name
 * helpers build list labels that number zones by Id or, on CPX230NWB, by a converted code.
 * CPXWirelessInput overrides both memory methods with variants that skip sensitivity.
 */
using System;
using Configurator.Logic.Common;
using Configurator.Logic.Device.Memory;
using Configurator.Logic.Device.Memory.Parameters.CPX;
using Resources;

namespace Configurator.Logic.Device.Inputs.CPX {
    /// <summary>
    /// Represents CP input
    /// </summary>
    public class CPXInput : IInput, IMemorizedModule {
        #region Fields

        /// <summary>
        /// Device type
        /// </summary>
        protected DeviceType deviceType;

        /// <summary>
        /// Raw name as stored; null or empty makes the label helpers fall back to the standard zone
        /// name.
        /// </summary>
        private string _lineName;

        /// <summary>
        /// Disruption count
        /// </summary>
        protected byte disruptions;

        /// <summary>
        /// Sensitivity
        /// </summary>
        protected uint sensitivity;

        /// <summary>
        /// Closing time
        /// </summary>
        protected uint delay;

        /// <summary>
        /// Zone mode
        /// </summary>
        protected byte zoneMode;

        /// <summary>
        /// Mode lock mask
        /// </summary>
        protected readonly byte ModeLockMask = 0x80;

        /// <summary>
        /// Zone mode mask
        /// </summary>
        protected readonly byte ZoneModeMask = 0x7F;

        /// <summary>
        /// Zone statuses
        /// </summary>
        protected readonly byte[] statusMap = {
            1,
            0,
            3,
            2,
            7,
            6,
            64,
            4
        };

        #endregion // Fields

        #region Properties

        /// <summary>
        /// Input id
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// Ignore during arming
        /// </summary>
        public bool IgnoreDuringArming { get; set; }

        /// <summary>
        /// Block after time for exit
        /// </summary>
        public bool BlockAfterTimeForExit { get; set; }

        /// <summary>
        /// Alarm after time for exit
        /// </summary>
        public bool AlarmAfterTimeForExit { get; set; }

        /// <summary>
        /// Partition 1 enabled
        /// </summary>
        public bool Partition1Enabled { get; set; }

        /// <summary>
        /// Partition 2 enabled
        /// </summary>
        public bool Partition2Enabled { get; set; }

        /// <summary>
        /// Interlocking enabled
        /// </summary>
        public bool InterlockingEnabled { get; set; }

        /// <summary>
        /// Interlocking permanent
        /// </summary>
        public bool InterlockingPermanent { get; set; }

        /// <summary>
        /// Chime enable
        /// </summary>
        public bool ChimeEnable { get; set; }

        /// <summary>
        /// Response type
        /// </summary>
        public byte ResponseType { get; set; }

        /// <summary>
        /// Zone mode. Internal alarm, serves for external alarm
        /// </summary>
        public int ZoneMode {
            // Reverse lookup of the raw mode byte in statusMap: the index of the first matching
            // entry is the display value, e.g. raw 6 sits at index 5 and raw 64 at index 6.
            get {
                for (int i = 0; i < statusMap.Length; i++) {
                    if (statusMap[i] == zoneMode) {
                        return i;
                    }
                }
                // A raw value missing from the table yields 0, the same index that raw 1 maps to.
                return 0;
            }
            // Indexes the table directly, so a value outside 0..7 throws IndexOutOfRangeException;
            // e.g. setting 2 stores raw 3.
            set { zoneMode = statusMap[value]; }
        }

        /// <summary>
        /// Disruptions
        /// </summary>
        public decimal Disruptions {
            // A raw count of 0, which a load stores when interlocking is off, is shown as 10.
            get { return disruptions < 1 ? 10 : disruptions; }
            // The decimal-to-byte cast drops the fraction (3.7 becomes 3) and throws
            // OverflowException above 255.
            set { disruptions = (byte) value; }
        }

        /// <summary>
        /// Sensitivity
        /// </summary>
        public decimal Sensitivity {
            // The display value is ten times the stored one, e.g. raw 4 reads as 40.
            get { return sensitivity * 10; }
            // Multiplying by 0.1 and casting truncates, so 25 is stored as 2 and reads back as 20.
            set { sensitivity = (uint) (value * (decimal) 0.1); }
        }

        /// <summary>
        /// Zone inert time
        /// </summary>
        public decimal Delay {
            // Stored in hundredths, e.g. raw 150 reads as 1.5; the product is a double converted
            // to decimal.
            get { return (decimal) (delay * 0.01); }
            // Multiplying by 100 and truncating keeps two decimals: 1.234 is stored as 123.
            set { delay = (uint) (value*100); }
        }

        /// <summary>
        /// Input tag
        /// </summary>
        public string LineName {
            set { _lineName = value; }
            get { return _lineName; }
        }
        
        #endregion // Properties

        #region Mem

        /// <summary>
        /// Only Id and device type are set; every setting stays at its default until
        /// LoadMemoryToModule runs.
        /// </summary>
        public CPXInput(int id, DeviceType deviceType) {
            Id = id;
            this.deviceType = deviceType;
        }

        #region Memory operations
        /// <summary>
        /// Each GetParam call fills a parameter object keyed by Id and reports success. Fields
        /// change only on success, so a missing parameter keeps its previous value.
        /// </summary>
        public virtual void LoadMemoryToModule(MemoryMap memory) {
            var mtMode = new CPX_INPUT_MODE(Id, 0);
            if (memory.GetParam(mtMode, true)) {
                var mode = mtMode.Get();
                // The low seven bits are the zone mode and the top bit is the permanent-lock flag,
                // e.g. raw 0x86 gives mode 6 with permanent interlocking.
                zoneMode = (byte) (mode & ZoneModeMask);
                InterlockingPermanent = (mode & ModeLockMask) == ModeLockMask;
            }

            var mtResponseType = new CPX_INPUT_TYPE(Id, 0);
            if (memory.GetParam(mtResponseType, true)) { ResponseType = mtResponseType.Get(); }

            var mtInterlockingCount = new CPX_INPUT_LOCK_COUNT(Id, 0);
            // The success result is ignored here, so the count below is taken from the parameter
            // object whether or not the read succeeded.
            memory.GetParam(mtInterlockingCount, true);
            InterlockingEnabled = mtInterlockingCount.Get() != 0;
            // Both branches store the count itself; a count of 0 also means interlocking is off.
            disruptions = (mtInterlockingCount.Get() == 0) ? (byte) 0 : mtInterlockingCount.Get();
            
            var mtDelay = new CPX_INPUT_DELAY(Id, 0);
            if (memory.GetParam(mtDelay, true)) { delay = mtDelay.Get(); }

            var mtSensitivity = new CPX_INPUT_SENSITIVITY(Id, 0);
            if (memory.GetParam(mtSensitivity, true)) { sensitivity = mtSensitivity.Get(); }

            var mtOptions = new CPX_INPUT_OPTIONS(Id);
            if (memory.GetParam(mtOptions, true)) {
                uint optionsValue = mtOptions.Get();
                // Bits 0 and 1 select the partitions, and the top four bits carry the chime,
                // block, ignore and alarm flags.
                Partition1Enabled = (mtOptions.Get() & 1) == 1;
                Partition2Enabled = (optionsValue & 2) == 2;
                IgnoreDuringArming = (optionsValue & 0x40000000) == 0x40000000;
                AlarmAfterTimeForExit = (optionsValue & 0x80000000) == 0x80000000;
                BlockAfterTimeForExit = (optionsValue & 0x20000000) == 0x20000000;
                ChimeEnable = (optionsValue & 0x10000000) == 0x10000000;
            }

            var mtLineName = new CPX_INPUT_NAME(Id);
            // The name is read for every device type, while the save writes it only when
            // DeviceHas.ChangeEventNames allows it.
            if (memory.GetParam(mtLineName, true)) { _lineName = mtLineName.Get(); }
        }

        /// <summary>
        /// Any exception from packing or from SetParam is replaced by a plain Exception carrying
        /// the input serialization message; the original is not attached as the inner exception.
        /// </summary>
        public virtual void SaveModuleToMemory(MemoryMap memory) {
            try {
                // Reverses the split done on load, e.g. mode 6 with InterlockingPermanent gives
                // 0x86.
                var mode = (byte) (zoneMode | (InterlockingPermanent ? ModeLockMask : 0));
                var mtMode = new CPX_INPUT_MODE(Id, mode);
                memory.SetParam(mtMode);

                var mtResponseType = new CPX_INPUT_TYPE(Id, ResponseType);
                memory.SetParam(mtResponseType);

                // Writes 0 when interlocking is off, so a disruption count is stored only while
                // interlocking is enabled.
                var mtDisruption = new CPX_INPUT_LOCK_COUNT(Id, InterlockingEnabled ? disruptions : (byte) 0);
                memory.SetParam(mtDisruption);

                var mtSensitivity = new CPX_INPUT_SENSITIVITY(Id, sensitivity);
                memory.SetParam(mtSensitivity);

                var mtDelay = new CPX_INPUT_DELAY(Id, delay);
                memory.SetParam(mtDelay);

                // The options word is rebuilt from zero, so bits other than the six flags are
                // cleared on save; e.g. both partitions plus chime give 0x10000003.
                uint newOptionValue = 0;
                if (Partition1Enabled) { newOptionValue |= 1; }
                if (Partition2Enabled) { newOptionValue |= 2; }
                if (AlarmAfterTimeForExit) { newOptionValue |= 0x80000000; }
                if (BlockAfterTimeForExit) { newOptionValue |= 0x20000000; }
                if (IgnoreDuringArming) { newOptionValue |= 0x40000000; }
                if (ChimeEnable) { newOptionValue |= 0x10000000; }

                var mtOptions = new CPX_INPUT_OPTIONS(Id, newOptionValue);
                memory.SetParam(mtOptions);

                // Names are written only for device types that DeviceHas.ChangeEventNames accepts.
                if (DeviceHas.ChangeEventNames(deviceType)) {
                    var mtLineName = new CPX_INPUT_NAME(Id, _lineName);
                    memory.SetParam(mtLineName);
                }
            } catch {
                throw new Exception(Resource.ErrorInputSerialization);
            }
        }
        #endregion // Memory operations
        #endregion // Mem

        #region Methods

        /// <summary>
        /// Returns input line name with speally Id
        /// </summary>
        /// <remarks>If input name is not set "Zone (id)" is returned</remarks>
        /// <returns></returns>
        public string GetInputLineName() {
            // A set name gets the zone number as a prefix, e.g. Id 3 named Hall gives "3. Hall".
            if ((_lineName != null) && ((_lineName != ""))) {
                return GetSpecialId() + ". " + _lineName;
            }
            return GetStandardInputLineName();
        }

        /// <summary>
        /// Same as GetInputLineName but return string.Empty instead of default name
        /// </summary>
        /// <returns></returns>
        public string GetInputLineNameWithoutDefaultName() {
            if (_lineName != null && _lineName != "") {
                return GetSpecialId() + ". " + _lineName;
            }
            return string.Empty;
        }

        /// <summary>
        /// Returns standard input description like "Zone 1"
        /// </summary>
        /// <returns></returns>
        public string GetStandardInputLineName() {
            // Joins the localized Resource.Zone text and the zone number with a space, e.g. "Zone
            // 1".
            return Resource.Zone + " " + GetSpecialId();
        }

        /// <summary>
        /// Zone special number
        /// </summary>
        /// <returns></returns>
        public string GetSpecialId() {
            string id = Id.ToString();
            if (deviceType == DeviceType.CPX230NWB) {
                // The conversion takes a zero-based number, so zone 1 is passed as 0.
                id = Functions.ConvertNumberToA1A8StandardX2((short) (Id - 1));
            }
            return id;
        }

        #endregion // Methods
    }
}
