/*
 * xUnit tests that drive the Windows Forms screens end to end. FormsTestBase gives each test a
 * fresh working folder, a phone folder named through ADB_DEVICE_DIR and cleared settings, then
 * opens a Form1. All form work is queued to one long-lived STA thread through OnUi, which blocks
 * the test and rethrows whatever the work threw. The helpers find controls by name, open child
 * forms by clicking buttons, write backup databases and count merged rows. Click answers modal
 * dialogs from a timer on that same thread. FormsTests checks merging, the viewer filters and the
 * InfoPath export.
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Configuration;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace iReefer.Tests
{
    /// <summary>
    /// Each test runs in a new working folder, where the program's literal data paths land.
    /// </summary>
    public abstract class FormsTestBase : IDisposable
    {
        /// <summary>
        /// These must equal Form1's backupPath and the file in its dbString, or the helpers read
        /// and write somewhere else.
        /// </summary>
        protected const string BackupFolder = @"C:\Program Files (x86)\iReefer\iReefer\DBBackup";
        protected const string DbFile = @"C:\Program Files (x86)\iReefer\iReefer\myData.db";
        /// <summary>
        /// Captured per test instance so Dispose can restore it.
        /// </summary>
        private readonly string oldFolder = Environment.CurrentDirectory;
        /// <summary>
        /// A GUID in "N" format gives each test its own folder.
        /// </summary>
        protected readonly string folder = Path.Combine(Path.GetTempPath(), "iReefer-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Root of the phone's file tree. Device paths are appended to it as text.
        /// </summary>
        protected readonly string phone;
        protected Form1 form1;
        /// <summary>
        /// Static, so every test class shares the one queue and the one thread that drains it. With
        /// test parallelization disabled, only one test enqueues at a time.
        /// </summary>
        private static readonly BlockingCollection<Action> uiWork = new BlockingCollection<Action>();

        static FormsTestBase()
        {
            // All forms live on one STA thread, as in the program, whichever thread runs a test.
            Thread ui = new Thread(() =>
            {
                // Blocks until work arrives. The queue is never completed, so the loop lasts as
                // long as the process.
                foreach (Action action in uiWork.GetConsumingEnumerable())
                {
                    action();
                }
            });
            // As a background thread it does not keep the test process alive once the tests end.
            ui.IsBackground = true;
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
            // adb.exe is the stand-in in stubs/, found first on PATH as the start command puts it.
            string stubs = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", "stubs"));
            // The static constructor runs before the first test creates a Form1. Prepending puts
            // the stubs folder, four levels above the output folder, ahead of the rest of PATH.
            Environment.SetEnvironmentVariable("PATH", stubs + Path.PathSeparator + Environment.GetEnvironmentVariable("PATH"));
            // A file dialog whose folders are gone falls back to the desktop, which this machine may
            // lack. An empty one is listed at once: Mono can hang when the dialog is closed while it
            // still lists a large folder.
            string desktop = Path.Combine(Path.GetTempPath(), "iReefer-desktop");
            Directory.CreateDirectory(desktop);
            // XDG_DESKTOP_DIR is where the desktop folder is looked up.
            Environment.SetEnvironmentVariable("XDG_DESKTOP_DIR", desktop);
        }

        protected FormsTestBase()
        {
            Directory.CreateDirectory(folder);
            // The working directory is process-wide, which is one reason tests must not run in
            // parallel.
            Environment.CurrentDirectory = folder;
            phone = Path.Combine(folder, "phone");
            // The phone folder is not created here. A test makes the phone appear by creating it,
            // as AttachPhone does.
            Environment.SetEnvironmentVariable("ADB_DEVICE_DIR", phone);
            // Settings are changed in memory only, without Save. Clearing MergedList matters: the
            // tests reuse names like a.db, which would otherwise be skipped as already merged.
            Settings()["MergedList"] = "";
            Settings()["FileLocation"] = "";
            OnUi(() =>
            {
                // Show raises Load, which creates the data folders and the database under the new
                // working folder and starts the adb server.
                form1 = new Form1();
                form1.Show();
            });
        }

        public void Dispose()
        {
            OnUi(() =>
            {
                // ToList copies the list first, because closing a form removes it from OpenForms.
                // Closing form1 raises FormClosed, which kills the adb server.
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    f.Close();
                }
            });
            // The working directory is moved out before the folder is deleted, because the folder
            // the process stands in may not be deletable.
            Environment.CurrentDirectory = oldFolder;
            Directory.Delete(folder, true);
        }

        protected static void OnUi(Action action)
        {
            // Written on the UI thread and read only after Wait returns.
            Exception error = null;
            using (ManualResetEventSlim done = new ManualResetEventSlim())
            {
                uiWork.Add(() =>
                {
                    try
                    {
                        action();
                    }
                    catch (Exception e)
                    {
                        error = e;
                    }
                    // Set runs after a failure too, so Wait cannot hang on an exception.
                    done.Set();
                });
                // Must not be called from inside another OnUi action: the single UI thread would
                // then wait on work queued behind itself.
                done.Wait();
            }
            if (error != null)
            {
                // Rethrowing through ExceptionDispatchInfo keeps the original stack trace, so the
                // failing assertion's location is reported.
                ExceptionDispatchInfo.Capture(error).Throw();
            }
        }

        protected static ApplicationSettingsBase Settings()
        {
            // Reached by reflection because the Settings class belongs to the program's assembly.
            // Default is the same instance Form1 reads.
            return (ApplicationSettingsBase)typeof(Form1).Assembly.GetType("iReefer.Properties.Settings").GetProperty("Default").GetValue(null, null);
        }

        protected static T Get<T>(Form form, string name) where T : Control
        {
            // Searches nested controls too. [0] throws when no control has the name, and the cast
            // throws when the type differs.
            return (T)form.Controls.Find(name, true)[0];
        }

        protected static T Open<T>(Form1 owner, string button) where T : Form
        {
            Get<Button>(owner, button).PerformClick();
            // Takes the last open form of that type. The modeless Show has already added the new
            // form by the time PerformClick returns.
            return Application.OpenForms.OfType<T>().Last();
        }

        /// <summary>
        /// Writes a phone backup holding the given rows: VoyNo, Container, Temp, POD, CurrentTemp, Date, Round.
        /// </summary>
        protected static void WriteDb(string path, params object[][] rows)
        {
            // Opening creates the file when it is missing. Because of IF NOT EXISTS, a second call
            // on the same path appends rows.
            using (SQLiteConnection conn = new SQLiteConnection("Data Source=" + path + ";"))
            {
                conn.Open();
                new SQLiteCommand("CREATE TABLE IF NOT EXISTS InData (VoyNo TEXT, Container TEXT, Temp TEXT, Cell TEXT, POL TEXT, POD TEXT, LatLng TEXT, DateTime TEXT, UTCDateTime TEXT, CurrentTemp TEXT, Remarks TEXT, Inspector TEXT, Date TEXT, Round INTEGER)", conn).ExecuteNonQuery();
                foreach (object[] row in rows)
                {
                    // The other columns get fixed values. The '&' in Remarks is what
                    // ExportWritesInfoPathXml expects escaped as &amp;.
                    SQLiteCommand cmd = new SQLiteCommand("INSERT INTO InData VALUES (@v, @c, @t, '010203', 'KHH', @pod, '22.6,120.3', '08:00', '00:00', @ct, 'P&I ok', 'C/O', @d, @r)", conn);
                    string[] names = { "@v", "@c", "@t", "@pod", "@ct", "@d", "@r" };
                    // Each row needs at least seven values in the documented order; any extra
                    // values are ignored.
                    for (int i = 0; i < names.Length; i++)
                    {
                        cmd.Parameters.AddWithValue(names[i], row[i]);
                    }
                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// The condition is pasted into the SQL text. The default "1" is always true, so the count
        /// covers every row.
        /// </summary>
        protected static long Count(string where = "1")
        {
            using (SQLiteConnection conn = new SQLiteConnection("Data Source=" + DbFile + ";"))
            {
                conn.Open();
                // SQLite returns count(*) boxed as a 64-bit integer, hence the cast to long.
                return (long)new SQLiteCommand("SELECT count(*) FROM InData WHERE " + where, conn).ExecuteScalar();
            }
        }

        /// <summary>
        /// Clicks the button while a timer answers each modal dialog it opens: a file dialog gets
        /// the path until it closes, a message box is answered No and its text is returned.
        /// </summary>
        protected static List<string> Click(Form form, string button, string path = null)
        {
            List<string> messages = new List<string>();
            // Keeps a message box that is still open on later ticks from being recorded twice.
            HashSet<Form> answered = new HashSet<Form>();
            HashSet<Form> seen = new HashSet<Form>();
            // A Forms timer ticks on the UI thread through the modal dialog's own message loop, so
            // it fires while PerformClick is blocked in ShowDialog. A dialog is handled about 200
            // to 400 ms after it appears.
            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 200 })
            {
                timer.Tick += (s, e) =>
                {
                    // A dialog is answered from the tick after the one that first sees it shown.
                    foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible && !seen.Add(f)).ToList())
                    {
                        // A dialog with a non-public msgbox_text field is treated as a message
                        // box, and that field's value is the text it shows.
                        FieldInfo text = dialog.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                        if (text != null)
                        {
                            if (!answered.Add(dialog))
                            {
                                continue;
                            }
                            messages.Add((string)text.GetValue(dialog));
                            // Setting DialogResult closes the modal box. For the export question,
                            // No declines opening the written file.
                            dialog.DialogResult = DialogResult.No;
                            continue;
                        }
                        // Flattens two levels: the dialog's controls and their direct children.
                        List<Control> controls = dialog.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(c.Controls.Cast<Control>())).ToList();
                        // The file name box stands above the file type box.
                        controls.OfType<ComboBox>().Where(c => c.GetType() == typeof(ComboBox)).OrderBy(c => c.Top).First().Text = path;
                        // Posted, so that a message box the dialog raises is answered by a later tick.
                        Button ok = controls.OfType<Button>().First(b => b.Text == "Save" || b.Text == "Open");
                        dialog.BeginInvoke((MethodInvoker)ok.PerformClick);
                    }
                };
                timer.Start();
                // PerformClick returns only after every modal dialog it raised has closed. The
                // using block then stops the timer.
                Get<Button>(form, button).PerformClick();
            }
            // Messages are listed in the order their boxes were answered.
            return messages;
        }
    }

    public class FormsTests : FormsTestBase
    {
        /// <summary>
        /// ABCU1234567 has rounds 1 and 2 on 20180820 (-18.2 and -18.4), and XYZU7654321 has one
        /// round on 20180821. The rows cover two discharge ports.
        /// </summary>
        private static readonly object[][] rows =
        {
            new object[] { "V001", "ABCU1234567", "-18C", "JPTYO", "-18.2", "20180820", 1 },
            new object[] { "V001", "ABCU1234567", "-18C", "JPTYO", "-18.4", "20180820", 2 },
            new object[] { "V001", "XYZU7654321", "5C", "HKHKG", "5.1", "20180821", 1 },
        };

        [Fact]
        public void ViewerMergesEachBackupOnce()
        {
            OnUi(() =>
            {
                // Opening the export screen merges a.db, adding two rows.
                WriteDb(Path.Combine(BackupFolder, "a.db"), rows[0], rows[1]);
                // An export screen opened before the next records arrive leaves myData.db unlocked.
                Open<Form4>(form1, "btn_Export").Close();
                WriteDb(Path.Combine(BackupFolder, "b.db"), rows[2]);
                // The viewer merges only b.db, giving 2 + 1 = 3 rows rather than a.db's two rows
                // twice.
                Open<Form5>(form1, "btn_Viewer").Close();
                Assert.Equal(3, Count());
                // Both names are already in MergedList, so a direct call adds nothing.
                form1.mergeDatabase();
                Assert.Equal(3, Count());
                Assert.True(File.Exists(Path.Combine(BackupFolder, "a.db")));
            });
        }

        [Fact]
        public void ViewerFollowsContainerTextAndPorts()
        {
            OnUi(() =>
            {
                WriteDb(Path.Combine(BackupFolder, "a.db"), rows);
                Form5 viewer = Open<Form5>(form1, "btn_Viewer");
                DataGridView grid = Get<DataGridView>(viewer, "dataGridView1");
                Assert.Equal(3, grid.Rows.Count);

                Get<TextBox>(viewer, "txtCtnr").Text = "abcu";
                // The lowercase text still selects the two ABCU1234567 rows.
                Assert.Equal(2, grid.Rows.Count);

                Get<TextBox>(viewer, "txtCtnr").Text = "";
                // A reversed range, then To moved onto the From day: the grid follows the pickers.
                DateTimePicker from = Get<DateTimePicker>(viewer, "dateTimePicker1");
                DateTimePicker to = Get<DateTimePicker>(viewer, "dateTimePicker2");
                from.Value = new DateTime(2018, 8, 21);
                to.Value = new DateTime(2018, 8, 20);
                Assert.Equal(3, grid.Rows.Count);
                to.Value = new DateTime(2018, 8, 21);
                // With both pickers on the 21st, only XYZU7654321's row, dated 20180821, remains.
                Assert.Equal(1, grid.Rows.Count);
                // Putting From back restores both days for the port check that follows.
                from.Value = new DateTime(2018, 8, 20);

                CheckedListBox ports = Get<CheckedListBox>(viewer, "clbPOD");
                int hkg = ports.Items.IndexOf("HKHKG");
                ports.SetItemChecked(hkg, false);
                ports.SelectedIndex = hkg;
                Assert.False(ports.GetItemChecked(0));
                // With HKHKG unchecked, only the two JPTYO rows are left.
                Assert.Equal(2, grid.Rows.Count);
                Assert.All(grid.Rows.Cast<DataGridViewRow>(), r => Assert.Equal("JPTYO", r.Cells["POD"].Value));
            });
        }

        /// <summary>
        /// Writes the three rows, opens the export screen (which merges them), picks the voyage at
        /// index 1, enters the IMO number, and checks and selects the first port.
        /// </summary>
        private Form4 OpenExport(string imo)
        {
            WriteDb(Path.Combine(BackupFolder, "a.db"), rows);
            Form4 export = Open<Form4>(form1, "btn_Export");
            Get<ComboBox>(export, "cbbVoyage").SelectedIndex = 1;
            Get<TextBox>(export, "txtIMONo").Text = imo;
            CheckedListBox ports = Get<CheckedListBox>(export, "clbPOD");
            ports.SetItemChecked(0, true);
            ports.SelectedIndex = 0;
            return export;
        }

        [Fact]
        public void ExportWritesInfoPathXml()
        {
            OnUi(() =>
            {
                Form4 export = OpenExport("9123456");
                string xml = Path.Combine(folder, "out.xml");
                // Click types the path into the save dialog. The only message box is the question
                // about opening the file, which Click answers No.
                Assert.Equal(new[] { "Do you want to open " + xml + " ?" }, Click(export, "btn_Export", xml));

                string text = File.ReadAllText(xml);
                Assert.Contains("<my:imo>9123456</my:imo>", text);
                Assert.Contains("<my:container_number>ABCU1234567</my:container_number>", text);
                Assert.Contains("<my:container_number>XYZU7654321</my:container_number>", text);
                // The row's "-18C" setting appears as -18.
                Assert.Contains("<my:setting_temp>-18</my:setting_temp>", text);
                // Round 1 and round 2 of ABCU1234567 fill df_1 and df_2.
                Assert.Contains("<my:df_1>-18.2</my:df_1>", text);
                Assert.Contains("<my:df_2>-18.4</my:df_2>", text);
                // The stored text date 20180821 is written as 2018-08-21.
                Assert.Contains("<my:date>2018-08-21</my:date>", text);
                // Two records' remarks are joined, each followed by " / ", with '&' escaped.
                Assert.Contains("<my:remark>P&amp;I ok / P&amp;I ok / </my:remark>", text);

                // A reversed range, then To moved onto the From day: only that day is exported.
                Get<DateTimePicker>(export, "dateTimePicker1").Value = new DateTime(2018, 8, 21);
                Get<DateTimePicker>(export, "dateTimePicker2").Value = new DateTime(2018, 8, 20);
                // Only checks that an export with From after To completes; reversed.xml is not
                // read.
                Click(export, "btn_Export", Path.Combine(folder, "reversed.xml"));
                Get<DateTimePicker>(export, "dateTimePicker2").Value = new DateTime(2018, 8, 21);
                Click(export, "btn_Export", Path.Combine(folder, "day.xml"));
                text = File.ReadAllText(Path.Combine(folder, "day.xml"));
                Assert.Contains("XYZU7654321", text);
                Assert.DoesNotContain("ABCU1234567", text);
            });
        }

        [Fact]
        public void ExportWithoutImoNumberOnlyAsks()
        {
            OnUi(() =>
            {
                Form4 export = OpenExport("  ");
                // A whitespace-only IMO number stops the export at a message, before any save
                // dialog opens.
                Assert.Equal(new[] { "Please input IMO number!" }, Click(export, "btn_Export"));
            });
        }
    }
}
