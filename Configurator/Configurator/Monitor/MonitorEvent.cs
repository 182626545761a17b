/*
 * Holds what every monitor log entry shares: a device timestamp with hundredths, a signal-quality
 * and BER pair, and an event manager. It supplies neutral defaults that subclasses override to
 * classify and render themselves. MonitorState builds instances from decoded frames and calls
 * getMixedMessageType, MixMessage, MixEnd and VisibleOnLog to decide whether an entry is queued at
 * once or merged with later ones. The protected helpers turn payload bytes into readable text or
 * hex, and map raw event type and number codes to the classification flags.
 */
using System;
using System.Drawing;
using System.Text;
using Configurator.Logic.Device;
using Configurator.Logic.Device.Events;

namespace Configurator.Monitor
{
    /// <summary>
    /// On its own the base class renders as an empty string, never merges and reports false for
    /// every category.
    /// </summary>
    public class MonitorEvent
    {
        private readonly DateTime ev;
        private readonly byte sq_Sq;
        private readonly byte sq_Ber;
        private readonly byte hundreth;

        protected IDeviceEventManager deviceEventManager;

        public DateTime getDeviceTime()
        {
            return ev;
        }

        public byte getHundreth()
        {
            return hundreth;
        }

        public MonitorEvent(IDeviceEventManager deviceEventManager, DateTime ev, byte hundreth, byte sq_Sq, byte sq_Ber)
        {
            this.deviceEventManager = deviceEventManager;

            this.ev = ev;
            this.hundreth = hundreth;
            // Clamps signal quality to 0..32, with 99 checked first so it becomes 0 rather than
            // 32; for example 15 stays 15, 40 becomes 32 and 99 becomes 0.
            this.sq_Sq = (byte)((sq_Sq >= 0 && sq_Sq != 99) ? ((sq_Sq > 32) ? (byte)32 : sq_Sq) : (byte)0);
            this.sq_Ber = sq_Ber;
        }

        public byte getSQ
        {
            get
            {
                return this.sq_Sq;
            }
        }

        public byte getBER
        {
            get
            {
                return this.sq_Ber;
            }
        }

        /// <summary>
        /// Ignores the device type and falls back to the parameterless ToString, which is empty
        /// here.
        /// </summary>
        public virtual string ToStringDt(DeviceType dt)
        {
            return this.ToString();
        }
        public virtual string ToStringCPX()
        {
            return ToString(deviceEventManager);
        }

        public override string ToString()
        {
            return "";
        }

        public virtual string ToString(IDeviceEventManager deviceEventManager)
        {
            return "";
        }

        /// <summary>
        /// Reads from offset up to the first zero byte or the array end, and sets nullCharFound
        /// when a zero byte stopped the scan. If every byte before that point is a letter, digit,
        /// punctuation, whitespace or symbol, the range is decoded as UTF-8; otherwise it comes
        /// back as hex with no separators. For {0x41,0x42,0x00} at offset 0 the result is "AB" with
        /// nullCharFound true, and for {0x41,0x01} it is "4101". When isBinaryData is true, the
        /// whole tail from offset is returned as hex and nullCharFound is left as passed in.
        /// </summary>
        protected string getNullTerminatedString(byte[] input, int offset, ref bool nullCharFound)
        {
            if (isBinaryData())
                return BitConverter.ToString(input, offset, (input.Length - offset)).Replace("-", "");
            else
                nullCharFound = false;

            int i;
            bool flag = true;
            for (i = offset; i < input.Length; i++)
            {
                if (input[i] == 0)
                {
                    nullCharFound = true;
                    break;
                }
                else
                {
                    // Each byte is tested as a single char code, so one unprintable byte anywhere
                    // before the terminator switches the whole range to hex.
                    if (char.IsLetterOrDigit((char)input[i]) == false && //Определяем, являются ли символы печатными
                        char.IsPunctuation((char)input[i]) == false &&
                        char.IsWhiteSpace((char)input[i]) == false &&
                        char.IsSymbol((char)input[i]) == false)
                    {
                        flag = false;
                    }
                }
            }
            if (flag)
            {
                new UTF8Encoding();
                return Encoding.UTF8.GetString(input, offset, i - offset);
            }
            else
                return BitConverter.ToString(input, offset, (i - offset)).Replace("-", "");
        }

        /// <summary>
        /// Wraps text in single quotes and shows CR and LF as the two-character escapes, so a value
        /// ending in CR LF prints as 'ok\r\n' on one line; null or empty input gives an empty
        /// string with no quotes.
        /// </summary>
        protected static string getDisplayable(string input)
        {
            if (input != null && input.Length > 0)
                return "'" + input.Replace("\n", "\\n").Replace("\r", "\\r") + "'";
            else
                return "";
        }


        public virtual MixedMessageType getMixedMessageType()
        {
            return MixedMessageType.NONE;
        }

        /// <summary>
        /// These defaults make MonitorState queue a base entry directly: the merge type is NONE,
        /// merges are refused, and every message counts as the end of a mix.
        /// </summary>
        public virtual bool MixMessage(MonitorEvent me)
        {
            return false;
        }

        public virtual bool MixEnd()
        {
            return true;
        }

        internal virtual Boolean ToFileOnly()
        {
            return false;
        }

        /// <summary>
        /// Formats the stored pair using the clamped quality; for example, quality 15 and BER 0
        /// give "(15,0)".
        /// </summary>
        public String getCSQ()
        {
            return "(" + sq_Sq + "," + sq_Ber + ")";
        }

        public virtual Color getColorForLogGUI()
        {
            return Color.Black;
        }

        protected virtual bool isBinaryData() //true не сработает для остатков предыдущего сообщения. false сработает правильно, поэтому при неизвестном формате сообщения сворачиваем в строку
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

        public virtual bool VisibleOnLog()
        {
            return true;
        }

        /// <summary>
        /// True only for event types 6 or 7 with event number 0 or 1. Every match here therefore
        /// also matches isMalfunctionForEvtAndEvtNumber, which accepts types 6 and 7 with any
        /// number.
        /// </summary>
        protected virtual Boolean isPowerForEvtAndEvtNumber(byte evt_type, byte evt_number)
        {
            return ((evt_type == 7 || evt_type == 6) && (evt_number == 0 || evt_number == 1));
        }

        protected virtual Boolean isMalfunctionForEvtAndEvtNumber(byte evt_type, byte evt_number)
        {
            return (evt_type == 7 || evt_type == 6);
        }

        protected virtual bool isLinkForEvtAndEvtNumber(byte evt_type, byte evt_number)
        {
            return evt_type == 17 || evt_type == 16;
        }


        /// <summary>
        /// Maps the category byte through MonitorEventCommunication.getCommType and accepts the
        /// four test types, GPRS and SMS in both their old and current forms.
        /// </summary>
        protected virtual bool isTestForCat(byte what)
        {
            MonitorEventCommunication.COMMUNICATION_TYPE a = MonitorEventCommunication.getCommType(what);
            return a == MonitorEventCommunication.COMMUNICATION_TYPE.TEST_GPRS || a == MonitorEventCommunication.COMMUNICATION_TYPE.TEST_GPRS_OLD || a == MonitorEventCommunication.COMMUNICATION_TYPE.TEST_SMS || a == MonitorEventCommunication.COMMUNICATION_TYPE.TEST_SMS_OLD;
        }

         public virtual bool isSystemForEvtAndEvtNumber(byte evt_type, byte evt_number)
        {
            return (evt_type == 8) || (evt_type == 9) || (evt_type == 18) || (evt_type == 20) || (evt_type == 21);
        }
    }
}
