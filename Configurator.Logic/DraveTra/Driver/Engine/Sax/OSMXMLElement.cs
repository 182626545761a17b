/*
 * Holds one parsed XML element for the SAX parser: its name, attributes stored already decoded,
 * optional text, a link to its parent with the parent's child list kept in step, and the
 * declaration's version and encoding. The static transcode and transcodeFromXML pair escape and
 * unescape the four characters the driver writes as numeric entities.
 */
using System;
using System.Collections;
using System.Text;
using System.IO;

namespace DraveTra.Driver.Engine.Sax
{
    internal class OSMXMLElement
    {
        private String _strElementName = "";
        /// <summary>
        /// Hashtable keys enumerate in no defined order, so GetAttributeNames does not follow
        /// document order.
        /// </summary>
        private Hashtable _argument = new Hashtable();
        private OSMXMLElement _owner = null;
        private ArrayList _elements = null;
        private StreamWriter _streamWriter = null;
        private String _text = null;
        private String _version = null;
        private String _encoding = null;

        public OSMXMLElement(StreamWriter writer)
        {
            // Defaults to the UTF-8 header name and version 1.0 until the parser sets them.
            _encoding = new UTF8Encoding().HeaderName;
            _version = "1.0";
            _streamWriter = writer;
        }

        public void SetAttribute(string strName, string strValue)
        {
            // Values are decoded on the way in; Hashtable.Add throws ArgumentException if the same
            // name is set twice.
            _argument.Add(strName, transcodeFromXML(strValue));
        }

        public string GetAttribute(string strName)
        {
            if (_argument.ContainsKey(strName))
                return (string)_argument[strName];
            return null;
        }

        public int GetAttributeCount()
        {
            return _argument.Count;
        }

        public ICollection GetAttributeNames()
        {
            return _argument.Keys;
        }

        public void SetName(string strName)
        {
            _strElementName = strName;
        }

        public String GetName()
        {
            return _strElementName;
        }

        public OSMXMLElement GetOwner()
        {
            return _owner;
        }

        public void SetOwner(OSMXMLElement owner)
        {
            // Detaching from the old owner first keeps the element in at most one child list; a
            // null owner only detaches.
            if (_owner != null)
                _owner.removeElement(this);
            _owner = owner;
            if (_owner != null)
                _owner.addElement(this);
        }

        private void addElement(OSMXMLElement myXMLElement)
        {
            // The child list is created on the first add, so an element with no children keeps it
            // null.
            if (_elements == null)
                _elements = new ArrayList();
            _elements.Add(myXMLElement);
        }

        private void removeElement(OSMXMLElement myXMLElement)
        {
            if (_elements != null)
                _elements.Remove(myXMLElement);
        }

        public static String transcode(String s)
        {
            // & is escaped first so the entities added by the later replacements are not escaped
            // again. For example a<b&c becomes a&#60;b&#38;c.
            return s.Replace("&", "&#38;").Replace("\"", "&#34;").Replace("<", "&#60;").Replace(">", "&#62;");
        }

        public static String transcodeFromXML(String s)
        {
            // &#38; is decoded last, so &#38;#60; becomes the literal &#60; and not <. Only these
            // four numeric forms are decoded; named entities are left as they are.
            return s.Replace("&#34;", "\"").Replace("&#60;", "<").Replace("&#62;", ">").Replace("&#38;", "&");
        }

        protected String transcodeAttributeName(String n, Boolean fromXML)
        {
            if (fromXML)
            {
                // The two directions are not inverses for names that already contain '_': a_b sent
                // back out becomes a:b.
                return n.Replace(":", "_");
            }
            else
            {
                return n.Replace("_", ":");
            }
        }

        public void onElementBegin()
        {
        }

        public Boolean onElementEnd(OSMXMLElement owner)
        {
            // Hook with no work: it returns true and does not use owner.
            return true;
        }


        public void SetText(String txt)
        {
            _text = txt;
        }

        public String GetText()
        {
            return _text;
        }

        internal void SetVersion(string v)
        {
            _version = v;
        }

        internal string GetVersion()
        {
            return _version;
        }

        internal void SetEncoding(string en)
        {
            _encoding = en;
        }

        internal string GetEncoding()
        {
            return _encoding;
        }
    }
}
