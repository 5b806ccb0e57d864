/*
 * Drives the login view the way a user would and checks the result through ui.Main.Job, the status
 * text, and tlsMgr.Connected. Connect fills the address, port, certificate and password boxes and
 * raises the private Connect click handler; since the connection completes asynchronously, the
 * tests then wait with Ui.Until or let messages run with Ui.Pump. The failure cases are a host
 * name in place of an IP, a wrong PFX password, a certificate the gateway refuses and a port with
 * no listener. Other tests check that the login type survives a restart through a shared store,
 * and that the HTTP tier rebuilds responses fed to it in pieces.
 */
using System.Reflection;
using System.Text;

namespace ObdeVik.Tests
{
    public class LogInTests
    {
        /// <summary>Fills the login view as a user would and clicks Connect.</summary>
        static void Connect(Ui ui, string kind, string ip, string cert, string pass, bool click = true)
        {
            // The port always comes from the running gateway's certificate endpoint, so only the
            // kind, address, certificate and password vary between calls.
            UCLogIn login = ui.View<UCLogIn>();
            ui.Find<RadioButton>(kind, login).Checked = true;
            ui.Find<TextBox>("TB_SMGWIp", login).Text = ip;
            ui.Find<TextBox>("TB_SMGWPort", login).Text = Ui.Gateway.CertEndPoint.Port.ToString();
            ui.Find<TextBox>("TB_Cert", login).Text = cert;
            ui.Find<TextBox>("TB_CertPass", login).Text = pass;
            if (click)
            {
                // A button still disabled here means the inputs were rejected; asserting first
                // keeps a click that does nothing from looking like a failed connection.
                Assert.True(ui.Find<Button>("B_Connect", login).Enabled);
                Ui.Raise(login, "B_Connect_Click");
            }
        }

        [Fact]
        public void PemLogInShowsTheDeviceId()
        {
            using (Ui ui = new Ui())
            {
                // For PEM the certificate box takes the client certificate file and the password
                // box takes its key file.
                Connect(ui, "RTB_CERT", "127.0.0.1", Ui.Env.ClientPem, Ui.Env.ClientKey);
                // Until polls until Job names the device id; if it never does, Job is passed as
                // the assertion message and shows what went wrong.
                Assert.True(Ui.Until(() => ui.Main.Job.Contains("connected to " + Ui.Env.DeviceId)), ui.Main.Job);
                Assert.True(ui.Main.tlsMgr.Connected);
            }
        }

        [Fact]
        public void PfxLogInShowsTheDeviceId()
        {
            using (Ui ui = new Ui())
            {
                Connect(ui, "RTB_PFX", "127.0.0.1", Ui.Env.ClientPfx, Ui.Env.PfxPassword);
                // Choosing the PFX radio button stores usepemlogin as false in the system
                // database.
                Assert.False(ui.Main.systemDB.GetBoolSetting(colOptions.usepemlogin));
                Assert.True(Ui.Until(() => ui.Main.Job.Contains("connected to " + Ui.Env.DeviceId)), ui.Main.Job);
                Assert.True(ui.Main.tlsMgr.Connected);
            }
        }

        [Fact]
        public void FailedLogInsSayWhy()
        {
            using (Ui ui = new Ui())
            {
                UCLogIn login = ui.View<UCLogIn>();
                // A host name leaves Connect disabled; Enter in the key/password field still tries.
                Connect(ui, "RTB_CERT", "localhost", Ui.Env.ClientPem, Ui.Env.ClientKey, false);
                Assert.False(ui.Find<Button>("B_Connect", login).Enabled);
                // TB_Pass_KeyDown is private, so reflection calls it with a null sender and an
                // Enter key, just as a key press in that box would.
                login.GetType().GetMethod("TB_Pass_KeyDown", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(login, new object[] { null, new KeyEventArgs(Keys.Enter) });
                Assert.Equal("IpAddress could not be parsed!", ui.Main.Job);

                string box = null;
                // The handler for the next MessageBoxForm reads its private msgbox_text field to
                // capture the message, then clicks its first button so the dialog closes and the
                // login code can go on.
                Ui.WhenShown<Form>(f =>
                {
                    box = (string)f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f);
                    f.Controls.OfType<Button>().First().PerformClick();
                }, f => f.GetType().Name == "MessageBoxForm");
                Connect(ui, "RTB_PFX", "127.0.0.1", Ui.Env.ClientPfx, "wrong");
                // A wrong PFX password is reported in that message box, and no connection remains.
                Assert.Equal("Wrong password or corrupted certificate file!", box);
                Assert.False(ui.Main.tlsMgr.Connected);

                // The gateway refuses the handshake; the message stays, no timeout follows it.
                ui.Main.tlsMgr.Timeout = 1000;
                // With Timeout lowered to 1000 ms, a timeout message, had one followed the
                // refusal, would appear within the 1500 ms pump below and overwrite the failure
                // text checked after it.
                Connect(ui, "RTB_CERT", "127.0.0.1", Ui.Env.OtherClientPem, Ui.Env.OtherClientKey);
                Ui.Pump(1500);
                Assert.Equal("Connection to 127.0.0.1:" + Ui.Gateway.CertEndPoint.Port + " failed!", ui.Main.Job);
                Assert.False(ui.Main.tlsMgr.Connected);
            }
        }

        [Fact]
        public void AConnectWhileConnectedReportsItsOwnResult()
        {
            using (Ui ui = new Ui())
            {
                ui.LogIn();
                Assert.True(ui.Main.tlsMgr.Connected);
                // A port where nothing listens.
                System.Net.Sockets.TcpListener free = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
                // Binding to port 0 lets the system pick a free port; stopping the listener
                // straight away leaves a port where a connect attempt is refused.
                free.Start();
                int port = ((System.Net.IPEndPoint)free.LocalEndpoint).Port;
                free.Stop();

                UCLogIn login = ui.View<UCLogIn>();
                ui.Find<TextBox>("TB_SMGWPort", login).Text = port.ToString();
                Ui.Raise(login, "B_Connect_Click");
                Ui.Pump(500);
                // Connecting to the dead port while already connected reports that port's failure
                // and leaves no connection.
                Assert.Equal("Connection to 127.0.0.1:" + port + " failed!", ui.Main.Job);
                Assert.False(ui.Main.tlsMgr.Connected);

                // Connecting again works, also while connected.
                for (int i = 0; i < 2; i++)
                {
                    // Each round puts the gateway's port back; the first round connects from the
                    // failed state, the second while still connected.
                    ui.Find<TextBox>("TB_SMGWPort", login).Text = Ui.Gateway.CertEndPoint.Port.ToString();
                    Ui.Raise(login, "B_Connect_Click");
                    Assert.True(Ui.Until(() => ui.Main.Job.StartsWith("connected to " + Ui.Env.DeviceId)), ui.Main.Job);
                    // The extra pump lets any late events of the replaced connection run, so
                    // Connected is checked only after they had the chance to reset it.
                    Ui.Pump(500);
                    Assert.True(ui.Main.tlsMgr.Connected, ui.Main.Job);
                }
            }
        }

        [Fact]
        public void ChunkedAndPlainResponsesArriveInPieces()
        {
            using (Ui ui = new Ui())
            {
                // The response is fed straight into the HTTP tier, without a network read, and the
                // result is read back from InCode and InContent.
                FMain.TlsMgr tls = ui.Main.tlsMgr;
                // Content that looks like chunk framing, and a code-page 1252 character.
                string xml = "<?xml version=\"1.0\" encoding=\"utf-8\"?>\r\n<hgp xmlns=\"urn:schema-smgw:hgp-3-0\"><x>Zähler\r\n\r\n0\r\n\r\n</x></hgp>";
                string head = "HTTP/1.1 200 OK\r\nContent-Type: application/hgp;encap=xml\r\n";
                // The chunked body is split at 16 bytes: the first size line "10" is hex for 16,
                // the second is the remaining length in hex, and a zero-size chunk ends the body.
                string chunked = head + "Transfer-Encoding: chunked\r\n\r\n10\r\n" + xml.Substring(0, 16) + "\r\n"
                    + (xml.Length - 16).ToString("x") + "\r\n" + xml.Substring(16) + "\r\n0\r\n\r\n";
                // Content-Length uses xml.Length, a count of characters, which equals the byte
                // count only because code page 1252 writes each character, 'ä' included, as one
                // byte.
                string plain = head + "Content-Length: " + xml.Length + "\r\n\r\n" + xml;
                // Each message goes in as 1-byte pieces, 7-byte pieces and one whole piece, so the
                // status line, headers, chunk sizes and CRLFs get split in many places.
                foreach (string message in new[] { chunked, plain })
                    foreach (int size in new[] { 1, 7, message.Length })
                    {
                        // Clearing both results first means the wait below can only be ended by
                        // this message.
                        tls.InCode = null;
                        tls.InContent = null;
                        // As in a chained read: the handler of the last answer sent this request,
                        // and Tls cleared the receive buffer after this answer had reached it.
                        tls.tlsServer.RCVBuffer = new byte[0];
                        // The bytes are produced with code page 1252, matching the encoding count
                        // used for Content-Length above.
                        byte[] bytes = Encoding.GetEncoding(1252).GetBytes(message);
                        for (int i = 0; i < bytes.Length; i += size)
                            tls.tlsServer.httpTier.RawInBytes(bytes.Skip(i).Take(size).ToArray(), tls.tlsServer.Encoding);
                        Assert.True(Ui.Until(() => tls.InCode != null, 5), "size " + size + ": " + message);
                        Assert.Equal("200", tls.InCode);
                        Assert.Equal(xml, tls.InContent);
                        // The XML contains lines that look like chunk framing, so a body cut in
                        // the wrong place would show up as a validation error in the log.
                        Assert.DoesNotContain("client Error validate", tls.GetLog());
                    }
            }
        }

        [Fact]
        public void TheLogInTypeComesBackAfterARestart()
        {
            string store;
            using (Ui ui = new Ui())
            {
                // Store is the folder this Ui keeps its settings in; passing it to the next Ui
                // starts the program again over the same settings.
                store = ui.Store;
                UCLogIn login = ui.View<UCLogIn>();
                ui.Find<RadioButton>("RTB_PFX", login).Checked = true;
                ui.Find<TextBox>("TB_Cert", login).Text = Ui.Env.ClientPfx;
            }
            using (Ui ui = new Ui(store))
            {
                UCLogIn login = ui.View<UCLogIn>();
                Assert.True(ui.Find<RadioButton>("RTB_PFX", login).Checked);
                Assert.Equal(Ui.Env.ClientPfx, ui.Find<TextBox>("TB_Cert", login).Text);
                Assert.False(ui.Main.systemDB.GetBoolSetting(colOptions.usepemlogin));
                // Switching back to PEM must be saved as well, which the third start checks.
                ui.Find<RadioButton>("RTB_CERT", login).Checked = true;
            }
            using (Ui ui = new Ui(store))
                Assert.True(ui.Find<RadioButton>("RTB_CERT", ui.View<UCLogIn>()).Checked);
        }

        [Fact]
        public void TheHttpTierWorksWithoutSubscribersAndKeepsSplitCharacters()
        {
            using (Ui ui = new Ui())
            {
                // Nobody subscribed: a first line too short for a status line passes without an
                // exception.
                HttpTier tier = new HttpTier(ui.Main);
                // With no subscriber for the error, a first line too short to be a status line
                // must simply pass.
                tier.RawInBytes(Encoding.ASCII.GetBytes("OK\r\n"), Encoding.ASCII);

                // The error reaches its handler on the UI thread, though the chunk came on another.
                int thread = 0;
                // The handler records the id of the thread it runs on; 0 means it has not run yet.
                tier.OnHttpError += e => thread = System.Threading.Thread.CurrentThread.ManagedThreadId;
                // The chunk is delivered on its own thread, which is joined before the checks, so
                // the id recorded must be the test thread's if the tier hands its events over to
                // that thread.
                System.Threading.Thread reader = new System.Threading.Thread(() => tier.RawInBytes(Encoding.ASCII.GetBytes("OK\r\n"), Encoding.ASCII));
                reader.Start();
                reader.Join();
                Assert.True(Ui.Until(() => thread != 0, 5));
                Assert.Equal(System.Threading.Thread.CurrentThread.ManagedThreadId, thread);

                // A UTF-8 character split over two chunks arrives whole.
                HttpResponse response = null;
                tier.OnHttpResponse += r => response = r;
                byte[] bytes = Encoding.UTF8.GetBytes("HTTP/1.1 200 OK\r\nContent-Disposition: attachment; filename=\"Zähler.xml\"\r\nContent-Length: 0\r\n\r\n");
                // Feeding one byte per call splits the two-byte UTF-8 'ä' across calls, yet the
                // header must still decode to "Zähler".
                foreach (byte b in bytes)
                    tier.RawInBytes(new[] { b }, Encoding.UTF8);
                Assert.True(Ui.Until(() => response != null, 5));
                Assert.Equal("attachment; filename=\"Zähler.xml\"", response.headers["Content-Disposition"]);
            }
        }
    }
}
