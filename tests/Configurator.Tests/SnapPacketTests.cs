/*
 * Builds a C06 request with SnapPacket_C and checks its header bytes and trailing CRC-8, parses
 * and validates a device reply, refuses a reply naming another command, and reads one server
 * response through SnapSerialPort.
 */
using System.Linq;
using System.Text;
using Configurator.Logic.Connection.Snap;
using Configurator.Logic.Connection.Snap.Packet.Packets;
using Configurator.Logic.Device;
using Configurator.Logic.Security;
using Xunit;

namespace Configurator.Tests
{
    public class SnapPacketTests
    {
        // Device reply to "C06": header addressed back to the PC with ACK, 16 padded data bytes, CRC-8.
        private static byte[] Reply(string data)
        {
            var bytes = new byte[] { 0x54, 0x52, 0x39, 0x01, 0x03 }
                .Concat(Encoding.ASCII.GetBytes(data.PadRight(16, '\0'))).ToList();
            // The CRC-8 (polynomial 0x18) covers every byte after the first and is appended last.
            bytes.Add((byte)new Crc8(bytes.ToArray(), 1, bytes.Count - 1, 0x18).Value);
            return bytes.ToArray();
        }

        [Fact]
        public void DeviceInfoRequestCarriesHeaderDataAndCrc8AndItsReplyParsesBack()
        {
            byte[] frame = new SnapPacket_C(DeviceInfo.SCMD_ID_PROD_ID).ToArray();

            Assert.Equal(new byte[] { 0x54, 0x51, 0x34, 0x03, 0x01, (byte)'C', (byte)'0', (byte)'6', 0 }, frame.Take(9));
            // The request's CRC covers frame.Length - 2 bytes from index 1: everything between the
            // first byte and the CRC itself.
            Assert.Equal(new Crc8(frame, 1, frame.Length - 2, 0x18).Value, frame.Last());

            var reply = new SnapPacket_C(DeviceInfo.SCMD_ID_PROD_ID);
            byte[] bytes = Reply("C061" + "00100003");
            reply.CheckResponseHeader(bytes);
            reply.CreateFromArray(bytes);
            reply.Validate();
            Assert.Equal("00100003", Encoding.ASCII.GetString(reply.Data.ToArray(), 4, 8));
            Assert.Equal(bytes.Last(), reply.Crc.Single());
        }

        [Fact]
        public void ReplyOfAnotherPacketIsRefused()
        {
            var reply = new SnapPacket_C(DeviceInfo.SCMD_ID_PROD_ID);
            // Data starting "W1" instead of "C06" still parses; only Validate rejects it, with
            // WrongName.
            reply.CreateFromArray(Reply("W1"));

            var error = Assert.Throws<SnapException>(() => reply.Validate());
            Assert.Equal(SnapException.ErrorStatus.WrongName, error.Status);
        }

        [Fact]
        public void ServerLinkReadHandsOutTheServerResponseOnce()
        {
            var link = new SnapSerialPort(5, "analyzer", "src", true);
            link.ServerRespReceived(new byte[] { 0x06 }, 5);

            Assert.Equal(new byte[] { 0x06 }, link.Read());
            // The first Read consumes the response, so the second gets null.
            Assert.Null(link.Read());
        }
    }
}
