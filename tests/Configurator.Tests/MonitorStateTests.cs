/*
 * Builds a monitor event frame by hand and feeds it to MonitorState. With a good CRC, Consume must
 * yield one decoded event and then null; with one CRC bit flipped, it yields nothing.
 */
using System;
using System.Linq;
using Configurator.Logic.Monitor;
using Configurator.Logic.Monitor.MonitorTypes;
using Configurator.Logic.Security;
using Xunit;

namespace Configurator.Tests
{
    public class MonitorStateTests
    {
        // Frame 5A A5, CRC-8, length, seconds since 2000-01-02 (LE), hundredths, signal, ber,
        // format 0 (event), index, event type, number; every byte goes out bit-reversed.
        private static byte[] EventFrame(bool goodCrc)
        {
            byte[] message = { 0, 13, 60, 0, 0, 0, 50, 20, 0, 0, 1, (byte)EventDataType.OutputOn, 2 };
            // The CRC-8 covers everything after slot 0, from the length byte on, and is then
            // written into slot 0.
            message[0] = (byte)new Crc8(message, 1, message.Length - 1, MonitorState.CRC8_POLY).Value;
            if (!goodCrc)
                message[0] ^= 1;
            // Each byte's bits are mirrored, bit i going to bit 7-i, so the length 13 (00001101)
            // goes out as 0xB0 (10110000).
            return new byte[] { 0x5A, 0xA5 }.Concat(message)
                .Select(b => (byte)Enumerable.Range(0, 8).Sum(i => ((b >> i) & 1) << (7 - i))).ToArray();
        }

        [Fact]
        public void EventFrameComesOutAsMonitorEventEvent()
        {
            var state = new MonitorState();
            state.Feed(EventFrame(true));

            var ev = Assert.IsType<MonitorEventEvent>(state.Consume());
            Assert.Equal(EventDataType.OutputOn, ev.Type);
            Assert.Equal(2, ev.Number);
            // 60 seconds after the base day plus 50 hundredths gives 00:01:00.500.
            Assert.Equal(new DateTime(2000, 1, 2, 0, 1, 0, 500), ev.DateTime);
            Assert.Null(state.Consume());
        }

        [Fact]
        public void FrameWithBadCrcGivesNoEvent()
        {
            var state = new MonitorState();
            state.Feed(EventFrame(false));

            Assert.Null(state.Consume());
        }
    }
}
