/*
 * Maps the first two characters of a wireless device code to a data box. The box holds the
 * device-info type, a code string, a resource key name and the panel models that accept that
 * device. The constructor fills the table once, and adds the "99" and "89" output entries only
 * while HideWirelessOutputs is off. GetWiLessDeviceDataBox cuts the code to two characters,
 * handles "00" on its own, looks the prefix up and filters it through IsAvaliableForDevice;
 * otherwise it falls back to an unknown-input box. Boxes compare and hash by their type alone and
 * can test which interfaces that type implements.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Configurator.Logic.Device;
using Configurator.Devices.Wireless.WirelessDeviceInfoDetails.WirelessDeviceInfoClasses;

namespace Configurator.Devices.Wireless.WirelessDeviceInfoDetails.WirelessDeviceDeviceSerialization
{
    class WiLessDevicesDictWrapper
    {
        /// <summary>
        /// Keyed by two-character prefix strings. A value is returned for a panel model only if its
        /// AvaliableDeviceTypes contains that model, or the model is NONE.
        /// </summary>
        private readonly Dictionary<string, WiLessDeviceDataBox> devicesDict;
        public WiLessDevicesDictWrapper()
        {
            // Each entry sets AvaliableDeviceTypes in an object initializer, which replaces the
            // empty list made by the box constructor. An entry left with an empty list would be
            // returned only for DeviceType.NONE.
            devicesDict = new Dictionary<string, WiLessDeviceDataBox>
            {
                {"10", new WiLessDeviceDataBox(typeof(Pir10DeviceInfo), "PIR-10", "wdt_pir10Name") {AvaliableDeviceTypes = new List<DeviceType> { DeviceType.CPX200NW, DeviceType.CPX200NWB, DeviceType.CPX220NWB, DeviceType.CPX230NWB} }},
                {"11", new WiLessDeviceDataBox(typeof(Pir11DeviceInfo), "PIR-11 (PET)", "wdt_pir11Name") {AvaliableDeviceTypes = new List<DeviceType> { DeviceType.CPX200NW, DeviceType.CPX200NWB, DeviceType.CPX220NWB, DeviceType.CPX230NWB} }},
                {"20", new WiLessDeviceDataBox(typeof(Mc10DeviceInfo), "MC-10", "wdt_mc10Name") {AvaliableDeviceTypes = new List<DeviceType> { DeviceType.CPX200NW, DeviceType.CPX200NWB, DeviceType.CPX220NWB, DeviceType.CPX230NWB} }},
                {"21", new WiLessDeviceDataBox(typeof(Mc11DeviceInfo), "MC-11", "wdt_mc11Name") {AvaliableDeviceTypes = new List<DeviceType> { DeviceType.CPX220NWB, DeviceType.CPX230NWB} }},
                {"70", new WiLessDeviceDataBox(typeof(Md10DeviceInfo), "MD-10", "wdt_md10Name") {AvaliableDeviceTypes = new List<DeviceType> { DeviceType.CPX230NWB} }},
                {"30", new WiLessDeviceDataBox(typeof(P300DeviceInfo), "P300", "wdt_p300Name") {AvaliableDeviceTypes = new List<DeviceType> { DeviceType.CPX200NW, DeviceType.CPX200NWB, DeviceType.CPX220NWB, DeviceType.CPX230NWB} }},
                {"31", new WiLessDeviceDataBox(typeof(Rc10DeviceInfo), "RC-10", "wdt_rc10Name") {AvaliableDeviceTypes = new List<DeviceType> { DeviceType.CPX200NW, DeviceType.CPX200NWB, DeviceType.CPX220NWB, DeviceType.CPX230NWB} }},
                {"40", new WiLessDeviceDataBox(typeof(Gs10DeviceInfo), "GS-10", "wdt_gs10Name") {AvaliableDeviceTypes = new List<DeviceType> { DeviceType.CPX200NWB, DeviceType.CPX220NWB, DeviceType.CPX230NWB} }},
                {"41", new WiLessDeviceDataBox(typeof(Gs11DeviceInfo), "GS-11", "wdt_gs11Name") {AvaliableDeviceTypes = new List<DeviceType> { DeviceType.CPX220NWB, DeviceType.CPX230NWB} }},
                {"42", new WiLessDeviceDataBox(typeof(Gs12DeviceInfo), "GS-12", "wdt_gs12Name") {AvaliableDeviceTypes = new List<DeviceType> { DeviceType.CPX220NWB, DeviceType.CPX230NWB} }},
                {"43", new WiLessDeviceDataBox(typeof(Gs21DeviceInfo), "GS-21", "wdt_gs21Name") {AvaliableDeviceTypes = new List<DeviceType> { DeviceType.CPX220NWB, DeviceType.CPX230NWB} }},
                {"44", new WiLessDeviceDataBox(typeof(Gs22DeviceInfo), "GS-22", "wdt_gs22Name") {AvaliableDeviceTypes = new List<DeviceType> { DeviceType.CPX220NWB, DeviceType.CPX230NWB} }},
                {"50", new WiLessDeviceDataBox(typeof(Sd10DeviceInfo), "SD-10", "wdt_sd10Name") {AvaliableDeviceTypes = new List<DeviceType> { DeviceType.CPX200NW, DeviceType.CPX200NWB, DeviceType.CPX220NWB, DeviceType.CPX230NWB} }},
                {"51", new WiLessDeviceDataBox(typeof(Sd20DeviceInfo), "SD-20", "wdt_sd20Name") {AvaliableDeviceTypes = new List<DeviceType> { DeviceType.CPX200NWB, DeviceType.CPX220NWB, DeviceType.CPX230NWB} }},
                {"60", new WiLessDeviceDataBox(typeof(Fl10DeviceInfo), "FL-10", "wdt_fl10Name") {AvaliableDeviceTypes = new List<DeviceType> { DeviceType.CPX220NWB, DeviceType.CPX230NWB} }},
                {"90", new WiLessDeviceDataBox(typeof(Kp1wDeviceInfo), "KP1W", "wdt_kp1wName") {AvaliableDeviceTypes = new List<DeviceType> { DeviceType.CPX220NWB} }},
                {"91", new WiLessDeviceDataBox(typeof(Kp2wDeviceInfo), "KP2W", "wdt_kp2wName") {AvaliableDeviceTypes = new List<DeviceType> { DeviceType.CPX230NWB} }},
                {"80", new WiLessDeviceDataBox(typeof(Gb10DeviceInfo), "GB-10", "wdt_gb10Name") {AvaliableDeviceTypes = new List<DeviceType> { DeviceType.CPX230NWB} }}
            };

            // The setting is read once, here. An instance built while outputs are hidden keeps
            // answering "99" and "89" with the unknown-input box, even if the setting changes
            // later. Dictionary.Add throws on a repeated key, and neither prefix appears in the
            // initializer above.
            if (!Configurator.Settings.Settings.HideWirelessOutputs)
            {
                devicesDict.Add("99", new WiLessDeviceDataBox(typeof(Bm8000c2wDeviceInfo), "BM8000PLB-C2W", "wdt_bm8000wName") {AvaliableDeviceTypes = new List<DeviceType> {DeviceType.CPX220NWB, DeviceType.CPX230NWB} });
                devicesDict.Add("89", new WiLessDeviceDataBox(typeof(Bm8000c3wDeviceInfo), "BM8000PLB-C3W", "wdt_bm8000c3wName") {AvaliableDeviceTypes = new List<DeviceType> { DeviceType.CPX230NWB} });
            }
        }

        /// <summary>
        /// Example: key "9112345" with CPX220NWB is cut to "91" and found as KP2W. KP2W lists only
        /// CPX230NWB, so the unknown-input box is returned. The same key with CPX230NWB or NONE
        /// returns the KP2W box.
        /// </summary>
        public WiLessDeviceDataBox GetWiLessDeviceDataBox(string key, DeviceType deviceType)
        {
            // A null key throws NullReferenceException here. An empty or one-character key is kept
            // as it is and then fails the length check below.
            if (key.Length > 1)
                key = key.Substring(0, 2);

            // Checked before the dictionary and the model filter, so "00" yields an
            // UnknownDeviceInfo box for any panel model. Boxes compare by type, so this box is not
            // equal to the fallback box at the end.
            if (key == "00")
                return new WiLessDeviceDataBox(typeof (UnknownDeviceInfo), "None", "wdt_noneName");

            WiLessDeviceDataBox wiLessDeviceDataBox;
            // ReSharper disable once InvertIf
            if (key.Length == 2 && devicesDict.TryGetValue(key, out wiLessDeviceDataBox) && IsAvaliableForDevice(wiLessDeviceDataBox, deviceType))
            {
                // The dictionary holds structs, so this is a copy. Its AvaliableDeviceTypes still
                // refers to the same collection as the stored entry, so changing that collection
                // changes later lookups.
                return wiLessDeviceDataBox;
            }

            // Reached for keys shorter than two characters, for unregistered prefixes and for
            // prefixes not offered on the given model. Each call builds a new box with an empty
            // model list.
            return new WiLessDeviceDataBox(typeof (UnknownWiLessInputDeviceInfo), "None", "wdt_noneName");
        }

        /// <summary>
        /// NONE accepts every registered prefix, so a lookup made before a panel model is
        /// chosen never rejects a known device.
        /// </summary>
        private bool IsAvaliableForDevice(WiLessDeviceDataBox wilessDeviceDataBox, DeviceType deviceType)
        {
            // Any element equal to the requested model is enough. An empty AvaliableDeviceTypes
            // gives false for every model except NONE.
            return deviceType == DeviceType.NONE || wilessDeviceDataBox.AvaliableDeviceTypes.Where(x => x == deviceType).Count() > 0;
        }
    }

    /// <summary>
    /// Stored per prefix: the device-info type plus the code and nameString strings. Equality and
    /// hashing look only at type.
    /// </summary>
    public struct WiLessDeviceDataBox : IEquatable<WiLessDeviceDataBox>
    {
        public WiLessDeviceDataBox(Type type, string code, string nameString)
        {
            this.type = type;
            this.code = code;
            this.nameString = nameString;
            AvaliableDeviceTypes = new List<DeviceType>();
        }

        public readonly string code;
        public ICollection<DeviceType> AvaliableDeviceTypes { get; set; }
        public readonly Type type;
        public readonly string nameString;

        public bool TypeFieldImplementsInterface(Type interfaceType)
        {
            return DoTypeFieldImplementsInterface(interfaceType);
        }

        private bool DoTypeFieldImplementsInterface(Type interfaceType)
        {
            return type.GetInterfaces().Contains(interfaceType);
        }

        public bool TypeFieldImplementsAnyInterface(params Type[] interfaceType)
        {
            // With a single argument, the type is tested directly. Otherwise the type's interfaces
            // are intersected with the arguments, so an empty argument list gives false.
            return interfaceType.Length == 1 ? DoTypeFieldImplementsInterface(interfaceType[0]) : type.GetInterfaces().Intersect(interfaceType).Any();
        }

        public bool TypeFieldImplementsAllInterfaces(params Type[] interfaceType) 
        {
            // Intersect drops duplicates and its count is compared with the argument length. For
            // Bm8000c2wDeviceInfo, (IWilessOutput, IWilessInput) intersects to one interface: 1 !=
            // 2, so false. An empty list gives 0 == 0, so true. The same interface passed twice
            // gives 1 != 2, so false.
            return interfaceType.Length == 1 ? DoTypeFieldImplementsInterface(interfaceType[0]) : type.GetInterfaces().Intersect(interfaceType).Count() == interfaceType.Length;
        }

        #region comparsion

        public static bool operator !=(WiLessDeviceDataBox a, WiLessDeviceDataBox b)
        {
            return !(a == b);
        }

        public static bool operator ==(WiLessDeviceDataBox a, WiLessDeviceDataBox b)
        {
            return a.Equals(b);
        }

        public bool Equals(WiLessDeviceDataBox other)
        {
            return type == other.type;
        }

        public override bool Equals(object obj)
        {
            // The type test is false for null and for any other type, so both return false.
            // Otherwise the unboxed value is compared by type.
            if (obj is WiLessDeviceDataBox && obj != null)
            {
                var wiLessDataBoxObj = this;
                return wiLessDataBoxObj.Equals((WiLessDeviceDataBox)obj);
            }

            return false;
        }

        public override int GetHashCode()
        {
            // Hashes only type, matching Equals. Boxes that differ only in code, name or model
            // list are equal and hash alike.
            return type.GetHashCode() ^ 397;
        }

        #endregion  

    }


    
}
