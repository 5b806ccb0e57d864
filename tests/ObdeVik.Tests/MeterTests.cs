/*
 * Drives the meter table, graph and status views through the Ui helper against a local gateway
 * server, and checks the grids, charts and tree they fill, along with the requests in the TLS
 * manager's log. Requests are counted by matching "SEND: GET /command/" in that log, which keeps
 * every earlier request, so counts are compared with a value taken before the action. Private
 * fields and protected control methods are reached by reflection. Waits go through Ui.Until, so
 * the asynchronous jobs can finish while the tests keep asserting. Tests that need other gateway
 * data or settings put them in place before the view reads.
 */
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms.DataVisualization.Charting;
using Gateway;

namespace ObdeVik.Tests
{
    /// <summary>
    /// The meter views against the gateway stand-in: 300 records per TAF list (150 quarter hours,
    /// obis 1.8.0 and 2.8.0), count limit 100.
    /// </summary>
    public class MeterTests
    {
        /// <summary>
        /// Counts the GET requests for one command in the whole log of this session, so a caller
        /// takes a count first and compares the difference after an action.
        /// </summary>
        static int Sent(Ui ui, string command)
        {
            return Regex.Matches(ui.Main.tlsMgr.GetLog(), "SEND: GET /" + command + "/").Count;
        }

        /// <summary>
        /// Reads a private instance field by name. A wrong name makes GetField return null and the
        /// call throw, and a field of another type makes the cast throw.
        /// </summary>
        static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o);
        }

        /// <summary>
        /// The method is looked up on Control, but Invoke dispatches to the control's own override,
        /// so the picker or text box reacts as to real input it would otherwise only get from
        /// Windows.
        /// </summary>
        static void Call(Control c, string method, EventArgs e)
        {
            typeof(Control).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(c, new object[] { e });
        }

        /// <summary>A left click at the check box of a picker.</summary>
        static void ClickCheckBox(DateTimePicker dtp)
        {
            // The point at x 8 and half the height lies over the check box at the picker's left
            // edge. Down and up together make one click, so each call toggles the box once.
            MouseEventArgs e = new MouseEventArgs(MouseButtons.Left, 1, 8, dtp.Height / 2, 0);
            Call(dtp, "OnMouseDown", e);
            Call(dtp, "OnMouseUp", e);
        }

        static DateTime RecordingTime(DataGridViewRow row)
        {
            // The timestamprt cell holds a Windows file time as text. FromFileTime gives local
            // time, so rows can be compared with DateTime.Now and DateTime.Today.
            return DateTime.FromFileTime(long.Parse(row.Cells["timestamprt"].Value.ToString()));
        }

        /// <summary>
        /// Logs in and opens the meter table for that meter. The views append the offset boxes'
        /// text to local times and the stand-in writes the machine's offset, so the user types that
        /// offset.
        /// </summary>
        static UCMeterTable OpenTable(Ui ui, string meter, GatewayServer gateway = null)
        {
            ui.LogIn(to: gateway);
            ui.Menu("meter", "table");
            UCMeterTable view = ui.View<UCMeterTable>();
            ui.Find<ComboBox>("CB_Meter", view).Text = meter;
            // The offset is taken for the current moment. For example, UTC+2 gives "+02:00" and
            // UTC-5 gives "-05:00", since the custom format shows the hours without a sign and the
            // sign is added by hand.
            TimeSpan utc = TimeZoneInfo.Local.GetUtcOffset(DateTime.Now);
            string offset = (utc < TimeSpan.Zero ? "-" : "+") + utc.ToString(@"hh\:mm");
            ui.Find<TextBox>("TB_FromOff", view).Text = offset;
            ui.Find<TextBox>("TB_ToOff", view).Text = offset;
            return view;
        }

        /// <summary>
        /// Runs the read button's handler and waits until the job text contains done. The job text
        /// is the assert message, so a failed wait shows where the read stopped.
        /// </summary>
        static void Read(Ui ui, UCMeterTable view, string done = "from read request")
        {
            Ui.Raise(view, "B_GetEntries_Click");
            Assert.True(Ui.Until(() => ui.Main.Job.Contains(done)), ui.Main.Job);
        }

        [Fact]
        public void MeterTableReads50ThenAllInPagesForTwoListsFilteredBySearchAndTimeSpan()
        {
            using (Ui ui = new Ui())
            {
                UCMeterTable view = OpenTable(ui, TestEnv.EvpId);
                DataGridView dgv = ui.Find<DataGridView>("DGV", view);
                // Without a choice in the entries box, one read returns 50 rows.
                Read(ui, view);
                Assert.Equal(50, dgv.Rows.Count);

                ui.Find<ComboBox>("CB_Entrys", view).SelectedItem = "all";
                // Taken before the read, so only this read's pages are counted.
                int sent = Sent(ui, "GETEVPQUERY");
                Read(ui, view);
                Assert.Equal(300, dgv.Rows.Count);
                // 100, 100, 100 (each page repeats the boundary quarter hour) and 6 records.
                Assert.Equal(4, Sent(ui, "GETEVPQUERY") - sent);
                // The first cell of the top row is expected to show 300, the number of rows read.
                Assert.Equal("300", dgv[0, 0].Value.ToString());

                ui.Find<ComboBox>("CB_TAFList", view).SelectedItem = "ATL";
                // Choosing another list empties the grid at once, before any read, so rows of the
                // old list never show under the new one.
                Assert.Equal(0, dgv.Rows.Count);
                Read(ui, view);
                Assert.Equal(300, dgv.Rows.Count);
                Assert.All(dgv.Rows.Cast<DataGridViewRow>(), r => Assert.Equal("ATL", r.Cells["source"].Value));

                ui.Find<ComboBox>("CB_Column", view).SelectedItem = "obisid";
                TextBox search = ui.Find<TextBox>("TB_Search", view);
                search.Text = "2.8.0";
                // The search is applied by the Enter key sent through OnKeyDown. "2.8.0" keeps 150
                // of the 300 rows, one obis id of the two per quarter hour.
                Call(search, "OnKeyDown", new KeyEventArgs(Keys.Enter));
                Assert.Equal(150, dgv.Rows.Count);
                Assert.All(dgv.Rows.Cast<DataGridViewRow>(), r => Assert.Equal("1-0:2.8.0*255", r.Cells["obisid"].Value));

                // The 37.5 hours of data cover part of yesterday, and yesterday is shorter.
                ui.Find<ComboBox>("CB_Timespan", view).SelectedItem = "Yesterday";
                // Only 2.8.0 rows remain, one per quarter hour, so a full day gives at most 96,
                // and at least one row must fall yesterday.
                Assert.InRange(dgv.Rows.Count, 1, 96);
                Assert.All(dgv.Rows.Cast<DataGridViewRow>(), r => Assert.Equal(DateTime.Today.AddDays(-1), RecordingTime(r).Date));
                // The time span filter adds to the earlier search instead of replacing it.
                Assert.All(dgv.Rows.Cast<DataGridViewRow>(), r => Assert.Equal("1-0:2.8.0*255", r.Cells["obisid"].Value));
            }
        }

        [Fact]
        public void MeterGraphDrawsTheValuesPerObisIdWithTheNamesOfTheMap()
        {
            using (Ui ui = new Ui())
            {
                // The installed program has the map next to the exe, from where FMain copies it;
                // the test host starts elsewhere.
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "obdevik_obismap.xml"), FileIO.FILEPATH_DEFAULT_STOREOBIS);
                ui.LogIn();
                ui.Menu("meter", "graph");
                UCMeterGraph view = ui.View<UCMeterGraph>();
                ui.Find<ComboBox>("CB_Meter", view).Text = TestEnv.EvpId;
                CheckBox autoGet = ui.Find<CheckBox>("CHB_AutoContinue", view);
                // Auto continue is on only while the handler of the first tick runs. Turning it
                // off right after keeps later ticks from starting reads while the charts are
                // checked.
                autoGet.Checked = true;
                // The first tick of the 20 s timer.
                Ui.Raise(view, "OnTimerAutoGetTick");
                autoGet.Checked = false;

                // Each UCGraph in listGraph draws into its own private chart.
                List<UCGraph> graphs = Field<List<UCGraph>>(view, "listGraph");
                Chart chart = Field<Chart>(graphs[0], "chart");
                // Series appear only after the asynchronous read has finished.
                Assert.True(Ui.Until(() => chart.Series.Count > 0), ui.Main.Job);
                // Each title joins an obis id with its name from the copied map. The ordering
                // makes the check hold whichever of the first two graphs got which id.
                Assert.Equal(new[] { "1-0:1.8.0*255 Active energy import (+A), total", "1-0:2.8.0*255 Active energy export (-A), total" },
                    graphs.Take(2).Select(g => ui.Find<TextBox>("TB_Title", g).Text).OrderBy(t => t));
                foreach (UCGraph g in graphs.Take(2))
                {
                    string obis = ui.Find<ComboBox>("CB_SeriesKeyword", g).Text;
                    Chart c = Field<Chart>(g, "chart");
                    // count=10 gives five quarter hours of each obis id, as points and line.
                    Assert.Equal(new[] { obis + " line", obis + " points" }, c.Series.Select(s => s.Name).OrderBy(n => n));
                    // Each series has one point per quarter hour read, for its own obis id.
                    Assert.All(c.Series, s => Assert.Equal(5, s.Points.Count));
                }
                // The graphs left on "all" draw a series per obis id.
                Assert.Equal(4, Field<Chart>(graphs[2], "chart").Series.Count);
            }
        }

        [Fact]
        public void MeterStatusShowsTheMetersPerInterfaceAFieldsTableCurrentValuesAndPolls()
        {
            using (Ui ui = new Ui())
            {
                ui.LogIn();
                ui.Menu("meter", "status");
                UCMeterStatus view = ui.View<UCMeterStatus>();
                TreeView tree = ui.Find<TreeView>("tvMeter", view);
                // Waits until the first group of the RF868 interface holds its meter before the
                // tree is read.
                Assert.True(Ui.Until(() => tree.Nodes["RF868"].Nodes[0].Nodes.Count == 1));
                // meters(iface, group) lists the texts of the meter nodes under the group-th child
                // of an interface node. Interface nodes are found by key, so their Name must be
                // RS485 or RF868.
                Func<string, int, string[]> meters = (iface, group) => tree.Nodes[iface].Nodes[group].Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray();
                // The meter from TestEnv shows in both RS485 groups. Group 0 also lists a second
                // meter.
                Assert.Equal(new[] { TestEnv.EvpId, "1ESY1160000002" }, meters("RS485", 0));
                Assert.Equal(new[] { TestEnv.EvpId }, meters("RS485", 1));
                Assert.Equal(new[] { "7EBZ0000000003" }, meters("RF868", 0));
                Assert.Equal(new[] { "7EBZ0000000003" }, meters("RF868", 1));

                // Selecting a meter node fills the fields table and the grid of current values.
                tree.SelectedNode = tree.Nodes["RS485"].Nodes[0].Nodes[0];
                TableLayoutPanel fields = ui.Find<TableLayoutPanel>("TLP", view);
                Assert.True(fields.Visible);
                // Column 1 of row 1 shows the selected meter's interface.
                Assert.Equal("RS485", fields.GetControlFromPosition(1, 1).Text);
                // The name cell at (0, 0) holds a container whose first child is the label. Its
                // tooltip must be the main form's text for the same key.
                Label label = (Label)fields.GetControlFromPosition(0, 0).Controls[0];
                Assert.Equal("lmn-id:", label.Text);
                Assert.Equal(ui.Main.GetTooltipInfo("lmn-id"), Field<ToolTip>(view, "toolTip1").GetToolTip(label));

                DataGridView current = ui.Find<DataGridView>("DGV", view);
                Assert.True(Ui.Until(() => current.Rows.Count == 3));
                // The current values come in this order: import, export, then 16.7.0.
                Assert.Equal(new[] { "1-0:1.8.0*255", "1-0:2.8.0*255", "1-0:16.7.0*255" }, current.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Cobis_id"].Value));

                // On at the picker's 1 s: the request repeats; off: it stops.
                DateTimePicker poll = ui.Find<DateTimePicker>("DTP_Poll", view);
                // The count is taken before polling is turned on.
                int sent = Sent(ui, "GETLMNMETERCURRENT");
                ClickCheckBox(poll);
                // The first click turns polling on. At the picker's 1 s, two more requests need
                // about two seconds.
                Assert.True(Ui.Until(() => Sent(ui, "GETLMNMETERCURRENT") >= sent + 2, 5));
                ClickCheckBox(poll);
                // The pause lets a request started before the second click reach the log before
                // the new count. In the 2.2 s after that, polling every second would add at least
                // two requests.
                Ui.Pump(1200);
                sent = Sent(ui, "GETLMNMETERCURRENT");
                Ui.Pump(2200);
                Assert.Equal(sent, Sent(ui, "GETLMNMETERCURRENT"));
            }
        }

        [Fact]
        public void PagingStopsAtTheFromBoundAndTheNextReadIsShown()
        {
            using (Ui ui = new Ui())
            {
                UCMeterTable view = OpenTable(ui, TestEnv.EvpId);
                DataGridView dgv = ui.Find<DataGridView>("DGV", view);
                ui.Find<ComboBox>("CB_Entrys", view).SelectedItem = "all";
                // With the from check box on, paging stops once a page reaches before the picker's
                // value.
                ui.Find<CheckBox>("CHB_From", view).Checked = true;
                // Page 1 reaches 12.5 hours back, page 2 about 24.5.
                DateTime from = DateTime.Now.AddHours(-20);
                ui.Find<DateTimePicker>("DTP_From", view).Value = from;
                Read(ui, view);
                // The view was just opened, so the count starts at zero. Page 2 already reaches
                // before the bound, so no third page is asked for.
                Assert.Equal(2, Sent(ui, "GETEVPQUERY"));
                // Twenty hours hold about 80 quarter hours, so about 160 records of the two obis
                // ids. That is more than one page and fewer than two.
                Assert.InRange(dgv.Rows.Count, 101, 200);
                // The minute of slack covers a from bound cut to whole minutes, while the records
                // do not fall on whole minutes.
                Assert.All(dgv.Rows.Cast<DataGridViewRow>(), r => Assert.True(RecordingTime(r) >= from.AddMinutes(-1)));

                ui.Find<ComboBox>("CB_Entrys", view).SelectedItem = "10";
                // A read right after paging must end with its own job text, which names the new
                // entry count of 10.
                Read(ui, view, " 10 from read request");
            }
        }

        [Fact]
        public void AnUnknownMeterIsRetriedAndThenReportedFailed()
        {
            using (Ui ui = new Ui())
            {
                UCMeterTable view = OpenTable(ui, "1XXX0000000009");
                // Four requests in all: the first and three more after it failed.
                Read(ui, view, "GETEVPQUERY failed 4 times");
                Assert.Equal(4, Sent(ui, "GETEVPQUERY"));
                // A read that failed leaves the grid empty.
                Assert.Equal(0, ui.Find<DataGridView>("DGV", view).Rows.Count);
            }
        }

        [Fact]
        public void FailedLmnRequestsHideTheirTables()
        {
            using (Ui ui = new Ui())
            {
                // Digest login is used so that a wrong password later makes the gateway refuse
                // each request.
                ui.LogIn(digest: true);
                ui.Menu("meter", "status");
                UCMeterStatus view = ui.View<UCMeterStatus>();
                TreeView tree = ui.Find<TreeView>("tvMeter", view);
                Assert.True(Ui.Until(() => tree.Nodes["RF868"].Nodes[0].Nodes.Count == 1));
                tree.SelectedNode = tree.Nodes["RS485"].Nodes[0].Nodes[0];
                DataGridView current = ui.Find<DataGridView>("DGV", view);
                Assert.True(Ui.Until(() => current.Rows.Count == 3));
                TableLayoutPanel fields = ui.Find<TableLayoutPanel>("TLP", view);
                // Both tables show while requests succeed.
                Assert.True(fields.Visible && current.Visible);

                // From here on the program answers each digest challenge wrongly: 401.
                ui.Main.tlsMgr.Pass = "wrong";
                tree.SelectedNode = tree.Nodes["RF868"].Nodes[0].Nodes[0];
                // The new selection's current values request fails, and the grid of current values
                // is hidden.
                Assert.True(Ui.Until(() => !current.Visible), ui.Main.Job);
                // Refresh asks for the fields again. Their failure hides the fields table.
                Ui.Raise(view, "B_Refresh_Click");
                Assert.True(Ui.Until(() => !fields.Visible), ui.Main.Job);
            }
        }

        [Fact]
        public void PagingWithAToBoundOnARecordsWholeMinuteReadsEveryRecordUpToIt()
        {
            // A gateway whose readings fall on whole minutes, as the to picker's bound does.
            string dir = Path.Combine(Ui.Env.Dir, "whole-minutes");
            Directory.CreateDirectory(dir);
            // Sets the seconds of each recording time from 02 to 00. The 16 characters span the
            // date, hours and minutes, so only the seconds change.
            string data = Regex.Replace(File.ReadAllText(Ui.Env.DataFile), "(<recording-time>.{16}:)02", "${1}00");
            File.WriteAllText(Path.Combine(dir, "gateway.xml"), data);
            // The distinct recording times in local time, newest first. Each time has two records,
            // one per obis id.
            List<DateTime> times = Regex.Matches(data, "<recording-time>([^<]*)<").Cast<Match>()
                .Select(m => DateTimeOffset.Parse(m.Groups[1].Value, System.Globalization.CultureInfo.InvariantCulture).LocalDateTime).Distinct().OrderByDescending(t => t).ToList();
            // A separate gateway serves the edited file. It is stopped in finally so that a
            // failing assert does not leave it running.
            GatewayServer gateway = Ui.StartGateway(Path.Combine(dir, "gateway.xml"));
            try
            {
                using (Ui ui = new Ui())
                {
                    UCMeterTable view = OpenTable(ui, TestEnv.EvpId, gateway);
                    ui.Find<ComboBox>("CB_Entrys", view).SelectedItem = "all";
                    ui.Find<CheckBox>("CHB_To", view).Checked = true;
                    // The newest record in range lies on the to bound; 280 records lie at or before it.
                    ui.Find<DateTimePicker>("DTP_To", view).Value = times[10];
                    Read(ui, view);
                    // times[10] has ten newer times before it, so two records are left for each
                    // time from index 10 on. With 150 times that is 2 × 140 = 280. The two records
                    // that lie on the bound itself must be counted too.
                    Assert.Equal(2 * (times.Count - 10), ui.Find<DataGridView>("DGV", view).Rows.Count);
                }
            }
            finally
            {
                gateway.Stop();
            }
        }

        [Fact]
        public void AStoredColumnWidthThatIsNoNumberIsReportedAndTheMeterViewsKeepWorking()
        {
            using (Ui ui = new Ui())
            {
                bool reported = false;
                // answer arms a watcher for the next message box, which records that the box
                // showed and presses its first button. It is armed again before each action that
                // should report.
                Action answer = () => Ui.WhenShown<Form>(f => { reported = true; f.Controls.OfType<Button>().First().PerformClick(); }, f => f.GetType().Name == "MessageBoxForm");
                // A stored width that is no number: each view reports it and keeps updating.
                ui.Main.systemDB.SetSetting(colMeters.value, "");
                UCMeterTable table = OpenTable(ui, TestEnv.EvpId);
                DataGridView dgv = ui.Find<DataGridView>("DGV", table);
                answer();
                Ui.Raise(table, "B_GetEntries_Click");
                // The report must come and the 50 rows must still arrive, so the bad width stops
                // nothing.
                Assert.True(Ui.Until(() => reported && dgv.Rows.Count == 50), ui.Main.Job);
                // The user's new width is stored, and the grid follows the list again.
                dgv.Columns["value"].Width = 150;
                // Resizing the column writes its width to the settings as text at once.
                Assert.Equal("150", ui.Main.systemDB.GetSetting(colMeters.value));
                ui.Find<ComboBox>("CB_TAFList", table).SelectedItem = "ATL";
                // The table clears on a list change as before the bad width.
                Assert.Equal(0, dgv.Rows.Count);

                // The bad width is stored again so that the graph view meets it too.
                ui.Main.systemDB.SetSetting(colMeters.value, "");
                ui.Menu("meter", "graph");
                UCMeterGraph graph = ui.View<UCMeterGraph>();
                dgv = ui.Find<DataGridView>("DGV", graph);
                reported = false;
                answer();
                Ui.Raise(graph, "B_Redraw_Click");
                Assert.True(Ui.Until(() => reported && dgv.Rows.Count == 50), ui.Main.Job);
                dgv.Columns["value"].Width = 120;
                Assert.Equal("120", ui.Main.systemDB.GetSetting(colMeters.value));
                ui.Find<ComboBox>("CB_TAFList", graph).SelectedItem = "ATL";
                // The graph's grid also clears when the list changes.
                Assert.Equal(0, dgv.Rows.Count);
            }
        }
    }
}
