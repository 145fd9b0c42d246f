/*
 * Tests of the main window's Browse, Send and Receive buttons against the adb found on PATH. The
 * phone is a folder tree under the base class's phone folder: /sdcard/iReefer holds the app's
 * files, /packages lists installed packages, /state can mark the device unauthorized, and /running
 * is read after a launch. No phone folder means no phone is attached. Each test clicks on form1
 * through Click and checks both the message boxes shown and the files left on either side.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace iReefer.Tests
{
    public class PhoneTests : FormsTestBase
    {
        /// <summary>
        /// The package that /packages must list for Send to go ahead. /running starts with this
        /// name and a '/' once the app has been launched.
        /// </summary>
        private const string App = "com.example.user01.myapplication";

        private string Phone(string devicePath)
        {
            // Plain concatenation rather than Path.Combine: a device path beginning with '/' would
            // otherwise be taken as rooted, and the phone folder would be dropped.
            return phone + devicePath;
        }

        private void AttachPhone()
        {
            // Creating the folder makes the phone count as present. The packages file lists the
            // app as installed, and calling this again restores that listing.
            Directory.CreateDirectory(Phone("/sdcard/iReefer"));
            File.WriteAllText(Phone("/packages"), "com.android.settings\n" + App + "\n");
        }

        [Fact]
        public void BrowseKeepsTheListForTheNextStart()
        {
            OnUi(() =>
            {
                string list = Path.Combine(folder, "list.txt");
                File.WriteAllText(list, "ABCU1234567\n");
                // Click types the path into the open dialog. Browse stores it in FileLocation and
                // saves the setting.
                Click(form1, "btn_Browse", list);
                form1.Close();
                // The new Form1 reads FileLocation in Load, which Show raises. Dispose later
                // closes it along with every other open form.
                Form1 next = new Form1();
                next.Show();
                Assert.Equal(list, Get<TextBox>(next, "txtFileLocation").Text);
            });
        }

        [Fact]
        public void SendPutsTheListOnThePhoneAndRestartsTheApp()
        {
            OnUi(() =>
            {
                AttachPhone();
                string list = Path.Combine(folder, "list.txt");
                File.WriteAllText(list, "ABCU1234567\nXYZU7654321\n");
                Get<TextBox>(form1, "txtFileLocation").Text = list;

                Assert.Equal(new[] { "The container list was sent to the mobile phone." }, Click(form1, "btn_Send"));
                // The pushed content arrives under the name Reefer.txt.
                Assert.Equal("ABCU1234567\nXYZU7654321\n", File.ReadAllText(Phone("/sdcard/iReefer/Reefer.txt")));
                // The rename leaves no file under the source name.
                Assert.False(File.Exists(Phone("/sdcard/iReefer/list.txt")));
                Assert.StartsWith(App + "/", File.ReadAllText(Phone("/running")));
            });
        }

        [Fact]
        public void SendStopsWithoutTheAppOrAListFile()
        {
            OnUi(() =>
            {
                AttachPhone();
                File.WriteAllText(Phone("/packages"), "com.android.settings\n");
                // The empty-path check comes before any phone check, so this is the only message.
                Assert.Equal(new[] { "Please choose the container list!" }, Click(form1, "btn_Send"));
                Get<TextBox>(form1, "txtFileLocation").Text = Path.Combine(folder, "list.txt");
                // The path does not exist but passes the empty check. The app check then stops
                // Send before anything is pushed.
                Assert.Equal(new[] { "The iReefer app is not installed on the mobile phone!" }, Click(form1, "btn_Send"));
                Assert.Empty(Directory.GetFiles(Phone("/sdcard/iReefer")));

                // The chosen list is gone, so adb push fails.
                AttachPhone();
                // The && chain stops at the failed push, skipping the rename.
                Assert.Equal(new[] { "The container list could not be sent to the mobile phone!" }, Click(form1, "btn_Send"));
                Assert.Empty(Directory.GetFiles(Phone("/sdcard/iReefer")));
            });
        }

        [Fact]
        public void ReceiveMovesThePhoneRecordsIntoTheDatabase()
        {
            OnUi(() =>
            {
                AttachPhone();
                // With no myData.db on the phone, the database copy fails, so nothing is deleted
                // and DBBackup stays empty.
                Assert.Equal(new[] { "The mobile phone has no records." }, Click(form1, "btn_Receive"));
                Assert.Empty(Directory.GetFiles(BackupFolder));

                WriteDb(Phone("/sdcard/iReefer/myData.db"), new object[] { "V001", "ABCU1234567", "-18C", "JPTYO", "-18.2", "20180820", 1 });
                File.WriteAllText(Phone("/sdcard/iReefer/Reefer.xls"), "sheet");

                // The database copy succeeds, so both phone files are deleted and the app is
                // relaunched.
                Assert.Equal(new[] { "The records were received from the mobile phone." }, Click(form1, "btn_Receive"));
                Assert.Single(Directory.GetFiles(BackupFolder, "*.db"));
                Assert.Equal("sheet", File.ReadAllText(Directory.GetFiles(BackupFolder, "*.xls").Single()));
                Assert.False(File.Exists(Phone("/sdcard/iReefer/myData.db")));
                Assert.False(File.Exists(Phone("/sdcard/iReefer/Reefer.xls")));
                Assert.StartsWith(App + "/", File.ReadAllText(Phone("/running")));

                // Opening the viewer merges the received backup into myData.db.
                Open<Form5>(form1, "btn_Viewer");
                Assert.Equal(1, Count("Container = 'ABCU1234567'"));
            });
        }

        [Fact]
        public void NoPhoneAttachedStopsSendAndReceive()
        {
            OnUi(() =>
            {
                string list = Path.Combine(folder, "list.txt");
                File.WriteAllText(list, "ABCU1234567\n");
                Get<TextBox>(form1, "txtFileLocation").Text = list;
                Assert.Equal(new[] { "No mobile phone is connected!" }, Click(form1, "btn_Send"));
                Assert.Equal(new[] { "No mobile phone is connected!" }, Click(form1, "btn_Receive"));
                // The checks ran without creating the phone folder.
                Assert.False(Directory.Exists(phone));
                Assert.Empty(Directory.GetFiles(BackupFolder));

                // A phone that has not allowed this computer is listed as unauthorized.
                AttachPhone();
                File.WriteAllText(Phone("/state"), "unauthorized");
                Assert.Equal(new[] { "No mobile phone is connected!" }, Click(form1, "btn_Send"));
            });
        }
    }
}
