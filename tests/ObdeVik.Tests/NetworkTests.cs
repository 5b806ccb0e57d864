/*
 * Drives the network profile view. It reads a profile when one is chosen, edits it, confirms the
 * SET through a message box, and reads it back, while the gateway's stored profile is checked
 * through Ui.Gateway.Data. OpenProfile treats an enabled set button as the sign that the chosen
 * profile has been read. Before the next choice, the test reads the private running flag of the
 * view's request manager to wait until a request has finished.
 */
using System.Reflection;

namespace ObdeVik.Tests
{
    public class NetworkTests
    {
        static UCNetwork OpenProfile(Ui ui, string profile)
        {
            ui.Menu("network");
            UCNetwork view = ui.View<UCNetwork>();
            ui.Find<ComboBox>("CB_Profile", view).SelectedItem = profile;
            Assert.True(Ui.Until(() => ui.Find<Button>("B_SetProfile", view).Enabled), ui.Main.Job);
            return view;
        }

        [Fact]
        public void AProfileIsReadChangedSetAndReadBack()
        {
            using (Ui ui = new Ui())
            {
                ui.LogIn();
                UCNetwork view = OpenProfile(ui, "HAN-CLS");
                TextBox ip4 = ui.Find<TextBox>("TB_IP4", view);
                // The address and mode are the gateway's stored values for HAN-CLS.
                Assert.Equal("192.168.10.10", ip4.Text);
                Assert.Equal("FIXEDIP", ui.Find<ComboBox>("CB_Mode", view).Text);

                ip4.Text = "192.168.10.20";
                // The answer is armed before the click, because the confirmation box blocks the
                // handler until it is closed.
                Ui.AnswerMessageBox("Yes");
                Ui.Raise(view, "B_SetProfile_Click");
                // The gateway keeps the profile under its lower-case id.
                Assert.True(Ui.Until(() => Ui.Gateway.Data.NetworkProfile("han-cls").Contains("<ip4>192.168.10.20</ip4>")));
                // The SET body carries the hgp namespace and revision 3 for the profile.
                Assert.Contains("<hgp xmlns=\"urn:schema-smgw:hgp-3-0\"><network-profile rev=\"3\" id=\"han-cls\">", ui.Main.tlsMgr.GetLog());
                // As a user would, another profile is chosen once the SET's answer is handled.
                object reqMgr = view.GetType().GetField("reqMgr", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(view);
                FieldInfo running = typeof(Request).GetField("running", BindingFlags.Instance | BindingFlags.NonPublic);
                Assert.True(Ui.Until(() => !(bool)running.GetValue(reqMgr)));

                // Read back: another profile, then this one again.
                ComboBox profile = ui.Find<ComboBox>("CB_Profile", view);
                profile.SelectedItem = "WAN";
                // The WAN description shows that the other profile has loaded before the test
                // switches back.
                Assert.True(Ui.Until(() => ui.Find<TextBox>("TB_Description", view).Text == "WAN mobile"));
                profile.SelectedItem = "HAN-CLS";
                Assert.True(Ui.Until(() => ip4.Text == "192.168.10.20"), ip4.Text);
            }
        }

        [Fact]
        public void ABadProviderIdTurnsRedAndIsRefusedByTheGateway()
        {
            using (Ui ui = new Ui())
            {
                ui.LogIn();
                UCNetwork view = OpenProfile(ui, "WAN");
                DataGridView providers = ui.Find<DataGridView>("DGV", view);
                // The id 262 is expected to be marked red. An empty APN is marked red too, and a
                // non-empty one turns white again.
                providers["Colproviderid", 0].Value = "262";
                Assert.Equal(System.Drawing.Color.Red, providers["Colproviderid", 0].Style.BackColor);
                providers["Colapn", 1].Value = "";
                Assert.Equal(System.Drawing.Color.Red, providers["Colapn", 1].Style.BackColor);
                providers["Colapn", 1].Value = "web2.test";
                Assert.Equal(System.Drawing.Color.White, providers["Colapn", 1].Style.BackColor);
                // Kept to show at the end that the refused SET changed nothing.
                string stored = Ui.Gateway.Data.NetworkProfile("wan");

                // Declined: nothing is sent.
                Ui.AnswerMessageBox("No");
                Ui.Raise(view, "B_SetProfile_Click");
                // The pause gives a request time to reach the log, had one been sent.
                Ui.Pump(300);
                Assert.DoesNotContain("SETNETWORKPROFILE", ui.Main.tlsMgr.GetLog());

                // Confirmed: the gateway refuses it, the program gives up after its retries.
                Ui.AnswerMessageBox("Yes");
                Ui.Raise(view, "B_SetProfile_Click");
                // The job text must match exactly.
                Assert.True(Ui.Until(() => ui.Main.Job == "SETNETWORKPROFILE failed 4 times"), ui.Main.Job);
                Assert.Equal(stored, Ui.Gateway.Data.NetworkProfile("wan"));
            }
        }

        [Fact]
        public void TheIpBoxesShowOnlyForAFixedIpAndTakeAFullIPv6Address()
        {
            using (Ui ui = new Ui())
            {
                ui.LogIn();
                // GPRS has no IP boxes, also after another revision is chosen.
                UCNetwork view = OpenProfile(ui, "WAN");
                ComboBox revision = ui.Find<ComboBox>("CB_Revision", view);
                // Revision 2 of the GPRS profile still hides the IP boxes and leaves the set
                // button usable.
                revision.SelectedItem = "2";
                Assert.False(ui.Find<TextBox>("TB_IP4", view).Visible);
                Assert.False(ui.Find<TextBox>("TB_Netmask", view).Visible);
                Assert.True(ui.Find<Button>("B_SetProfile", view).Enabled);

                // A fixed IP with IPv6 takes a full address typed in.
                revision.SelectedItem = "3";
                // The test keeps using view, so opening the network menu again must give back the
                // same instance.
                OpenProfile(ui, "HAN-CLS");
                ui.Find<ComboBox>("CB_IPVersion", view).SelectedItem = "IPv6";
                TextBox ip6 = ui.Find<TextBox>("TB_IP6", view);
                Assert.True(ip6.Visible);
                // Typed key by key, as WM_CHAR messages.
                System.Reflection.MethodInfo wndProc = typeof(TextBox).GetMethod("WndProc", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
                // Each character passes through the box's WndProc, so the box's own key handling
                // has to accept it. All 39 characters of the full form must be kept.
                foreach (char c in "2001:0db8:0000:0000:0000:ff00:0042:8329")
                    wndProc.Invoke(ip6, new object[] { Message.Create(ip6.Handle, 0x0102, (IntPtr)c, IntPtr.Zero) });
                Assert.Equal("2001:0db8:0000:0000:0000:ff00:0042:8329", ip6.Text);
                // The full address is accepted, so setting stays possible.
                Assert.True(ui.Find<Button>("B_SetProfile", view).Enabled);
            }
        }
    }
}
