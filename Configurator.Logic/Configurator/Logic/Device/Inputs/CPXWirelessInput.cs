/*
 * Loads and saves one wireless zone the way CPXInput does, except that the sensitivity parameter
 * is neither read nor written. Two load rules also differ from the base class. A zero interlocking
 * count leaves the disruption count untouched instead of zeroing it. The name is read only for
 * device types that DeviceHas.ChangeEventNames accepts, matching the save.
 */
using System;
using Configurator.Logic.Device.Inputs.CPX;
using Configurator.Logic.Device.Memory;
using Configurator.Logic.Device.Memory.Parameters.CPX;
using Resources;

namespace Configurator.Logic.Device.Inputs {
    /// <summary>
    /// Represents CPX internal wireless input
    /// </summary>
    public class CPXWirelessInput : CPXInput {
        #region Mem

        public CPXWirelessInput(int id, DeviceType deviceType)
            : base(id, deviceType) {}

        #region Memory operations

        public override void LoadMemoryToModule(MemoryMap memory) {
            var mtMode = new CPX_INPUT_MODE(Id, 0);
            if (memory.GetParam(mtMode, true)) {
                var mode = mtMode.Get();
                zoneMode = (byte)(mode & ZoneModeMask);
                InterlockingPermanent = (mode & ModeLockMask) == ModeLockMask;
            }

            var mtResponseType = new CPX_INPUT_TYPE(Id, 0);
            if (memory.GetParam(mtResponseType, true)) { ResponseType = mtResponseType.Get(); }

            var mtInterlockingCount = new CPX_INPUT_LOCK_COUNT(Id, 0);
            memory.GetParam(mtInterlockingCount, true);
            // Only a nonzero count replaces disruptions, so after reading 0 the previous count
            // stays in the field and is written again if interlocking is re-enabled before saving.
            if (mtInterlockingCount.Get() == 0) {
                InterlockingEnabled = false;
            } else {
                InterlockingEnabled = true;
                disruptions = mtInterlockingCount.Get();
            }

            var mtDelay = new CPX_INPUT_DELAY(Id, 0);
            if (memory.GetParam(mtDelay, true)) { delay = mtDelay.Get(); }

            var mtOptions = new CPX_INPUT_OPTIONS(Id);
            if (memory.GetParam(mtOptions, true)) {
                var optionsValue = mtOptions.Get();
                Partition1Enabled = (optionsValue & 1) == 1;
                Partition2Enabled = (optionsValue & 2) == 2;
                IgnoreDuringArming = (optionsValue & 0x40000000) == 0x40000000;
                AlarmAfterTimeForExit = (optionsValue & 0x80000000) == 0x80000000;
                BlockAfterTimeForExit = (optionsValue & 0x20000000) == 0x20000000;
                ChimeEnable = (optionsValue & 0x10000000) == 0x10000000;
            }

            var diff = DeviceHas.ChangeEventNames(deviceType);
            var mtLineName = new CPX_INPUT_NAME(Id);
            // The device-type check comes first, so the name parameter is not read at all for
            // types without changeable names, and LineName keeps its previous value.
            if (diff && memory.GetParam(mtLineName, true)) { LineName = mtLineName.Get(); }
        }

        /// <summary>
        /// Mirrors the base save without sensitivity; any failure is rethrown as a plain Exception
        /// with the input serialization message.
        /// </summary>
        public override void SaveModuleToMemory(MemoryMap memory) {
            try {
                var mode = (byte)(zoneMode | (InterlockingPermanent ? ModeLockMask : 0));
                var mtMode = new CPX_INPUT_MODE(Id, mode);
                memory.SetParam(mtMode);

                var mtResponseType = new CPX_INPUT_TYPE(Id, ResponseType);
                memory.SetParam(mtResponseType);

                // The byte cast covers both branches, so 0 is written when interlocking is off.
                var mtDisruption = new CPX_INPUT_LOCK_COUNT(Id, (byte) (InterlockingEnabled ? disruptions : 0));
                memory.SetParam(mtDisruption);

                var mtDelay = new CPX_INPUT_DELAY(Id, delay);
                memory.SetParam(mtDelay);

                uint newOptionValue = 0;
                if (Partition1Enabled) { newOptionValue |= 1; }
                if (Partition2Enabled) { newOptionValue |= 2; }
                if (AlarmAfterTimeForExit) { newOptionValue |= 0x80000000; }
                if (BlockAfterTimeForExit) { newOptionValue |= 0x20000000; }
                if (IgnoreDuringArming) { newOptionValue |= 0x40000000; }
                if (ChimeEnable) { newOptionValue |= 0x10000000; }

                // Rebuilt from zero as in the base class, so only the six flag bits are kept on
                // save.
                var mtOptions = new CPX_INPUT_OPTIONS(Id, newOptionValue);
                memory.SetParam(mtOptions);

                if (DeviceHas.ChangeEventNames(deviceType)) {
                    var mtLineName = new CPX_INPUT_NAME(Id, LineName);
                    memory.SetParam(mtLineName);
                }
            } catch {
                throw new Exception(Resource.ErrorInputSerialization);
            }
        }

        #endregion // Memory operations
        #endregion // Mem
    }
}
