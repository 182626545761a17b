/*
 * Holds one node of a parsed XML tree: its name, attribute table, text, declaration version and
 * encoding, and links to its parent and children. The parent and child links stay consistent
 * because children are added and removed only through SetOwner, which edits the owner's private
 * child list. Helpers escape text for XML output and swap colons and underscores in attribute
 * names.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Windows.Forms;
using Domain;

namespace Configurator
{
    public class MyXMLElement
    {

        private MyXMLElement _owner;
        private ArrayList _elements;
        private String _strElementName = "";
        private Hashtable _argument = new Hashtable();
        private StreamWriter _streamWriter;
        private String _text;
        private String _version ;
        private String _encoding;
        private Hashtable _namespacelocations = new Hashtable();
        private Hashtable _namespaces = new Hashtable();

        /// <summary>
        /// Version and encoding start as "1.0" and the UTF-8 header name; for the root element the
        /// parser overwrites them from the XML declaration.
        /// </summary>
        public MyXMLElement(StreamWriter writer)
        {
            _encoding = (new UTF8Encoding()).HeaderName;
            _version = "1.0";
            _streamWriter = writer;
        }
        public void SetAttribute(String strName, String strValue)
        {
            // Hashtable.Add throws ArgumentException on a name already present, so each attribute
            // name can be set once per element.
            _argument.Add(strName, strValue);
        }

        public String GetAttribute(String strName)
        {
            // Returns null both when the name is absent and when the stored value is not a String.
            if (_argument.ContainsKey(strName))
                return _argument[strName] as String;
            return null;
        }

        public void SetName(String strName)
        {
            this._strElementName = strName;
        }

        public String GetName()
        {
            return _strElementName;
        }


        public MyXMLElement GetOwner()
        {
            return _owner;
        }

        public void SetOwner(MyXMLElement owner)
        {
            // Detaching before attaching keeps the element in at most one child list. Passing null
            // only detaches, and passing the current owner moves the element to the end of that
            // list.
            if (_owner != null)
                _owner.removeElement(this);
            _owner = owner;
            if (_owner != null)
                _owner.addElement(this);
        }

        private void addElement(MyXMLElement myXMLElement)
        {
            if (_elements == null)
                _elements = new ArrayList();
            _elements.Add(myXMLElement);
        }
        private void removeElement(MyXMLElement myXMLElement)
        {
            if (_elements != null)
                _elements.Remove(myXMLElement);
        }

        protected virtual String transcode(String s)
        {
            // The ampersand is replaced first; if it were replaced later, it would re-escape the
            // ampersands that the other replacements introduce.
            return s.Replace("&", "&#38;")
                .Replace("\"", "&#34;")
                .Replace("<", "&#60;")
                .Replace(">", "&#62;");
        }

        protected String transcodeAttributeName(String n, Boolean fromXML)
        {
            // For example, "xsi:type" becomes "xsi_type" when fromXML is true. The reverse turns
            // every underscore into a colon, including underscores that were in the original name.
            if (fromXML)
                return n.Replace(":", "_");
            return n.Replace("_", ":");
        }



        public void onElementBegin() 
        {
        }
        public void onElementEnd(MyXMLElement owner) 
        {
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
           _version =  v;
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
