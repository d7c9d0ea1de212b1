/*
 * Edits one recording's save mode, status, format and FIFO size, and shows help text in a shared
 * info panel when the mouse enters a field. SetRecording loads the values into the controls.
 * Leaving the control writes them back to the recording, marks the config modified and passes the
 * recording to the config. The chosen format decides which storage editor sits in storagePanel: a
 * database editor for formats starting with DATABASE, and an archive editor for the rest.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

namespace TestNodeConsole
{
    public partial class RecordingControl : ConfigControl
    {
        Recording currentRecording;

        /// <summary>
        /// Shared panel that receives every help text and is re-placed when this control resizes.
        /// </summary>
        InfoControl infoControl;

        public RecordingControl(Config config, InfoControl infoControl) : base(config)
        {
            this.infoControl = infoControl;

            InitializeComponent();
        }

        /// <summary>
        /// currentRecording is set before the combo boxes because assigning SaveFormatComboBox.Text
        /// selects a list item. That runs OnSaveFormatChanged, which hands currentRecording to the
        /// new storage editor.
        /// </summary>
        public void SetRecording(Recording rec)
        {
            currentRecording = rec;
            // The caption holds a {0:000} placeholder, so recording 5 reads "Properties for
            // RECORDING_005".
            captionLabel.Text = string.Format(captionLabel.Text, rec.Number);
            SaveModeComboBox.Text = rec.SaveMode;
            SaveStatusComboBox.Text = rec.SaveStatus;
            SaveFormatComboBox.Text = rec.SaveFormat;
            SaveFifoSizeUpDown.Text = rec.SaveFifoSize;
        }

        /// <summary>
        /// Runs on every mouse leave, so the config is marked modified even when nothing was
        /// edited.
        /// </summary>
        protected override void GetParameters()
        {
            currentRecording.SaveMode = GetControlValue(SaveModeComboBox);
            currentRecording.SaveStatus = GetControlValue(SaveStatusComboBox);
            currentRecording.SaveFormat = GetControlValue(SaveFormatComboBox);
            currentRecording.SaveFifoSize = GetControlValue(SaveFifoSizeUpDown);
            config.Modified = true;
            config.UpdateRecording(currentRecording);
        }

        protected override bool CheckParameters()
        {

            // Only the save mode is checked: the error mark is set when no mode is selected, and
            // passing null clears it otherwise.
            if (SaveModeComboBox.SelectedIndex < 0)
            {
                errorProvider.SetError(SaveModeComboBox, "Please select one of the modes");
                return false;
            }
            else
            {
                errorProvider.SetError(SaveModeComboBox, null);
            }

            return true;
        }

        /// <summary>
        /// Joins device numbers with commas, so devices 3 and 12 give "3,12". The trailing comma is
        /// removed, and a null or empty list gives "".
        /// </summary>
        private string MakeList(List<Device> list)
        {
            if (list == null)
            {
                return "";
            }
            StringBuilder sb = new StringBuilder();

            foreach (Device dev in list)
            {
                sb.Append(dev.Number).Append(",");
            }

            if (sb.Length > 0)
            {
                sb.Remove(sb.Length - 1, 1);
            }

            return sb.ToString();
        }

        private void OnSaveFormatChanged(object sender, EventArgs e)
        {
            // The previous storage editor is disposed before the panel is cleared, since Clear
            // only detaches controls.
            if (storagePanel.Controls.Count > 0)
                storagePanel.Controls[0].Dispose();
            storagePanel.Controls.Clear();
            // GED and FAMOS get the archive editor. DATABASE_BINARY and DATABASE_VALUES get the
            // database editor, which shares this control's errorProvider.
            if (SaveFormatComboBox.SelectedItem.ToString().StartsWith("DATABASE"))
            {
                DatabaseControl dbControl = new DatabaseControl(config, errorProvider);
                dbControl.SetRecording(currentRecording);
                storagePanel.Controls.Add(dbControl);
            }
            else
            {
                ArchiveControl archiveControl = new ArchiveControl(config, this);
                archiveControl.SetRecording(currentRecording);
                storagePanel.Controls.Add(archiveControl);
            }
        }

#region Mouse Detection

        /// <summary>
        /// Each label forwards to its combo box's handler, so hovering over either shows the same
        /// text.
        /// </summary>
        private void label3_MouseEnter(object sender, EventArgs e)
        {
            SaveStatusComboBox_MouseEnter(null, null);
        }

        private void SaveStatusComboBox_MouseEnter(object sender, EventArgs e)
        {
            infoControl.setInfoText("Save Status:", "Defines the start status of test.node");
        }

        private void label2_MouseEnter(object sender, EventArgs e)
        {
            SaveModeComboBox_MouseEnter(null, null);
        }

        private void SaveModeComboBox_MouseEnter(object sender, EventArgs e)
        {
            infoControl.setInfoText("Save Mode:", "Defines the Methode how data should be saved: ");
        }

        private void SaveFormatComboBox_MouseEnter(object sender, EventArgs e)
        {
            infoControl.setInfoText("Save Format:", "Defines the Format how data should be saved: ");
        }

        private void label1_MouseEnter(object sender, EventArgs e)
        {
            SaveFormatComboBox_MouseEnter(null, null);
        }

        /// <summary>
        /// Public wrapper around infoControl.setInfoText.
        /// </summary>
        public void setInfoLabel(string item, string description)
        {
            infoControl.setInfoText(item, description);
        }

        private void panel_Recording_Info_MouseEnter(object sender, EventArgs e)
        {
            setInfoLabel("Info", "Information about the currently selected parameter");
        }

        private void label6_MouseEnter(object sender, EventArgs e)
        {
            string info = "Defines the size of the virtual buffer of test.node";

            info += "\r\n\r\nThis is important if the the connection to the destination,";
            info += "\r\nwhere the data should be stored isn't reliable.\r\n";
            info += "Test.node can buffer the data for some time\r\n\r\n Default = 2* Duration";

            setInfoLabel("Buffer Size", info);
        }

        private void label5_MouseEnter(object sender, EventArgs e)
        {
            setInfoLabel("Dureation", "Defines the duration of one data set");

        }
#endregion

        private void RecordingControl_SizeChanged(object sender, EventArgs e)
        {
            // Both storagePanel and this control auto-size, so swapping the storage editor can
            // change this control's size and re-place the info panel.
            infoControl.Place(false);
        }

        private void RecordingControl_MouseLeave(object sender, EventArgs e)
        {
            GetParameters();
        }
    }
}
