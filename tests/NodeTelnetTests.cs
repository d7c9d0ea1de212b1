/*
 * Drives a nodeTelnet client against a loopback listener that stands in for the node, and checks
 * that Connect, arm and trigger each send one command, in that order, and each get an "ok" back.
 */
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using TestNodeConsole;
using Xunit;

namespace TestNodeConsole.Tests
{
    public class NodeTelnetTests
    {
        [Fact]
        public void CommandsReachTheNodeInTurnAndAreAnswered()
        {
            // Port 0 lets the system pick a free port, which is then read back from LocalEndpoint
            // for the client.
            TcpListener node = new TcpListener(IPAddress.Loopback, 0);
            node.Start();
            List<string> received = new List<string>();
            Task peer = Task.Run(() =>
            {
                using (TcpClient client = node.AcceptTcpClient())
                {
                    NetworkStream stream = client.GetStream();
                    byte[] buffer = new byte[100];
                    for (int i = 0; i < 3; i++)
                    {
                        // Each read is taken as one whole command, so the assertion fails if two
                        // commands arrive together in a single read.
                        int count = stream.Read(buffer, 0, buffer.Length);
                        received.Add(Encoding.ASCII.GetString(buffer, 0, count));
                        stream.Write(Encoding.ASCII.GetBytes("ok"), 0, 2);
                    }
                }
            });

            nodeTelnet telnet = new nodeTelnet("127.0.0.1", ((IPEndPoint)node.LocalEndpoint).Port);
            telnet.Connect();
            telnet.arm();
            telnet.trigger();
            // The received list is only read after the peer task has finished all three exchanges,
            // and the test fails if that takes more than five seconds.
            Assert.True(peer.Wait(5000));
            telnet.Close();
            node.Stop();

            Assert.Equal(new[] { "gnode04", "arm", "trigger" }, received);
        }
    }
}
