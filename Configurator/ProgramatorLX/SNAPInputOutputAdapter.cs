/*
 * Gives one Read/Write interface over either a direct SerialPort or a TCPServer link that carries
 * data in XML send-CSD requests. On a serial port, Read returns whatever bytes are waiting and
 * Write writes and flushes. Through the server, every Write and every poll sends a request tagged
 * with m_serverSQ and then increments it. serverRespReceived keeps reply data only when its
 * sequence equals the current m_serverSQ, and the next Read hands that data out once. Times are
 * milliseconds taken from UtcNow ticks divided by 10000.
 */
using GPRSStateType = Configurator.GPRSStateType;
using System;
using System.IO.Ports;
using System.Windows.Forms;

namespace ProgramatorLX
{
    public class SNAPInputOutputAdapter 
    {

        SerialPort m_port;
        TCPServer m_Server;
        /// <summary>
        /// Sequence number for the next server request. It is incremented after each send.
        /// </summary>
        int m_serverSQ;
        /// <summary>
        /// The sequence from the latest serverRespReceived call, -1 until the first one. It
        /// controls whether Read polls.
        /// </summary>
        int m_lastSQRecv;
        string m_serverSRC;
        string m_serverAnalyzerName;
        /// <summary>
        /// Reply waiting to be handed out. Read returns it once and clears it.
        /// </summary>
        byte[] m_serverLastResp;
        /// <summary>
        /// Milliseconds of the last send or handoff. A value of 0 lets the next Read poll at once.
        /// </summary>
        long m_serverLastTimeRead;
        /// <summary>
        /// 5000 ms is sent in requests as 5 s, and the send waits up to 10000 ms.
        /// </summary>
        int m_timeout = 5000;
        bool m_isModem;
        public SNAPInputOutputAdapter(SerialPort port, bool isModem)
        {

            m_port = port;
            m_Server = null;
            m_isModem = isModem;
        }
        public bool isModem()
        {
            return m_isModem;
        }
        public SNAPInputOutputAdapter(TCPServer server, int serverSQ, string serverAnalyzerName, string serverSRC, bool isModem)
        {
            m_port = null;
            m_Server = server;
            m_serverSQ = serverSQ;
            m_serverSRC = serverSRC;
            m_serverAnalyzerName = serverAnalyzerName;
            m_serverLastResp = null;
            m_serverLastTimeRead = 0;
            m_lastSQRecv = -1;
            m_isModem = isModem;
        }

        /// <summary>
        /// Resetting the time lets the next Read poll immediately, if the last received sequence is
        /// still behind.
        /// </summary>
        public void NotAllBytesRead()
        {
            m_serverLastTimeRead = 0;
        }

        /// <summary>
        /// Returns null whenever nothing is available. On a serial port it reads exactly the bytes
        /// already waiting; on a closed port the exception is caught and null is returned.
        /// </summary>
        public byte[] Read()
        {
            if (m_port != null)
            {
                try
                {
                    int len = m_port.BytesToRead;
                    if (len > 0)
                    {
                        byte[] availableData = new byte[len];
                        m_port.Read(availableData, 0, len);
                        return availableData;
                    }
                    else
                        return null;
                }
                catch (System.InvalidOperationException e)
                {
                }
                catch (System.TimeoutException e)
                {
                    MessageBox.Show("Timeout");
                }

                
            }
            else if (m_Server != null)
            {
                if (m_serverLastResp != null)
                {
                    byte[] temp = m_serverLastResp;
                    m_serverLastResp = null;
                    m_serverLastTimeRead = (DateTime.UtcNow.Ticks) / 10000;
                    return temp;
                }else
                    if (m_lastSQRecv < m_serverSQ)
                    {
                        DateTime now = DateTime.UtcNow;
                        if ((now.Ticks) / 10000 - m_serverLastTimeRead > 100)
                        {
                            string xml = GPRSXMLCmd.XmlRequest_sendCSD(m_serverSQ, m_serverSQ, m_serverAnalyzerName, null, m_serverSRC, m_timeout / 1000);
                            m_Server.SendCommandAndWaitForAnswer(GPRSStateType.SEND_CSD, m_serverSQ, xml, 2 * m_timeout, false, 0, 0);
                            m_serverLastTimeRead = (DateTime.UtcNow.Ticks) / 10000;
                            m_serverSQ++;
                        }
                    }
                

            }

            return null;
        }
        /// <summary>
        /// m_lastSQRecv is updated for any sequence, but data is kept only for the current one, and
        /// a newer reply replaces an unread one.
        /// </summary>
        public void serverRespReceived(byte[] data, int sq)
        {
            if (sq == m_serverSQ)
            {
                m_serverLastResp = data;
               
            }
            m_lastSQRecv = sq;
        }

        /// <summary>
        /// In serial mode it writes with a 5 s timeout and flushes. In server mode it sends the
        /// data in one request, restarts the poll timer and advances the sequence.
        /// </summary>
        public void Write(byte[] data)
        {
            if (m_port != null)
            {
                m_port.WriteTimeout = 5000;
                try
                {
                    m_port.Write(data, 0, data.Length);
                    m_port.BaseStream.Flush();
       
                }
                catch (System.TimeoutException e)
                {
                    MessageBox.Show("timeout");
                }
            }
            else if (m_Server != null)
            {
                string xml = GPRSXMLCmd.XmlRequest_sendCSD(m_serverSQ, m_serverSQ, m_serverAnalyzerName, data, m_serverSRC, m_timeout / 1000);
                m_Server.SendCommandAndWaitForAnswer(GPRSStateType.SEND_CSD, m_serverSQ, xml, 2 * m_timeout, false, 0, 0);
                m_serverLastTimeRead = (DateTime.UtcNow.Ticks) / 10000;
                m_serverSQ++;
            }

        }

        public int getSQ()
        {
            return m_serverSQ;
        }

        /// <summary>
        /// m_lastSQRecv is left unchanged, so polling continues only while it is below the new
        /// value.
        /// </summary>
        public void setSQ(int sq)
        {
            m_serverSQ = sq;
        }
    }





}
