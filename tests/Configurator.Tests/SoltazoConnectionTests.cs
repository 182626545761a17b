/*
 * Exercises the SOLTAZO connection. The string builder turns keyword pairs into typed settings and
 * refuses an out-of-range value, and Open refuses a string without a host. A full Open, version
 * query and Close also runs against a TCP listener on a free loopback port.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using DraveTra.Driver.Connection;
using DraveTra.Driver.Helpers;
using Xunit;

namespace Configurator.Tests
{
    public class SoltazoConnectionTests
    {
        [Fact]
        public void ConnectionStringIsParsedIntoSettings()
        {
            var settings = new SOLTAZOConnectionStringBuilder("SERVER=127.0.0.1;PORT=9100;ANALYSER=A1;COMMANDTIMEOUT=10");

            Assert.Equal("127.0.0.1", settings.Host);
            Assert.Equal(9100, settings.Port);
            Assert.Equal("A1", settings.AnalyserName);
            Assert.Equal(10, settings.CommandTimeout);
            // Pooling was not in the string, so true is the builder's default; Password stays
            // absent as a key.
            Assert.True(settings.Pooling);
            Assert.False(settings.ContainsKey(Keywords.Password));
        }

        [Fact]
        public void OutOfRangeValueIsRefusedWithItsText()
        {
            // The refusal text names the keyword, MAXPOOLSIZE, whose value 5000 was rejected.
            var error = Assert.Throws<ArgumentOutOfRangeException>(() => new SOLTAZOConnectionStringBuilder("SERVER=127.0.0.1;MAXPOOLSIZE=5000"));
            Assert.Contains("MAXPOOLSIZE", error.Message);
        }

        [Fact]
        public void OpenWithoutHostIsRefused()
        {
            var error = Assert.Throws<ArgumentException>(() => new SOLTAZOConnection("ANALYSER=A1").Open());
            Assert.Contains("is missing", error.Message);
        }

        [Fact]
        public async Task CommandGetsItsReplyFromTheReceiverServer()
        {
            // Port 0 lets the system pick a free port, which is read back from LocalEndpoint and
            // put into the connection string.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            // Receiver-server stand-in: answers the first command (sq 1) with its version.
            Task server = Task.Run(() =>
            {
                using (TcpClient client = listener.AcceptTcpClient())
                {
                    NetworkStream stream = client.GetStream();
                    var request = new StringBuilder();
                    var buffer = new byte[1024];
                    // TCP may deliver the request in pieces, so reads are appended until the
                    // closing packet tag has arrived.
                    while (!request.ToString().Contains("</packet>"))
                        request.Append(Encoding.ASCII.GetString(buffer, 0, stream.Read(buffer, 0, buffer.Length)));
                    Assert.Contains("command=\"getServerVersion\"", request.ToString());
                    byte[] reply = Encoding.ASCII.GetBytes("<?xml version=\"1.0\"?><xml_al><packet sq=\"1\"><msg sq=\"1\" status=\"SEND\" version=\"2.1\"/></packet>");
                    stream.Write(reply, 0, reply.Length);
                    // This last read waits for the client's next data or its close, so the socket
                    // is not closed right after the reply.
                    stream.Read(buffer, 0, buffer.Length);
                }
            });

            var connection = new SOLTAZOConnection { ConnectionString = "SERVER=127.0.0.1;PORT=" + port + ";ANALYSER=A1;COMMANDTIMEOUT=10" };
            connection.Open();
            Assert.Equal(ConnectionState.Open, connection.State);
            Assert.Equal("2.1", new SOLTAZOCommandHelper(connection.Reader).getSOLTAZOVersion());

            connection.Close();
            // Pooling is on by default, so Close is followed by ClearAllPools; WhenAny then waits
            // at most 5 seconds for the server task.
            connection.ClearAllPools();
            await Task.WhenAny(server, Task.Delay(5000));
            listener.Stop();
        }
    }
}
