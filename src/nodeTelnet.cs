/*
 * Sends one-word ASCII commands to a host over TCP. Connect opens the socket, sends a fixed
 * greeting and reads one reply; each command method then goes through SendCommand, which writes
 * its word and reads one reply. Connect must run before any command or Close, since client and
 * stream stay null until then.
 */
using System;
using System.Text;
using System.Net.Sockets;

namespace TestNodeConsole
{
    public class nodeTelnet
    {
        String hostname;
        Int32 port;
        TcpClient client;
        NetworkStream stream;
        
        public nodeTelnet(String Host, Int32 Port)
        {
            hostname = Host;
            port = Port;
            
        }
        public void Connect()
        {
            client = new TcpClient(hostname, port);
            stream = client.GetStream();
            
            Byte[] data = System.Text.Encoding.ASCII.GetBytes("gnode04");
            stream.Write(data, 0, data.Length);
            // The greeting reply is read into a throwaway buffer and not checked.
            stream.Read(new Byte[100], 0, 100);
        }
        public void Close()
        {
            client.Close();
            stream.Close();
        }
        public void arm()
        {
            SendCommand("arm");
        }
        public void trigger()
        {
            SendCommand("trigger");
        }
        public void standby()
        {
            SendCommand("standby");
        }
        public void shutdown()
        {
            SendCommand("shutdown");
        }

        public void readStatistics()
        {
            SendCommand("readStatistics");
        }
        public void exit()
        {
            SendCommand("exit");
        }
        public void reconfigure()
        {
            SendCommand("reconfigure");
        }

        /// <summary>
        /// Read blocks until some bytes arrive and takes at most 100; the reply is never examined.
        /// </summary>
        private void SendCommand(String command)
        {
            Byte[] data = System.Text.Encoding.ASCII.GetBytes(command);
            stream.Write(data, 0, data.Length);
            data = new Byte[100];
            stream.Read(data, 0, data.Length);
        }
    }
}
