/*
 * Serializes a configuration's current state and merges it with a base document by device
 * identifier. The base is either the snapshot taken when the configuration was loaded or XML read
 * from a device.
 */
using System.Xml;

namespace Configurator.Devices.Wireless.WirelessDeviceInfoDetails.WirelessDeviceXmlSerialization
{
    public class XmlWilessDevicesMerger
    {
        public XmlDocument Merge(XmlFileConfiguration placeholder)
        {
            var xmlDocAkt = XmlWiLessDevicesSerializer.SerializeToXml(placeholder);
            // Needs XmlSnapshot to be set, which deserialization does; a configuration built with
            // new has no snapshot.
            return                  DoMerge(xmlDocUrz: placeholder.XmlSnapshot, xmlDocAkt: xmlDocAkt, keyIdentifier: XmlWiLessDevicesSerializer.WellKnownUniqueIdentifier);
        }

        public XmlDocument Merge(XmlDocument xmlFromDevice, XmlFileConfiguration placeholder)
        {
            var xmlDocAkt = XmlWiLessDevicesSerializer.SerializeToXml(placeholder);
            return                  DoMerge(xmlDocUrz: xmlFromDevice,          xmlDocAkt: xmlDocAkt, keyIdentifier: XmlWiLessDevicesSerializer.WellKnownUniqueIdentifier);
        }

        private static XmlDocument DoMerge(XmlDocument xmlDocUrz, XmlDocument xmlDocAkt, string keyIdentifier)
        {
            var merger = new XmlMerger(keyIdentifier);
            return merger.Merge(xmlDocUrz, xmlDocAkt);
        }
    }
}
