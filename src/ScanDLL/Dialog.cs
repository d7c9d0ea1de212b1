/*
 * Runs a network device discovery through a native library and shows the results in a Windows
 * form. When the form is first activated, NetworkScan pulls one device record at a time from the
 * native first and next calls. It splits each tab-separated record into fields, keeps the field
 * array in devList and adds a matching list item. Selecting a single item fills the side labels
 * from the same array, and getScannedDevices turns the stored arrays into scannedDevice objects
 * for callers. The ready flag makes the scan run once per dialog.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace ScanDLL
{
    public class Dialog : Form
    {
        private ListView listViewDevices;
        /// <summary>
        /// useEXT and scanTime are passed unchanged to the first native call; scanTime is widened
        /// to double there.
        /// </summary>
        private int useEXT;
        private int scanTime;
        /// <summary>
        /// Holds one string[] per found device, in the same order as the listViewDevices items, so
        /// a list index also indexes this list.
        /// </summary>
        private System.Collections.ArrayList devList;
        /// <summary>
        /// Set once the scan loop ends, so later activations do not scan again.
        /// </summary>
        private bool ready;
        /// <summary>
        /// Overwritten for each device, so it holds the adapter text of the last device found and
        /// is shown for every selection.
        /// </summary>
        private String adapter;
       
        public Dialog(int useEXT, int scanTime)
        {
           
            InitializeComponent();
            this.useEXT = useEXT;
            this.scanTime = scanTime;
               
            this.devList = new System.Collections.ArrayList();
            ready = false;
        }

        private void Dialog_Load(object sender, EventArgs e)
        {

        }       

        /// <summary>
        /// The first call takes the scan settings. Both calls fill the three 1024-character buffers
        /// and return 0 while a device record was produced; any other value ends the scan.
        /// </summary>
        [DllImport("eGateUtility.dll", EntryPoint = "_CDDLG_IdentifyDevices_First")]
        private static extern int _CDDLG_IdentifyDevices_First(Int32 useEXT, double scanTime, StringBuilder adapterInfo, StringBuilder deviceInfo, StringBuilder error);
        [DllImport("eGateUtility.dll", EntryPoint = "_CDDLG_IdentifyDevices_Next")]
        private static extern int _CDDLG_IdentifyDevices_Next(StringBuilder adapterInfo, StringBuilder deviceInfo, StringBuilder error);

        /// <summary>
        /// Runs on the calling thread until the native enumeration stops, so the form does not
        /// respond during the scan.
        /// </summary>
        public void NetworkScan()
        {
            StringBuilder adapterInfo = new StringBuilder(1024);
            StringBuilder deviceInfo = new StringBuilder(1024);
            StringBuilder error = new StringBuilder(1024);
            ListViewItem desc;
            int status;
            char device_tab = '\t';

            //find first response of device in network
            status = _CDDLG_IdentifyDevices_First(useEXT, scanTime, adapterInfo, deviceInfo, error);
            while (status == 0)
            {
                // Fields by position are 0 type, 1 name, 2 firmware, 3 serial number, 4 static IP,
                // 5 actual IP, 6 DHCP mode and the last one MAC address, as read by the selection
                // handler.
                String[] parts = deviceInfo.ToString().Split(device_tab);

                //remove labels in info
                for (int i = 0; i < parts.Length; i++)
                {
                    parts[i] = parts[i].Substring(4, parts[i].Length - 4);
                }

                //clean up MAC address
                parts[parts.Length - 1] = parts[parts.Length - 1].Substring(0, 17);

                // By now the last field has been cut to 17 characters, the length of a six-byte
                // MAC written as hex pairs with separators. Storing it before adding the list item
                // keeps devList and the list at matching indexes.
                devList.Add(parts);
                adapter = adapterInfo.ToString();


                // The item caption shows the name above the actual IP address.
                desc = new ListViewItem(parts[1]+ "\r\n" + parts[5]);
                listViewDevices.Items.Add(desc);

                status = _CDDLG_IdentifyDevices_Next(adapterInfo, deviceInfo, error);

            }
            // Switches the marquee to a full continuous bar to show the scan has finished, even
            // when no device was found.
            this.progressBar1.Style = ProgressBarStyle.Continuous;
            this.progressBar1.Value = 100;
            this.ready = true;

        }

        /// <summary>
        /// Returns an empty array before the scan or when nothing answered. Only the type, name,
        /// firmware and actual IP fields are copied, as MK code, location, firmware and IP address.
        /// </summary>
        public scannedDevice[] getScannedDevices()
        {
            scannedDevice[] devices = new scannedDevice[devList.Count];
            for (int i = 0; i < devList.Count; i++)
            {
                String[] parts = (String[])devList[i];
                devices[i] = new scannedDevice();
                devices[i].setMKCode(parts[0]);
                devices[i].setLocation(parts[1]);
                devices[i].setFirmware(parts[2]);
                devices[i].setIPAddress(parts[5]);
            }
            return devices;
        }

        #region Form Stuff
        private IContainer components;
        private ProgressBar progressBar1;
        private ToolTip toolTip_Item;
        private PictureBox pictureBox1;
        private Label label_Type;
        private Label label_Name;
        private Label label_Firmware;
        private Label label_Serial;
        private Label label_Mac;
        private Label label_IP;
        private Label label_Static;
        private Label label_DHCP;
        private Label label_AdapterInfo;

       

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.listViewDevices = new System.Windows.Forms.ListView();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.toolTip_Item = new System.Windows.Forms.ToolTip(this.components);
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label_Type = new System.Windows.Forms.Label();
            this.label_Name = new System.Windows.Forms.Label();
            this.label_Firmware = new System.Windows.Forms.Label();
            this.label_Serial = new System.Windows.Forms.Label();
            this.label_Mac = new System.Windows.Forms.Label();
            this.label_IP = new System.Windows.Forms.Label();
            this.label_Static = new System.Windows.Forms.Label();
            this.label_DHCP = new System.Windows.Forms.Label();
            this.label_AdapterInfo = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // listViewDevices
            // 
            this.listViewDevices.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listViewDevices.CausesValidation = false;
            this.listViewDevices.HideSelection = false;
            this.listViewDevices.Location = new System.Drawing.Point(13, 12);
            this.listViewDevices.Name = "listViewDevices";
            this.listViewDevices.ShowItemToolTips = true;
            this.listViewDevices.Size = new System.Drawing.Size(406, 477);
            this.listViewDevices.TabIndex = 0;
            this.listViewDevices.TileSize = new System.Drawing.Size(10, 10); 
            this.listViewDevices.UseCompatibleStateImageBehavior = false;
            this.listViewDevices.ItemMouseHover += new System.Windows.Forms.ListViewItemMouseHoverEventHandler(this.listViewDevices_ItemMouseHover);
            this.listViewDevices.SelectedIndexChanged += new System.EventHandler(this.listViewDevices_SelectedIndexChanged);
            // 
            // progressBar1
            // 
            this.progressBar1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBar1.Location = new System.Drawing.Point(13, 495);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(595, 23);
            this.progressBar1.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.progressBar1.TabIndex = 1;
            // 
            // toolTip_Item
            // 
            this.toolTip_Item.ToolTipTitle = "Device Info";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox1.Location = new System.Drawing.Point(425, 13);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(187, 151);
            this.pictureBox1.TabIndex = 2;
            this.pictureBox1.TabStop = false;            
            // 
            // label_Type
            // 
            this.label_Type.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label_Type.AutoSize = true;
            this.label_Type.Location = new System.Drawing.Point(425, 183);
            this.label_Type.Name = "label_Type";
            this.label_Type.Size = new System.Drawing.Size(34, 13);
            this.label_Type.TabIndex = 3;
            this.label_Type.Text = "Type:";
            // 
            // label_Name
            // 
            this.label_Name.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label_Name.AutoSize = true;
            this.label_Name.Location = new System.Drawing.Point(425, 206);
            this.label_Name.Name = "label_Name";
            this.label_Name.Size = new System.Drawing.Size(38, 13);
            this.label_Name.TabIndex = 4;
            this.label_Name.Text = "Name:";
            // 
            // label_Firmware
            // 
            this.label_Firmware.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label_Firmware.AutoSize = true;
            this.label_Firmware.Location = new System.Drawing.Point(425, 229);
            this.label_Firmware.Name = "label_Firmware";
            this.label_Firmware.Size = new System.Drawing.Size(52, 13);
            this.label_Firmware.TabIndex = 5;
            this.label_Firmware.Text = "Firmware:";
            // 
            // label_Serial
            // 
            this.label_Serial.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label_Serial.AutoSize = true;
            this.label_Serial.Location = new System.Drawing.Point(425, 251);
            this.label_Serial.Name = "label_Serial";
            this.label_Serial.Size = new System.Drawing.Size(76, 13);
            this.label_Serial.TabIndex = 6;
            this.label_Serial.Text = "Serial Number:";
            // 
            // label_Mac
            // 
            this.label_Mac.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label_Mac.AutoSize = true;
            this.label_Mac.Location = new System.Drawing.Point(425, 274);
            this.label_Mac.Name = "label_Mac";
            this.label_Mac.Size = new System.Drawing.Size(72, 13);
            this.label_Mac.TabIndex = 7;
            this.label_Mac.Text = "Mac Address:";
            // 
            // label_IP
            // 
            this.label_IP.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label_IP.AutoSize = true;
            this.label_IP.Location = new System.Drawing.Point(425, 298);
            this.label_IP.Name = "label_IP";
            this.label_IP.Size = new System.Drawing.Size(82, 13);
            this.label_IP.TabIndex = 8;
            this.label_IP.Text = "Act. IP address:";
            // 
            // label_Static
            // 
            this.label_Static.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label_Static.AutoSize = true;
            this.label_Static.Location = new System.Drawing.Point(425, 320);
            this.label_Static.Name = "label_Static";
            this.label_Static.Size = new System.Drawing.Size(85, 13);
            this.label_Static.TabIndex = 9;
            this.label_Static.Text = "Stat. IP address:";
            // 
            // label_DHCP
            // 
            this.label_DHCP.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label_DHCP.AutoSize = true;
            this.label_DHCP.Location = new System.Drawing.Point(425, 344);
            this.label_DHCP.Name = "label_DHCP";
            this.label_DHCP.Size = new System.Drawing.Size(70, 13);
            this.label_DHCP.TabIndex = 10;
            this.label_DHCP.Text = "DHCP Mode:";
            // 
            // label_AdapterInfo
            // 
            this.label_AdapterInfo.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label_AdapterInfo.AutoSize = true;
            this.label_AdapterInfo.Location = new System.Drawing.Point(427, 366);
            this.label_AdapterInfo.Name = "label_AdapterInfo";
            this.label_AdapterInfo.Size = new System.Drawing.Size(47, 13);
            this.label_AdapterInfo.TabIndex = 11;
            this.label_AdapterInfo.Text = "Adapter:";
            // 
            // Dialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(620, 521);
            this.Controls.Add(this.label_AdapterInfo);
            this.Controls.Add(this.label_DHCP);
            this.Controls.Add(this.label_Static);
            this.Controls.Add(this.label_IP);
            this.Controls.Add(this.label_Mac);
            this.Controls.Add(this.label_Serial);
            this.Controls.Add(this.label_Firmware);
            this.Controls.Add(this.label_Name);
            this.Controls.Add(this.label_Type);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.listViewDevices);
            this.Name = "Dialog";
            this.Text = "Scanning network for connected devices ...";
            this.Load += new System.EventHandler(this.Dialog_Load);
            this.Activated += new System.EventHandler(this.Dialog_Activated);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Activated fires again whenever the dialog regains focus; the ready check limits the scan
        /// to the first activation.
        /// </summary>
        private void Dialog_Activated(object sender, EventArgs e)
        {
            if (!ready)
            {
                this.NetworkScan();
            }
        }

        private void listViewDevices_ItemMouseHover(object sender, ListViewItemMouseHoverEventArgs e)
        {
            toolTip_Item.Show("test", this);
        }

        private void listViewDevices_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Skips deselection and multi-selection, which leave zero or several selected indices.
            if (listViewDevices.SelectedIndices.Count != 1)
                return;
            String[] parts = (String[])devList[listViewDevices.SelectedIndices[0]];
            label_Type.Text = "Type: " + parts[0];
            label_Name.Text = "Name: " + parts[1];
            label_Firmware.Text = "Firmware: " + parts[2];
            label_Serial.Text = "Serial Number: " + parts[3];
            label_Static.Text = "Stat. IP address: " + parts[4];
            label_IP.Text = "Act. IP address: " + parts[5];
            label_DHCP.Text = "DHCP Mode: " + parts[6];
            label_Mac.Text = "Mac Address: " + parts[parts.Length - 1];
            label_AdapterInfo.Text = "Adapter: " + adapter;
        }
            
        #endregion
    }
}
