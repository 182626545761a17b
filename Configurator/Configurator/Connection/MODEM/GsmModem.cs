/*
 * Drives a GSM modem over a serial port with AT commands. It opens the port from the settings in
 * an RS232 object, resets and unlocks the modem, dials a data call and hangs it up. Commands that
 * expect a reply go through issueCommand, which writes the text and then polls checkAnswer in 100
 * ms steps. checkAnswer reads the raw reply into the shared m_buffer and classifies it by
 * substring into a MODEM_ANSWER value. The m_bShouldBeOpen flag gates writing and ends the polling
 * loops, and the last classified answer is kept so getLastAnswer can describe a failed dial.
 */
using System;
using System.Windows.Forms;
using System.Threading;

using ProgramatorLX.Common;

namespace Configurator.Connection.MODEM
{

    class GSMModem
    {
        /// <summary>
        /// Number of bytes held in m_buffer from the latest checkAnswer call; it is reset to zero
        /// at the start of each read.
        /// </summary>
        int m_len;
        /// <summary>
        /// While false, issueCommand and issueCommandNoCheck write nothing and return false, and
        /// the wait loops in checkAnswer, issueCommand and resync stop at their next check.
        /// </summary>
        bool m_bShouldBeOpen;
        private const int MAX_RS_BUFFER_SIZE = 500;
        /// <summary>
        /// One byte larger than the read limit, so checkAnswer can put a zero after a full 500-byte
        /// reply.
        /// </summary>
        byte[] m_buffer = new byte[MAX_RS_BUFFER_SIZE+1];

        RS232 m_rs;
   
        /// <summary>
        /// Set by each checkAnswer call made inside issueCommand, so after a failed dial it holds
        /// the modem's final reply, such as BUSY.
        /// </summary>
        MODEM_ANSWER m_lastAnswer;
        public System.IO.Ports.SerialPort m_serialPort;

    
        /// <summary>
        /// The constructor opens the port at once through setRS232State, so a bad port name or a
        /// non-numeric baud rate surfaces as an exception here.
        /// </summary>
        public GSMModem(RS232 rs)
        {
            m_bShouldBeOpen = true;
            m_len = 0;
            m_lastAnswer = MODEM_ANSWER.MA_NONE;
            m_rs = rs;
            m_serialPort = new System.IO.Ports.SerialPort();
            setRS232State();
        }

        public string getLastAnswer() {
            // Only the three dial failure replies have a text; any other last answer, including OK
            // and CONNECT, gives null.
            switch (m_lastAnswer) {
                case MODEM_ANSWER.MA_NO_ANSWER:
                    return "NO ANSWER";

                case MODEM_ANSWER.MA_NO_CARRIER:
                    return "NO CARRIER";

                case MODEM_ANSWER.MA_BUSY:
                    return "BUSY";

            }
            return null;
        }

        public string getPhoneNumberOfModem() {
            return m_rs.PhoneNumber;
        }

        void setRS232State()
        {
            // Closing first lets PortName and the other settings be changed; resync calls this on
            // every pass to reopen the port fresh.
            if (m_serialPort.IsOpen)
            {
                m_serialPort.Close();
            }

            // Int32.Parse throws FormatException when the configured baud rate is not a number.
            m_serialPort.BaudRate = Int32.Parse(m_rs.BaudRate);
            m_serialPort.ReadBufferSize = 2048;
            // 100 ms matches the polling step of issueCommand, so a read with nothing pending
            // gives up within one step.
            m_serialPort.ReadTimeout = 100;
            m_serialPort.WriteTimeout = 5000;
            m_serialPort.PortName = m_rs.PortName;
            m_serialPort.Handshake = System.IO.Ports.Handshake.None;
            m_serialPort.Open();
            // Any failure while raising RTS and DTR is ignored, leaving the port open without
            // those lines set.
            try
            {
                m_serialPort.RtsEnable = true;
                m_serialPort.DtrEnable = true;
            } catch (Exception)
            {
                //Noop
            }
        }

        public void setEventHandlerForDataReceived(System.IO.Ports.SerialDataReceivedEventHandler handler)
        {
            // SerialPort raises DataReceived on a worker thread, not the UI thread, so the handler
            // must not touch controls directly.
            m_serialPort.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(handler);
        }

        public void close()
        {
            if (m_serialPort.IsOpen)
            {
                // The pause leaves the line silent before the +++ escape, since Hayes-style modems
                // honour the escape only after a guard time without data.
                System.Threading.Thread.Sleep(2000);
                m_serialPort.ReadTimeout = 100;
                // issueCommand writes nothing while the flag is false, for instance after
                // terminate, so without this the modem would not be told to hang up.
                m_bShouldBeOpen = true; // must be
                // +++ returns the modem to command mode and ATH drops the call. Both wait 1.5 s,
                // which is 15 polling steps, and their results are ignored.
                issueCommand("+++", MODEM_ANSWER.MA_OK, 1500);
                issueCommand("ATH\r\n", MODEM_ANSWER.MA_OK, 1500);

                m_bShouldBeOpen = false;
                m_serialPort.Close();
            }
        }

        public void closeImmediately()
        {
            // Closes the port without the escape and hang-up, and leaves m_bShouldBeOpen
            // unchanged.
            if(m_serialPort.IsOpen)
            {
                m_serialPort.Close();
            }
        }

        public void terminate()
        {
            // Only clears the flag; the port stays open, but pending and later commands stop
            // writing and polling at their next check.
            m_bShouldBeOpen = false;
        }

        public bool dialWithDataMode()
        {
            // values: no compression (but error correction = normal), max.window size,
            //         max.packet size (4096!!), inactivity timer
            if (issueCommand("AT%C0\r", MODEM_ANSWER.MA_OK, 100))
                issueCommand("AT+DS=3,0,4096,20\r", MODEM_ANSWER.MA_OK, 100);

            // The wait here is 500 ms, five polling steps, because the buffer size constant is
            // passed as the time.
            if (issueCommand("AT+CPIN?\r", MODEM_ANSWER.MA_CPIN_ENTER_PIN, MAX_RS_BUFFER_SIZE)) {
                // When the SIM asks for a PIN and none is configured, the method gives up before
                // dialing.
                if (m_rs.PIN == null || m_rs.PIN.Length == 0)
                    return false;

                // A rejected PIN, or a SIM still not ready afterwards, only adds a one-second
                // pause; dialing goes ahead either way.
                if (!issueCommand("AT+CPIN=\"" + m_rs.PIN + "\"\r", MODEM_ANSWER.MA_OK, 1000))
                    Thread.Sleep(1000);

                if (!issueCommand("AT+CPIN?\r", MODEM_ANSWER.MA_CPIN_OK, MAX_RS_BUFFER_SIZE))
                    Thread.Sleep(1000);
            }

            // Dialing waits up to 50 s, which is 500 polling steps. issueCommand returns false
            // early on any reply other than OK or nothing, such as BUSY or NO CARRIER, and that
            // reply stays in m_lastAnswer.
            if (issueCommand("ATD" + m_rs.PhoneNumber + "\r", MODEM_ANSWER.MA_CONNECT, 50000))
            {
                m_serialPort.ReadTimeout = 100;
                return true;
            }

            else
                return false;
        }

        public bool resync()
        {
            // If we have successfully resynced then return TRUE. 
            // Program must stop and reset if return is FALSE
            bool bRes = false;

            // n counts passes, so at most three attempts are made, each one reopening the port.
            int n = 0;
            // issue a RESET (?) command till receive an answer
            while (m_bShouldBeOpen && !bRes && m_serialPort.IsOpen && n < 3)
            {

                Application.DoEvents();
                setRS232State();

                // AT+CFUN=1 is sent only on the first pass, with a 50 ms wait, and its result is
                // ignored.
                if (n == 0)
                    issueCommand("AT+CFUN=1\r", MODEM_ANSWER.MA_OK, 50);

                ++n;
                n %= 10;

                // The three commands run in order and stop at the first failure. AT+CMEE=1 asks
                // for numeric error codes, the form checkAnswer matches for error 515. AT&F
                // restores factory settings, and ATE0 then turns off command echo so the buffer
                // holds only the modem's replies.
                if (!issueCommand("AT+CMEE=1\r", MODEM_ANSWER.MA_OK, 1000) ||
                   !issueCommand("AT&F\r", MODEM_ANSWER.MA_OK, MAX_RS_BUFFER_SIZE) ||
                   !issueCommand("ATE0\r", MODEM_ANSWER.MA_OK, MAX_RS_BUFFER_SIZE))
                {
                    Thread.Sleep(200);  // maybe modem balance or something, do wait
                    continue;
                }

                if (!issueCommand("AT+CPIN?\r", MODEM_ANSWER.MA_CPIN_OK, MAX_RS_BUFFER_SIZE))
                {
                    // Without a configured PIN, a SIM that is not ready ends the loop and resync
                    // returns false.
                    if (m_rs.PIN == null || m_rs.PIN.Length == 0)
                        break;

                    // A failed PIN step costs one second and starts the whole pass again, using up
                    // one of the three attempts.
                    if (!issueCommand("AT+CPIN=\"" + m_rs.PIN + "\"\r", MODEM_ANSWER.MA_OK, 1000))
                    {
                        Thread.Sleep(1000);
                        continue;
                    }

                    if (!issueCommand("AT+CPIN?\r", MODEM_ANSWER.MA_CPIN_OK, MAX_RS_BUFFER_SIZE))
                    {
                        Thread.Sleep(1000);
                        continue;
                    }

                }

                // PIN is OK now

                for (int i = 0; i < 3 && m_bShouldBeOpen; i++) Thread.Sleep(1000); // wait 3 seconds

                // The three one-second sleeps before this line stop early if terminate is called,
                // yet the pass still counts as a success.
                bRes = true;
            }
            return bRes;
        }




        /// <summary>
        /// Writes the command, then polls for the expected answer. A wait of 1500 ms gives n = 15
        /// steps of 100 ms and r = 0, while 50 ms gives n = 0 and a single check after sleeping r =
        /// 50 ms. The method returns true as soon as the expected answer appears. It returns false
        /// once time runs out or the flag clears, or, when waiting for CONNECT, as soon as any
        /// other reply arrives.
        /// </summary>
        bool issueCommand(string command, MODEM_ANSWER expected, int waitMiliseonds)
        {
            Application.DoEvents();

            MODEM_ANSWER ma = MODEM_ANSWER.MA_NONE;

            if (m_bShouldBeOpen)
            {
                do
                {
                    bool bSkipEvents = false;

                    try
                    {
                        // A write blocked for more than the 5 s WriteTimeout throws
                        // TimeoutException, which the catch below turns into a false result.
                        m_serialPort.Write(command);

                        if (waitMiliseonds > 0)
                        {
                            int n = waitMiliseonds / 100;
                            int r = waitMiliseonds % 100;

                            bool bNotMissTheAnswer = false;
                            for (int i = 0; i < n && m_bShouldBeOpen; ++i)
                            {
                                Thread.Sleep(100);

                                if ((m_lastAnswer = ma = checkAnswer()) == expected)
                                    return true;

                                if (expected == MODEM_ANSWER.MA_CONNECT && ma != MODEM_ANSWER.MA_OK && ma != MODEM_ANSWER.MA_NONE)
                                    return false;

                                // A "> " prompt for SMS text is answered with Ctrl-Z (0x1A), which
                                // ends message entry so the modem is not left waiting for text.
                                if (ma == MODEM_ANSWER.MA_CMGS_READY)
                                    issueCommandNoCheck("\x1A");

                                // Once any reply has been seen, the final check after the
                                // remainder wait is skipped.
                                if (ma != MODEM_ANSWER.MA_NONE)
                                    bNotMissTheAnswer = true;

                                Application.DoEvents();
                            }

                            if (!bNotMissTheAnswer && m_bShouldBeOpen)
                            {
                                if (m_bShouldBeOpen)
                                    Thread.Sleep(r);

                                if ((m_lastAnswer = ma = checkAnswer()) == expected)
                                    return true;

                                if (ma == MODEM_ANSWER.MA_CMGS_READY)
                                    issueCommandNoCheck("\x1A");                      

                                Application.DoEvents();
                            }
                        }
                        else
                        {
                            if ((m_lastAnswer = ma = checkAnswer()) == expected)
                                return true;

                            if (ma == MODEM_ANSWER.MA_CMGS_READY)
                                issueCommandNoCheck("\x1A");
                        }
                    }

                    catch (TimeoutException)
                    {
                        // For a dial still waiting for CONNECT, the message pump is skipped after
                        // a timeout.
                        if (m_bShouldBeOpen && expected == MODEM_ANSWER.MA_CONNECT && (ma == MODEM_ANSWER.MA_OK || ma == MODEM_ANSWER.MA_NONE))
                            bSkipEvents = true;
                    }

                    if (!bSkipEvents)
                        Application.DoEvents();

                    // Caller ID, ring, error 515 and registration notices count as unrelated
                    // traffic: the command is written again and the wait starts over. Any other
                    // answer, including none, ends the loop with false.
                    if (ma != MODEM_ANSWER.MA_CLIP &&
                        ma != MODEM_ANSWER.MA_RING &&
                        ma != MODEM_ANSWER.MA_CME_515 &&
                        ma != MODEM_ANSWER.MA_CREG1)
                        break;

                } while (m_bShouldBeOpen);
            }

            return false;
        }

        /// <summary>
        /// Writes without reading a reply, and returns false only when the flag is cleared or the
        /// write times out.
        /// </summary>
        bool issueCommandNoCheck(string command)
        {
            Application.DoEvents();

            if (m_bShouldBeOpen)
            {
                try
                {
                    m_serialPort.Write(command);
                    return true;
                }



                catch (TimeoutException)
                {
                }

            }

            return false;
        }

        MODEM_ANSWER checkAnswer()
        {
            m_len = 0;

            // wait until nothing received for 200 ms
            for (int i = 0; m_len < MAX_RS_BUFFER_SIZE && i < 2 && m_bShouldBeOpen; i++)
            {
                Application.DoEvents();

                int r;
                try
                {
                    // Each read appends after the bytes already gathered and never takes more than
                    // the space left, so m_len stays at most 500.
                    r = m_serialPort.Read(m_buffer, m_len, MAX_RS_BUFFER_SIZE - m_len);
                }
                catch (TimeoutException)
                {
                    // A read timeout of 100 ms, set in setRS232State, uses up one of the two
                    // attempts.
                    continue;
                }
                catch (InvalidOperationException)
                {
                    // serial port is closed
                    break;
                }


                if (r <= 0)
                    Thread.Sleep(100);
                else
                {
                    m_len += r;

                    // A reply longer than four bytes that ends in a line feed is taken as
                    // complete, which stops reading early.
                    if (m_buffer[m_len - 1] == '\n' && m_len > 4)
                        break;
                }

            }
            if (m_len == 0)
                return MODEM_ANSWER.MA_NONE;

            // Zero after the data; the slot always exists because the buffer holds 501 bytes.
            m_buffer[m_len] = 0;

            MODEM_ANSWER ma = MODEM_ANSWER.MA_UNKNOWN;

            // Caller ID or ring text makes the modem hang up with ATH at once. The answer stays
            // CLIP or RING only when none of the patterns below also matches, so a buffer with
            // "RING" and "OK" returns MA_OK.
            if (checkAnswerStrStr("CLIP") != -1)
            {
                disconnectIncomingCall(MODEM_ANSWER.MA_CLIP);
                ma = MODEM_ANSWER.MA_CLIP;
            }
            else if (checkAnswerStrStr("RING") != -1)
            {
                disconnectIncomingCall(MODEM_ANSWER.MA_RING);
                ma = MODEM_ANSWER.MA_RING;
            }

            // Tests run in this order and the first match wins. A buffer holding both "CPIN:
            // READY" and "OK" gives MA_CPIN_OK, and one with "OK" and "ERROR" gives MA_OK.
            if (checkAnswerStrStr("+CPMS: ") != -1)
                return MODEM_ANSWER.MA_CPMS;

            if (checkAnswerStrStr("+CMGR: ") != -1)
                return MODEM_ANSWER.MA_CMGR;

            if (checkAnswerStrStr("+CMGS: ") != -1)
                return MODEM_ANSWER.MA_CMGS;

            if (checkAnswerStrStr("\r\n>") != -1)
                return MODEM_ANSWER.MA_CMGS_READY;

            if (checkAnswerStrStr("+CSQ: ") != -1)
                return MODEM_ANSWER.MA_CSQ;

            if (checkAnswerStrStr("CPIN: SIM PIN") != -1)
                return MODEM_ANSWER.MA_CPIN_ENTER_PIN;

            if (checkAnswerStrStr("CPIN: READY") != -1)
                return MODEM_ANSWER.MA_CPIN_OK;

            if (checkAnswerStrStr("+COPS: ") != -1)
                return MODEM_ANSWER.MA_COPS;

            if (checkAnswerStrStr("OK") != -1)
                return MODEM_ANSWER.MA_OK;

            if (checkAnswerStrStr("CPIN: SIM PUK") != -1 ||
                checkAnswerStrStr("CPIN: SIM PIN2") != -1 ||
                checkAnswerStrStr("CPIN: SIM PUK2") != -1 ||
                checkAnswerStrStr("CPIN: PH-SIM PIN") != -1 ||
                checkAnswerStrStr("CPIN: PH-NET PIN") != -1)
                return MODEM_ANSWER.MA_CPIN_LOCKED;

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

            if (checkAnswerStrStr("ERROR") != -1)
                return MODEM_ANSWER.MA_ERROR;

            // Data arrived but matched no pattern gives MA_UNKNOWN, unless a call notice set CLIP
            // or RING above.
            return ma;
        }

        int checkAnswerStrStr(string str)
        {
            // The pattern is converted to ASCII bytes and searched within the first m_len bytes;
            // only a result other than -1 and below m_len is returned.
            int f = Functions.memstr(m_buffer, System.Text.Encoding.ASCII.GetBytes(str), m_len);
            if (f != -1 && f < m_len)
                return f;

            return -1;
        }

        void disconnectIncomingCall(MODEM_ANSWER ma)
        {
            // The hang-up is written without waiting for a reply, and the answer kind passed in is
            // not used.
            issueCommandNoCheck("ATH\r\n");
        }

    }
}
