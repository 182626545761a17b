/*
 * Builds the MemoryMap for a given device type. The four CPX200 variants get a MemoryMap built
 * from a fixed table of per-kind parameter counts, and all four use the same 7680-byte size.
 * CPX220NWB and CPX230NWB get a map built from the device model that DeviceModelFactory returns.
 * Any other device type throws ArgumentException, so callers never receive null.
 */
using System;

using Configurator.Logic.Device.Factory;

namespace Configurator.Logic.Device.Memory
{
    public static class MemoryFactory
    {
        #region GD30
        /// <summary>
        /// Memory size passed with each count table below; the model-based branch does not pass it.
        /// </summary>
        private const int DefaultMemorySize = 7680;

        /// <summary>
        /// Parameter counts per kind for CPX200N. The NB, NW and NWB tables differ from this one
        /// only in Dword (95, 96 or 151) and Str32 (37, 60 or 84).
        /// </summary>
        private static readonly DeviceParamCount InputCountCPX200N = new DeviceParamCount
        {
            Byte = 64,
            Word = 2,
            Dword = 95,
            Str8 = 17,
            Str16 = 32,
            Str32 = 37,
            Str64 = 2,
            Str128 = 0,
            Str256 = 0,
            Dta = 1,
            Str = 0
        };

        private static readonly DeviceParamCount InputCountCPX200NB = new DeviceParamCount
        {
            Byte = 64,
            Word = 2,
            Dword = 95,
            Str8 = 17,
            Str16 = 32,
            Str32 = 60,
            Str64 = 2,
            Str128 = 0,
            Str256 = 0,
            Dta = 1,
            Str = 0
        };

        private static readonly DeviceParamCount InputCountCPX200NW = new DeviceParamCount
        {
            Byte = 64,
            Word = 2,
            Dword = 96,
            Str8 = 17,
            Str16 = 32,
            Str32 = 84,
            Str64 = 2,
            Str128 = 0,
            Str256 = 0,
            Dta = 1,
            Str = 0
        };

        private static readonly DeviceParamCount InputCountCPX200NWB = new DeviceParamCount
        {
            Byte = 64,
            Word = 2,
            Dword = 151,
            Str8 = 17,
            Str16 = 32,
            Str32 = 84,
            Str64 = 2,
            Str128 = 0,
            Str256 = 0,
            Dta = 1,
            Str = 0
        };
        #endregion

        public static MemoryMap GetMemoryMap(DeviceType deviceType)
        {
            MemoryMap memoryMap = null;
            switch (deviceType) {
            case DeviceType.CPX200N:
                memoryMap = new MemoryMap(InputCountCPX200N, DefaultMemorySize);
                break;
            case DeviceType.CPX200NB:
                memoryMap = new MemoryMap(InputCountCPX200NB, DefaultMemorySize);
                break;
            case DeviceType.CPX200NW:
                memoryMap = new MemoryMap(InputCountCPX200NW, DefaultMemorySize);
                break;
            case DeviceType.CPX200NWB:
                memoryMap = new MemoryMap(InputCountCPX200NWB, DefaultMemorySize);
                break;
            // Both types share this branch: the map is built from the device model rather than
            // from a count table and size in this class.
            case DeviceType.CPX220NWB:
            case DeviceType.CPX230NWB:
                var model = DeviceModelFactory.GetDeviceModel(deviceType);
                memoryMap = new MemoryMap(model);
                break;
            // A device type without a case, including any DeviceType value added later, fails here
            // instead of yielding an empty map.
            default:
                throw new ArgumentException("MemoryFactory: Unknown device type!");
            }

            return memoryMap;
        }
    }
}
