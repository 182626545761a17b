/*
 * Base type for one decoded monitor frame: it holds the header's device time, hundredths and
 * signal-quality pair and supplies default hooks that subclasses override. MonitorState asks each
 * event for its mixed message type and calls MixMessage and MixEnd to decide whether consecutive
 * frames are merged, and the defaults here make a plain event pass straight through. Shared
 * helpers turn payload bytes and strings into printable text and classify raw event type and
 * number codes.
 */
using MixedMessageType = Configurator.Logic.Monitor.MixedMessageType;
using System;
using System.Text;
using System.Drawing;

using ProgramatorLX.Common;

namespace ProgramatorLX.Monitor
{
    public class MonitorEvent
    {
        readonly DateTime ev;
        readonly byte hundreth;
        readonly byte sq_Sq;
        readonly byte sq_Ber;

        public DateTime getDeviceTime()
        {
            return ev;
        }

        public byte getHundreth()
        {
            return hundreth;
        }

        public MonitorEvent(DateTime ev, byte hundreth, byte sq_Sq, byte sq_Ber)
        {
            this.ev = ev;
            this.hundreth = hundreth;
            // SQ is clamped: 99 becomes 0 and anything above 32 becomes 32, so 40 reads back as 32
            // and 20 stays 20. BER is stored as given.
            this.sq_Sq = (sq_Sq < 0 || sq_Sq == 99) ? (byte)0 : (sq_Sq > 32 ? (byte)32 : sq_Sq);
            this.sq_Ber = sq_Ber;
        }

        public byte getSQ
        {
            get
            {
                return sq_Sq;
            }
        }

        public byte getBER
        {
            get
            {
                return sq_Ber;
            }
        }

        public virtual String ToStringDt(ENDeviceType dt)
        {
            return ToString();
        }

        /// <summary>
        /// Reads payload from offset up to the first zero byte or the array end. Example: 0x41 0x42
        /// 0x00 gives "AB" with nullCharFound true, while 0x01 0x41 gives "0141".
        /// </summary>
        protected String getNullTerminatedString(byte[] input, int offset, ref bool nullCharFound)
        {
            // For binary subclasses the whole rest of the array is returned as uppercase hex
            // without dashes, and nullCharFound keeps the caller's value.
            if (isBinaryData())
                return BitConverter.ToString(input, offset, input.Length - offset).Replace("-", "");

            nullCharFound = false;

            int i;
            bool isAscii = true;
            for (i = offset; i < input.Length; i++)
            {
                if (input[i] == 0)
                {
                    nullCharFound = true;
                    break;
                }

                // Each byte is tested as a char whose code point is the byte value, but an
                // accepted run is then decoded as UTF-8. One byte that fails every test turns the
                // whole run into hex.
                if (!Char.IsLetterOrDigit((Char)input[i]) &&
                    !Char.IsPunctuation((Char)input[i]) &&
                    !Char.IsWhiteSpace((Char)input[i]) &&
                    !Char.IsSymbol((Char)input[i]))
                {
                    isAscii = false;
                }
            }

            if (isAscii)
            {
                UTF8Encoding encoding = new UTF8Encoding();
                String ret = "";
                ret = Encoding.UTF8.GetString(input, offset, (i - offset));

                return ret;
            }

            return BitConverter.ToString(input, offset, (i - offset)).Replace("-", "");
        }

        /// <summary>
        /// Wraps non-empty text in single quotes, with CR and LF written as the two-character
        /// escapes \r and \n. Null or empty input gives "" rather than empty quotes.
        /// </summary>
        protected static String getDisplayable(String input)
        {
            if (input != null && input.Length > 0)
                return "'" + input.Replace("\n", "\\n").Replace("\r", "\\r") + "'";
            else
                return "";
        }

        /// <summary>
        /// With these defaults (NONE, false, true), MonitorState queues a base event at once and
        /// never holds it for merging.
        /// </summary>
        public virtual MixedMessageType getMixedMessageType()
        {
            return MixedMessageType.NONE;
        }

        public virtual bool MixMessage(MonitorEvent me)
        {
            return false;
        }

        public virtual bool MixEnd()
        {
            return true;
        }

        internal virtual bool ToFileOnly()
        {
            return false;
        }

        /// <summary>
        /// Gives "(sq,ber)", e.g. "(20,0)", using the clamped SQ.
        /// </summary>
        public string getCSQ()
        {
            return "(" + this.sq_Sq + "," + this.sq_Ber + ")";
        }


        public virtual System.Drawing.Color getColorForLogGUI()
        {
            // NOP, defaultno crna
            return Color.Black;
        }

        virtual protected bool isBinaryData()
        {
            return false;
        }

        public virtual bool isTest()
        {
            return false;
        }

        public virtual bool isPower()
        {
            return false;
        }

        public virtual bool isMalfunction()
        {
            return false;
        }

        public virtual bool isReport()
        {
            return false;
        }

        public virtual bool isEvent()
        {
            return false;
        }

        public virtual bool isLink()
        {
            return false;
        }

        public virtual bool isCommunication()
        {
            return false;
        }

        public virtual bool isCommunicationSendingOK()
        {
            return false;
        }

        public virtual bool isSystem()
        {
            return false;
        }

        public virtual bool isDebug()
        {
            return false;
        }

        /// <summary>
        /// Type codes 0x06 or 0x07 count as power only with numbers 0 or 1. The malfunction check
        /// below accepts those types with any number, so every power pair is also a malfunction.
        /// </summary>
        virtual protected bool isPowerForEvtAndEvtNumber(byte evt_type, byte evt_number)
        {
            return (evt_type == 0x07 || evt_type == 0x06) && (evt_number == 0x00 || evt_number == 0x01);
        }

        virtual protected bool isMalfunctionForEvtAndEvtNumber(byte evt_type, byte evt_number)
        {
            return evt_type == 0x07 || evt_type == 0x06;
        }

        virtual protected bool isLinkForEvtAndEvtNumber(byte evt_type, byte evt_number)
        {
            return evt_type == 0x11 || evt_type == 0x10;
        }

        /// <summary>
        /// Maps the raw category byte through MonitorEventCommunication.getCommType and is true
        /// only for the four test communication types.
        /// </summary>
        virtual protected bool isTestForCat(byte what)
        {
            MonitorEventCommunication.COMMUNICATION_TYPE commType = MonitorEventCommunication.getCommType(what);
            return commType == MonitorEventCommunication.COMMUNICATION_TYPE.TEST_GPRS ||
                commType == MonitorEventCommunication.COMMUNICATION_TYPE.TEST_GPRS_OLD ||
                commType == MonitorEventCommunication.COMMUNICATION_TYPE.TEST_SMS ||
                commType == MonitorEventCommunication.COMMUNICATION_TYPE.TEST_SMS_OLD;
        }

        public virtual bool isSystemForEvtAndEvtNumber(byte evt_type, byte evt_number)
        {
            return evt_type == 0x08 || evt_type == 0x09 || evt_type == 0x12 || evt_type == 0x14 || evt_type == 0x15;
        }

    }
}
