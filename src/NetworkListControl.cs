/*
 * Shows a config's networks and devices as icons in a list view, with one group per network
 * number, and keeps the view in step with the config through its add and remove events. Selecting
 * exactly one item raises OnNetworkSelected or OnDeviceSelected with the tagged object; any other
 * selection raises OnNothingSelected. The Delete key asks for confirmation and removes the
 * selected object from the config, and the list item goes away only when the config's removal
 * event calls back. The list stays empty until SetConfig is called.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace TestNodeConsole
{
    public partial class NetworkListControl : UserControl
    {
        /// <summary>
        /// Null until SetConfig; all event subscriptions point at this instance.
        /// </summary>
        Config config;

        public event NetworkSelected OnNetworkSelected;
        public event DeviceSelected OnDeviceSelected;
        public event NothingSelected OnNothingSelected;

        public NetworkListControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Unhooks from the previous config first so its later events no longer reach this list,
        /// then subscribes to the new one and rebuilds every item from it.
        /// </summary>
        public void SetConfig(Config config)
        {
            if (this.config != null)
            {
                RemoveEventHandlers();
            }
            this.config = config;
            AddEventHandlers();
            OnConfigChanged();
        }

        /// <summary>
        /// Gives a Network's Number or a Device's NetworkIndex for the single selected item, and -1
        /// when nothing or several items are selected.
        /// </summary>
        public int CurrentNetworkIndex
        {
            get
            {
                ListView.SelectedListViewItemCollection col = deviceListView.SelectedItems;
                if (col.Count == 1)
                {
                    Object obj = col[0].Tag;
                    if (obj is Network)
                    {
                        return (obj as Network).Number;
                    }
                    if (obj is Device)
                    {
                        return (obj as Device).NetworkIndex;
                    }
                }
                return -1;
            }
        }

        private void AddEventHandlers()
        {
            config.OnNetworkAdded += new Config.NetworkHandler(AddNetwork);
            config.OnNetworkRemoved += new Config.NetworkHandler(DeleteNetworkItem);
            config.OnDeviceAdded += new Config.DeviceHandler(AddDevice);
            config.OnDeviceRemoved +=new Config.DeviceHandler(DeleteDeviceItem);
        }

        private void RemoveEventHandlers()
        {
            // Fresh delegates still unsubscribe, because delegates compare equal when target and
            // method match.
            config.OnNetworkAdded -= new Config.NetworkHandler(AddNetwork);
            config.OnNetworkRemoved -= new Config.NetworkHandler(DeleteNetworkItem);
            config.OnDeviceAdded -= new Config.DeviceHandler(AddDevice);
            config.OnDeviceRemoved -= new Config.DeviceHandler(DeleteDeviceItem);
        }

        private void AddNetwork(Network network)
        {
            // Group key and header share one text, so network 7 gives "Network 007"; the group is
            // created on first use and is reused by devices of that network.
            string netKey = String.Format("Network {0:000}", network.Number);
            ListViewGroup group = deviceListView.Groups[netKey];
            if (group == null)
            {
                group = new ListViewGroup(netKey, netKey);
                deviceListView.Groups.Add(group);
            }

            // Image index 1 is the second image in imageList. Clearing the selection first leaves
            // exactly one item selected, so the selection handler reports this network.
            ListViewItem item = new ListViewItem(" Network Settings ", 1, group);
            item.Tag = network;
            deviceListView.Items.Add(item);
            deviceListView.SelectedItems.Clear();
            item.Selected = true;
            item.EnsureVisible();
        }

        private void AddDevice(Device device)
        {
            // Grouped by the device's NetworkIndex, so a device can create its network's group
            // before that network's item is added.
            string netKey = String.Format("Network {0:000}", device.NetworkIndex);
            ListViewGroup group = deviceListView.Groups[netKey];
            if (group == null)
            {
                group = new ListViewGroup(netKey, netKey);
                deviceListView.Groups.Add(group);
            }
            // Image index 0. Selecting the new device fires SelectedItemChanged, as in AddNetwork.
            string caption = String.Format("Device {0:000}", device.Number);
            ListViewItem item = new ListViewItem(caption, 0, group);
            item.Tag = device;
            deviceListView.Items.Add(item);
            deviceListView.SelectedItems.Clear();
            item.Selected = true;
            item.EnsureVisible();
        }

        private void SelectedItemChanged(object sender, EventArgs e)
        {
            // No events are raised while the list is hidden; OnVisible reruns this method when
            // visibility changes so listeners catch up with the current selection.
            if (!deviceListView.Visible)
            {
                return;
            }
            ListView.SelectedListViewItemCollection col = deviceListView.SelectedItems;
            if (col.Count == 1)
            {
                if (col[0].Tag is Device)
                {
                    if (OnDeviceSelected != null)
                    {
                        OnDeviceSelected(col[0].Tag as Device);
                    }
                }
                else if (col[0].Tag is Network)
                {
                    if (OnNetworkSelected != null)
                    {
                        OnNetworkSelected(col[0].Tag as Network);
                    }
                }
            }
            else if (OnNothingSelected != null)
            {
                OnNothingSelected();
            }
        }

        private void deviceListView_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Delete:
                    {
                        ListView.SelectedListViewItemCollection col = deviceListView.SelectedItems;
                        if (col.Count == 1)
                        {
                            Object obj = col[0].Tag;
                            if (obj is Network)
                            {
                                // The last network cannot be deleted; the user is told so instead.
                                if (config.Networks.Count > 1)
                                {

                                    Network net = obj as Network;
                                    if (MessageBox.Show("Do you want to delete " + net + "?", 
                                    "TestNode", MessageBoxButtons.YesNo, 
                                    MessageBoxIcon.Question) == DialogResult.Yes)
                                    {
                                        // Only the config changes here; DeleteNetworkItem removes
                                        // the list item when the config raises OnNetworkRemoved.
                                        config.RemoveNetwork(net);
                                    }
                                }
                                else
                                {
                                    MessageBox.Show(
                                    "There must be at least one network.\r\n"
                                        + "\nThis one you can not delete.",
                                    "TestNode",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Asterisk);
                                }
                            }
                            else if (obj is Device)
                            {
                                Device dev = obj as Device;
                                if (MessageBox.Show("Do you want to delete " + dev + "?", 
                                "TestNode", MessageBoxButtons.YesNo, 
                                MessageBoxIcon.Question) == DialogResult.Yes)
                                {
                                    config.RemoveDevice(dev);
                                }
                            }
                        }
                    }
                    break;

            }
        }

        private void DeleteNetworkItem(Network network)
        {
            // Matches Tag by reference and stops at the first hit, so one item is removed per
            // network.
            foreach (ListViewItem item in deviceListView.Items)
            {
                if (item.Tag == network)
                {
                    deviceListView.Items.Remove(item);
                    break;
                }
            }
        }

        private void DeleteDeviceItem(Device device)
        {
            foreach (ListViewItem item in deviceListView.Items)
            {
                if (item.Tag == device)
                {
                    deviceListView.Items.Remove(item);
                    break;
                }
            }
        }

        private void OnConfigChanged()
        {
            // Networks are added before devices and every add selects its item, so after a rebuild
            // the last device stays selected, or the last network when there are no devices.
            deviceListView.Clear();
            foreach (Network net in config.Networks)
            {
                AddNetwork(net);
            }

            foreach (Device dev in config.Devices)
            {
                AddDevice(dev);
            }
        }

        private void OnVisible(object sender, EventArgs e)
        {
            // Null sender and args are passed because SelectedItemChanged reads neither.
            SelectedItemChanged(null, null);
        }

        private void deviceListView_ItemDrag(object sender, ItemDragEventArgs e)
        {
            // The dragged ListViewItem itself is the drag data, so a drop target gets the object
            // through its Tag.
            deviceListView.DoDragDrop(e.Item, DragDropEffects.Move | DragDropEffects.Scroll);
        }

        #region Delegates
        /// <summary>
        /// Signatures of the three selection events.
        /// </summary>
        public delegate void DeviceSelected(Device device);
        public delegate void NetworkSelected(Network network);
        public delegate void NothingSelected();
        #endregion Delegates
    }
}
