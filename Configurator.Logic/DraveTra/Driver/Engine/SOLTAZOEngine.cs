/*
 * Turns command requests from SOLTAZOReader into XML packets written on a TCP socket, and turns
 * parsed replies back into calls to the reader's resultsReceived and connectionLost.
 * openTCPConnection must run first: it creates the socket, writes the stream prolog and starts
 * DoWork, whose parser raises OnElementBegin and OnElementEnd on the worker thread. Send failures,
 * the end of parsing and explicit stops all lead to connectionLost, which detaches the socket once
 * and tells the reader to fail its pending commands. Sequence numbers restart at 1 on each new
 * connection.
 */
using System;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Threading;

using DraveTra.Driver.Engine.Sax;
using DraveTra.Driver.Connection;
using DraveTra.Driver.Helpers;

namespace DraveTra.Driver.Engine
{
    /// <summary>
    /// Owns one TCP connection to the analyser. It numbers each outgoing command and runs a worker
    /// thread that parses the reply stream and forwards each msg, and each element nested in it, to
    /// the owning SOLTAZOReader by sequence number.
    /// </summary>
    internal class SOLTAZOEngine
    {
        /// <summary>
        /// Seconds written as the ttl attribute when a command has no parsable ttl argument; the
        /// value also goes back through sendCommand to the reader, which stores it with the pending
        /// result.
        /// </summary>
        private const int DEFAULT_TTL = 60;
        /// <summary>
        /// Key of the extra result entry that carries a nested element's tag name, because nested
        /// elements are reported as flat name/value lists.
        /// </summary>
        internal const String ADDED_BY_DRIVER_ELEMENT_NAME = "$drvElementName$";
        /// <summary>
        /// inMsg and inMsgSQ are written only by the parser callbacks on the worker thread; while
        /// inMsg is true, every element that ends is reported under inMsgSQ.
        /// </summary>
        private bool inMsg = false;
        private String _serverAddress;
        private String _analyserName;
        private String _password;
        private String _analyserNameTranscoded;
        private int _port;
        /// <summary>
        /// Last sequence number handed out; openTCPConnection resets it to 0, so the first command
        /// on each connection gets 1.
        /// </summary>
        private int _lastSQSend;
        private int _ttl;
        private TcpClient _client;

        private SaxSOLTAZO _parser;
        private Thread _workerThread;
        private SOLTAZOReader _parent;
        private int inMsgSQ;

        public SOLTAZOEngine(SOLTAZOReader parent, String serverAddress, int port, String analyserName, String password)
        {
            _parent = parent;

            _serverAddress = serverAddress;
            _analyserName = analyserName;
            _password = password;
            _port = port;
            _analyserNameTranscoded = OSMXMLElement.transcode(analyserName);
            _workerThread = null;
            _client = null;
            _parser = null;
            _ttl = DEFAULT_TTL;
        }

        public int TTL
        {
            get { return _ttl; }
            set { _ttl = value; }
        }

        public bool isConnected()
        {
            TcpClient client = _client;
            // Poll in read mode returns true both when data is waiting and when the peer has
            // closed, so true with nothing available means the connection is gone; the 10 is
            // microseconds.
            return ((client != null) && ((!client.Client.Poll(10, SelectMode.SelectRead)) || ((client.Client.Available != 0))));
        }

        public void test()
        {
            // Same closed-peer test as isConnected, reported as an IOException; _client must
            // already be set, as it is read without a null check.
            if (_client.Client.Poll(10, SelectMode.SelectRead) && _client.Client.Available == 0)
                throw new IOException();
        }

        public bool openTCPConnection()
        {
            // A live connection is kept and false is returned, the same result as a failed
            // connect.
            if (!isConnected())
            {
                try
                {
                    TcpClient client = new TcpClient(_serverAddress, _port);
                    client.SendTimeout = 10000;
                    client.ReceiveTimeout = 10000;
                    client.ReceiveBufferSize = 1024;
                    client.NoDelay = true;
                    client.Client.Blocking = true;
                    _lastSQSend = 0;
                    // _client is set before send, because send reads the socket only from this
                    // field.
                    _client = client;
                    // Opens the root element that every later packet is written inside; no closing
                    // tag is written here.
                    send("<?xml version=\"1.0\" encoding=\"UTF-8\"?><xml_al>");
                    _workerThread = new Thread(new ThreadStart(DoWork));
                    _workerThread.Start();
                    return true;
                }
                catch (System.Net.Sockets.SocketException)
                {
                }
            }
            return false;
        }

        public bool sendCommand(String commandName, SOLTAZOCommandArgument[] arguments, out int SQ, out int ttlSeconds)
        {
            // The sequence number is used up even when the send then fails, so numbers can be
            // skipped.
            String command = prepareCommand(commandName, arguments, out SQ, out ttlSeconds);
            return send(command);
        }

        private bool send(String data)
        {
            // _client is read once, so a concurrent connectionLost that clears the field cannot
            // null the client between the check and the send. Encoding.ASCII turns any non-ASCII
            // character into '?'.
            TcpClient client = _client;
            try
            {
                if (client != null)
                {
                    client.Client.Send(Encoding.ASCII.GetBytes(data));
                    return true;
                }
            }
            catch (System.Net.Sockets.SocketException)
            {
                connectionLost(client);
            }
            catch (System.IO.IOException)
            {
                connectionLost(client);
            }
            return false;
        }

        private void connectionLost(TcpClient client)
        {
            // Only the caller that detaches this exact client closes it and notifies the parent.
            if (client == null || Interlocked.CompareExchange(ref _client, null, client) != client)
                return;
            client.Close();
            RequestStop();
            _parent.connectionLost();
        }

        private String prepareCommand(String commandName, SOLTAZOCommandArgument[] arguments, out int SQ, out int ttlSeconds)
        {
            ttlSeconds = 0;
            // Interlocked keeps the numbers distinct even for callers that do not hold the
            // reader's lock.
            SQ = Interlocked.Increment(ref _lastSQSend);

            StringBuilder out_buffer = new StringBuilder();

            // With sq 5, analyser a&b, command dir and no arguments this builds <packet sq="5"
            // id="a&#38;b" count="1" rep="1"><msg sq="5" command="dir" ttl="60"/></packet>.
            out_buffer.Append("<packet sq=\"" +
                    SQ + "\" id=\"" +
                    _analyserNameTranscoded + "\" count=\"1\" rep=\"1\">");

            out_buffer.Append("<msg sq=\"" + SQ + "\"");
            out_buffer.Append(" command=\"" + commandName + "\"");
            Boolean hadTTL = false;
            if (arguments != null)
            {
                foreach (SOLTAZOCommandArgument arg in arguments)
                {
                    // A ttl argument that parses, say "30", sets ttlSeconds to 30 and suppresses
                    // the default; it is still written as an ordinary attribute.
                    if ("ttl" == arg.Name)
                    {
                        try
                        {
                            ttlSeconds = int.Parse(arg.Value);
                            hadTTL = true;
                        }
                        catch (Exception)
                        {
                        }
                    }
                    // Only values are escaped, not names; a null value concatenates as an empty
                    // string, giving name="".
                    out_buffer.Append(" " + arg.Name + "=\"" + (arg.Value == null ? null : OSMXMLElement.transcode(arg.Value)) + "\"");
                }
            }
            if (!hadTTL)
            {
                out_buffer.Append(" ttl=\"" + _ttl + "\"");
                ttlSeconds = _ttl;
            }
            out_buffer.Append("/></packet>");
            return out_buffer.ToString();
        }

        /// <summary>
        /// Stops the parser and closes the socket but leaves _client set; the worker's finally
        /// block then runs connectionLost, which detaches it and notifies the reader.
        /// </summary>
        public void RequestStop()
        {
            if (_parser != null)
                _parser.stop();
            TcpClient client = _client;
            if (client != null)
                client.Close();
        }

        public void DoWork()
        {
            // Captured at start so the finally block reports the loss of this connection and not
            // of a newer one opened meanwhile.
            TcpClient client = _client;
            try
            {
                _parser = new SaxSOLTAZO();
                _parser.EventOnElementEnd += new SaxSOLTAZO.OnElementEnd(OnElementEnd);
                _parser.EventOnElementBegin += new SaxSOLTAZO.OnElementBegin(OnElementBegin);
                _parser.start(_client.GetStream(), _client.Client);
                _parser.Parse();
            }
            catch (Exception)
            {
            }
            finally
            {
                // Runs however parsing ends, including a normal return or a swallowed exception,
                // so the reader is told whenever the stream stops.
                connectionLost(client);
            }
        }

        protected bool OnElementEnd(OSMXMLElement element, StreamWriter writer)
        {
            if (element.GetName() == "msg")
            {
                String attr = element.GetAttribute("sq");
                int iSQ;
                if (attr != null && int.TryParse(attr, out iSQ))
                {
                    // sq is known to be present, so the array holds exactly the other attributes;
                    // they are reported with elemNameIsMsg true, after any nested elements, which
                    // end earlier.
                    SOLTAZOCommandResult[] results = new SOLTAZOCommandResult[element.GetAttributeCount()-1];
                    int i = 0;
                    foreach (Object key in element.GetAttributeNames())
                    {
                        String name = (String)key;
                        if (name != "sq")
                            results[i++] = new SOLTAZOCommandResult(name, element.GetAttribute(name));
                    }
                    _parent.resultsReceived(iSQ, results, true);
                }
                // Cleared even when sq did not parse, so elements after this msg are not attached
                // to it.
                inMsg = false;
            }
            else if (inMsg)
            {
                SOLTAZOCommandResult[] results = new SOLTAZOCommandResult[element.GetAttributeCount() + 1];
                int i = 0;
                results[i++] = new SOLTAZOCommandResult(ADDED_BY_DRIVER_ELEMENT_NAME, element.GetName());
                foreach (Object key in element.GetAttributeNames())
                {
                    String name = (String)key;
                    if (name != "sq")
                        results[i++] = new SOLTAZOCommandResult(name, element.GetAttribute(name));
                }
                _parent.resultsReceived(inMsgSQ, results, false);
            }

            return true;
        }

        protected void OnElementBegin(OSMXMLElement element)
        {
            // Only a msg with an integer sq starts collection; nested elements of a msg without
            // one are not reported.
            if (element.GetName() == "msg")
            {
                String attr = element.GetAttribute("sq");
                int iSQ;
                if (attr != null && int.TryParse(attr, out iSQ))
                {
                    inMsg = true;
                    inMsgSQ = iSQ;
                }
            }
        }
    }
}
