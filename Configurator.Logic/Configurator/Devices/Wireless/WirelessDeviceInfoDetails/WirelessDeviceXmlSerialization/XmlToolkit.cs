/*
 * Converts XML between strings, byte arrays, XmlDocument and XDocument, and escapes or unescapes
 * text used as element content.
 */
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Linq;

namespace Configurator.Devices.Wireless.WirelessDeviceInfoDetails.WirelessDeviceXmlSerialization
{
    public static class   XmlToolkit
    {
        /// <summary>
        /// Setting InnerText and then reading InnerXml escapes markup characters, so "a&lt;b&amp;c"
        /// becomes "a&amp;lt;b&amp;amp;c".
        /// </summary>
        public static string  XmlEscape(string unescaped)
        {
             XmlDocument  doc  = new XmlDocument();
             XmlElement   node = doc.CreateElement("root");
             node.InnerText    = unescaped;

             return node.InnerXml;
        }

        /// <summary>
        /// The input is parsed as element content, so it must be well-formed or an XmlException is
        /// thrown. Any tags inside it are dropped from the returned text.
        /// </summary>
        public static string  XmlUnescape(string escaped)
        {
            XmlDocument doc  = new XmlDocument();
            XmlElement  node = doc.CreateElement("root");
            node.InnerXml    = escaped;

            return node.InnerText;
        }

        /// <summary>
        /// The text is read before the writers are disposed, and no indentation is added.
        /// </summary>
        public static string        XmlToString(XmlDocument xmlDoc)
        {
            var  resultString = (string)null;
            using (var strWriter  = new StringWriter())
            using (var xmlWriter  = new XmlTextWriter(strWriter) )
            {
                xmlDoc.WriteTo(xmlWriter);
                resultString = strWriter.ToString();
            }
            return resultString;
        }

        public static XmlDocument   StringToXml(string s)
        {
            var xml_DO = new XmlDocument();
            // With no resolver, external resources that the document refers to are not fetched.
            xml_DO.XmlResolver = null;
            xml_DO.LoadXml(s);

            return xml_DO;
        }

        public static XmlDocument   BytesToXml(byte[] bytes)
        {
            var doc = new XmlDocument();
            // XmlReader.Create with default settings rejects DTDs and detects the encoding from
            // the bytes.
            using(var       s = new MemoryStream(bytes))
            using(var       r = XmlReader.Create(s))
                doc.Load(r);

            return doc;
        }

        public static byte[]       XmlToBytes(XmlDocument doc)
        {
            using(var s = new MemoryStream())
            {
                // Save writes in the encoding named by the document's declaration, or in UTF-8
                // when there is no declaration.
                doc.Save(s);
                return s.ToArray();
            }
        }

        public static XDocument GetXDocument(XmlDocument document)
        {
             var xDocument = new XDocument();
             using (XmlWriter xmlWriter = xDocument.CreateWriter())
                document.WriteTo(xmlWriter);

             // The declaration is copied explicitly so that the XDocument carries it. An empty
             // standalone value becomes null so that it is left out.
             var xmlDeclaration = document.ChildNodes.OfType<XmlDeclaration>().FirstOrDefault();
             if (xmlDeclaration != null)
             {
                 xDocument.Declaration = new XDeclaration(xmlDeclaration.Version, xmlDeclaration.Encoding, xmlDeclaration.Standalone == string.Empty ? null : xmlDeclaration.Standalone);
             }

             return xDocument;
        }

        public static XmlDocument GetXmlDocument(XDocument document)
        {
            using (XmlReader xmlReader = document.CreateReader())
            {
                var xmlDocument = new XmlDocument();
                xmlDocument.Load(xmlReader);
                // In the reverse direction, the declaration is likewise copied explicitly and
                // inserted as the first node.
                if (document.Declaration != null)
                {
                    var xmlDeclaration = xmlDocument.CreateXmlDeclaration(document.Declaration.Version,  document.Declaration.Encoding, document.Declaration.Standalone);
                    xmlDocument.InsertBefore(xmlDeclaration, xmlDocument.FirstChild);
                }
                return xmlDocument;
            }
        }
    }
}
