/*
 * Panel that edits one Network. SetNetwork copies the network's values into the controls and keeps
 * the network for later. GetParameters writes the two check boxes back, always writes
 * "GANT_SOCKET" as the type and marks the config as modified. The type combo box is disabled, so
 * the user cannot change the type.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TestNodeConsole
{
    public class NetworkControl : ConfigControl
    {
        public NetworkControl(Config config) : base(config)
        {
            InitializeComponent();
            // Index 2 is "GANT_SOCKET" in the combo box items.
            TypeComboBox.SelectedIndex = 2;
        }

        Network currentNetwork;

        internal void SetNetwork(Network network)
        {
            currentNetwork = network;
            // Fills the {0:000} placeholder in the caption, so number 4 gives "Properties of
            // NETWORK_004". The placeholder is then gone, so a second call leaves the caption as
            // it is.
            captionLabel.Text = String.Format(captionLabel.Text, network.Number);
            TypeComboBox.SelectedItem = network.Type;
            VirtualCheckBox.Checked = network.Virtual;
            UDPBroadcastCheckBox.Checked = network.UDPBroadcast;
        }

        protected override void GetParameters()
        {
            // Written as a constant because the Network.Type setter throws on any other value.
            currentNetwork.Type = "GANT_SOCKET";
            currentNetwork.Virtual = GetControlValue(VirtualCheckBox);
            currentNetwork.UDPBroadcast = GetControlValue(UDPBroadcastCheckBox);
            config.Modified = true;
        }

        private System.ComponentModel.IContainer components;
        private ComboBox TypeComboBox;
        private Label label2;
        private CheckBox VirtualCheckBox;
        private CheckBox UDPBroadcastCheckBox;
        private Label captionLabel;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.TypeComboBox = new ComboBox();
            this.label2 = new Label();
            this.VirtualCheckBox = new CheckBox();
            this.UDPBroadcastCheckBox = new CheckBox();
            this.captionLabel = new Label();
            this.SuspendLayout();
            // 
            // TypeComboBox
            // 
            this.TypeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.TypeComboBox.Enabled = false;
            this.TypeComboBox.FormattingEnabled = true;
            this.TypeComboBox.Items.AddRange(new object[] {
                "GANT_DLL_RS232",
                "GANT_FTP",
                "GANT_SOCKET"});
            this.TypeComboBox.Location = new Point(111, 37);
            this.TypeComboBox.Name = "TypeComboBox";
            this.TypeComboBox.Size = new Size(127, 21);
            this.TypeComboBox.TabIndex = 2;
            this.TypeComboBox.Tag = "Type";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(14, 40);
            this.label2.Name = "label2";
            this.label2.Size = new Size(74, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Network Type";
            // 
            // VirtualCheckBox
            // 
            this.VirtualCheckBox.CheckAlign = ContentAlignment.BottomRight;
            this.VirtualCheckBox.Location = new Point(12, 75);
            this.VirtualCheckBox.Name = "VirtualCheckBox";
            this.VirtualCheckBox.Size = new Size(113, 18);
            this.VirtualCheckBox.TabIndex = 3;
            this.VirtualCheckBox.Tag = "Virtual";
            this.VirtualCheckBox.Text = "Virtual    ";
            this.VirtualCheckBox.TextAlign = ContentAlignment.TopLeft;
            this.VirtualCheckBox.UseVisualStyleBackColor = true;
            // 
            // UDPBroadcastCheckBox
            // 
            this.UDPBroadcastCheckBox.CheckAlign = ContentAlignment.BottomRight;
            this.UDPBroadcastCheckBox.Location = new Point(12, 114);
            this.UDPBroadcastCheckBox.Name = "UDPBroadcastCheckBox";
            this.UDPBroadcastCheckBox.Size = new Size(113, 18);
            this.UDPBroadcastCheckBox.TabIndex = 4;
            this.UDPBroadcastCheckBox.Tag = "UDPBroadcast";
            this.UDPBroadcastCheckBox.Text = "UDPBroadcast";
            this.UDPBroadcastCheckBox.TextAlign = ContentAlignment.TopLeft;
            this.UDPBroadcastCheckBox.UseVisualStyleBackColor = true;
            // 
            // captionLabel
            // 
            this.captionLabel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.captionLabel.BackColor = SystemColors.ActiveCaption;
            this.captionLabel.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.captionLabel.ForeColor = SystemColors.ActiveCaptionText;
            this.captionLabel.Location = new Point(14, 1);
            this.captionLabel.Margin = new Padding(3);
            this.captionLabel.Name = "captionLabel";
            this.captionLabel.Padding = new Padding(0, 3, 0, 0);
            this.captionLabel.Size = new Size(371, 20);
            this.captionLabel.TabIndex = 0;
            this.captionLabel.Text = "Properties of NETWORK_{0:000}";
            // 
            // NetworkControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.captionLabel);
            this.Controls.Add(this.UDPBroadcastCheckBox);
            this.Controls.Add(this.VirtualCheckBox);
            this.Controls.Add(this.TypeComboBox);
            this.Controls.Add(this.label2);
            this.Name = "NetworkControl";
            this.Size = new Size(385, 300);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
