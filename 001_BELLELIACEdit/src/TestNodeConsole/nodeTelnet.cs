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
            Byte[] data = new Byte[100];
            client = new TcpClient(hostname, port);
            stream = client.GetStream();
            
            data = System.Text.Encoding.ASCII.GetBytes("gnode04");            
            stream.Write(data, 0, data.Length);
            stream.Read(data, 0, 100);
        }
        public void Close()
        {
            client.Close();
            stream.Close();
        }
        public void arm()
        {

        }
        public void trigger()
        { 
        
        }
        public void standby()
        { 
        
        }
        public void shutdown()
        { 
        
        }

        public void readStatistics()
        { 
        
        }
        public void exit()
        { 
        
        }
        public void reconfigure()
        { 
        
        }
        

    }
}
