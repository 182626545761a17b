using System;
using System.ComponentModel;
using System.Net;
using System.Resources;
using System.Text;
using System.Net.Sockets;
using System.Threading;
using DraveTra.Driver.Engine;
using DraveTra.Driver.Helpers;

namespace DraveTra.Driver.Connection
{ 
    /// <summary>
    /// A class to connect listen for incoming SOLTAZO messages on a port
    /// that is then parsed and returned to the caller using simple and SAX events.
    /// 
    /// <para>
    /// <code title="C# example">
    /// using System;
    /// using System.Net;
    /// using System.Threading;
    /// using DraveTra.Driver.Connection;
    /// 
    /// public class ExampleCode
    /// {
    ///    public void Test()
    ///    {
    ///        SOLTAZOReceiver conn = new SOLTAZOReceiver();
    ///        conn.ListenPort = 7000;
    ///        conn.EventOnConnectionSuccess += OnConn;       // Called when a peer has connected
    ///        conn.EventOnElementBegin += OnElementBegin;    // Called when a new XML element is started
    ///        conn.EventOnElementEnd += OnElementEnd;      // Called when a new XML element is ended
    ///        conn.EventOnConnectionLost += OnConnectionLost;  // Called when the connection has ended
    ///        
    ///        Thread t = new Thread(conn.OpenAndParse); // non-blocking call as the call itself is in another thread
    ///        t.Start();
    ///        System.Threading.Thread.Sleep(10000);
    ///        conn.RequestStop(); // sets the flag that stops the operation and closes the sockets.
    ///        conn.Close();   // Closes the connection.
    ///    }
    ///       
    ///     public bool OnConn(IPAddress addr)
    ///     {
    ///         Console.WriteLine("connected " + addr);
    ///         return true;
    ///     }
    ///     
    ///     public void OnElementBegin(string elementName)
    ///     {
    ///         if(elementName.Equals("msg"))
    ///             {
    ///                 Console.WriteLine("begin "+elementName);
    ///             }
    ///     }
    ///     
    ///     public bool OnElementEnd(string elementName, SOLTAZOReceiver.OSMXMLAttribute[] attributes)
    ///     {
    ///         if(elementName.Equals("msg"))
    ///         {
    ///             Console.Write("end "+elementName+" attribs: ");
    ///             foreach(SOLTAZOReceiver.OSMXMLAttribute tmp in attributes)
    ///             {
    ///                 Console.WriteLine(tmp.Name+": "+tmp.Value);
    ///             }
    ///             Console.Write("\n");
    ///         }
    ///         return true; 
    ///     }
    ///     
    ///     public void OnConnectionLost()
    ///     {
    ///         Console.WriteLine("conn lost");
    ///     }
    ///  }
    /// </code>
    /// </para>
    /// </summary>
    public class SOLTAZOReceiver : Component, IDisposable
    {
        private static readonly string CLASSNAME = "SOLTAZOConnection";
        static readonly ResourceManager resman = new ResourceManager(typeof(SOLTAZOConnection));
        ushort listenPort;
        TcpListener _listener;
        TcpClient _client;
        SOLTAZOReceiverEngine _engine;

        /// <summary>
        /// Helper class that corresponds to an XML attribute.
        /// </summary>
        public class OSMXMLAttribute
        {
            public string Name;
            public string Value;
            public OSMXMLAttribute(string name, string value)
            {
                Name = name;
                Value = value;
            }
        }

        /// <summary>
        /// Delegate definition. This delegate is called when an XML message begins.
        /// </summary>
        /// <param name="elementName">the name of the XML element.</param>
        public delegate void OnElementBeginDelegate(string elementName);
        /// <summary>
        /// Delegate definition. This delegate is called when an XML element ends.
        /// </summary>
        /// <param name="elementName">the name of the XML element.</param>
        /// <param name="attributes">An array of attributes belonging to the XML element.</param>
        /// <returns>Return true to acknowledge the message, return false to not acknowledge the message.</returns>
        public delegate bool OnElementEndDelegate(string elementName, OSMXMLAttribute[] attributes);
        /// <summary>
        /// Delegate definition. This delegate is called when the connection is lost.
        /// </summary>
        public delegate void OnConnectionLostDelegate();
        /// <summary>
        /// Delegate definition. This delegate is called when the wanted connection succeeds.
        /// </summary>
        /// <param name="addr">The remote IP implementing the SOLTAZO-AT-AG connection</param>
        /// <returns>Return true to acknowledge the connection and continue. Return false to not acknowledge the connection, which will then be discarded.</returns>
        public delegate bool OnConnectionSuccessDelegate(System.Net.IPAddress addr);

        /// <summary>
        /// Event handler that is invoked when an XML element begins.
        /// </summary>
        public event OnElementBeginDelegate EventOnElementBegin;
        /// <summary>
        /// Event handler that is invoked when an XML element ends.
        /// </summary>
        public event OnElementEndDelegate EventOnElementEnd;
        /// <summary>
        /// Event handler that is invoked when the connection is made successfully.
        /// </summary>
        public event OnConnectionSuccessDelegate EventOnConnectionSuccess;
        /// <summary>
        /// Event handler that is invoked when the connection is lost.
        /// </summary>
        public event OnConnectionLostDelegate EventOnConnectionLost;

        /// <summary>
        /// shouldRun is cleared by RequestStop, Close and connectionLost, and is set to true again only
        /// at the start of OpenAndParse.
        /// </summary>
        private bool disposed = false;
        private bool shouldRun = true;


        /// <summary>
        /// Constructor, creates an SOLTAZO connection object.
        /// </summary>
        public SOLTAZOReceiver()
            : base()
        {
            // All three connection fields being null is what State and the Check methods read as
            // closed.
            this.listenPort = 7000;
            this._client = null;
            this._engine = null;
            this._listener = null;
        }

        /// <summary>
        /// Listen port of the TCP connection (default 7000)
        /// </summary>
        public ushort ListenPort
        {
            get
            {
                return this.listenPort;
            }
            set
            {
                // This throws only while engine, client and listener are all set, that is while a
                // peer is being received. A port changed while only listening takes effect on the
                // next OpenAndParse.
                CheckConnectionClosed();
                this.listenPort = value;
            }
        }

        /// <summary>
        /// Throws ObjectDisposedException after Dispose. Otherwise the connection counts as open
        /// only when all three fields are non-null.
        /// </summary>
        private void CheckConnectionClosed()
        {
            if (disposed)
            {
                throw new ObjectDisposedException(CLASSNAME);
            }
            if (this._engine != null && this._client != null && this._listener != null)
            {
                throw new System.InvalidOperationException(resman.GetString("Exception_ConnOpen"));
            }
        }
        /// <summary>
        /// This is the opposite check: any one of the three fields being null counts as closed.
        /// </summary>
        private void CheckConnectionOpen()
        {
            if (disposed)
            {
                throw new ObjectDisposedException(CLASSNAME);
            }
            if (this._engine == null || this._client == null || this._listener == null)
            {
                throw new System.InvalidOperationException(resman.GetString("Exception_ConnClosed"));
            }
        }

        /// <summary>
        /// The disposed flag makes repeated calls do nothing. Close runs only when disposing is
        /// true.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (!disposed)
            {
                if (disposing)
                {
                    this.Close();
                }
                base.Dispose(disposing);
                disposed = true;
            }
        }

        /// <summary>
        /// Closes the connection.
        /// </summary>
        public void Close()
        {
            // The finally block clears the references even if closing the client or stopping the
            // listener throws, so State reads Idle afterwards.
            this.shouldRun = false;
            try
            {
                if (this._client != null)
                    this._client.Close();
                if (this._listener != null)
                    this._listener.Stop();
            }
            finally
            {
                this._client = null;
                this._engine = null;
                this._listener = null;
            }
        }

        /// <summary>
        /// Open the connection and start parsing. Blocks until the connection has ended or a stop is requested.
        /// </summary>
        public void OpenAndParse()
        {
            // Reset here so that a receiver stopped earlier can be opened again.
            this.shouldRun = true;
            // Listens on every local interface. Start throws a SocketException if the port is
            // already in use.
            _listener = new TcpListener(System.Net.IPAddress.Any, listenPort);
            _listener.Start();
            // connectionLost calls RequestStop, which clears shouldRun, so this loop returns once
            // the first accepted peer ends or is rejected.
            while (shouldRun)
            {
                openTCPConnection();
                if (_client != null)
                {
                    _engine = new SOLTAZOReceiverEngine();
                    // The += copies the handler lists as they are now, so handlers added to the
                    // receiver later do not reach this engine.
                    _engine.EventOnElementBegin += this.EventOnElementBegin;
                    _engine.EventOnElementEnd += this.EventOnElementEnd;
                    if (EventOnConnectionSuccess != null)
                    {
                        // The address passed to the handler is null when the remote end point is
                        // not an IPEndPoint.
                        System.Net.IPEndPoint IPe = _client.Client.RemoteEndPoint as System.Net.IPEndPoint;
                        if (!EventOnConnectionSuccess(IPe != null ? IPe.Address : null))
                        {
                            // A rejected peer is closed, and EventOnConnectionLost fires just as
                            // for a lost connection.
                            connectionLost();
                            continue;
                        }
                    }
                    // Blocks until the parser stops or the connection ends.
                    _engine.Parse(_client);
                    this.connectionLost();
                }
            }
        }
        /// <summary>
        /// Open the TCP connection according to the internal parameters
        /// </summary>
        private void openTCPConnection()
        {
            // RequestStop stops the listener, which makes a blocked AcceptTcpClient throw a
            // SocketException. This loop then exits without setting _client.
            while (shouldRun)
            {
                try
                {
                    TcpClient client = _listener.AcceptTcpClient();
                    // Timeouts are in milliseconds: 10 * 1000 gives 10 seconds for each blocking
                    // send or receive.
                    client.SendTimeout = 10 * 1000;
                    client.ReceiveTimeout = 10 * 1000;
                    client.ReceiveBufferSize = 1024;
                    client.NoDelay = true;
                    client.Client.Blocking = true;
                    this._client = client;
                    return;
                }
                catch (SocketException)
                {
                    continue;
                }
            }
        }

        /// <summary>
        /// Request stop the running connection, can be called while parsing.
        /// </summary>
        public void RequestStop()
        {
            // The flag is cleared first so that the accept loop and the outer loop exit once the
            // closes below unblock them. The listener stop ends a pending accept, the engine stop
            // ends parsing, and the client close ends a pending read.
            this.shouldRun = false;
            if (this._listener != null) this._listener.Stop();
            if (this._engine != null) this._engine.stop();
            if (this._client != null) this._client.Close();
        }

        /// <summary>
        /// This also stops the listener, so no further peer is accepted afterwards.
        /// </summary>
        private void connectionLost()
        {
            try
            {
                this.RequestStop();
                // The fields are cleared before the event, so a handler reading State sees Idle.
                // The finally block clears them whatever the handler does.
                this._client = null;
                this._engine = null;
                this._listener = null;
                if (this.EventOnConnectionLost != null)
                {
                    this.EventOnConnectionLost();
                }
            }
            finally
            {
                this._client = null;
                this._engine = null;
                this._listener = null;
            }
        }

        /// <summary>
        /// Connection state enum.
        /// </summary>
        public enum ConnectionState
        {
            Idle,
            Listen,
            ErrorNotListening,
            Receiving
        }

        /// <summary>
        /// Returns the remote address and port of the peer, which is the source of the connection.
        /// </summary>
        public IPEndPoint EndPoint
        {
            get
            {
                if (this._client != null)
                {
                    // Null before a peer has been accepted and after the connection ends.
                    return _client.Client.RemoteEndPoint as IPEndPoint;
                }
                else return null;
            }
        }

        /// <summary>
        /// Returns the connection state enum based on the internal connection state.
        /// </summary>
        public ConnectionState State
        {
            get
            {
                // Receiving needs both a client and an engine. A listener without them reads as
                // Listen.
                if (this._listener == null)
                    return ConnectionState.Idle;
                else if (this._client != null && this._engine != null)
                    return ConnectionState.Receiving;
                else if (this._listener != null)
                    return ConnectionState.Listen;
                else
                    return ConnectionState.ErrorNotListening;
            }
        }
    }

}
