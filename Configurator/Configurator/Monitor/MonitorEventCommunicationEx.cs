/*
 * Decodes a modem communication record, which is one code byte followed by a null-terminated text.
 * The base helper reads the text and also reports whether the terminator was present. The code
 * byte drives most behaviour: the display text through MonitorEventCommunication.ToStringStatic,
 * the mixed message type, test classification and whether the event counts as a successful send.
 * MixMessage appends a following communication or command-args event's text after this event's
 * text and stores the result in that other event.
 */
using System.Drawing;
using Configurator.Logic.Device.Events;

namespace Configurator.Monitor
{
    using System;

    /// <summary>
    /// Message that may be sent from device to notify PC tool about modem communication error
    /// </summary>
    public class MonitorEventCommunicationEx : MonitorEventEx
    {
        /// <summary>
        /// This is the communication code byte and is zero when the input was too short. Both
        /// getCommType and the checks for test and sending OK read it.
        /// </summary>
        private readonly byte what;

        /// <summary>
        /// Is used to indicate if a '\0' char was found.
        /// </summary>
        private readonly bool _nullCharFound = true;

        /// <summary>
        /// Is used to indicate if a '\0' char was found. Otherwise MonitorFields.info will not be considered 0-terminated
        /// string (MonitorRecord.NULL_TERM == 0x00).
        /// </summary>
        public bool isNullCharFound()
        {
            return _nullCharFound;
        }

        /// <summary>
        /// Constructs debug message.
        /// </summary>
        public MonitorEventCommunicationEx(IDeviceEventManager deviceEventManager, DateTime ev, byte hundreth, byte sq_Sq, byte sq_Ber, ushort batt, ushort power, uint acceleration, uint status, byte[] input, int offset)
            : base(deviceEventManager, ev, hundreth, sq_Sq, sq_Ber, batt, power, acceleration, status)
        {
            // At least one byte is needed at the offset. If the input is shorter, what stays 0,
            // info stays null and _nullCharFound keeps its initial true.
            if (input.Length >= offset + 1)
            {
                what = input[offset];
                offset++;
                // The text begins immediately after the code byte.
                info = this.getNullTerminatedString(input, offset, out _nullCharFound);
            }
        }

        public String GetInfo()
        {
            return info;
        }
        public byte getWhat()
        {
            return what;
        }

        internal void setInfo(String p)
        {
            info = p;
        }
        /// <summary>
        /// The setter is private, so only the constructor and setInfo can change the text, and
        /// setInfo is only reachable from within the assembly.
        /// </summary>
        protected String info { get; private set; }

        public override string ToString()
        {
            return MonitorEventCommunication.ToStringStatic(what, info);
        }

        public override MixedMessageType getMixedMessageType()
        {
            // The four SERVER_START variants all map to SERV_START and COMMAND maps to
            // COMMAND_AND_ARGS. Every other type falls through to NONE.
            MonitorEventCommunication.COMMUNICATION_TYPE t = MonitorEventCommunication.getCommType(what);
            switch (t)
            {
                case MonitorEventCommunication.COMMUNICATION_TYPE.SERVER_START:
                case MonitorEventCommunication.COMMUNICATION_TYPE.SERVER_START_OLD:
                case MonitorEventCommunication.COMMUNICATION_TYPE.SERVER_START_H:
                case MonitorEventCommunication.COMMUNICATION_TYPE.SERVER_START_OLD_H:
                    return MixedMessageType.SERV_START;
                case MonitorEventCommunication.COMMUNICATION_TYPE.COMMAND:
                    return MixedMessageType.COMMAND_AND_ARGS;
            }
            return MixedMessageType.NONE;
        }

        /// <summary>
        /// The joined text is this event's text followed by the other event's text, and it is
        /// written into the other event while this one is left unchanged. For example, "AT+" here
        /// and "CMD" there leave "AT+CMD" in the other event. A result of false means the type was
        /// not recognised and nothing was merged.
        /// </summary>
        public override bool MixMessage(MonitorEvent me)
        {
            if (me is MonitorEventCommunication)
            {
                ((MonitorEventCommunication)me).SetInfo(GetInfo() + ((MonitorEventCommunication)me).GetInfo());
                return true;
            }
            else if (me is MonitorEventCommunicationEx)
            {
                string myString = GetInfo();
                string hisString = ((MonitorEventCommunicationEx)me).GetInfo();
                ((MonitorEventCommunicationEx)me).setInfo(myString + hisString);
                return true;
            }
            else if (me is MonitorEventCMDArgs)
            {
                ((MonitorEventCMDArgs)me).setInfo(GetInfo() + ((MonitorEventCMDArgs)me).GetInfo());
                return true;
            }
            else if (me is MonitorEventCMDArgsEx)
            {
                ((MonitorEventCMDArgsEx)me).setInfo(GetInfo() + ((MonitorEventCMDArgsEx)me).GetInfo());
                return true;
            }
            return false;
        }

        public override Color getColorForLogGUI()
        {
            return System.Drawing.Color.BlueViolet;
        }

        public override bool isTest()
        {
            // Test classification comes from the base helper, applied to the code byte.
            return isTestForCat(what);
        }

        public override bool isCommunication()
        {
            return true;
        }

        public override bool isCommunicationSendingOK()
        {
            // Only the code 0x09 counts as a successful send. Any other value, including 0 from a
            // short record, returns false.
            return (what == 0x09);
        }
    }
}
