using System;

namespace ScanDLL
{
    public class scannedDevice
    {
        string ipAddress;
        string location;
        string mKCode;
        string firmWare;

        public scannedDevice()
        {
            this.ipAddress = "0.0.0.0";
            this.location = "Undef";
            this.mKCode = "MKx";
            this.firmWare = "V0.0";
        }

        public String getIpAddress()
        {
            return this.ipAddress;
        }
        public String getLocation()
        {
            return this.location;
        }
        public String getmKCode()
        {
            return this.mKCode;
        }
        public String getFirmware()
        {
            return this.firmWare;
        }

        public void setIPAddress(String IPAddress)
        {
            this.ipAddress = IPAddress;
        }
        public void setLocation(String Location)
        {
            this.location = Location;
        }
        public void setMKCode(String MKCode)
        {
            this.mKCode = MKCode;
        }
        public void setFirmware(String Firmware)
        {
            this.firmWare = Firmware;
        }
   }
   
}
