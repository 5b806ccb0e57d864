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
                Assert.Equal("192.168.10.10", ip4.Text);
                Assert.Equal("FIXEDIP", ui.Find<ComboBox>("CB_Mode", view).Text);

                ip4.Text = "192.168.10.20";
                Ui.AnswerMessageBox("Yes");
                Ui.Raise(view, "B_SetProfile_Click");
                Assert.True(Ui.Until(() => Ui.Gateway.Data.NetworkProfile("han-cls").Contains("<ip4>192.168.10.20</ip4>")));
                Assert.Contains("<hgp xmlns=\"urn:schema-smgw:hgp-3-0\"><network-profile rev=\"3\" id=\"han-cls\">", ui.Main.tlsMgr.GetLog());

                // Read back: another profile, then this one again.
                ComboBox profile = ui.Find<ComboBox>("CB_Profile", view);
                profile.SelectedItem = "WAN";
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
                providers["Colproviderid", 0].Value = "262";
                Assert.Equal(System.Drawing.Color.Red, providers["Colproviderid", 0].Style.BackColor);
                providers["Colapn", 1].Value = "";
                Assert.Equal(System.Drawing.Color.Red, providers["Colapn", 1].Style.BackColor);
                providers["Colapn", 1].Value = "web2.test";
                Assert.Equal(System.Drawing.Color.White, providers["Colapn", 1].Style.BackColor);
                string stored = Ui.Gateway.Data.NetworkProfile("wan");

                // Declined: nothing is sent.
                Ui.AnswerMessageBox("No");
                Ui.Raise(view, "B_SetProfile_Click");
                Ui.Pump(300);
                Assert.DoesNotContain("SETNETWORKPROFILE", ui.Main.tlsMgr.GetLog());

                // Confirmed: the gateway refuses it, the program gives up after its retries.
                Ui.AnswerMessageBox("Yes");
                Ui.Raise(view, "B_SetProfile_Click");
                Assert.True(Ui.Until(() => ui.Main.Job == "SETNETWORKPROFILE failed 4 times"), ui.Main.Job);
                Assert.Equal(stored, Ui.Gateway.Data.NetworkProfile("wan"));
            }
        }
    }
}
