/*
 * A login screen that collects the gateway address, port and credentials for one of three modes:
 * PFX file with password, PEM certificate plus key file, or user/password digest. It restores
 * these through parent.systemDB and hands them to parent.tlsMgr.Connect. All three radio buttons
 * funnel into RTB_CERT_CheckedChanged, which stores the PEM flag, toggles the panels, relabels and
 * reloads the certificate fields through UpdateLogInType, and rebuilds listToCheck.
 * parent.EnableButton then uses that list to decide whether Connect is enabled. Load restores
 * saved values and OnClose, also run on Leave, writes them back; for PFX logins ReadPfx turns the
 * store into PEM text that is written to temp files before connecting.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Resources;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.OpenSsl;
using Org.BouncyCastle.Pkcs;

namespace ObdeVik
{
    public partial class UCLogIn : UserControl
    {
        /// <summary>
        /// Text boxes that EnableButton inspects; replaced by a new list on every mode change, so
        /// handlers always pass the set for the current mode.
        /// </summary>
        private List<TextBox> listToCheck = new List<TextBox>();
        /// <summary>
        /// Copy of the stored usepemlogin setting as of the last UpdateLogInType; it picks labels,
        /// file filters, which settings OnClose writes and how Connect finds its files.
        /// </summary>
        private bool usePem = false;

        FMain parent = null;

        public string CustomDeviceId
        {
            get { return null; }
        }

        /// <summary>
        /// Fixed at false here; B_Connect_Click passes it as the last argument of tlsMgr.Connect.
        /// </summary>
        public bool IsServerMode
        {
            get { return false; }
        }

        /// <summary>
        /// _parent must be non-null, since almost every handler dereferences parent.systemDB or
        /// parent.EnableButton.
        /// </summary>
        public UCLogIn(FMain _parent)
        {
            InitializeComponent();
            ExtControl.DoubleBufferRecursive(this, true);

            parent = _parent;
            // Restores Certificate or PFX from usepemlogin before the call below writes it back
            // from the radio.
            RTB_CERT.Checked = parent.systemDB.GetBoolSetting(colOptions.usepemlogin);
            // Builds listToCheck and the panel visibility before Load; until this runs listToCheck
            // is empty.
            RTB_CERT_CheckedChanged(null, null);
        }

        /// <summary>
        /// The value comes from the stored setting, not from the radio, so RTB_CERT_CheckedChanged
        /// must write usepemlogin before calling this. Setting TB_Cert.Text fires
        /// TB_CertPfx_TextChanged, which reruns EnableButton with the current list.
        /// </summary>
        public void UpdateLogInType()
        {
            usePem = parent.systemDB.GetBoolSetting(colOptions.usepemlogin);
            if (usePem)
            {
                B_Key.Visible = true;
                L_Cert.Text = "CERT-PEM-FILE";
                L_CertPass.Text = "KEY-PEM-FILE";
                TB_Cert.Text = parent.systemDB.GetSetting(colOptions.pemcert);
                TB_CertPass.Text = parent.systemDB.GetSetting(colOptions.pemkey);
                // In PEM mode the second box holds a key file path, so it is shown unmasked and
                // B_Key offers a file picker.
                TB_CertPass.UseSystemPasswordChar = false;
            }
            else
            {
                B_Key.Visible = false;
                L_Cert.Text = "CERT-PFX-FILE";
                L_CertPass.Text = "PFX-PASSWORD";
                TB_Cert.Text = parent.systemDB.GetSetting(colOptions.certpfx);
                // The PFX password is cleared on every call and never loaded from settings.
                TB_CertPass.Text = "";
                TB_CertPass.UseSystemPasswordChar = true;
            }
        }

        private void UCLogIn_Load(object sender, EventArgs e)
        {
            // Each assignment below can fire TextChanged or CheckedChanged handlers, so the
            // control stays hidden until all values are restored.
            Visible = false;
            TB_SMGWIp.Text = parent.systemDB.GetSetting(colOptions.smgwip);
            TB_SMGWPort.Text = parent.systemDB.GetSetting(colOptions.smgwport);

            RTB_DIGEST.Checked = parent.systemDB.GetBoolSetting(colOptions.digest);
            // When digest is false, Certificate or PFX stays as the constructor restored it, so a
            // restart comes back in the mode last chosen.
            RTB_CERT.Checked = !RTB_DIGEST.Checked && usePem;
            TB_User.Text = parent.systemDB.GetSetting(colOptions.user);
            UpdateLogInType();

            // Called explicitly because no handler fires when a restored value equals the current
            // one.
            parent.EnableButton(B_Connect, listToCheck);
            Visible = true;
        }

        /// <summary>
        /// Only the file settings of the current mode are written, so PFX and PEM paths are kept
        /// apart. TB_UserPass, and the PFX password in TB_CertPass, are never stored.
        /// </summary>
        public void OnClose()
        {
            parent.systemDB.SetSetting(colOptions.smgwip, TB_SMGWIp.Text);
            parent.systemDB.SetSetting(colOptions.smgwport, TB_SMGWPort.Text);
            if (usePem)
            {
                parent.systemDB.SetSetting(colOptions.pemcert, TB_Cert.Text);
                parent.systemDB.SetSetting(colOptions.pemkey, TB_CertPass.Text);
            }
            else
            {
                parent.systemDB.SetSetting(colOptions.certpfx, TB_Cert.Text);
            }
            // Stored as "true" or "false", the lowercase form written for every boolean setting
            // here.
            parent.systemDB.SetSetting(colOptions.digest, RTB_DIGEST.Checked.ToString().ToLower());
            parent.systemDB.SetSetting(colOptions.user, TB_User.Text);
        }

        public override string ToString()
        {
            return "";
        }

        /// <summary>
        /// The file filter follows usePem, so the same button picks a .pem certificate or a .pfx
        /// store.
        /// </summary>
        private void B_CertPfx_Click(object sender, EventArgs e)
        {
            if (usePem)
                FileIO.ChooseFile(TB_Cert, "pem", "Choose Pem File");
            else
                FileIO.ChooseFile(TB_Cert, "pfx", "Choose Pfx File");
            parent.EnableButton(B_Connect, listToCheck);
        }
        private void B_Key_Click(object sender, EventArgs e)
        {
            FileIO.ChooseFile(TB_CertPass, "pem", "Choose Pem File");
            parent.EnableButton(B_Connect, listToCheck);
        }

        /// <summary>
        /// Checks run in order: TLS manager present, then address parse, then credentials; any
        /// failure logs a message and returns before Connect.
        /// </summary>
        private void B_Connect_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            if (parent.tlsMgr == null || parent.tlsMgr.tlsServer == null)
            {
                parent.LogAndStatus("TLS service not initialized!",
                  MessageBoxIcon.Error);
                return;
            }

            IPAddress localIP;
            // The normalized localIP.ToString() is passed on, not the raw text; for example "10"
            // parses as 0.0.0.10.
            if (!IPAddress.TryParse(TB_SMGWIp.Text, out localIP))
            {
                parent.LogAndStatus("IpAddress could not be parsed!",
                  MessageBoxIcon.Warning);
                return;
            }

            string certFile, keyFile;
            if (RTB_DIGEST.Checked)
            {
                certFile = FileIO.FILEPATH_DEFAULT_STORECERT;
                keyFile = FileIO.FILEPATH_DEFAULT_STOREKEY;
                // Digest mode uses the default store certificate and key together with the typed
                // user and password.
                parent.tlsMgr.User = TB_User.Text;
                parent.tlsMgr.Pass = TB_UserPass.Text;
            }
            else
            {
                if (usePem)
                {
                    certFile = TB_Cert.Text;
                    keyFile = TB_CertPass.Text;
                }
                else
                {
                    bool useStore2 = parent.systemDB.GetBoolSetting(colOptions.usepfxstore2);
                    string cert_pem, key_pem;
                    // ReadPfx shows its own message box on failure, so this return is silent.
                    if (!ReadPfx(TB_Cert.Text, TB_CertPass.Text, useStore2, out cert_pem, out key_pem))
                        return;

                    // The PEM text is written to temp files because Connect takes file paths.
                    certFile = FileIO.WriteTemp(cert_pem, ".pem");
                    keyFile = FileIO.WriteTemp(key_pem, ".pem");
                }

                // Certificate modes clear User and Pass, so values from an earlier digest attempt
                // are not sent.
                parent.tlsMgr.User = "";
                parent.tlsMgr.Pass = "";
            }
            parent.tlsMgr.Connect(certFile, keyFile, localIP.ToString(), TB_SMGWPort.Text, IsServerMode);
        }

        /// <summary>
        /// Centers P_Login at two thirds of P_Body's width. With width 1475, height 688 and a
        /// 391×284 panel: 245 + 737 − 195 = 787 and 344 − 142 = 202. PB1 ends at P_Login's left
        /// edge, at 787 − 770 = 17.
        /// </summary>
        private void UCLogIn_SizeChanged(object sender, EventArgs e)
        {
            P_Login.Location = new Point(((P_Body.Size.Width / 6) + (P_Body.Size.Width / 2) - (P_Login.Width / 2)), ((P_Body.Size.Height / 2) - (P_Login.Height / 2)));
            PB1.Location = new Point(((P_Body.Size.Width / 6) + (P_Body.Size.Width / 2) - (P_Login.Width / 2)) - PB1.Size.Width, 0);
        }

        /// <summary>
        /// Saves the fields whenever focus leaves the control, not just on shutdown.
        /// </summary>
        private void UCLogIn_Leave(object sender, EventArgs e)
        {
            OnClose();
        }

        private void TB_SMGWIp_TextChanged(object sender, EventArgs e)
        {
            parent.EnableButton(B_Connect, listToCheck);
        }

        private void TB_SMGWPort_TextChanged(object sender, EventArgs e)
        {
            parent.EnableButton(B_Connect, listToCheck);
        }

        private void TB_CertPfx_TextChanged(object sender, EventArgs e)
        {
            parent.EnableButton(B_Connect, listToCheck);
        }

        /// <summary>
        /// Enter runs the same path as the Connect button, whether or not B_Connect is enabled.
        /// </summary>
        private void TB_Pass_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == (Keys.Enter)) B_Connect_Click(null, null);
        }


        private void TB_UserPass_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == (Keys.Enter)) B_Connect_Click(null, null);
        }

        private void TB_User_TextChanged(object sender, EventArgs e)
        {
            parent.EnableButton(B_Connect, listToCheck);
        }

        /// <summary>
        /// Shared by all three radios, so one switch runs it twice: once for the radio losing its
        /// check and once for the one gaining it.
        /// </summary>
        private void RTB_CERT_CheckedChanged(object sender, EventArgs e)
        {
            parent.systemDB.SetSetting(colOptions.usepemlogin, RTB_CERT.Checked.ToString().ToLower());
            P_Cert.Visible = !RTB_DIGEST.Checked;
            P_CertPass.Visible = !RTB_DIGEST.Checked;
            P_UserPass.Visible = RTB_DIGEST.Checked;
            P_User.Visible = RTB_DIGEST.Checked;

            UpdateLogInType();

            listToCheck = new List<TextBox>();
            listToCheck.Add(TB_SMGWIp);
            listToCheck.Add(TB_SMGWPort);
            if (RTB_DIGEST.Checked)
            {
                listToCheck.Add(TB_User);
                listToCheck.Add(TB_UserPass);

                // Port swaps apply only when the port equals the other mode's default. PFX on 5556
                // becomes 5557 in digest mode, while a custom port or the initial 5555 is left
                // unchanged.
                if (TB_SMGWPort.Text == "5556") TB_SMGWPort.Text = "5557";
            }
            else
            {
                listToCheck.Add(TB_Cert);
                listToCheck.Add(TB_CertPass);

                if (TB_SMGWPort.Text == "5557") TB_SMGWPort.Text = "5556";
            }
            parent.EnableButton(B_Connect, listToCheck);
        }

        private void RTB_PFX_CheckedChanged(object sender, EventArgs e)
        {
            RTB_CERT_CheckedChanged(null, null);
        }

        private void RTB_DIGEST_CheckedChanged(object sender, EventArgs e)
        {
            RTB_CERT_CheckedChanged(null, null);
        }

        /// <summary>
        /// Returns true only if both a key and a certificate were found. With several key entries,
        /// the last alias in enumeration order wins.
        /// </summary>
        public static bool ReadPfx(string path, string passwd, bool useStore2, out string cert_pem, out string key_pem)
        {
            // Set empty first, so any failure path ends in a false return.
            cert_pem = key_pem = "";
            try
            {
                using (FileStream pfx = File.OpenRead(path))
                {
                    // Load
                    Pkcs12Store store = new Pkcs12StoreBuilder().Build();
                    store.Load(pfx, passwd.ToCharArray());

                    foreach (string aliasItem in store.Aliases)
                    {
                        if (store.IsKeyEntry(aliasItem))
                        {
                            AsymmetricKeyEntry k = store.GetKey(aliasItem);

                            StringWriter sw_k = new StringWriter();
                            PemWriter pw_k = new PemWriter(sw_k);

                            pw_k.WriteObject(k.Key);
                            key_pem = sw_k.ToString();

                            X509CertificateEntry c = store.GetCertificate(aliasItem);

                            StringWriter sw_c = new StringWriter();
                            PemWriter pw_c = new PemWriter(sw_c);
                            pw_c.WriteObject(c.Certificate);
                            cert_pem = sw_c.ToString();
                        }
                    }
                }
            }
            catch (FileNotFoundException)
            {
                MessageBox.Show("File not found: " + path,
                  "Error",
                  MessageBoxButtons.OK,
                  MessageBoxIcon.Error);
            }
            catch (Exception e)
            {
                // Only failures whose message contains "wrong password" skip the retry. Any other
                // failure is retried once with useStore2 true. A failure on that pass, or when
                // called with true, shows the bad-file message.
                if (e.Message.Contains("wrong password"))
                {
                    MessageBox.Show("Wrong password or corrupted certificate file!",
                  "Error",
                  MessageBoxButtons.OK,
                  MessageBoxIcon.Error);
                }
                else if (!useStore2)
                    return ReadPfx(path, passwd, true, out cert_pem, out key_pem);
                else
                    MessageBox.Show("Bad certificate file!",
                  "Error",
                  MessageBoxButtons.OK,
                  MessageBoxIcon.Error);
            }

            return !String.IsNullOrEmpty(cert_pem) && !String.IsNullOrEmpty(key_pem);
        }
    }
}
