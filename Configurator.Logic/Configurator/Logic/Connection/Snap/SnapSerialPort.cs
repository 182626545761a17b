/*
 * Gives SnapInputOutput one Read/Write pair for two transports. With a SerialPort, Read drains
 * whatever is already buffered and Write sends and flushes. Without one, responses arrive through
 * ServerRespReceived tagged with a sequence number. Read then hands each matching response out
 * once, and while it waits it may advance ServerSQ.
 */
using System;
using System.IO.Ports;
using Configurator.Logic.Common;

namespace Configurator.Logic.Connection.Snap
{
    /// <summary>
    /// Wraps either a real SerialPort or a server-mode link with no port; with no port, Read
    /// hands out the last server response and Write does nothing.
    /// </summary>
    public class SnapSerialPort
    {
        /// <summary>
        /// Receive timeout in milliseconds that SnapInputOutput applies to every reply.
        /// </summary>
        public static int Timeout = 5000;
        public static int TimeoutModem = 25000;

        private SerialPort port;

        private int lastSQRecv;

        #region Server

        /// <summary>
        /// Sequence number of the response currently awaited; only responses tagged with it are
        /// kept.
        /// </summary>
        private int serverSQ;
        public int ServerSQ
        {
            get
            {
                return serverSQ;
            }
            set
            {
                serverSQ = value;
            }
        }
        private String serverSRC;
        private String serverAnalyzerName;
        private byte[] serverLastResp;
        private long serverLastTimeRead;

        #endregion

        #region Basic

        private Boolean isModem;
        public Boolean IsModem
        {
            get
            {
                return isModem;
            }
            private set
            {
                isModem = value;
            }
        }

        #endregion


        public SnapSerialPort(SerialPort port, Boolean isModem = false)
        {
            this.port = port;
            this.IsModem = isModem;
        }

        /// <summary>
        /// Constructor for server mode; port is null, so reads return the responses passed to
        /// ServerRespReceived and writes do nothing.
        /// </summary>
        public SnapSerialPort(int serverSQ, string serverAnalyzerName, string serverSRC,
                              Boolean isModem)
        {
            port = null;
            this.ServerSQ = serverSQ;
            this.serverSRC = serverSRC;
            this.serverAnalyzerName = serverAnalyzerName;
            this.serverLastResp = null;
            this.serverLastTimeRead = 0;
            this.lastSQRecv = -1;
            this.IsModem = isModem;
        }

        /// <summary>
        /// Responses for any other sequence are dropped, but lastSQRecv is updated either way, and
        /// SendCSD uses it to decide whether to move on.
        /// </summary>
        public void ServerRespReceived(byte[] data, int sq)
        {
            if (sq == ServerSQ)
                serverLastResp = data;

            lastSQRecv = sq;
        }

        public byte[] Read()
        {
            byte[] buffer = null;
            if (port != null)
                buffer = ReadBytesToRead();
            else
                buffer = NewMethod();

            return buffer;
        }

        public void Write(byte[] data)
        {
            if (port != null)
                WriteDate(data);
        }



        /// <summary>
        /// Never blocks: returns exactly the bytes already buffered, or null when none are.
        /// </summary>
        private byte[] ReadBytesToRead()
        {
            var nrOfBytesToRead = port.BytesToRead;

            if (nrOfBytesToRead > 0)
            {
                var buffer = new byte[nrOfBytesToRead];
                port.Read(buffer, 0, nrOfBytesToRead);
                return buffer;
            }
            return null;
        }

        private byte[] NewMethod()
        {
            if (serverLastResp != null)
                return GetAndClearLastResponse();

            SendCSD();
            return null;
        }

        /// <summary>
        /// Hands a response out only once; refreshing the read time makes SendCSD wait another 100
        /// ms before advancing.
        /// </summary>
        private byte[] GetAndClearLastResponse()
        {
            var tmp = serverLastResp;
            serverLastResp = null;
            UpdateLastTimeRead();
            return tmp;
        }
        /// <summary>
        /// Advances ServerSQ by one only while no response at or above the current number has been
        /// recorded and more than 100 ms have passed. Example: awaiting 5 with lastSQRecv 4, a Read
        /// after 100 ms starts awaiting 6. serverLastTimeRead starts at 0, so the first advance
        /// needs no wait.
        /// </summary>
        private void SendCSD()
        {
            if (lastSQRecv < ServerSQ)
                if (LastTimeReadWasLongTimeAgo())
                {
                    UpdateLastTimeRead();
                    ServerSQ++;
                }
        }

        /// <summary>
        /// Exceptions here, including a write timeout after 5000 ms, are caught, so a failed write
        /// reaches callers only as a missing reply.
        /// </summary>
        private void WriteDate(byte[] data)
        {
            port.WriteTimeout = 5000;

            try
            {
                port.Write(data, 0, data.Length);
                port.BaseStream.Flush();
            }
            catch(Exception){ }
        }

        private void UpdateLastTimeRead()
        {
            serverLastTimeRead = DateTime.UtcNow.Ticks / TimeSpan.TicksPerMillisecond;
        }

        private Boolean LastTimeReadWasLongTimeAgo()
        {
            return ((DateTime.UtcNow.Ticks / TimeSpan.TicksPerMillisecond) -
                     serverLastTimeRead) > 100;
        }
    }
}
