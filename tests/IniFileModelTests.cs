using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using TestNodeConsole;
using Xunit;

namespace TestNodeConsole.Tests
{
    public class IniFileModelTests : IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance per test, so every test gets its own temp file.
        /// </summary>
        readonly string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".ini");

        /// <summary>
        /// File.Delete doesn't throw when a test never wrote the file.
        /// </summary>
        public void Dispose()
        {
            File.Delete(path);
        }

        /// <summary>
        /// Sets only the network and address; every other device field keeps its default.
        /// </summary>
        static Device Template(Config config, int network, string address)
        {
            Device device = config.CreateDevice(network, -1);
            device.Address = address;
            return device;
        }

        [Fact]
        public void WrittenConfigReadsBackTheSame()
        {
            Config config = new Config();
            config.CreateNetwork().Virtual = true;
            config.CreateNetwork().UDPBroadcast = true;
            config.Client.WriteSystemLog = true;
            config.Client.LicenseCompany = "ACME";
            config.Client.LicenseName = "Lab";
            Device first = Template(config, 0, "10.0.0.1");
            first.Name = "first";
            first.MKCode = "172";
            first.DeleteAfterRead = true;
            Device second = Template(config, 0, "10.0.0.2");
            second.RealTimeFifo = false;
            Device third = Template(config, 1, "10.0.1.1");
            Recording archive = config.CreateRecording();
            archive.SaveCompressed = true;
            archive.ArchiveMaxMB = "500";
            archive.StatisticDir = "stat";
            archive.FTPSite = "ftp.local";
            archive.FTPUser = "node";
            Recording database = config.CreateRecording();
            database.SaveFormat = "DATABASE_VALUES";
            database.SaveMode = "SINGLE_SHOT";
            database.DBLink = "db.local";
            database.DBTable = "values";
            config.RecordingUseDevice(archive, first);
            config.RecordingUseDevice(archive, second);
            config.RecordingUseDevice(database, third);

            IniFileModel.WriteConfig(path, config);
            string text = File.ReadAllText(path);
            // Section numbers are three digits counted from 000, so the second network is
            // NETWORK_001.
            Assert.Contains("[CLIENT_000]", text);
            Assert.Contains("[NETWORK_001]", text);
            Assert.Contains("[RECORDING_001]", text);
            Config read = IniFileModel.ReadConfig(path);

            Assert.True(read.Client.WriteSystemLog);
            Assert.Equal("ACME", read.Client.LicenseCompany);
            Assert.Equal("Lab", read.Client.LicenseName);
            // Numbers follow creation order. Devices count across networks: 0 and 1 on network 0,
            // 2 on network 1.
            Assert.Equal(new[] { 0, 1 }, read.Networks.Select(n => n.Number));
            Assert.Equal(new[] { true, false }, read.Networks.Select(n => n.Virtual));
            Assert.Equal(new[] { false, true }, read.Networks.Select(n => n.UDPBroadcast));
            Assert.Equal(new[] { 0, 1, 2 }, read.Devices.Select(d => d.Number));
            Assert.Equal(new[] { 0, 1 }, read.Recordings.Select(r => r.Number));
            Recording readArchive = read.Recordings[0], readDatabase = read.Recordings[1];
            Assert.Equal(new[] { "10.0.0.1", "10.0.0.2" }, readArchive.UseDevice.Select(d => d.Address));
            Assert.Equal(new[] { "10.0.1.1" }, readDatabase.UseDevice.Select(d => d.Address));
            // UseDevice must hold the same Device objects as Devices, not copies made while
            // reading.
            Assert.All(readArchive.UseDevice.Concat(readDatabase.UseDevice), d => Assert.Contains(d, read.Devices));
            Device readFirst = readArchive.UseDevice[0];
            Assert.Equal("first", readFirst.Name);
            Assert.Equal("172", readFirst.MKCode);
            Assert.True(readFirst.DeleteAfterRead);
            // RealTimeFifo was never set on the first device, so its default must come back as
            // true.
            Assert.True(readFirst.RealTimeFifo);
            Assert.False(readArchive.UseDevice[1].RealTimeFifo);
            // The third device was created on network 1 and must keep that index.
            Assert.Equal(1, readDatabase.UseDevice[0].NetworkIndex);
            Assert.True(readArchive.SaveCompressed);
            Assert.False(readArchive.SaveOnlyComplete);
            Assert.Equal("500", readArchive.ArchiveMaxMB);
            Assert.Equal("stat", readArchive.StatisticDir);
            Assert.Equal("ftp.local", readArchive.FTPSite);
            Assert.Equal("node", readArchive.FTPUser);
            // A password that was never set must come back as null.
            Assert.Null(readArchive.FTPPass);
            Assert.Equal("DATABASE_VALUES", readDatabase.SaveFormat);
            Assert.Equal("SINGLE_SHOT", readDatabase.SaveMode);
            Assert.Equal("db.local", readDatabase.DBLink);
            Assert.Equal("values", readDatabase.DBTable);
            Assert.Equal(path, read.CurrentFile);
        }

        [Fact]
        public void DeviceDeletedFromAnOpenedRecordingIsGoneAfterSaveAndOpen()
        {
            Config config = new Config();
            config.CreateNetwork();
            Recording recording = config.CreateRecording();
            config.RecordingUseDevice(recording, Template(config, 0, "10.0.0.1"));
            config.RecordingUseDevice(recording, Template(config, 0, "10.0.0.2"));
            IniFileModel.WriteConfig(path, config);

            Config opened = IniFileModel.ReadConfig(path);
            // Removing a device must also drop it from recordings that use it. Otherwise the saved
            // file would still name it.
            opened.RemoveDevice(opened.Recordings[0].UseDevice[0]);
            IniFileModel.WriteConfig(path, opened);
            Config reopened = IniFileModel.ReadConfig(path);

            Assert.Equal(new[] { "10.0.0.2" }, reopened.Recordings[0].UseDevice.Select(d => d.Address));
            Assert.Single(reopened.Devices);
        }

        [Fact]
        public void DevicesStayWithTheirRecordingWhenOpeningClosesAGapInTheNumbers()
        {
            // RECORDING_001 is missing, and the device is used by RECORDING_002. Reading renumbers
            // recordings to 0 and 1, so the device must show under Recording 001.
            File.WriteAllText(path, "[DEVICE_000]\r\nAddress=10.0.0.1\r\n[RECORDING_000]\r\nSaveFormat=GED\r\n[RECORDING_002]\r\nUseDevice=0\r\n");
            RecordingListControl list = new RecordingListControl();

            list.SetConfig(IniFileModel.ReadConfig(path));

            ListViewItem device = WindowTests.Find<ListView>(list, "listView").Items.Cast<ListViewItem>().Single(i => i.Tag is Device);
            Assert.Equal("Recording 001", device.Group.Name);
        }

        [Fact]
        public void DeletingANetworkTakesItsDevicesOutOfTheRecordings()
        {
            Config config = new Config();
            config.CreateNetwork();
            Network second = config.CreateNetwork();
            Recording recording = config.CreateRecording();
            config.RecordingUseDevice(recording, Template(config, 0, "10.0.0.1"));
            config.RecordingUseDevice(recording, Template(config, 1, "10.0.1.1"));

            // Removing a network also removes its devices and their places in recordings.
            config.RemoveNetwork(second);
            IniFileModel.WriteConfig(path, config);

            Assert.Equal(new[] { "10.0.0.1" }, IniFileModel.ReadConfig(path).Recordings[0].UseDevice.Select(d => d.Address));
        }

        [Fact]
        public void CommentsAfterValuesAreCutOff()
        {
            // A trailing "//" or "#" comment is cut off, along with the spaces before it.
            File.WriteAllText(path, "[RECORDING_000]\r\nSaveDir=/data // local\r\nFTPSite=ftp.local   # remote\r\n");

            Recording recording = IniFileModel.ReadConfig(path).Recordings[0];

            Assert.Equal("/data", recording.SaveDir);
            Assert.Equal("ftp.local", recording.FTPSite);
        }
    }
}
