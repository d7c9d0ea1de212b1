/*
 * A panel control that shows a picture above two labels and positions itself inside its parent:
 * Place sets its vertical position and height and shows or hides the picture, and setInfoText
 * fills in and reveals the labels.
 */
using System.Windows.Forms;

namespace TestNodeConsole
{
    public partial class InfoControl : UserControl
    {
        public InfoControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// With more than one child in the parent, this sits 10 pixels below the parent's first
        /// child; otherwise it sits at the top and the picture is forced visible. Height leaves 40
        /// pixels below, e.g. client height 500 and first child 100 give Top 110 and Height 350.
        /// </summary>
        public void Place(bool showImage)
        {
            if (Parent != null)
            {
                if (Parent.Controls.Count > 1)
                {
                    Top = Parent.Controls[0].Height + 10;
                }
                else
                {
                    Top = 0;
                    pictureBox1.Visible = true;
                }
                Height = Parent.ClientSize.Height - Top - 40;
                if (showImage || Parent.Controls.Count == 1)
                {
                    pictureBox1.Visible = true;
                    panel1.Top = pictureBox1.Bottom;
                }
                else
                {
                    pictureBox1.Visible = false;
                    panel1.Top = 0;
                }
            }
            else
            {
                Top = 0;
            }
        }

        public void setInfoText(string item, string description)
        {
            label_Recording_Item.Text = item;
            label_Recording_Descr.Text = description;
            // Both labels start hidden, so they only appear after the first call here.
            label_Recording_Item.Visible = label_Recording_Descr.Visible = true;
        }
    }
}
