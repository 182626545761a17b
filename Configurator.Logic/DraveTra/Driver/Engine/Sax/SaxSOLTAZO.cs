/*
 * Reads a stream of XML fragments from a socket into a tree of OSMXMLElement objects, raising a
 * begin event as each element opens and an end event as it closes. start must run first: it wraps
 * the stream in a SOLTAZOStreamReader and a fragment-mode XmlReader and, for a writable stream,
 * creates the shared writer and root element. Parse then pulls nodes one at a time, keeping open
 * elements on a stack whose bottom is the reused root, so several top-level messages can follow on
 * one connection. Parsing ends on peer close, a read error, a stalled node, a false from an empty
 * element's end handler, or stop.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using System.IO;
using System.Net.Sockets;

namespace DraveTra.Driver.Engine.Sax
{
    class SaxSOLTAZO
    {
        #region _rootElement
        private OSMXMLElement _rootElement = null;
        private XmlReader _xmlreader = null;
        private StreamWriter _writer = null;
        /// <summary>
        /// Path of open elements with the root at the bottom; Parse requires it to be empty on
        /// entry.
        /// </summary>
        private Stack _elementStack = new Stack();
        /// <summary>
        /// Volatile because stop may clear it from another thread while Parse loops.
        /// </summary>
        private volatile bool _running = true;
        public SOLTAZOStreamReader _streamReader = null;
        private Socket _client;

        #endregion

        #region event delegates

        public delegate void OnElementBegin(OSMXMLElement element);

        public event OnElementBegin EventOnElementBegin;

        /// <summary>
        /// A false return stops Parse, but only when it is raised for a self-closing element.
        /// </summary>
        public delegate bool OnElementEnd(OSMXMLElement element,StreamWriter writer);

        public event OnElementEnd EventOnElementEnd;

        #endregion

        #region public methods
        /// <summary>
        /// Construction is retried on IOException for up to 15 s. If it never succeeds, _xmlreader
        /// stays null and Parse returns at once.
        /// </summary>
        public void start(Stream src,Socket client)
        {
            _client = client;
            long cur = DateTime.UtcNow.Ticks/10000;
            int timeout = 15000;

            while (_running)
            {
                try
                {
                 _streamReader = new SOLTAZOStreamReader(src, client);
                 XmlReaderSettings xmReaderSettings = new XmlReaderSettings();
                 xmReaderSettings.ConformanceLevel = ConformanceLevel.Fragment;
                 xmReaderSettings.IgnoreWhitespace = true;
                 xmReaderSettings.IgnoreComments = true;
                 _xmlreader = XmlReader.Create(_streamReader, xmReaderSettings);
                 break;
                }
                catch (IOException)
                {
                }

                long t = DateTime.UtcNow.Ticks/10000;
                if (t - cur > timeout)
                {
                    break;
                }
       
            }

            // The writer and root exist only for a writable stream, and the root's name is a
            // placeholder until the first element renames it.
            if (src.CanWrite)
            {
                _writer = new StreamWriter(src);
                _rootElement = new OSMXMLElement(_writer);
                _rootElement.SetName("xml_cs");
            }


        }


        /// <summary>
        /// Both events need a subscriber before this runs, since they are invoked without a null
        /// check. Blocks until parsing ends, then closes the writer, which also closes the
        /// underlying stream, and then the reader.
        /// </summary>
        public void Parse()
        {
            if (_xmlreader == null)
                return;

            if (_elementStack.Count != 0)
                throw new InvalidOperationException("element stack is not empty");
            bool isXmlDeclaration = true;

            int timeout = 60000;
            while (_running)
            {
                // The 60 s limit applies per node: the clock restarts for each node read.
                long cur = DateTime.UtcNow.Ticks / 10000;
                // A false from Read is not an exit. Retries continue until a node arrives, the
                // limit passes, the socket shows closed or stop is called.
                while(_running)
                {
                    try
                    {
                        if (_xmlreader.Read())
                            break;
                    }
                    catch (IOException iox)
                    {
                        // Only the two receive-timeout codes are retried; any other IO error ends
                        // parsing.
                        SocketException se = iox.InnerException as SocketException;
                        // 端口接收超时
                        if (se == null || (se.ErrorCode != 10060 && se.ErrorCode != 10035))
                        {
                            _running = false;
                            break;
                        }
                    }

                    long t = DateTime.UtcNow.Ticks / 10000;
                    if (t - cur > timeout)
                    {
                        // On timeout the inner loop exits with no new node, so parsing ends.
                        _running = false;
                        break;
                    }

                    // Readable with nothing available means the peer closed; clearing the flag
                    // ends both loops.
                    if (_client.Poll(10, SelectMode.SelectRead) && _client.Available == 0)
                    {
                        _running = false;
                    }
                }
                if (!_running)
                    break;
                switch (_xmlreader.NodeType)
                {
                    // Attribute values go to the element on top of the stack.
                    case XmlNodeType.Attribute:
                        {
                            OSMXMLElement element = (OSMXMLElement)_elementStack.Peek();
                            element.SetAttribute(_xmlreader.Name, _xmlreader.Value);
                        }
                        break;
                    case XmlNodeType.Element:
                        // The first Element after the declaration renames the root that the
                        // declaration pushed, and nothing new is pushed for it.
                        // A later top-level message finds the stack empty and pushes the root again.
                        if (isXmlDeclaration || _elementStack.Count == 0)
                        {
                            isXmlDeclaration = false;
                            if (_elementStack.Count == 0)
                                _elementStack.Push(_rootElement);
                            _rootElement.SetName(_xmlreader.Name);
                        }
                        else
                        {
                            OSMXMLElement parentElement = (OSMXMLElement)_elementStack.Peek();
                            if (parentElement != null)
                            {
                                OSMXMLElement child = new OSMXMLElement(_writer);
                                child.SetName(_xmlreader.Name);
                                child.SetOwner(parentElement);
                                _elementStack.Push(child);
                            }
                        }
                        // Attributes are copied before the begin event so handlers see them.
                        // MoveToElement returns the reader to the element, so IsEmptyElement
                        // refers to the element and not to its last attribute.
                        OSMXMLElement elem = (OSMXMLElement)_elementStack.Peek();
                        int count = _xmlreader.AttributeCount;
                        for (int i = 0; i < count; i++)
                        {
                            _xmlreader.MoveToAttribute(i);
                            elem.SetAttribute(_xmlreader.Name, _xmlreader.Value);
                        }
                        _xmlreader.MoveToElement();
                        elem.onElementBegin();
                        EventOnElementBegin(elem);
                        // A self-closing tag produces no EndElement node, so its end is handled
                        // here. Only here does the handler's return decide whether parsing goes
                        // on.
                        if (_xmlreader.IsEmptyElement)
                        {
                            elem.onElementEnd(elem.GetOwner());
                            _running = EventOnElementEnd(elem,_writer);
                            // Popping and clearing the owner detach the finished element; when the
                            // root pops, the stack is empty again for the next message.
                            _elementStack.Pop();
                            elem.SetOwner(null);
                        }

                        break;
                    // Closes the element on top of the stack; the handler's return value is not
                    // used here.
                    case XmlNodeType.EndElement:
                        OSMXMLElement child_element = (OSMXMLElement)_elementStack.Peek();
                        child_element.onElementEnd(child_element.GetOwner());
                         EventOnElementEnd(child_element,_writer);
                        _elementStack.Pop();
                        child_element.SetOwner(null);
                        break;
                    // Text goes to the enclosing element, and each further text node for the same
                    // element calls SetText again.
                    case XmlNodeType.Text:
                        {
                            OSMXMLElement element = (OSMXMLElement)_elementStack.Peek();
                            element.SetText(_xmlreader.Value);
                        }
                        break;
                    case XmlNodeType.Whitespace:
                        // ignore
                        break;
                    case XmlNodeType.XmlDeclaration:
                        // the _xmlreader.MoveToAttribute will change the value of _xmlreader.Name/Value/NodeType
                        if (_rootElement == null)
                            throw new InvalidOperationException("no root element '" + _xmlreader.Name + " ' is given");
                        // The declaration pushes the root, so the first element finds it in place
                        // and only renames it. Only version and encoding are kept, and other
                        // declaration attributes are skipped.
                        _elementStack.Push(_rootElement);
                        int acount = _xmlreader.AttributeCount;
                        for (int i = 0; i < acount; i++)
                        {
                            // AttributeCount or loadAttributeValue might change NodeType and Value
                            _xmlreader.MoveToAttribute(i);
                            switch (_xmlreader.Name)
                            {
                                case "version":
                                    _rootElement.SetVersion(_xmlreader.Value);
                                    break;
                                case "encoding":
                                    _rootElement.SetEncoding(_xmlreader.Value);
                                    break;
                            }
                        }
                        _xmlreader.MoveToElement(); // without this we lost the control of the element
                        break;
                    case XmlNodeType.SignificantWhitespace:
                        // ignore
                        break;
                    case XmlNodeType.EndEntity:
                        // ignore
                        break;
                }
            }
            // StreamWriter.Close also closes the underlying stream, and both fields are nulled so
            // a second Parse returns at once.
            _writer.Close();
            _xmlreader.Close();
            _writer = null;
            _xmlreader = null;

        }

        /// <summary>
        /// Drops the reader and writer without closing them, so a later Parse returns at once.
        /// </summary>
        internal void CloseSteram()
        {
            _xmlreader = null;
            _writer = null;
        }

        /// <summary>
        /// Stops both loops by clearing Parse's flag and the stream reader's flag, so a blocked
        /// read returns and Parse exits at its next check.
        /// </summary>
        internal void stop()
        {
            _running = false;
            if (_streamReader != null)
                _streamReader.RequestStop();
        }

        #endregion
    }
}
