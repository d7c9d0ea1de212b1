namespace TestNodeConsole
{
    partial class InfoControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InfoControl));
            this.panel_Recording_Info = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label_Recording_Item = new System.Windows.Forms.Label();
            this.label_Recording_Descr = new System.Windows.Forms.Label();
            this.label_Recording_Info = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.panel_Recording_Info.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // panel_Recording_Info
            // 
            this.panel_Recording_Info.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top 
            | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_Recording_Info.Controls.Add(this.panel1);
            this.panel_Recording_Info.Controls.Add(this.pictureBox1);
            this.panel_Recording_Info.Location = new System.Drawing.Point(0, 25);
            this.panel_Recording_Info.Margin = new System.Windows.Forms.Padding(0);
            this.panel_Recording_Info.Name = "panel_Recording_Info";
            this.panel_Recording_Info.Size = new System.Drawing.Size(382, 351);
            this.panel_Recording_Info.TabIndex = 17;
            // 
            // panel1
            // 
            this.panel1.AutoSize = true;
            this.panel1.Controls.Add(this.label_Recording_Item);
            this.panel1.Controls.Add(this.label_Recording_Descr);
            this.panel1.Location = new System.Drawing.Point(4, 285);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(371, 62);
            this.panel1.TabIndex = 3;
            // 
            // label_Recording_Item
            // 
            this.label_Recording_Item.AutoSize = true;
            this.label_Recording_Item.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Recording_Item.ForeColor = System.Drawing.Color.Blue;
            this.label_Recording_Item.Location = new System.Drawing.Point(3, 14);
            this.label_Recording_Item.Name = "label_Recording_Item";
            this.label_Recording_Item.Size = new System.Drawing.Size(41, 13);
            this.label_Recording_Item.TabIndex = 0;
            this.label_Recording_Item.Text = "label4";
            this.label_Recording_Item.Visible = false;
            // 
            // label_Recording_Descr
            // 
            this.label_Recording_Descr.AutoSize = true;
            this.label_Recording_Descr.ForeColor = System.Drawing.Color.Blue;
            this.label_Recording_Descr.Location = new System.Drawing.Point(3, 40);
            this.label_Recording_Descr.Name = "label_Recording_Descr";
            this.label_Recording_Descr.Size = new System.Drawing.Size(35, 13);
            this.label_Recording_Descr.TabIndex = 1;
            this.label_Recording_Descr.Text = "label7";
            this.label_Recording_Descr.Visible = false;
            // 
            // label_Recording_Info
            // 
            this.label_Recording_Info.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label_Recording_Info.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.label_Recording_Info.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Recording_Info.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.label_Recording_Info.Location = new System.Drawing.Point(3, 3);
            this.label_Recording_Info.Margin = new System.Windows.Forms.Padding(3);
            this.label_Recording_Info.Name = "label_Recording_Info";
            this.label_Recording_Info.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.label_Recording_Info.Size = new System.Drawing.Size(379, 20);
            this.label_Recording_Info.TabIndex = 16;
            this.label_Recording_Info.Text = "Info";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox1.BackgroundImage")));
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox1.Location = new System.Drawing.Point(3, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(382, 279);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 2;
            this.pictureBox1.TabStop = false;
            // 
            // InfoControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel_Recording_Info);
            this.Controls.Add(this.label_Recording_Info);
            this.Name = "InfoControl";
            this.Size = new System.Drawing.Size(385, 376);
            this.panel_Recording_Info.ResumeLayout(false);
            this.panel_Recording_Info.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel_Recording_Info;
        private System.Windows.Forms.Label label_Recording_Descr;
        private System.Windows.Forms.Label label_Recording_Item;
        private System.Windows.Forms.Label label_Recording_Info;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Panel panel1;

    }
}
