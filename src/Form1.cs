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
        private string dbString = @"Data Source=C:\Program Files (x86)\iReefer\iReefer\myData.db;";
        private const string columns = "VoyNo, Container, Temp, Cell, POL, POD, LatLng, DateTime, UTCDateTime, CurrentTemp, Remarks, Inspector, Date, Round";

        public Form1()
        {
            InitializeComponent();
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            Directory.CreateDirectory(dataPath);
            Directory.CreateDirectory(backupPath);
            using (SQLiteConnection conn = new SQLiteConnection(dbString))
            {
                conn.Open();
                // Date stays TEXT (yyyyMMdd): the screens compare it with yyyyMMdd numbers.
                using (SQLiteCommand cmd = new SQLiteCommand("CREATE TABLE IF NOT EXISTS InData (VoyNo TEXT, Container TEXT, Temp TEXT, Cell TEXT, POL TEXT, POD TEXT, LatLng TEXT, DateTime TEXT, UTCDateTime TEXT, CurrentTemp TEXT, Remarks TEXT, Inspector TEXT, Date TEXT, Round INTEGER)", conn))
                {
                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Copies the InData rows of each backup .db in DBBackup into myData.db once. The merged
        /// file names are kept in the MergedList setting; the files stay in DBBackup.
        /// </summary>
        public void mergeDatabase()
        {
            List<string> merged = new List<string>(Properties.Settings.Default.MergedList.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries));
            using (SQLiteConnection conn = new SQLiteConnection(dbString))
            {
                conn.Open();
                foreach (FileInfo file in new DirectoryInfo(backupPath).GetFiles("*.db"))
                {
                    if (merged.Contains(file.Name))
                    {
                        continue;
                    }
                    using (SQLiteCommand cmd = new SQLiteCommand("ATTACH DATABASE @file AS backup; INSERT INTO InData (" + columns + ") SELECT " + columns + " FROM backup.InData; DETACH DATABASE backup;", conn))
                    {
                        cmd.Parameters.AddWithValue("@file", file.FullName);
                        cmd.ExecuteNonQuery();
                    }
                    merged.Add(file.Name);
                }
            }
            Properties.Settings.Default.MergedList = string.Join("|", merged);
            Properties.Settings.Default.Save();
        }

        private void btn_Export_Click(object sender, EventArgs e)
        {
            new Form4(this).Show();
        }

        private void btn_Viewer_Click(object sender, EventArgs e)
        {
            new Form5(this).Show();
        }
    }
}
