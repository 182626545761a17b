/*
 * Streams an XML document through an XmlReader and builds a tree of MyXMLElement nodes, using a
 * stack whose top is always the element currently open. The XML declaration pushes the root, and
 * the first start tag names that root. Each later start tag becomes a child of the stack top and
 * is pushed; end tags pop. Each element raises EventOnElementBegin when opened and
 * EventOnElementEnd, with the shared writer, when closed. Both events need subscribers before
 * Parse runs.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using System.IO;

namespace Configurator
{
    public class SaxTaldera
    {
        public event OnElementBegin EventOnElementBegin;
        public event OnElementEnd EventOnElementEnd;

        private MyXMLElement _rootElement;
        private XmlReader _xmlreader;
        private Stack _elementStack = new Stack();
        private StreamWriter _writer;

        public SaxTaldera(Stream src)
        {
            // With no resolver, external DTDs and entities are not fetched while reading.
            _xmlreader = new XmlTextReader(src) { XmlResolver = null };
            // The writer wraps the same stream the reader consumes and is handed to every element
            // and every end event.
            _writer =  new StreamWriter(src);
     
            this._rootElement = new MyXMLElement(_writer);
            // This initial name is replaced by the first element's name during Parse.
            _rootElement.SetName("xml_cs");
        }

        public void Parse()
        {
            // Parse starts from an empty stack. The input must begin with an XML declaration,
            // because only that node pushes the root; without it, Peek on the empty stack throws.
            if (_elementStack.Count != 0)
                throw new InvalidOperationException("element stack is not empty");
            Boolean first = true;
            while (_xmlreader.Read())
            {

                XmlNodeType type = _xmlreader.NodeType;

                switch (type)
                {
                    case XmlNodeType.Attribute:
                       
                        ((MyXMLElement)_elementStack.Peek()).SetAttribute(_xmlreader.Name, _xmlreader.Value);
                        break;
                    case XmlNodeType.Element:

                      

                        // The first start tag reuses the already-pushed root instead of creating a
                        // new node, so the document element and the declaration share one object.
                        if (first)
                        {
                            first = false;
                            _rootElement.SetName(_xmlreader.Name);
                        }
                        else
                        {
                            MyXMLElement owner = (MyXMLElement)_elementStack.Peek();
                            if (owner != null)
                            {
                                MyXMLElement e = new MyXMLElement(_writer);
                                e.SetName(_xmlreader.Name);
                                e.SetOwner(owner);
                                _elementStack.Push(e);     
                            }
                        }

                        MyXMLElement element = (MyXMLElement)_elementStack.Peek();

                        /* for lecture 2 */
                        for (int i = 0, n = _xmlreader.AttributeCount; i < n; i++)
                        {
                            _xmlreader.MoveToAttribute(i);
                            element.SetAttribute(_xmlreader.Name, _xmlreader.Value);
                        }
                        // This returns the reader from the last attribute to the element node, so
                        // IsEmptyElement below describes the element itself.
                        _xmlreader.MoveToElement();

                        element.onElementBegin();
                        EventOnElementBegin(element);

                        // A self-closing tag such as <a/> yields no EndElement node. It is
                        // therefore ended and popped here, straight after its begin event.
                        if (_xmlreader.IsEmptyElement)
                        {
                            element.onElementEnd(element.GetOwner());
                            EventOnElementEnd(element, _writer);
                            _elementStack.Pop();
                        }
                        break;
                    case XmlNodeType.EndElement:
                        MyXMLElement closeElement = (MyXMLElement)_elementStack.Peek();
                        closeElement.onElementEnd(closeElement.GetOwner());
                        EventOnElementEnd(closeElement, _writer);
                        _elementStack.Pop();
                        break;
                    case XmlNodeType.Text:
                        ((MyXMLElement)_elementStack.Peek()).SetText(_xmlreader.Value);
                        break;
                    case XmlNodeType.XmlDeclaration:
                        if (_rootElement == null)
                            throw new InvalidOperationException("no root element '" + _xmlreader.Name + " ' is given");
                        _elementStack.Push(_rootElement);
                        /* only for lecture 1 */
                        for (int i = 0, n = _xmlreader.AttributeCount; i < n; i++)
                        {
                            _xmlreader.MoveToAttribute(i);
                            // Only version and encoding are copied onto the root; other
                            // declaration attributes, such as standalone, are ignored.
                            switch (_xmlreader.Name)
                            {
                                case "version" :
                                    _rootElement.SetVersion(_xmlreader.Value);
                                    break;
                                case "encoding":
                                    _rootElement.SetEncoding(_xmlreader.Value);
                                    break;
                            }
                        }

                        _xmlreader.MoveToElement();
                        break;
                    case XmlNodeType.Whitespace:

                        break;
                    case XmlNodeType.SignificantWhitespace:

                        break;
                    case XmlNodeType.EndEntity:

                        break;
                }
            }

            // Reader and writer are closed and cleared after the loop, so each instance can run
            // Parse only once.
            _writer.Close();
            _xmlreader.Close();
            _writer = null;
            _xmlreader = null;
        }

        public delegate void OnElementBegin(MyXMLElement element);

        public delegate void OnElementEnd(MyXMLElement element, StreamWriter writer);

        public void CloseSteram()
        {
            this._xmlreader = null;
            // Drops the references to the reader and writer without closing them.
            this._writer = null;
        }
    }
}
