namespace TestNodeConsole
{
    partial class RecordingControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RecordingControl));
            this.captionLabel = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.SaveFormatComboBox = new System.Windows.Forms.ComboBox();
            this.SaveModeComboBox = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.SaveStatusComboBox = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.storagePanel = new System.Windows.Forms.Panel();
            this.SaveFifoSizeUpDown = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            ((System.ComponentModel.ISupportInitialize)(this.SaveFifoSizeUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // captionLabel
            // 
            this.captionLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.captionLabel.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.captionLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.captionLabel.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.captionLabel.Location = new System.Drawing.Point(3, 3);
            this.captionLabel.Margin = new System.Windows.Forms.Padding(3);
            this.captionLabel.Name = "captionLabel";
            this.captionLabel.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.captionLabel.Size = new System.Drawing.Size(379, 20);
            this.captionLabel.TabIndex = 0;
            this.captionLabel.Text = "Properties for RECORDING_{0:000}";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(15, 41);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(39, 13);
            this.label1.TabIndex = 6;
            this.label1.Text = "Format";
            this.label1.MouseEnter += new System.EventHandler(this.label1_MouseEnter);
            // 
            // SaveFormatComboBox
            // 
            this.SaveFormatComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SaveFormatComboBox.FormattingEnabled = true;
            this.SaveFormatComboBox.Items.AddRange(new object[] {
            "GED",
            "FAMOS",
            "DATABASE_BINARY",
            "DATABASE_VALUES"});
            this.SaveFormatComboBox.Location = new System.Drawing.Point(60, 38);
            this.SaveFormatComboBox.Name = "SaveFormatComboBox";
            this.SaveFormatComboBox.Size = new System.Drawing.Size(119, 21);
            this.SaveFormatComboBox.TabIndex = 7;
            this.SaveFormatComboBox.Tag = "SaveFormat";
            this.toolTip.SetToolTip(this.SaveFormatComboBox, resources.GetString("SaveFormatComboBox.ToolTip"));
            this.SaveFormatComboBox.SelectedIndexChanged += new System.EventHandler(this.OnSaveFormatChanged);
            this.SaveFormatComboBox.MouseEnter += new System.EventHandler(this.SaveFormatComboBox_MouseEnter);
            // 
            // SaveModeComboBox
            // 
            this.SaveModeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SaveModeComboBox.FormattingEnabled = true;
            this.SaveModeComboBox.Items.AddRange(new object[] {
            "NONE",
            "SINGLE_SHOT",
            "CONTINUOUS_DAILY",
            "CONTINUOUS_FLAT"});
            this.SaveModeComboBox.Location = new System.Drawing.Point(225, 38);
            this.SaveModeComboBox.Name = "SaveModeComboBox";
            this.SaveModeComboBox.Size = new System.Drawing.Size(147, 21);
            this.SaveModeComboBox.TabIndex = 3;
            this.SaveModeComboBox.Tag = "SaveMode";
            this.toolTip.SetToolTip(this.SaveModeComboBox, resources.GetString("SaveModeComboBox.ToolTip"));
            this.SaveModeComboBox.MouseEnter += new System.EventHandler(this.SaveModeComboBox_MouseEnter);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(185, 41);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(34, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Mode";
            this.label2.MouseEnter += new System.EventHandler(this.label2_MouseEnter);
            // 
            // SaveStatusComboBox
            // 
            this.SaveStatusComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SaveStatusComboBox.FormattingEnabled = true;
            this.SaveStatusComboBox.Items.AddRange(new object[] {
            "STANDBY",
            "ARMED",
            "MEASURE"});
            this.SaveStatusComboBox.Location = new System.Drawing.Point(60, 63);
            this.SaveStatusComboBox.Name = "SaveStatusComboBox";
            this.SaveStatusComboBox.Size = new System.Drawing.Size(119, 21);
            this.SaveStatusComboBox.TabIndex = 5;
            this.SaveStatusComboBox.Tag = "SaveStatus";
            this.toolTip.SetToolTip(this.SaveStatusComboBox, resources.GetString("SaveStatusComboBox.ToolTip"));
            this.SaveStatusComboBox.MouseEnter += new System.EventHandler(this.SaveStatusComboBox_MouseEnter);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(15, 66);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(37, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Status";
            this.label3.MouseEnter += new System.EventHandler(this.label3_MouseEnter);
            // 
            // storagePanel
            // 
            this.storagePanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.storagePanel.AutoSize = true;
            this.storagePanel.Location = new System.Drawing.Point(6, 90);
            this.storagePanel.Margin = new System.Windows.Forms.Padding(0);
            this.storagePanel.Name = "storagePanel";
            this.storagePanel.Size = new System.Drawing.Size(376, 24);
            this.storagePanel.TabIndex = 12;
            // 
            // SaveFifoSizeUpDown
            // 
            this.SaveFifoSizeUpDown.Increment = new decimal(new int[] {
            1024,
            0,
            0,
            0});
            this.SaveFifoSizeUpDown.Location = new System.Drawing.Point(282, 66);
            this.SaveFifoSizeUpDown.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
            this.SaveFifoSizeUpDown.Name = "SaveFifoSizeUpDown";
            this.SaveFifoSizeUpDown.Size = new System.Drawing.Size(90, 20);
            this.SaveFifoSizeUpDown.TabIndex = 11;
            this.SaveFifoSizeUpDown.Tag = "SaveFifoSize";
            this.SaveFifoSizeUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip.SetToolTip(this.SaveFifoSizeUpDown, resources.GetString("SaveFifoSizeUpDown.ToolTip"));
            this.SaveFifoSizeUpDown.Visible = false;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(222, 68);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 13);
            this.label6.TabIndex = 9;
            this.label6.Text = "FIFO Size";
            this.label6.Visible = false;
            this.label6.MouseEnter += new System.EventHandler(this.label6_MouseEnter);
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // RecordingControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.SaveModeComboBox);
            this.Controls.Add(this.SaveFifoSizeUpDown);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.storagePanel);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.SaveStatusComboBox);
            this.Controls.Add(this.SaveFormatComboBox);
            this.Controls.Add(this.captionLabel);
            this.Name = "RecordingControl";
            this.Size = new System.Drawing.Size(385, 114);
            this.MouseLeave += new System.EventHandler(this.RecordingControl_MouseLeave);
            this.SizeChanged += new System.EventHandler(this.RecordingControl_SizeChanged);
            ((System.ComponentModel.ISupportInitialize)(this.SaveFifoSizeUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label captionLabel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox SaveFormatComboBox;
        private System.Windows.Forms.ComboBox SaveModeComboBox;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox SaveStatusComboBox;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel storagePanel;
        private System.Windows.Forms.NumericUpDown SaveFifoSizeUpDown;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ErrorProvider errorProvider;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
    }
}
