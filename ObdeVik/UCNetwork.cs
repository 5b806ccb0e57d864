/*
 * Edits one network profile of a device in a form bound to XML. Choosing a profile, or clicking
 * GET PROFILE, sends a GETNETWORKPROFILE request through the nested ReqMgr. A successful reply
 * runs UpdateView, which parses parent.tlsMgr.InContent, fills the three field tables and both
 * provider grids, and rebuilds listToCheck. The mode, alive-mode, revision and IP-version handlers
 * show or hide input boxes, and then rebuild listToCheck so that only visible boxes count toward
 * enabling SET PROFILE. BuildXml turns the visible controls back into a network-profile document,
 * and B_SetProfile_Click sends it with SETNETWORKPROFILE.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Cryptography.X509Certificates;

namespace ObdeVik
{
    // USER-CONTROL
    public partial class UCNetwork : UserControl
    {
        // MEMBER
        private FMain parent;
        /// <summary>
        /// The last profile received from the device; it stays null until a GETNETWORKPROFILE
        /// succeeds, and BuildXml refuses to build anything while it is null.
        /// </summary>
        private XmlDocument profileXml;

        /// <summary>
        /// Visible TextBoxes of TLP1 to TLP3, handed to parent.EnableButton on every edit; it must
        /// be rebuilt whenever visibility changes, or hidden boxes would still count.
        /// </summary>
        private List<TextBox> listToCheck;

        private ReqMgr reqMgr;

        /// <summary>
        /// Nothing in this class sets this to true, so CB_Profile_SelectedIndexChanged hides all
        /// four tables until UpdateView shows TLP1 to TLP3 again.
        /// </summary>
        private bool b_visible = false;

        // CONSTRUCTOR
        public UCNetwork(FMain _parent)
        {
            parent = _parent;
            b_visible = false;

            // The assignments below fire SelectedIndexChanged handlers that use parent and
            // listToCheck, so parent is set before this call and the list is created before those
            // assignments.
            InitializeComponent();

            this.DoubleBufferRecursive(true);

            DGV.ContextMenuStrip = parent.CMSdgv;
            DGV2.ContextMenuStrip = parent.CMSdgv;

            reqMgr = new ReqMgr(this, _parent);

            listToCheck = new List<TextBox>();

            CB_AliveMode.SelectedIndex = 0;
            // Index 1 is revision "3", so CB_Revision_SelectedIndexChanged shows the IP-version
            // chooser and runs the IP-version visibility logic.
            CB_Revision.SelectedIndex = 1;
            CB_IPVersion.SelectedIndex = 0;

            // The selection handlers above may already have enabled the button through
            // parent.EnableButton; this disables it again until a profile has been loaded.
            B_SetProfile.Enabled = false;
        }

        // METHODS
        public override string ToString()
        {
            return P_Body.ToStringCSV();
        }

        /// <summary>
        /// Update listToCheck.
        /// </summary>
        private void UpdateListToCheck()
        {
            listToCheck.Clear();

            UpdateListToCheckByControl(TLP1);
            UpdateListToCheckByControl(TLP2);
            UpdateListToCheckByControl(TLP3);
        }

        private void UpdateListToCheckByControl(Control con)
        {
            // Control.Visible also reads false when any ancestor is hidden, so boxes inside a
            // hidden table are skipped even though the recursion still walks into it.
            if (con.Visible)
            {
                // TextBox
                if (con.GetType().ToString() == "System.Windows.Forms.TextBox")
                {
                    // The exact runtime type name is compared, so a class derived from TextBox
                    // would not be collected.
                    listToCheck.Add((TextBox)con);
                }
            }

            // Child-Control
            foreach (Control conch in con.Controls)
                UpdateListToCheckByControl(conch);
        }


        /// <summary>
        /// Walks three levels of the profile: document element, then its children, then their
        /// children (provider or allowed-provider-list), then the field elements below those.
        /// </summary>
        private void UpdateDGV()
        {
            DGV.Rows.Clear();
            DGV2.Rows.Clear();

            foreach (XmlNode node in profileXml.DocumentElement.ChildNodes)
            {
                foreach (XmlNode node2 in node.ChildNodes)
                {
                    if (node2.Name == "provider")
                        DGV.Rows.Add();

                    foreach (XmlNode node3 in node2.ChildNodes)
                    {
                        if (node2.Name == "provider")
                        {
                            // A field element's name, prefixed with "Col", must match a column
                            // name, for example providerid to Colproviderid. Rows.Count - 2 is the
                            // row just added, because the empty new-entry row stays last.
                            DGV["Col" + node3.Name, DGV.Rows.Count - 2].Value = node3.InnerText;
                        }
                        else if (node2.Name == "allowed-provider-list")
                        {
                            // Each child of allowed-provider-list gets its own row, so three
                            // providerid elements give three rows plus the new-entry row.
                            DGV2.Rows.Add();
                            DGV2["Col" + node3.Name + "2", DGV2.Rows.Count - 2].Value = node3.InnerText;
                        }
                    }
                }
            }
        }

        private void UpdateView()
        {
            // PREPARE
            listToCheck.Clear();
            TLP1.ClearChildControls();
            TLP2.ClearChildControls();
            TLP3.ClearChildControls();

            // GET SMGW
            profileXml = XmlIO.GetXmlDocumentFromString(parent.tlsMgr.InContent);

            // GET VIEW                   
            XmlNodeList nodes = profileXml.DocumentElement.GetElementsByTagName("icmp");
            // The alive mode is chosen before the tables are filled, so that its handler has
            // already set the visibility of the server and interval boxes.
            if (nodes.Count > 0)
                CB_AliveMode.SelectedItem = "icmp";
            else
                CB_AliveMode.SelectedItem = "none";

            XmlIO.UpdateRecursiv(TLP1, profileXml);
            XmlIO.UpdateRecursiv(TLP2, profileXml);
            XmlIO.UpdateRecursiv(TLP3, profileXml);
            XmlIO.UpdateRecursiv(TLP4, profileXml);

            TLP1.Visible = true;
            TLP2.Visible = true;
            TLP3.Visible = true;

            // Both server boxes carry the Tag "server", so they are filled here by position: the
            // first server element goes to TB_Server1 and the second to TB_Server2, and a missing
            // one gives an empty box.
            nodes = profileXml.DocumentElement.GetElementsByTagName("server");
            TB_Server1.Text = (nodes.Count > 0) ? nodes[0].InnerXml : "";
            TB_Server2.Text = (nodes.Count > 1) ? nodes[1].InnerXml : "";

            // DGV
            UpdateDGV();

            // This runs after all visibility changes, so that listToCheck matches what is now on
            // screen.
            UpdateListToCheck();

            // STATUS
            parent.EnableButton(B_SetProfile, listToCheck);
        }

        private string BuildXml()
        { 
            // An empty string means nothing should be sent; B_SetProfile_Click tests for exactly
            // this.
            if (this.profileXml == null)
                return "";

            if (MessageBox.Show("Save current settings? Wrong or faulty settings may be ignored.", "Confirm Save", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                return "";

            string schemaversion = parent.IsHGP30 ? "hgp-3-0" : "hgp-2-0";
            // This local document shadows the field: it is built from scratch, and the field only
            // shows that a profile was loaded.
            XmlDocument profileXml = XmlIO.CreateXmlDocument(parent.tlsMgr.GetEnvelopeIn(), "urn:schema-smgw:" + schemaversion);

            // The rev and id attributes come from the menu combos; the id is lowercased, for
            // example "HAN-CLS" becomes "han-cls".
            XmlNode n1 = XmlIO.AppendNodeWithAttr(profileXml.DocumentElement, "network-profile", "", new Dictionary<string, string> { { "rev", CB_Revision.Text }, { "id", CB_Profile.Text.ToLower() } }, false);

            // TLP1 - TLP2
            foreach (Control con_0 in TLP1.Controls)
                XmlIO.CreateXmlNodeByControl(n1, con_0);
            
            foreach (Control con_0 in TLP2.Controls)
            {
                XmlIO.CreateXmlNodeByControl(n1, con_0);

                // TLP2 holds panels, for example P_IP with TB_IP4 and TB_IP6, so the children of
                // each panel are serialized as well; TLP1 is walked only one level deep.
                if (con_0.GetType().ToString() == "System.Windows.Forms.Panel")
                {
                    foreach (Control con_1 in con_0.Controls)
                        XmlIO.CreateXmlNodeByControl(n1, con_1);
                }
            }

            // The roaming mode is written only in GPRS mode, the only mode in which its combo is
            // shown.
            if (CB_Mode.Text.ToLower() == "gprs")
                XmlIO.AppendNode(n1, CB_RoamingMode.Tag.ToString(), CB_RoamingMode.Text, false);

            // TLP4 becomes visible only in GPRS mode, so the provider lists are written only then.
            if (TLP4.Visible)
            {
                if (DGV.Rows.Count > 1)
                {
                    // The loop stops before the last row, which is the empty new-entry row; a
                    // Count of 1 means no real rows.
                    for (int i = 0; i < DGV.Rows.Count - 1; i ++ ) 
                    {
                        XmlNode n2 = XmlIO.AppendNode(n1, "provider","", true);
                        XmlIO.AppendNode(n2, "providerid", DGV.GetVal(Colproviderid.Index, i), false);
                        // user and password are left out when empty, while providerid and apn are
                        // always written.
                        if (!DGV.GetVal(Coluser.Index, i).IsNullOrEmpty())
                            XmlIO.AppendNode(n2, "user", DGV.GetVal(Coluser.Index, i), false);
                        if (!DGV.GetVal(Colpassword.Index, i).IsNullOrEmpty())
                            XmlIO.AppendNode(n2, "password", DGV.GetVal(Colpassword.Index, i), false);
                        XmlIO.AppendNode(n2, "apn", DGV.GetVal(Colapn.Index, i), false);
                    }
                 }

                if (DGV2.Rows.Count > 1)
                {
                    XmlNode n2 = XmlIO.AppendNode(n1, "allowed-provider-list", "", false);
                    for (int i = 0; i < DGV2.Rows.Count - 1; i++)
                    {   
                        XmlIO.AppendNode(n2, "providerid", DGV2.GetVal(Colproviderid2.Index, i), true);
                    }
                }  
            }



            // ICMP
            if (CB_AliveMode.Text == "icmp")
            {
                XmlNode n2 = XmlIO.AppendNode(n1, "alive", "", false);
                XmlNode n3 = XmlIO.AppendNode(n2, "icmp", "", false);

                XmlIO.AppendNode(n3, "server", TB_Server1.Text, true);
                XmlIO.AppendNode(n3, "server", TB_Server2.Text, true);
                XmlIO.AppendNode(n3, "interval", TB_Interval.Text, false);
            }            

            return XmlIO.AsString(profileXml);                            
        }

        // EVENTS    
        private void UCNetwork_TabIndexChanged(object sender, EventArgs e)
        {
            // Ends the current request and passes along whether the TLS manager reports a timeout.
            reqMgr.End(parent.tlsMgr.IsTimeout);
        }

        private void B_GetProfile_Click(object sender, EventArgs e)
        {
            reqMgr.Begin(Request.Command.GETNETWORKPROFILE, "", CB_Profile.Text.ToLower(), "");
        }

        private void B_SetProfile_Click(object sender, EventArgs e)
        {
            // Nothing is sent when the user declines to save.
            string xml = BuildXml();
            if (xml != "")
                reqMgr.Begin(Request.Command.SETNETWORKPROFILE, xml, CB_Profile.Text.ToLower(), "");
        }

        private void TB_User_TextChanged(object sender, EventArgs e)
        {
            parent.EnableButton(B_SetProfile, listToCheck);
        }

        private void TB_Password_TextChanged(object sender, EventArgs e)
        {
            parent.EnableButton(B_SetProfile, listToCheck);
        }

        private void TB_PIN_TextChanged(object sender, EventArgs e)
        {
            parent.EnableButton(B_SetProfile, listToCheck);
        }

        private void TB_ProviderId_TextChanged(object sender, EventArgs e)
        {
            parent.EnableButton(B_SetProfile, listToCheck);
        }
        
        private void TB_Interval_TextChanged(object sender, EventArgs e)
        {
            parent.EnableButton(B_SetProfile, listToCheck);
        }

        private void TB_Ip4_TextChanged(object sender, EventArgs e)
        {
            parent.EnableButton(B_SetProfile, listToCheck);
        }

        private void TB_IP6_TextChanged(object sender, EventArgs e)
        {
            parent.EnableButton(B_SetProfile, listToCheck);
        }

        private void TB_Netmask_TextChanged(object sender, EventArgs e)
        {
            parent.EnableButton(B_SetProfile, listToCheck);
        }

        private void TB_Gateway_TextChanged(object sender, EventArgs e)
        {
            parent.EnableButton(B_SetProfile, listToCheck);
        }

        private void TB_Server1_TextChanged(object sender, EventArgs e)
        {
            parent.EnableButton(B_SetProfile, listToCheck);
        }

        private void TB_Server2_TextChanged(object sender, EventArgs e)
        {
            parent.EnableButton(B_SetProfile, listToCheck);
        }

        
        private void TB_APN_TextChanged(object sender, EventArgs e)
        {
            parent.EnableButton(B_SetProfile, listToCheck);
        }

        private void TB_Description_TextChanged(object sender, EventArgs e)
        {
            parent.EnableButton(B_SetProfile, listToCheck);
        }

        /// <summary>
        /// The combo's mode list is rebuilt per profile: HAN-CLS gives FIXEDIP and BONJOUR,
        /// HAN-CON-SRV gives only FIXEDIP, and WAN gives GPRS, DHCP, SLAAC and FIXEDIP.
        /// </summary>
        private void CB_Profile_SelectedIndexChanged(object sender, EventArgs e)
        {
            CB_Mode.Items.Clear();

            TLP1.Visible = b_visible;
            TLP2.Visible = b_visible;
            TLP3.Visible = b_visible;
            TLP4.Visible = b_visible;

            // Stays disabled until the requested profile arrives and UpdateView re-evaluates it.
            B_SetProfile.Enabled = false;

            if (CB_Profile.Text.ToLower() == "han-cls")
            {
                CB_Mode.Items.Add("FIXEDIP");
                CB_Mode.Items.Add("BONJOUR");
            }
            else if (CB_Profile.Text.ToLower() == "han-con-srv")
            {
                CB_Mode.Items.Add("FIXEDIP");
            }
            else if (CB_Profile.Text.ToLower() == "wan")
            {
                CB_Mode.Items.Add("GPRS");
                CB_Mode.Items.Add("DHCP");
                CB_Mode.Items.Add("SLAAC");
                CB_Mode.Items.Add("FIXEDIP");
            }

            // Changing the profile fetches it at once, so the form always shows the profile that
            // is currently selected.
            reqMgr.Begin(Request.Command.GETNETWORKPROFILE, "", CB_Profile.Text.ToLower(), "");
        }

        private void CB_Mode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (CB_Mode.Text.ToLower() == "fixedip")
            {
                TB_User.Visible = false;
                TB_Password.Visible = false;
                TB_PIN.Visible = false;
                TB_APN.Visible = false;
                TB_ProviderId.Visible = false;

                // Revision 2 always uses IPv4; for example, with revision 2 the IPv4 box shows
                // even if the IP version reads IPv6.
                TB_IP4.Visible = (CB_IPVersion.Text == "IPv4" || CB_Revision.Text == "2");
                TB_IP6.Visible = (CB_IPVersion.Text == "IPv6" && CB_Revision.Text == "3");
                TB_Netmask.Visible = (CB_IPVersion.Text == "IPv4" || CB_Revision.Text == "2");

                L_IP4.Visible = TB_IP4.Visible;
                L_IP6.Visible = TB_IP6.Visible;

                TB_Gateway.Visible = true;

                TLP4.Visible = false;
                CB_RoamingMode.Visible = false;
            }
            else if (CB_Mode.Text.ToLower() == "gprs")
            {
                TB_User.Visible = true;
                TB_Password.Visible = true;
                TB_PIN.Visible = true;
                TB_APN.Visible = true;
                TB_ProviderId.Visible = true;

                TB_IP4.Visible = false;
                TB_IP6.Visible = false;
                TB_Netmask.Visible = false;
                TB_Gateway.Visible = false;

                TLP4.Visible = true;
                CB_RoamingMode.Visible = true;

                // The first selection is AUTO when no roaming mode has been chosen yet.
                if (CB_RoamingMode.SelectedItem == null)
                    CB_RoamingMode.SelectedIndex = 0;
            }
            else
            {
                // DHCP, SLAAC and BONJOUR need none of the address or credential fields.
                TB_User.Visible = false;
                TB_Password.Visible = false;
                TB_PIN.Visible = false;
                TB_APN.Visible = false;
                TB_ProviderId.Visible = false;

                TB_IP4.Visible = false;
                TB_IP6.Visible = false;
                TB_Netmask.Visible = false;
                TB_Gateway.Visible = false;

                TLP4.Visible = false;
                CB_RoamingMode.Visible = false;
            }

            UpdateListToCheck();
            parent.EnableButton(B_SetProfile, listToCheck);
        }

        private void CB_AliveMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (CB_AliveMode.Text.ToLower() == "icmp")
            {
                TB_Server1.Visible = true;
                TB_Server2.Visible = true;
                TB_Interval.Visible = true;
            }
            else
            {
                TB_Server1.Visible = false;
                TB_Server2.Visible = false;
                TB_Interval.Visible = false;
            }

            UpdateListToCheck();
            parent.EnableButton(B_SetProfile, listToCheck);
        }

        private void CB_Revision_SelectedIndexChanged(object sender, EventArgs e)
        {
            int rev = CB_Revision.Text.AsInt();
            // The IP version can be chosen only from revision 3 on.
            CB_IPVersion.Visible = (rev >= 3);
            P_IPVersion.Visible = (rev >= 3);
            // The handler is called directly; it ignores its arguments, so null is passed.
            CB_IPVersion_SelectedIndexChanged(null, null);
        }

        private void CB_IPVersion_SelectedIndexChanged(object sender, EventArgs e)
        {
            int rev = CB_Revision.Text.AsInt();

            // With revision 3, IPv6 and FIXEDIP, b_ipv4 is false, so TB_IP6 shows and the netmask
            // box and its label panel are hidden.
            bool b_ipv4 = (CB_IPVersion.Text == "IPv4" || rev == 2);
            // The boxes show only in FIXEDIP mode, as CB_Mode_SelectedIndexChanged sets them.
            bool b_fixed = (CB_Mode.Text.ToLower() == "fixedip");

            TB_IP4.Visible = b_ipv4 && b_fixed;
            TB_IP6.Visible = !(b_ipv4) && b_fixed;

            // The labels follow the IP version only, without checking the mode.
            L_IP4.Visible = b_ipv4;
            L_IP6.Visible = !(b_ipv4);

            TB_Netmask.Visible = (b_ipv4 || rev == 2) && b_fixed;
            P_Netmask.Visible = (b_ipv4 || rev == 2);

            UpdateListToCheck();
            parent.EnableButton(B_SetProfile, listToCheck);
        }

        private void DGV2_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // A negative row index comes from the header row, which has no value to check.
            if (e.RowIndex < 0)
                return;

            string providerId = DGV2.GetVal(e.ColumnIndex, e.RowIndex);

            bool b_valid = parent.IsCorrect("providerid", providerId, "");

            // Invalid provider IDs are marked red here, but this coloring does not change
            // listToCheck or B_SetProfile.
            DGV2[e.ColumnIndex, e.RowIndex].Style.BackColor = (b_valid) ? Color.White : Color.Red;
        }

        private void DGV_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
                return;

            string value = DGV.GetVal(e.ColumnIndex, e.RowIndex);

            string cmp = "";
            // The column decides which rule parent.IsCorrect applies; for an unknown column cmp
            // stays an empty string.
            if (Colproviderid.Index == e.ColumnIndex)
                cmp = "providerid";
            else if (Coluser.Index == e.ColumnIndex)
                cmp = "user";
            else if (Colpassword.Index == e.ColumnIndex)
                cmp = "password";
            else if (Colapn.Index == e.ColumnIndex)
                cmp = "apn";

            bool b_valid = parent.IsCorrect(cmp, value, "");

            DGV[e.ColumnIndex, e.RowIndex].Style.BackColor = (b_valid) ? Color.White : Color.Red;
        }

        // REQUEST-MANAGER
        private class ReqMgr : Request
        {
            // MEMBER
            private UCNetwork parent;

            // CONSTRUCTOR
            public ReqMgr(UCNetwork _parent, FMain _grandparent)
                : base(_grandparent)
            {
                parent = _parent;
            }

            // METHODS
            public override void OnRequest()
            {
            }

            /// <summary>
            /// Only a GETNETWORKPROFILE reply updates the form; a SETNETWORKPROFILE success changes
            /// nothing in it.
            /// </summary>
            public override void OnSuccess()
            {
                switch (RequestId)
                {
                    case (Command.GETNETWORKPROFILE):
                        parent.UpdateView();
                        break;
                    case (Command.SETNETWORKPROFILE):
                        break;
                }
            }

            public override void OnTimeout()
            {
            }

            public override void OnFailed()
            {
                // A failed request is retried through the base Request class.
                Retry();
            }
        }
    }
}
