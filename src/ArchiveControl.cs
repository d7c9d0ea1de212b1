/*
 * Binds one Recording's archive settings to a panel of WinForms controls: local save directory,
 * file duration, retention limits, and two optional sections (statistic files and FTP upload) that
 * are switched on by checkboxes. SetRecording pushes a Recording's values into the controls, and
 * GetParameters copies every control back into that same Recording. GetParameters runs when the
 * mouse leaves the panel or when a section checkbox is cleared. SetRecording must come first,
 * because GetParameters writes through currentRecording, which starts null. The two folder buttons
 * share one FolderBrowserDialog.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

namespace TestNodeConsole
{
    public class ArchiveControl : ConfigControl
    {
        /// <summary>
        /// The Recording being edited. Only SetRecording assigns it, so every later GetParameters
        /// call writes into whichever Recording was passed last.
        /// </summary>
        Recording currentRecording = null;

        public ArchiveControl(Config config, RecordingControl recordingControl): base(config) 
        {
            this.recordingControl = recordingControl;
            InitializeComponent();
        }

        /// <summary>
        /// A null StatisticDir or FTPSite leaves that section's boxes untouched here, and the
        /// presence of those two values alone decides whether each section checkbox is ticked.
        /// </summary>
        internal void SetRecording(Recording rec)
        {
            currentRecording = rec;
            SaveDirTextBox.Text = rec.SaveDir;
            SaveOnlyCompleteCheckBox.Checked = rec.SaveOnlyComplete;
            SaveCompressedCheckBox.Checked = rec.SaveCompressed;
            SaveAtRoundTimesCheckBox.Checked = rec.SaveAtRoundTimes;
            ArchiveMaxDiskPercentageUpDown.Text = rec.ArchiveMaxDiskPercentage;
            ArchiveMaxMBUpDown.Text = rec.ArchiveMaxMB;
            ArchiveMaxFilesUpDown.Text = rec.ArchiveMaxFiles;
            SaveDurationUpDown.Text = rec.SaveDuration;
            // Example: with StatisticDir set and FTPSite null, the statistic boxes are filled, the
            // four FTP boxes are skipped, and then only checkBox_Statistic ends up ticked.
            if (rec.StatisticDir != null)
            {
                TextBox_Statistics.Text = rec.StatisticDir;
                numericUpDown_Statistic_Duration.Text = rec.StatisticDuration;
            }
            if (rec.FTPSite != null)
            {
                FTPSiteTextBox.Text = rec.FTPSite;
                FTPUserTextBox.Text = rec.FTPUser;
                FTPPassTextBox.Text = rec.FTPPass;
                SaveFTPDirTextBox.Text = rec.SaveFTPDir;
            }
            // unchecking a box clears its fields and writes all fields to rec, so it comes once they all show rec
            checkBox_Statistic.Checked = rec.StatisticDir != null;
            checkBox_FTP.Checked = rec.FTPSite != null;
        }

        /// <summary>
        /// Disabled sections are copied too, so their values come from whatever those boxes hold.
        /// After a section checkbox is cleared, that means its emptied text boxes, while the
        /// statistic duration box keeps its last value.
        /// </summary>
        protected override void GetParameters()
        {
            currentRecording.SaveDir = GetControlValue(SaveDirTextBox);
            currentRecording.SaveOnlyComplete = GetControlValue(SaveOnlyCompleteCheckBox);
            currentRecording.SaveCompressed = GetControlValue(SaveCompressedCheckBox);
            currentRecording.SaveAtRoundTimes= GetControlValue(SaveAtRoundTimesCheckBox);
            currentRecording.ArchiveMaxDiskPercentage = GetControlValue(ArchiveMaxDiskPercentageUpDown);
            currentRecording.ArchiveMaxMB = GetControlValue(ArchiveMaxMBUpDown);
            currentRecording.ArchiveMaxFiles = GetControlValue(ArchiveMaxFilesUpDown);
            currentRecording.SaveDuration = GetControlValue(SaveDurationUpDown);
            currentRecording.StatisticDir = GetControlValue(TextBox_Statistics);
            currentRecording.StatisticDuration = GetControlValue(numericUpDown_Statistic_Duration);
            currentRecording.FTPSite = GetControlValue(FTPSiteTextBox);
            currentRecording.FTPUser = GetControlValue(FTPUserTextBox);
            currentRecording.FTPPass = GetControlValue(FTPPassTextBox);
            currentRecording.SaveFTPDir = GetControlValue(SaveFTPDirTextBox);
        }

        RecordingControl recordingControl = null;

        /// <summary>
        /// Cancelling the dialog leaves the box as it was. A chosen path reaches currentRecording
        /// only on the next GetParameters call.
        /// </summary>
        private void button_Folder_Click(object sender, EventArgs e)
        {
            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
                SaveDirTextBox.Text = folderBrowserDialog.SelectedPath;
        }

        /// <summary>
        /// Uses the same dialog as button_Folder_Click, so it opens at whichever path was chosen
        /// last for either directory.
        /// </summary>
        private void button_Statistics_Click(object sender, EventArgs e)
        {
            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
                TextBox_Statistics.Text = folderBrowserDialog.SelectedPath;
        }

        /// <summary>
        /// Ticking only enables the group. Unticking empties the directory box, disables the group
        /// and writes all fields at once, so StatisticDir changes without waiting for MouseLeave.
        /// </summary>
        private void checkBox_Statistic_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox_Statistic.Checked)
                groupBox_Statistics.Enabled = true;
            else
            {
                TextBox_Statistics.Text = null;
                groupBox_Statistics.Enabled = false;
                GetParameters();
            }
        }

        /// <summary>
        /// All four FTP boxes are emptied before GetParameters, so FTPSite, FTPUser, FTPPass and
        /// SaveFTPDir are written from empty text.
        /// </summary>
        private void checkBox_FTP_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox_FTP.Checked)
                groupBox_FTP.Enabled = true;
            else
            {
                FTPPassTextBox.Text = null;
                FTPSiteTextBox.Text = null;
                FTPUserTextBox.Text = null;
                SaveFTPDirTextBox.Text = null;
                groupBox_FTP.Enabled = false;
                GetParameters();
            }
        }

        /// <summary>
        /// Leaving the panel is the usual save point. Edits made without moving the pointer out are
        /// not written to the Recording until this fires or a section checkbox is cleared.
        /// </summary>
        private void ArchiveControl_MouseLeave(object sender, EventArgs e)
        {
            GetParameters();
        }

        /// <summary>
        /// Holds the tooltip created in InitializeComponent, so Dispose can release it.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// components is released only when disposing is true, and the base Dispose always runs
        /// afterwards.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Both optional groups start disabled with their checkboxes unticked. The duration boxes
        /// start at 30.0 and step by 0.5, because a decimal built from {300,0,0,65536} carries
        /// scale 1, as does {5,0,0,65536}.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.SaveDirTextBox = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.FTPSiteTextBox = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.SaveOnlyCompleteCheckBox = new System.Windows.Forms.CheckBox();
            this.SaveCompressedCheckBox = new System.Windows.Forms.CheckBox();
            this.SaveAtRoundTimesCheckBox = new System.Windows.Forms.CheckBox();
            this.ArchiveMaxDiskPercentageUpDown = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.ArchiveMaxMBUpDown = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.ArchiveMaxFilesUpDown = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.SaveFTPDirTextBox = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.FTPPassTextBox = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.FTPUserTextBox = new System.Windows.Forms.TextBox();
            this.groupBox_FTP = new System.Windows.Forms.GroupBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.checkBox_FTP = new System.Windows.Forms.CheckBox();
            this.checkBox_Statistic = new System.Windows.Forms.CheckBox();
            this.SaveDurationUpDown = new System.Windows.Forms.NumericUpDown();
            this.label_Duration = new System.Windows.Forms.Label();
            this.button_Folder = new System.Windows.Forms.Button();
            this.toolTip_Archive = new System.Windows.Forms.ToolTip(this.components);
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.groupBox_Statistics = new System.Windows.Forms.GroupBox();
            this.numericUpDown_Statistic_Duration = new System.Windows.Forms.NumericUpDown();
            this.label_Statistic_Duration = new System.Windows.Forms.Label();
            this.button_Statistics = new System.Windows.Forms.Button();
            this.TextBox_Statistics = new System.Windows.Forms.TextBox();
            this.label_Statistics = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.ArchiveMaxDiskPercentageUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ArchiveMaxMBUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ArchiveMaxFilesUpDown)).BeginInit();
            this.groupBox_FTP.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SaveDurationUpDown)).BeginInit();
            this.groupBox_Statistics.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Statistic_Duration)).BeginInit();
            this.SuspendLayout();
            // 
            // SaveDirTextBox
            // 
            this.SaveDirTextBox.Location = new System.Drawing.Point(78, 19);
            this.SaveDirTextBox.Name = "SaveDirTextBox";
            this.SaveDirTextBox.Size = new System.Drawing.Size(222, 20);
            this.SaveDirTextBox.TabIndex = 1;
            this.SaveDirTextBox.Text = "C:\\TestNode_Data";
            this.toolTip_Archive.SetToolTip(this.SaveDirTextBox, "Local destination Directory for archive files");
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(7, 22);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(49, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "Directory";
            this.toolTip_Archive.SetToolTip(this.label2, "Local destination Directory for archive files");
            // 
            // FTPSiteTextBox
            // 
            this.FTPSiteTextBox.Location = new System.Drawing.Point(97, 19);
            this.FTPSiteTextBox.Name = "FTPSiteTextBox";
            this.FTPSiteTextBox.Size = new System.Drawing.Size(233, 20);
            this.FTPSiteTextBox.TabIndex = 1;
            this.toolTip_Archive.SetToolTip(this.FTPSiteTextBox, "Defines the URL (DNS/IP address) to the remote FTP server.");
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(7, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "URL";
            this.toolTip_Archive.SetToolTip(this.label1, "Defines the URL (DNS/IP address) to the remote FTP server.");
            // 
            // SaveOnlyCompleteCheckBox
            // 
            this.SaveOnlyCompleteCheckBox.AutoSize = true;
            this.SaveOnlyCompleteCheckBox.Location = new System.Drawing.Point(10, 87);
            this.SaveOnlyCompleteCheckBox.Name = "SaveOnlyCompleteCheckBox";
            this.SaveOnlyCompleteCheckBox.Size = new System.Drawing.Size(94, 17);
            this.SaveOnlyCompleteCheckBox.TabIndex = 2;
            this.SaveOnlyCompleteCheckBox.Tag = "SaveOnlyComplete";
            this.SaveOnlyCompleteCheckBox.Text = "Only Complete";
            this.toolTip_Archive.SetToolTip(this.SaveOnlyCompleteCheckBox, "If enabled, the archive files will not be written to the destination directory,\r\nbefore the data is collected completely.");
            this.SaveOnlyCompleteCheckBox.UseVisualStyleBackColor = true;
            // 
            // SaveCompressedCheckBox
            // 
            this.SaveCompressedCheckBox.AutoSize = true;
            this.SaveCompressedCheckBox.Location = new System.Drawing.Point(10, 110);
            this.SaveCompressedCheckBox.Name = "SaveCompressedCheckBox";
            this.SaveCompressedCheckBox.Size = new System.Drawing.Size(84, 17);
            this.SaveCompressedCheckBox.TabIndex = 3;
            this.SaveCompressedCheckBox.Tag = "SaveCompressed";
            this.SaveCompressedCheckBox.Text = "Compressed";
            this.toolTip_Archive.SetToolTip(this.SaveCompressedCheckBox, "Can be used to compress data files.\r\n\r\nThis makes sense if save duration is much bigger than save interval.\r\n(Data format depending)");
            this.SaveCompressedCheckBox.UseVisualStyleBackColor = true;
            // 
            // SaveAtRoundTimesCheckBox
            // 
            this.SaveAtRoundTimesCheckBox.AutoSize = true;
            this.SaveAtRoundTimesCheckBox.Checked = true;
            this.SaveAtRoundTimesCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.SaveAtRoundTimesCheckBox.Location = new System.Drawing.Point(10, 133);
            this.SaveAtRoundTimesCheckBox.Name = "SaveAtRoundTimesCheckBox";
            this.SaveAtRoundTimesCheckBox.Size = new System.Drawing.Size(89, 17);
            this.SaveAtRoundTimesCheckBox.TabIndex = 4;
            this.SaveAtRoundTimesCheckBox.Tag = "SaveAtRoundTimes";
            this.SaveAtRoundTimesCheckBox.Text = "Round Times";
            this.toolTip_Archive.SetToolTip(this.SaveAtRoundTimesCheckBox, "If active, archives will always start and end at round times.\r\n\r\nTherfore, the first archive will be shorter in most cases.");
            this.SaveAtRoundTimesCheckBox.UseVisualStyleBackColor = true;
            // 
            // ArchiveMaxDiskPercentageUpDown
            // 
            this.ArchiveMaxDiskPercentageUpDown.Location = new System.Drawing.Point(261, 85);
            this.ArchiveMaxDiskPercentageUpDown.Name = "ArchiveMaxDiskPercentageUpDown";
            this.ArchiveMaxDiskPercentageUpDown.Size = new System.Drawing.Size(69, 20);
            this.ArchiveMaxDiskPercentageUpDown.TabIndex = 6;
            this.ArchiveMaxDiskPercentageUpDown.Tag = "ArchiveMaxDiskPercentage";
            this.ArchiveMaxDiskPercentageUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip_Archive.SetToolTip(this.ArchiveMaxDiskPercentageUpDown, "The oldest data files will be deleted when the used disc memory reaches this value.\r\n\r\nThis case will be or-combinde with other limitation cases.");
            this.ArchiveMaxDiskPercentageUpDown.Value = new decimal(new int[] {
            90,
            0,
            0,
            0});
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(179, 87);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(65, 13);
            this.label6.TabIndex = 5;
            this.label6.Text = "Max. Disk %";
            this.toolTip_Archive.SetToolTip(this.label6, "The oldest data files will be deleted when the used disc memory reaches this value.\r\n\r\nThis case will be or-combinde with other limitation cases.");
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(179, 109);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(49, 13);
            this.label3.TabIndex = 7;
            this.label3.Text = "Max. MB";
            this.toolTip_Archive.SetToolTip(this.label3, "The oldest data files will be deleted when the total drive memory reaches this value.\r\n\r\nThis case will be or-combinde with other limitation cases.");
            // 
            // ArchiveMaxMBUpDown
            // 
            this.ArchiveMaxMBUpDown.Location = new System.Drawing.Point(261, 109);
            this.ArchiveMaxMBUpDown.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
            this.ArchiveMaxMBUpDown.Name = "ArchiveMaxMBUpDown";
            this.ArchiveMaxMBUpDown.Size = new System.Drawing.Size(69, 20);
            this.ArchiveMaxMBUpDown.TabIndex = 8;
            this.ArchiveMaxMBUpDown.Tag = "ArchiveMaxMB";
            this.ArchiveMaxMBUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip_Archive.SetToolTip(this.ArchiveMaxMBUpDown, "The oldest data files will be deleted when the total drive memory reaches this value.\r\n\r\nThis case will be or-combinde with other limitation cases.");
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(179, 134);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(54, 13);
            this.label4.TabIndex = 9;
            this.label4.Text = "Max. Files";
            this.toolTip_Archive.SetToolTip(this.label4, "The oldest data files will be deleted when the number of data files reaches this value.\r\n\r\nThis case will be or-combinde with other limitation cases.");
            // 
            // ArchiveMaxFilesUpDown
            // 
            this.ArchiveMaxFilesUpDown.Location = new System.Drawing.Point(261, 132);
            this.ArchiveMaxFilesUpDown.Name = "ArchiveMaxFilesUpDown";
            this.ArchiveMaxFilesUpDown.Size = new System.Drawing.Size(69, 20);
            this.ArchiveMaxFilesUpDown.TabIndex = 10;
            this.ArchiveMaxFilesUpDown.Tag = "ArchiveMaxFiles";
            this.ArchiveMaxFilesUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip_Archive.SetToolTip(this.ArchiveMaxFilesUpDown, "The oldest data files will be deleted when the number of data files reaches this value.\r\n\r\nThis case will be or-combinde with other limitation cases.");
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(7, 102);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(63, 13);
            this.label5.TabIndex = 6;
            this.label5.Text = "Server Path";
            this.toolTip_Archive.SetToolTip(this.label5, "Defines the directory in the user home directory on the remote ftp server.");
            // 
            // SaveFTPDirTextBox
            // 
            this.SaveFTPDirTextBox.Location = new System.Drawing.Point(97, 98);
            this.SaveFTPDirTextBox.Name = "SaveFTPDirTextBox";
            this.SaveFTPDirTextBox.Size = new System.Drawing.Size(233, 20);
            this.SaveFTPDirTextBox.TabIndex = 7;
            this.SaveFTPDirTextBox.Tag = "SaveFTPDir";
            this.toolTip_Archive.SetToolTip(this.SaveFTPDirTextBox, "Defines the directory in the user home directory on the remote ftp server.");
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(7, 75);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(53, 13);
            this.label7.TabIndex = 4;
            this.label7.Text = "Password";
            this.toolTip_Archive.SetToolTip(this.label7, "Defines the password to login at the remote FTP server.\r\n\r\n(An account has to be existing)");
            // 
            // FTPPassTextBox
            // 
            this.FTPPassTextBox.Location = new System.Drawing.Point(97, 72);
            this.FTPPassTextBox.Name = "FTPPassTextBox";
            this.FTPPassTextBox.Size = new System.Drawing.Size(233, 20);
            this.FTPPassTextBox.TabIndex = 5;
            this.FTPPassTextBox.Tag = "FTPPass";
            this.toolTip_Archive.SetToolTip(this.FTPPassTextBox, "Defines the password to login at the remote FTP server.\r\n\r\n(An account has to exist there)");
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(7, 48);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(55, 13);
            this.label8.TabIndex = 2;
            this.label8.Text = "Username";
            this.toolTip_Archive.SetToolTip(this.label8, "Defines the user to login at the FTP server.\r\n\r\n(An account has to exist there)");
            // 
            // FTPUserTextBox
            // 
            this.FTPUserTextBox.Location = new System.Drawing.Point(97, 45);
            this.FTPUserTextBox.Name = "FTPUserTextBox";
            this.FTPUserTextBox.Size = new System.Drawing.Size(233, 20);
            this.FTPUserTextBox.TabIndex = 3;
            this.FTPUserTextBox.Tag = "FTPUser";
            this.toolTip_Archive.SetToolTip(this.FTPUserTextBox, "Defines the user to login at the FTP server.\r\n\r\n(An account has to exist there)");
            // 
            // groupBox_FTP
            // 
            this.groupBox_FTP.Controls.Add(this.FTPSiteTextBox);
            this.groupBox_FTP.Controls.Add(this.label5);
            this.groupBox_FTP.Controls.Add(this.label1);
            this.groupBox_FTP.Controls.Add(this.SaveFTPDirTextBox);
            this.groupBox_FTP.Controls.Add(this.FTPUserTextBox);
            this.groupBox_FTP.Controls.Add(this.label7);
            this.groupBox_FTP.Controls.Add(this.label8);
            this.groupBox_FTP.Controls.Add(this.FTPPassTextBox);
            this.groupBox_FTP.Enabled = false;
            this.groupBox_FTP.Location = new System.Drawing.Point(6, 266);
            this.groupBox_FTP.Margin = new System.Windows.Forms.Padding(0);
            this.groupBox_FTP.Name = "groupBox_FTP";
            this.groupBox_FTP.Size = new System.Drawing.Size(359, 133);
            this.groupBox_FTP.TabIndex = 1;
            this.groupBox_FTP.TabStop = false;
            this.groupBox_FTP.Text = "Remote FTP Server - Settings";
            this.toolTip_Archive.SetToolTip(this.groupBox_FTP, "Archive files can also be stored to a remotea FTP server.");
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.checkBox_FTP);
            this.groupBox1.Controls.Add(this.checkBox_Statistic);
            this.groupBox1.Controls.Add(this.SaveDurationUpDown);
            this.groupBox1.Controls.Add(this.label_Duration);
            this.groupBox1.Controls.Add(this.button_Folder);
            this.groupBox1.Controls.Add(this.SaveDirTextBox);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.ArchiveMaxFilesUpDown);
            this.groupBox1.Controls.Add(this.SaveOnlyCompleteCheckBox);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.SaveCompressedCheckBox);
            this.groupBox1.Controls.Add(this.ArchiveMaxMBUpDown);
            this.groupBox1.Controls.Add(this.SaveAtRoundTimesCheckBox);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.ArchiveMaxDiskPercentageUpDown);
            this.groupBox1.Location = new System.Drawing.Point(6, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(359, 183);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Archive Files";
            this.toolTip_Archive.SetToolTip(this.groupBox1, "Setup of archive file handling.");
            // 
            // checkBox_FTP
            // 
            this.checkBox_FTP.AutoSize = true;
            this.checkBox_FTP.Location = new System.Drawing.Point(182, 160);
            this.checkBox_FTP.Name = "checkBox_FTP";
            this.checkBox_FTP.Size = new System.Drawing.Size(153, 17);
            this.checkBox_FTP.TabIndex = 15;
            this.checkBox_FTP.Tag = "SaveOnlyComplete";
            this.checkBox_FTP.Text = "Save to remote FTP server";
            this.toolTip_Archive.SetToolTip(this.checkBox_FTP, "If enabled, the archive files will not be written to the destination directory,\r\nbefore the data is collected completely.");
            this.checkBox_FTP.UseVisualStyleBackColor = true;
            this.checkBox_FTP.CheckedChanged += new System.EventHandler(this.checkBox_FTP_CheckedChanged);
            // 
            // checkBox_Statistic
            // 
            this.checkBox_Statistic.AutoSize = true;
            this.checkBox_Statistic.Location = new System.Drawing.Point(10, 160);
            this.checkBox_Statistic.Name = "checkBox_Statistic";
            this.checkBox_Statistic.Size = new System.Drawing.Size(157, 17);
            this.checkBox_Statistic.TabIndex = 14;
            this.checkBox_Statistic.Tag = "";
            this.checkBox_Statistic.Text = "Generate Statistic Channels";
            this.checkBox_Statistic.UseVisualStyleBackColor = true;
            this.checkBox_Statistic.CheckedChanged += new System.EventHandler(this.checkBox_Statistic_CheckedChanged);
            // 
            // SaveDurationUpDown
            // 
            this.SaveDurationUpDown.DecimalPlaces = 1;
            this.SaveDurationUpDown.Increment = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.SaveDurationUpDown.Location = new System.Drawing.Point(78, 45);
            this.SaveDurationUpDown.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
            this.SaveDurationUpDown.Name = "SaveDurationUpDown";
            this.SaveDurationUpDown.Size = new System.Drawing.Size(90, 20);
            this.SaveDurationUpDown.TabIndex = 13;
            this.SaveDurationUpDown.Tag = "SaveDuration";
            this.SaveDurationUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.SaveDurationUpDown.Value = new decimal(new int[] {
            300,
            0,
            0,
            65536});
            // 
            // label_Duration
            // 
            this.label_Duration.AutoSize = true;
            this.label_Duration.Location = new System.Drawing.Point(9, 47);
            this.label_Duration.Name = "label_Duration";
            this.label_Duration.Size = new System.Drawing.Size(64, 13);
            this.label_Duration.TabIndex = 12;
            this.label_Duration.Text = "File duration";
            // 
            // button_Folder
            // 
            this.button_Folder.Location = new System.Drawing.Point(306, 19);
            this.button_Folder.Name = "button_Folder";
            this.button_Folder.Size = new System.Drawing.Size(24, 19);
            this.button_Folder.TabIndex = 11;
            this.button_Folder.Text = "...";
            this.button_Folder.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.toolTip_Archive.SetToolTip(this.button_Folder, "Local destination Directory for archive files");
            this.button_Folder.UseVisualStyleBackColor = true;
            this.button_Folder.Click += new System.EventHandler(this.button_Folder_Click);
            // 
            // toolTip_Archive
            // 
            this.toolTip_Archive.AutoPopDelay = 5000;
            this.toolTip_Archive.InitialDelay = 250;
            this.toolTip_Archive.ReshowDelay = 100;
            // 
            // groupBox_Statistics
            // 
            this.groupBox_Statistics.Controls.Add(this.numericUpDown_Statistic_Duration);
            this.groupBox_Statistics.Controls.Add(this.label_Statistic_Duration);
            this.groupBox_Statistics.Controls.Add(this.button_Statistics);
            this.groupBox_Statistics.Controls.Add(this.TextBox_Statistics);
            this.groupBox_Statistics.Controls.Add(this.label_Statistics);
            this.groupBox_Statistics.Enabled = false;
            this.groupBox_Statistics.Location = new System.Drawing.Point(6, 189);
            this.groupBox_Statistics.Name = "groupBox_Statistics";
            this.groupBox_Statistics.Size = new System.Drawing.Size(359, 74);
            this.groupBox_Statistics.TabIndex = 2;
            this.groupBox_Statistics.TabStop = false;
            this.groupBox_Statistics.Text = "Statistic Files";
            // 
            // numericUpDown_Statistic_Duration
            // 
            this.numericUpDown_Statistic_Duration.DecimalPlaces = 1;
            this.numericUpDown_Statistic_Duration.Increment = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.numericUpDown_Statistic_Duration.Location = new System.Drawing.Point(78, 45);
            this.numericUpDown_Statistic_Duration.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
            this.numericUpDown_Statistic_Duration.Name = "numericUpDown_Statistic_Duration";
            this.numericUpDown_Statistic_Duration.Size = new System.Drawing.Size(90, 20);
            this.numericUpDown_Statistic_Duration.TabIndex = 22;
            this.numericUpDown_Statistic_Duration.Tag = "SaveDuration";
            this.numericUpDown_Statistic_Duration.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDown_Statistic_Duration.Value = new decimal(new int[] {
            300,
            0,
            0,
            65536});
            // 
            // label_Statistic_Duration
            // 
            this.label_Statistic_Duration.AutoSize = true;
            this.label_Statistic_Duration.Location = new System.Drawing.Point(9, 47);
            this.label_Statistic_Duration.Name = "label_Statistic_Duration";
            this.label_Statistic_Duration.Size = new System.Drawing.Size(64, 13);
            this.label_Statistic_Duration.TabIndex = 21;
            this.label_Statistic_Duration.Text = "File duration";
            // 
            // button_Statistics
            // 
            this.button_Statistics.Location = new System.Drawing.Point(306, 20);
            this.button_Statistics.Name = "button_Statistics";
            this.button_Statistics.Size = new System.Drawing.Size(21, 19);
            this.button_Statistics.TabIndex = 20;
            this.button_Statistics.Text = "...";
            this.button_Statistics.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.button_Statistics.UseVisualStyleBackColor = true;
            this.button_Statistics.Click += new System.EventHandler(this.button_Statistics_Click);
            // 
            // TextBox_Statistics
            // 
            this.TextBox_Statistics.Location = new System.Drawing.Point(78, 19);
            this.TextBox_Statistics.Name = "TextBox_Statistics";
            this.TextBox_Statistics.Size = new System.Drawing.Size(222, 20);
            this.TextBox_Statistics.TabIndex = 19;
            // 
            // label_Statistics
            // 
            this.label_Statistics.AutoSize = true;
            this.label_Statistics.Location = new System.Drawing.Point(7, 22);
            this.label_Statistics.Name = "label_Statistics";
            this.label_Statistics.Size = new System.Drawing.Size(49, 13);
            this.label_Statistics.TabIndex = 18;
            this.label_Statistics.Text = "Directory";
            // 
            // ArchiveControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox_Statistics);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox_FTP);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "ArchiveControl";
            this.Size = new System.Drawing.Size(368, 409);
            this.MouseLeave += new System.EventHandler(this.ArchiveControl_MouseLeave);
            ((System.ComponentModel.ISupportInitialize)(this.ArchiveMaxDiskPercentageUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ArchiveMaxMBUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ArchiveMaxFilesUpDown)).EndInit();
            this.groupBox_FTP.ResumeLayout(false);
            this.groupBox_FTP.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SaveDurationUpDown)).EndInit();
            this.groupBox_Statistics.ResumeLayout(false);
            this.groupBox_Statistics.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Statistic_Duration)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TextBox SaveDirTextBox;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox FTPSiteTextBox;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox SaveOnlyCompleteCheckBox;
        private System.Windows.Forms.CheckBox SaveCompressedCheckBox;
        private System.Windows.Forms.CheckBox SaveAtRoundTimesCheckBox;
        /// <summary>
        /// Default 90. Like ArchiveMaxFiles, it has no Maximum set and keeps the NumericUpDown
        /// default range of 0 to 100, while ArchiveMaxMB and both duration boxes allow up to 99999.
        /// </summary>
        private System.Windows.Forms.NumericUpDown ArchiveMaxDiskPercentageUpDown;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown ArchiveMaxMBUpDown;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.NumericUpDown ArchiveMaxFilesUpDown;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox SaveFTPDirTextBox;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox FTPPassTextBox;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox FTPUserTextBox;
        private System.Windows.Forms.GroupBox groupBox_FTP;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ToolTip toolTip_Archive;
        private System.Windows.Forms.Button button_Folder;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
        private System.Windows.Forms.NumericUpDown SaveDurationUpDown;
        private System.Windows.Forms.Label label_Duration;
        private System.Windows.Forms.GroupBox groupBox_Statistics;
        private System.Windows.Forms.Button button_Statistics;
        private System.Windows.Forms.TextBox TextBox_Statistics;
        private System.Windows.Forms.Label label_Statistics;
        private System.Windows.Forms.NumericUpDown numericUpDown_Statistic_Duration;
        private System.Windows.Forms.Label label_Statistic_Duration;
        /// <summary>
        /// Their ticked state mirrors whether the Recording has an FTPSite or StatisticDir, and
        /// their handlers enable or clear the matching group box.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBox_FTP;
        private System.Windows.Forms.CheckBox checkBox_Statistic;
    }
}
