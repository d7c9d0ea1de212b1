/*
 * Shows the recordings and devices of a Config in a grouped ListView, where each recording number
 * gets a group such as "Recording 003" that holds the recording item and the devices assigned to
 * it, and devices with a negative recording index go into the available-devices group. SetConfig
 * subscribes to the config's add, remove and change events and then fills the list, so later edits
 * arrive one item at a time through those handlers. Selection changes are passed on as the three
 * public events. Pressing Delete asks for confirmation and calls into the config, whose removed
 * events then drop the item. Dragging an available device onto a recording item calls
 * config.RecordingUseDevice.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace TestNodeConsole
{
    public partial class RecordingListControl : UserControl
    {
        // Events

        public delegate void RecordingSelected(Recording recording);

        public delegate void DeviceSelected(Device device);

        public delegate void NothingSelected();

        public event RecordingSelected OnRecordingSelected;

        public event DeviceSelected OnDeviceSelected;

        public event NothingSelected OnNothingSelected;

        // constants

        private const string AVAILABLE_DEVICES = "Available devices";

        /// <summary>
        /// Null until SetConfig is called; the key, drag and drop handlers use it directly, so
        /// SetConfig must come first.
        /// </summary>
        private Config config;

        //  dialog fields

        private InfoControl infoControl;

        /// <summary>
        /// True while a tooltip is shown; it is reset only when the pointer is over no item, so a
        /// tooltip is not shown again while the pointer moves between items.
        /// </summary>
        private bool selected;

        /// <summary>
        /// Set only while DoDragDrop runs inside OnItemDrag, so a non-null value in the drag
        /// handlers means the drag started in this list.
        /// </summary>
        private ListViewItem dragItem;

        /// <summary>
        /// Konstruktor
        /// </summary>
        public RecordingListControl()
        {
            InitializeComponent();
            loadImageList();
            // The group's key and header are both the constant, and AddDevice looks the group up
            // by that key.
            ListViewGroup lvg = new ListViewGroup(AVAILABLE_DEVICES, AVAILABLE_DEVICES);
            listView.Groups.Add(lvg);
        }

        /// <summary>
        /// setter methode für das konfig objekt
        /// </summary>
        /// <param name="config"></param>
        public void SetConfig(Config config)
        {
            // Unsubscribes from the previous config first so it no longer adds or removes items in
            // this list.
            if (this.config != null)
            {
                RemoveEventHandlers();
            }

            this.config = config;
            AddEventHandlers();
            OnConfigChanged();
        }

        /// <summary>
        /// setter methode für die infocontrol
        /// </summary>
        /// <param name="infoControl"></param>
        public void SetInfoControl(InfoControl infoControl)
        {
            this.infoControl = infoControl;
        }

        /// <summary>
        /// Ladet die Image Liste je nachdem welcher MKCode vorhanden ist
        /// </summary>
        public void loadImageList()
        {
            // Starts at 1 because position 0 is the tape icon whose key the designer sets; each
            // matching file is appended and renamed at the next position.
            int index = 1;
            if (Directory.Exists(Application.StartupPath + Path.DirectorySeparatorChar + "images"))
            {
                foreach (string filePath in Directory.GetFiles(Application.StartupPath + Path.DirectorySeparatorChar + "images"))
                {
                    string[] path = filePath.Split(Path.DirectorySeparatorChar);
                    // The extension is taken after the first dot, so "MK172.ico" matches but
                    // "MK172.old.ico" does not.
                    if (path[path.Length - 1].Substring(path[path.Length - 1].IndexOf(".") + 1) == "ico"
                        && path[path.Length - 1].Substring(0, 2) == "MK")
                    {
                        // Copies the bitmap so that the one read from the file can be disposed
                        // here and only the copy stays in the image list.
                        using (Bitmap icon = new Bitmap(filePath))
                            imageList.Images.Add(filePath, new Bitmap(icon));
                        // The key is the text between "MK" and the first dot, e.g. "MK172.ico"
                        // gives Substring(2, 5 - 2) = "172", which getImageIndex later matches
                        // against Device.MKCode.
                        imageList.Images.SetKeyName(index, path[path.Length - 1].Substring(2, path[path.Length - 1].IndexOf(".") - 2));
                        index++;
                    }
                }
            }
        }

        /// <summary>
        /// gibt den index zurück
        /// </summary>
        public int CurrentRecordingIndex
        {
            get
            {
                ListView.SelectedListViewItemCollection selection = listView.SelectedItems;
                // Returns -1 when no item or several items are selected, or when the selected
                // item's Tag is neither a Recording nor a Device; a device in the available group
                // returns its negative RecordingIndex.
                if (selection.Count == 1)
                {
                    object obj = selection[0].Tag;

                    if (obj is Recording)
                    {
                        return (obj as Recording).Number;
                    }
                    if (obj is Device)
                    {
                        return (obj as Device).RecordingIndex;
                    }
                }

                return -1;
            }
        }

        public int getImageIndex(string MKCode)
        {
            // Unknown codes fall back to the image keyed "x"; if no such key exists, IndexOfKey
            // returns -1.
            if (imageList.Images.ContainsKey(MKCode))
            {
                return imageList.Images.IndexOfKey(MKCode);
            }
            else
            {
                return imageList.Images.IndexOfKey("x");
            }
        }

        //Event Handlers Zuweisung
        private void AddEventHandlers()
        {
            config.OnRecordingAdded += AddRecording;
            config.OnRecordingRemoved += DeleteRecordingItem;
            config.OnDeviceAdded += AddDevice;
            config.OnDeviceChanged += ChangeDevice;
            config.OnDeviceRemoved += DeleteDeviceItem;
        }

        //Event Handlers löschen
        private void RemoveEventHandlers()
        {
            config.OnRecordingAdded -= AddRecording;
            config.OnRecordingRemoved -= DeleteRecordingItem;
            config.OnDeviceAdded -= AddDevice;
            config.OnDeviceChanged -= ChangeDevice;
            config.OnDeviceRemoved -= DeleteDeviceItem;
        }

        /// <summary>
        /// Fügt ein neues Recording in die gruppe der records ein
        /// </summary>
        /// <param name="recording"></param>
        private void AddRecording(Recording recording)
        {
            // The number is padded to three digits, e.g. 7 gives "Recording 007", which matches
            // the group name AddDevice builds for devices with RecordingIndex 7.
            string name = String.Format("Recording {0:000}", recording.Number);
            ListViewGroup group = listView.Groups[name];
            if (group == null)
            {
                group = new ListViewGroup(name, name);
                listView.Groups.Add(group);
            }
            // Uses image 0, the tape icon from the designer.
            ListViewItem item = new ListViewItem(" Recording ", 0, group);
            item.Tag = recording;
            listView.Items.Add(item);

            // Selecting the new item raises SelectedIndexChanged, so adding an item also fires the
            // public selection events while the list is visible.
            listView.SelectedItems.Clear();
            item.Selected = true;
            item.EnsureVisible();
        }

        /// <summary>
        /// Fügt ein neues Gerät in die gruppe der Geräte ein
        /// </summary>
        /// <param name="device"></param>
        private void AddDevice(Device device)
        {
            string name = String.Format("Recording {0:000}", device.RecordingIndex);

            // A negative index means the device belongs to no recording.
            if (device.RecordingIndex < 0)
            {
                name = AVAILABLE_DEVICES;
            }

            ListViewGroup group = listView.Groups[name];
            if (group == null)
            {
                group = new ListViewGroup(name, name);
                listView.Groups.Add(group);
            }
            ListViewItem item = new ListViewItem(device.UserLabel, getImageIndex(device.MKCode), group);
            item.Tag = device;
            listView.Items.Add(item);

            listView.SelectedItems.Clear();
            item.Selected = true;
            item.EnsureVisible();
        }

        private void ChangeDevice(Device device)
        {
            // Items are matched by reference. Only the label is updated, so the item stays in its
            // current group.
            foreach (ListViewItem item in listView.Items)
            {
                if (item.Tag == device)
                {
                    item.Text = device.UserLabel;
                    listView.Invalidate();
                    break;
                }
            }
        }

        private void SelectedItemChanged(object sender, EventArgs e)
        {
            // Does nothing while the list is hidden; OnVisible runs this again when visibility
            // changes, so listeners get the current selection then.
            if (listView.Visible == false)
            {
                return;
            }

            ListView.SelectedListViewItemCollection selection = listView.SelectedItems;

            // A single item whose Tag is of another type raises no event; zero or several selected
            // items raise OnNothingSelected.
            if (selection.Count == 1)
            {
                if (selection[0].Tag is Recording)
                {
                    if (OnRecordingSelected != null)
                        OnRecordingSelected((selection[0].Tag) as Recording);
                }
                else if (selection[0].Tag is Device)
                {
                    if (OnDeviceSelected != null)
                        OnDeviceSelected((selection[0].Tag) as Device);
                }
            }
            else
            {
                if (OnNothingSelected != null)
                    OnNothingSelected();
            }
        }

        //zum Löschen eines Devices über die Tastatur
        private void listView_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Delete:
                    {
                        ListView.SelectedListViewItemCollection selection = listView.SelectedItems;

                        if (selection.Count == 1)
                        {
                            object obj = selection[0].Tag;
                            if (obj is Recording)
                            {
                                // The last remaining recording cannot be deleted. When a deletion
                                // is confirmed, the item is removed through the config's
                                // OnRecordingRemoved event, not here.
                                if (config.Recordings.Count > 1)
                                {
                                    Recording recording = obj as Recording;
                                    DialogResult answer = MessageBox.Show("Do you want to delete " + recording + "?", "TestNode", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                                    if (answer == DialogResult.Yes)
                                    {
                                        config.RemoveRecording(recording);
                                    }

                                }
                                else
                                {
                                    MessageBox.Show("There must be at least one recording.\r\n"
                                        + "\nThis one you can not delete.", "TestNode", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                }
                            }
                            else if (obj is Device)
                            {
                                Device device = obj as Device;
                                DialogResult answer = MessageBox.Show("Do you want to delete " + device + "?", "TestNode", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                                if (answer == DialogResult.Yes)
                                {
                                    // The item is removed later, when the config raises
                                    // OnDeviceRemoved and DeleteDeviceItem runs.
                                    config.RemoveDevice(device);
                                }
                            }
                        }
                    }
                    break;
            }
        }

        private void DeleteRecordingItem(Recording recording)
        {
            foreach (ListViewItem item in listView.Items)
            {
                // Removes only the first item whose Tag is the same object, then stops, which also
                // avoids changing the collection while the loop is still reading it.
                if (item.Tag == recording)
                {
                    listView.Items.Remove(item);
                    break;
                }
            }
        }

        private void DeleteDeviceItem(Device device)
        {
            foreach (ListViewItem item in listView.Items)
            {
                if (item.Tag == device)
                {
                    listView.Items.Remove(item);
                    break;
                }
            }
        }

        private void OnConfigChanged()
        {
            // Removes all items before adding back every recording and then every device, so
            // groups exist for the recordings before the devices are placed in them.
            listView.Clear();
            foreach (Recording recording in config.Recordings)
            {
                AddRecording(recording);
            }
            foreach (Device device in config.Devices)
            {
                AddDevice(device);
            }
        }

        private void OnVisible(object sender, EventArgs e)
        {
            SelectedItemChanged(null, null);
        }

        private void OnItemDrag(object sender, ItemDragEventArgs e)
        {
            dragItem = e.Item as ListViewItem;

            // Only devices in the available group that have an address can be dragged. Items in
            // recording groups cannot be dragged.
            if (dragItem.Group.Name.Equals(AVAILABLE_DEVICES))
            {
                Device device = dragItem.Tag as Device;
                if (device.Address != null)
                {
                    // DoDragDrop does not return until the drag ends, so dragItem stays set for
                    // all the DragEnter, DragOver and DragDrop handlers.
                    DoDragDrop(dragItem, DragDropEffects.Copy | DragDropEffects.Scroll);
                }
            }
            dragItem = null;
        }

        private void OnDragEnter(object sender, DragEventArgs e)
        {
            ListViewItem hoverItem = GetHoverItem(e);
            // Copy is allowed only for a drag that started in this list and only over a recording
            // item. Anything else shows None.
            if (dragItem != null && CanDropOn(hoverItem))
            {
                e.Effect = DragDropEffects.Copy;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        private ListViewItem GetHoverItem(DragEventArgs e)
        {
            // DragEventArgs coordinates are screen positions, so they are converted to list
            // coordinates before the item lookup.
            Point point = listView.PointToClient(new Point(e.X, e.Y));
            ListViewItem hoverItem = listView.GetItemAt(point.X, point.Y);
            return hoverItem;
        }

        private ListViewItem GetHoverItem(MouseEventArgs e)
        {
            // MouseEventArgs coordinates are already relative to the list.
            ListViewItem hoverItem = listView.GetItemAt(e.X, e.Y);
            return hoverItem;
        }

        private static bool CanDropOn(ListViewItem hoverItem)
        {
            if (hoverItem != null && hoverItem.Tag is Recording)
            {
                return true;
            }
            return false;
        }

        private void OnDragOver(object sender, DragEventArgs e)
        {
            // Runs the same check on every move, so the drop cursor changes as the pointer passes
            // over recording and non-recording items.
            OnDragEnter(sender, e);
        }

        private void OnDragDrop(object sender, DragEventArgs e)
        {
            ListViewItem hoverItem = GetHoverItem(e);
            // Drop runs only after OnDragOver left the effect at Copy, which means the pointer is
            // over a recording item and dragItem is set.
            Recording recording = hoverItem.Tag as Recording;
            Device device = dragItem.Tag as Device;
            config.RecordingUseDevice(recording, device);
        }

        private void listView_MouseMove(object sender, MouseEventArgs e)
        {
            ListViewItem hoverItem = GetHoverItem(e);
            Point point = new Point(e.X, e.Y);
            if (hoverItem != null)
            {
                // Recordings and devices are told apart by the text their ToString returns, not by
                // their types.
                if (!selected && (hoverItem.Tag.ToString().Contains("RECORDING") || hoverItem.Tag.ToString().Contains("DEVICE")))
                {
                    selected = true;
                    string toolTip = "";
                    if (hoverItem.Tag.ToString().Contains("RECORDING"))
                    {
                        toolTip = hoverItem.Tag.ToString();
                    }
                    else if (hoverItem.Tag.ToString().Contains("DEVICE"))
                    {
                        Device device = hoverItem.Tag as Device;

                        // A device tooltip has five lines: the device text, then name, type from
                        // getTypeStringFromKey, location and address.
                        toolTip = "  " + hoverItem.Tag.ToString() + "\r\n";
                        toolTip += "Name: " + device.Name + "\r\n";
                        toolTip += "Typ : " + getTypeStringFromKey(device.MKCode) + "\r\n";
                        toolTip += "Loc.: " + device.Location + "\r\n";
                        toolTip += "Addr: " + device.Address;
                    }

                    // The listView fills the control from (0, 0), so list coordinates can be used
                    // as coordinates on this control.
                    this.toolTip.Show(toolTip, this, point);
                    return;

                }
            }
            else
            {
                selected = false;
                this.toolTip.Hide(this);

            }
        }

        public string getTypeStringFromKey(string MKCode)
        {
            // Maps the two known codes to type names; every other code, including null, gives
            // "unknown".
            switch (MKCode)
            {
                case "172":
                    return "e.gate IP V2";
                case "173":
                    return "e.gate IP V3";
                default:
                    return "unknown";
            }
        }

        private void listView_MouseDown(object sender, MouseEventArgs e)
        {
            // Hides the tooltip on click, but selected stays true, so it is not shown again until
            // the pointer has been over an empty area.
            this.toolTip.Hide(this);
        }
    }
}
