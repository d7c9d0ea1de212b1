/*
 * Holds the MK code, location, firmware and IP address of one device found by the scan, exposed
 * through plain get and set method pairs.
 */
using System;

namespace ScanDLL
{
    public class scannedDevice
    {
        string ipAddress;
        string location;
        string mkCode;
        string firmware;

        public scannedDevice()
        {
            this.ipAddress = "0.0.0.0";
            this.location = "Undef";
            this.mkCode = "MKx";
            this.firmware = "V0.0";
        }

        public String getIpAddress()
        {
            return this.ipAddress;
        }
        public String getLocation()
        {
            return this.location;
        }
        public String getMKCode()
        {
            return this.mkCode;
        }
        public String getFirmware()
        {
            return this.firmware;
        }

        /// <summary>
        /// Dialog.getScannedDevices fills this from the actual IP field, not the static one.
        /// </summary>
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
            this.mkCode = MKCode;
        }
        public void setFirmware(String Firmware)
        {
            this.firmware = Firmware;
        }
   }
   
}
