using System;
using System.Windows.Forms;

namespace ObdeVik
{
    /// <summary>
    /// Asks for the user name and password of the HTTP digest login; Tls opens it on a 401 when no
    /// credentials are set.
    /// </summary>
    public partial class FormCredentials : Form
    {
        public string User { get { return TB_User.Text; } }
        public string Password { get { return TB_Password.Text; } }

        public FormCredentials()
        {
            InitializeComponent();
        }
    }
}
