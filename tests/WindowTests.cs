/*
 * Drives MainForm through its Edit menu and checks the device and recording lists, the drag of an
 * outside file onto a recording, and the network property check boxes. Find is shared by the other
 * test classes to look up a control by name anywhere below a root.
 */
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using TestNodeConsole;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TestNodeConsole.Tests
{
    public class WindowTests
    {
        internal static T Find<T>(Control root, string name) where T : Control
        {
            // Takes the first match from a search of all descendants; a missing name throws on the
            // index, and a control of another type throws on the cast.
            return (T)root.Controls.Find(name, true)[0];
        }

        [Fact]
        public void EditMenuAddsNetworkDeviceAndRecordingToTheLists()
        {
            using (MainForm form = new MainForm())
            {
                form.Show();
                ToolStripMenuItem edit = (ToolStripMenuItem)form.MainMenuStrip.Items[1];
                foreach (string item in new[] { "addNetworkToolStripMenuItem", "addDeviceToolStripMenuItem", "addRecordingToolStripMenuItem" })
                    edit.DropDownItems[item].PerformClick();

                ListView networks = Find<ListView>(form, "deviceListView");
                Assert.Single(networks.Items.Cast<ListViewItem>(), i => i.Tag is Network);
                // The added device is expected under the new network's group, and also among the
                // Available devices in the recordings list.
                Assert.Single(networks.Items.Cast<ListViewItem>(), i => i.Tag is Device && i.Group.Name == "Network 000");

                ListView recordings = Find<ListView>(form, "listView");
                Assert.Single(recordings.Items.Cast<ListViewItem>(), i => i.Tag is Recording && i.Group.Name == "Recording 000");
                Assert.Single(recordings.Items.Cast<ListViewItem>(), i => i.Tag is Device && i.Group.Name == "Available devices");
            }
        }

        [Fact]
        public void FileDraggedFromOutsideIsNotTakenOnARecording()
        {
            using (MainForm form = new MainForm())
            {
                form.Show();
                ((ToolStripMenuItem)form.MainMenuStrip.Items[1]).DropDownItems["addRecordingToolStripMenuItem"].PerformClick();
                Find<TabControl>(form, "tabControl").SelectedIndex = 1;
                ListView list = Find<ListView>(form, "listView");
                Rectangle item = list.Items.Cast<ListViewItem>().Single(i => i.Tag is Recording).Bounds;
                // DragEventArgs takes screen coordinates, so the centre of the recording item is
                // converted from list coordinates.
                Point over = list.PointToScreen(new Point(item.X + item.Width / 2, item.Y + item.Height / 2));
                DragEventArgs drag = new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { "node.ini" }),
                    0, over.X, over.Y, DragDropEffects.Copy, DragDropEffects.None);

                // OnDragEnter is protected, so it is called through reflection, and the handler
                // must leave Effect at None for a file drop.
                typeof(Control).GetMethod("OnDragEnter", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(list, new object[] { drag });

                Assert.Equal(DragDropEffects.None, drag.Effect);
            }
        }

        [Fact]
        public void NetworkPropertiesTakeVirtualAndUDPBroadcast()
        {
            using (MainForm form = new MainForm())
            {
                form.Show();
                ((ToolStripMenuItem)form.MainMenuStrip.Items[1]).DropDownItems["addNetworkToolStripMenuItem"].PerformClick();
                ListViewItem item = Find<ListView>(form, "deviceListView").Items.Cast<ListViewItem>().Single(i => i.Tag is Network);
                item.Selected = true;

                Find<CheckBox>(form, "VirtualCheckBox").Checked = true;
                Find<CheckBox>(form, "UDPBroadcastCheckBox").Checked = true;

                // The check box values are only expected to reach the Network once validation
                // runs.
                Assert.True(form.ValidateChildren());
                Network network = (Network)item.Tag;
                Assert.True(network.Virtual);
                Assert.True(network.UDPBroadcast);
            }
        }
    }
}
