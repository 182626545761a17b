/*
 * Keeps XML device lists in step and converts device configurations to and from XML, plain bytes
 * and encrypted bytes. XmlToolkit matches device elements between a target and a source document
 * by the text of a key child element. It then removes target devices that are missing from the
 * source, copies values into matching devices, and imports source-only devices.
 * XmlWiLessDevicesSerializer writes an XmlFileConfiguration with XmlSerializer and encrypts it if
 * asked. On reading, it renames any device element that the serializer does not bring back, so
 * that the element deserializes as a fallback type. XmlWilessDevicesMerger serializes a
 * configuration and passes it, with a device's XML, to XmlMerger, keyed by the identifier tag that
 * the serializer's static constructor sets.
 */
using Configurator.Devices.Wireless.WirelessDeviceInfoDetails.WirelessDeviceXmlSerialization;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace ProgramatorLX.Devices.Wireless.WirelessDeviceInfoDetails.WirelessDeviceXmlSerialization {
    public static class XmlToolkit {

        /// <summary>
        /// Usuwa urządzenia obecne w docelowym, które nie istnieją w źródłowym
        /// </summary>
        /// <param name="xmldocUrzDocelowy">Sterowany urządzeniami</param>
        /// <param name="xmldocAktZrodlowy">Źródło prawdy o obecnych urządzeniach</param>
        public static void Usuwanie(XmlDocument xmldocUrzDocelowy, XmlDocument xmldocAktZrodlowy, string kluczIdentyfikujący) {
            // Go by the code, not the names: the first list holds keys from the target document
            // and the second holds keys from the source, so each target key is looked up among the
            // source keys.
            XmlNodeList listaKluczyZrodla = xmldocUrzDocelowy.GetElementsByTagName(kluczIdentyfikujący);
            XmlNodeList listaKluczyCelu = xmldocAktZrodlowy.GetElementsByTagName(kluczIdentyfikujący);

            // Device elements are collected first and removed only after the loop, because
            // GetElementsByTagName returns a live list and removing nodes while walking it would
            // change what is being walked.
            List<XmlNode> nodesToRemove = new List<XmlNode>();
            foreach (XmlNode node in listaKluczyZrodla) {
                bool czyIstniejeWStarymPliku = false;
                foreach (XmlNode keyFromNewXml in listaKluczyCelu) {
                    // Keys match by exact, case-sensitive equality of the key element's first
                    // child value, so <Sn>12</Sn> matches only another key whose text is 12. A key
                    // element with no child makes FirstChild null, and the comparison then throws
                    // NullReferenceException.
                    if (node.FirstChild.Value == keyFromNewXml.FirstChild.Value) {
                        czyIstniejeWStarymPliku = true;
                        break;
                    }
                }
                if (!czyIstniejeWStarymPliku) {
                    // The key's parent, the whole device element, is what gets queued for removal.
                    nodesToRemove.Add(node.ParentNode);
                }
            }
            foreach (XmlNode nodeToRemove in nodesToRemove) {
                // The search starts at the document node and walks both the siblings and the
                // first child of every node.
                FindNodeAndPerformActionOnIt(nodeToRemove, xmldocUrzDocelowy, node => {
                    // The node handed to the action is nodeToRemove itself, so it is detached from
                    // its own parent. A node without a parent cannot be detached and raises
                    // InvalidOperationException instead.
                    if (node.ParentNode != null) {
                        node.ParentNode.RemoveChild(nodeToRemove);
                    } else {
                        throw new InvalidOperationException("Node to remove has no parent, Node:" + (node.InnerXml ?? "NULL"));
                    }
                });
            }
        }

        /// <summary>
        /// Aktualizuje urządzenia obecne w xml, które istnieją w plik załadowany do programu
        /// </summary>
        public static void Aktualizacja(XmlDocument xmldocUrzDocelowy, XmlDocument xmldocAktZrodlowy, string kluczIdentyfikujący) {
            XmlNodeList listaKluczyRejonowZrodla = xmldocUrzDocelowy.GetElementsByTagName(kluczIdentyfikujący);
            XmlNodeList listaKluczyRejonowCelu = xmldocAktZrodlowy.GetElementsByTagName(kluczIdentyfikujący);

            // For each target device whose key text equals a source device's key text, every child
            // of the target device takes the InnerXml of the same-named source child, except the
            // key element. For example, target <Dev><Sn>5</Sn><Name>a</Name></Dev> and source
            // <Dev><Sn>5</Sn><Name>b</Name></Dev> leave the target Name as b. Children that exist
            // only in the target keep their values, and children that exist only in the source are
            // not added.
            foreach (XmlNode nodeZrodla in listaKluczyRejonowZrodla) {
                foreach (XmlNode nodeCelu in listaKluczyRejonowCelu) {
                    if (nodeZrodla.FirstChild.Value == nodeCelu.FirstChild.Value) {
                        var rodzicZrodla = nodeZrodla.ParentNode as XmlNode;
                        var rodzicCelu = nodeCelu.ParentNode as XmlNode;
                        // Children are enumerated as XmlElement, so a device element must contain
                        // only element children; a text or comment child fails the cast with
                        // InvalidCastException.
                        foreach (XmlElement woleZrodla in rodzicZrodla.ChildNodes) {
                            foreach (XmlElement woleCelu in rodzicCelu.ChildNodes) {
                                if (woleZrodla.Name == woleCelu.Name && woleZrodla.Name != kluczIdentyfikujący) {
                                    // Every pair of children is compared, so if several source
                                    // children share a name, the last one's content is what
                                    // remains.
                                    woleZrodla.InnerXml = woleCelu.InnerXml;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Dodaje do xml sterowanego urządzenia wszystkie urządzenia z xml źródła prawdy, które nie są obecne w xml sterowanym
        /// </summary>
        /// <param name="xmldocUrzDocelowy">Urządzenie sterowane</param>
        /// <param name="xmldocAktZrodlowy">Źródło prawdy o obecnych urządzeniach</param>
        public static void Dodawanie(XmlDocument xmldocUrzDocelowy, XmlDocument xmldocAktZrodlowy, string kluczIdentyfikujący) {
            // Here the outer loop runs over source keys and the inner loop over target keys, the
            // reverse of Usuwanie, so it is the source-only devices that get queued.
            XmlNodeList listaKluczyRejonowZrodla = xmldocUrzDocelowy.GetElementsByTagName(kluczIdentyfikujący);
            XmlNodeList listaKluczyRejonowCelu = xmldocAktZrodlowy.GetElementsByTagName(kluczIdentyfikujący);

            List<XmlNode> elementyDoDodania = new List<XmlNode>();
            foreach (XmlNode nodeZrodla in listaKluczyRejonowCelu) {
                bool czyIstniejeWStarymPliku = false;
                foreach (XmlNode kluczArhivaPliku in listaKluczyRejonowZrodla) {
                    if (nodeZrodla.FirstChild.Value == kluczArhivaPliku.FirstChild.Value) {
                        czyIstniejeWStarymPliku = true;
                        break;
                    }
                }
                if (!czyIstniejeWStarymPliku) {
                    // The queued node still belongs to the source document; it is copied into the
                    // target below.
                    elementyDoDodania.Add(nodeZrodla.ParentNode as XmlNode);
                }
            }

            foreach (XmlNode node in elementyDoDodania) {
                // Each queued device goes under the first direct child of the target's document
                // element whose name equals the device's parent name in the source. For example, a
                // device under <Devices> in the source lands under the target's first top-level
                // <Devices>. If the target has no child with that name, the device is not added.
                foreach (XmlNode rodzic in xmldocUrzDocelowy.DocumentElement.ChildNodes) {
                    if (rodzic.Name == node.ParentNode.Name) {
                        // ImportNode with deep set to true copies the device and its whole subtree
                        // into the target document. AppendChild needs this, because it rejects a
                        // node owned by another document.
                        System.Xml.XmlNode newNode = xmldocUrzDocelowy.ImportNode(node, true);
                        rodzic.AppendChild(newNode);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Searches depth-first by reference identity: from startNode it recurses into the next
        /// sibling first and then into the first child, so together the sibling chains and first
        /// children reach every node at and below startNode's level. Once the target is found, the
        /// action runs and that branch stops descending. A null nodeToFind or startNode returns
        /// without calling the action.
        /// </summary>
        public static void FindNodeAndPerformActionOnIt(XmlNode nodeToFind, XmlNode startNode, Action<XmlNode> actionToPerform) {
            if (nodeToFind == null || startNode == null) {
                return;
            }
            if (startNode == nodeToFind) {
                actionToPerform(startNode);
                return;
            }
            if (startNode.NextSibling != null) {
                FindNodeAndPerformActionOnIt(nodeToFind, startNode.NextSibling, actionToPerform);
            }
            if (startNode.FirstChild != null) {
                FindNodeAndPerformActionOnIt(nodeToFind, startNode.FirstChild, actionToPerform);
            }
        }

        public static string XmlEscape(string unescaped) {
            XmlDocument doc = new XmlDocument();
            // Setting InnerText and reading back InnerXml escapes the markup characters. For
            // example, "a<b" becomes "a&lt;b".
            XmlNode node = doc.CreateElement("root");
            node.InnerText = unescaped;
            return node.InnerXml;
        }

        /// <summary>
        /// Parses the string as markup and returns its text, so "a&amp;lt;b" yields "a&lt;b". Input
        /// that is not well-formed XML makes the InnerXml setter throw XmlException.
        /// </summary>
        public static string XmlUnescape(string escaped) {
            XmlDocument doc = new XmlDocument();
            XmlNode node = doc.CreateElement("root");
            node.InnerXml = escaped;
            return node.InnerText;
        }

        /// <summary>
        /// Serializes the given XmlDocument to a string.
        /// </summary>
        public static String XmlToString(XmlDocument xmlDoc) {
            using (StringWriter sw = new StringWriter()) {
                using (XmlTextWriter tx = new XmlTextWriter(sw)) {
                    xmlDoc.WriteTo(tx);
                    string strXmlText = sw.ToString();
                    return strXmlText;
                }
            }
        }

        /// <summary>
        /// Deserializes the string into an XmlDocument object.
        /// </summary>
        public static XmlDocument StringToXml(String s) {
            XmlDocument doc = new XmlDocument();
            // With no resolver, LoadXml does not fetch external DTDs or entities that the text
            // refers to.
            doc.XmlResolver = null;
            doc.LoadXml(s);
            return doc;
        }

        /// <summary>
        /// Deserialize bytes to XmlDocument
        /// </summary>
        public static XmlDocument BytesToXml(byte[] bytes) {
            XmlDocument toRet = new XmlDocument();
            using (MemoryStream stream = new MemoryStream(bytes)) {
                // XmlReader.Create works out the text encoding from the bytes themselves, using a
                // byte-order mark or the XML declaration.
                using (var reader = XmlReader.Create(stream)) {
                    toRet.Load(reader);
                }
            }
            return toRet;
        }

        /// <summary>
        /// Serialize XmlDocument to byte array
        /// </summary>
        public static byte[] XmlToBytes(XmlDocument doc) {
            using (MemoryStream stream = new MemoryStream()) {
                // Save writes an XML declaration and uses the document's declared encoding. The
                // bytes are copied out with ToArray while the stream is still open.
                doc.Save(stream);
                return stream.ToArray();
            }
        }
    }

    public class XmlWilessDevicesMerger {
        /// <summary>
        /// The configuration is first turned into an XML document through the same serializer
        /// settings used for files, so both inputs to the merge use the same element layout and
        /// identifier tag.
        /// </summary>
        public XmlDocument Merge(XmlDocument xmlFromDevice, XmlFileConfiguration placeholder) {
            var xmlFromPlaceholder = XmlWiLessDevicesSerializer.SerializeToXml(placeholder);
            var mergedXml = DoMerge(xmlFromDevice, xmlFromPlaceholder, XmlWiLessDevicesSerializer.WellKnownUniqueIdentifier);
            return mergedXml;
        }

        private static XmlDocument DoMerge(XmlDocument xmlDocUrz, XmlDocument xmlDocAkt, string keyIdentifier) {
            // A new XmlMerger is built on each call with the key tag. It receives the device's
            // document first and the serialized configuration second.
            XmlMerger merger = new XmlMerger(keyIdentifier);
            return merger.Merge(xmlDocUrz, xmlDocAkt);
        }
    }

    public class XmlWiLessDevicesSerializer {
        /// <summary>
        /// Runs once before the type is first used and sets the identifier tag, fallback device
        /// type and namespace prefix that the encrypted and well-known helpers read.
        /// </summary>
        static XmlWiLessDevicesSerializer() {
            WellKnownUniqueIdentifier = "Sn";
            WellKnownType = typeof(Configurator.Devices.Wireless.WirelessDeviceInfoDetails.WirelessDeviceInfoClasses.UnknownDeviceInfo);
            WellKnownXmlQualifiedName = new XmlQualifiedName("VALNOTEC", "http://www.valnotec.example");
        }

        /// <summary>
        /// SerializeToPlainBytes reads this on every call. A bool defaults to false, so output is
        /// written without indentation unless this is set.
        /// </summary>
        public static bool IndentXml {
            get;
            set;
        }

        /// <summary>
        /// Serializuje konfigurację urządzeń do tablicy bajtów z włączonym szyfrowaniem.
        /// </summary>
        /// <param name="placeholder">Konfiguracja urządzeń</param>
        public static byte[] SerializeToEncryptedBytes(XmlFileConfiguration placeholder) {
            if (placeholder == null) {
                throw new ArgumentNullException("placeholder null");
            }
            if (placeholder.Devices == null) {
                throw new ArgumentNullException("placeholder.Devices null");
            }
            // Plain XML bytes are produced first and then encrypted; DeserializeFromEncryptedBytes
            // undoes the steps in reverse order.
            var plaintBytes = SerializeToPlainBytes(placeholder);
            var encryptedBytes = EncryptBytes(plaintBytes);
            return encryptedBytes;
        }

        public static XmlFileConfiguration DeserializeFromEncryptedBytes(byte[] bytes) {
            if (bytes == null) {
                throw new ArgumentNullException("bytes null");
            }
            var decryptedBytes = DecryptBytes(bytes);
            // After decryption, devices are read with the default identifier tag and fallback
            // type, so entries that XmlSerializer would drop are kept as the fallback type.
            return DeserializeWithUnknownDevicesFromBytes(decryptedBytes, WellKnownUniqueIdentifier, WellKnownType);
        }

        /// <summary>
        /// Unikasz jawnego podawania WellKnownUniqueIdentifier oraz WellKnownType:
        /// Tylko używaj w połączeniu z funkcją 'SerializeToXml'
        /// Nie używaj z funkcją 'SerializeToEncryptedBytes'!
        /// </summary>
        protected internal static XmlFileConfiguration DeserializeWithUnknownDevicesFromXmlWithWellKnownEntities(XmlDocument doc) {
            var toRet = DeserializeWithUnknownDevicesFromXml(doc, WellKnownUniqueIdentifier, WellKnownType);
            return toRet;
        }

        /// <summary>
        /// Serializuje konfigurację urządzeń do tablicy bajtów bez szyfrowania.
        /// </summary>
        /// <param name="placeholder">Konfiguracja urządzeń</param>
        protected internal static byte[] SerializeToPlainBytes(XmlFileConfiguration placeholder) {
            byte[] filecontents = null;
            using (var memoryStream = new MemoryStream()) {
                // The writer must be disposed, which the inner using does, before ToArray so that
                // its buffered output reaches the stream. CheckCharacters makes writing throw on
                // characters that XML does not allow.
                using (var xmlWriter = XmlWriter.Create(memoryStream, new XmlWriterSettings() { Indent = IndentXml, CheckCharacters = true, Encoding = UTF8Encoding.UTF8 })) {
                    var xSer = new XmlSerializer(typeof(XmlFileConfiguration));
                    // Passing an explicit namespace list makes XmlSerializer declare only this
                    // prefix on the root instead of its default xsi and xsd declarations.
                    var ns = new XmlSerializerNamespaces(new XmlQualifiedName[] { WellKnownXmlQualifiedName });
                    xSer.Serialize(xmlWriter, placeholder, ns);
                }
                filecontents = memoryStream.ToArray();
            }
            return filecontents;
        }

        protected internal static string WellKnownUniqueIdentifier {
            get;
            set;
        }

        protected internal static Type WellKnownType {
            get;
            set;
        }

        protected internal static XmlQualifiedName WellKnownXmlQualifiedName {
            get;
            set;
        }

        protected internal static XmlFileConfiguration DeserializeWithUnknownDevicesFromBytes(byte[] bytes, string identifierTag, Type unknownDeviceType) {
            XmlDocument xmlDoc = DeserializeFromBytesToXml(bytes);
            var placeholder = DeserializeWithUnknownDevicesFromXml(xmlDoc, identifierTag, unknownDeviceType);
            return placeholder;
        }

        protected internal static XmlFileConfiguration DeserializeWithUnknownDevicesFromXml(XmlDocument doc, string identifierTag, Type unknownDeviceType) {
            // Works on a clone so that the caller's document is left unchanged by the element
            // replacements below.
            var xmlDoc = (XmlDocument) doc.Clone();
            string unknownDeviceTypeName = unknownDeviceType.Name;
            
            // A first pass keeps only what XmlSerializer recognises. Serializing that result again
            // gives the set of keys that survive a round trip.
            XmlFileConfiguration placeholder = DeserializeFromXml(xmlDoc);

            XmlNodeList ids = xmlDoc.GetElementsByTagName(identifierTag);
            var xmlKnown = SerializeToXml(placeholder);
            XmlNodeList knonwIds = xmlKnown.GetElementsByTagName(identifierTag);

            // Each key in the input that is missing from the round-tripped keys marks a device
            // element that the serializer dropped. That element is replaced by one named after the
            // fallback type, holding the same inner XML. For example, with Sn keys 1, 2 and 3,
            // where the element holding 2 is ignored by the serializer, only 1 and 3 come back, so
            // the element for 2 is renamed.
            for (int i = 0, limit = ids.Count; i < limit; i++) {
                bool found = false;
                foreach (XmlNode id in knonwIds) {
                    if (ids[i].FirstChild.Value == id.FirstChild.Value) {
                        found = true;
                        break;
                    }
                }
                if (!found) {
                    // The replacement has no namespace and copies only the inner XML, so the old
                    // element's attributes are not carried over.
                    var unknownDeviceNode = xmlDoc.CreateNode(XmlNodeType.Element, unknownDeviceTypeName, string.Empty);
                    unknownDeviceNode.InnerXml = ids[i].ParentNode.InnerXml;
                    ids[i].ParentNode.ParentNode.ReplaceChild(unknownDeviceNode, ids[i].ParentNode);
                    // The replacement holds a copy of the key element in the same place, so the
                    // refreshed list has the same count and index i still refers to this device's
                    // key.
                    ids = xmlDoc.GetElementsByTagName(identifierTag);
                }
            }
            // Deserializing the edited document a second time now brings in the fallback elements
            // too.
            return DeserializeFromXml(xmlDoc);
        }

        protected internal static XmlDocument DeserializeFromBytesToXml(byte[] bytes) {
            var toRet = XmlToolkit.BytesToXml(bytes);
            return toRet;
        }

        protected internal static XmlDocument SerializeToXml(XmlFileConfiguration placeholder) {
            var bytes = SerializeToPlainBytes(placeholder);
            return XmlToolkit.BytesToXml(bytes);
        }

        protected internal static XmlFileConfiguration DeserializeFromBytes(byte[] bytes) {
            var doc = DeserializeFromBytesToXml(bytes);
            var placeholder = DeserializeFromXml(doc);
            return placeholder;
        }

        protected internal static XmlFileConfiguration DeserializeFromXml(XmlDocument doc) {
            // The document is turned into its string form and read back through a StringReader for
            // XmlSerializer.
            var xmlString = XmlToolkit.XmlToString(doc);
            var bSer = new XmlSerializer(typeof(XmlFileConfiguration));
            XmlFileConfiguration placeholder = null;
            using (var reader = new StringReader(xmlString)) {
                placeholder = (XmlFileConfiguration)bSer.Deserialize(reader);
            }
            return placeholder;
        }

        /// <summary>
        /// Both crypto helpers pass straight through to the encryption engine. In this class, the
        /// only caller of each is its encrypted serialize or deserialize method.
        /// </summary>
        protected internal static byte[] DecryptBytes(byte[] encryptedBytes) {
            return ValnotecFileConfigurationAesEncryptionEngine.Decrypt(encryptedBytes);
        }

        protected internal static byte[] EncryptBytes(byte[] plainBytes) {
            return ValnotecFileConfigurationAesEncryptionEngine.Encrypt(plainBytes);
        }
    }
}
