/*
 * Answers per-model capability questions: each public static predicate takes a DeviceType and
 * tests whether it is in a fixed set of types. The methods hold no state and can be called in any
 * order. A few are built on others: Users rests on IsCpx, and UsersSnapCommands rests on Users and
 * UsersFromMemoryMap. Elsewhere in this document, UsersFromMemoryMap decides whether user records
 * carry a CRC prefix, and AdvancedUserOptions chooses between the basic and advanced user formats.
 * Many flags here hold only for CPX230NWB.
 */
namespace Configurator.Logic.Device
{
    public static class DeviceHas
    {
        /// <summary>
        /// True for the six CPX models; every other type, including NONE, gives false. Several
        /// predicates below test subsets of this set.
        /// </summary>
        public static bool IsCpx(DeviceType deviceType)
        {
            switch (deviceType)
            {
                case DeviceType.CPX200N:
                case DeviceType.CPX200NB:
                case DeviceType.CPX200NW:
                case DeviceType.CPX200NWB:
                case DeviceType.CPX220NWB:
                case DeviceType.CPX230NWB:
                    return true;
            }
            return false;
	    }
    
        /// <summary>
        /// User support is exactly the IsCpx set, so a type added to IsCpx gains users here too.
        /// </summary>
        public static bool Users(DeviceType deviceType)
        {
            return IsCpx(deviceType);            
        }

        /// <summary>
        /// True only for CPX200NWB, CPX220NWB and CPX230NWB; CPX200NW is in WirelessDevices but not
        /// here.
        /// </summary>
        public static bool WirelessDevicesAndIsBDevice(DeviceType deviceType)
        {
            switch (deviceType)
            {
                case DeviceType.CPX200NWB:
                case DeviceType.CPX220NWB:
                case DeviceType.CPX230NWB:
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Holds for CPX200NB, CPX200NWB, CPX220NWB and CPX230NWB, the CPX models whose users are
        /// not read from the memory map.
        /// </summary>
        public static bool UsersSnapCommands(DeviceType deviceType)
        {
            return DeviceHas.Users(deviceType) && !(DeviceHas.UsersFromMemoryMap(deviceType));
        }

        public static bool PreventArming(DeviceType deviceType)
        {
            return deviceType == DeviceType.CPX230NWB;
        }

        /// <summary>
        /// Only CPX200N and CPX200NW. For them BasicUser.ToByteList puts a CRC in front of each
        /// record, and UsersCollection parses users leniently and pads id gaps with 20-byte slots.
        /// </summary>
        public static bool UsersFromMemoryMap(DeviceType deviceType)
        {
            return (deviceType == DeviceType.CPX200N) ||
                   (deviceType == DeviceType.CPX200NW);
        }

        public static bool WirelessDevices(DeviceType deviceType)
        {
            switch (deviceType)
            {
                case DeviceType.CPX200NW:
                case DeviceType.CPX200NWB:
                case DeviceType.CPX220NWB:
                case DeviceType.CPX230NWB:
                    return true;
            }
            return false;
        }

        public static bool UserCategories(DeviceType deviceType)
        {
            return deviceType == DeviceType.CPX230NWB;
        }

        public static bool AdvancedUserOptions(DeviceType deviceType)
        {
            return deviceType == DeviceType.CPX230NWB;
        }

        public static bool UserNumerationA1D8(DeviceType deviceType)
        {
            return deviceType == DeviceType.CPX230NWB;
        }

        /// <summary>
        /// ChangeEventNames, SMSInUtf8Standard and CortexDevice all test the same four types: the
        /// CPX models other than CPX200N and CPX200NW.
        /// </summary>
        public static bool ChangeEventNames(DeviceType deviceType)
        {
            return deviceType == DeviceType.CPX200NB
                || deviceType == DeviceType.CPX200NWB
                || deviceType == DeviceType.CPX220NWB
                || deviceType == DeviceType.CPX230NWB;
        }

        public static bool SMSInUtf8Standard(DeviceType deviceType)
        {
            return deviceType == DeviceType.CPX200NB
                || deviceType == DeviceType.CPX200NWB
                || deviceType == DeviceType.CPX220NWB
                || deviceType == DeviceType.CPX230NWB;
        }

        public static bool CortexDevice(DeviceType deviceType)
        {
            return deviceType == DeviceType.CPX200NB
                || deviceType == DeviceType.CPX200NWB
                || deviceType == DeviceType.CPX220NWB
                || deviceType == DeviceType.CPX230NWB;
        }

        public static bool AccessCodeLength(DeviceType deviceType)
        {
            return deviceType == DeviceType.CPX230NWB;
        }

        /// <summary>
        /// Matches the same four types as WirelessDevices.
        /// </summary>
        public static bool WilessDevice(DeviceType deviceType)
        {
            switch (deviceType)
            {
                case DeviceType.CPX200NW:
                case DeviceType.CPX200NWB:
                case DeviceType.CPX220NWB:
                case DeviceType.CPX230NWB:
                    return true;
            }
            return false;
        }

        public static bool AdvancedWirelessDevices(DeviceType deviceType)
        {
            return deviceType == DeviceType.CPX230NWB;
        }

        public static bool SpecialNumberingA1A8(DeviceType deviceType)
        {
            return deviceType == DeviceType.CPX230NWB;
        }

        public static bool WaterLeakageAvailable(DeviceType deviceType)
        {
            return deviceType == DeviceType.CPX220NWB || deviceType == DeviceType.CPX230NWB;
        }

        public static bool Ambulance(DeviceType deviceType)
        {
            return deviceType == DeviceType.CPX230NWB;
        }

        public static bool Chime(DeviceType deviceType)
        {
            return deviceType == DeviceType.CPX230NWB;
        }

        public static bool PremisesLock(DeviceType deviceType)
        {
            return deviceType == DeviceType.CPX230NWB;
        }

        public static bool DefaultsRestoralLock(DeviceType deviceType)
        {
            return deviceType == DeviceType.CPX230NWB;
        }

        public static bool InputsServiceAndMalfunction(DeviceType deviceType)
        {
            return deviceType == DeviceType.CPX220NWB || deviceType == DeviceType.CPX230NWB;
        }

        public static bool QuickArming(DeviceType deviceType)
        {
            return deviceType == DeviceType.CPX230NWB;
        }

        public static bool CommunicationLock(DeviceType deviceType)
        {
            return deviceType == DeviceType.CPX230NWB;
        }

        public static bool NightLine(DeviceType deviceType)
        {
            return deviceType == DeviceType.CPX230NWB;
        }

        public static bool LineTEOL(DeviceType deviceType)
        {
            return deviceType == DeviceType.CPX230NWB;
        }

        public static bool NewPartitionName(DeviceType deviceType)
        {
            return deviceType == DeviceType.CPX230NWB;
        }

        /// <summary>
        /// The three NWB models; CPX200NW is not included.
        /// </summary>
        public static bool MixedInput(DeviceType deviceType)
        {
            return deviceType == DeviceType.CPX200NWB || deviceType == DeviceType.CPX220NWB || deviceType == DeviceType.CPX230NWB;
        }

        /// <summary>
        /// Unlike the checks above, this tests a separate set of types, none of them CPX.
        /// </summary>
        public static bool UserPassword(DeviceType deviceType)
        {
            return (deviceType == DeviceType.WX2NB ||
                deviceType == DeviceType.EPX400 ||
                deviceType == DeviceType.EPX400XC ||
                deviceType == DeviceType.LX20B ||
                deviceType == DeviceType.LX2NB ||
                deviceType == DeviceType.LX1NB ||
                deviceType == DeviceType.PX200NB);
        }

        public static bool A1A8InputName(DeviceType deviceType)
        {
            return deviceType == DeviceType.CPX230NWB;
        }

        public static bool NewDeviceCode(DeviceType deviceType)
        {
            return false;
        }

        /// <summary>
        /// Every CPX model except CPX200NB.
        /// </summary>
        public static bool EventsLocalizationFile(DeviceType deviceType)
        {
            return deviceType == DeviceType.CPX200N || deviceType == DeviceType.CPX200NW || deviceType == DeviceType.CPX200NWB || deviceType == DeviceType.CPX220NWB || deviceType == DeviceType.CPX230NWB;
        }

        /// <summary>
        /// A negative test: true for every type other than CPX200N, including non-CPX types and
        /// NONE.
        /// </summary>
        public static bool PartitionStatus(DeviceType deviceType)
        {
            return deviceType != DeviceType.CPX200N;
        }

        public static bool SendWithConfigurationBuffer(DeviceType deviceType)
        {
            return deviceType == DeviceType.CPX230NWB;
        }

        public static bool AlarmHistoryNotification(DeviceType deviceType)
        {
            return deviceType == DeviceType.CPX230NWB;
        }

        /// <summary>
        /// Lists only non-CPX types, so every CPX model gives false.
        /// </summary>
        public static bool DeviceIsUsingEncryptedProtoAlways(DeviceType deviceType)
        {
            bool toRet = false;
            switch (deviceType)
            {
                case DeviceType.ActiveGuard:
                case DeviceType.GD30:
                case DeviceType.GD30v2:
                case DeviceType.ActiveTrack:
                case DeviceType.FPX:
                case DeviceType.RPX:
                case DeviceType.ActiveTrack2:
                case DeviceType.ActiveTrackBP:
                    toRet = true;
                    break;
            }
            return toRet;
        }

        /// <summary>
        /// Every CPX model except CPX230NWB.
        /// </summary>
        public static bool AlertViewSupport(DeviceType deviceType)
        {
            switch (deviceType)
            {
                case DeviceType.CPX200N:
                case DeviceType.CPX200NB:
                case DeviceType.CPX200NW:
                case DeviceType.CPX200NWB:
                case DeviceType.CPX220NWB:
                    return true;
            }
            return false;
        }

        public static bool Input0IsTamperWithStartIndex1(DeviceType deviceType)
        {
            return deviceType == DeviceType.PX200N || deviceType == DeviceType.PX200NB;
        }

        public static bool ContactID(DeviceType deviceType)
        {
            return deviceType == DeviceType.CPX230NWB;
        }
    }
}
