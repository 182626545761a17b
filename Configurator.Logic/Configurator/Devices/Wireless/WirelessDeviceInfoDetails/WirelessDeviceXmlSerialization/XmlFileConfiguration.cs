/*
 * Root object for XmlSerializer that holds the file format version, a list of named component
 * versions and the wireless devices. Devices live in an interface-typed list that the serializer
 * skips. They are written and read through an object array property whose declared item types
 * decide each device's element name. A copy of the XML document the object was loaded from is
 * carried along and is also ignored by the serializer.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Xml;
using System.Xml.Serialization;

namespace Configurator.Devices.Wireless.WirelessDeviceInfoDetails.WirelessDeviceXmlSerialization
{
    [XmlRootAttribute("XmlFileConfiguration")]
    public class XmlFileConfiguration
    {
        /// <summary>
        /// Backing store for XmlSnapshot; only copies go in or out of it.
        /// </summary>
        [XmlIgnore]
        private XmlDocument _xmlSnapshot;

        public XmlFileConfiguration()
        {
            XmlFileVersion = "1.0.0.0";
            Versions       = new List<Version>
                                    {
                                        new Version {Name = "Versions"                , Value = "1.0.0.0"},
                                        new Version {Name = "WirelessDevices"         , Value = "1.0.0.0"},
                                        new Version {Name = "Emi"                     , Value = "1.0.0.0"},
                                        new Version {Name = "Configurator"            , Value = GetVersion()},
                                    };
            Devices        = new List<IWirelessDeviceInfo>();
        }

        private string GetVersion()
        {
            var         version        = "";
            var         entryAssembly  = Assembly.GetEntryAssembly();

            if (entryAssembly == null) version = "unit_tests";
            else                       version = entryAssembly.GetName().Version.ToString();

            return version;
        }

        [XmlElement("XmlFileVersion")]
        public string                       XmlFileVersion                  { get; set; }

        [XmlArray   ("Versions")]
        public List<Version>                Versions                        { get; set; }

        /// <summary>
        /// Both the getter and the setter clone, so a caller can edit the returned document without
        /// touching the stored snapshot. Later changes to the document that was passed in do not
        /// leak in either. Null stays null.
        /// </summary>
        [XmlIgnore]
        public XmlDocument                  XmlSnapshot                     { get { return _xmlSnapshot != null ? (XmlDocument)_xmlSnapshot.Clone() : null; } internal set { _xmlSnapshot = value == null ? null : (XmlDocument)value.Clone(); } }

        /// <summary>
        /// Holds the live device objects; the serializer reaches them only through
        /// XmlDevicesSerializationArrayWorkaround.
        /// </summary>
        [XmlIgnore]
        public List<IWirelessDeviceInfo>    Devices                         { get; set; }

        /// <summary>
        /// Each XmlArrayItem type is given without an element name, so it is written under
        /// WirelessDevices as an element named after its class, such as Gs10DeviceInfo. On reading,
        /// an element with any other name matches none of these types and XmlSerializer skips it;
        /// the deserializer's unknown-device pass handles that case. The getter copies Devices into
        /// an array. The setter rebuilds Devices from scratch and casts each item, so an item that
        /// does not implement IWirelessDeviceInfo throws InvalidCastException.
        /// </summary>
        [XmlArray   ("WirelessDevices")]
        [XmlArrayItem(typeof(Configurator.Devices.Wireless.WirelessDeviceInfoDetails.WirelessDeviceInfoClasses.Gs10DeviceInfo))]
        [XmlArrayItem(typeof(Configurator.Devices.Wireless.WirelessDeviceInfoDetails.WirelessDeviceInfoClasses.Gs11DeviceInfo))]
        [XmlArrayItem(typeof(Configurator.Devices.Wireless.WirelessDeviceInfoDetails.WirelessDeviceInfoClasses.Gs12DeviceInfo))]
        [XmlArrayItem(typeof(Configurator.Devices.Wireless.WirelessDeviceInfoDetails.WirelessDeviceInfoClasses.Gs21DeviceInfo))]
        [XmlArrayItem(typeof(Configurator.Devices.Wireless.WirelessDeviceInfoDetails.WirelessDeviceInfoClasses.Gs22DeviceInfo))]
        [XmlArrayItem(typeof(Configurator.Devices.Wireless.WirelessDeviceInfoDetails.WirelessDeviceInfoClasses.Kp1wDeviceInfo))]
        [XmlArrayItem(typeof(Configurator.Devices.Wireless.WirelessDeviceInfoDetails.WirelessDeviceInfoClasses.Kp2wDeviceInfo))]
        [XmlArrayItem(typeof(Configurator.Devices.Wireless.WirelessDeviceInfoDetails.WirelessDeviceInfoClasses.Mc10DeviceInfo))]
        [XmlArrayItem(typeof(Configurator.Devices.Wireless.WirelessDeviceInfoDetails.WirelessDeviceInfoClasses.Mc11DeviceInfo))]
        [XmlArrayItem(typeof(Configurator.Devices.Wireless.WirelessDeviceInfoDetails.WirelessDeviceInfoClasses.Md10DeviceInfo))]
        [XmlArrayItem(typeof(Configurator.Devices.Wireless.WirelessDeviceInfoDetails.WirelessDeviceInfoClasses.P300DeviceInfo))]
        [XmlArrayItem(typeof(Configurator.Devices.Wireless.WirelessDeviceInfoDetails.WirelessDeviceInfoClasses.Pir10DeviceInfo))]
        [XmlArrayItem(typeof(Configurator.Devices.Wireless.WirelessDeviceInfoDetails.WirelessDeviceInfoClasses.Pir11DeviceInfo))]
        [XmlArrayItem(typeof(Configurator.Devices.Wireless.WirelessDeviceInfoDetails.WirelessDeviceInfoClasses.Rc10DeviceInfo))]
        [XmlArrayItem(typeof(Configurator.Devices.Wireless.WirelessDeviceInfoDetails.WirelessDeviceInfoClasses.Sd10DeviceInfo))]
        [XmlArrayItem(typeof(Configurator.Devices.Wireless.WirelessDeviceInfoDetails.WirelessDeviceInfoClasses.Sd20DeviceInfo))]
        [XmlArrayItem(typeof(Configurator.Devices.Wireless.WirelessDeviceInfoDetails.WirelessDeviceInfoClasses.Fl10DeviceInfo))]
        [XmlArrayItem(typeof(Configurator.Devices.Wireless.WirelessDeviceInfoDetails.WirelessDeviceInfoClasses.Gb10DeviceInfo))]
        [XmlArrayItem(typeof(Configurator.Devices.Wireless.WirelessDeviceInfoDetails.WirelessDeviceInfoClasses.Bm8000c2wDeviceInfo))]
        [XmlArrayItem(typeof(Configurator.Devices.Wireless.WirelessDeviceInfoDetails.WirelessDeviceInfoClasses.Bm8000c3wDeviceInfo))]
        [XmlArrayItem(typeof(Configurator.Devices.Wireless.WirelessDeviceInfoDetails.WirelessDeviceInfoClasses.UnknownDeviceInfo))]
        [XmlArrayItem(typeof(Configurator.Devices.Wireless.WirelessDeviceInfoDetails.WirelessDeviceInfoClasses.UnknownWiLessInputDeviceInfo))]
        [XmlArrayItem(typeof(Configurator.Devices.Wireless.WirelessDeviceInfoDetails.WirelessDeviceInfoClasses.UnknownWiLessRemoteDeviceInfo))]
        public object[] XmlDevicesSerializationArrayWorkaround { get { object[] deviceArray = Devices.ToArray(); return deviceArray; } set { Devices = new List<IWirelessDeviceInfo>(value.Length); for (int i = 0; i < value.Length; i++) Devices.Add((IWirelessDeviceInfo)value[i]); } }

        /// <summary>
        /// One named version entry: Name goes into the name attribute and Value into a Value child
        /// element. XmlSerializer creates instances through the empty constructor.
        /// </summary>
        public class Version
        {
            [XmlAttribute("name")]
            public string Name { get; set; }

            [XmlElement("Value")]
            public string Value { get; set; }

            public Version()
            { }
        }
    }
}
