/*
 * Tests for the log table and log graph views against the test gateway: consumer audit records are
 * read with GETLOGCUSTOM and GETLOGBYID requests, stored in the logconsumer table of the data
 * database, and shown in grids and charts. Expected values are worked out from the same data file
 * the gateway serves (Data), so the assertions follow whatever that file holds. Helpers read the
 * gateway's request log from a mark (Sent), count stored rows, collect marked rows and columns,
 * and call private key handlers through reflection. The tests cover chained "all" reads, reads
 * bounded by time, digest login, graph presets and their persistence, CSV export, aborts, retries,
 * timeouts and stored column widths that are not numbers.
 */
using System.Drawing;
using System.Globalization;
using System.Reflection;
using System.Windows.Forms.DataVisualization.Charting;
using System.Xml;
using Gateway;

namespace ObdeVik.Tests
{
    /// <summary>
    /// Issue 5: the log table reads the gateway's consumer log into the data database and shows it
    /// filtered and marked; the log graph charts the stored records with its four presets.
    /// </summary>
    public class LogTests
    {
        /// <summary>The stand-in's consumer audit records as its data file holds them.</summary>
        class Rec
        {
            public long Idx;
            public string Level, EventId, Message;
            public DateTime Time;
        }

        /// <summary>
        /// Loaded once, when the class is first used; every test compares against this list.
        /// </summary>
        static readonly List<Rec> Data = LoadData();

        static List<Rec> LoadData()
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(Ui.Env.DataFile);
            // Audit times are parsed with their offset and turned into local time, so they compare
            // directly with the local values the tests build from DateTime.Now and DateTime.Today.
            return doc.SelectNodes("/gateway/audit-log[@domain='consumer']/audit-record").Cast<XmlElement>().Select(e => new Rec
            {
                Idx = long.Parse(e.GetAttribute("idx")),
                Level = e["level"].InnerText,
                EventId = e["eventid"].InnerText,
                Message = e["message"].InnerText,
                Time = DateTimeOffset.Parse(e["audittime"].InnerText, CultureInfo.InvariantCulture).LocalDateTime,
            }).ToList();
        }

        /// <summary>The stand-in's data carries the machine's offset, so a user here types it into the offset boxes.</summary>
        static string MachineOffset()
        {
            // Custom TimeSpan formats print no sign, so the sign is added by hand: UTC+2 gives
            // "+02:00", UTC-5 gives "-05:00".
            TimeSpan o = TimeZoneInfo.Local.GetUtcOffset(DateTime.Now);
            return (o < TimeSpan.Zero ? "-" : "+") + o.ToString(@"hh\:mm");
        }

        /// <summary>"GET /COMMAND/id?query -> code" of the requests the gateway answered since mark.</summary>
        static List<string> Sent(int mark)
        {
            // Requests is read under its own lock; Skip drops what came before the mark, and each
            // line is cut to start at "GET" with " HTTP/1.1" removed, so "... GET /X?q HTTP/1.1 ->
            // 200" becomes "GET /X?q -> 200".
            lock (Ui.Requests)
                return Ui.Requests.Skip(mark).Select(l => l.Substring(l.IndexOf(" GET ") + 1).Replace(" HTTP/1.1", "")).ToList();
        }

        static void Key(object target, string handler, Keys key)
        {
            // Handlers are private, so reflection calls them by name with a null sender and the
            // given key.
            target.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(target, new object[] { null, new KeyEventArgs(key) });
        }

        static long DbCount(Ui ui, string where = "1")
        {
            // CustomSelect returns rows of strings and [0][0] holds the count; the default
            // condition "1" is true in SQL, so every row is counted.
            return long.Parse(ui.Main.dataDB.CustomSelect("SELECT count(*) FROM logconsumer WHERE " + where)[0][0]);
        }

        static List<long> Marked(DataGridView dgv)
        {
            // A row counts as marked when its first cell has the LightSteelBlue back color; the
            // ids are returned sorted, so they compare with ordered ranges.
            return dgv.Rows.Cast<DataGridViewRow>().Where(r => r.Cells[0].Style.BackColor == Color.LightSteelBlue)
                .Select(r => (long)r.Cells[0].Value).OrderBy(i => i).ToList();
        }

        static List<string> Column(DataGridView dgv, colLog col)
        {
            // The colLog value doubles as the cell index of that column.
            return dgv.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[(int)col].Value.ToString()).ToList();
        }

        /// <summary>Logs in, opens log → table and returns the view.</summary>
        static UCLogTable OpenTable(Ui ui, bool digest = false)
        {
            ui.LogIn(digest);
            ui.Menu("log", "table");
            return ui.View<UCLogTable>();
        }

        /// <summary>Clicks READ and waits until the view shows the result (or the request gave up).</summary>
        static void Read(Ui ui, UCLogTable view)
        {
            Ui.Raise(view, "B_GetLog_Click");
            // "log entr" matches both "entry" and "entries" in the success text, and "failed" ends
            // the wait once the request gives up.
            Assert.True(Ui.Until(() => ui.Main.Job.Contains("log entr") || ui.Main.Job.Contains("failed")), ui.Main.Job);
        }

        [Fact]
        public void LogTableReads50ThenAllInChunksAndFiltersAndMarksTheGrid()
        {
            using (Ui ui = new Ui())
            {
                UCLogTable view = OpenTable(ui);
                DataGridView dgv = ui.Find<DataGridView>("DGV", view);
                // Requests made before this point are left out of Sent.
                int mark = Ui.Requests.Count;
                Read(ui, view);
                // The default count of 50 sends one GETLOGCUSTOM; all 50 rows are stored and all
                // of them are marked as coming from the last read.
                Assert.Equal(new[] { "GET /GETLOGCUSTOM/consumer?count=50 -> 200 (50 elements)" }, Sent(mark));
                Assert.Equal(50, dgv.Rows.Count);
                Assert.Equal(50, DbCount(ui));
                Assert.Equal(50, Marked(dgv).Count);

                // "all", continuous: chunks of the count limit, each from one below the last id.
                ui.Find<ComboBox>("CB_Entrys", view).SelectedItem = "all";
                // Choosing "all" ticks CHB_NoCount, which makes the read continuous.
                Assert.True(ui.Find<CheckBox>("CHB_NoCount", view).Checked);
                mark = Ui.Requests.Count;
                Read(ui, view);
                // With ids 1 to 300 the first request gets 201..300; each GETLOGBYID asks from one
                // below the lowest id received: 200, then 100, then 0, which returns nothing and
                // ends the chain.
                Assert.Equal(new[]
                {
                    "GET /GETLOGCUSTOM/consumer?count=100 -> 200 (100 elements)",
                    "GET /GETLOGBYID/consumer?value=200&count=100 -> 200 (100 elements)",
                    "GET /GETLOGBYID/consumer?value=100&count=100 -> 200 (100 elements)",
                    "GET /GETLOGBYID/consumer?value=0&count=100 -> 200 (0 elements)",
                }, Sent(mark));
                Assert.Equal(300, dgv.Rows.Count);
                Assert.Equal(300, DbCount(ui));
                Assert.Equal(300, Marked(dgv).Count);

                // Only the entries of the last read are marked.
                ui.Find<ComboBox>("CB_Entrys", view).SelectedItem = "50";
                Read(ui, view);
                Assert.Equal(300, dgv.Rows.Count);
                // The grid keeps all 300 stored rows, but only the newest 50 ids, 251..300, which
                // the last read brought, are marked.
                Assert.Equal(Enumerable.Range(251, 50).Select(i => (long)i), Marked(dgv));

                // Choosing a level filters the grid at once, with no read.
                ui.Find<ComboBox>("CB_Level", view).SelectedItem = "error";
                Assert.Equal(Data.Count(r => r.Level == "error"), dgv.Rows.Count);
                Assert.All(Column(dgv, colLog.level), l => Assert.Equal("error", l));
                ui.Find<ComboBox>("CB_Level", view).SelectedItem = "all";

                TextBox search = ui.Find<TextBox>("TB_Search", view);
                ui.Find<ComboBox>("CB_Column", view).SelectedItem = "eventid";
                search.Text = "Meter.Push";
                // The search is applied on Enter in the search box.
                Key(view, "TB_Search_KeyDown", Keys.Enter);
                Assert.Equal(Data.Count(r => r.EventId == "Meter.Push"), dgv.Rows.Count);
                // CHB_Not turns the search around, so the grid keeps the rows whose event id does
                // not match.
                ui.Find<CheckBox>("CHB_Not", view).Checked = true;
                Key(view, "TB_Search_KeyDown", Keys.Enter);
                Assert.Equal(Data.Count(r => r.EventId != "Meter.Push"), dgv.Rows.Count);
                Assert.DoesNotContain("Meter.Push", Column(dgv, colLog.eventid));
                // The search column is emptied, so the time span count below depends on the
                // pickers alone.
                ui.Find<ComboBox>("CB_Column", view).SelectedItem = "";

                // A time span preset filters the grid by the pickers it sets.
                ui.Find<ComboBox>("CB_Timespan", view).SelectedItem = "Last 7 Days";
                // "Last 7 Days" runs from midnight six days ago to 23:59 today, seven calendar
                // days including today.
                DateTime from = DateTime.Today.AddDays(-6), to = DateTime.Today.AddDays(1).AddMinutes(-1);
                Assert.Equal(Data.Count(r => r.Time >= from && r.Time <= to), dgv.Rows.Count);
                // A count strictly between 0 and 300 shows that the data lies on both sides of the
                // range, so the filter really removed rows.
                Assert.True(dgv.Rows.Count > 0 && dgv.Rows.Count < 300);
            }
        }

        [Fact]
        public void AllInChunksWithFromAndToReadsUpToToAndStopsAtFrom()
        {
            using (Ui ui = new Ui())
            {
                UCLogTable view = OpenTable(ui);
                DataGridView dgv = ui.Find<DataGridView>("DGV", view);
                DateTime now = DateTime.Now;
                // Both bounds sit at the current hour, 15 and 2 days back.
                DateTime from = now.Date.AddDays(-15).AddHours(now.Hour), to = now.Date.AddDays(-2).AddHours(now.Hour);
                ui.Find<ComboBox>("CB_Entrys", view).SelectedItem = "all";
                ui.Find<CheckBox>("CHB_From", view).Checked = true;
                ui.Find<CheckBox>("CHB_To", view).Checked = true;
                ui.Find<DateTimePicker>("DTP_From", view).Value = from;
                ui.Find<DateTimePicker>("DTP_To", view).Value = to;
                // The offset boxes get the machine's offset, which the test data carries, so the
                // times sent mean the same instants as the pickers.
                ui.Find<TextBox>("TB_FromOff", view).Text = MachineOffset();
                ui.Find<TextBox>("TB_ToOff", view).Text = MachineOffset();
                int inRange = Data.Count(r => r.Time >= from && r.Time <= to);
                // Between 101 and 199 records in range means one chunk of 100 cannot reach back to
                // from, while a second one must cross it.
                Assert.InRange(inRange, 101, 199);

                int mark = Ui.Requests.Count;
                Read(ui, view);
                // Continuous "all" sends no from; the second chunk crosses it and ends the chain.
                List<string> sent = Sent(mark);
                // Exactly two requests: GETLOGCUSTOM bounded by to, then one GETLOGBYID whose
                // chunk passes from and ends the chain.
                Assert.Equal(2, sent.Count);
                // to goes out in invariant ISO form followed by the offset typed into the box.
                Assert.Equal("GET /GETLOGCUSTOM/consumer?to=" + to.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture) + MachineOffset() + "&count=100 -> 200 (100 elements)", sent[0]);
                // The first chunk ends at the newest id not after to; the next request starts at
                // that id minus 100, one below the chunk's lowest id, so a newest id of 280 gives
                // 180.
                long lastOfFirst = Data.Where(r => r.Time <= to).Max(r => r.Idx) - 100;
                Assert.Equal("GET /GETLOGBYID/consumer?value=" + lastOfFirst + "&count=100 -> 200 (100 elements)", sent[1]);
                // Both chunks are stored whole, 200 rows, yet none of them later than to;
                // timestamp is compared as a FILETIME value.
                Assert.Equal(200, DbCount(ui));
                Assert.Equal(0, DbCount(ui, "CAST(timestamp AS INTEGER) > " + to.ToFileTime()));
                // The grid shows only the stored rows that fall between from and to.
                Assert.Equal(inRange, dgv.Rows.Count);
            }
        }

        [Fact]
        public void DigestLoginReadsTheLogThroughThe401Challenge()
        {
            using (Ui ui = new Ui())
            {
                // The digest login still learns the device id of the gateway.
                UCLogTable view = OpenTable(ui, true);
                Assert.Equal(Ui.Env.DeviceId, ui.Main.tlsMgr.DeviceId);
                int mark = Ui.Requests.Count;
                Read(ui, view);
                // The first request is answered with a 401 challenge and repeated once, and the
                // repeat gets the data.
                Assert.Equal(new[]
                {
                    "GET /GETLOGCUSTOM/consumer?count=50 -> 401",
                    "GET /GETLOGCUSTOM/consumer?count=50 -> 200 (50 elements)",
                }, Sent(mark));
                Assert.Equal(50, ui.Find<DataGridView>("DGV", view).Rows.Count);
            }
        }

        static IEnumerable<UCGraph> Graphs(Ui ui)
        {
            UCLogGraph view = ui.View<UCLogGraph>();
            // Each of the panels P_1 to P_4 holds its UCGraph as its first control.
            return new[] { "P_1", "P_2", "P_3", "P_4" }.Select(p => (UCGraph)ui.Find<Panel>(p, view).Controls[0]);
        }

        static Chart ChartOf(UCGraph graph)
        {
            return (Chart)graph.Controls.Find("chart", true).First();
        }

        /// <summary>Series name → number of points.</summary>
        static Dictionary<string, int> Points(UCGraph graph)
        {
            return ChartOf(graph).Series.Cast<Series>().ToDictionary(s => s.Name, s => s.Points.Count);
        }

        [Fact]
        public void LogGraphChartsTheStoredRecordsAndKeepsItsSettingsPerGraph()
        {
            string store;
            List<Rec> alive = Data.Where(r => r.EventId == "System.Alive").ToList();
            int errors = Data.Count(r => r.Level == "error");
            using (Ui ui = new Ui())
            {
                store = ui.Store;
                UCLogTable table = OpenTable(ui);
                ui.Find<ComboBox>("CB_Entrys", table).SelectedItem = "all";
                Read(ui, table);
                ui.Menu("log", "graph");
                // Filtering loads all 300 stored records into the graph view's grid; the charts
                // are drawn from them.
                Ui.Raise(ui.View<UCLogGraph>(), "B_Filter_Click");
                Assert.Equal(300, ui.Find<DataGridView>("DGV", ui.View<UCLogGraph>()).Rows.Count);

                UCGraph[] g = Graphs(ui).ToArray();
                // The four graphs start with these presets, in panel order.
                Assert.Equal(new[] { "ssin", "rssi", "error", "push" }, g.Select(x => ui.Find<ComboBox>("CB_Predefined", x).Text));
                Assert.All(g, x => Assert.True(ChartOf(x).Visible));

                // The ssin preset draws a points series and a line series, each with one point per
                // System.Alive record.
                Assert.Equal(new Dictionary<string, int> { { "SSiN points", alive.Count }, { "SSiN line", alive.Count } }, Points(g[0]));
                Dictionary<string, int> rssi = new Dictionary<string, int>();
                // rssi series are grouped by the text from index 4 up to the first comma of the
                // message, so "xyz=AB,..." falls under "AB"; each group has a points and a line
                // series.
                foreach (var rat in alive.GroupBy(r => r.Message.Substring(4, r.Message.IndexOf(',') - 4)))
                {
                    rssi[rat.Key + " points"] = rat.Count();
                    rssi[rat.Key + " line"] = rat.Count();
                }
                Assert.Equal(rssi.OrderBy(p => p.Key), Points(g[1]).OrderBy(p => p.Key));
                // Each group adds two series, so more than two means at least two groups.
                Assert.True(rssi.Count > 2);
                Assert.Equal(errors, Points(g[2]).Values.Sum());
                Assert.Equal(Data.Count(r => r.EventId == "Meter.Push"), Points(g[3]).Values.Sum());
                Assert.True(errors > 0 && Points(g[3]).Values.Sum() > 0);
                // The rssi graph plots the rssi values of the keep-alive messages.
                Assert.Contains(ChartOf(g[1]).Series[0].Points, p => p.YValues[0] <= -50 && p.YValues[0] >= -95);

                // Each legend grid shows a row per series, sized to its rows and columns; unticking
                // a row's show box hides that row's series.
                foreach (UCGraph x in g)
                {
                    DataGridView legend = ui.Find<DataGridView>("DGV_Legend", x);
                    Assert.Equal(ChartOf(x).Series.Count, legend.Rows.Count);
                    // The legend must be wider than the sum of its column widths and at least as
                    // tall as the sum of its row heights, so everything shows without scrolling.
                    Assert.True(legend.Width > legend.Columns.Cast<DataGridViewColumn>().Sum(c => c.Width), legend.Size.ToString());
                    Assert.True(legend.Height >= legend.Rows.Cast<DataGridViewRow>().Sum(r => r.Height), legend.Size.ToString());
                }
                DataGridView rssiLegend = ui.Find<DataGridView>("DGV_Legend", g[1]);
                // OnCellContentClick is protected, so reflection raises a content click on column
                // 1 of row 0, the show box.
                typeof(DataGridView).GetMethod("OnCellContentClick", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(rssiLegend, new object[] { new DataGridViewCellEventArgs(1, 0) });
                // Only the series whose legend text equals row 0's name in column 2 is disabled;
                // all others stay enabled.
                Assert.All(ChartOf(g[1]).Series.Cast<Series>(), s => Assert.Equal(s.LegendText != (string)rssiLegend[2, 0].Value, s.Enabled));

                // The push graph is switched to the error preset; closing the program keeps it.
                ui.Find<ComboBox>("CB_Predefined", g[3]).SelectedItem = "error";
                // Switching the preset redraws at once, now counting the error records.
                Assert.Equal(errors, Points(g[3]).Values.Sum());
            }
            using (Ui ui = new Ui(store))
            {
                // The second start shares the store, so the graph settings and the stored records
                // from the first session are both still there.
                ui.LogIn();
                ui.Menu("log", "graph");
                UCGraph g3 = Graphs(ui).Last();
                // The whole error preset comes back: its Y column, Y keyword and series column as
                // well as its name.
                Assert.Equal("error", ui.Find<ComboBox>("CB_Predefined", g3).Text);
                Assert.Equal("level", ui.Find<ComboBox>("CB_YColumn", g3).Text);
                Assert.Equal("error", ui.Find<ComboBox>("CB_YKeyword", g3).Text);
                Assert.Equal("eventid", ui.Find<ComboBox>("CB_SeriesColumn", g3).Text);
                // Filtering charts the records stored in the first session, giving the same error
                // count.
                Ui.Raise(ui.View<UCLogGraph>(), "B_Filter_Click");
                Assert.Equal(errors, Points(g3).Values.Sum());
            }
        }

        [Fact]
        public void ACustomLogGraphTakesYFromTheYColumnAndAFailedUpdateDoesNotStopTheNext()
        {
            List<Rec> alive = Data.Where(r => r.EventId == "System.Alive").ToList();
            // The rssi value is the part after '=' in the second comma-separated field of a
            // keep-alive message, parsed in invariant culture.
            Func<Rec, double> rssi = r => double.Parse(r.Message.Split(',')[1].Split('=')[1], CultureInfo.InvariantCulture);
            using (Ui ui = new Ui())
            {
                UCLogTable table = OpenTable(ui);
                ui.Find<ComboBox>("CB_Entrys", table).SelectedItem = "all";
                Read(ui, table);
                ui.Menu("log", "graph");
                UCLogGraph view = ui.View<UCLogGraph>();
                Ui.Raise(view, "B_Filter_Click");

                // Y is the rssi entry of the message column, the series the keep-alive event id.
                UCGraph g = Graphs(ui).Last();
                // The custom preset leaves each box to the user: numeric Y from the rssi entry of
                // message, series from eventid System.Alive.
                ui.Find<ComboBox>("CB_Predefined", g).SelectedItem = "custom";
                ui.Find<ComboBox>("CB_YIntervalType", g).SelectedItem = "Number";
                ui.Find<ComboBox>("CB_YColumn", g).SelectedItem = "message";
                ui.Find<ComboBox>("CB_YKeyword", g).Text = "rssi";
                ui.Find<ComboBox>("CB_SeriesColumn", g).SelectedItem = "eventid";
                ui.Find<ComboBox>("CB_SeriesKeyword", g).Text = "System.Alive";
                // B_Redraw_Click is public and is called directly to redraw with the new settings.
                g.B_Redraw_Click(null, null);
                // The values are compared sorted, since the chart's point order need not follow
                // the data's order.
                Assert.Equal(alive.Select(rssi).OrderBy(v => v), ChartOf(g).Series.FindByName("System.Alive points").Points.Select(p => p.YValues[0]).OrderBy(v => v));

                // With every plotted rssi the same, auto zoom widens the range around it.
                double one = rssi(alive[0]);
                ui.Find<ComboBox>("CB_Column", view).SelectedItem = "message";
                // The trailing comma keeps the search exact, so a value of -7 does not also match
                // "rssi=-70,".
                ui.Find<TextBox>("TB_Search", view).Text = "rssi=" + one.ToString(CultureInfo.InvariantCulture) + ",";
                Key(view, "TB_Search_KeyDown", Keys.Enter);
                Assert.Equal(alive.Count(r => rssi(r) == one), ChartOf(g).Series.FindByName("System.Alive points").Points.Count);
                Axis y = ChartOf(g).ChartAreas[0].AxisY;
                // With all Y values equal, the minimum and maximum would coincide; the axis must
                // lie strictly around the value.
                Assert.True(y.Minimum < one && one < y.Maximum, y.Minimum + ".." + y.Maximum);

                // A stored column width that is no number fails one update with a message and
                // leaves the grid shown; the next update runs again.
                DataGridView dgv = ui.Find<DataGridView>("DGV", view);
                // The stored width for the signature column is set to text that is not a number.
                ui.Main.systemDB.SetSetting(colLog.signature, "wide");
                // The message box that reports the bad width is answered with OK in advance.
                Ui.AnswerMessageBox("OK");
                Ui.Raise(view, "B_Filter_Click");
                Assert.True(dgv.Visible);
                ui.Main.systemDB.SetSetting(colLog.signature, "120");
                Ui.Raise(view, "B_Filter_Click");
                // Once a number is stored again, the next update applies it as the column width.
                Assert.Equal(120, dgv.Columns["signature"].Width);
            }
        }

        [Fact]
        public void AutoContinueStoresARecordWithFewerFieldsWithoutThoseOfTheRecordBefore()
        {
            // The gateway's second newest record comes without its last field, the signature.
            long idx = Data.Max(r => r.Idx) - 1;
            // The data file is changed in a copy saved to a temp file, and a separate gateway
            // serves that copy, so the shared gateway keeps the full data.
            XmlDocument doc = new XmlDocument();
            doc.Load(Ui.Env.DataFile);
            XmlElement rec = (XmlElement)doc.SelectSingleNode("/gateway/audit-log[@domain='consumer']/audit-record[@idx='" + idx + "']");
            rec.RemoveChild(rec["signature"]);
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xml");
            doc.Save(file);
            GatewayServer gw = Ui.StartGateway(file);
            try
            {
                using (Ui ui = new Ui())
                {
                    // LogIn connects to the separate gateway instead of the shared one.
                    ui.LogIn(to: gw);
                    Assert.Equal(Ui.Env.DeviceId, ui.Main.tlsMgr.DeviceId);

                    ui.Menu("log", "graph");
                    // The timer's tick handler is raised directly to run one automatic read, which
                    // stores one chunk of 100 records.
                    Ui.Raise(ui.View<UCLogGraph>(), "OnTimerAutoGetTick");
                    Assert.True(Ui.Until(() => DbCount(ui) == 100));
                    // The record without a signature is stored with an empty one, while its
                    // neighbour idx + 1 keeps its own.
                    Assert.Equal("", ui.Main.dataDB.CustomSelect("SELECT signature FROM logconsumer WHERE id=" + idx)[0][0]);
                    Assert.NotEqual("", ui.Main.dataDB.CustomSelect("SELECT signature FROM logconsumer WHERE id=" + (idx + 1))[0][0]);
                }
            }
            finally
            {
                // The separate gateway is stopped even when an assertion fails.
                gw.Stop();
            }
        }

        [Fact]
        public void TheGridMenuSavesTheShownTableAsCsv()
        {
            using (Ui ui = new Ui())
            {
                UCLogTable view = OpenTable(ui);
                Read(ui, view);
                DataGridView dgv = ui.Find<DataGridView>("DGV", view);
                // The grid uses the main form's shared context menu.
                Assert.Same(ui.Main.CMSdgv, dgv.ContextMenuStrip);

                string file = Path.Combine(ui.Store, "table.csv");
                // Arranges for the "Save as CSV" dialog, which proposes "UCLogTable.csv", to
                // return the given path.
                Ui.SaveAs("Save as CSV", "UCLogTable.csv", file);
                ui.Main.CMSdgv.Items.OfType<ToolStripMenuItem>().Single().PerformClick();
                Assert.True(Ui.Until(() => File.Exists(file), 5));
                // The CSV is read back in code page 1252.
                string[] lines = File.ReadAllLines(file, System.Text.Encoding.GetEncoding(1252));
                // A header line plus one line for each of the 50 rows.
                Assert.Equal(51, lines.Length);
                // Fields are separated by semicolons, and each line starts with the row's first
                // cell.
                Assert.StartsWith(dgv[0, 0].Value + ";", lines[1]);
                Assert.Contains(";" + dgv[(int)colLog.message, 49].Value + ";", lines[50]);
            }
        }

        [Fact]
        public void EscapeAbortsAChainedRead()
        {
            using (Ui ui = new Ui())
            {
                UCLogTable view = OpenTable(ui);
                ui.Find<ComboBox>("CB_Entrys", view).SelectedItem = "all";
                int mark = Ui.Requests.Count;
                try
                {
                    // A 300 ms delay on each answer lets Escape fall between the first and the
                    // second chunk.
                    Ui.Gateway.Delay = 300;
                    Ui.Raise(view, "B_GetLog_Click");
                    Assert.True(Ui.Until(() => ui.Find<DataGridView>("DGV", view).Rows.Count == 100));
                    // Escape goes to the main form's private KeyDown handler.
                    Key(ui.Main, "FMain_KeyDown", Keys.Escape);
                    // The second request was already on its way when Escape was pressed.
                    Assert.True(Ui.Until(() => Sent(mark).Count == 2));
                    // The pump gives the second answer time to arrive, so the checks below see
                    // whether it was dropped.
                    Ui.Pump(1000);
                }
                finally
                {
                    // The gateway is shared between tests, so its delay is reset even on failure.
                    Ui.Gateway.Delay = 0;
                }
                // The chunk on its way when Escape was pressed is dropped and no further one is asked for.
                Assert.Equal(2, Sent(mark).Count);
                Assert.Equal(100, DbCount(ui));
                // The abort flag is reset once the abort has been handled, so a later read is not
                // stopped by it.
                Assert.False(ui.Main.bIsAborted);
            }
        }

        [Fact]
        public void AFailedReadIsRetriedThreeTimes()
        {
            using (Ui ui = new Ui())
            {
                UCLogTable view = OpenTable(ui);
                // The stand-in keeps no "import" log and answers 404.
                ui.Find<ComboBox>("CB_Domain", view).SelectedItem = "import";
                int mark = Ui.Requests.Count;
                Read(ui, view);
                Assert.Equal("GETLOGCUSTOM failed 4 times", ui.Main.Job);
                // One first try and three retries make four identical requests.
                Assert.Equal(Enumerable.Repeat("GET /GETLOGCUSTOM/import?count=50 -> 404", 4), Sent(mark));
            }
        }

        [Fact]
        public void AReadThatTimesOutStoresNothingAndTheNextReadWorks()
        {
            using (Ui ui = new Ui())
            {
                UCLogTable view = OpenTable(ui);
                DataGridView dgv = ui.Find<DataGridView>("DGV", view);
                // The 1000 ms timeout is shorter than the 2000 ms delay below, so the request
                // times out before its answer comes.
                ui.Main.tlsMgr.Timeout = 1000;
                int mark = Ui.Requests.Count;
                try
                {
                    Ui.Gateway.Delay = 2000;
                    Ui.Raise(view, "B_GetLog_Click");
                    Assert.True(Ui.Until(() => ui.Main.Job == "Timeout occured!", 5));
                    // The late answer is not taken for the ended request.
                    Assert.True(Ui.Until(() => Sent(mark).Count == 1, 5));
                    // The pump lets the late answer arrive, so the checks below see whether it was
                    // stored.
                    Ui.Pump(500);
                }
                finally
                {
                    Ui.Gateway.Delay = 0;
                }
                // Neither the database nor the grid took the late answer.
                Assert.Equal(0, DbCount(ui));
                Assert.Equal(0, dgv.Rows.Count);
                Read(ui, view);
                Assert.Equal(50, dgv.Rows.Count);
            }
        }

        [Fact]
        public void AStoredColumnWidthThatIsNoNumberIsReportedAndTheTableKeepsWorking()
        {
            using (Ui ui = new Ui())
            {
                // An empty stored width for the message column is not a number.
                ui.Main.systemDB.SetSetting(colLog.message, "");
                UCLogTable view = OpenTable(ui);
                DataGridView dgv = ui.Find<DataGridView>("DGV", view);
                bool reported = false;
                // The handler notes that the message box appeared and closes it with its first
                // button.
                Ui.WhenShown<Form>(f => { reported = true; f.Controls.OfType<Button>().First().PerformClick(); }, f => f.GetType().Name == "MessageBoxForm");
                Ui.Raise(view, "B_GetLog_Click");
                // The read must both report the bad width and store its 50 rows.
                Assert.True(Ui.Until(() => reported && DbCount(ui) == 50), ui.Main.Job);

                // The user's new width is stored, and the grid follows the filters again.
                dgv.Columns["message"].Width = 150;
                // Resizing the column writes its new width back as a setting.
                Assert.Equal("150", ui.Main.systemDB.GetSetting(colLog.message));
                ui.Find<ComboBox>("CB_Level", view).SelectedItem = "error";
                // Only the newest 50 records, ids above 250, are stored, so the error filter
                // counts just those.
                Assert.Equal(Data.Count(r => r.Level == "error" && r.Idx > 250), dgv.Rows.Count);
            }
        }
    }
}
