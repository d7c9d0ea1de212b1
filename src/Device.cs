/*
 * Describes one device as a set of [IniFile] settings. Several string settings return fixed
 * defaults while unset. Number, Location and the internal RecordingIndex are not tagged, and
 * Config sets RecordingIndex.
 */
using System;

namespace TestNodeConsole
{
    public class Device
    {
        const string DEV_GANTNER = "GANTNER";

        public int Number { get; set;}
        [IniFile]
        public string Name { get; set; }
        [IniFile]
        public string Type
        {
            get { return type ?? DEV_GANTNER;  }
            // Only "GANTNER" is stored; any other value, including null, throws, because
            // "GANTNER".Equals(null) is false.
            set
            {
                if (DEV_GANTNER.Equals(value))
                    type = value;
                else
                    throw new Exception("Only GANTNER allowed for Device Type");
            }
        }
        [IniFile]
        public string Address { get; set; }
        [IniFile]
        public int NetworkIndex { get; set; }
        [IniFile]
        public string ScanInterval
        {
            get { return scanInterval ?? "0.5"; }
            set { scanInterval = value; }
        }
        [IniFile]
        public string SaveInterval {
            get { return saveInterval ?? "10"; }
            set { saveInterval = value; }
        }
        [IniFile]
        public string RawFifoSize { get; set; }
        [IniFile]
        public bool RealTimeFifo { get; set; }
        [IniFile]
        public string CommunicationTimeout
        {
            get { return commTimeout ?? "10"; }
            set { commTimeout = value; }
        }
        [IniFile]
        public string DataSource
        {
            get { return dataSource ?? "CIRCLEBUFFER";  }
            set { dataSource = value; }
        }
        [IniFile]
        public bool DeleteAfterRead { get; set; }

        string type;
        string dataSource;
        string scanInterval;
        string saveInterval;
        string commTimeout;

        public string UserLabel
        {
            get { return GetUserLabel(this); }
        }

        [IniFile]
        public string MKCode { get; set; }
        public string Location { get; set; }

        /// <summary>
        /// Name wins when set. Otherwise Address replaces the numbered text, and an assigned device
        /// adds DataSource on a second line. For example, Number 7 with no Name or Address gives
        /// "Device 007".
        /// </summary>
        static string GetUserLabel(Device device)
        {
            string userLabel = String.Format("Device {0:000}", device.Number);
            if (device.Name != null)
                userLabel = device.Name;
            else
            {
                if (device.Address != null)
                    userLabel = device.Address;
                if (device.RecordingIndex >= 0 && device.DataSource != null)
                    userLabel += "\r\n" + device.DataSource;
            }
            return userLabel;
        }

        public override string ToString()
        {
            return String.Format("DEVICE_{0:000}", Number);
        }

        /// <summary>
        /// -1 means the device belongs to no recording; Config.Normalize drops such devices.
        /// </summary>
        internal int RecordingIndex = -1;
    }
}
