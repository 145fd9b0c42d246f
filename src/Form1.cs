/*
 * Main window. Loading it creates the local data folders and the InData table and starts the adb
 * server; closing it kills that server. Send checks the list path, the phone and the app, then
 * stops the app, pushes and renames the list, and relaunches the app. Receive copies the phone's
 * database and spreadsheet into DBBackup under a shared timestamp and deletes the phone copies
 * that were fetched. mergeDatabase folds not-yet-merged backups into myData.db and is public so
 * the export and viewer forms, which get this form, can call it. Two saved settings carry state
 * across runs: FileLocation and MergedList.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Windows.Forms;

namespace iReefer
{
    public partial class Form1 : Form
    {
        private string dataPath = @"C:\Program Files (x86)\iReefer\iReefer";
        private string backupPath = @"C:\Program Files (x86)\iReefer\iReefer\DBBackup";
        /// <summary>
        /// SQLite cannot create myData.db in a missing folder, which is why Form1_Load creates
        /// dataPath before it opens this connection.
        /// </summary>
        private string dbString = @"Data Source=C:\Program Files (x86)\iReefer\iReefer\myData.db;";
        private Adb adb = new Adb();
        /// <summary>
        /// Names the 14 InData columns. mergeDatabase uses it on both the INSERT and the SELECT
        /// side, so backup rows are copied by column name rather than by position.
        /// </summary>
        private const string columns = "VoyNo, Container, Temp, Cell, POL, POD, LatLng, DateTime, UTCDateTime, CurrentTemp, Remarks, Inspector, Date, Round";

        public Form1()
        {
            InitializeComponent();
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            // CreateDirectory does nothing when the folder already exists, so this is safe to run
            // at every start.
            Directory.CreateDirectory(dataPath);
            Directory.CreateDirectory(backupPath);
            using (SQLiteConnection conn = new SQLiteConnection(dbString))
            {
                conn.Open();
                // Date stays TEXT (yyyyMMdd): the screens compare it with yyyyMMdd numbers.
                using (SQLiteCommand cmd = new SQLiteCommand("CREATE TABLE IF NOT EXISTS InData (VoyNo TEXT, Container TEXT, Temp TEXT, Cell TEXT, POL TEXT, POD TEXT, LatLng TEXT, DateTime TEXT, UTCDateTime TEXT, CurrentTemp TEXT, Remarks TEXT, Inspector TEXT, Date TEXT, Round INTEGER)", conn))
                {
                    // IF NOT EXISTS keeps the rows already in myData.db across program starts.
                    cmd.ExecuteNonQuery();
                }
            }
            // Restores the path that btn_Browse_Click last saved.
            txtFileLocation.Text = Properties.Settings.Default.FileLocation;
            // Pairs with KillServer in Form1_FormClosed; each Form1 starts the server once.
            adb.StartServer();
        }

        private void Form1_FormClosed(object sender, FormClosedEventArgs e)
        {
            adb.KillServer();
        }

        private void btn_Browse_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog openFileDialog1 = new OpenFileDialog())
            {
                openFileDialog1.Title = "Choose the container list.";
                if (openFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    txtFileLocation.Text = openFileDialog1.FileName;
                    Properties.Settings.Default.FileLocation = openFileDialog1.FileName;
                    Properties.Settings.Default.Save();
                }
            }
        }

        /// <summary>
        /// Sends the container list to the phone app, where it becomes Reefer.txt in mobilePath.
        /// </summary>
        private void btn_Send_Click(object sender, EventArgs e)
        {
            // Trimming makes a whitespace-only box count as empty. The trimmed text is also the
            // path that gets pushed.
            string file = txtFileLocation.Text.Trim();
            if (file == "")
            {
                MessageBox.Show("Please choose the container list!", "Info.");
                return;
            }
            if (!adb.CheckMobileOnlineStatus())
            {
                MessageBox.Show("No mobile phone is connected!", "Info.");
                return;
            }
            if (!adb.CheckAppInstalled())
            {
                MessageBox.Show("The iReefer app is not installed on the mobile phone!", "Info.");
                return;
            }
            // The app is stopped while its folder changes. LaunchApp below runs whether or not the
            // copy succeeded.
            adb.StopApp();
            // The && chain short-circuits: a failed folder creation or push skips the later steps.
            // Only the bare file name goes to rename, because the pushed copy keeps the source
            // name until then.
            bool sent = adb.CreateMobileFolder() && adb.CopyFile2Mobile(file) && adb.rename(Path.GetFileName(file));
            adb.LaunchApp();
            MessageBox.Show(sent ? "The container list was sent to the mobile phone." : "The container list could not be sent to the mobile phone!", "Info.");
        }

        /// <summary>
        /// Copies the phone's records into DBBackup; mergeDatabase adds them to myData.db when the
        /// export or viewer screen opens.
        /// </summary>
        private void btn_Receive_Click(object sender, EventArgs e)
        {
            if (!adb.CheckMobileOnlineStatus())
            {
                MessageBox.Show("No mobile phone is connected!", "Info.");
                return;
            }
            adb.StopApp();
            // A 14-digit local timestamp shared by the .db and .xls copies, so the two files of
            // one receive pair up by name.
            string name = DateTime.Now.ToString("yyyyMMddHHmmss");
            string dbFile = Path.Combine(backupPath, name + ".db");
            bool db = adb.CopyDB2PC(dbFile);
            // The spreadsheet copy is attempted even when the database copy failed. Its result
            // matters only inside the db branch.
            bool excel = adb.CopyExcel2PC(Path.Combine(backupPath, name + ".xls"));
            if (db)
            {
                // The phone starts its next records afresh; each file is deleted only once copied.
                adb.DeleteMobileDB();
                if (excel)
                {
                    adb.DeleteMobileExcel();
                }
                MessageBox.Show("The records were received from the mobile phone.", "Info.");
            }
            else
            {
                // Here neither phone file is deleted. A spreadsheet copied just above stays in
                // DBBackup.
                MessageBox.Show("The mobile phone has no records.", "Info.");
            }
            adb.LaunchApp();
        }

        /// <summary>
        /// Copies the InData rows of each backup .db in DBBackup into myData.db once. The merged
        /// file names are kept in the MergedList setting; the files stay in DBBackup.
        /// </summary>
        public void mergeDatabase()
        {
            // MergedList holds file names joined by '|'. RemoveEmptyEntries turns an empty setting
            // into an empty list.
            List<string> merged = new List<string>(Properties.Settings.Default.MergedList.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries));
            using (SQLiteConnection conn = new SQLiteConnection(dbString))
            {
                conn.Open();
                // Only .db files are merged; the .xls copies are ignored.
                foreach (FileInfo file in new DirectoryInfo(backupPath).GetFiles("*.db"))
                {
                    // A backup is recognised by file name alone, not by its contents.
                    if (merged.Contains(file.Name))
                    {
                        continue;
                    }
                    // Attach, copy and detach run as one command on the same connection. The path
                    // is bound as a parameter, and the backup must hold an InData table with these
                    // columns.
                    using (SQLiteCommand cmd = new SQLiteCommand("ATTACH DATABASE @file AS backup; INSERT INTO InData (" + columns + ") SELECT " + columns + " FROM backup.InData; DETACH DATABASE backup;", conn))
                    {
                        cmd.Parameters.AddWithValue("@file", file.FullName);
                        cmd.ExecuteNonQuery();
                    }
                    // A name is recorded only after its insert returns.
                    merged.Add(file.Name);
                }
            }
            // Joining an empty list gives "", which the split above reads back as no entries.
            Properties.Settings.Default.MergedList = string.Join("|", merged);
            Properties.Settings.Default.Save();
        }

        private void btn_Export_Click(object sender, EventArgs e)
        {
            // Show is modeless, so each click opens another window. The form gets this Form1 so it
            // can reach mergeDatabase.
            new Form4(this).Show();
        }

        private void btn_Viewer_Click(object sender, EventArgs e)
        {
            new Form5(this).Show();
        }
    }
}
