/*
 * Reads an XML stream node by node and rebuilds it as a tree of element objects, handing each
 * element to subscribed handlers as it opens and closes. SaxTaldera keeps a stack whose top is the
 * element currently open. A start tag creates a child of the top and pushes it; an end tag or
 * self-closing tag raises the end event and pops it. The first element reuses one root object,
 * which also records the declaration's version and encoding. Handlers receive a writer on the same
 * stream, and the reader and writer are closed when parsing ends.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace ProgramatorLX
{
    public class MyXMLElement
    {
        /// <summary>
        /// The ampersand is replaced first so the &amp; in the numeric references added afterwards
        /// is not escaped again; for example, a&lt;b&amp;c becomes a&amp;#60;b&amp;#38;c.
        /// </summary>
        protected virtual String transcode(String s)
        {
            return s.Replace("&", "&#38;").Replace("\"", "&#34;").Replace("<", "&#60;").Replace(">", "&#62;");
        }

        /// <summary>
        /// Reading "xsi:type" gives "xsi_type", and writing turns every underscore back into a
        /// colon.
        /// </summary>
        protected string transcodeAttributeName(string n, bool fromXML)
        {
            return fromXML ? n.Replace(":", "_") : n.Replace("_", ":");
        }

        /// <summary>
        /// Parent element; it is null for the root and for a detached element.
        /// </summary>
        private MyXMLElement _owner;
        private System.IO.StreamWriter _streamWriter;
        private String _text;
        /// <summary>
        /// Child elements, created on the first addElement call, so an element with no children has
        /// null here.
        /// </summary>
        private System.Collections.ArrayList _elements;
        private String _strElementName = "";

        private System.Collections.Hashtable _namespaces = new System.Collections.Hashtable();
        private System.Collections.Hashtable _namespacelocations = new System.Collections.Hashtable();
        private System.Collections.Hashtable _argument = new System.Collections.Hashtable();

        private String _version;
        private String _encoding;


        public MyXMLElement(System.IO.StreamWriter writer)
        {
            // Defaults used when the document has no declaration; Parse overwrites them from the
            // declaration's attributes.
            this._encoding = (new System.Text.UTF8Encoding()).HeaderName;
            this._version = "1.0";

            this._streamWriter = writer;
        }

        public void SetAttribute(String strName, String strValue)
        {
            // Hashtable.Add throws ArgumentException if the name is already present, so each
            // attribute can be set only once per element.
            this._argument.Add(strName, strValue);
        }

        public String GetAttribute(String strName)
        {
            if (this._argument.ContainsKey(strName))
                return (String)this._argument[strName];
            else
                return null;
        }

        public void SetName(String strName)
        {
            this._strElementName = strName;
        }

        public String GetName()
        {
            return this._strElementName;
        }

        public MyXMLElement GetOwner()
        {
            return this._owner;
        }

        /// <summary>
        /// Detaches the element from the current owner's children before attaching it to the new
        /// owner, so it sits in at most one child list. Passing null only detaches it.
        /// </summary>
        public void SetOwner(MyXMLElement owner)
        {
            if (_owner != null)
                _owner.removeElement(this);
            this._owner = owner;
            if (_owner != null)
                _owner.addElement(this); 
        }

        private void addElement(MyXMLElement myXMLElement)
        {
            if (this._elements == null)
                this._elements = new System.Collections.ArrayList();
            this._elements.Add(myXMLElement);
        }
        private void removeElement(MyXMLElement myXMLElement)
        {
            if (this._elements != null)
                this._elements.Remove(myXMLElement) ;
        }

        public void onElementBegin()
        {
        }

        public void onElementEnd(MyXMLElement owner)
        {
        }

        public void SetText(String txt)
        {
            // Replaces any earlier text, so an element whose text is split by child elements keeps
            // only the last run.
            this._text = txt;
        }

        public String GetText()
        {
            return this._text;
        }

        internal void SetVersion(String v){

            this._version = v;
        }

        internal String GetVersion(){

            return this._version;
        }

        internal void SetEncoding(String en){
            this._encoding = en;
        }

        internal String GetEncoding(){
            return this._encoding;
        }
    }

    /// <summary>
    /// Both events are raised directly, so a handler must be subscribed to each before Parse is
    /// called.
    /// </summary>
    public class SaxTaldera
    {
        public delegate void OnElementBegin(MyXMLElement element);
        public delegate void OnElementEnd(MyXMLElement element, System.IO.StreamWriter writer);

        public event OnElementBegin EventOnElementBegin;
        public event OnElementEnd EventOnElementEnd;


        /// <summary>
        /// Open elements, innermost on top; the stack is empty between parses.
        /// </summary>
        private System.Collections.Stack _elementStack = new System.Collections.Stack();
        private MyXMLElement _rootElement;
        private System.Xml.XmlReader _xmlreader;
        private System.IO.StreamWriter _writer;

        /// <summary>
        /// XmlResolver is null, so external DTDs and entities are not fetched. The writer wraps the
        /// same stream the reader reads from when that stream is writable.
        /// </summary>
        public SaxTaldera(System.IO.Stream src)
        {
            System.Xml.XmlTextReader textReader = new System.Xml.XmlTextReader(src);
            textReader.XmlResolver = null;
            this._xmlreader = textReader;
            this._writer = src.CanWrite ? new System.IO.StreamWriter(src) : new System.IO.StreamWriter(System.IO.Stream.Null);
            this._rootElement = new MyXMLElement(_writer);
            this._rootElement.SetName("xml_cs");
        }

        /// <summary>
        /// The root element is pushed on an XML declaration, or at the first element when the
        /// document has no declaration.
        /// </summary>
        public void Parse(){
            // Parse refuses to run while elements from an earlier run are still on the stack.
            if (this._elementStack.Count != 0){
                throw new System.InvalidOperationException("element stack is not empty");
            }

            // Stays true until the first element is met.
            bool rootElementFound = true;
            while (this._xmlreader.Read())
            {
                switch (this._xmlreader.NodeType)
                {
                    case System.Xml.XmlNodeType.Element:
                        // RootElement
                        MyXMLElement xmlElement;
                        // The first element reuses the root object, pushing it if no declaration
                        // already put it on the stack, and renames it.
                        if (rootElementFound)
                        {
                            rootElementFound = false;
                            // For example, with "<?xml version='1.0'?><a><b/></a>", the
                            // declaration pushes the root and <a> renames it to "a". Then <b/> is
                            // pushed as its child and popped at once, and </a> pops the root,
                            // leaving the stack empty.
                            if (this._elementStack.Count == 0)
                                this._elementStack.Push(this._rootElement);
                            this._rootElement.SetName(this._xmlreader.Name);
                        }
                        // weiteres Element mit owner anlegen
                        else
                        {
                            xmlElement = (MyXMLElement)this._elementStack.Peek();
                            if (xmlElement != null){
                                MyXMLElement myXMLElement = new MyXMLElement(_writer);
                                myXMLElement.SetName(this._xmlreader.Name);

                                myXMLElement.SetOwner(xmlElement);
                                this._elementStack.Push(myXMLElement);
                            }
                        }

                        // The top of the stack is now the element just opened, either the root or
                        // the new child.
                        xmlElement = (MyXMLElement)(this._elementStack.Peek());
                        int iAttributes = this._xmlreader.AttributeCount;
                        for (int i = 0; i < iAttributes; i++)
                        {
                            this._xmlreader.MoveToAttribute(i);
                            xmlElement.SetAttribute(this._xmlreader.Name, this._xmlreader.Value);
                        }
                        // Moves back from the last attribute to the element node so IsEmptyElement
                        // below refers to the element itself.
                        this._xmlreader.MoveToElement();

                        xmlElement.onElementBegin();
                        this.EventOnElementBegin(xmlElement);

                        if(this._xmlreader.IsEmptyElement){
                            xmlElement.onElementEnd(xmlElement.GetOwner());
                            this.EventOnElementEnd(xmlElement, this._writer);
                            // leeres Element hat kein EndElement, deshalb muss
                            // das aktuelle wieder aus dem Stack entfernt werden 
                            this._elementStack.Pop();
                        }
                        break;
                    case System.Xml.XmlNodeType.EndElement:
                        {
                            // The top is the element this end tag closes, since every start tag
                            // pushed one. Handlers see it with its children and text already set.
                            MyXMLElement elem = (MyXMLElement)this._elementStack.Peek();
                            elem.onElementEnd(elem.GetOwner());
                            this.EventOnElementEnd(elem, this._writer);
                            this._elementStack.Pop();
                            break;
                        }
                    case System.Xml.XmlNodeType.Text:
                        ((MyXMLElement)(this._elementStack.Peek())).SetText(this._xmlreader.Value);
                        break;
                    // Whitespace between elements is dropped and never becomes element text.
                    case System.Xml.XmlNodeType.Whitespace:
                        break;
                    case System.Xml.XmlNodeType.SignificantWhitespace:
                        break;
                    case System.Xml.XmlNodeType.Attribute:
                        ((MyXMLElement)(this._elementStack.Peek())).SetAttribute(this._xmlreader.Name, this._xmlreader.Value);
                        break;
                    case System.Xml.XmlNodeType.EndEntity:
                        break;
                    case System.Xml.XmlNodeType.XmlDeclaration:
                        // SAX: startDocument
                        if (this._rootElement == null){
                            throw new System.InvalidOperationException("no root element '" + this._xmlreader.Name + " ' is given");
                        }
                        // The root is pushed here so the first Element case finds a non-empty
                        // stack and does not push it a second time.
                        this._elementStack.Push(this._rootElement);

                        // xml-declaration
                        int iAttributes2 = this._xmlreader.AttributeCount;
                        for (int i = 0; i < iAttributes2; i++)
                        {
                            this._xmlreader.MoveToAttribute(i);
                            String attName = this._xmlreader.Name;
                            switch (attName)
                            {
                                // version
                                case "version":
                                    this._rootElement.SetVersion(this._xmlreader.Value);
                                    break;
                                // encoding
                                case "encoding":
                                    this._rootElement.SetEncoding(this._xmlreader.Value);
                                    break;
                            }
                        }
                        this._xmlreader.MoveToElement();

                        break;
                }
            }
            // Closing the writer and reader also closes the shared stream. The same instance cannot parse
            // again, because the reader is set to null.
            this._writer.Close();
            this._xmlreader.Close();
            this._writer = null;
            this._xmlreader = null;
        }

        /// <summary>
        /// Drops the reader and the writer without closing them, which leaves the underlying stream
        /// open for the caller.
        /// </summary>
        internal void CloseSteram()
        {
            this._xmlreader = null;
            this._writer = null;
        }
    }
}
