/*
 * Tracks packet and acknowledgement state for one TCP client. Parse writes the XML prolog and an
 * opening xml_al element to the peer, then runs a SaxSOLTAZO parser whose element callbacks come
 * back to OnElementBegin and OnElementEnd. Those forward elements to this engine's own events, and
 * at the end of each packet element write a commit msg carrying the packet's sq if every handler
 * acknowledged.
 */
using System;
using System.IO;
using System.Net.Sockets;

using DraveTra.Driver.Engine.Sax;
using DraveTra.Driver.Connection;

namespace DraveTra.Driver.Engine
{
    public class SOLTAZOReceiverEngine
    {
        private SaxSOLTAZO _parser;

        public event SOLTAZOReceiver.OnElementBeginDelegate EventOnElementBegin;
        public event SOLTAZOReceiver.OnElementEndDelegate EventOnElementEnd;

        private bool _inPacket = false;
        private bool _packetAllMsgsOK = false;
        private bool _skipMsgs = false;
        /// <summary>
        /// _sq holds the sq of the most recent finished packet; _last_sq_OK holds the last one
        /// committed with its messages forwarded, starting at 0.
        /// </summary>
        private ulong _sq = 0;
        private ulong _last_sq_OK = 0;

        public SOLTAZOReceiverEngine()
        {
            this._parser = null;
        }
        public void Parse(TcpClient client)
        {
            NetworkStream mStream = client.GetStream();
            StreamWriter swr = new StreamWriter(client.GetStream());

            swr.Write("<?xml version=\"1.0\" encoding=\"UTF-8\"?><xml_al>");
            swr.Flush();
            this._parser = new SaxSOLTAZO();
            this._parser.EventOnElementEnd += new SaxSOLTAZO.OnElementEnd(this.OnElementEnd);
            this._parser.EventOnElementBegin += new SaxSOLTAZO.OnElementBegin(this.OnElementBegin);
            this._parser.start(mStream, client.Client);
            this._parser.Parse();
        }

        internal bool OnElementEnd(OSMXMLElement element, StreamWriter writer)
        {
            bool acknowledge = true;
            if ((!_skipMsgs) && (EventOnElementEnd != null))
            {
                SOLTAZOReceiver.OSMXMLAttribute[] attribs = new SOLTAZOReceiver.OSMXMLAttribute[element.GetAttributeCount()];
                int i = 0;
                foreach (string name in element.GetAttributeNames())
                    attribs[i++] = new SOLTAZOReceiver.OSMXMLAttribute(name, element.GetAttribute(name));
                acknowledge = EventOnElementEnd(element.GetName(), attribs);
                if (!acknowledge)
                    this._packetAllMsgsOK = false;
            }
            if (this._inPacket && element.GetName() == "packet")
            {
                _inPacket = false;
                this._sq = UInt64.Parse(element.GetAttribute("sq"));
                if (this._packetAllMsgsOK)
                {
                    if(!this._skipMsgs)
                        this._last_sq_OK = this._sq;
                    writer.Write("<msg command=\"commit\" sq=\"" + this._sq + "\"/>");
                    writer.Flush();
                }
            }
            // Always returns true to the parser, whatever the handlers answered.
            return true;
        }
        internal void OnElementBegin(OSMXMLElement element)
        {
            if (!this._inPacket && element.GetName() == "packet"){
                ulong ssq = UInt64.Parse(element.GetAttribute("sq"));
                // A packet whose sq equals the last committed sq has its messages withheld from
                // the events but is still committed, since no handler can clear _packetAllMsgsOK;
                // e.g. after sq 5 is committed, a second packet with sq 5 is acknowledged again
                // without re-delivery.
                this._skipMsgs = ( ssq == this._last_sq_OK);
                this._packetAllMsgsOK = true;
                this._inPacket = true;
            }
            if ( (!_skipMsgs) && (EventOnElementBegin != null)) EventOnElementBegin(element.GetName());
        }

        public void stop()
        {
            if (_parser != null) _parser.stop();
        }
    }
}
