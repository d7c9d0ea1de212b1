/*
 * Checks RecordingControl inside a form that is never shown. The chosen save format decides which
 * storage control fills storagePanel, and ValidateChildren either refuses missing values or writes
 * the edited fields back into the Recording. Each test gets a fresh Config, Recording and control
 * from the constructor. ArchiveControl is also tested on its own, with its non-public SetRecording
 * called through reflection, to see that no values carry over from one shown recording to the
 * next.
 */
using System.Reflection;
using System.Windows.Forms;
using TestNodeConsole;
using Xunit;

namespace TestNodeConsole.Tests
{
    public class RecordingControlTests
    {
        readonly Config config = new Config();
        readonly Recording recording;
        readonly RecordingControl control;
        readonly Form form = new Form();

        public RecordingControlTests()
        {
            recording = config.CreateRecording();
            control = new RecordingControl(config, new InfoControl());
            // Adding the control to the form lets form.ValidateChildren run the validation of
            // every field inside it.
            form.Controls.Add(control);
        }

        Control Storage()
        {
            // The storage control is expected to be the first child of storagePanel.
            return WindowTests.Find<Panel>(control, "storagePanel").Controls[0];
        }

        [Fact]
        public void SaveFormatChoosesTheStorageControl()
        {
            control.SetRecording(recording);
            ComboBox format = WindowTests.Find<ComboBox>(control, "SaveFormatComboBox");

            format.SelectedItem = "DATABASE_BINARY";
            Assert.IsType<DatabaseControl>(Storage());

            format.SelectedItem = "GED";
            Assert.IsType<ArchiveControl>(Storage());
        }

        [Fact]
        public void ValidationFailsWithoutSaveModeAndTakesTheValuesWithOne()
        {
            control.SetRecording(recording);
            ComboBox mode = WindowTests.Find<ComboBox>(control, "SaveModeComboBox");

            // With no save mode chosen, validation fails; choosing one must store it in the
            // Recording and mark the Config as modified.
            mode.SelectedIndex = -1;
            Assert.False(form.ValidateChildren());

            mode.SelectedItem = "SINGLE_SHOT";
            Assert.True(form.ValidateChildren());
            Assert.Equal("SINGLE_SHOT", recording.SaveMode);
            Assert.True(config.Modified);
        }

        [Fact]
        public void DatabaseControlNeedsALinkAndWritesTheFieldsBack()
        {
            recording.SaveFormat = "DATABASE_VALUES";
            control.SetRecording(recording);
            // A DATABASE_VALUES recording with no link fails validation, and an empty user box is
            // expected to leave DBUser null rather than an empty string.
            Assert.False(form.ValidateChildren());

            WindowTests.Find<TextBox>(control, "DBLinkTextBox").Text = "db.local";
            WindowTests.Find<TextBox>(control, "DBTableTextBox").Text = "values";
            Assert.True(form.ValidateChildren());
            Assert.Equal("db.local", recording.DBLink);
            Assert.Equal("values", recording.DBTable);
            Assert.Null(recording.DBUser);
        }

        [Fact]
        public void ArchiveSettingsOfTheRecordingShownBeforeDoNotStay()
        {
            Recording first = config.CreateRecording();
            first.StatisticDir = "stat";
            first.FTPSite = "ftp.local";
            first.FTPUser = "node";
            Recording ftpOnly = config.CreateRecording();
            ftpOnly.FTPSite = "ftp.other";
            // The second argument is the RecordingControl under test, and the archive control gets
            // its own form so that its validation runs alone.
            ArchiveControl archive = new ArchiveControl(config, control);
            Form archiveForm = new Form();
            archiveForm.Controls.Add(archive);
            MethodInfo setRecording = typeof(ArchiveControl).GetMethod("SetRecording", BindingFlags.NonPublic | BindingFlags.Instance);
            setRecording.Invoke(archive, new object[] { first });

            // After first, which had a statistic directory and an FTP user, ftpOnly must keep only
            // its own FTP site.
            setRecording.Invoke(archive, new object[] { ftpOnly });
            Assert.True(archiveForm.ValidateChildren());
            Assert.Null(ftpOnly.StatisticDir);
            Assert.Equal("ftp.other", ftpOnly.FTPSite);
            Assert.Null(ftpOnly.FTPUser);

            // This recording has no FTP site, so its FTP fields must stay null after validation.
            setRecording.Invoke(archive, new object[] { recording });
            Assert.True(archiveForm.ValidateChildren());
            Assert.Null(recording.FTPSite);
            Assert.Null(recording.FTPUser);
        }

        [Fact]
        public void UncheckingFtpClearsTheFtpSite()
        {
            recording.FTPSite = "ftp.local";
            control.SetRecording(recording);
            CheckBox ftp = WindowTests.Find<CheckBox>(Storage(), "checkBox_FTP");
            Assert.True(ftp.Checked);

            // Unchecking clears the FTP site at once, with no call to ValidateChildren.
            ftp.Checked = false;
            Assert.Null(recording.FTPSite);
        }
    }
}
