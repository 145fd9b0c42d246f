/*
 * Builds an InfoPath XML form of container temperature readings from the SQLite InData table,
 * filtered by voyage, discharge ports and a date range chosen on the form. Load sets the pickers
 * to the table's earliest and latest dates and fills the voyage and port lists. The picker and
 * combo handlers keep dtFrom, dtTo and voyno current for the export. Export runs one DISTINCT
 * query for container rows, then nested queries per container and stored date that read the
 * readings in round order, and joins the text into one document saved through a dialog. Every
 * query shares the same filter text, bound through AddFilterParameters, and Resize scales each
 * control from the sizes Load records in Tag.
 */
using System;
using System.Windows.Forms;
using System.Xml.Linq;
using System.Collections.Generic;
using System.IO;
using System.Diagnostics;
using System.Data.SQLite;
using System.Security;

namespace iReefer
{
    public partial class Form4 : Form
    {
        /// <summary>
        /// Opened and closed in Form4_Load; Export calls Close on it again once all rows are
        /// written.
        /// </summary>
        private SQLiteConnection sqlite_connect;
        private SQLiteConnection sqlite_connect2;
        private SQLiteConnection sqlite_connect3;

        private SQLiteCommand sqlite_cmd;
        private SQLiteCommand sqlite_cmd2;
        private SQLiteCommand sqlite_cmd3;
        private SQLiteCommand sqlite_cmd4;
        private SQLiteCommand sqlite_cmd5;

        /// <summary>
        /// Date-only copies of the two pickers, with the time part cut off, so the yyyyMMdd text
        /// built from them holds whole days.
        /// </summary>
        private DateTime dtFrom;
        private DateTime dtTo;
        /// <summary>
        /// Holds the earlier value while Export swaps a reversed range into order.
        /// </summary>
        private DateTime dtTemp;
        private string voyno = "";
        /// <summary>
        /// Connection string for each query in Load and Export; every query opens its own
        /// connection from it.
        /// </summary>
        private string dbString = @"Data Source=C:\Program Files (x86)\iReefer\iReefer\myData.db;";

        /// <summary>
        /// Receives the main form only to call its mergeDatabase before this form reads any data.
        /// </summary>
        public Form4(Form1 f1)
        {
            InitializeComponent();
            // DirectoryInfo.GetFiles throws if this folder does not exist, so the folder must be
            // present for the form to open.
            DirectoryInfo di = new DirectoryInfo(@"C:\Program Files (x86)\iReefer\iReefer\DBBackup");
            FileInfo[] files = di.GetFiles("*.db");
            // The merge runs only when at least one .db file sits in the backup folder; with none,
            // the form reads myData.db as it is.
            if (files.Length>0 )
            {
                f1.mergeDatabase();
            }


        }
        /// <summary>
        /// Voyage list entry pairing the value used in queries with the text shown in the combo
        /// box.
        /// </summary>
        private class ComboboxItem
        {
            public ComboboxItem(string value, string text)
            {
                Value = value;
                Text = text;
            }

            public string Value { get; set; }
            public string Text { get; set; }

            /// <summary>
            /// ComboBox shows an item by calling ToString, so the list displays Text while Value
            /// stays hidden.
            /// </summary>
            public override string ToString()
            {
                return Text;
            }
        }
        /// <summary>
        /// Runs before any user input, so the lists and pickers hold database values when the user
        /// first sees the form.
        /// </summary>
        private void Form4_Load(object sender, EventArgs e)
        {
            // Records the form's starting size as "Height|Width"; Form4_Resize reads it as the
            // base for every scale factor.
            this.Tag = this.Height + "|" + this.Width;

            foreach (Control c in this.Controls)
            {
                // Each control keeps its starting "Top|Left|Height|Width" in Tag; Resize reads
                // these four slots by index 0 to 3.
                c.Tag = c.Top + "|" + c.Left + "|" + c.Height + "|" + c.Width;
            }


            sqlite_connect = new SQLiteConnection(@"Data Source=C:\Program Files (x86)\iReefer\iReefer\myData.db;");
            sqlite_connect.Open();
            sqlite_cmd = sqlite_connect.CreateCommand();
            sqlite_cmd.CommandText = "SELECT distinct POD FROM InData";
            sqlite_cmd.ExecuteReader().Close();
            sqlite_connect.Close();

            using (SQLiteConnection conn = new SQLiteConnection(dbString))
            {

                conn.Open();
                // An aggregate with no GROUP BY returns one row even when InData is empty, in
                // which case min and max are NULL.
                using (SQLiteCommand cmd = new SQLiteCommand("SELECT min(DATE) as minDate, max(DATE) as maxDate FROM InData", conn))
                {
                    using (SQLiteDataReader reader = cmd.ExecuteReader())
                    {
                        if (reader.Read())
                        {
                            try
                            {
                                // Stored dates are parsed as yyyyMMdd text, so "20180820" gives 20
                                // Aug 2018; NULL gives an empty string and other layouts fail the
                                // parse.
                                dateTimePicker1.Value = DateTime.ParseExact(reader["minDate"].ToString(), "yyyyMMdd", null, System.Globalization.DateTimeStyles.AllowWhiteSpaces);
                                dateTimePicker2.Value = DateTime.ParseExact(reader["maxDate"].ToString(), "yyyyMMdd", null, System.Globalization.DateTimeStyles.AllowWhiteSpaces);
                            }
                            catch
                            {
                                // Any parse failure, including an empty table, puts both pickers
                                // on today instead of leaving the designer's default values.
                                dateTimePicker1.Value = DateTime.Now;
                                dateTimePicker2.Value = DateTime.Now;
                            }


                        }
                    }
                }
            }

            // Set here as well as in the ValueChanged handlers, because those handlers do not run
            // when a picker's value stays the same.
            dtFrom = dateTimePicker1.Value.Date;
            dtTo = dateTimePicker2.Value.Date;


            cbbVoyage.Items.Clear();
            // Index 0 is a placeholder with an empty value; btn_Export_Click refuses to run while
            // it is selected.
            cbbVoyage.Items.Add(new ComboboxItem("", "-"));
            using (SQLiteConnection conn = new SQLiteConnection(dbString))
            {
                conn.Open();
                using (SQLiteCommand cmd = new SQLiteCommand("SELECT distinct VoyNo FROM InData", conn))
                {
                    using (SQLiteDataReader reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            string voyage = reader["VoyNo"].ToString();
                            // Value and text are the same stored voyage number; the handler
                            // upper-cases the value when it is chosen.
                            cbbVoyage.Items.Add(new ComboboxItem(voyage, voyage));

                        }
                    }
                }
            }

            // Selecting the placeholder raises cbbVoyage_SelectedIndexChanged, which sets voyno to
            // the empty string.
            cbbVoyage.SelectedIndex = 0;


            // Index 0 is the "All Ports" switch that clbPOD_SelectedIndexChanged and the export
            // treat on their own; every port follows at index 1 and up.
            clbPOD.Items.Add("All Ports");

            using (SQLiteConnection conn = new SQLiteConnection(dbString))
            {
                conn.Open();
                using (SQLiteCommand cmd = new SQLiteCommand("SELECT distinct POD FROM InData", conn))
                {
                    using (SQLiteDataReader reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            string port = reader["POD"].ToString();
                            clbPOD.Items.Add(port);

                        }
                    }
                }
            }

        }

        /// <summary>
        /// Keeps the "All Ports" item and the port items consistent, reading check states as they
        /// stand when the event fires.
        /// </summary>
        private void clbPOD_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Choosing "All Ports" copies its own check state to every item, so checking it checks
            // all ports and unchecking it clears them all.
            if (clbPOD.SelectedIndex == 0)
            {
                if (clbPOD.GetItemChecked(0))
                {
                    for (int i = 0; i < clbPOD.Items.Count; i++)
                    {
                        clbPOD.SetItemChecked(i, true);
                    }
                }
                else
                {
                    for (int i = 0; i < clbPOD.Items.Count; i++)
                    {
                        clbPOD.SetItemChecked(i, false);
                    }
                }
            }
            else
            {
                // With 4 items (All plus 3 ports), 3 checked ports and All unchecked give 3 == 4 -
                // 1, so All is checked; any other mix leaves All unchecked.
                if (clbPOD.CheckedItems.Count == (clbPOD.Items.Count - 1) && clbPOD.GetItemChecked(0) == false)
                {
                    clbPOD.SetItemChecked(0, true);
                }
                else
                {
                    clbPOD.SetItemChecked(0, false);
                }
            }
        }

        private void dateTimePicker1_ValueChanged(object sender, EventArgs e)
        {
            dtFrom = dateTimePicker1.Value.Date;
        }

        private void dateTimePicker2_ValueChanged(object sender, EventArgs e)
        {
            dtTo = dateTimePicker2.Value.Date;
        }

        private void AddFilterParameters(SQLiteCommand cmd, List<string> ports)
        {
            cmd.Parameters.AddWithValue("@voyno", voyno);
            for (int i = 0; i < ports.Count; i++)
            {
                cmd.Parameters.AddWithValue("@pod" + i, ports[i]);
            }
        }

        /// <summary>
        /// Checks the inputs, builds the filter, queries the rows, writes the XML and offers to
        /// save and open it.
        /// </summary>
        private void btn_Export_Click(object sender, EventArgs e)
        {
            // The checks run in order voyage, IMO number, ports, and the first one that fails
            // shows its message and stops the export.
            if (cbbVoyage.SelectedIndex == 0)
            {
                MessageBox.Show("Please choose Voyage!", "Info.");
                return;
            }

            if (txtIMONo.Text.Trim() == "")
            {
                MessageBox.Show("Please input IMO number!", "Info.");
                return;
            }

            if (clbPOD.CheckedItems.Count == 0)
            {
                MessageBox.Show("Please choose Discharge Port!", "Info.");
                return;
            }


            string whereClause = "";
            // The listing query; DISTINCT makes one row per Container, Temp, Cell, POL and POD
            // mix, so a container with two set temperatures yields two items.
            string groupClause = "SELECT DISTINCT Container, Temp, Cell, POL, POD FROM InData ";
            // Text of each checked port, in list order; its indexes name the @pod parameters in
            // strPort.
            List<string> ports = new List<string>();

            // This swaps the query's range so that From is never later than To, while the fields
            // that the pickers' handlers keep stay as the pickers show.
            DateTime from = dtFrom;
            DateTime to = dtTo;
            if (DateTime.Compare(from, to) > 0)
            {
                dtTemp = from;
                from = to;
                to = dtTemp;
            }
            // With "All Ports" checked no POD filter is written, so every port in the date range
            // and voyage is exported.
            if (clbPOD.GetItemChecked(0))
            {
                // The dates go into the text as yyyyMMdd digits; a range of 1 to 31 Aug 2018 gives
                // "Date >= 20180801 AND Date <= 20180831".
                groupClause = groupClause + "WHERE VoyNo = @voyno AND Date >= " + from.ToString("yyyyMMdd") + " AND Date <= " + to.ToString("yyyyMMdd");
                // Same filter without the SELECT, reused by the per-container queries so they see
                // exactly the rows of the listing query.
                whereClause = @"VoyNo = @voyno AND Date >= " + from.ToString("yyyyMMdd") + " AND Date <= " + to.ToString("yyyyMMdd");
            }
            else
            {
                string strPort = "";
                // Starts at index 0, but in this branch "All Ports" is unchecked, so only real
                // ports are added.
                for (int i = 0; i <= clbPOD.Items.Count - 1; i++)
                {
                    if (clbPOD.GetItemChecked(i))
                    {
                        // The name uses ports.Count before the Add, so checking the 2nd and 4th
                        // ports gives "@pod0,@pod1" bound to those two port texts.
                        strPort = strPort + "@pod" + ports.Count + ",";
                        ports.Add(clbPOD.Items[i].ToString());
                    }
                }
                // Drops the trailing comma so the IN list reads "(@pod0,@pod1)".
                strPort = strPort.TrimEnd(',');
                groupClause = groupClause + "WHERE POD in (" + strPort + ") AND VoyNo = @voyno AND Date >= " + from.ToString("yyyyMMdd") + " AND Date <= " + to.ToString("yyyyMMdd");
                whereClause = @"POD in (" + strPort + ") AND VoyNo = @voyno AND Date >= " + from.ToString("yyyyMMdd") + " AND Date <= " + to.ToString("yyyyMMdd");
            }


            using (SQLiteConnection conn = new SQLiteConnection(dbString))
            {
                conn.Open();
                using (SQLiteCommand cmd = new SQLiteCommand(groupClause, conn))
                {
                    // Both the filter and these parameters come from the same ports list, so every
                    // placeholder in groupClause has a value.
                    AddFilterParameters(cmd, ports);
                    using (SQLiteDataReader reader = cmd.ExecuteReader())
                    {

                        // An empty result ends the export with a message and opens no save dialog.
                        if (!reader.HasRows)
                        {
                            MessageBox.Show("No Data.", "Oops!");
                        }
                        else
                        {
                            // Counts group1 entries from 1 upward in read order and is written
                            // into each as itemnumber.
                            int itemnumber = 0;
                            string xmlStr1 = "";
                            string xmlStr2 = "";
                            string xmlStr3 = "";
                            // This header holds the InfoPath processing instructions and fixed
                            // form fields. Only imo and voyage come from the form. They and the
                            // stored text below are XML-escaped before they are joined.
                            xmlStr1 = @"<?xml version=""1.0"" encoding=""UTF-8""?><?mso-infoPathSolution solutionVersion=""1.0.0.144"" PIVersion=""1.0.0.0"" href=""file:///D:/infopath_xsn/Reefer_Bonus.xsn""  name=""urn:schemas-microsoft-com:office:infopath:Reefer-Bonus:-myXSD-2011-12-12T07-26-32"" productVersion=""12.0.0"" ?><?mso-application progid=""InfoPath.Document""?><my:myFields xmlns:xsi=""http://www.w3.org/2001/XMLSchema-instance"" xmlns:xdEnvironment=""http://schemas.microsoft.com/office/infopath/2006/xslt/environment"" xmlns:xdUser=""http://schemas.microsoft.com/office/infopath/2006/xslt/User"" xmlns:xsf2=""http://schemas.microsoft.com/office/infopath/2006/solutionDefinition/extensions"" xmlns:my=""http://schemas.microsoft.com/office/infopath/2003/myXSD/2011-12-12T07:26:32"" xmlns:xd=""http://schemas.microsoft.com/office/infopath/2003"" xml:lang=""zh-tw""><my:form_type>reefer_bonus</my:form_type><my:imo>" + SecurityElement.Escape(txtIMONo.Text.Trim()) + "</my:imo><my:ship_name></my:ship_name><my:voyage>" + SecurityElement.Escape(voyno) + "</my:voyage><my:count>2</my:count><my:count_1>0</my:count_1><my:filter></my:filter><my:query_load></my:query_load><my:query_discharge></my:query_discharge><my:query_bay></my:query_bay><my:query_load1></my:query_load1><my:query_discharge1></my:query_discharge1><my:query_bay1></my:query_bay1><my:count_bay>2</my:count_bay><my:count_discharge>2</my:count_discharge><my:count_load>2</my:count_load><my:loadport></my:loadport><my:dischargeport></my:dischargeport><my:discharge>0</my:discharge><my:loading>0</my:loading><my:terminal></my:terminal><my:report_date></my:report_date><my:report_recorded></my:report_recorded><my:copy_setting_temp></my:copy_setting_temp><my:copy_commodity></my:copy_commodity><my:copy_loading_port></my:copy_loading_port><my:copy_loading_date></my:copy_loading_date><my:copy_loading_timeh></my:copy_loading_timeh><my:copy_loading_timem></my:copy_loading_timem><my:copy_loading_temp></my:copy_loading_temp><my:copy_remark_1></my:copy_remark_1><my:copy_loading_location></my:copy_loading_location><my:copy_discharge_port></my:copy_discharge_port><my:copy_discharge_date></my:copy_discharge_date><my:copy_handover_timeh></my:copy_handover_timeh><my:copy_handover_timem></my:copy_handover_timem><my:copy_discharge_temp></my:copy_discharge_temp><my:sum_yes>0</my:sum_yes><my:print_bay_1></my:print_bay_1><my:print_bay_2></my:print_bay_2><my:print_bay_3></my:print_bay_3><my:print_bay_4></my:print_bay_4><my:print_bay_5></my:print_bay_5><my:totalcash>0</my:totalcash><my:count_long>0</my:count_long><my:count_short>0</my:count_short><my:filter_1>2</my:filter_1><my:filter_2>1</my:filter_2><my:filter_3>3</my:filter_3><my:filter_4></my:filter_4>";

                            while (reader.Read())
                            {
                                string c = "", c1 = "", c2 = "", c3 = "", c4 = "";
                                c = reader["Container"].ToString().Trim();
                                // Drops every "C" from the stored temperature, so "-18C" becomes
                                // "-18", and an empty value becomes "0".
                                c1 = reader["Temp"].ToString().Replace("C", "").Trim();
                                if (c1 == "") c1 = "0";
                                c2 = reader["Cell"].ToString().Trim();

                                c3 = reader["POL"].ToString().Trim();
                                c4 = reader["POD"].ToString().Trim();

                                string counter = "";
                                // Containers of four characters or fewer still get a group1 entry
                                // but no daily group2 readings.
                                if (c.Trim().Length > 4 && c1.Trim().Length > 0)
                                {
                                    // Lists each stored date of this container inside the filter,
                                    // ascending, so group2 entries come out in date order.
                                    string sqlStr2 = "SELECT Distinct Date FROM InData WHERE Container = @container AND " + whereClause + " ORDER BY Date ASC";
                                    using (SQLiteConnection conn2 = new SQLiteConnection(dbString))
                                    {
                                        conn2.Open();
                                        using (SQLiteCommand cmd2 = new SQLiteCommand(sqlStr2, conn2))
                                        {
                                            AddFilterParameters(cmd2, ports);
                                            cmd2.Parameters.AddWithValue("@container", c);
                                            using (SQLiteDataReader reader2 = cmd2.ExecuteReader())
                                            {
                                                while (reader2.Read())
                                                {

                                                    // Each level opens its own connection while the
                                                    // outer readers stay open.
                                                    using (SQLiteConnection conn3 = new SQLiteConnection(dbString))
                                                    {
                                                        conn3.Open();
                                                        string sqlStr3 = "SELECT count(*) FROM InData WHERE Container = @container AND Date = @date AND " + whereClause + " ORDER BY Date ASC";
                                                        using (SQLiteCommand cmd3 = new SQLiteCommand(sqlStr3, conn3))
                                                        {
                                                            AddFilterParameters(cmd3, ports);
                                                            cmd3.Parameters.AddWithValue("@container", c);
                                                            // The date is bound as the trimmed text read from
                                                            // the date list above, so it matches the row's
                                                            // stored value.
                                                            cmd3.Parameters.AddWithValue("@date", reader2["Date"].ToString().Trim());
                                                            int recordCount = Convert.ToInt32(cmd3.ExecuteScalar());
                                                            // Six slots per day; readings past the sixth round
                                                            // are not read.
                                                            string[] latlng = { "", "", "", "", "", "" };
                                                            string[] sys_datetime = { "", "", "", "", "", "" };
                                                            string[] temp = { "", "", "", "", "", "" };
                                                            string[] remarks = { "", "", "", "", "", "" };
                                                            string[] inspector = { "", "", "", "", "", "" };
                                                            string[] dates = { "", "", "", "", "", "" };

                                                            string sqlStr4 = "SELECT * FROM InData WHERE Container = @container AND Date = @date AND " + whereClause + " ORDER BY Round ASC";
                                                            using (SQLiteConnection conn4 = new SQLiteConnection(dbString))
                                                            {
                                                                conn4.Open();
                                                                using (SQLiteCommand cmd4 = new SQLiteCommand(sqlStr4, conn4))
                                                                {
                                                                    AddFilterParameters(cmd4, ports);
                                                                    cmd4.Parameters.AddWithValue("@container", c);
                                                                    cmd4.Parameters.AddWithValue("@date", reader2["Date"].ToString().Trim());
                                                                    using (SQLiteDataReader reader4 = cmd4.ExecuteReader())
                                                                    {
                                                                        int x = 0;
                                                                        // Fills the slots in Round order; a day with fewer
                                                                        // rounds leaves the remaining slots empty, which the
                                                                        // group2 text writes as empty elements.
                                                                        while (x < latlng.Length && reader4.Read())
                                                                        {
                                                                            latlng[x] = SecurityElement.Escape(reader4["LatLng"].ToString().Trim());
                                                                            sys_datetime[x] = SecurityElement.Escape(reader4["DateTime"].ToString().Trim());
                                                                            temp[x] = SecurityElement.Escape(reader4["CurrentTemp"].ToString().Trim());
                                                                            remarks[x] = SecurityElement.Escape(reader4["Remarks"].ToString().Trim());
                                                                            // Inspector and dates are kept but only dates[0]
                                                                            // reaches the output.
                                                                            inspector[x] = reader4["Inspector"].ToString().Trim();
                                                                            // The group2 text cuts dates[0] into 4-2-2
                                                                            // characters, so the stored date must have at least
                                                                            // eight characters or Substring throws.
                                                                            dates[x] = reader4["Date"].ToString().Trim();

                                                                            x = x + 1;

                                                                        }
                                                                    }
                                                                }
                                                            }
                                                            // Only the first three rounds of the day go into
                                                            // df_1..df_3, remark, latlon and sys_datetime; later
                                                            // rounds are read up to the six slots only. dates[0] is
                                                            // the stored yyyyMMdd text split with dashes, so
                                                            // "20180820" becomes "2018-08-20" in both date_log
                                                            // and date.
                                                            counter = counter + "<my:group2><my:df_1>" + temp[0] + "</my:df_1><my:df_2>" + temp[1] + "</my:df_2><my:df_3>" + temp[2] + "</my:df_3><my:date_log>" + dates[0].Substring(0, 4) + "-" + dates[0].Substring(4, 2) + "-" + dates[0].Substring(6, 2) + "</my:date_log><my:remark>" + remarks[0] + " / " + remarks[1] + " / " + remarks[2] + "</my:remark><my:date>" + dates[0].Substring(0, 4) + "-" + dates[0].Substring(4, 2) + "-" + dates[0].Substring(6, 2) + "</my:date><my:latlon_1>" + latlng[0] + "</my:latlon_1><my:sys_datetime1>" + sys_datetime[0] + "</my:sys_datetime1><my:latlon_2>" + latlng[1] + "</my:latlon_2><my:sys_datetime2>" + sys_datetime[1] + "</my:sys_datetime2><my:latlon_3>" + latlng[2] + "</my:latlon_3><my:sys_datetime3>" + sys_datetime[2] + "</my:sys_datetime3></my:group2>";

                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }


                                itemnumber = itemnumber + 1;
                                // Each group1 carries the row's container, set temperature, load
                                // cell, POL and POD escaped, then this container's group2 days and
                                // four fixed group3 records.
                                xmlStr2 = xmlStr2 + "<my:group1><my:container_number>" + SecurityElement.Escape(c.Trim()) + "</my:container_number><my:setting_temp>" + SecurityElement.Escape(c1.Trim()) + "</my:setting_temp><my:commodity></my:commodity><my:loading_port>" + SecurityElement.Escape(c3.Trim()) + "</my:loading_port><my:loading_date xsi:nil=\"true\"></my:loading_date><my:loading_timeh></my:loading_timeh><my:loading_timem></my:loading_timem><my:loading_temp></my:loading_temp><my:remark_1>0%</my:remark_1><my:loading_location>" + SecurityElement.Escape(c2.Trim()) + "</my:loading_location><my:discharge_port>" + SecurityElement.Escape(c4.Trim()) + "</my:discharge_port><my:discharge_date xsi:nil=\"true\"></my:discharge_date><my:handover_timeh></my:handover_timeh><my:handover_timem></my:handover_timem><my:discharge_temp></my:discharge_temp><my:unit_c>1</my:unit_c><my:unit_f>0</my:unit_f><my:loading_location_bay></my:loading_location_bay><my:yes>0</my:yes><my:cash xsi:nil=\"true\"></my:cash><my:long xsi:nil=\"true\"></my:long><my:short xsi:nil=\"true\"></my:short><my:itemnumber>" + itemnumber + "</my:itemnumber>" + counter + "<my:group3><my:record>CO</my:record></my:group3><my:group3><my:record>2O</my:record></my:group3><my:group3><my:record>3O</my:record></my:group3><my:group3><my:record>3E</my:record></my:group3></my:group1>";
                            }
                            sqlite_connect.Close();
                            // Closes the root element opened at the end of the xmlStr1 header.
                            xmlStr3 = "</my:myFields>";

                            using (SaveFileDialog saveFileDialog1 = new SaveFileDialog())
                            {
                                saveFileDialog1.DefaultExt = ".xml";
                                saveFileDialog1.AddExtension = true;
                                saveFileDialog1.RestoreDirectory = true;
                                // The dialog opens in this folder and restores the working
                                // directory afterwards.
                                saveFileDialog1.InitialDirectory = @"D:\iReefer\InfoPath";
                                saveFileDialog1.Filter = "InfoPath Form (*.xml)|*.xml";
                                saveFileDialog1.Title = "Save InfoPath Form.";
                                if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                                {
                                    // The file holds FormatXml's result: the indented document, or
                                    // the joined text as it stands if it does not parse.
                                    File.WriteAllText(saveFileDialog1.FileName, FormatXml(xmlStr1 + xmlStr2 + xmlStr3));
                                    DialogResult dialogResult = MessageBox.Show("Do you want to open " + saveFileDialog1.FileName + " ?", "Open InfoPath?", MessageBoxButtons.YesNo);
                                    if (dialogResult == DialogResult.Yes)
                                    {
                                        // Starts the saved file by its full path when the user
                                        // answers Yes.
                                        Process.Start(Path.GetFullPath(saveFileDialog1.FileName));

                                    }
                                }
                            }
                        }
                    }
                }
            }

        }
        /// <summary>
        /// XDocument.ToString writes the nodes indented and omits the XML declaration; the
        /// processing instructions are nodes and stay. A parse error returns the input unchanged,
        /// so the export still writes a file.
        /// </summary>
        private string FormatXml(string xml)
        {
            try
            {
                XDocument doc = XDocument.Parse(xml);
                return doc.ToString();
            }
            catch (Exception)
            {
                return xml;
            }
        }

        /// <summary>
        /// Keeps voyno in step with the combo; the placeholder item gives the empty string.
        /// </summary>
        private void cbbVoyage_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboboxItem item = cbbVoyage.Items[cbbVoyage.SelectedIndex] as ComboboxItem;
            voyno = item.Value.ToUpper();
        }
        /// <summary>
        /// Scales every control by the ratio of the form's current size to the size stored in Tag
        /// at Load.
        /// </summary>
        private void Form4_Resize(object sender, EventArgs e)
        {
            // Auto-scaling in InitializeComponent raises Resize before Load has stored the Tags.
            if (Tag == null) return;
            foreach (Control c in this.Controls)
            {
                // Width and left use the width ratio, height and top the height ratio; a 276-wide
                // control on a form stored 400 wide becomes 414 when the form is 600 wide.
                c.Width = (int)(double.Parse(c.Tag.ToString().Split('|')[3]) * ((double)(this.Width) / double.Parse(this.Tag.ToString().Split('|')[1])));
                c.Height = (int)(double.Parse(c.Tag.ToString().Split('|')[2]) * ((double)(this.Height) / double.Parse(this.Tag.ToString().Split('|')[0])));
                c.Left = (int)(double.Parse(c.Tag.ToString().Split('|')[1]) * ((double)(this.Width) / double.Parse(this.Tag.ToString().Split('|')[1])));
                c.Top = (int)(double.Parse(c.Tag.ToString().Split('|')[0]) * ((double)(this.Height) / double.Parse(this.Tag.ToString().Split('|')[0])));


            }
        }
    }
}
