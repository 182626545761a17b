/*
 * Turns a raw byte stream from a device into a queue of MonitorEvent objects. feed mirrors the bit
 * order of each incoming byte and passes the result through the TEA decoder when it is enabled. It
 * then pushes the bytes one at a time into a state machine that finds the 0x5A 0xA5 marker, reads
 * a length byte and cuts out a frame. parseFrame checks the frame's CRC8, decodes the common
 * header and lets parseFrameWithFormat build the subclass for the format byte. addToOutputQueue
 * either queues each event directly or, when merging is on, holds fragments in _meLast until their
 * mixed message is complete. Callers feed data, drain with consume until it returns null, and use
 * flushLastMessage to collect a held partial message.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Configurator.Common;
using System.Windows.Forms;
using System.Resources;
using Resources;
using Configurator;

using Configurator.Locale;
using Configurator.Logic.Device.Events;
using Configurator.Logic.Security;
using Configurator.Logic.Device.Comunication;
using Configurator.Logic.Device;

namespace Configurator.Monitor
{
    /// <summary>
    /// Parsing state survives between feed calls, so a frame split across several inputs is still
    /// assembled; because of that, bytes from unrelated streams must not be mixed in one instance.
    /// </summary>
    public class MonitorState
    {
        private IDeviceEventManager deviceEventManager;

        /// <summary>
        /// Bytes received since the last completed or dropped frame, including any noise before a
        /// marker; the indices below are positions in this list.
        /// </summary>
        private readonly ArrayList _buffer = new ArrayList();
        private bool _inFrame;
        /// <summary>
        /// Index in _buffer of the 0x5A byte that opened the current frame.
        /// </summary>
        private int _frameBeginIdx;
        /// <summary>
        /// Index in _buffer of the frame's last byte, set once the length byte arrives.
        /// </summary>
        private int _frameEndIdx;
        /// <summary>
        /// Finished events waiting for consume, in the order they were released.
        /// </summary>
        private Queue _outputQueue = new Queue();
        /// <summary>
        /// When true, every parsed event is queued at once, which skips both merging and the
        /// VisibleOnLog filter.
        /// </summary>
        private bool _dontMerge;
        /// <summary>
        /// Message held back while later fragments of the same mixed type are merged into it; null
        /// when nothing is pending.
        /// </summary>
        private MonitorEvent _meLast;
        public TeaEncrypt teaDecoder = new TeaEncrypt();
        

        private const byte FRAME_BEGIN_1 = 0x5a;
        private const byte FRAME_BEGIN_2 = 0xa5;

        public const byte CRC8_POLY = 0x18;    //от него элемент валидации в этом протоколе считается

        public const byte DBG_FORMAT_EVENT                  =   0;   //'старый' формат события. В нём нельзя отличить текст в обычной кодировке от текста в utf8, когда шрифт - латиница, а в ТС пользуются кирилицей
        public const byte DBG_FORMAT_DEBUG_STRING           =   1;   //'старый' формат отладочного сообщения
        public const byte DBG_FORMAT_STRING                 =   2;   //'старый' формат произвольной строки
        public const byte DBG_FORMAT_STATUS                 =   3;   //'старый' формат события индикации состояния
        public const byte DBG_FORMAT_EVENT_REPORT_VOICE     =   4;   //'старый' формат отчёта о доставке по голосу
        public const byte DBG_FORMAT_EVENT_REPORT_GPRS      =   5;   //'старый' формат отчёта о доставке по GPRS
        public const byte DBG_FORMAT_EVENT_REPORT_SMS       =   6;   //'старый' формат отчёта о доставке по SMS
        public const byte DBG_FORMAT_COMMUNICATION          =   7;   //'старый' формат отчёта о коммуникации
        public const byte DBG_FORMAT_SMS                    =   8;   //'старый' формат SMS
        public const byte DBG_FORMAT_GPRS                   =   9;   //'старый' формат GPRS
        public const byte DBG_FORMAT_CMD_ARGS               =   10;  //'старый' формат команды-запроса
        public const byte DBG_FORMAT_MODEM_RESPONSE         =   11;  //'старый' формат ответа встроенного модемного модуля
        public const byte DBG_FORMAT_MULTI_STRING           =   12;  //'старый' формат комбинированной строки
        public const byte DBG_FORMAT_STATE                  =   13;  //'старый' формат совершённой реакции объекта
        public const byte DBG_FORMAT_DESC                   =   14;  //'старый' формат описания
        public const byte DBG_FORMAT_DEBUG_MULTISTRING      =   15;  //'старый' формат отладочного многострочного сообщения


        /// <summary>
        /// parseFrame treats formats 16 through 31 as carrying an extra 12-byte block of battery,
        /// power, acceleration and status before the payload.
        /// </summary>
        public const byte DBG_FORMAT_EVENT_INFO_EX          =   16;  //'новый' формат события
        public const byte DBG_FORMAT_DEBUG_STRING_EX        =   17;  //'новый' формат отладочного сообщения
        public const byte DBG_FORMAT_STRING_EX              =   18;  //'новый' формат произвольной строки
        public const byte DBG_FORMAT_STATUS_EX              =   19;  //'новый' формат события индикации состояния
        public const byte DBG_FORMAT_EVENT_REPORT_VOICE_EX  =   20;  //'новый' формат отчёта о доставке по голосу
        public const byte DBG_FORMAT_EVENT_REPORT_GPRS_EX   =   21;  //'новый' формат отчёта о доставке по GPRS
        public const byte DBG_FORMAT_EVENT_REPORT_SMS_EX    =   22;  //'новый' формат отчёта о доставке по SMS
        public const byte DBG_FORMAT_COMMUNICATION_EX       =   23;  //'новый' формат отчёта о коммуникации
        public const byte DBG_FORMAT_SMS_EX                 =   24;  //'новый' формат SMS
        public const byte DBG_FORMAT_GPRS_EX                =   25;  //'новый' формат GPRS
        public const byte DBG_FORMAT_CMD_ARGS_EX            =   26;  //'новый' формат команды-запроса
        public const byte DBG_FORMAT_MODEM_RESPONSE_EX      =   27;  //'новый' формат ответа встроенного модемного модуля
        public const byte DBG_FORMAT_MULTI_STRING_EX        =   28;  //'новый' формат комбинированной строки
        public const byte DBG_FORMAT_STATE_EX               =   29;  //'новый' формат совершённой реакции объекта
        public const byte DBG_FORMAT_DESC_EX                =   30;  //'новый' формат описания
        public const byte DBG_FORMAT_DEBUG_MULTISTRING_EX   =   31;  //'новый' формат отладочного многострочного сообщения


        /// <summary>
        /// From 32 upward the header has no extra block; 33 has no constant here and so yields no
        /// event.
        /// </summary>
        public const byte DBG_FORMAT_WIRELESS_INPUT_EVENT   =   32;  //Формат события беспроводного входа
        public const byte DBG_FORMAT_EVENT_REPORT_ETH       =   34;  //Формат доставки по Ethernet
        public const byte DBG_FORMAT_ETH                    =   35;  //Формат отправки по Ethernet
        public const byte DBG_FORMAT_MULTI_STATUS           =   36;  //Формат комбинированного состояния

        /// <summary>
        /// Hands over the held partial message, if any, and clears the hold.
        /// </summary>
        public MonitorEvent flushLastMessage()
        {
            MonitorEvent mm = _meLast;
            _meLast = null;
            return mm;
        }

        public MonitorState(IDeviceEventManager deviceEventManager, string monitorCode)
            : this(deviceEventManager, monitorCode, false)
        {
        }

        /// <summary>
        /// A null monitorCode is treated as empty before the key is derived.
        /// </summary>
        public MonitorState(IDeviceEventManager deviceEventManager, string monitorCode, bool dontMerge)
        {
            this.deviceEventManager = deviceEventManager;
            _dontMerge = dontMerge;
            SetEventsDecryptionKey(monitorCode == null ? "" : monitorCode);
        }

        /// <summary>
        /// A non-empty pass is hashed with TeaEncrypt.Get16BytesSha1Hash to form the key; an empty
        /// pass sets an empty key.
        /// </summary>
        private void SetEventsDecryptionKey(string pass)
        {
            if (pass.Length > 0)
            {
                teaDecoder.Key = TeaEncrypt.Get16BytesSha1Hash(pass);    //32 символа
            }
            else
            {
                teaDecoder.Key = "";
            }
        }

        /// <summary>
        /// Bit reversal comes first and decryption second, so the decoder sees mirrored bytes. Its
        /// output reaches the framer in the same order. Null input becomes an empty array and adds
        /// nothing.
        /// </summary>
        public void feed(byte[] input)
        {
            byte[] buf = getBytesWithReverse(input);
            if (teaDecoder.Enabled == true)
            {
                byte[] ba = teaDecoder.DecryptData(buf);
                foreach (byte b in ba) 
                {
                    addByteToBuffer(b);
                }
            }
            else
            {
                foreach (byte b in buf)
                {
                    addByteToBuffer(b);
                }
            }
        }



        /// <summary>
        /// Base point of the device clock. Each frame's seconds field is added to it, so a value of
        /// 3600 means one hour after this point.
        /// </summary>
        DateTime evBegin = new DateTime(2000, 1, 2);
        /// <summary>
        /// Set by a multi-status frame and cleared by the next plain status frame, which then
        /// produces no event.
        /// </summary>
        private bool multiStatus = false;

        /// <summary>
        /// Merge type of _meLast, or NONE when nothing is held.
        /// </summary>
        private MixedMessageType _lastMessageType = MixedMessageType.NONE;

        /// <summary>
        /// Outside a frame, every byte is appended until a 0xA5 directly follows a 0x5A. Inside a
        /// frame, the byte at start + 3 is taken as length L, and the frame ends at index start + L
        /// + 1, so the L bytes from start + 2 to the end are passed on. With the marker at indexes
        /// 0 and 1 and L = 12 at index 3, the frame ends at 13 and indexes 2..13 are copied. An L
        /// of 2 or less puts the end at or before the length byte, so the frame is dropped.
        /// </summary>
        private void addByteToBuffer(byte b)
        {
            if (!_inFrame)
            {
                int i = _buffer.Add(b);

                // _buffer stores boxed bytes, so Equals compares the stored byte with the
                // constant's byte value.
                if (b == FRAME_BEGIN_2 && i > 0 && _buffer[i - 1].Equals(FRAME_BEGIN_1))
                {
                    _inFrame = true;
                    _frameBeginIdx = i - 1;
                }
            }
            else
            {
                int i = _buffer.Add(b);
                if (i == (_frameBeginIdx + 2 + 1 /*frm len field*/))
                {
                    _frameEndIdx = _frameBeginIdx + (((byte)b) + 2) - 1;
                    if (_frameEndIdx <= i)
                    {
                        //Длина кадра слишком мала, кадр отбрасывается.
                        _buffer.Clear();
                        _inFrame = false;
                    }
                }
                else
                {
                    // The lower bound excludes the byte at start + 2, which arrives before
                    // _frameEndIdx is set for this frame and could otherwise equal a stale end
                    // index left from a previous frame.
                    if (i > (_frameBeginIdx + 2 + 1) && i == _frameEndIdx)
                    {
                        //Дошли до конца кадра.
                        int frame_size = (_frameEndIdx - _frameBeginIdx - 1);
                        byte[] frame_buffer = new byte[frame_size];
                        // The copy starts two bytes after the marker's first byte, so neither
                        // marker byte reaches parseFrame.
                        Array.Copy(_buffer.ToArray(), _frameBeginIdx + 2 /*frm begin*/, frame_buffer, 0, frame_buffer.Length); //from 'len' field to crc

                        // parseFrame runs before the buffer is cleared, and any event it builds
                        // goes to the output queue rather than being returned.
                        parseFrame(frame_buffer);

                        // Clearing the list also makes the next marker's indices start from zero
                        // again.
                        _buffer.Clear();
                        _inFrame = false;
                    }
                }
            }
        }

        /// <summary>
        /// Frames shorter than 10 bytes, or with a CRC mismatch, are dropped with no event and no
        /// error. Byte 0 is the CRC, byte 1 the firmware mode, bytes 2..5 little-endian seconds,
        /// then quality, BER and hundredths, with the format byte at 9. The payload starts at
        /// offset 10, or at 22 for formats 16..31 once the 12-byte block is read.
        /// </summary>
        public void parseFrame(byte[] dta)
        {
            if (dta.Length >= 10)
            {
                // Crc8 is given the bytes from index 1 to the end, the protocol polynomial and an
                // initial value of 0; its result is truncated to a byte before it is compared with
                // dta[0].
                byte crc_calc = (byte)((ICrc)new Crc8(dta, 1, dta.Length - 1, CRC8_POLY, 0)).Value;
                byte crc_value = dta[0];

                if (crc_calc == crc_value)
                {
                    byte ui = dta[1];   //Здесь храниться режим прошивки(0x0 оптимизированный, 0x1 отладочный)

                    // Bytes 10 0E 00 00 at positions 2..5 read as 3600, which gives one hour after
                    // evBegin.
                    uint ev_secs = Memory.Common.getLEUint(dta, 2);
                    byte sq_Sq = dta[6];
                    byte sq_Ber = dta[7];
                    byte hundreth = dta[8];
                    byte format = dta[9];

                    DateTime ev = evBegin.AddSeconds(ev_secs);

                    // These stay zero for formats outside 16..31, whose constructors do not take
                    // them.
                    ushort batt = 0;
                    ushort power = 0;
                    uint acceleration = 0;
                    uint status = 0;

                    int offset = 10;

                    if (format >= DBG_FORMAT_EVENT_INFO_EX && format < DBG_FORMAT_WIRELESS_INPUT_EVENT)
                    {
                        batt = Memory.Common.getLEUshort(dta, offset);
                        offset += 2;
                        power = Memory.Common.getLEUshort(dta, offset);
                        offset += 2;
                        acceleration = Memory.Common.getLEUint(dta, offset);
                        offset += 4;
                        status = Memory.Common.getLEUint(dta, offset);
                        offset += 4;
                    }

                    MonitorEvent mevent = parseFrameWithFormat(dta, offset, format, ev, hundreth, sq_Sq, sq_Ber, batt, power, acceleration, status);

                    if (mevent != null)
                        addToOutputQueue(mevent);
                }
            }
        }

        /// <summary>
        /// Public, so an event can be built from a frame that was already split out elsewhere. A
        /// format with no case, such as 33 or any value above 36, returns null, as does a status
        /// frame that directly follows a multi-status one.
        /// </summary>
        public MonitorEvent parseFrameWithFormat(byte[] dta, int offset, byte format, DateTime ev, byte hundreth, byte sq_Sq, byte sq_Ber, ushort batt, ushort power, uint acceleration, uint status)
        {
            MonitorEvent mevent = null;
            switch (format)
            {
                case DBG_FORMAT_EVENT:
                    mevent = new MonitorEventEvent(deviceEventManager, ev, hundreth, sq_Sq, sq_Ber, dta, offset);
                    break;
                case DBG_FORMAT_DEBUG_STRING:
                    mevent = new MonitorEventDebugString(deviceEventManager, ev, hundreth, sq_Sq, sq_Ber, dta, offset);
                    break;
                case DBG_FORMAT_STRING:
                    mevent = new MonitorEventString(deviceEventManager, ev, hundreth, sq_Sq, sq_Ber, dta, offset);
                    break;
                case DBG_FORMAT_STATUS:
                    if (multiStatus == false)
                        mevent = new MonitorEventStatus(deviceEventManager, ev, hundreth, sq_Sq, sq_Ber, dta, offset);
                    else
                        multiStatus = false;    //чтобы не съедался первый символ строки
                    break;
                case DBG_FORMAT_EVENT_REPORT_VOICE:
                    mevent = new MonitorEventReportVoice(deviceEventManager, ev, hundreth, sq_Sq, sq_Ber, dta, offset);
                    break;
                case DBG_FORMAT_EVENT_REPORT_GPRS:
                    mevent = new MonitorEventReportGPRS(deviceEventManager, ev, hundreth, sq_Sq, sq_Ber, dta, offset);
                    break;
                case DBG_FORMAT_EVENT_REPORT_SMS:
                    mevent = new MonitorEventReportSMS(deviceEventManager, ev, hundreth, sq_Sq, sq_Ber, dta, offset);
                    break;
                case DBG_FORMAT_COMMUNICATION:
                    mevent = new MonitorEventCommunication(deviceEventManager, ev, hundreth, sq_Sq, sq_Ber, dta, offset);
                    break;
                case DBG_FORMAT_SMS:
                    mevent = new MonitorEventSMS(deviceEventManager, ev, hundreth, sq_Sq, sq_Ber, dta, offset);
                    break;
                case DBG_FORMAT_GPRS:
                    mevent = new MonitorEventGPRS(deviceEventManager, ev, hundreth, sq_Sq, sq_Ber, dta, offset);
                    break;
                case DBG_FORMAT_CMD_ARGS:
                    mevent = new MonitorEventCMDArgs(deviceEventManager, ev, hundreth, sq_Sq, sq_Ber, dta, offset);
                    break;
                case DBG_FORMAT_MODEM_RESPONSE:
                    mevent = new MonitorEventModemResponse(deviceEventManager, ev, hundreth, sq_Sq, sq_Ber, dta, offset);
                    break;
                case DBG_FORMAT_MULTI_STRING:
                    mevent = new MonitorEventMultiString(deviceEventManager, ev, hundreth, sq_Sq, sq_Ber, dta, offset);
                    break;
                case DBG_FORMAT_STATE:
                    mevent = new MonitorEventState(deviceEventManager, ev, hundreth, sq_Sq, sq_Ber, dta, offset);
                    break;
                case DBG_FORMAT_DESC:
                    mevent = new MonitorEventDesc(deviceEventManager, ev, hundreth, sq_Sq, sq_Ber, dta, offset);
                    break;





                case DBG_FORMAT_EVENT_INFO_EX:
                    mevent = new MonitorEventEventEx(deviceEventManager, ev, hundreth, sq_Sq, sq_Ber, batt, power, acceleration, status, dta, offset);
                    break;
                case DBG_FORMAT_DEBUG_STRING_EX:
                    mevent = new MonitorEventDebugStringEx(deviceEventManager, ev, hundreth, sq_Sq, sq_Ber, batt, power, acceleration, status, dta, offset);
                    break;
                case DBG_FORMAT_STRING_EX:
                    mevent = new MonitorEventFormatStringEx(deviceEventManager, ev, hundreth, sq_Sq, sq_Ber, batt, power, acceleration, status, dta, offset);
                    break;
                case DBG_FORMAT_STATUS_EX:
                    mevent = new MonitorEventStatusEx(deviceEventManager, ev, hundreth, sq_Sq, sq_Ber, batt, power, acceleration, status, dta, offset);
                    break;
                case DBG_FORMAT_EVENT_REPORT_VOICE_EX:
                    mevent = new MonitorEventReportVoiceEx(deviceEventManager, ev, hundreth, sq_Sq, sq_Ber, batt, power, acceleration, status, dta, offset);
                    break;
                case DBG_FORMAT_EVENT_REPORT_GPRS_EX:
                    mevent = new MonitorEventReportGPRSEx(deviceEventManager, ev, hundreth, sq_Sq, sq_Ber, batt, power, acceleration, status, dta, offset);
                    break;
                case DBG_FORMAT_EVENT_REPORT_SMS_EX:
                    mevent = new MonitorEventReportSMSEx(deviceEventManager, ev, hundreth, sq_Sq, sq_Ber, batt, power, acceleration, status, dta, offset);
                    break;
                case DBG_FORMAT_COMMUNICATION_EX:
                    mevent = new MonitorEventCommunicationEx(deviceEventManager, ev, hundreth, sq_Sq, sq_Ber, batt, power, acceleration, status, dta, offset);
                    break;
                case DBG_FORMAT_SMS_EX:
                    mevent = new MonitorEventSMSEx(deviceEventManager, ev, hundreth, sq_Sq, sq_Ber, batt, power, acceleration, status, dta, offset);
                    break;
                case DBG_FORMAT_GPRS_EX:
                    mevent = new MonitorEventGPRSEx(deviceEventManager, ev, hundreth, sq_Sq, sq_Ber, batt, power, acceleration, status, dta, offset);
                    break;
                case DBG_FORMAT_CMD_ARGS_EX:
                    mevent = new MonitorEventCMDArgsEx(deviceEventManager, ev, hundreth, sq_Sq, sq_Ber, batt, power, acceleration, status, dta, offset);
                    break;
                case DBG_FORMAT_MODEM_RESPONSE_EX:
                    mevent = new MonitorEventModemResponseEx(deviceEventManager, ev, hundreth, sq_Sq, sq_Ber, batt, power, acceleration, status, dta, offset);
                    break;
                case DBG_FORMAT_MULTI_STRING_EX:
                    mevent = new MonitorEventMultiStringEx(deviceEventManager, ev, hundreth, sq_Sq, sq_Ber, batt, power, acceleration, status, dta, offset);
                    break;
                case DBG_FORMAT_STATE_EX:
                    mevent = new MonitorEventStateEx(deviceEventManager, ev, hundreth, sq_Sq, sq_Ber, batt, power, acceleration, status, dta, offset);
                    break;
                case DBG_FORMAT_DESC_EX:
                    mevent = new MonitorEventDescEx(deviceEventManager, ev, hundreth, sq_Sq, sq_Ber, batt, power, acceleration, status, dta, offset);
                    break;
                case DBG_FORMAT_DEBUG_MULTISTRING_EX:
                    mevent = new MonitorEventDebugMultiStringEx(deviceEventManager, ev, hundreth, sq_Sq, sq_Ber, batt, power, acceleration, status, dta, offset);
                    break;
                case DBG_FORMAT_WIRELESS_INPUT_EVENT:
                    mevent = new MonitorEventWireless(deviceEventManager, ev, hundreth, sq_Sq, sq_Ber, dta, offset);
                    break;
                case DBG_FORMAT_EVENT_REPORT_ETH:
                    mevent = new MonitorEventReportETH(deviceEventManager, ev, hundreth, sq_Sq, sq_Ber, dta, offset);
                    break;
                case DBG_FORMAT_ETH:
                    mevent = new MonitorEventETH(deviceEventManager, ev, hundreth, sq_Sq, sq_Ber, dta, offset);
                    break;
                case DBG_FORMAT_MULTI_STATUS:
                    // Arms the flag so that the next plain status frame is swallowed.
                    multiStatus = true;
                    mevent = new MonitorEventMultiStatus(deviceEventManager, ev, hundreth, sq_Sq, sq_Ber, dta, offset);
                    break;
            }
            return mevent;
        }

        /// <summary>
        /// With _dontMerge set, every event is queued at once. Otherwise, when nothing is held, an
        /// event of type NONE, or a fragment that also ends its mix, goes straight out, and any
        /// other type is held in _meLast. Same-type events are offered to the held one through
        /// MixMessage. For fragments A and B of one type, where B.MixEnd is true, A is held, B
        /// merges into A, and only A is queued.
        /// </summary>
        private void addToOutputQueue(MonitorEvent mevent)
        {
            if (_dontMerge)
            {
                _outputQueue.Enqueue(mevent);
                return;
            }

            // Hidden events are never queued on this path; they are queued only when _dontMerge is
            // set. They still release any held message first.
            if (mevent.VisibleOnLog() == false)
            { //Пропустить в лог недучётные события
                if (_meLast != null)
                {
                    _outputQueue.Enqueue(_meLast);
                    _meLast = null;
                    _lastMessageType = MixedMessageType.NONE;
                }
                return;
            }

            MixedMessageType thisMessageType = mevent.getMixedMessageType();

            if (_lastMessageType == MixedMessageType.NONE)
            { //If last message is undefined, push it to output queue.
                if (thisMessageType == MixedMessageType.NONE || (thisMessageType == MixedMessageType.FRAGMENTED_MESSAGE && mevent.MixEnd()))
                { //If current message is fragment of undefined message, push it too
                    _outputQueue.Enqueue(mevent);
                }
                else
                { //else mind packing it.
                    _meLast = mevent;
                    _lastMessageType = thisMessageType;
                }
            }
            else
            { //There is message in buffer, than can be packed  
                // If the merge is accepted but this is not the end, the fragment stays absorbed
                // and the held message keeps waiting. If the merge is refused, the held message is
                // queued and the new event starts a fresh hold.
                if (thisMessageType == _lastMessageType)
                {
                    bool mixAccepted = _meLast.MixMessage(mevent);
                    if (mixAccepted && mevent.MixEnd())
                    { //end of mixed message
                        if (_meLast != null)
                        {
                            _outputQueue.Enqueue(_meLast);
                        }

                        _lastMessageType = MixedMessageType.NONE;
                        _meLast = null;
                    }
                    else if (mixAccepted) //if mix accepted
                    {

                    }
                    else //if mix don't accepted
                    {
                        _outputQueue.Enqueue(_meLast);
                        _meLast = mevent;
                        _lastMessageType = thisMessageType;
                    }
                }
                else
                {
                    // A different type ends the current mix, and the held message is queued before
                    // the new event so that output stays in arrival order.
                    _outputQueue.Enqueue(_meLast);

                    if (thisMessageType == MixedMessageType.NONE)
                    {
                        _outputQueue.Enqueue(mevent);
                        _lastMessageType = MixedMessageType.NONE;
                        _meLast = null;
                    }
                    else
                    {
                        _meLast = mevent;
                        _lastMessageType = thisMessageType;
                    }
                }
            }
        }

        /// <summary>
        /// Reverses bits in place, so the caller's array is changed too; null gives an empty array.
        /// </summary>
        private byte[] getBytesWithReverse(byte[] input)
        {
            if(input != null)
            {
                for(int i=0;i<input.Length;i++)
                {
                    input[i] = reverseByte(input[i]);
                }
            }
            else
                input = new byte[0];

            return input;
        }

        /// <summary>
        /// Mirrors the bit order, so 0x12 (00010010) becomes 0x48 (01001000); both marker bytes,
        /// 0x5A and 0xA5, are unchanged by it.
        /// </summary>
        private byte reverseByte(byte p)
        {
            return (byte)(0
                + (((p & 0x01) != 0) ? 0x80 : 0x00)
                + (((p & 0x02) != 0) ? 0x40 : 0x00)
                + (((p & 0x04) != 0) ? 0x20 : 0x00)
                + (((p & 0x08) != 0) ? 0x10 : 0x00)
                + (((p & 0x10) != 0) ? 0x08 : 0x00)
                + (((p & 0x20) != 0) ? 0x04 : 0x00)
                + (((p & 0x40) != 0) ? 0x02 : 0x00)
                + (((p & 0x80) != 0) ? 0x01 : 0x00));
        }

        /// <summary>
        /// Returns the oldest finished event, or null when the queue is empty; a message still held
        /// in _meLast is not returned here.
        /// </summary>
        public MonitorEvent consume()
        {
            if (_outputQueue.Count > 0)
                return (MonitorEvent)_outputQueue.Dequeue();
            else
                return null;
        }
    }

}
