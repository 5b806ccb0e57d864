using System.Reflection;
using Gateway;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ObdeVik.Tests
{
    /// <summary>
    /// Drives the program as a user would: a store folder of its own, the gateway stand-in on
    /// loopback, the main window shown, and the message loop pumped while waiting.
    /// </summary>
    static class Program
    {
        static void Main()
        {
        }
    }

    public sealed class Ui : IDisposable
    {
        static readonly string Root = Path.Combine(Path.GetTempPath(), "obdevik-tests-" + Guid.NewGuid().ToString("N"));
        static TestEnv env;
        static GatewayServer gateway;

        public static TestEnv Env { get { StartGateway(); return env; } }
        public static GatewayServer Gateway { get { StartGateway(); return gateway; } }
        /// <summary>The gateway's log lines, one per request: "... GET /COMMAND/id?query HTTP/1.1 -> code".</summary>
        public static readonly List<string> Requests = new List<string>();

        public FMain Main;

        static Ui()
        {
            // The program reads its store path from the entry assembly's attributes; under the
            // test host there is none until an exe has been executed in this domain.
            if (Assembly.GetEntryAssembly() == null)
                AppDomain.CurrentDomain.ExecuteAssembly(typeof(Ui).Assembly.Location);
        }


        /// <summary>Starts the program with a fresh store folder, or with the given one.</summary>
        public Ui(string store = null)
        {
            Store = store ?? Path.Combine(Root, Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(Store);
            FileIO.PATH_STORE = Store;
            Main = new FMain();
            Main.Show();
            Pump(200);
            Main.tlsMgr.SuppressAllErrorMessage = true;
        }

        public string Store { get; }

        static void StartGateway()
        {
            if (gateway != null)
                return;
            env = TestEnv.Create(Path.Combine(Root, "gateway"), 300);
            gateway = StartGateway(env.DataFile, line => { lock (Requests) Requests.Add(line); });
        }

        /// <summary>Starts a gateway stand-in on loopback that answers from the given data file.</summary>
        public static GatewayServer StartGateway(string dataFile, Action<string> log = null)
        {
            GatewayServer server = new GatewayServer(new GatewayOptions
            {
                DataFile = dataFile, CertFile = env.GatewayPem, KeyFile = env.GatewayKey, CaFile = env.CaPem,
                Listen = "127.0.0.1:0", DigestListen = "127.0.0.1:0", User = "consumer", Password = "secret", Log = log,
            });
            server.Start();
            return server;
        }

        public T Find<T>(string name, Control root = null) where T : Control
        {
            return (T)(root ?? Main).Controls.Find(name, true).First();
        }

        public T View<T>() where T : Control
        {
            return Main.P_Body.Controls.OfType<T>().First();
        }

        /// <summary>Clicks a menu item of the main window by its path of texts.</summary>
        public void Menu(params string[] path)
        {
            ToolStripItemCollection items = Main.MenuLeiste.Items;
            ToolStripMenuItem item = null;
            foreach (string text in path)
            {
                item = items.OfType<ToolStripMenuItem>().First(i => i.Text == text);
                items = item.DropDownItems;
            }
            item.PerformClick();
            Pump(100);
        }

        /// <summary>Calls a private handler of a control, as a click on it would.</summary>
        public static void Raise(object target, string handler)
        {
            target.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
                .Invoke(target, new object[] { null, EventArgs.Empty });
        }

        public static void Pump(int ms)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(5);
            }
        }

        public static bool Until(Func<bool> done, int seconds = 20)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                if (done())
                    return true;
                System.Threading.Thread.Sleep(5);
            }
            return done();
        }

        /// <summary>
        /// Logs in as a user would on the login view: certificate (PEM) or digest, to the shared
        /// gateway stand-in or to the given one.
        /// </summary>
        public void LogIn(bool digest = false, GatewayServer to = null)
        {
            to = to ?? Gateway;
            UCLogIn login = View<UCLogIn>();
            Find<RadioButton>(digest ? "RTB_DIGEST" : "RTB_CERT", login).Checked = true;
            Find<TextBox>("TB_SMGWIp", login).Text = "127.0.0.1";
            Find<TextBox>("TB_SMGWPort", login).Text = (digest ? to.DigestEndPoint : to.CertEndPoint).Port.ToString();
            if (digest)
            {
                Find<TextBox>("TB_User", login).Text = "consumer";
                Find<TextBox>("TB_UserPass", login).Text = "secret";
            }
            else
            {
                Find<TextBox>("TB_Cert", login).Text = Env.ClientPem;
                Find<TextBox>("TB_CertPass", login).Text = Env.ClientKey;
            }
            Raise(login, "B_Connect_Click");
            Until(() => Main.tlsMgr.DeviceId == Env.DeviceId);
        }

        /// <summary>
        /// Runs act on the first open form of type T once it shows, from a timer that keeps
        /// ticking inside a modal loop.
        /// </summary>
        public static void WhenShown<T>(Action<T> act, Func<T, bool> match = null) where T : Form
        {
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && (match == null || match(f)));
                if (form == null)
                    return;
                timer.Stop();
                timer.Dispose();
                act(form);
            };
            timer.Start();
        }

        /// <summary>
        /// Answers the next save dialog of that title: the offered file name is replaced by file,
        /// then Save. The dialog starts where the last one ended; without that, Mono's dialog falls
        /// back to its remembered folder or the Desktop, which a fresh machine may lack.
        /// </summary>
        public static void SaveAs(string title, string offeredName, string file)
        {
            FileIO.DIR_START = Path.GetDirectoryName(file);
            WhenShown<Form>(d =>
            {
                d.Controls.OfType<ComboBox>().First(c => c.Text == offeredName).Text = file;
                d.Controls.OfType<Button>().First(b => b.Text == "Save").PerformClick();
            }, d => d.Text == title);
        }

        /// <summary>Answers the next message box with the button of the given text.</summary>
        public static void AnswerMessageBox(string button)
        {
            WhenShown<Form>(f => f.Controls.OfType<Button>().First(b => b.Text.Replace("&", "") == button).PerformClick(),
                f => f.GetType().Name == "MessageBoxForm");
        }

        public void Dispose()
        {
            Main.Close();
            Main.Dispose();
            Pump(50);
        }
    }
}
