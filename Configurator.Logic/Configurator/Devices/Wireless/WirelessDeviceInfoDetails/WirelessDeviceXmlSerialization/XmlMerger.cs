/*
 * Merges two versions of a configuration document item by item inside one container element,
 * matching items by the text of an identity child element. Merge converts both documents to
 * XDocument, runs MergeXml and converts the result back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using Configurator.Devices.Wireless.WirelessDeviceInfoDetails.WirelessDeviceInfoClasses;

namespace Configurator.Devices.Wireless.WirelessDeviceInfoDetails.WirelessDeviceXmlSerialization
{
    public class XmlMerger
    {
        private readonly   string                    identityKey;

        public XmlMerger(string identityKey)
        {
            this.identityKey = identityKey;
        }

        /// <summary>
        /// xmlDocUrz is passed as the original and xmlDocAkt as the modified document, even though
        /// the local variable names suggest the reverse.
        /// </summary>
        public XmlDocument Merge(XmlDocument xmlDocUrz, XmlDocument xmlDocAkt)
        {
            XDocument resultXDocument = XmlToolkit.GetXDocument(xmlDocUrz);
            XDocument urzXDocument    = XmlToolkit.GetXDocument(xmlDocAkt);
            
            return XmlToolkit.GetXmlDocument(MergeXml(resultXDocument, urzXDocument, identityKey, "WirelessDevices", "unknown"));
        }

        /// <summary>
        /// Outside the container the result keeps the modified document; inside it the result keeps
        /// the original's order. Original items absent from modified are dropped, matched ones are
        /// replaced in place, and new ones are appended. For example, by identity value, original
        /// 1,2,3 and modified 2',4 give 2',4. Every item needs the identity child, or
        /// Element(identityKey).Value throws.
        /// </summary>
        internal static XDocument MergeXml(XDocument original, XDocument modified, string identityKey, string containerName, string unknownElementPartName)
        {
            var        resultXDoc       = new XDocument(modified);
            var        urzXDoc          = new XDocument(original);
            var        deviceArrayUrz   = urzXDoc.Root.Elements(containerName).Nodes();
            var        deviceArrayAkt   = resultXDoc.Root.Elements(containerName).Elements();
            // Except also collapses original items that share an identity value into one.
            var        removedItems     = deviceArrayUrz.OfType<XElement>().Except
                                          (  deviceArrayAkt, 
                                             new XContainerIdentityKeyEqualityComparer(identityKey)
                                          );
            // Uses Nodes rather than Elements, so comments in the original container survive; this
            // Except compares by reference.
            var        deviceArrayResult= deviceArrayUrz.Except(removedItems).ToList();

            var        modifiedItems    = deviceArrayResult.OfType<XElement>().ToArray();
            string     unknownComparer  = string.IsNullOrEmpty(unknownElementPartName) ? unknownElementPartName : unknownElementPartName.ToLowerInvariant();
            
            foreach (var modItem  in deviceArrayAkt)
            {
                var origItem     = modifiedItems.FirstOrDefault(orig => orig.Element(identityKey).Value == modItem.Element(identityKey).Value);

                if (origItem != null)
                {
                    // A case-insensitive match takes the original's element name:
                    // UnknownDeviceInfo checked against "unknown" is renamed, so a device written
                    // as unknown keeps its specific element name.
                    if (!string.IsNullOrEmpty(unknownElementPartName) && modItem.Name.LocalName.ToLowerInvariant().Contains(unknownComparer))
                        modItem.Name = origItem.Name;

                    var          pos = deviceArrayResult.IndexOf(origItem);
                    deviceArrayResult[pos] = modItem;
                }
                else
                    deviceArrayResult.Add(modItem);
            }

            // The container is copied and emptied while keeping its attributes. Add then copies
            // any node that still has a parent.
            var     result = resultXDoc.Root.Element(containerName);
            result  = new XElement(result);
            result.DescendantNodes().Remove();
            resultXDoc.Root.Element(containerName).ReplaceWith(result);
            resultXDoc.Root.Element(containerName).Add(deviceArrayResult);

            return resultXDoc;
        }

        /// <summary>
        /// Equals and GetHashCode both use the identity child's text, which keeps Except's hashing
        /// consistent with its equality test.
        /// </summary>
        private class XContainerIdentityKeyEqualityComparer : IEqualityComparer<XContainer>
        {
            private readonly    string      identityKey;

            public XContainerIdentityKeyEqualityComparer(string identityKey)
            { 
                this.identityKey = identityKey;
            }

            public bool Equals(XContainer x, XContainer y)
            {
                if (ReferenceEquals(x, y)) return true;
                if (x == null || y == null) return false;
                  
                return x.Element(identityKey).Value == y.Element(identityKey).Value;
            }

            public int GetHashCode(XContainer obj)
            {
                if (obj == null) return 0;
                
                return obj.Element(identityKey).Value.GetHashCode();
            }
        }
    }
}
