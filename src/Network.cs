/*
 * Describes one network with its [IniFile] settings and a NETWORK_nnn display name.
 */
using System;

namespace TestNodeConsole
{
    public class Network
    {
        string type;

        public int Number { get; set;}
        [IniFile]
        public string Type
        {
            get { return type ?? "GANT_SOCKET";  }
            set
            {
                // Type always reads "GANT_SOCKET", since unset gives that default and any other
                // assigned value throws.
                if ("GANT_SOCKET".Equals(value))
                    type = value;
                else
                    throw new Exception("Only GANT_SOCKET allowed for Network Type");
            }
        }
        [IniFile]
        public bool Virtual { get; set; }
        [IniFile]
        public bool UDPBroadcast { get; set; }

        public override string ToString()
        {
            return String.Format("NETWORK_{0:000}", Number);
        }
    }
}
