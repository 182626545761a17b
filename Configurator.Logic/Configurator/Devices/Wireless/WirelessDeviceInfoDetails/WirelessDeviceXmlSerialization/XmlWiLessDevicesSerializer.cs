/*
 * Turns an XmlFileConfiguration into XML or encrypted bytes and back, using "Sn" as the element
 * whose text identifies a device. Reading decrypts, parses the bytes to an XmlDocument, and then
 * deserializes in two passes, renaming device elements that the serializer would otherwise skip.
 * The untouched input document is stored as the object's snapshot for later merging. Writing
 * serializes with the configured namespace prefix and then encrypts.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace Configurator.Devices.Wireless.WirelessDeviceInfoDetails.WirelessDeviceXmlSerialization
{
    public class XmlWiLessDevicesSerializer
    {
        static XmlWiLessDevicesSerializer()
        {
            WellKnownUniqueIdentifier      = "Sn";
            WellKnownXmlQualifiedName      = new XmlQualifiedName("VALNOTEC", "http://www.valnotec.example");
        }

        /// <summary>
        /// SerializeToPlainBytes reads this for the writer's Indent setting; it is false unless
        /// set.
        /// </summary>
        public static bool  IndentXml { internal get; set; }

        public static byte[] SerializeToEncryptedBytes(XmlFileConfiguration placeholder)
        {
            if (placeholder        == null) throw new ArgumentNullException("placeholder null");
            if (placeholder.Devices == null) throw new ArgumentNullException("placeholder.Devices null");

            // Serializes to plain bytes first, then encrypts the whole UTF-8 byte stream.
            return EncryptBytes(SerializeToPlainBytes(placeholder));
        }

        public static byte[] SerializeXmlToEncryptedBytes(XmlDocument xmlDocument)
        {
            return EncryptBytes(XmlToolkit.XmlToBytes(xmlDocument));
        }

        public static XmlFileConfiguration DeserializeFromEncryptedBytes(Byte[] bytes)
        { 
            if (bytes == null) throw new ArgumentNullException("bytes null");

            return DeserializeWithUnknownDevicesFromBytes(bytes: DecryptBytes(bytes), identifierTag: WellKnownUniqueIdentifier);
        }

        internal static XmlFileConfiguration DeserializeWithUnknownDevicesFromXmlWithWellKnownEntities(XmlDocument doc)
        {
            return DeserializeWithUnknownDevicesFromXml(doc, WellKnownUniqueIdentifier);
        }

        internal static string              WellKnownUniqueIdentifier               { get; set; }
        internal static XmlQualifiedName    WellKnownXmlQualifiedName               { get; set; }

        internal static byte[]              SerializeToPlainBytes(XmlFileConfiguration placeholder)
        {
            using (var stream = new MemoryStream())
            {
                // Writes UTF-8 with character checking, so text holding characters that XML cannot
                // represent makes serialization throw.
                using (var writer = XmlWriter.Create(stream, new XmlWriterSettings { Indent = IndentXml, CheckCharacters = true, Encoding = Encoding.UTF8 }))
                {
                    var serializer  = new XmlSerializer(typeof(XmlFileConfiguration));
                    var namespaces  = new XmlSerializerNamespaces(new[] { WellKnownXmlQualifiedName });
                    serializer.Serialize(writer, placeholder, namespaces);
                }

                return stream.ToArray();
            }
        }

        public static XmlFileConfiguration  DeserializeWithUnknownDevicesFromBytes(byte[] bytes, string identifierTag)
        {
            return DeserializeWithUnknownDevicesFromXml(doc: DeserializeFromBytesToXml(bytes), identifierTag: identifierTag);
        }

        public static XmlFileConfiguration  DeserializeWithUnknownDevicesFromXml (XmlDocument doc, string identifierTag)
        {
            // Works on a copy so that doc stays unchanged for the snapshot. The first pass shows
            // which devices XmlSerializer recognised: re-serializing it and collecting the
            // identifier tags gives the identifier values that survived.
            var deviceXmlArray  = (XmlDocument)doc.Clone();  
            var device_0        = DeserializeFromXml(deviceXmlArray);

            var deviceTags      = deviceXmlArray.GetElementsByTagName(identifierTag);
            var registeredTags  = SerializeToXml(device_0).GetElementsByTagName(identifierTag);

            // For each input identifier not among the survivors, its parent element is replaced by
            // a new element with the same children, named after the type the lookup reports for
            // that number. For example, if Sn 7 was dropped, its element is renamed and read again
            // in the second pass. Tags are compared by the text of their first child.
            for(int ndx = 0 , no = deviceTags.Count; ndx < no; ndx++ )
            {
                bool isRegistered = false;
                foreach (XmlNode regTag in registeredTags)
                {
                    if (deviceTags[ndx].FirstChild.Value == regTag.FirstChild.Value)
                    {
                        isRegistered = true; break;
                    }
                }

                if (isRegistered == false)
                {
                    // uint.Parse throws FormatException if the identifier text is not an unsigned
                    // number.
                    var  unkType       = OldCpxWiLessDevicesSerializer.GetWiLessDeviceDataBoxFromSn(uint.Parse(deviceTags[ndx].FirstChild.Value)).type;
                    var  unkNode       = deviceXmlArray.CreateNode(XmlNodeType.Element, unkType.Name, "");
                    unkNode.InnerXml   = deviceTags[ndx].ParentNode.InnerXml;
                    deviceTags[ndx].ParentNode.ParentNode.ReplaceChild(unkNode, deviceTags[ndx].ParentNode);

                    // The list is fetched again after each replacement. The count taken at the
                    // start still holds, because each replacement keeps exactly one identifier tag
                    // in the same place.
                    deviceTags         = deviceXmlArray.GetElementsByTagName(identifierTag);
                }
            }

            var pl    = DeserializeFromXml(deviceXmlArray);
            // The setter stores a clone of the untouched input, which the merger later uses as its
            // base.
            pl.XmlSnapshot = doc;

            return pl;
        }

        public static XmlDocument           DeserializeFromBytesToXml(byte[] bytes) 
        {
            return XmlToolkit.BytesToXml(bytes);
        }

        public static XmlDocument           SerializeToXml(XmlFileConfiguration placeholder)
        {
            return XmlToolkit.BytesToXml(SerializeToPlainBytes(placeholder));
        }

        internal static XmlFileConfiguration DeserializeFromBytes(byte[] bytes)
        {
            return DeserializeFromXml(DeserializeFromBytesToXml(bytes));
        }

        internal static XmlFileConfiguration DeserializeFromXml(XmlDocument doc)
        {
            var xmlString = XmlToolkit.XmlToString(doc); 

            var serializer = new XmlSerializer(typeof (XmlFileConfiguration));
            XmlFileConfiguration deviceArray = null;
            using ( var  strReader = new StringReader(xmlString))
                deviceArray = (XmlFileConfiguration)serializer.Deserialize(strReader);
    
            return deviceArray;
        }

        /// <summary>
        /// Both forward to the fixed-key engine, so DecryptBytes reverses EncryptBytes.
        /// </summary>
        public static byte[]                DecryptBytes    (byte[] encryptedBytes) { return ValnotecFileConfigurationAesEncryptionEngine.Decrypt(encryptedBytes); ; }
        public static byte[]                EncryptBytes    (byte[] plainBytes)     { return ValnotecFileConfigurationAesEncryptionEngine.Encrypt(plainBytes)    ; ; }
    }
}
