/*
 * Runs the network scan through the UI, with the scan results read from a temporary file named by
 * the EGATE_SCAN_FILE variable. The scan is run once from the main window's Edit menu and once
 * from the scan dialog directly. Each test gets a new instance, so the constructor prepares the
 * file and the icon folder, and Dispose removes them afterwards. ScanFromTheWindow opens the
 * dialog and lets a timer make sure the scan happened and close it. It then returns the devices
 * that landed in the main window's list.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ScanDLL;
using TestNodeConsole;
using Xunit;

namespace TestNodeConsole.Tests
{
    public class ScanTests : IDisposable
    {
        /// <summary>
        /// Two tab-separated lines in the scan file layout, one device per line: the first has code
        /// 172 and the second has code 999.
        /// </summary>
        const string TwoDevices =
            "MK: 172\tLOC:Hall 1\tFW: V2.01\tSN: 0815\tSIP:0.0.0.0\tIP: 192.168.1.10\tDHC:on\tMAC:00:11:22:33:44:55\n" +
            "MK: 999\tLOC:Test bench\tFW: V1.00\tSN: 4711\tSIP:10.1.1.11\tIP: 192.168.1.11\tDHC:off\tMAC:00:11:22:33:44:66\n";
        readonly string scanFile = Path.GetTempFileName();
        // the icons are looked for beside the running exe, which is the test host here
        readonly string images = Path.Combine(Application.StartupPath, "images");
        /// <summary>
        /// True only when the constructor created the images folder, so Dispose deletes nothing
        /// that was there before.
        /// </summary>
        readonly bool madeImages;

        public ScanTests()
        {
            Environment.SetEnvironmentVariable("EGATE_SCAN_FILE", scanFile);
            // The icons beside the test assembly are copied over only when the folder beside the
            // host is missing.
            madeImages = !Directory.Exists(images);
            if (madeImages)
            {
                Directory.CreateDirectory(images);
                foreach (string icon in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "images")))
                    File.Copy(icon, Path.Combine(images, Path.GetFileName(icon)));
            }
        }

        public void Dispose()
        {
            File.Delete(scanFile);
            if (madeImages)
                Directory.Delete(images, true);
        }

        /// <summary>
        /// Edit > Scan Network... in a new window; returns the items of "Available devices"
        /// </summary>
        static ListViewItem[] ScanFromTheWindow(MainForm form)
        {
            form.Show();
            Timer timer = new Timer { Interval = 200 };
            timer.Tick += delegate
            {
                // Ticks every 200 ms do nothing until a Dialog is open. The helper relies on
                // PerformClick returning only after that dialog has been closed here, since the
                // timer is disposed and the list read right after it.
                Dialog dialog = Application.OpenForms.OfType<Dialog>().FirstOrDefault();
                if (dialog == null)
                    return;
                timer.Stop();
                // the dialog scans when it is activated, which needs a window manager
                if (dialog.getScannedDevices().Length == 0)
                    dialog.NetworkScan();
                dialog.Close();
            };
            timer.Start();
            ToolStripMenuItem edit = (ToolStripMenuItem)form.MainMenuStrip.Items[1];
            edit.DropDownItems["scanNetworkToolStripMenuItem"].PerformClick();
            timer.Dispose();

            return WindowTests.Find<ListView>(form, "listView").Items.Cast<ListViewItem>()
                .Where(i => i.Group.Name == "Available devices").ToArray();
        }

        [Fact]
        public void ScannedDevicesBecomeAvailableDevicesWithTheirIcons()
        {
            File.WriteAllText(scanFile, TwoDevices);
            using (MainForm form = new MainForm())
            {
                ListViewItem[] items = ScanFromTheWindow(form);

                // Only the sorted addresses are compared, so the test does not depend on the order
                // in which items are added.
                Device[] devices = items.Select(i => (Device)i.Tag).ToArray();
                Assert.Equal(new[] { "192.168.1.10", "192.168.1.11" }, devices.Select(d => d.Address).OrderBy(a => a));
                Device hall = devices.Single(d => d.Address == "192.168.1.10");
                Assert.Equal("172", hall.MKCode);
                Assert.Equal("Hall 1", hall.Location);
                Assert.Equal("Test bench", devices.Single(d => d.MKCode == "999").Location);

                ListViewItem hallItem = items.Single(i => i.Tag == hall);
                ListViewItem benchItem = items.Single(i => i.Tag != hall);
                // An index above 0 rules out both the first image and a missing key; the device
                // with code 999 is expected to show the image keyed x.
                Assert.True(hallItem.ImageIndex > 0);
                Assert.Equal(hallItem.ImageList.Images.IndexOfKey("172"), hallItem.ImageIndex);
                Assert.True(benchItem.ImageIndex > 0);
                Assert.Equal(benchItem.ImageList.Images.IndexOfKey("x"), benchItem.ImageIndex);
            }
        }

        [Fact]
        public void SelectedDeviceShowsItsValuesBesideTheCaptions()
        {
            File.WriteAllText(scanFile, TwoDevices);
            using (Dialog dialog = new Dialog(0, 3))
            {
                dialog.Show();
                // The scan is started by hand when showing the dialog left the device list empty.
                if (dialog.getScannedDevices().Length == 0)
                    dialog.NetworkScan();

                // Item 1 is expected to be the second line of the scan file, the test bench
                // device.
                WindowTests.Find<ListView>(dialog, "listViewDevices").Items[1].Selected = true;

                string[] labels = { "label_Type", "label_Name", "label_Serial", "label_Static", "label_IP", "label_DHCP", "label_Mac", "label_AdapterInfo" };
                Assert.Equal(new[] { "Type: 999", "Name: Test bench", "Serial Number: 4711", "Stat. IP address: 10.1.1.11",
                    "Act. IP address: 192.168.1.11", "DHCP Mode: off", "Mac Address: 00:11:22:33:44:66", "Adapter: " + scanFile },
                    labels.Select(name => WindowTests.Find<Label>(dialog, name).Text));
            }
        }

        [Fact]
        public void EmptyScanAddsNoDevice()
        {
            using (MainForm form = new MainForm())
            {
                // The temporary file is left at zero length here, so the scan yields no line and
                // nothing is listed.
                Assert.Empty(ScanFromTheWindow(form));
            }
        }
    }
}
