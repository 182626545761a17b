/*
 * Rebuilds framed monitor messages from a raw byte stream and turns each valid frame into a typed
 * MonitorEvent queued for the caller. Feed hands bytes one at a time to AddByteToBuffer, which
 * finds the 0x5A 0xA5 start pair, reads the frame length and cuts the frame out once its last byte
 * arrives. parseFrame then checks the size and CRC-8 and decodes the shared header, and
 * ParseFrameWithFormat picks the subclass. The buffer, indices and in-frame flag persist across
 * Feed calls, so a frame may span several calls; callers drain events with Consume.
 */
using Configurator.Logic.Common;
using Configurator.Logic.Monitor;
using System.Collections;
using System;
using Configurator.Logic.Monitor.MonitorTypes;
using Configurator.Logic.Security;
using System.Linq;
using System.Collections.Generic;
using Domain.Monitor.MonitorTypes;

namespace Configurator.Logic.Monitor
{
    public class MonitorState : IMonitorState
    {
        private static byte FRAME_BEGIN_1 = 0x5A;
        private static byte FRAME_BEGIN_2 = 0xA5;
        /// <summary>
        /// True from the start pair until the last byte of that frame has been collected.
        /// </summary>
        private bool _inFrame = false;
        /// <summary>
        /// Boxed bytes received since the last completed frame, including any bytes before the
        /// start pair; emptied only when a frame completes or Clear runs.
        /// </summary>
        private ArrayList _buffer = new ArrayList();
        /// <summary>
        /// Buffer index of the 0x5A that opened the current frame.
        /// </summary>
        private int _frameBeginIdx;
        /// <summary>
        /// Buffer index of the current frame's last byte, set from its length byte.
        /// </summary>
        private int _frameEndIdx;
        /// <summary>
        /// Polynomial given to Crc8 when checking frame byte 0 against the bytes after it.
        /// </summary>
        public const byte CRC8_POLY = 0x18;

		private Queue outputQueue = new Queue();
        /// <summary>
        /// Base instant from which device timestamps count seconds.
        /// </summary>
        private DateTime evBegin = new DateTime(2000, 1, 2);

        public MonitorState()
        {
        }

        public void Feed(byte[] input)
        {
			// Framing works on whatever byte sequence Functions.GetBytesWithReverse yields for
			// input.
			foreach (byte b in Functions.GetBytesWithReverse(input))
                AddByteToBuffer(b);
        }
        /// <summary>
        /// Get next element from output queue. Need to call until result will not equal to NULL 
        /// </summary>
        /// <returns>MonitorEvent or NULL</returns>
        public MonitorEvent Consume()
        {
            if (outputQueue.Count > 0)
                return (MonitorEvent)outputQueue.Dequeue();
            else
                return null;
        }

        public void Clear()
        {
            _buffer.Clear();
            outputQueue.Clear();
        }

        public byte[] GetAllData()
        {
            // Returns the bytes gathered since the last completed frame, unboxed from the
            // ArrayList.
            return _buffer.OfType<byte>().ToArray();
        }

        private void AddByteToBuffer(byte b)
        {
            if (!_inFrame)
            {
                int nextIndex = _buffer.Add(b);
                // ArrayList.Add returns the new element's index; the start is 0x5A followed by
                // 0xA5, and the begin index points at the 0x5A.
                if (b == FRAME_BEGIN_2 && nextIndex > 0 && _buffer[nextIndex - 1].Equals(FRAME_BEGIN_1))
                {
                    _inFrame = true;
                    this._frameBeginIdx = nextIndex - 1;
                }
            }
			else
			{
                int nextIndex = _buffer.Add(b);
				// The byte at begin+2 is the frame's CRC and the one at begin+3 its length,
				// counted from the CRC byte to the last byte inclusive.
				if (nextIndex == _frameBeginIdx + 2 + 1)
				{
					// Example: begin 0 and length byte 12 give an end index of 13, so the frame is
					// the start pair plus 12 bytes.
					_frameEndIdx = (_frameBeginIdx + b + 2 - 1);
				}
				else if (nextIndex > _frameBeginIdx + 2 + 1 && nextIndex == _frameEndIdx)
                {
                    // In the example, indices 2 to 13 are copied into a 12-byte array whose byte 0
                    // is the CRC and byte 1 the length.
                    var messageFrame = new byte[_frameEndIdx - _frameBeginIdx - 1];
                    Array.Copy(_buffer.ToArray(), _frameBeginIdx + 2, messageFrame, 0, messageFrame.Length);

                    parseFrame(messageFrame);
                    // Emptying the whole buffer means the next start pair is located from index 0
                    // again.
                    this._buffer.Clear();
                    this._inFrame = false;
                }
			}
		}

        private void parseFrame(byte[] dta)
        {
            // Frames under 10 bytes, or with a CRC mismatch, are dropped without notice.
            if (dta.Length >= 10)
            {
                // The CRC covers every byte after byte 0, the length byte included.
                var crcMessage = (byte)new Crc8(dta, 1, dta.Length - 1, CRC8_POLY, 0).Value;
                byte crcData = dta[0];

                if (crcMessage == crcData)
                {
                    // Header layout: byte 1 length, 2 to 5 little-endian seconds, 6 hundredths of
                    // a second, 7 signal quality, 8 bit error rate, 9 event type.
                    UInt32 lt = Functions.getLEUint(dta, 2);
                    byte lt_100 = dta[6];
                    byte event_sq = dta[7];
                    byte event_ber = dta[8];
                    var type = (MonitorEventType)dta[9];

                    // Example: 90 seconds and 25 hundredths give the base plus 1 minute 30.250
                    // seconds.
                    DateTime dt = evBegin.AddSeconds((UInt64)lt).AddMilliseconds(10 * lt_100);

                    // system status only
                    ushort batt = 0;
                    ushort power = 0;
                    uint acceleration = 0;
                    uint status = 0;
                    var offset = 10;
					// Types numerically from Status up to, but not including, LogReport carry 12
					// more header bytes, so their payload starts at 22 instead of 10; this relies
					// on the enum's numeric order.
					if ((int)type >= (int)MonitorEventType.Status && (int)type < (int)MonitorEventType.LogReport)
					{
                        batt = Functions.getLEUshort(dta, offset);
                        offset += 2;
                        power = Functions.getLEUshort(dta, offset); offset += 2;
                        acceleration = Functions.getLEUint(dta, offset); offset += 4;
                        status = Functions.getLEUint(dta, offset); offset += 4;
					}
                    // An unknown type throws NotSupportedException, which escapes out through
                    // Feed.
                    var monitorEvent = ParseFrameWithFormat(dta, offset, type, dt, event_sq, event_ber, batt, power, acceleration, status);
                    AddToOutputQueue(monitorEvent);
				}
            }
        }
        /// <summary>
        /// Maps the type byte to a MonitorEvent subclass; each subclass constructor reads its own
        /// fields from dta starting at offset.
        /// </summary>
        public MonitorEvent ParseFrameWithFormat(byte[] dta, int offset,
            MonitorEventType type, DateTime ev, byte sq_Sq, byte sq_Ber,
            ushort batt, ushort power, uint acceleration, uint status)
        {
			MonitorEvent monitorEvent; switch (type)
            {
                case MonitorEventType.Event:
                    monitorEvent = new MonitorEventEvent(ev, sq_Sq, sq_Ber, dta, offset);
                    break;

                case MonitorEventType.DebugString:
                    monitorEvent = new MonitorEventDebugString(ev, sq_Sq, sq_Ber, dta, offset);
                    break;

                case MonitorEventType.String:
                    monitorEvent = new MonitorEventString(ev, sq_Sq, sq_Ber, dta, offset);
                    break;

                case MonitorEventType.Status:
                    monitorEvent = new MonitorEventStatus(ev, sq_Sq, sq_Ber, dta, offset);
                    break;

                case MonitorEventType.EventReportVoice:
                    monitorEvent = new MonitorEventReportVoice(ev, sq_Sq, sq_Ber, dta, offset);
                    break;

                case MonitorEventType.EventReportGPRS:
                    monitorEvent = new MonitorEventReportGPRS(ev, sq_Sq, sq_Ber, dta, offset);
                    break;

                case MonitorEventType.EventReportSMS:
                    monitorEvent = new MonitorEventReportSMS(ev, sq_Sq, sq_Ber, dta, offset);
                    break;

                case MonitorEventType.Communication:
                    monitorEvent = new MonitorEventCommunication(ev, sq_Sq, sq_Ber, dta, offset);
                    break;

                case MonitorEventType.Sms:
                    monitorEvent = new MonitorEventSMS(ev, sq_Sq, sq_Ber, dta, offset);
                    break;

                case MonitorEventType.Gprs:
                    monitorEvent = new MonitorEventGPRS(ev, sq_Sq, sq_Ber, dta, offset);
                    break;

                case MonitorEventType.CmdArgs:
                    monitorEvent = new MonitorEventCMDArgs(ev, sq_Sq, sq_Ber, dta, offset);
                    break;

                case MonitorEventType.ModemResponse:
                    monitorEvent = new MonitorEventModemResponse(ev, sq_Sq, sq_Ber, dta, offset);
                    break;

                case MonitorEventType.MultiString:
                    monitorEvent = new MonitorEventMultiString(ev, sq_Sq, sq_Ber, dta, offset);
                    break;

                case MonitorEventType.State:
                    monitorEvent = new MonitorEventState(ev, sq_Sq, sq_Ber, dta, offset);
                    break;

                case MonitorEventType.Desc:
                    monitorEvent = new MonitorEventDesc(ev, sq_Sq, sq_Ber, dta, offset);
                    break;

                case MonitorEventType.WirelessInputEvent:
                    monitorEvent = new MonitorEventWireless(ev, sq_Sq, sq_Ber, dta, offset);
                    break;

                case MonitorEventType.EventReportEth:
                    monitorEvent = new MonitorEventReportETH(ev, sq_Sq, sq_Ber, dta, offset);
                    break;

                case MonitorEventType.Eth:
                    monitorEvent = new MonitorEventETH(ev, sq_Sq, sq_Ber, dta, offset);
                    break;

                case MonitorEventType.MultiStatus:
                    monitorEvent = new MonitorEventMultiStatus(ev, sq_Sq, sq_Ber, dta, offset);
                    break;

                default:
                    throw new NotSupportedException(Resources.Resource.UnknownEventType + " [" + type + "]");
            }
            return monitorEvent;
        }
        private void AddToOutputQueue(MonitorEvent mevent)
        {
            if (mevent != null)
            {
                outputQueue.Enqueue(mevent);
            }
        }
    }
}
