/*
 * Maps an INI file to a Config object and back. ReadConfig walks the file's sections and sends
 * each to a reader chosen by its name prefix, which creates the matching Config entry and fills it
 * from keys matched without regard to case; it then records the file name and normalizes the
 * Config. WriteConfig empties the file, normalizes the Config and writes the client, each network,
 * device and recording to a section, mostly through reflection over properties marked with
 * IniFileAttribute. Recordings name devices by number: these become object links on read and a
 * comma list again on write.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace TestNodeConsole
{
    public static class IniFileModel
    {
        /// <summary>
        /// Sections with other prefixes are skipped, and prefix matching is case-sensitive while
        /// key matching is not. Recordings resolve device numbers against the devices read so far,
        /// so DEVICE_ sections must come before the RECORDING_ sections that list them; Normalize
        /// runs only once every section is read.
        /// </summary>
        public static Config ReadConfig(string iniFileName)
        {
            Config config = new Config();
            IniFile iniFile = new IniFile(iniFileName);

            foreach (IniFile.Section sec in iniFile.Sections)
            {
                if (sec.Name.StartsWith("CLIENT_"))
                    ReadClient(sec, config);
                else if (sec.Name.StartsWith("NETWORK_"))
                    ReadNetwork(sec, config);
                else if (sec.Name.StartsWith("DEVICE_"))
                    ReadDevice(sec, config);
                else if (sec.Name.StartsWith("RECORDING_"))
                    ReadRecording(sec, config);
            }
            config.CurrentFile = iniFileName;
            config.Normalize();
            return config;
        }

        /// <summary>
        /// Creating the FileStream with FileMode.Create leaves an empty file, so sections no longer
        /// in the config are not kept. Each section name comes from the object's ToString, while
        /// the client always goes to CLIENT_000. Modified is cleared only after every write, so an
        /// exception leaves it unchanged.
        /// </summary>
        public static void WriteConfig(string iniFileName, Config config)
        {
            FileStream fs = new FileStream(iniFileName, FileMode.Create);
            fs.Close();
            config.Normalize();
            IniFile iniFile = new IniFile(iniFileName);

            WriteClient(config.Client, iniFile["CLIENT_000"]);
            foreach (Network n in config.Networks)
                WriteNetwork(n, iniFile[n.ToString()]);
            foreach (Device dev in config.Devices)
                WriteDevice(dev, iniFile[dev.ToString()]);
            foreach (Recording r in config.Recordings)
                WriteRecording(r, iniFile[r.ToString()]);

            config.CurrentFile = iniFileName;
            config.Modified = false;
        }

        /// <summary>
        /// Fills the one existing Client instead of creating one; unknown keys are ignored and
        /// WriteSystemLog is true only for exactly "1".
        /// </summary>
        private static void ReadClient(IniFile.Section sec, Config config)
        {
            Client cl = config.Client;
            foreach (string key in sec.Keys)
            {
                switch (key.ToUpper())
                {
                    case "DATAPORT":
                        cl.DataPort = sec[key];
                        break;
                    case "LICENSECOMPANY":
                        cl.LicenseCompany = sec[key];
                        break;
                    case "LICENSENAME":
                        cl.LicenseName = sec[key];
                        break;
                    case "SAVETIMER":
                        cl.SaveTimer = sec[key];
                        break;
                    case "WRITESYSTEMLOG":
                        cl.WriteSystemLog = "1".Equals(sec[key]);
                        break;
                }
            }
        }

        private static void WriteClient(Client client, IniFile.Section sec)
        {
            WriteProperties(client, sec);
        }

        private static void ReadNetwork(IniFile.Section sec, Config config)
        {
            Network n = config.CreateNetwork();
            // The number is the section name's suffix parsed as an integer, e.g. NETWORK_002 gives
            // 2; a non-numeric suffix throws FormatException and ends ReadConfig.
            n.Number = Int32.Parse(sec.Name.Substring("NETWORK_".Length));

            foreach (string key in sec.Keys)
            {
                switch (key.ToUpper())
                {
                    case "TYPE":
                        n.Type = sec[key];
                        break;
                    case "VIRTUAL":
                        n.Virtual = "1".Equals(sec[key]);
                        break;
                    case "UDPBROADCAST":
                        n.UDPBroadcast = "1".Equals(sec[key]);
                        break;
                }
            }
        }

        private static void WriteNetwork(Network net, IniFile.Section sec)
        {
            WriteProperties(net, sec);
        }

        private static void ReadDevice(IniFile.Section sec, Config config)
        {
            Device dev = config.CreateDevice(0, -1);
            dev.Number = Int32.Parse(sec.Name.Substring("DEVICE_".Length));

            foreach (string key in sec.Keys)
            {
                switch (key.ToUpper())
                {
                    case "NAME":
                        dev.Name = sec[key];
                        break;
                    case "TYPE":
                        dev.Type = sec[key];
                        break;
                    case "ADDRESS":
                        dev.Address = sec[key];
                        break;
                    case "NETWORKINDEX":
                        // A NetworkIndex that is not an integer throws, failing the whole read.
                        dev.NetworkIndex = Int32.Parse(sec[key]);
                        break;
                    case "SCANINTERVAL":
                        dev.ScanInterval = sec[key];
                        break;
                    case "SAVEINTERVAL":
                        dev.SaveInterval = sec[key];
                        break;
                    case "RAWFIFOSIZE":
                        dev.RawFifoSize = sec[key];
                        break;
                    case "REALTIMEFIFO":
                        // Unlike the "1"-only flags elsewhere, this and DeleteAfterRead are true
                        // for any value except exactly "0", an empty value included.
                        dev.RealTimeFifo = !("0".Equals(sec[key]));
                        break;
                    case "COMMUNICATIONTIMEOUT":
                        dev.CommunicationTimeout = sec[key];
                        break;
                    case "DATASOURCE":
                        dev.DataSource = sec[key].ToUpper();
                        break;
                    case "DELETEAFTERREAD":
                        dev.DeleteAfterRead = !("0".Equals(sec[key]));
                        break;
                    case "MKCODE":
                        dev.MKCode = sec[key];
                        break;
                }
            }

        }

        private static void WriteDevice(Device dev, IniFile.Section sec)
        {
            WriteProperties(dev, sec);
        }

        private static void ReadRecording(IniFile.Section sec, Config config)
        {
            Recording r = config.CreateRecording();
            r.Number = Int32.Parse(sec.Name.Substring("RECORDING_".Length));

            foreach (string key in sec.Keys)
            {
                switch (key.ToUpper())
                {
                    case "USEDEVICE":
                        // The list ResolveDevices returns is not kept; the recording is linked to
                        // its devices through Config.RecordingUseDevice inside that call.
                        ResolveDevices(sec[key], r, config);
                        break;
                    case "SAVEMODE":
                        r.SaveMode = sec[key];
                        break;
                    case "SAVESTATUS":
                        r.SaveStatus = sec[key];
                        break;
                    case "SAVEDIR":
                        r.SaveDir = sec[key];
                        break;
                    case "SAVEFORMAT":
                        r.SaveFormat = sec[key];
                        break;
                    case "SAVEDURATION":
                        r.SaveDuration = sec[key];
                        break;
                    case "SAVEFIFOSIZE":
                        r.SaveFifoSize = sec[key];
                        break;
                    case "SAVEONLYCOMPLETE":
                        r.SaveOnlyComplete = "1".Equals(sec[key]);
                        break;
                    case "SAVECOMPRESSED":
                        r.SaveCompressed = "1".Equals(sec[key]);
                        break;
                    case "SAVEATROUNDTIMES":
                        // True for anything but "0", while SaveOnlyComplete and SaveCompressed
                        // need exactly "1".
                        r.SaveAtRoundTimes = !("0".Equals(sec[key]));
                        break;
                    case "ARCHIVEMAXDISKPERCENTAGE":
                        r.ArchiveMaxDiskPercentage = sec[key];
                        break;
                    case "ARCHIVEMAXMB":
                        r.ArchiveMaxMB = sec[key];
                        break;
                    case "ARCHIVEMAXFILES":
                        r.ArchiveMaxFiles = sec[key];
                        break;
                    case "DBLINK":
                        r.DBLink = sec[key];
                        break;
                    case "DBUSER":
                        r.DBUser = sec[key];
                        break;
                    case "DBPASS":
                        r.DBPass = sec[key];
                        break;
                    case "DBDATABASE":
                        r.DBDatabase = sec[key];
                        break;
                    case "DBTABLE":
                        r.DBTable = sec[key];
                        break;
                    case "STATISTICDIR":
                        r.StatisticDir = sec[key];
                        break;
                    case "STATISTICDURATION":
                        r.StatisticDuration = sec[key];
                        break;
                    case "FTPSITE":
                        r.FTPSite = sec[key];
                        break;
                    case "FTPUSER":
                        r.FTPUser = sec[key];
                        break;
                    case "FTPPASS":
                        r.FTPPass = sec[key];
                        break;
                    case "SAVEFTPDIR":
                        r.SaveFTPDir = sec[key];
                        break;
                }
            }

        }

        private static void WriteRecording(Recording rec, IniFile.Section sec)
        {
            WriteProperties(rec, sec);
            // UseDevice is a device list, a type WriteProperties would reject, so it is written
            // after the reflected properties as a comma list of device numbers.
            sec["UseDevice"] = MakeList(rec.UseDevice);
        }

        /// <summary>
        /// Appends each device number with a trailing comma, then drops the last comma, e.g.
        /// devices 3 and 7 give "3,7". A null list gives an empty string, but an empty list leaves
        /// the builder empty and returns null.
        /// </summary>
        private static string MakeList(List<Device> list)
        {
            if (list == null)
                return "";

            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            foreach (Device d in list)
            {
                sb.Append(d.Number).Append(",");
            }
            if (sb.Length > 1)
            {
                sb.Remove(sb.Length - 1, 1);
                return sb.ToString();
            }
            return null;
        }

        /// <summary>
        /// An empty string gives an empty list and links nothing. Otherwise each comma-separated
        /// part is parsed as a device number, e.g. "2,5" finds devices 2 and 5; Int32.Parse allows
        /// surrounding spaces but throws on an empty part as in "2,,5". Every part is parsed and
        /// looked up before any link is made, so a parse error leaves the recording unlinked, and a
        /// number with no device adds null, which is still passed to RecordingUseDevice.
        /// </summary>
        private static List<Device> ResolveDevices(string p, Recording recording, Config config)
        {
            List<Device> list = new List<Device>();
            if (p.Length < 1)
                return list;

            string[] parts = p.Split(',');
            foreach (string part in parts)
            {
                list.Add(FindDevice(Int32.Parse(part), config));
            }
            foreach (Device d in list)
            {
                config.RecordingUseDevice(recording, d);
            }
            return list;
        }

        /// <summary>
        /// Linear search over the devices read so far, returning the first with a matching Number,
        /// or null.
        /// </summary>
        private static Device FindDevice(int number, Config config)
        {
            foreach (Device d in config.Devices)
            {
                if (number == d.Number)
                    return d;
            }
            return null;
        }

        /// <summary>
        /// Writes each public property marked with IniFileAttribute under its property name;
        /// readers upper-case keys, so mixed-case names read back. Booleans become "1" or "0",
        /// strings are written as is or null, integers through ToString. Any other marked type
        /// throws, so a new property type on Client, Network, Device or Recording needs a branch
        /// here.
        /// </summary>
        private static void WriteProperties(Object obj, IniFile.Section sec)
        {
            object value;
            PropertyInfo[] propInfos = obj.GetType().GetProperties();
            foreach (PropertyInfo pi in propInfos)
            {
                if (pi.GetCustomAttributes(typeof(IniFileAttribute), false).Length > 0)
                {
                    value = pi.GetValue(obj, null);
                    if (pi.PropertyType == typeof (Boolean))
                        sec[pi.Name] = ((bool) value) ? "1" : "0";
                    else if (pi.PropertyType == typeof(String))
                        sec[pi.Name] = value != null ? value.ToString() : null;
                    else if (pi.PropertyType == typeof(Int32))
                        sec[pi.Name] = value.ToString();
                    else
                        throw new Exception("unsupported property type - caveat programmer, please extend above");
                }
            }
        }
    }
}
