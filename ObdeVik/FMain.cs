using System.Net;
using System.Net.Sockets;
using Org.BouncyCastle.Asn1.X509;
using Org.BouncyCastle.Asn1.X9;
using Org.BouncyCastle.Crypto.Generators;
using Org.BouncyCastle.Crypto.Operators;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.Math;
using Org.BouncyCastle.OpenSsl;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.X509;

namespace ObdeVik
{
    /// <summary>
    /// The main window: menu, the current view docked in P_Body, and the status line. It owns the
    /// settings database, the data database of the connected gateway and the TLS manager.
    /// </summary>
    public partial class FMain : Form
    {
        /// <summary>
        /// Connects the TLS layer to the main window: shows its feedback in the status line and
        /// hands responses and timeouts to the current view.
        /// </summary>
        public class TlsMgr : Tls
        {
            private readonly FMain parent;

            public TlsMgr(FMain _parent) : base(_parent)
            {
                parent = _parent;
            }

            public void Connect(string certFile, string keyFile, string ip, string port, bool serverMode)
            {
                // A connect reports its own result, so an open connection is closed first.
                DoDisconnect();
                IsServerMode = serverMode;
                Address = ip + ":" + port;
                tlsServer.Cert = certFile;
                tlsServer.Key = keyFile;
                DoConnect();
                // The connect feedback reaches the status line by BeginInvoke; queued after it, the
                // device id is not overwritten.
                if (Connected)
                    parent.BeginInvoke(new MethodInvoker(() => parent.OnLoggedIn(tlsServer.DeviceId)));
                else
                {
                    // DoConnect started the timeout timer, which only a connection stops.
                    StopTLSTimer();
                    parent.LogAndStatus("Connection to " + Address + " failed!", MessageBoxIcon.Warning);
                }
            }

            public override void OnUpdateTimeout(bool _isTimerRunning, int _startValue)
            {
                parent.ShowTimeout(_isTimerRunning, _startValue);
            }

            public override void OnResponse()
            {
                // The envelope and namespace of the last answer are used for what is sent back.
                try
                {
                    System.Xml.XmlDocument doc = XmlIO.GetXmlDocumentFromString(InContent);
                    EnvelopeIn = doc.DocumentElement.Name;
                    Namespace = doc.DocumentElement.NamespaceURI;
                }
                catch { }
                parent.EndRequest();
            }

            public override void OnConnectionFeedback(string info)
            {
                parent.Job = info;
                if (IsTimeout)
                    parent.EndRequest();
            }
        }

        public SQLiteDatabase systemDB;
        public SQLiteDatabase dataDB;
        public TlsMgr tlsMgr;

        public bool bIsAborted;
        public bool bDoMark;
        public int iCountLimit;

        private UCLogIn ucLogIn;
        private UCLogTable ucLogTable;
        private UCLogGraph ucLogGraph;
        private UCMeterTable ucMeterTable;
        private UCMeterGraph ucMeterGraph;
        private UCMeterStatus ucMeterStatus;
        private UCNetwork ucNetwork;

        private int timeoutSeconds;

        public FMain()
        {
            InitializeComponent();

            systemDB = new SQLiteDatabase();
            dataDB = new SQLiteDatabase();
            if (!systemDB.InitDatabase("settings.db"))
            {
                Load += (s, e) => Close();
                return;
            }

            CreateStoreFiles();

            tlsMgr = new TlsMgr(this);
            ApplyOptions((int)systemDB.GetLongSetting(colOptions.tlstimeout) * 1000, (int)systemDB.GetLongSetting(colOptions.countlimit), systemDB.GetBoolSetting(colOptions.markentry));

            ShowView(ucLogIn = new UCLogIn(this));
        }

        public string Job
        {
            get { return SL_Job.Text; }
            set { SL_Job.Text = value; }
        }

        /// <summary>
        /// The consumer build offers the consumer log; a service tool offers the system and
        /// calibration logs.
        /// </summary>
        public bool IsServiceTool
        {
            get { return false; }
        }

        public bool IsHGP30
        {
            get { return tlsMgr.Namespace != null && tlsMgr.Namespace.EndsWith("hgp-3-0"); }
        }

        /// <summary>
        /// The meaning of a field of a meter (lmn-sensor) as the meter view uses it; other fields
        /// give their name.
        /// </summary>
        public string GetTooltipInfo(string key)
        {
            switch (key)
            {
                case "lmn-id": return "id of the meter; its current values are read with it";
                case "configured": return "true: the meter is configured";
                case "connected": return "true: the meter is connected";
                default: return key;
            }
        }

        public void LogAndStatus(string text, MessageBoxIcon icon)
        {
            Job = text;
            tlsMgr.Log(text, icon);
        }

        /// <summary>
        /// Each text box names its kind in AccessibleDescription; the button is enabled when all
        /// of them hold a correct value.
        /// </summary>
        public void EnableButton(Button button, List<TextBox> textBoxes)
        {
            button.Enabled = textBoxes.All(tb => IsCorrect(tb.AccessibleDescription ?? "", tb.Text, ""));
        }

        /// <summary>
        /// Checks a value of the given kind; a kind that is not known here is checked against
        /// pattern when one is given.
        /// </summary>
        public bool IsCorrect(string kind, string value, string pattern)
        {
            IPAddress ip;
            value = value ?? "";
            switch (kind)
            {
                case "ip":
                    return System.Text.RegularExpressions.Regex.Match(value, Validator.IPV4).Value == value && value != "";
                case "ip6":
                    return IPAddress.TryParse(value, out ip) && ip.AddressFamily == AddressFamily.InterNetworkV6;
                case "ushort":
                    return value.IsValidUshort();
                case "text":
                case "apn":
                    return value.Trim() != "" && value.Length <= 255;
                case "text0":
                case "user":
                case "password":
                    return value.Length <= 255;
                case "providerid":
                    return System.Text.RegularExpressions.Regex.IsMatch(value, "^[0-9]{5,6}$");
                default:
                    return pattern == "" || System.Text.RegularExpressions.Regex.IsMatch(value, pattern);
            }
        }

        /// <summary>
        /// Sets the pickers to the preset chosen in the combo box (all, Today, Yesterday, Last 3/5/7
        /// Days, This/Last Week, This/Last Month); "all" unchecks and disables both bounds.
        /// </summary>
        public void SelectDateTimePredefined(ComboBox cb, DateTimePicker from, DateTimePicker to, CheckBox chbFrom, CheckBox chbTo)
        {
            DateTime today = DateTime.Today;
            DateTime start = today;
            DateTime end = today.AddDays(1);
            int weekday = ((int)today.DayOfWeek + 6) % 7;
            switch (cb.Text)
            {
                case "Yesterday": start = today.AddDays(-1); end = today; break;
                case "Last 3 Days": start = today.AddDays(-2); break;
                case "Last 5 Days": start = today.AddDays(-4); break;
                case "Last 7 Days": start = today.AddDays(-6); break;
                case "This Week": start = today.AddDays(-weekday); break;
                case "Last Week": start = today.AddDays(-weekday - 7); end = today.AddDays(-weekday); break;
                case "This Month": start = today.AddDays(1 - today.Day); break;
                case "Last Month": end = today.AddDays(1 - today.Day); start = end.AddMonths(-1); break;
                case "Today": break;
                default:
                    chbFrom.Checked = chbTo.Checked = from.Enabled = to.Enabled = false;
                    return;
            }
            from.Value = start;
            to.Value = end.AddMinutes(-1);
            chbFrom.Checked = chbTo.Checked = from.Enabled = to.Enabled = true;
        }

        private void ApplyOptions(int timeout, int countLimit, bool markEntries)
        {
            tlsMgr.Timeout = timeout;
            iCountLimit = countLimit;
            bDoMark = markEntries;
        }

        private void OnLoggedIn(string deviceId)
        {
            dataDB.InitDatabase(deviceId + ".db");
            Job = "connected to " + deviceId + " | Database:" + dataDB.DatabasePath;
        }

        private void ShowTimeout(bool running, int startValue)
        {
            if (startValue > 0)
                timeoutSeconds = startValue;
            else if (running && timeoutSeconds > 0)
                timeoutSeconds--;
            SL_Timeout.Text = running ? timeoutSeconds + " s" : "";
        }

        /// <summary>
        /// The views end their request in their TabIndexChanged handler, so changing the tab index
        /// of the current view hands it the response or the timeout.
        /// </summary>
        private void EndRequest()
        {
            if (P_Body.Controls.Count > 0)
            {
                Control view = P_Body.Controls[0];
                view.TabIndex = view.TabIndex == 0 ? 1 : 0;
            }
        }

        private void ShowView(Control view)
        {
            Control[] old = P_Body.Controls.Cast<Control>().ToArray();
            view.Dock = DockStyle.Fill;
            P_Body.Controls.Add(view);
            view.BringToFront();
            view.Focus();
            foreach (Control c in old)
                if (c != view)
                    P_Body.Controls.Remove(c);
        }

        /// <summary>
        /// The digest login hands the TLS client this self-signed certificate, and the meter graphs
        /// read the OBIS map: both are created in the store folder when they are missing.
        /// </summary>
        private void CreateStoreFiles()
        {
            if (!FileIO.Exists(FileIO.FILEPATH_DEFAULT_STOREOBIS) && FileIO.Exists(Path.Combine(FileIO.PATH_APP, "obdevik_obismap.xml")))
                File.Copy(Path.Combine(FileIO.PATH_APP, "obdevik_obismap.xml"), FileIO.FILEPATH_DEFAULT_STOREOBIS);

            if (FileIO.Exists(FileIO.FILEPATH_DEFAULT_STORECERT) && FileIO.Exists(FileIO.FILEPATH_DEFAULT_STOREKEY))
                return;

            SecureRandom random = new SecureRandom();
            ECKeyPairGenerator keyGenerator = new ECKeyPairGenerator();
            keyGenerator.Init(new ECKeyGenerationParameters(X9ObjectIdentifiers.Prime256v1, random));
            var keys = keyGenerator.GenerateKeyPair();
            X509Name name = new X509Name("CN=" + FileIO.APP_NAME);
            X509V3CertificateGenerator generator = new X509V3CertificateGenerator();
            generator.SetSerialNumber(BigInteger.ValueOf(DateTime.Now.Ticks));
            generator.SetIssuerDN(name);
            generator.SetSubjectDN(name);
            generator.SetNotBefore(DateTime.UtcNow.AddDays(-1));
            generator.SetNotAfter(DateTime.UtcNow.AddYears(10));
            generator.SetPublicKey(keys.Public);
            X509Certificate cert = generator.Generate(new Asn1SignatureFactory("SHA256WITHECDSA", keys.Private, random));

            WritePem(FileIO.FILEPATH_DEFAULT_STORECERT, cert);
            WritePem(FileIO.FILEPATH_DEFAULT_STOREKEY, keys.Private);
        }

        private static void WritePem(string path, object obj)
        {
            using (StreamWriter sw = new StreamWriter(path))
                new PemWriter(sw).WriteObject(obj);
        }

        private void FMain_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape stops a chained read after the response that is on its way.
            if (e.KeyCode == Keys.Escape)
                bIsAborted = true;
        }

        private void FMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (ucLogIn != null)
                ucLogIn.OnClose();
            if (ucLogGraph != null)
                ucLogGraph.OnClose();
            if (tlsMgr != null)
                tlsMgr.Deinit();
            systemDB.Deinit();
            dataDB.Deinit();
        }

        private void MenuLogIn_Click(object sender, EventArgs e)
        {
            ShowView(ucLogIn);
        }

        private void MenuLogTable_Click(object sender, EventArgs e)
        {
            ShowView(ucLogTable ?? (ucLogTable = new UCLogTable(this)));
        }

        private void MenuLogGraph_Click(object sender, EventArgs e)
        {
            ShowView(ucLogGraph ?? (ucLogGraph = new UCLogGraph(this)));
        }

        private void MenuMeterTable_Click(object sender, EventArgs e)
        {
            ShowView(ucMeterTable ?? (ucMeterTable = new UCMeterTable(this)));
        }

        private void MenuMeterGraph_Click(object sender, EventArgs e)
        {
            ShowView(ucMeterGraph ?? (ucMeterGraph = new UCMeterGraph(this)));
        }

        private void MenuMeterStatus_Click(object sender, EventArgs e)
        {
            ShowView(ucMeterStatus ?? (ucMeterStatus = new UCMeterStatus(this)));
        }

        private void MenuNetwork_Click(object sender, EventArgs e)
        {
            ShowView(ucNetwork ?? (ucNetwork = new UCNetwork(this)));
        }

        private void MenuOptions_Click(object sender, EventArgs e)
        {
            using (FOptions fOptions = new FOptions(systemDB, dataDB.DatabasePath))
            {
                if (fOptions.ShowDialog(this) != DialogResult.OK)
                    return;
                ApplyOptions(fOptions.Timeout, fOptions.CountLimit, fOptions.MarkEntries);
                if (!string.IsNullOrEmpty(fOptions.DbPath) && fOptions.DbPath != dataDB.DatabasePath)
                    dataDB.InitFromExisting(fOptions.DbPath);
            }
        }

        private void MenuImport_Click(object sender, EventArgs e)
        {
            using (FImport fImport = new FImport(this))
            {
                if (fImport.ShowDialog(this) == DialogResult.OK && fImport.NavigateToLogTable)
                {
                    // The table shows the rows of the database just switched to.
                    MenuLogTable_Click(null, null);
                    ucLogTable.DoUpdate();
                }
            }
        }

        /// <summary>
        /// The context menu of every grid: saves the shown view's content, which each view gives
        /// as CSV text from ToString(). A view that gives "" has nothing to save.
        /// </summary>
        private void MenuSaveView_Click(object sender, EventArgs e)
        {
            if (P_Body.Controls.Count == 0)
                return;
            Control view = P_Body.Controls[0];
            string csv = view.ToString();
            if (csv != "")
                FileIO.SaveDialog(csv.AsBytes1252(), "", "csv", "Save as CSV", view.Name + ".csv");
        }

        private void MenuTrafficLog_Click(object sender, EventArgs e)
        {
            tlsMgr.ShowLog();
        }

        private void MenuExit_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
