using System;
using System.IO;
using System.Windows.Forms;
using ScanDLL;

namespace TestNodeConsole
{
    public class MainForm : Form
    {
        Config config;

        public MainForm()
        {
            InitializeComponent();
            // The child controls exist only after InitializeComponent, and the recording list gets
            // infoControl before any config is loaded.
            recordingListControl.SetInfoControl(infoControl);
            SetConfig(new Config());
        }

        void SetConfig(Config newConfig)
        {
            config = newConfig;
            networkListControl.SetConfig(config);
            recordingListControl.SetConfig(config);
            // Drop any property control still bound to the previous config.
            ShowProperties(null);
            UpdateTitle();
        }

        void UpdateTitle()
        {
            Text = config.CurrentFile == null ? "TestNode" : "TestNode - " + Path.GetFileName(config.CurrentFile);
        }

        /// <summary>
        /// puts the property control above the info control, which always follows it
        /// </summary>
        void ShowProperties(Control control)
        {
            // Besides infoControl the panel holds at most one property control, kept at index 0,
            // so a count above one means an old one is shown; disposing it also takes it out of
            // the panel.
            if (propertiesPanel.Controls.Count > 1)
                propertiesPanel.Controls[0].Dispose();
            if (control != null)
            {
                propertiesPanel.Controls.Add(control);
                // Index 0 puts it ahead of infoControl and is where the next call looks when
                // disposing.
                propertiesPanel.Controls.SetChildIndex(control, 0);
            }
            // RecordingControl is handed infoControl itself, so Place gets false only for it; null
            // and network views get true.
            infoControl.Place(!(control is RecordingControl));
        }

        void OnNetworkSelected(Network network)
        {
            NetworkControl control = new NetworkControl(config);
            control.SetNetwork(network);
            ShowProperties(control);
        }

        void OnRecordingSelected(Recording recording)
        {
            RecordingControl control = new RecordingControl(config, infoControl);
            control.SetRecording(recording);
            ShowProperties(control);
        }

        void OnDeviceSelected(Device device)
        {
            ShowProperties(null);
        }

        void OnNothingSelected()
        {
            ShowProperties(null);
        }

        /// <summary>
        /// asks to save a modified config; false when the user cancels
        /// </summary>
        bool ConfirmDiscard()
        {
            if (!config.Modified)
                return true;
            switch (MessageBox.Show("Do you want to save the changes?", "TestNode", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question))
            {
                case DialogResult.Yes:
                    // Returns Save's result, so cancelling the Save As dialog also aborts the
                    // pending action.
                    return Save();
                case DialogResult.No:
                    return true;
                default:
                    return false;
            }
        }

        bool Save()
        {
            // A config never saved has no file, so Save falls back to asking for one.
            if (config.CurrentFile == null)
                return SaveAs();
            IniFileModel.WriteConfig(config.CurrentFile, config);
            return true;
        }

        bool SaveAs()
        {
            if (saveFileDialog.ShowDialog(this) != DialogResult.OK)
                return false;
            IniFileModel.WriteConfig(saveFileDialog.FileName, config);
            UpdateTitle();
            return true;
        }

        private void newToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (ConfirmDiscard())
                SetConfig(new Config());
        }

        private void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The open dialog appears only after pending changes were saved or discarded.
            if (ConfirmDiscard() && openFileDialog.ShowDialog(this) == DialogResult.OK)
                SetConfig(IniFileModel.ReadConfig(openFileDialog.FileName));
        }

        private void saveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Save();
        }

        private void saveAsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SaveAs();
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing by any route, Exit included, is cancelled when the save prompt is cancelled.
            if (!ConfirmDiscard())
                e.Cancel = true;
        }

        private void addNetworkToolStripMenuItem_Click(object sender, EventArgs e)
        {
            config.CreateNetwork();
        }

        private void addDeviceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A negative CurrentNetworkIndex is clamped to 0, so with nothing selected the device
            // goes to network index 0.
            config.CreateDevice(Math.Max(networkListControl.CurrentNetworkIndex, 0), -1);
        }

        private void addRecordingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            config.CreateRecording();
        }

        private void scanNetworkToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (Dialog dialog = new Dialog(0, 3))
            {
                dialog.ShowDialog(this);
                // Scanned devices are read before the using block disposes the dialog, and are
                // added however the dialog was closed.
                foreach (scannedDevice device in dialog.getScannedDevices())
                    config.CreateDevice(device.getIpAddress(), device.getMKCode(), device.getLocation());
            }
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addNetworkToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addDeviceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addRecordingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.scanNetworkToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.networksTabPage = new System.Windows.Forms.TabPage();
            this.networkListControl = new TestNodeConsole.NetworkListControl();
            this.recordingsTabPage = new System.Windows.Forms.TabPage();
            this.recordingListControl = new TestNodeConsole.RecordingListControl();
            this.propertiesPanel = new System.Windows.Forms.Panel();
            this.infoControl = new TestNodeConsole.InfoControl();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.menuStrip.SuspendLayout();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.networksTabPage.SuspendLayout();
            this.recordingsTabPage.SuspendLayout();
            this.propertiesPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.editToolStripMenuItem});
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new System.Drawing.Size(784, 24);
            this.menuStrip.TabIndex = 0;
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newToolStripMenuItem,
            this.openToolStripMenuItem,
            this.saveToolStripMenuItem,
            this.saveAsToolStripMenuItem,
            this.toolStripSeparator1,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Text = "&File";
            // 
            // newToolStripMenuItem
            // 
            this.newToolStripMenuItem.Name = "newToolStripMenuItem";
            this.newToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N;
            this.newToolStripMenuItem.Text = "&New";
            this.newToolStripMenuItem.Click += new System.EventHandler(this.newToolStripMenuItem_Click);
            // 
            // openToolStripMenuItem
            // 
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            this.openToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O;
            this.openToolStripMenuItem.Text = "&Open...";
            this.openToolStripMenuItem.Click += new System.EventHandler(this.openToolStripMenuItem_Click);
            // 
            // saveToolStripMenuItem
            // 
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            this.saveToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S;
            this.saveToolStripMenuItem.Text = "&Save";
            this.saveToolStripMenuItem.Click += new System.EventHandler(this.saveToolStripMenuItem_Click);
            // 
            // saveAsToolStripMenuItem
            // 
            this.saveAsToolStripMenuItem.Name = "saveAsToolStripMenuItem";
            this.saveAsToolStripMenuItem.Text = "Save &As...";
            this.saveAsToolStripMenuItem.Click += new System.EventHandler(this.saveAsToolStripMenuItem_Click);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Text = "E&xit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // editToolStripMenuItem
            // 
            this.editToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addNetworkToolStripMenuItem,
            this.addDeviceToolStripMenuItem,
            this.addRecordingToolStripMenuItem,
            this.toolStripSeparator2,
            this.scanNetworkToolStripMenuItem});
            this.editToolStripMenuItem.Name = "editToolStripMenuItem";
            this.editToolStripMenuItem.Text = "&Edit";
            // 
            // addNetworkToolStripMenuItem
            // 
            this.addNetworkToolStripMenuItem.Name = "addNetworkToolStripMenuItem";
            this.addNetworkToolStripMenuItem.Text = "Add &Network";
            this.addNetworkToolStripMenuItem.Click += new System.EventHandler(this.addNetworkToolStripMenuItem_Click);
            // 
            // addDeviceToolStripMenuItem
            // 
            this.addDeviceToolStripMenuItem.Name = "addDeviceToolStripMenuItem";
            this.addDeviceToolStripMenuItem.Text = "Add &Device";
            this.addDeviceToolStripMenuItem.Click += new System.EventHandler(this.addDeviceToolStripMenuItem_Click);
            // 
            // addRecordingToolStripMenuItem
            // 
            this.addRecordingToolStripMenuItem.Name = "addRecordingToolStripMenuItem";
            this.addRecordingToolStripMenuItem.Text = "Add &Recording";
            this.addRecordingToolStripMenuItem.Click += new System.EventHandler(this.addRecordingToolStripMenuItem_Click);
            // 
            // scanNetworkToolStripMenuItem
            // 
            this.scanNetworkToolStripMenuItem.Name = "scanNetworkToolStripMenuItem";
            this.scanNetworkToolStripMenuItem.Text = "&Scan Network...";
            this.scanNetworkToolStripMenuItem.Click += new System.EventHandler(this.scanNetworkToolStripMenuItem_Click);
            // 
            // splitContainer
            // 
            this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer.Location = new System.Drawing.Point(0, 24);
            this.splitContainer.Name = "splitContainer";
            this.splitContainer.Panel1.Controls.Add(this.tabControl);
            this.splitContainer.Panel2.Controls.Add(this.propertiesPanel);
            this.splitContainer.Size = new System.Drawing.Size(784, 716);
            this.splitContainer.SplitterDistance = 380;
            this.splitContainer.TabIndex = 1;
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.networksTabPage);
            this.tabControl.Controls.Add(this.recordingsTabPage);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Name = "tabControl";
            this.tabControl.TabIndex = 0;
            // 
            // networksTabPage
            // 
            this.networksTabPage.Controls.Add(this.networkListControl);
            this.networksTabPage.Name = "networksTabPage";
            this.networksTabPage.Text = "Networks";
            this.networksTabPage.UseVisualStyleBackColor = true;
            // 
            // networkListControl
            // 
            this.networkListControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.networkListControl.Name = "networkListControl";
            this.networkListControl.TabIndex = 0;
            this.networkListControl.OnNetworkSelected += new TestNodeConsole.NetworkListControl.NetworkSelected(this.OnNetworkSelected);
            this.networkListControl.OnDeviceSelected += new TestNodeConsole.NetworkListControl.DeviceSelected(this.OnDeviceSelected);
            this.networkListControl.OnNothingSelected += new TestNodeConsole.NetworkListControl.NothingSelected(this.OnNothingSelected);
            // 
            // recordingsTabPage
            // 
            this.recordingsTabPage.Controls.Add(this.recordingListControl);
            this.recordingsTabPage.Name = "recordingsTabPage";
            this.recordingsTabPage.Text = "Recordings";
            this.recordingsTabPage.UseVisualStyleBackColor = true;
            // 
            // recordingListControl
            // 
            this.recordingListControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.recordingListControl.Name = "recordingListControl";
            this.recordingListControl.TabIndex = 0;
            this.recordingListControl.OnRecordingSelected += new TestNodeConsole.RecordingListControl.RecordingSelected(this.OnRecordingSelected);
            this.recordingListControl.OnDeviceSelected += new TestNodeConsole.RecordingListControl.DeviceSelected(this.OnDeviceSelected);
            this.recordingListControl.OnNothingSelected += new TestNodeConsole.RecordingListControl.NothingSelected(this.OnNothingSelected);
            // 
            // propertiesPanel
            // 
            this.propertiesPanel.AutoScroll = true;
            this.propertiesPanel.Controls.Add(this.infoControl);
            this.propertiesPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.propertiesPanel.Name = "propertiesPanel";
            this.propertiesPanel.TabIndex = 0;
            // 
            // infoControl
            // 
            this.infoControl.Location = new System.Drawing.Point(0, 0);
            this.infoControl.Name = "infoControl";
            this.infoControl.TabIndex = 0;
            // 
            // openFileDialog
            // 
            this.openFileDialog.Filter = "INI files (*.ini)|*.ini|All files (*.*)|*.*";
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.Filter = "INI files (*.ini)|*.ini|All files (*.*)|*.*";
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 740);
            this.Controls.Add(this.splitContainer);
            this.Controls.Add(this.menuStrip);
            this.MainMenuStrip = this.menuStrip;
            this.Name = "MainForm";
            this.Text = "TestNode";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            this.splitContainer.ResumeLayout(false);
            this.tabControl.ResumeLayout(false);
            this.networksTabPage.ResumeLayout(false);
            this.recordingsTabPage.ResumeLayout(false);
            this.propertiesPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem newToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveAsToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem editToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addNetworkToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addDeviceToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addRecordingToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem scanNetworkToolStripMenuItem;
        private System.Windows.Forms.SplitContainer splitContainer;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage networksTabPage;
        private TestNodeConsole.NetworkListControl networkListControl;
        private System.Windows.Forms.TabPage recordingsTabPage;
        private TestNodeConsole.RecordingListControl recordingListControl;
        private System.Windows.Forms.Panel propertiesPanel;
        private TestNodeConsole.InfoControl infoControl;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
    }
}
