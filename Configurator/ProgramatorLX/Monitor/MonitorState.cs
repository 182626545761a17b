/*
 * Turns the raw monitor byte stream from a device into MonitorEvent objects. feed bit-reverses
 * incoming bytes, then addByteToBuffer collects them until a 0x5A 0xA5 marker and a length byte
 * delimit a frame. parseFrame checks the frame's CRC-8 and decodes the common header, and
 * parseFrameWithFormat builds the event subclass named by the format byte. Unless merging is
 * disabled, addToOutputQueue holds fragments of a mixed message in _meLast until they combine.
 * Callers drain finished events with consume and call flushLastMessage to recover a still-held
 * message.
 */
using MixedMessageType = Configurator.Logic.Monitor.MixedMessageType;
using Functions = Configurator.Functions;
using System;
using System.Collections;

using Memory;
using ProgramatorLX.Common;

namespace ProgramatorLX.Monitor
{
    class MonitorState
    {
        public const byte CRC8_POLY = 0x18; /* CRC-8 0x18 = X8+X5+X4+1 */

        private static byte FRAME_BEGIN_1 = 0x5A;
        private static byte FRAME_BEGIN_2 = 0xA5;

        /// <summary>
        /// Values of the format byte at index 9 of a frame. Formats 16 to 31 are the extended
        /// variants, whose header also carries battery, power, acceleration and status words.
        /// </summary>
        public const byte DBG_FORMAT_EVENT                                  = 0;
        public const byte DBG_FORMAT_DEBUG_STRING                           = 1;
        public const byte DBG_FORMAT_STRING                                 = 2;
        public const byte DBG_FORMAT_STATUS                                 = 3;
        public const byte DBG_FORMAT_EVENT_REPORT_VOICE                     = 4;
        public const byte DBG_FORMAT_EVENT_REPORT_GPRS                      = 5;
        public const byte DBG_FORMAT_EVENT_REPORT_SMS                       = 6;
        public const byte DBG_FORMAT_COMMUNICATION                          = 7;
        public const byte DBG_FORMAT_SMS                                    = 8;
        public const byte DBG_FORMAT_GPRS                                   = 9;
        public const byte DBG_FORMAT_CMD_ARGS                               = 10;
        public const byte DBG_FORMAT_MODEM_RESPONSE                         = 11;
        public const byte DBG_FORMAT_MULTI_STRING                           = 12;
        public const byte DBG_FORMAT_STATE                                  = 13;
        public const byte DBG_FORMAT_DESC                                   = 14;
        public const byte DBG_FORMAT_DEBUG_MULTISTRING                      = 15;
        public const byte DBG_FORMAT_EVENT_INFO_EX                          = 16;
        public const byte DBG_FORMAT_DEBUG_STRING_EX                        = 17;
        public const byte DBG_FORMAT_STRING_EX                              = 18;
        public const byte DBG_FORMAT_STATUS_EX                              = 19;
        public const byte DBG_FORMAT_EVENT_REPORT_VOICE_EX                  = 20;
        public const byte DBG_FORMAT_EVENT_REPORT_GPRS_EX                   = 21;
        public const byte DBG_FORMAT_EVENT_REPORT_SMS_EX                    = 22;
        public const byte DBG_FORMAT_COMMUNICATION_EX                       = 23;
        public const byte DBG_FORMAT_SMS_EX                                 = 24;
        public const byte DBG_FORMAT_GPRS_EX                                = 25;
        public const byte DBG_FORMAT_CMD_ARGS_EX                            = 26;
        public const byte DBG_FORMAT_MODEM_RESPONSE_EX                      = 27;
        public const byte DBG_FORMAT_MULTI_STRING_EX                        = 28;
        public const byte DBG_FORMAT_STATE_EX                               = 29;
        public const byte DBG_FORMAT_DESC_EX                                = 30;
        public const byte DBG_FORMAT_DEBUG_MULTISTRING_EX                   = 31;
        public const byte DBG_FORMAT_WIRELESS_INPUT_EVENT                   = 32;
        public const byte DBG_FORMAT_EVENT_REPORT_ETH                       = 34;
        public const byte DBG_FORMAT_ETH                                    = 35;
        public const byte DBG_FORMAT_MULTI_STATUS                           = 36;

        /// <summary>
        /// Among the event constructors here, only the extended GPRS report receives this device
        /// type.
        /// </summary>
        public ENDeviceType _deviceType;

        /// <summary>
        /// True from the start marker until the frame is parsed or rejected; selects the branch
        /// taken in addByteToBuffer.
        /// </summary>
        bool _inFrame;

        /// <summary>
        /// Boxed bytes received since the last clear, including any bytes before the start marker,
        /// so the frame indices are absolute positions in this list.
        /// </summary>
        ArrayList _buffer = new ArrayList();

        /// <summary>
        /// Finished events waiting for consume, in the order they were completed.
        /// </summary>
        Queue _outputQueue = new Queue();
        /// <summary>
        /// _frameBeginIdx is the index of 0x5A in _buffer; _frameEndIdx is the index of the frame's
        /// last byte, derived from the length byte.
        /// </summary>
        int _frameBeginIdx;
        int _frameEndIdx;

        /// <summary>
        /// When true, addToOutputQueue skips all merging and queues each event as soon as it is
        /// built.
        /// </summary>
        bool _dontMerge;

        /// <summary>
        /// The event held back as the start of a mixed message, and its type. NONE together with
        /// null means nothing is held.
        /// </summary>
        MixedMessageType _lastMessageType = MixedMessageType.NONE;
        MonitorEvent _meLast = null;

        /// <summary>
        /// Returns and releases the held event, or null if none. Without this call, a held final
        /// message never reaches consume.
        /// </summary>
        public MonitorEvent flushLastMessage()
        {
            MonitorEvent me = _meLast;
            _meLast = null;
            _lastMessageType = MixedMessageType.NONE;

            return me;
        }



        public MonitorState(ENDeviceType device) :
            this(device, false)
        {
        }

        /// <summary>
        /// Epoch for frame timestamps: 2000-01-02 00:00:00 plus the frame's seconds counter, so
        /// 86400 seconds gives 2000-01-03.
        /// </summary>
        DateTime evBegin = new DateTime(2000,1,2);

        public MonitorState(ENDeviceType device, bool dontMerge)
        {
            _deviceType = device;

            _dontMerge = dontMerge;
        }

        /// <summary>
        /// Bytes are handled one at a time, so a frame may span any number of feed calls. The array
        /// passed in is bit-reversed in place, which alters the caller's copy; null feeds nothing.
        /// </summary>
        public void feed(byte[] input)
        {
            byte[] dbytes = getBytesWithReverse(input);

            foreach (byte b in dbytes)
                addByteToBuffer(b);
        }

        void addByteToBuffer(byte b)
        {
            // Outside a frame, every byte is kept, and only 0x5A immediately followed by 0xA5
            // starts a frame.
            if (!_inFrame)
            {
                int idxNow = _buffer.Add(b);

                if (b == FRAME_BEGIN_2 && idxNow > 0 && _buffer[idxNow - 1].Equals(FRAME_BEGIN_1))
                {
                    _inFrame = true;
                    _frameBeginIdx = idxNow - 1;
                }
            }
            else
            {
                int idxNow = _buffer.Add(b);

                // Index of the CRC byte; the length byte is the one after it.
                int frameLenStartIdx = _frameBeginIdx + 2;

                // The length byte b counts the CRC byte, itself and all bytes after them. Example:
                // with 0x5A at index B and b = 10, _frameEndIdx is B+11 and the frame is the 10
                // bytes at B+2..B+11. Lengths below 3 abort the frame and empty the buffer.
                if (idxNow == frameLenStartIdx + 1)
                {
                    _frameEndIdx = _frameBeginIdx + b + 2 - 1;
                    if (b < 3)
                    {
                        _buffer.Clear();
                        _inFrame = false;
                    }
                }
                else if (idxNow > (frameLenStartIdx + 1) && idxNow == _frameEndIdx)
                {

                    // Runs when the byte at _frameEndIdx arrives. The copy length equals the
                    // length byte, so evFrame begins with the CRC byte, then the length byte.
                    byte[] evFrame = new byte[_frameEndIdx - _frameBeginIdx - 1];

                    Array.Copy(_buffer.ToArray(), frameLenStartIdx, evFrame, 0, evFrame.Length);

                    parseFrame(evFrame);

                    // The buffer is emptied after each complete frame, whether or not it parsed,
                    // which also drops any bytes that preceded the marker.
                    _buffer.Clear();

                    _inFrame = false;
                }
            }
        }

        /// <summary>
        /// Set by a multi-status frame. The next status frame is then swallowed and the flag
        /// cleared; other formats arriving in between leave it set.
        /// </summary>
        bool multiStatus = false;

        /// <summary>
        /// Frame layout: [0] CRC, [1] length, [2..5] little-endian seconds since evBegin, [6] SQ,
        /// [7] BER, [8] hundredths, [9] format, then payload. Frames shorter than 10 bytes or with
        /// a mismatched CRC are dropped without an event.
        /// </summary>
        public void parseFrame(byte[] dta)
        {
            if (dta.Length >= 10)
            {
                // The CRC-8 covers every byte after the CRC byte, length byte included, using
                // polynomial CRC8_POLY and initial value 0.
                byte expCrc8 = (byte)new Configurator.Logic.Security.Crc8(dta, 1, dta.Length - 1, CRC8_POLY, 0).Value;
                byte crc8 = dta[0];

                if (expCrc8 == crc8)
                {
                    uint secs   = Memory.Common.getLEUint(dta, 2);
                    byte sq_Sq  = dta[6];
                    byte sq_Ber = dta[7];
                    byte hundreth = dta[8];
                    byte format  = dta[9];

                    DateTime evt = evBegin.AddSeconds(secs);

                    ushort batt = 0;
                    ushort power = 0;
                    uint acceleration = 0;
                    uint status = 0;

                    int offset = 10;

                    // Formats 0x10..0x1F are the _EX variants, which carry 12 extra bytes (batt 2,
                    // power 2, acceleration 4, status 4) before the payload. This moves the
                    // payload offset from 10 to 22. A frame shorter than 22 bytes here is
                    // dropped.
                    if (format >= 0x10 && format < 0x20)
                    {
                        if (dta.Length < 22)
                            return;

                        batt = Memory.Common.getLEUshort(dta, offset);
                        offset += 2;

                        power = Memory.Common.getLEUshort(dta, offset);
                        offset += 2;

                        acceleration = Memory.Common.getLEUint(dta, offset);
                        offset += 4;

                        status = Memory.Common.getLEUint(dta, offset);
                        offset += 4;
                    }

                    // offset is 10 for ordinary formats and 22 for extended ones. batt, power,
                    // acceleration and status stay 0 unless the format is extended.
                    parseFrameWithFormat(dta, offset, format, evt, hundreth, sq_Sq, sq_Ber, batt, power, acceleration, status);
                }
            }
        }

        void parseFrameWithFormat(byte[] dta, int offset, byte format, DateTime ev, byte hundreth, byte sq_Sq,
            byte sq_Ber, UInt16 batt, UInt16 power, UInt32 acceleration, UInt32 status)
        {
            MonitorEvent resultEvt = null;

            // A format with no case here, such as 15 or 33, leaves resultEvt null, so the frame
            // yields no event.
            switch (format)
            {
                case DBG_FORMAT_EVENT:
                    resultEvt = new MonitorEventEvent(ev, hundreth, sq_Sq, sq_Ber, dta, offset);
                    break;

                case DBG_FORMAT_DEBUG_STRING:
                    resultEvt = new MonitorEventDebugString(ev, hundreth, sq_Sq, sq_Ber, dta, offset);
                    break;

                case DBG_FORMAT_STRING:
                    resultEvt = new MonitorEventString(ev, hundreth, sq_Sq, sq_Ber, dta, offset);
                    break;

                case DBG_FORMAT_STATUS:
                    // A status frame that follows a multi-status frame is not emitted; it only
                    // clears the flag.
                    if (multiStatus == false)
                    {
                        resultEvt = new MonitorEventStatus(ev, hundreth, sq_Sq, sq_Ber, dta, offset);
                    }
                    else
                    {
                        multiStatus = false;
                    }
                    break;

                case DBG_FORMAT_EVENT_REPORT_VOICE:
                    resultEvt = new MonitorEventReportVoice(ev, hundreth, sq_Sq, sq_Ber, dta, offset);
                    break;

                case DBG_FORMAT_EVENT_REPORT_GPRS:
                    resultEvt = new MonitorEventReportGPRS(ev, hundreth, sq_Sq, sq_Ber, dta, offset);
                    break;

                case DBG_FORMAT_EVENT_REPORT_SMS:
                    resultEvt = new MonitorEventReportSMS(ev, hundreth, sq_Sq, sq_Ber, dta, offset);
                    break;

                case DBG_FORMAT_COMMUNICATION:
                    resultEvt = new MonitorEventCommunication(ev, hundreth, sq_Sq, sq_Ber, dta, offset);
                    break;

                case DBG_FORMAT_SMS:
                    resultEvt = new MonitorEventSMS(ev, hundreth, sq_Sq, sq_Ber, dta, offset);
                    break;

                case DBG_FORMAT_GPRS:
                    resultEvt = new MonitorEventGPRS(ev, hundreth, sq_Sq, sq_Ber, dta, offset);
                    break;

                case DBG_FORMAT_CMD_ARGS:
                    resultEvt = new MonitorEventCMDArgs(ev, hundreth, sq_Sq, sq_Ber, dta, offset);
                    break;

                case DBG_FORMAT_MODEM_RESPONSE:
                    resultEvt = new MonitorEventModemResponse(ev, hundreth, sq_Sq, sq_Ber, dta, offset);
                    break;

                case DBG_FORMAT_MULTI_STRING:
                    resultEvt = new MonitorEventMultiString(ev, hundreth, sq_Sq, sq_Ber, dta, offset);
                    break;

                case DBG_FORMAT_STATE:
                    resultEvt = new MonitorEventState(ev, hundreth, sq_Sq, sq_Ber, dta, offset);
                    break;

                case DBG_FORMAT_DESC:
                    resultEvt = new MonitorEventDesc(ev, hundreth, sq_Sq, sq_Ber, dta, offset);
                    break;

                case DBG_FORMAT_EVENT_INFO_EX:
                    resultEvt = new MonitorEventEventEx(ev, hundreth, sq_Sq, sq_Ber, batt, power, acceleration, status, dta, offset);
                    break;

                case DBG_FORMAT_DEBUG_STRING_EX:
                    resultEvt = new MonitorEventDebugStringEx(ev, hundreth, sq_Sq, sq_Ber, batt, power, acceleration, status, dta, offset);
                    break;

                case DBG_FORMAT_STRING_EX:
                    resultEvt = new MonitorEventFormatStringEx(ev, hundreth, sq_Sq, sq_Ber, batt, power, acceleration, status, dta, offset);
                    break;

                case DBG_FORMAT_STATUS_EX:
                    resultEvt = new MonitorEventStatusEx(ev, hundreth, sq_Sq, sq_Ber, batt, power, acceleration, status, dta, offset);
                    break;

                case DBG_FORMAT_EVENT_REPORT_VOICE_EX:
                    resultEvt = new MonitorEventReportVoiceEx(ev, hundreth, sq_Sq, sq_Ber, batt, power, acceleration, status, dta, offset);
                    break;

                case DBG_FORMAT_EVENT_REPORT_GPRS_EX:
                    resultEvt = new MonitorEventReportGPRSEx(_deviceType, ev, hundreth, sq_Sq, sq_Ber, batt, power, acceleration, status, dta, offset);
                    break;

                case DBG_FORMAT_EVENT_REPORT_SMS_EX:
                    resultEvt = new MonitorEventReportSMSEx(ev, hundreth, sq_Sq, sq_Ber, batt, power, acceleration, status, dta, offset);
                    break;

                case DBG_FORMAT_COMMUNICATION_EX:
                    resultEvt = new MonitorEventCommunicationEx(ev, hundreth, sq_Sq, sq_Ber, batt, power, acceleration, status, dta, offset);
                    break;

                case DBG_FORMAT_SMS_EX:
                    resultEvt = new MonitorEventSMSEx(ev, hundreth, sq_Sq, sq_Ber, batt, power, acceleration, status, dta, offset);
                    break;

                case DBG_FORMAT_GPRS_EX:
                    resultEvt = new MonitorEventGPRSEx(ev, hundreth, sq_Sq, sq_Ber, batt, power, acceleration, status, dta, offset);
                    break;

                case DBG_FORMAT_CMD_ARGS_EX:
                    resultEvt = new MonitorEventCMDArgsEx(ev, hundreth, sq_Sq, sq_Ber, batt, power, acceleration, status, dta, offset);
                    break;

                case DBG_FORMAT_MODEM_RESPONSE_EX:
                    resultEvt = new MonitorEventModemResponseEx(ev, hundreth, sq_Sq, sq_Ber, batt, power, acceleration, status, dta, offset);
                    break;

                case DBG_FORMAT_MULTI_STRING_EX:
                    resultEvt = new MonitorEventMultiStringEx(ev, hundreth, sq_Sq, sq_Ber, batt, power, acceleration, status, dta, offset);
                    break;

                case DBG_FORMAT_STATE_EX:
                    resultEvt = new MonitorEventStateEx(ev, hundreth, sq_Sq, sq_Ber, batt, power, acceleration, status, dta, offset);
                    break;

                case DBG_FORMAT_DESC_EX:
                    resultEvt = new MonitorEventDescEx(ev, hundreth, sq_Sq, sq_Ber, batt, power, acceleration, status, dta, offset);
                    break;

                case DBG_FORMAT_DEBUG_MULTISTRING_EX:
                    resultEvt = new MonitorEventDebugMultiStringEx(ev, hundreth, sq_Sq, sq_Ber, batt, power, acceleration, status, dta, offset);
                    break;

                case DBG_FORMAT_WIRELESS_INPUT_EVENT:
                    resultEvt = new MonitorEventWireless(ev, hundreth, sq_Sq, sq_Ber, dta, offset);
                    break;


                case DBG_FORMAT_EVENT_REPORT_ETH:
                    resultEvt = new MonitorEventReportETH(ev, hundreth, sq_Sq, sq_Ber, dta, offset);
                    break;

                case DBG_FORMAT_ETH:
                    resultEvt = new MonitorEventETH(ev, hundreth, sq_Sq, sq_Ber, dta, offset);
                    break;

                case DBG_FORMAT_MULTI_STATUS:
                    multiStatus = true;
                    resultEvt = new MonitorEventMultiStatus(ev, hundreth, sq_Sq, sq_Ber, dta, offset);
                    break;
            }

            if (resultEvt != null)
                addToOutputQueue(resultEvt);
        }

        void addToOutputQueue(MonitorEvent mevent)
        {
            if (_dontMerge)
            {
                _outputQueue.Enqueue(mevent);
                return;
            }

            // At most one event is held in _meLast. A new event of the same mixed type is offered
            // to it through MixMessage, and a type change or a refused merge pushes the held event
            // to the queue first.
            MixedMessageType newType = mevent.getMixedMessageType();

            if (_lastMessageType == MixedMessageType.NONE)
            {
                // With nothing held, plain events and fragments that already report MixEnd are
                // queued directly; anything else becomes the held event.
                if ((newType == MixedMessageType.NONE ||
                    (newType == MixedMessageType.FRAGMENTED_MESSAGE && mevent.MixEnd())))
                    _outputQueue.Enqueue(mevent);
                else
                {
                    _meLast = mevent;
                    _lastMessageType = newType;
                }
            }
            else
            {
                if (newType == _lastMessageType)
                {
                    // When the held event absorbs the new one, the new event is never queued
                    // itself. The combined held event is queued once the absorbed fragment reports
                    // MixEnd.
                    if (_meLast.MixMessage(mevent))
                    {
                        if (mevent.MixEnd())
                        {
                            _outputQueue.Enqueue(_meLast);
                            _lastMessageType = MixedMessageType.NONE;
                            _meLast = null;
                        }
                    }
                    else
                    {
                        // After a refused merge, the held event is queued and the new one is held
                        // in its place, even if it reports MixEnd.
                        _outputQueue.Enqueue(_meLast);
                        _meLast = mevent;
                        _lastMessageType = newType;
                    }

                }
                else
                {
                    // On a type change the held event is queued before the new one is handled, so
                    // output order follows arrival order.
                    _outputQueue.Enqueue(_meLast);

                    if (newType == MixedMessageType.NONE)
                    {
                        _outputQueue.Enqueue(mevent);
                        _lastMessageType = MixedMessageType.NONE;
                        _meLast = null;
                    }
                    else
                    {
                        // A new non-NONE type is held even if it is already complete, unlike in
                        // the nothing-held branch above.
                        _meLast = mevent;
                        _lastMessageType = newType;
                    }
                }

            }
        }

        /// <summary>
        /// Bit-reverses every byte of the given array in place and returns that same array; null
        /// becomes an empty array.
        /// </summary>
        private byte[] getBytesWithReverse(byte[] input)
        {
            if (input != null)
            {
                for (int i = 0; i < input.Length; i++)
                    input[i] = reverseByte(input[i]);
            }
            else
            {
                input = new byte[0];
            }

            return input;
        }

        /// <summary>
        /// Mirrors bit order, so bit 0 becomes bit 7 and so on: 0x01 becomes 0x80, and 0x0C becomes
        /// 0x30.
        /// </summary>
        private byte reverseByte(byte p)
        {
            int tmpInteger = 0x00000000;
            tmpInteger = tmpInteger | ((p & 1)   << 7);
            tmpInteger = tmpInteger | ((p & 2)   << 5);
            tmpInteger = tmpInteger | ((p & 4)   << 3);
            tmpInteger = tmpInteger | ((p & 8)   << 1);
            tmpInteger = tmpInteger | ((p & 16)  >> 1);
            tmpInteger = tmpInteger | ((p & 32)  >> 3);
            tmpInteger = tmpInteger | ((p & 64)  >> 5);
            tmpInteger = tmpInteger | ((p & 128) >> 7);
            return (byte)tmpInteger;
        }

        /// <summary>
        /// Returns the oldest finished event, or null when the queue is empty; an event held for
        /// merging is not returned here.
        /// </summary>
        public MonitorEvent consume()
        {
            if (_outputQueue.Count > 0)
                return (MonitorEvent)_outputQueue.Dequeue();

            return null;
        }
    }


}
