/*
 * Holds client-wide settings tagged [IniFile]; DataPort falls back to "49153" and SaveTimer to
 * "5.0" while their fields are null, and assigning null restores those defaults.
 */
namespace TestNodeConsole
{
    public class Client
    {
        string dataPort;
        string saveTimer;

        [IniFile]
        public string LicenseCompany { get; set; }
        [IniFile]
        public string LicenseName { get; set; }

        [IniFile]
        public string DataPort 
        {
            get { return dataPort ?? "49153";  }
            set { dataPort = value; }
        }
        [IniFile]
        public string SaveTimer
        {
            get { return saveTimer ?? "5.0"; }
            set { saveTimer = value; }
        }
        [IniFile]
        public bool WriteSystemLog { get; set; }
    }
}
