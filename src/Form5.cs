/*
 * Shows the InData table of a local SQLite database in a read-only grid and narrows it by
 * container text, an inclusive date range, and the checked voyages, discharge ports, rounds and
 * inspectors. When the backup folder holds .db files, the constructor first calls
 * Form1.mergeDatabase. Load then fills the grid, sets the pickers to the table's date span, fills
 * the voyage and port lists from distinct column values, and checks every item. Each filter
 * control's event calls updateViewer, which rebuilds the whole query and binds the grid to a new
 * DataTable. Load also stores each control's starting bounds in its Tag so that Form5_Resize can
 * scale the layout in proportion.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace iReefer
{
    public partial class Form5 : Form
    {
        /// <summary>
        /// updateViewer replaces this on every call, along with mAdapter and mTable; the data
        /// adapter opens and closes the connection itself during Fill.
        /// </summary>
        SQLiteConnection mConn;
        SQLiteCommand sqlite_cmd;
        SQLiteCommand sqlite_cmd2;
        SQLiteCommand sqlite_cmd3;

        SQLiteDataAdapter mAdapter;
        DataTable mTable;

        /// <summary>
        /// Only the pickers' ValueChanged handlers set these, each to the date part of its picker;
        /// updateViewer reads them into local copies and swaps only those copies.
        /// </summary>
        DateTime dtFrom;
        DateTime dtTo;
        /// <summary>
        /// Scratch slot for the bound swap in updateViewer.
        /// </summary>
        DateTime dtTemp;
        public Form5(Form1 f1)
        {
            InitializeComponent();
            // If the backup folder holds any .db file, mergeDatabase runs before Load queries the
            // database.
            DirectoryInfo dirInfo = new DirectoryInfo(@"C:\Program Files (x86)\iReefer\iReefer\DBBackup");
            FileInfo[] ffInfo = dirInfo.GetFiles("*.db");
            if(ffInfo.Length > 0)
            {
                f1.mergeDatabase();
            }
        }

        private void Form5_Load(object sender, EventArgs e)
        {
            // The form Tag is "Height|Width" and each control Tag is "Top|Left|Height|Width", the
            // starting layout that Form5_Resize scales from; its split indexes must match this
            // field order.
            Tag = Height + "|" + Width;
            foreach (Control c in Controls)
            {
                c.Tag = c.Top + "|" + c.Left + "|" + c.Height + "|" + c.Width;
            }

            string strmConn = "Data Source=C:\\Program Files (x86)\\iReefer\\iReefer\\myData.db;";
            mConn = new SQLiteConnection(strmConn);
            // The first fill is unfiltered and shows every row; its column aliases match the query
            // in updateViewer.
            mAdapter = new SQLiteDataAdapter("SELECT Container as 'Container No.', POL, POD, Temp as Temperature, LatLng as 'Latitude, Longitude', DateTime as 'Local Time', UTCDateTime as 'UTC Time', CurrentTemp as 'Temperature Record', Remarks, Inspector, Date, Round FROM InData", mConn);
            mTable = new DataTable();
            mAdapter.Fill(mTable);
            dataGridView1.DataSource = mTable;
            dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;

            using (SQLiteConnection conn = new SQLiteConnection(strmConn))
            {
                conn.Open();

                // Date holds yyyyMMdd values, so min and max give the oldest and newest day.
                // Setting a picker raises ValueChanged, which stores dtFrom or dtTo and runs
                // updateViewer; a value equal to the current one raises no event.
                using (SQLiteCommand cmd = new SQLiteCommand("SELECT min(DATE) as minDate, max(DATE) as maxDate FROM InData", conn))
                {
                    using (SQLiteDataReader r = cmd.ExecuteReader())
                    {
                        if (r.Read())
                        {
                            try
                            {
                                dateTimePicker1.Value = DateTime.ParseExact(r["minDate"].ToString(), "yyyyMMdd", null, System.Globalization.DateTimeStyles.AllowWhiteSpaces);
                                dateTimePicker2.Value = DateTime.ParseExact(r["maxDate"].ToString(), "yyyyMMdd", null, System.Globalization.DateTimeStyles.AllowWhiteSpaces);
                            }
                            catch
                            {
                                // On an empty table min and max are null and give empty strings,
                                // which ParseExact rejects, so both pickers fall back to today.
                                dateTimePicker1.Value = DateTime.Now;
                                dateTimePicker2.Value = DateTime.Now;
                            }
                        }
                    }
                }
            }

            // Index 0 is the select-all entry, and clbPOD_SelectedIndexChanged depends on it
            // coming first.
            clbPOD.Items.Add("All Ports");
            using (SQLiteConnection conn = new SQLiteConnection(strmConn))
            {
                conn.Open();
                using (SQLiteCommand cmd = new SQLiteCommand("SELECT distinct POD FROM InData", conn))
                {
                    using (SQLiteDataReader r = cmd.ExecuteReader())
                    {
                        while (r.Read())
                        {
                            string vStrPOD = r["POD"].ToString();
                            clbPOD.Items.Add(vStrPOD);
                        }
                    }
                }
            }

            // Index 0 is the select-all entry used by clbVoyage_SelectedIndexChanged.
            clbVoyage.Items.Add("ALL Voyage");
            using (SQLiteConnection conn = new SQLiteConnection(strmConn))
            {
                conn.Open();
                using (SQLiteCommand cmd = new SQLiteCommand("SELECT distinct VoyNo FROM InData", conn))
                {
                    using (SQLiteDataReader r = cmd.ExecuteReader())
                    {
                        while (r.Read())
                        {
                            string vStrVoyage = r["VoyNo"].ToString();
                            clbVoyage.Items.Add(vStrVoyage);
                        }
                    }
                }
            }

            // SetItemChecked does not raise SelectedIndexChanged, so these loops reach neither the
            // select-all handlers nor updateViewer; the single call below applies the fully
            // checked filters.
            for (int i = 0; i < clbRound.Items.Count; i++)
            {
                clbRound.SetItemChecked(i, true);
            }
            for (int i = 0; i < clbVoyage.Items.Count; i++)
            {

                clbVoyage.SetItemChecked(i, true);
            }
            for (int i = 0; i < clbPOD.Items.Count; i++)
            {

                clbPOD.SetItemChecked(i, true);
            }
            for (int i = 0; i< clbInspector.Items.Count; i++)
            {
                clbInspector.SetItemChecked(i, true);
            }
            updateViewer();
            // Column 4 is the "Latitude, Longitude" column.
            dataGridView1.Columns[4].SortMode = DataGridViewColumnSortMode.NotSortable;
        }

        private void txtCtnr_TextChanged(object sender, EventArgs e)
        {
            updateViewer();
        }

        private void clbVoyage_SelectedIndexChanged(object sender, EventArgs e)
        {
            
            // CheckOnClick has already toggled the clicked item when this runs, so item 0 holds
            // its new state: checking it checks every item, and unchecking it clears every item.
            if(clbVoyage.SelectedIndex == 0)
            {
                if (clbVoyage.GetItemChecked(0))
                {
                    for (int i = 0; i < clbVoyage.Items.Count; i++)
                    {
                        clbVoyage.SetItemChecked(i, true);
                    }
                }
                else
                {
                    for (int i = 0; i < clbVoyage.Items.Count; i++)
                    {
                        clbVoyage.SetItemChecked(i, false);
                    }
                }
            }
            else
            {
                // Otherwise item 0 follows the rest. With three voyages (four items), checking the
                // last unchecked voyage makes CheckedItems 3 = 4 - 1 with item 0 off, so item 0 is
                // checked. Unchecking a voyage while item 0 is on gives the same count but fails
                // the second test, so item 0 is cleared.
                if (clbVoyage.CheckedItems.Count == clbVoyage.Items.Count - 1 && !clbVoyage.GetItemChecked(0))
                {
                    clbVoyage.SetItemChecked(0, true);
                }
                else
                {
                    clbVoyage.SetItemChecked(0, false);
                }
            }

            updateViewer();
        }

        private void dateTimePicker1_ValueChanged(object sender, EventArgs e)
        {
            dtFrom = dateTimePicker1.Value.Date;
            updateViewer();
        }

        private void dateTimePicker2_ValueChanged(object sender, EventArgs e)
        {
            dtTo = dateTimePicker2.Value.Date;
            updateViewer();
        }

        private void clbPOD_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Uses the same select-all logic as clbVoyage_SelectedIndexChanged, with "All Ports"
            // at index 0.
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
                if (clbPOD.CheckedItems.Count == clbPOD.Items.Count - 1 && !clbPOD.GetItemChecked(0))
                {
                    clbPOD.SetItemChecked(0, true);
                }
                else
                {
                    clbPOD.SetItemChecked(0, false);
                }
            }

            updateViewer();
        }

        private void clbRound_SelectedIndexChanged(object sender, EventArgs e)
        {
            updateViewer();
        }

        private void clbInspector_SelectedIndexChanged(object sender, EventArgs e)
        {
            updateViewer();
        }
        /// <summary>
        /// Rebuilds the full query from every filter on each call and binds the grid to a new
        /// DataTable. All filter events lead here, so it runs on every click, keystroke or date
        /// change.
        /// </summary>
        public void updateViewer()
        {
            List<SQLiteParameter> parameters = new List<SQLiteParameter>();

            string filterVoyage = "";
            int i;
            // Placeholder names carry the item index; for example, checking voyages 1 and 3 gives
            // "@voyage1,@voyage3". The select-all text is bound as well, and it matches only a row
            // holding that same text.
            for (i = 0; i <= clbVoyage.Items.Count - 1; i++)
            {
                if (clbVoyage.GetItemChecked(i))
                {
                    filterVoyage += "@voyage" + i + ",";
                    parameters.Add(new SQLiteParameter("@voyage" + i, clbVoyage.Items[i].ToString()));
                }

            }
            // If nothing is checked, the list stays empty and the query gets "in ()", which SQLite
            // treats as matching no row.
            filterVoyage = filterVoyage.TrimEnd(',');

            string filterPOD = "";
            int j;
            for (j = 0; j <= clbPOD.Items.Count - 1; j++)
            {
                if (clbPOD.GetItemChecked(j))
                {
                    filterPOD += "@pod" + j + ",";
                    parameters.Add(new SQLiteParameter("@pod" + j, clbPOD.Items[j].ToString()));
                }
            }
            filterPOD = filterPOD.TrimEnd(',');

            string filterRound = "";
            int k;
            for (k = 0; k <= clbRound.Items.Count - 1; k++)
            {
                if (clbRound.GetItemChecked(k))
                {
                    filterRound += "@round" + k + ",";
                    parameters.Add(new SQLiteParameter("@round" + k, clbRound.Items[k].ToString()));
                }

            }
            filterRound = filterRound.TrimEnd(',');

            string filterInspector = "";
            int l;
            // The inspector list includes an empty entry, which matches rows whose Inspector is
            // the empty string.
            for (l = 0; l <= clbInspector.Items.Count - 1; l++)
            {
                if (clbInspector.GetItemChecked(l))
                {
                    filterInspector += "@inspector" + l + ",";
                    parameters.Add(new SQLiteParameter("@inspector" + l, clbInspector.Items[l].ToString()));
                }

            }
            filterInspector = filterInspector.TrimEnd(',');

            string strmConn = "Data Source=C:\\Program Files (x86)\\iReefer\\iReefer\\myData.db;";
            mConn = new SQLiteConnection(strmConn);

            // If the range is reversed, the query's bounds are swapped so From is always the earlier
            // date, while dtFrom and dtTo keep what the pickers show. For example, 20180928..20180820
            // becomes 20180820..20180928.
            DateTime from = dtFrom;
            DateTime to = dtTo;
            if (DateTime.Compare(from, to) > 0)
            {
                dtTemp = from;
                from = to;
                to = dtTemp;
            }
            // Trimmed, upper-cased text wrapped in % gives a substring match; an empty box gives
            // "%%", which matches every non-null Container.
            parameters.Add(new SQLiteParameter("@ctnr", "%" + txtCtnr.Text.Trim().ToUpper() + "%"));
            // Dates go in as yyyyMMdd literals, so both ends are inclusive whole days, for example
            // Date >= 20180820 AND Date <= 20180928; the other filter values are bound as
            // parameters.
            mAdapter = new SQLiteDataAdapter("SELECT Container as 'Container No.', POL, POD, Temp as Temperature, LatLng as 'Latitude, Longitude', DateTime as 'Local Time', UTCDateTime as 'UTC Time', CurrentTemp as 'Temperature Record', Remarks, Inspector, Date, Round FROM InData Where Container Like @ctnr"
                    + " AND Date >= " + from.ToString("yyyyMMdd") + " AND Date <= " + to.ToString("yyyyMMdd")
                    + " AND VoyNo in (" + filterVoyage + ") AND POD in (" + filterPOD + ") AND Round in (" + filterRound + ") AND Inspector in (" + filterInspector + ") "
                    , mConn);
            mAdapter.SelectCommand.Parameters.AddRange(parameters.ToArray());

            mTable = new DataTable();
            mAdapter.Fill(mTable);
            dataGridView1.DataSource = mTable;
            // Binding a new table rebuilds the columns, so sorting is turned off again for column 4.
            dataGridView1.Columns[4].SortMode = DataGridViewColumnSortMode.NotSortable;

            // Columns are sized to fit every cell of the newly bound rows.
            dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
        }

        private void Form5_Resize(object sender, EventArgs e)
        {
            // Auto-scaling in InitializeComponent raises Resize before Load has stored the Tags.
            if (Tag == null) return;
            foreach (Control c in Controls)
            {
                // Each value is computed from the stored starting size, not the current one, so
                // rounding errors never build up. For example, a control stored 100 wide on a form
                // stored 1000 wide becomes 150 wide when the form is 1500 wide.
                c.Width = (int)(double.Parse(c.Tag.ToString().Split('|')[3]) * ((double)Width / double.Parse(Tag.ToString().Split('|')[1])));
                c.Height = (int)(double.Parse(c.Tag.ToString().Split('|')[2]) * ((double)Height / double.Parse(Tag.ToString().Split('|')[0])));
                c.Left = (int)(double.Parse(c.Tag.ToString().Split('|')[1]) * ((double)Width / double.Parse(Tag.ToString().Split('|')[1])));
                c.Top = (int)(double.Parse(c.Tag.ToString().Split('|')[0]) * ((double)Height / double.Parse(Tag.ToString().Split('|')[0])));
            }
        }
    }
}
