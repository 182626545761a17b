/*
 * Drives a GSM modem over a serial port with AT commands. The constructor opens the port from the
 * RS232 settings, resync resets the modem and unlocks the SIM, dialWithDataMode dials the
 * configured number and waits for CONNECT, and close escapes to command mode and hangs up. Every
 * command goes through issueCommand, which writes text, polls checkAnswer in 100 ms steps and
 * compares the classified reply with the expected one. checkAnswer fills m_buffer and m_len, which
 * checkAnswerStrStr then searches. m_bShouldBeOpen is a shared cancel flag: once terminate clears
 * it, the waiting loops stop and commands return false.
 */
using MODEM_ANSWER = Configurator.Connection.MODEM.MODEM_ANSWER;
using Functions = Configurator.Functions;
using System;
using System.Text;
using System.IO.Ports;
using ProgramatorLX.Common;


namespace ProgramatorLX.Connection.MODEM
{
    class GSMModem
    {
        /// <summary>
        /// One extra byte is allocated in m_buffer so that checkAnswer can write a 0 after a full
        /// 500-byte read.
        /// </summary>
        private const int MAX_RS_BUFFER_SIZE = 500;
        byte[] m_buffer = new byte[MAX_RS_BUFFER_SIZE+1];
        private int m_len;
        /// <summary>
        /// Set true by the constructor and cleared by terminate. close sets it true again for a
        /// moment so the hang-up commands can still be sent.
        /// </summary>
        private bool m_bShouldBeOpen;
        public SerialPort m_serialPort = null;
        private RS232 m_rs;
        /// <summary>
        /// Written by issueCommand after every poll, so it holds the last classified reply, not
        /// only the expected one.
        /// </summary>
        private MODEM_ANSWER m_lastAnswer;
        /// <summary>
        /// Gives text only for the three dial failures. Any other answer, including MA_OK and
        /// MA_NONE, yields null.
        /// </summary>
        public string getLastAnswer()
        {
            switch (m_lastAnswer)
            {
                case MODEM_ANSWER.MA_NO_ANSWER: return "NO ANSWER";
                case MODEM_ANSWER.MA_NO_CARRIER: return "NO CARRIER";
                case MODEM_ANSWER.MA_BUSY: return "BUSY";
                default: return null;
            }
        }

        /// <summary>
        /// Opens the port at once, so a bad baud string or an unusable port name makes construction
        /// throw.
        /// </summary>
        public GSMModem(RS232 rs)
        {
            m_bShouldBeOpen = true;
            m_len = 0;
            m_lastAnswer = MODEM_ANSWER.MA_NONE;
            m_rs = rs;
            m_serialPort = new SerialPort();
            setRS232State();
        }

        public string getPhoneNumberOfModem()
        {
            return m_rs.PhoneNumber;
        }

        /// <summary>
        /// The port is closed first because PortName cannot be changed on an open SerialPort.
        /// resync calls this on every attempt to reopen the port with fresh settings.
        /// </summary>
        private void setRS232State()
        {
            if (m_serialPort.IsOpen)
                m_serialPort.Close();
            m_serialPort.BaudRate = int.Parse(m_rs.BaudRate);
            m_serialPort.ReadBufferSize = 2048;
            // With a 100 ms read timeout, a checkAnswer call that gets no data lasts about two
            // timeouts, about 200 ms.
            m_serialPort.ReadTimeout = 100;
            m_serialPort.WriteTimeout = 5000;
            m_serialPort.PortName = m_rs.PortName;
            m_serialPort.Handshake = Handshake.None;
            m_serialPort.Open();
            try
            {
                m_serialPort.RtsEnable = true;
                m_serialPort.DtrEnable = true;
            }
            catch (Exception e)
            {

            }
        }


        public void setEventHandlerForDataReceived(SerialDataReceivedEventHandler handler)
        {
            // The wrapper delegate means the handler cannot later be removed with -=, since a
            // different delegate instance was added.
            m_serialPort.DataReceived += new SerialDataReceivedEventHandler(handler.Invoke);
            // Mono's SerialPort never raises DataReceived: there the handler is called while bytes
            // wait on the open port (one call at a time; the handler reads from the sender).
            if (Type.GetType("Mono.Runtime") != null)
                m_dataReceivedPoll = new System.Threading.Timer(o =>
                {
                    // TryEnter skips a tick while the previous handler call is still running, so
                    // handler calls never overlap. The poll starts after 100 ms and repeats every
                    // 100 ms, passing null event args.
                    if (!System.Threading.Monitor.TryEnter(m_pollLock)) return;
                    try { if (m_serialPort.IsOpen && m_serialPort.BytesToRead > 0) handler(m_serialPort, null); }
                    finally { System.Threading.Monitor.Exit(m_pollLock); }
                }, null, 100, 100);
        }

        private System.Threading.Timer m_dataReceivedPoll;
        private readonly object m_pollLock = new object();

        public void close()
        
        {
            // The poll timer is stopped first, so the handler no longer reads from the port while
            // the hang-up replies are being read.
            if (m_dataReceivedPoll != null) m_dataReceivedPoll.Dispose();
            if (m_serialPort.IsOpen) 
            {
                // Hayes-style modems accept "+++" only after a guard period of silence, which this
                // pause provides.
                System.Threading.Thread.Sleep(2000);
                m_serialPort.ReadTimeout = 100;
                // Without this, a prior terminate call would make both commands return false
                // without writing anything.
                m_bShouldBeOpen = true;
                // Both results are ignored: ATH is sent even if the escape got no OK.
                issueCommand("+++", MODEM_ANSWER.MA_OK, 1500);
                issueCommand("ATH\r\n", MODEM_ANSWER.MA_OK, 1500);
               
                
                m_bShouldBeOpen = false;

                m_serialPort.Close();
            }

        }

        public void closeImmediately()
        {
            if (m_dataReceivedPoll != null) m_dataReceivedPoll.Dispose();
            if (m_serialPort.IsOpen)
            {
                m_serialPort.Close();
            }
        }

        public void terminate()
        {
            m_bShouldBeOpen = false;
        }

        /// <summary>
        /// Returns true only when the dial gets CONNECT. If the SIM asks for a PIN and none is
        /// configured, it returns false without dialing. Failed PIN steps only add a one-second
        /// pause, and dialing is still attempted.
        /// </summary>
        public bool dialWithDataMode()
        {
            // The second setup command is sent only if the first answered OK; neither result
            // affects the return value.
            if (issueCommand("AT%C0\r", MODEM_ANSWER.MA_OK, 100))
                issueCommand("AT+DS=3,0,4096,20\r", MODEM_ANSWER.MA_OK, 100);
            // MAX_RS_BUFFER_SIZE is used here only as a 500 ms wait.
            if (issueCommand("AT+CPIN?\r", MODEM_ANSWER.MA_CPIN_ENTER_PIN, MAX_RS_BUFFER_SIZE))
            {
                if (m_rs.PIN == null || m_rs.PIN.Length == 0)
                    return false;
                if (!issueCommand("AT+CPIN=\"" + m_rs.PIN + "\"\r", MODEM_ANSWER.MA_OK, 1000))
                {
                    System.Threading.Thread.Sleep(1000);

                }
                if (!issueCommand("AT+CPIN?\r", MODEM_ANSWER.MA_CPIN_OK, MAX_RS_BUFFER_SIZE))
                {
                    System.Threading.Thread.Sleep(1000);

                }
            }
            // A 50000 ms wait gives 500 polls. issueCommand ends early on BUSY, NO CARRIER or any
            // other reply besides OK, and that reply stays in m_lastAnswer for getLastAnswer.
            if (issueCommand("ATD" + m_rs.PhoneNumber + "\r", MODEM_ANSWER.MA_CONNECT, 50000))
            {
                m_serialPort.ReadTimeout = 100;
                return true;
            }

            return false;

   
        }

        /// <summary>
        /// Makes at most three attempts, and stops sooner on success, terminate, a closed port, or
        /// a locked SIM with no PIN configured. A failed step pauses, then restarts the whole
        /// sequence from setRS232State.
        /// </summary>
        public bool resync()
        {
            int nCounter = 0;
            bool bret = false;
            while (m_bShouldBeOpen && !bret && m_serialPort.IsOpen && nCounter < 3)
            {
                System.Windows.Forms.Application.DoEvents();

                setRS232State();

                // CFUN is sent only on the first attempt, and its result is ignored. With a 50 ms
                // wait there are no 100 ms steps, so only one final check is made.
                if (nCounter == 0)
                {
                    issueCommand("AT+CFUN=1\r", MODEM_ANSWER.MA_OK, 50);
                }

                // The modulo never takes effect, because the loop condition stops at 3; nCounter
                // runs 1, 2, 3.
                nCounter = (nCounter + 1) % 10;

                // The || short-circuits, so a failed command skips the rest. ATE0 must come after
                // AT&F, because the factory reset would restore echo.
                if (!issueCommand("AT+CMEE=1\r", MODEM_ANSWER.MA_OK, 1000) ||
                   !issueCommand("AT&F\r", MODEM_ANSWER.MA_OK, MAX_RS_BUFFER_SIZE) ||
                   !issueCommand("ATE0\r", MODEM_ANSWER.MA_OK, MAX_RS_BUFFER_SIZE))
                {
                    System.Threading.Thread.Sleep(200);
                    continue;
                }
                // If the SIM is not ready and no PIN is configured, the loop breaks and resync
                // returns false. Otherwise the PIN is sent and the status checked again.
                if (!issueCommand("AT+CPIN?\r", MODEM_ANSWER.MA_CPIN_OK, MAX_RS_BUFFER_SIZE))
                {
                    if (m_rs.PIN == null || m_rs.PIN.Length == 0)
                        break;
                    if (!issueCommand("AT+CPIN=\"" + m_rs.PIN + "\"\r", MODEM_ANSWER.MA_OK, 1000))
                    {
                        System.Threading.Thread.Sleep(1000);
                        continue;
                    }
                    if (!issueCommand("AT+CPIN?\r", MODEM_ANSWER.MA_CPIN_OK, MAX_RS_BUFFER_SIZE))
                    {
                        System.Threading.Thread.Sleep(1000);
                        continue;
                    }
                }
                // Three one-second pauses follow, each ending early once terminate clears the
                // flag.
                for (int i = 0; i < 3 && m_bShouldBeOpen; i++)
                {
                    System.Threading.Thread.Sleep(1000);
                }

                // Success is still reported if terminate was called during that pause.
                bret = true;
            }
            return bret;
        }

        /// <summary>
        /// Returns true only when a poll classifies the reply as expected. waitMiliseonds is split
        /// into 100 ms steps plus a remainder. Each step also runs checkAnswer's own blocking
        /// reads, so the real wait is longer than the nominal one.
        /// </summary>
        private bool issueCommand(string command, MODEM_ANSWER expected, int waitMiliseonds)

        {
            System.Windows.Forms.Application.DoEvents();
            MODEM_ANSWER ma = MODEM_ANSWER.MA_NONE;
            if (m_bShouldBeOpen)
            {
                do
                {
                    bool bSkipDoEvents = false;
                    try
                    {
                        m_serialPort.Write(command);
                        if (waitMiliseonds > 0)
                        {
                            // For example, 1500 gives 15 steps and a remainder of 0, while 50
                            // gives 0 steps and a remainder of 50.
                            int iter = waitMiliseonds / 100;
                            int left = waitMiliseonds % 100;
                            bool bGetSomeChars = false;
                            for (int i = 0; i < iter && m_bShouldBeOpen; i++)
                            {
                                System.Threading.Thread.Sleep(100);

                                m_lastAnswer = ma = checkAnswer();
                                if (ma == expected)
                                    return true;
                                // While dialing, any reply other than OK, nothing, or CONNECT ends
                                // the wait at once with false.
                                if (expected == MODEM_ANSWER.MA_CONNECT && ma != MODEM_ANSWER.MA_OK &&
                                    ma != MODEM_ANSWER.MA_NONE)
                                    return false;


                                // The SMS text prompt "\r\n>" is answered with Ctrl+Z so the modem
                                // stops waiting for message text.
                                if (ma == MODEM_ANSWER.MA_CMGS_READY)
                                    issueCommandNoCheck("\x1a"); //CTRL + z

                                if (ma != MODEM_ANSWER.MA_NONE)
                                    bGetSomeChars = true;
                                System.Windows.Forms.Application.DoEvents();
                            }

                            // The remainder wait and the final check run only if no step received
                            // anything. With zero steps, as for 50 ms, this is the only check.
                            if (!bGetSomeChars && m_bShouldBeOpen)
                            {
                                if (m_bShouldBeOpen)
                                    System.Threading.Thread.Sleep(left);

                                m_lastAnswer = ma = checkAnswer();
                                if (ma == expected)
                                    return true;
                                if (ma == MODEM_ANSWER.MA_CMGS_READY)
                                    issueCommandNoCheck("\x1a"); //CTRL + z
                                System.Windows.Forms.Application.DoEvents();
                            }
                        }
                        else
                        {
                            // With a zero or negative wait, there is a single immediate check.
                            m_lastAnswer = ma = checkAnswer();
                            if (ma == expected)
                                return true;
                            if (ma == MODEM_ANSWER.MA_CMGS_READY)
                                issueCommandNoCheck("\x1a");


                        }
                    }
                    catch (System.TimeoutException e)
                    {
                        // A timeout comes from Write. While dialing, with only OK or nothing seen
                        // so far, the message pump is skipped before the loop decides whether to
                        // repeat.
                        if (m_bShouldBeOpen && expected == MODEM_ANSWER.MA_CONNECT &&
                            (ma == MODEM_ANSWER.MA_OK || ma == MODEM_ANSWER.MA_NONE))
                            bSkipDoEvents = true;
                    }
                    if (!bSkipDoEvents)
                        System.Windows.Forms.Application.DoEvents();
                    // The command is written again only after an incoming call (CLIP, RING), error
                    // 515 or +CREG: 1. Every other result ends the loop, and the method returns
                    // false.
                    if (ma != MODEM_ANSWER.MA_CLIP &&
                        ma != MODEM_ANSWER.MA_RING &&
                        ma != MODEM_ANSWER.MA_CME_515 &&
                        ma != MODEM_ANSWER.MA_CREG1)
                        break;
                }
                while (m_bShouldBeOpen);

            }
            return false;
        }

        /// <summary>
        /// Writes without reading any reply. Returns false on a write timeout or after terminate;
        /// other exceptions reach the caller.
        /// </summary>
        private bool issueCommandNoCheck(string command)
        {
            System.Windows.Forms.Application.DoEvents();
            if (m_bShouldBeOpen)
            {
                try
                {
                    m_serialPort.Write(command);
                    return true;
                }
                catch (System.TimeoutException e)
                {
                    return false;
                }

            }
            return false;
        }

        /// <summary>
        /// Reads at most twice into m_buffer, then classifies by substring search in a fixed order
        /// where the first match wins. For example, "\r\n+CPIN: READY\r\n\r\nOK\r\n" yields
        /// MA_CPIN_OK, because CPIN: READY is tested before OK.
        /// </summary>
        private MODEM_ANSWER checkAnswer()
        {
            // Each call starts from an empty buffer, so a reply split across two calls is
            // classified piece by piece.
            m_len = 0;
            for (int i = 0; m_len < MAX_RS_BUFFER_SIZE && i < 2
                && m_bShouldBeOpen; i++)
            {
                System.Windows.Forms.Application.DoEvents();
                int ret;
                try
                {
                    ret = m_serialPort.Read(m_buffer, m_len, MAX_RS_BUFFER_SIZE - m_len);
                }
                catch (System.TimeoutException e)
                {
                    // A timed-out read still uses up one of the two attempts.
                    continue;
                }
                catch (System.InvalidOperationException e)
                {
                    // The port was closed, so reading stops and whatever is already buffered is
                    // classified.
                    break;

                }

                if (ret <= 0)
                {
                    System.Threading.Thread.Sleep(100);
                    continue;
                }
                m_len += ret;

                // A read ending in LF with more than 4 bytes counts as complete. A bare "\r\n"
                // keeps reading.
                if (m_buffer[m_len - 1] == 10 && m_len > 4)
                {
                    break;
                }
            }
            if (m_len == 0)
                return MODEM_ANSWER.MA_NONE;
            // Writing here is in bounds even when m_len is 500, because of the extra byte.
            m_buffer[m_len] = 0;


            MODEM_ANSWER retma = MODEM_ANSWER.MA_UNKNOWN;

            // An incoming call is hung up at once, but classification goes on. A later match in
            // the same buffer overrides CLIP or RING; otherwise it is returned, and issueCommand
            // writes the command again.
            if (checkAnswerStrStr("CLIP") != -1)
            {
                disconnectIncomingCall(MODEM_ANSWER.MA_CLIP);
                retma = MODEM_ANSWER.MA_CLIP;
            }
            else if (checkAnswerStrStr("RING") != -1)
            {
                disconnectIncomingCall(MODEM_ANSWER.MA_RING);
                retma = MODEM_ANSWER.MA_RING;

            }


            if (checkAnswerStrStr("+CPMS: ") != -1)
            {
                return MODEM_ANSWER.MA_CPMS;
            }
            if (checkAnswerStrStr("+CMGR: ") != -1)
            {
                return MODEM_ANSWER.MA_CMGR;
            }
            if (checkAnswerStrStr("+CMGS: ") != -1)
            {
                return MODEM_ANSWER.MA_CMGS;
            }

            if (checkAnswerStrStr("\r\n>") != -1)
            {
                return MODEM_ANSWER.MA_CMGS_READY;
            }

            if (checkAnswerStrStr("+CSQ: ") != -1)
            {
                return MODEM_ANSWER.MA_CSQ;
            }

            if (checkAnswerStrStr("CPIN: SIM PIN") != -1)
            {
                return MODEM_ANSWER.MA_CPIN_ENTER_PIN;
            }

            if (checkAnswerStrStr("CPIN: READY") != -1)
            {
                return MODEM_ANSWER.MA_CPIN_OK;
            }

            if (checkAnswerStrStr("+COPS: ") != -1)
            {
                return MODEM_ANSWER.MA_COPS;
            }
            // OK is tested after the information replies, so "+CSQ: ..\r\n\r\nOK" reports MA_CSQ,
            // but before CONNECT, BUSY and ERROR.
            if (checkAnswerStrStr("OK") != -1)
                return MODEM_ANSWER.MA_OK;

            if (checkAnswerStrStr("CPIN: SIM PUK") != -1 ||
                checkAnswerStrStr("CPIN: SIM PIN2") != -1 ||
                checkAnswerStrStr("CPIN: SIM PUK2") != -1 ||
                checkAnswerStrStr("CPIN: PH-SIM PIN") != -1 ||
                checkAnswerStrStr("CPIN: PH-NET PIN") != -1)
            {
                return MODEM_ANSWER.MA_CPIN_LOCKED;
            }

            if (checkAnswerStrStr("+CME ERROR: 515") != -1 ||
                 checkAnswerStrStr("+CMS ERROR: 515") != -1)
                return MODEM_ANSWER.MA_CME_515;

            if (checkAnswerStrStr("+CREG: 1") != -1)
                return MODEM_ANSWER.MA_CREG1;

            if (checkAnswerStrStr("CONNECT") != -1)
                return MODEM_ANSWER.MA_CONNECT;


            if (checkAnswerStrStr("BUSY") != -1)
                return MODEM_ANSWER.MA_BUSY;

            if (checkAnswerStrStr("NO ANSWER") != -1)
                return MODEM_ANSWER.MA_NO_ANSWER;

            if (checkAnswerStrStr("NO CARRIER") != -1)
                return MODEM_ANSWER.MA_NO_CARRIER;

            // ERROR is tested last, so the 515 codes tested earlier take priority.
            if (checkAnswerStrStr("ERROR") != -1)
                return MODEM_ANSWER.MA_ERROR;


            // Bytes arrived but nothing matched, so the result is MA_UNKNOWN unless a call was
            // seen.
            return retma;

        }

        private int checkAnswerStrStr(string  str)
        {

            // The search covers only the m_len bytes from the latest checkAnswer. The result is
            // the match position or -1.
            int strPos = Functions.memstr(m_buffer, Encoding.ASCII.GetBytes(str), m_len);
            if (strPos != -1 && strPos < m_len)
                return strPos;
            return -1;
        }



        private void disconnectIncomingCall(MODEM_ANSWER ma)
        {
            // No reply is read here, so the modem's answer to ATH is left for the next
            // checkAnswer.
            issueCommandNoCheck(("ATH\r\n"));
        }

    }


}
