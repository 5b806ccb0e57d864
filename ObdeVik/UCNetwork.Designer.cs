namespace ObdeVik
{
    partial class UCNetwork
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.P_Body = new System.Windows.Forms.Panel();
            this.L_ERROR = new System.Windows.Forms.Label();
            this.TLP1 = new System.Windows.Forms.TableLayoutPanel();
            this.P_Descr = new System.Windows.Forms.Panel();
            this.L_Descr = new System.Windows.Forms.Label();
            this.TB_Description = new System.Windows.Forms.TextBox();
            this.P_Enable = new System.Windows.Forms.Panel();
            this.L_Enable = new System.Windows.Forms.Label();
            this.CHB_Enable = new System.Windows.Forms.CheckBox();
            this.TLP2 = new System.Windows.Forms.TableLayoutPanel();
            this.P_IPVersion = new System.Windows.Forms.Panel();
            this.L_IPVersion = new System.Windows.Forms.Label();
            this.CB_IPVersion = new System.Windows.Forms.ComboBox();
            this.P_Mode = new System.Windows.Forms.Panel();
            this.L_Mode = new System.Windows.Forms.Label();
            this.CB_Mode = new System.Windows.Forms.ComboBox();
            this.P_IP4 = new System.Windows.Forms.Panel();
            this.L_IP6 = new System.Windows.Forms.Label();
            this.L_IP4 = new System.Windows.Forms.Label();
            this.P_IP = new System.Windows.Forms.Panel();
            this.TB_IP6 = new System.Windows.Forms.TextBox();
            this.TB_IP4 = new System.Windows.Forms.TextBox();
            this.P_Netmask = new System.Windows.Forms.Panel();
            this.L_Netmask = new System.Windows.Forms.Label();
            this.TB_Netmask = new System.Windows.Forms.TextBox();
            this.P_Gateway = new System.Windows.Forms.Panel();
            this.L_Gateway = new System.Windows.Forms.Label();
            this.TB_Gateway = new System.Windows.Forms.TextBox();
            this.P_User = new System.Windows.Forms.Panel();
            this.L_User = new System.Windows.Forms.Label();
            this.TB_User = new System.Windows.Forms.TextBox();
            this.P_Password = new System.Windows.Forms.Panel();
            this.L_Password = new System.Windows.Forms.Label();
            this.TB_Password = new System.Windows.Forms.TextBox();
            this.P_PIN = new System.Windows.Forms.Panel();
            this.L_PIN = new System.Windows.Forms.Label();
            this.TB_PIN = new System.Windows.Forms.TextBox();
            this.P_APN = new System.Windows.Forms.Panel();
            this.L_APN = new System.Windows.Forms.Label();
            this.TB_APN = new System.Windows.Forms.TextBox();
            this.P_ProviderId = new System.Windows.Forms.Panel();
            this.L_ProviderId = new System.Windows.Forms.Label();
            this.TB_ProviderId = new System.Windows.Forms.TextBox();
            this.TLP3 = new System.Windows.Forms.TableLayoutPanel();
            this.P_AliveMode = new System.Windows.Forms.Panel();
            this.L_AliveMode = new System.Windows.Forms.Label();
            this.CB_AliveMode = new System.Windows.Forms.ComboBox();
            this.P_Server1 = new System.Windows.Forms.Panel();
            this.L_Server1 = new System.Windows.Forms.Label();
            this.TB_Server1 = new System.Windows.Forms.TextBox();
            this.P_Server2 = new System.Windows.Forms.Panel();
            this.L_Server2 = new System.Windows.Forms.Label();
            this.TB_Server2 = new System.Windows.Forms.TextBox();
            this.P_Interval = new System.Windows.Forms.Panel();
            this.L_Interval = new System.Windows.Forms.Label();
            this.TB_Interval = new System.Windows.Forms.TextBox();
            this.TLP4 = new System.Windows.Forms.TableLayoutPanel();
            this.P_AllowedProvider = new System.Windows.Forms.Panel();
            this.L_AllowedProvider = new System.Windows.Forms.Label();
            this.CB_RoamingMode = new System.Windows.Forms.ComboBox();
            this.P_ProviderList = new System.Windows.Forms.Panel();
            this.L_ProviderList = new System.Windows.Forms.Label();
            this.P_RoamingMode = new System.Windows.Forms.Panel();
            this.L_RoamingMode = new System.Windows.Forms.Label();
            this.DGV = new System.Windows.Forms.DataGridView();
            this.Colproviderid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Coluser = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Colpassword = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Colapn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DGV2 = new System.Windows.Forms.DataGridView();
            this.Colproviderid2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.L_Title = new System.Windows.Forms.Label();
            this.P_Menu = new System.Windows.Forms.Panel();
            this.P_Reboot = new System.Windows.Forms.Panel();
            this.B_SetProfile = new System.Windows.Forms.Button();
            this.P_Revision = new System.Windows.Forms.Panel();
            this.CB_Revision = new System.Windows.Forms.ComboBox();
            this.L_Revision = new System.Windows.Forms.Label();
            this.P_Profile = new System.Windows.Forms.Panel();
            this.CB_Profile = new System.Windows.Forms.ComboBox();
            this.L_NumEntries = new System.Windows.Forms.Label();
            this.P_GetStati = new System.Windows.Forms.Panel();
            this.B_GetProfile = new System.Windows.Forms.Button();
            this.P_Head = new System.Windows.Forms.Panel();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.P_Body.SuspendLayout();
            this.TLP1.SuspendLayout();
            this.P_Descr.SuspendLayout();
            this.P_Enable.SuspendLayout();
            this.TLP2.SuspendLayout();
            this.P_IPVersion.SuspendLayout();
            this.P_Mode.SuspendLayout();
            this.P_IP4.SuspendLayout();
            this.P_IP.SuspendLayout();
            this.P_Netmask.SuspendLayout();
            this.P_Gateway.SuspendLayout();
            this.P_User.SuspendLayout();
            this.P_Password.SuspendLayout();
            this.P_PIN.SuspendLayout();
            this.P_APN.SuspendLayout();
            this.P_ProviderId.SuspendLayout();
            this.TLP3.SuspendLayout();
            this.P_AliveMode.SuspendLayout();
            this.P_Server1.SuspendLayout();
            this.P_Server2.SuspendLayout();
            this.P_Interval.SuspendLayout();
            this.TLP4.SuspendLayout();
            this.P_AllowedProvider.SuspendLayout();
            this.P_ProviderList.SuspendLayout();
            this.P_RoamingMode.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DGV2)).BeginInit();
            this.P_Menu.SuspendLayout();
            this.P_Reboot.SuspendLayout();
            this.P_Revision.SuspendLayout();
            this.P_Profile.SuspendLayout();
            this.P_GetStati.SuspendLayout();
            this.P_Head.SuspendLayout();
            this.SuspendLayout();
            // 
            // P_Body
            // 
            this.P_Body.BackgroundImage = global::ObdeVik.Properties.Resources.BodyVerlauf;
            this.P_Body.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.P_Body.Controls.Add(this.L_ERROR);
            this.P_Body.Controls.Add(this.TLP1);
            this.P_Body.Controls.Add(this.TLP2);
            this.P_Body.Controls.Add(this.TLP3);
            this.P_Body.Controls.Add(this.TLP4);
            this.P_Body.Location = new System.Drawing.Point(0, 69);
            this.P_Body.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.P_Body.Name = "P_Body";
            this.P_Body.Size = new System.Drawing.Size(1475, 688);
            this.P_Body.TabIndex = 13;
            // 
            // L_ERROR
            // 
            this.L_ERROR.AutoSize = true;
            this.L_ERROR.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.L_ERROR.Location = new System.Drawing.Point(384, 10);
            this.L_ERROR.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.L_ERROR.Name = "L_ERROR";
            this.L_ERROR.Size = new System.Drawing.Size(17, 17);
            this.L_ERROR.TabIndex = 14;
            this.L_ERROR.Text = "...";
            this.L_ERROR.Visible = false;
            // 
            // TLP1
            // 
            this.TLP1.BackColor = System.Drawing.Color.Transparent;
            this.TLP1.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.TLP1.ColumnCount = 2;
            this.TLP1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.TLP1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.TLP1.Controls.Add(this.P_Descr, 0, 0);
            this.TLP1.Controls.Add(this.TB_Description, 1, 0);
            this.TLP1.Controls.Add(this.P_Enable, 0, 1);
            this.TLP1.Controls.Add(this.CHB_Enable, 1, 1);
            this.TLP1.Font = new System.Drawing.Font("MS Reference Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TLP1.ForeColor = System.Drawing.Color.Black;
            this.TLP1.Location = new System.Drawing.Point(6, 6);
            this.TLP1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TLP1.Name = "TLP1";
            this.TLP1.RowCount = 3;
            this.TLP1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.TLP1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.TLP1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.TLP1.Size = new System.Drawing.Size(368, 74);
            this.TLP1.TabIndex = 15;
            this.TLP1.Visible = false;
            // 
            // P_Descr
            // 
            this.P_Descr.BackColor = System.Drawing.Color.Transparent;
            this.P_Descr.Controls.Add(this.L_Descr);
            this.P_Descr.Dock = System.Windows.Forms.DockStyle.Fill;
            this.P_Descr.Location = new System.Drawing.Point(5, 4);
            this.P_Descr.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.P_Descr.Name = "P_Descr";
            this.P_Descr.Size = new System.Drawing.Size(138, 29);
            this.P_Descr.TabIndex = 16;
            // 
            // L_Descr
            // 
            this.L_Descr.AutoSize = true;
            this.L_Descr.Dock = System.Windows.Forms.DockStyle.Left;
            this.L_Descr.Location = new System.Drawing.Point(0, 0);
            this.L_Descr.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.L_Descr.Name = "L_Descr";
            this.L_Descr.Padding = new System.Windows.Forms.Padding(0, 7, 0, 0);
            this.L_Descr.Size = new System.Drawing.Size(86, 23);
            this.L_Descr.TabIndex = 17;
            this.L_Descr.Text = "Description:";
            this.toolTip1.SetToolTip(this.L_Descr, "Description of network profile");
            // 
            // TB_Description
            // 
            this.TB_Description.AccessibleDescription = "";
            this.TB_Description.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TB_Description.Location = new System.Drawing.Point(152, 4);
            this.TB_Description.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TB_Description.MaxLength = 255;
            this.TB_Description.Name = "TB_Description";
            this.TB_Description.Size = new System.Drawing.Size(211, 23);
            this.TB_Description.TabIndex = 20;
            this.TB_Description.Tag = "description";
            this.TB_Description.Text = "Network default profile";
            this.TB_Description.TextChanged += new System.EventHandler(this.TB_Description_TextChanged);
            // 
            // P_Enable
            // 
            this.P_Enable.BackColor = System.Drawing.Color.Transparent;
            this.P_Enable.Controls.Add(this.L_Enable);
            this.P_Enable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.P_Enable.Location = new System.Drawing.Point(5, 40);
            this.P_Enable.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.P_Enable.Name = "P_Enable";
            this.P_Enable.Size = new System.Drawing.Size(138, 29);
            this.P_Enable.TabIndex = 18;
            // 
            // L_Enable
            // 
            this.L_Enable.AutoSize = true;
            this.L_Enable.Dock = System.Windows.Forms.DockStyle.Left;
            this.L_Enable.Location = new System.Drawing.Point(0, 0);
            this.L_Enable.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.L_Enable.Name = "L_Enable";
            this.L_Enable.Padding = new System.Windows.Forms.Padding(0, 7, 0, 0);
            this.L_Enable.Size = new System.Drawing.Size(56, 23);
            this.L_Enable.TabIndex = 19;
            this.L_Enable.Text = "Enable:";
            this.toolTip1.SetToolTip(this.L_Enable, "Enable/disable current eth");
            // 
            // CHB_Enable
            // 
            this.CHB_Enable.AutoSize = true;
            this.CHB_Enable.Location = new System.Drawing.Point(152, 40);
            this.CHB_Enable.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.CHB_Enable.Name = "CHB_Enable";
            this.CHB_Enable.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.CHB_Enable.Size = new System.Drawing.Size(15, 19);
            this.CHB_Enable.TabIndex = 21;
            this.CHB_Enable.Tag = "enable";
            this.CHB_Enable.UseVisualStyleBackColor = true;
            // 
            // TLP2
            // 
            this.TLP2.BackColor = System.Drawing.Color.Transparent;
            this.TLP2.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.TLP2.ColumnCount = 2;
            this.TLP2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.TLP2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.TLP2.Controls.Add(this.P_IPVersion, 0, 0);
            this.TLP2.Controls.Add(this.CB_IPVersion, 1, 0);
            this.TLP2.Controls.Add(this.P_Mode, 0, 1);
            this.TLP2.Controls.Add(this.CB_Mode, 1, 1);
            this.TLP2.Controls.Add(this.P_IP4, 0, 2);
            this.TLP2.Controls.Add(this.P_IP, 1, 2);
            this.TLP2.Controls.Add(this.P_Netmask, 0, 3);
            this.TLP2.Controls.Add(this.TB_Netmask, 1, 3);
            this.TLP2.Controls.Add(this.P_Gateway, 0, 4);
            this.TLP2.Controls.Add(this.TB_Gateway, 1, 4);
            this.TLP2.Controls.Add(this.P_User, 0, 5);
            this.TLP2.Controls.Add(this.TB_User, 1, 5);
            this.TLP2.Controls.Add(this.P_Password, 0, 6);
            this.TLP2.Controls.Add(this.TB_Password, 1, 6);
            this.TLP2.Controls.Add(this.P_PIN, 0, 7);
            this.TLP2.Controls.Add(this.TB_PIN, 1, 7);
            this.TLP2.Controls.Add(this.P_APN, 0, 8);
            this.TLP2.Controls.Add(this.TB_APN, 1, 8);
            this.TLP2.Controls.Add(this.P_ProviderId, 0, 9);
            this.TLP2.Controls.Add(this.TB_ProviderId, 1, 9);
            this.TLP2.Font = new System.Drawing.Font("MS Reference Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TLP2.ForeColor = System.Drawing.Color.Black;
            this.TLP2.Location = new System.Drawing.Point(6, 97);
            this.TLP2.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TLP2.Name = "TLP2";
            this.TLP2.RowCount = 10;
            this.TLP2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.TLP2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.TLP2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.TLP2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.TLP2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.TLP2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.TLP2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.TLP2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.TLP2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.TLP2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.TLP2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.TLP2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.TLP2.Size = new System.Drawing.Size(368, 358);
            this.TLP2.TabIndex = 22;
            this.TLP2.Visible = false;
            // 
            // P_IPVersion
            // 
            this.P_IPVersion.BackColor = System.Drawing.Color.Transparent;
            this.P_IPVersion.Controls.Add(this.L_IPVersion);
            this.P_IPVersion.Location = new System.Drawing.Point(5, 4);
            this.P_IPVersion.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.P_IPVersion.Name = "P_IPVersion";
            this.P_IPVersion.Size = new System.Drawing.Size(138, 28);
            this.P_IPVersion.TabIndex = 23;
            // 
            // L_IPVersion
            // 
            this.L_IPVersion.AutoSize = true;
            this.L_IPVersion.Dock = System.Windows.Forms.DockStyle.Left;
            this.L_IPVersion.Location = new System.Drawing.Point(0, 0);
            this.L_IPVersion.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.L_IPVersion.Name = "L_IPVersion";
            this.L_IPVersion.Padding = new System.Windows.Forms.Padding(0, 7, 0, 0);
            this.L_IPVersion.Size = new System.Drawing.Size(81, 23);
            this.L_IPVersion.TabIndex = 24;
            this.L_IPVersion.Text = "IP-Version:";
            this.toolTip1.SetToolTip(this.L_IPVersion, "IPv4 address for fixed IP connection");
            // 
            // CB_IPVersion
            // 
            this.CB_IPVersion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CB_IPVersion.FormattingEnabled = true;
            this.CB_IPVersion.Items.AddRange(new object[] {
            "IPv4",
            "IPv6"});
            this.CB_IPVersion.Location = new System.Drawing.Point(152, 4);
            this.CB_IPVersion.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.CB_IPVersion.Name = "CB_IPVersion";
            this.CB_IPVersion.Size = new System.Drawing.Size(211, 24);
            this.CB_IPVersion.TabIndex = 25;
            this.CB_IPVersion.Tag = "internet-protocol-version";
            this.CB_IPVersion.SelectedIndexChanged += new System.EventHandler(this.CB_IPVersion_SelectedIndexChanged);
            // 
            // P_Mode
            // 
            this.P_Mode.BackColor = System.Drawing.Color.Transparent;
            this.P_Mode.Controls.Add(this.L_Mode);
            this.P_Mode.Location = new System.Drawing.Point(5, 40);
            this.P_Mode.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.P_Mode.Name = "P_Mode";
            this.P_Mode.Size = new System.Drawing.Size(138, 28);
            this.P_Mode.TabIndex = 26;
            // 
            // L_Mode
            // 
            this.L_Mode.AutoSize = true;
            this.L_Mode.Dock = System.Windows.Forms.DockStyle.Left;
            this.L_Mode.Location = new System.Drawing.Point(0, 0);
            this.L_Mode.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.L_Mode.Name = "L_Mode";
            this.L_Mode.Padding = new System.Windows.Forms.Padding(0, 7, 0, 0);
            this.L_Mode.Size = new System.Drawing.Size(48, 23);
            this.L_Mode.TabIndex = 27;
            this.L_Mode.Text = "Mode:";
            this.toolTip1.SetToolTip(this.L_Mode, "Network connection mode (fixed ip, gprs, ...)");
            // 
            // CB_Mode
            // 
            this.CB_Mode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CB_Mode.FormattingEnabled = true;
            this.CB_Mode.Items.AddRange(new object[] {
            "GPRS",
            "FIXEDIP",
            "SLAAC",
            "DHCP",
            "BONJOUR"});
            this.CB_Mode.Location = new System.Drawing.Point(152, 40);
            this.CB_Mode.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.CB_Mode.Name = "CB_Mode";
            this.CB_Mode.Size = new System.Drawing.Size(211, 24);
            this.CB_Mode.TabIndex = 28;
            this.CB_Mode.Tag = "mode";
            this.CB_Mode.SelectedIndexChanged += new System.EventHandler(this.CB_Mode_SelectedIndexChanged);
            // 
            // P_IP4
            // 
            this.P_IP4.BackColor = System.Drawing.Color.Transparent;
            this.P_IP4.Controls.Add(this.L_IP6);
            this.P_IP4.Controls.Add(this.L_IP4);
            this.P_IP4.Location = new System.Drawing.Point(5, 76);
            this.P_IP4.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.P_IP4.Name = "P_IP4";
            this.P_IP4.Size = new System.Drawing.Size(138, 28);
            this.P_IP4.TabIndex = 29;
            // 
            // L_IP6
            // 
            this.L_IP6.AutoSize = true;
            this.L_IP6.Dock = System.Windows.Forms.DockStyle.Left;
            this.L_IP6.Location = new System.Drawing.Point(42, 0);
            this.L_IP6.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.L_IP6.Name = "L_IP6";
            this.L_IP6.Padding = new System.Windows.Forms.Padding(0, 7, 0, 0);
            this.L_IP6.Size = new System.Drawing.Size(42, 23);
            this.L_IP6.TabIndex = 31;
            this.L_IP6.Text = "IPv6:";
            this.toolTip1.SetToolTip(this.L_IP6, "IPv4 address for fixed IP connection");
            this.L_IP6.Visible = false;
            // 
            // L_IP4
            // 
            this.L_IP4.AutoSize = true;
            this.L_IP4.Dock = System.Windows.Forms.DockStyle.Left;
            this.L_IP4.Location = new System.Drawing.Point(0, 0);
            this.L_IP4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.L_IP4.Name = "L_IP4";
            this.L_IP4.Padding = new System.Windows.Forms.Padding(0, 7, 0, 0);
            this.L_IP4.Size = new System.Drawing.Size(42, 23);
            this.L_IP4.TabIndex = 30;
            this.L_IP4.Text = "IPv4:";
            this.toolTip1.SetToolTip(this.L_IP4, "IPv4 address for fixed IP connection");
            // 
            // P_IP
            // 
            this.P_IP.Controls.Add(this.TB_IP6);
            this.P_IP.Controls.Add(this.TB_IP4);
            this.P_IP.Location = new System.Drawing.Point(152, 76);
            this.P_IP.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.P_IP.Name = "P_IP";
            this.P_IP.Size = new System.Drawing.Size(211, 28);
            this.P_IP.TabIndex = 32;
            // 
            // TB_IP6
            // 
            this.TB_IP6.AccessibleDescription = "ip6";
            this.TB_IP6.Location = new System.Drawing.Point(0, 0);
            this.TB_IP6.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TB_IP6.MaxLength = 45;
            this.TB_IP6.Name = "TB_IP6";
            this.TB_IP6.Size = new System.Drawing.Size(212, 23);
            this.TB_IP6.TabIndex = 34;
            this.TB_IP6.Tag = "ip6";
            this.TB_IP6.TextChanged += new System.EventHandler(this.TB_IP6_TextChanged);
            // 
            // TB_IP4
            // 
            this.TB_IP4.AccessibleDescription = "ip";
            this.TB_IP4.Location = new System.Drawing.Point(0, 0);
            this.TB_IP4.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TB_IP4.MaxLength = 15;
            this.TB_IP4.Name = "TB_IP4";
            this.TB_IP4.Size = new System.Drawing.Size(212, 23);
            this.TB_IP4.TabIndex = 33;
            this.TB_IP4.Tag = "ip4";
            this.TB_IP4.TextChanged += new System.EventHandler(this.TB_Ip4_TextChanged);
            // 
            // P_Netmask
            // 
            this.P_Netmask.BackColor = System.Drawing.Color.Transparent;
            this.P_Netmask.Controls.Add(this.L_Netmask);
            this.P_Netmask.Location = new System.Drawing.Point(5, 112);
            this.P_Netmask.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.P_Netmask.Name = "P_Netmask";
            this.P_Netmask.Size = new System.Drawing.Size(138, 28);
            this.P_Netmask.TabIndex = 35;
            // 
            // L_Netmask
            // 
            this.L_Netmask.AutoSize = true;
            this.L_Netmask.Dock = System.Windows.Forms.DockStyle.Left;
            this.L_Netmask.Location = new System.Drawing.Point(0, 0);
            this.L_Netmask.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.L_Netmask.Name = "L_Netmask";
            this.L_Netmask.Padding = new System.Windows.Forms.Padding(0, 7, 0, 0);
            this.L_Netmask.Size = new System.Drawing.Size(69, 23);
            this.L_Netmask.TabIndex = 36;
            this.L_Netmask.Text = "Netmask:";
            this.toolTip1.SetToolTip(this.L_Netmask, "IPv4 netmask for fixed IP connection");
            // 
            // TB_Netmask
            // 
            this.TB_Netmask.AccessibleDescription = "ip";
            this.TB_Netmask.Location = new System.Drawing.Point(152, 112);
            this.TB_Netmask.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TB_Netmask.MaxLength = 15;
            this.TB_Netmask.Name = "TB_Netmask";
            this.TB_Netmask.Size = new System.Drawing.Size(211, 23);
            this.TB_Netmask.TabIndex = 37;
            this.TB_Netmask.Tag = "netmask";
            this.TB_Netmask.TextChanged += new System.EventHandler(this.TB_Netmask_TextChanged);
            // 
            // P_Gateway
            // 
            this.P_Gateway.BackColor = System.Drawing.Color.Transparent;
            this.P_Gateway.Controls.Add(this.L_Gateway);
            this.P_Gateway.Location = new System.Drawing.Point(5, 148);
            this.P_Gateway.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.P_Gateway.Name = "P_Gateway";
            this.P_Gateway.Size = new System.Drawing.Size(138, 28);
            this.P_Gateway.TabIndex = 38;
            // 
            // L_Gateway
            // 
            this.L_Gateway.AutoSize = true;
            this.L_Gateway.Dock = System.Windows.Forms.DockStyle.Left;
            this.L_Gateway.Location = new System.Drawing.Point(0, 0);
            this.L_Gateway.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.L_Gateway.Name = "L_Gateway";
            this.L_Gateway.Padding = new System.Windows.Forms.Padding(0, 7, 0, 0);
            this.L_Gateway.Size = new System.Drawing.Size(71, 23);
            this.L_Gateway.TabIndex = 39;
            this.L_Gateway.Text = "Gateway:";
            this.toolTip1.SetToolTip(this.L_Gateway, "IPv4 gateway for fixed IP connection");
            // 
            // TB_Gateway
            // 
            this.TB_Gateway.AccessibleDescription = "ip";
            this.TB_Gateway.Location = new System.Drawing.Point(152, 148);
            this.TB_Gateway.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TB_Gateway.MaxLength = 15;
            this.TB_Gateway.Name = "TB_Gateway";
            this.TB_Gateway.Size = new System.Drawing.Size(211, 23);
            this.TB_Gateway.TabIndex = 40;
            this.TB_Gateway.Tag = "gateway";
            this.TB_Gateway.TextChanged += new System.EventHandler(this.TB_Gateway_TextChanged);
            // 
            // P_User
            // 
            this.P_User.BackColor = System.Drawing.Color.Transparent;
            this.P_User.Controls.Add(this.L_User);
            this.P_User.Location = new System.Drawing.Point(5, 184);
            this.P_User.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.P_User.Name = "P_User";
            this.P_User.Size = new System.Drawing.Size(138, 28);
            this.P_User.TabIndex = 41;
            // 
            // L_User
            // 
            this.L_User.AutoSize = true;
            this.L_User.Dock = System.Windows.Forms.DockStyle.Left;
            this.L_User.Location = new System.Drawing.Point(0, 0);
            this.L_User.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.L_User.Name = "L_User";
            this.L_User.Padding = new System.Windows.Forms.Padding(0, 7, 0, 0);
            this.L_User.Size = new System.Drawing.Size(42, 23);
            this.L_User.TabIndex = 42;
            this.L_User.Text = "User:";
            this.toolTip1.SetToolTip(this.L_User, "Username (for gprs)");
            // 
            // TB_User
            // 
            this.TB_User.AccessibleName = "network-profile";
            this.TB_User.Location = new System.Drawing.Point(152, 184);
            this.TB_User.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TB_User.MaxLength = 255;
            this.TB_User.Name = "TB_User";
            this.TB_User.Size = new System.Drawing.Size(211, 23);
            this.TB_User.TabIndex = 43;
            this.TB_User.Tag = "user";
            this.TB_User.TextChanged += new System.EventHandler(this.TB_User_TextChanged);
            // 
            // P_Password
            // 
            this.P_Password.BackColor = System.Drawing.Color.Transparent;
            this.P_Password.Controls.Add(this.L_Password);
            this.P_Password.Location = new System.Drawing.Point(5, 220);
            this.P_Password.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.P_Password.Name = "P_Password";
            this.P_Password.Size = new System.Drawing.Size(138, 28);
            this.P_Password.TabIndex = 44;
            // 
            // L_Password
            // 
            this.L_Password.AutoSize = true;
            this.L_Password.Dock = System.Windows.Forms.DockStyle.Left;
            this.L_Password.Location = new System.Drawing.Point(0, 0);
            this.L_Password.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.L_Password.Name = "L_Password";
            this.L_Password.Padding = new System.Windows.Forms.Padding(0, 7, 0, 0);
            this.L_Password.Size = new System.Drawing.Size(75, 23);
            this.L_Password.TabIndex = 45;
            this.L_Password.Text = "Password:";
            this.toolTip1.SetToolTip(this.L_Password, "Password (for gprs)");
            // 
            // TB_Password
            // 
            this.TB_Password.AccessibleName = "network-profile";
            this.TB_Password.Location = new System.Drawing.Point(152, 220);
            this.TB_Password.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TB_Password.MaxLength = 255;
            this.TB_Password.Name = "TB_Password";
            this.TB_Password.Size = new System.Drawing.Size(211, 23);
            this.TB_Password.TabIndex = 46;
            this.TB_Password.Tag = "password";
            this.TB_Password.TextChanged += new System.EventHandler(this.TB_Password_TextChanged);
            // 
            // P_PIN
            // 
            this.P_PIN.BackColor = System.Drawing.Color.Transparent;
            this.P_PIN.Controls.Add(this.L_PIN);
            this.P_PIN.Location = new System.Drawing.Point(5, 256);
            this.P_PIN.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.P_PIN.Name = "P_PIN";
            this.P_PIN.Size = new System.Drawing.Size(138, 28);
            this.P_PIN.TabIndex = 47;
            // 
            // L_PIN
            // 
            this.L_PIN.AutoSize = true;
            this.L_PIN.Dock = System.Windows.Forms.DockStyle.Left;
            this.L_PIN.Location = new System.Drawing.Point(0, 0);
            this.L_PIN.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.L_PIN.Name = "L_PIN";
            this.L_PIN.Padding = new System.Windows.Forms.Padding(0, 7, 0, 0);
            this.L_PIN.Size = new System.Drawing.Size(35, 23);
            this.L_PIN.TabIndex = 48;
            this.L_PIN.Text = "PIN:";
            this.toolTip1.SetToolTip(this.L_PIN, "Pin code (for gprs)");
            // 
            // TB_PIN
            // 
            this.TB_PIN.AccessibleName = "network-profile";
            this.TB_PIN.Location = new System.Drawing.Point(152, 256);
            this.TB_PIN.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TB_PIN.MaxLength = 4;
            this.TB_PIN.Name = "TB_PIN";
            this.TB_PIN.Size = new System.Drawing.Size(211, 23);
            this.TB_PIN.TabIndex = 49;
            this.TB_PIN.Tag = "pin";
            this.TB_PIN.TextChanged += new System.EventHandler(this.TB_PIN_TextChanged);
            // 
            // P_APN
            // 
            this.P_APN.BackColor = System.Drawing.Color.Transparent;
            this.P_APN.Controls.Add(this.L_APN);
            this.P_APN.Location = new System.Drawing.Point(5, 292);
            this.P_APN.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.P_APN.Name = "P_APN";
            this.P_APN.Size = new System.Drawing.Size(138, 28);
            this.P_APN.TabIndex = 50;
            // 
            // L_APN
            // 
            this.L_APN.AutoSize = true;
            this.L_APN.Dock = System.Windows.Forms.DockStyle.Left;
            this.L_APN.Location = new System.Drawing.Point(0, 0);
            this.L_APN.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.L_APN.Name = "L_APN";
            this.L_APN.Padding = new System.Windows.Forms.Padding(0, 7, 0, 0);
            this.L_APN.Size = new System.Drawing.Size(39, 23);
            this.L_APN.TabIndex = 51;
            this.L_APN.Text = "APN:";
            this.toolTip1.SetToolTip(this.L_APN, "Access Point Name (for gprs)");
            // 
            // TB_APN
            // 
            this.TB_APN.AccessibleDescription = "";
            this.TB_APN.AccessibleName = "network-profile";
            this.TB_APN.Location = new System.Drawing.Point(152, 292);
            this.TB_APN.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TB_APN.MaxLength = 255;
            this.TB_APN.Name = "TB_APN";
            this.TB_APN.Size = new System.Drawing.Size(211, 23);
            this.TB_APN.TabIndex = 52;
            this.TB_APN.Tag = "apn";
            this.TB_APN.TextChanged += new System.EventHandler(this.TB_APN_TextChanged);
            // 
            // P_ProviderId
            // 
            this.P_ProviderId.BackColor = System.Drawing.Color.Transparent;
            this.P_ProviderId.Controls.Add(this.L_ProviderId);
            this.P_ProviderId.Location = new System.Drawing.Point(5, 328);
            this.P_ProviderId.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.P_ProviderId.Name = "P_ProviderId";
            this.P_ProviderId.Size = new System.Drawing.Size(138, 28);
            this.P_ProviderId.TabIndex = 53;
            // 
            // L_ProviderId
            // 
            this.L_ProviderId.AutoSize = true;
            this.L_ProviderId.Dock = System.Windows.Forms.DockStyle.Left;
            this.L_ProviderId.Location = new System.Drawing.Point(0, 0);
            this.L_ProviderId.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.L_ProviderId.Name = "L_ProviderId";
            this.L_ProviderId.Padding = new System.Windows.Forms.Padding(0, 7, 0, 0);
            this.L_ProviderId.Size = new System.Drawing.Size(79, 23);
            this.L_ProviderId.TabIndex = 54;
            this.L_ProviderId.Text = "ProviderId:";
            this.toolTip1.SetToolTip(this.L_ProviderId, "Provider-ID (5-6 digits, for gprs)");
            // 
            // TB_ProviderId
            // 
            this.TB_ProviderId.AccessibleName = "network-profile";
            this.TB_ProviderId.Location = new System.Drawing.Point(152, 328);
            this.TB_ProviderId.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TB_ProviderId.MaxLength = 6;
            this.TB_ProviderId.Name = "TB_ProviderId";
            this.TB_ProviderId.Size = new System.Drawing.Size(211, 23);
            this.TB_ProviderId.TabIndex = 55;
            this.TB_ProviderId.Tag = "providerid";
            this.TB_ProviderId.TextChanged += new System.EventHandler(this.TB_ProviderId_TextChanged);
            // 
            // TLP3
            // 
            this.TLP3.BackColor = System.Drawing.Color.Transparent;
            this.TLP3.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.TLP3.ColumnCount = 2;
            this.TLP3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.TLP3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.TLP3.Controls.Add(this.P_AliveMode, 0, 0);
            this.TLP3.Controls.Add(this.CB_AliveMode, 1, 0);
            this.TLP3.Controls.Add(this.P_Server1, 0, 1);
            this.TLP3.Controls.Add(this.TB_Server1, 1, 1);
            this.TLP3.Controls.Add(this.P_Server2, 0, 2);
            this.TLP3.Controls.Add(this.TB_Server2, 1, 2);
            this.TLP3.Controls.Add(this.P_Interval, 0, 3);
            this.TLP3.Controls.Add(this.TB_Interval, 1, 3);
            this.TLP3.Font = new System.Drawing.Font("MS Reference Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TLP3.ForeColor = System.Drawing.Color.Black;
            this.TLP3.Location = new System.Drawing.Point(6, 473);
            this.TLP3.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TLP3.Name = "TLP3";
            this.TLP3.RowCount = 4;
            this.TLP3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.TLP3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.TLP3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.TLP3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.TLP3.Size = new System.Drawing.Size(368, 145);
            this.TLP3.TabIndex = 56;
            this.TLP3.Visible = false;
            // 
            // P_AliveMode
            // 
            this.P_AliveMode.BackColor = System.Drawing.Color.Transparent;
            this.P_AliveMode.Controls.Add(this.L_AliveMode);
            this.P_AliveMode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.P_AliveMode.Location = new System.Drawing.Point(5, 4);
            this.P_AliveMode.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.P_AliveMode.Name = "P_AliveMode";
            this.P_AliveMode.Size = new System.Drawing.Size(138, 29);
            this.P_AliveMode.TabIndex = 57;
            // 
            // L_AliveMode
            // 
            this.L_AliveMode.AutoSize = true;
            this.L_AliveMode.Dock = System.Windows.Forms.DockStyle.Left;
            this.L_AliveMode.Location = new System.Drawing.Point(0, 0);
            this.L_AliveMode.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.L_AliveMode.Name = "L_AliveMode";
            this.L_AliveMode.Padding = new System.Windows.Forms.Padding(0, 7, 0, 0);
            this.L_AliveMode.Size = new System.Drawing.Size(84, 23);
            this.L_AliveMode.TabIndex = 58;
            this.L_AliveMode.Text = "Alive Mode:";
            this.toolTip1.SetToolTip(this.L_AliveMode, "Mode to ping the device periodically");
            // 
            // CB_AliveMode
            // 
            this.CB_AliveMode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CB_AliveMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CB_AliveMode.FormattingEnabled = true;
            this.CB_AliveMode.Items.AddRange(new object[] {
            "none",
            "icmp"});
            this.CB_AliveMode.Location = new System.Drawing.Point(152, 4);
            this.CB_AliveMode.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.CB_AliveMode.Name = "CB_AliveMode";
            this.CB_AliveMode.Size = new System.Drawing.Size(211, 24);
            this.CB_AliveMode.TabIndex = 59;
            this.CB_AliveMode.Tag = "icmp";
            this.CB_AliveMode.SelectedIndexChanged += new System.EventHandler(this.CB_AliveMode_SelectedIndexChanged);
            // 
            // P_Server1
            // 
            this.P_Server1.BackColor = System.Drawing.Color.Transparent;
            this.P_Server1.Controls.Add(this.L_Server1);
            this.P_Server1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.P_Server1.Location = new System.Drawing.Point(5, 40);
            this.P_Server1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.P_Server1.Name = "P_Server1";
            this.P_Server1.Size = new System.Drawing.Size(138, 29);
            this.P_Server1.TabIndex = 60;
            // 
            // L_Server1
            // 
            this.L_Server1.AutoSize = true;
            this.L_Server1.Dock = System.Windows.Forms.DockStyle.Left;
            this.L_Server1.Location = new System.Drawing.Point(0, 0);
            this.L_Server1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.L_Server1.Name = "L_Server1";
            this.L_Server1.Padding = new System.Windows.Forms.Padding(0, 7, 0, 0);
            this.L_Server1.Size = new System.Drawing.Size(64, 23);
            this.L_Server1.TabIndex = 61;
            this.L_Server1.Text = "Server1:";
            this.toolTip1.SetToolTip(this.L_Server1, "IPv4 address for ping server");
            // 
            // TB_Server1
            // 
            this.TB_Server1.AccessibleDescription = "ip";
            this.TB_Server1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TB_Server1.Location = new System.Drawing.Point(152, 40);
            this.TB_Server1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TB_Server1.MaxLength = 15;
            this.TB_Server1.Name = "TB_Server1";
            this.TB_Server1.Size = new System.Drawing.Size(211, 23);
            this.TB_Server1.TabIndex = 62;
            this.TB_Server1.Tag = "server";
            this.TB_Server1.TextChanged += new System.EventHandler(this.TB_Server1_TextChanged);
            // 
            // P_Server2
            // 
            this.P_Server2.BackColor = System.Drawing.Color.Transparent;
            this.P_Server2.Controls.Add(this.L_Server2);
            this.P_Server2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.P_Server2.Location = new System.Drawing.Point(5, 76);
            this.P_Server2.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.P_Server2.Name = "P_Server2";
            this.P_Server2.Size = new System.Drawing.Size(138, 29);
            this.P_Server2.TabIndex = 63;
            // 
            // L_Server2
            // 
            this.L_Server2.AutoSize = true;
            this.L_Server2.Dock = System.Windows.Forms.DockStyle.Left;
            this.L_Server2.Location = new System.Drawing.Point(0, 0);
            this.L_Server2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.L_Server2.Name = "L_Server2";
            this.L_Server2.Padding = new System.Windows.Forms.Padding(0, 7, 0, 0);
            this.L_Server2.Size = new System.Drawing.Size(64, 23);
            this.L_Server2.TabIndex = 64;
            this.L_Server2.Text = "Server2:";
            this.toolTip1.SetToolTip(this.L_Server2, "IPv4 address for ping server");
            // 
            // TB_Server2
            // 
            this.TB_Server2.AccessibleDescription = "ip";
            this.TB_Server2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TB_Server2.Location = new System.Drawing.Point(152, 76);
            this.TB_Server2.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TB_Server2.MaxLength = 15;
            this.TB_Server2.Name = "TB_Server2";
            this.TB_Server2.Size = new System.Drawing.Size(211, 23);
            this.TB_Server2.TabIndex = 65;
            this.TB_Server2.Tag = "server";
            this.TB_Server2.TextChanged += new System.EventHandler(this.TB_Server2_TextChanged);
            // 
            // P_Interval
            // 
            this.P_Interval.BackColor = System.Drawing.Color.Transparent;
            this.P_Interval.Controls.Add(this.L_Interval);
            this.P_Interval.Dock = System.Windows.Forms.DockStyle.Fill;
            this.P_Interval.Location = new System.Drawing.Point(5, 112);
            this.P_Interval.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.P_Interval.Name = "P_Interval";
            this.P_Interval.Size = new System.Drawing.Size(138, 29);
            this.P_Interval.TabIndex = 66;
            // 
            // L_Interval
            // 
            this.L_Interval.AutoSize = true;
            this.L_Interval.Dock = System.Windows.Forms.DockStyle.Left;
            this.L_Interval.Location = new System.Drawing.Point(0, 0);
            this.L_Interval.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.L_Interval.Name = "L_Interval";
            this.L_Interval.Padding = new System.Windows.Forms.Padding(0, 7, 0, 0);
            this.L_Interval.Size = new System.Drawing.Size(64, 23);
            this.L_Interval.TabIndex = 67;
            this.L_Interval.Text = "Interval:";
            this.toolTip1.SetToolTip(this.L_Interval, "Interval for periodic alive ping in seconds");
            // 
            // TB_Interval
            // 
            this.TB_Interval.AccessibleName = "icmp";
            this.TB_Interval.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TB_Interval.Location = new System.Drawing.Point(152, 112);
            this.TB_Interval.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TB_Interval.MaxLength = 5;
            this.TB_Interval.Name = "TB_Interval";
            this.TB_Interval.Size = new System.Drawing.Size(211, 23);
            this.TB_Interval.TabIndex = 68;
            this.TB_Interval.Tag = "interval";
            this.TB_Interval.TextChanged += new System.EventHandler(this.TB_Interval_TextChanged);
            // 
            // TLP4
            // 
            this.TLP4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TLP4.BackColor = System.Drawing.Color.Transparent;
            this.TLP4.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.TLP4.ColumnCount = 2;
            this.TLP4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 169F));
            this.TLP4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.TLP4.Controls.Add(this.P_AllowedProvider, 0, 2);
            this.TLP4.Controls.Add(this.CB_RoamingMode, 1, 0);
            this.TLP4.Controls.Add(this.P_ProviderList, 0, 1);
            this.TLP4.Controls.Add(this.P_RoamingMode, 0, 0);
            this.TLP4.Controls.Add(this.DGV, 1, 1);
            this.TLP4.Controls.Add(this.DGV2, 1, 2);
            this.TLP4.Font = new System.Drawing.Font("MS Reference Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TLP4.ForeColor = System.Drawing.Color.Black;
            this.TLP4.Location = new System.Drawing.Point(379, 85);
            this.TLP4.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TLP4.Name = "TLP4";
            this.TLP4.RowCount = 3;
            this.TLP4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.TLP4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 231F));
            this.TLP4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 196F));
            this.TLP4.Size = new System.Drawing.Size(1090, 475);
            this.TLP4.TabIndex = 69;
            this.TLP4.Visible = false;
            // 
            // P_AllowedProvider
            // 
            this.P_AllowedProvider.BackColor = System.Drawing.Color.Transparent;
            this.P_AllowedProvider.Controls.Add(this.L_AllowedProvider);
            this.P_AllowedProvider.Dock = System.Windows.Forms.DockStyle.Fill;
            this.P_AllowedProvider.Location = new System.Drawing.Point(5, 272);
            this.P_AllowedProvider.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.P_AllowedProvider.Name = "P_AllowedProvider";
            this.P_AllowedProvider.Size = new System.Drawing.Size(161, 199);
            this.P_AllowedProvider.TabIndex = 76;
            // 
            // L_AllowedProvider
            // 
            this.L_AllowedProvider.AutoSize = true;
            this.L_AllowedProvider.Dock = System.Windows.Forms.DockStyle.Left;
            this.L_AllowedProvider.Location = new System.Drawing.Point(0, 0);
            this.L_AllowedProvider.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.L_AllowedProvider.Name = "L_AllowedProvider";
            this.L_AllowedProvider.Padding = new System.Windows.Forms.Padding(0, 7, 0, 0);
            this.L_AllowedProvider.Size = new System.Drawing.Size(121, 23);
            this.L_AllowedProvider.TabIndex = 77;
            this.L_AllowedProvider.Text = "Allowed Provider:";
            this.toolTip1.SetToolTip(this.L_AllowedProvider, "Provider-ID that can be used for connection");
            // 
            // CB_RoamingMode
            // 
            this.CB_RoamingMode.Dock = System.Windows.Forms.DockStyle.Left;
            this.CB_RoamingMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CB_RoamingMode.FormattingEnabled = true;
            this.CB_RoamingMode.Items.AddRange(new object[] {
            "AUTO",
            "OFF",
            "MANUELL"});
            this.CB_RoamingMode.Location = new System.Drawing.Point(175, 4);
            this.CB_RoamingMode.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.CB_RoamingMode.Name = "CB_RoamingMode";
            this.CB_RoamingMode.Size = new System.Drawing.Size(185, 24);
            this.CB_RoamingMode.TabIndex = 72;
            this.CB_RoamingMode.Tag = "roamingmode";
            this.CB_RoamingMode.Visible = false;
            // 
            // P_ProviderList
            // 
            this.P_ProviderList.BackColor = System.Drawing.Color.Transparent;
            this.P_ProviderList.Controls.Add(this.L_ProviderList);
            this.P_ProviderList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.P_ProviderList.Location = new System.Drawing.Point(5, 40);
            this.P_ProviderList.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.P_ProviderList.Name = "P_ProviderList";
            this.P_ProviderList.Size = new System.Drawing.Size(161, 225);
            this.P_ProviderList.TabIndex = 73;
            // 
            // L_ProviderList
            // 
            this.L_ProviderList.AutoSize = true;
            this.L_ProviderList.Dock = System.Windows.Forms.DockStyle.Left;
            this.L_ProviderList.Location = new System.Drawing.Point(0, 0);
            this.L_ProviderList.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.L_ProviderList.Name = "L_ProviderList";
            this.L_ProviderList.Padding = new System.Windows.Forms.Padding(0, 7, 0, 0);
            this.L_ProviderList.Size = new System.Drawing.Size(94, 23);
            this.L_ProviderList.TabIndex = 74;
            this.L_ProviderList.Text = "Provider List:";
            this.toolTip1.SetToolTip(this.L_ProviderList, "List and configuration data of available providers");
            // 
            // P_RoamingMode
            // 
            this.P_RoamingMode.BackColor = System.Drawing.Color.Transparent;
            this.P_RoamingMode.Controls.Add(this.L_RoamingMode);
            this.P_RoamingMode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.P_RoamingMode.Location = new System.Drawing.Point(5, 4);
            this.P_RoamingMode.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.P_RoamingMode.Name = "P_RoamingMode";
            this.P_RoamingMode.Size = new System.Drawing.Size(161, 29);
            this.P_RoamingMode.TabIndex = 37;
            // 
            // L_RoamingMode
            // 
            this.L_RoamingMode.AutoSize = true;
            this.L_RoamingMode.Dock = System.Windows.Forms.DockStyle.Left;
            this.L_RoamingMode.Location = new System.Drawing.Point(0, 0);
            this.L_RoamingMode.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.L_RoamingMode.Name = "L_RoamingMode";
            this.L_RoamingMode.Padding = new System.Windows.Forms.Padding(0, 7, 0, 0);
            this.L_RoamingMode.Size = new System.Drawing.Size(107, 23);
            this.L_RoamingMode.TabIndex = 1;
            this.L_RoamingMode.Text = "Roaming Mode:";
            this.toolTip1.SetToolTip(this.L_RoamingMode, "Used Roaming mode (default auto)");
            // 
            // DGV
            // 
            this.DGV.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.Sunken;
            this.DGV.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Sunken;
            this.DGV.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DGV.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Colproviderid,
            this.Coluser,
            this.Colpassword,
            this.Colapn});
            this.DGV.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DGV.Location = new System.Drawing.Point(175, 40);
            this.DGV.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.DGV.Name = "DGV";
            this.DGV.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Sunken;
            this.DGV.Size = new System.Drawing.Size(940, 225);
            this.DGV.TabIndex = 75;
            this.DGV.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.DGV_CellValueChanged);
            // 
            // Colproviderid
            // 
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
            this.Colproviderid.DefaultCellStyle = dataGridViewCellStyle1;
            this.Colproviderid.HeaderText = "providerid";
            this.Colproviderid.MaxInputLength = 6;
            this.Colproviderid.Name = "Colproviderid";
            // 
            // Coluser
            // 
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            this.Coluser.DefaultCellStyle = dataGridViewCellStyle2;
            this.Coluser.HeaderText = "user";
            this.Coluser.MaxInputLength = 255;
            this.Coluser.Name = "Coluser";
            // 
            // Colpassword
            // 
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Black;
            this.Colpassword.DefaultCellStyle = dataGridViewCellStyle3;
            this.Colpassword.HeaderText = "password";
            this.Colpassword.MaxInputLength = 255;
            this.Colpassword.Name = "Colpassword";
            // 
            // Colapn
            // 
            this.Colapn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.Black;
            this.Colapn.DefaultCellStyle = dataGridViewCellStyle4;
            this.Colapn.HeaderText = "apn";
            this.Colapn.MaxInputLength = 255;
            this.Colapn.Name = "Colapn";
            // 
            // DGV2
            // 
            this.DGV2.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.Sunken;
            this.DGV2.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Sunken;
            this.DGV2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DGV2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Colproviderid2});
            this.DGV2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DGV2.Location = new System.Drawing.Point(175, 272);
            this.DGV2.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.DGV2.Name = "DGV2";
            this.DGV2.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Sunken;
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.Black;
            this.DGV2.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.DGV2.Size = new System.Drawing.Size(940, 199);
            this.DGV2.TabIndex = 78;
            this.DGV2.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.DGV2_CellValueChanged);
            // 
            // Colproviderid2
            // 
            dataGridViewCellStyle6.ForeColor = System.Drawing.Color.Black;
            this.Colproviderid2.DefaultCellStyle = dataGridViewCellStyle6;
            this.Colproviderid2.HeaderText = "providerid";
            this.Colproviderid2.MaxInputLength = 6;
            this.Colproviderid2.Name = "Colproviderid2";
            // 
            // L_Title
            // 
            this.L_Title.AutoSize = true;
            this.L_Title.BackColor = System.Drawing.Color.Transparent;
            this.L_Title.Font = new System.Drawing.Font("Lucida Sans Unicode", 14.25F, System.Drawing.FontStyle.Bold);
            this.L_Title.ForeColor = System.Drawing.Color.AliceBlue;
            this.L_Title.Location = new System.Drawing.Point(2, -2);
            this.L_Title.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.L_Title.Name = "L_Title";
            this.L_Title.Size = new System.Drawing.Size(104, 35);
            this.L_Title.TabIndex = 2;
            this.L_Title.Text = "NETWORK";
            this.L_Title.UseCompatibleTextRendering = true;
            // 
            // P_Menu
            // 
            this.P_Menu.BackColor = System.Drawing.Color.Transparent;
            this.P_Menu.Controls.Add(this.P_Reboot);
            this.P_Menu.Controls.Add(this.P_Revision);
            this.P_Menu.Controls.Add(this.P_Profile);
            this.P_Menu.Controls.Add(this.P_GetStati);
            this.P_Menu.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.P_Menu.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.P_Menu.ForeColor = System.Drawing.Color.Black;
            this.P_Menu.Location = new System.Drawing.Point(2, 23);
            this.P_Menu.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.P_Menu.Name = "P_Menu";
            this.P_Menu.Size = new System.Drawing.Size(1471, 44);
            this.P_Menu.TabIndex = 1;
            // 
            // P_Reboot
            // 
            this.P_Reboot.Controls.Add(this.B_SetProfile);
            this.P_Reboot.Dock = System.Windows.Forms.DockStyle.Left;
            this.P_Reboot.Location = new System.Drawing.Point(351, 0);
            this.P_Reboot.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.P_Reboot.Name = "P_Reboot";
            this.P_Reboot.Padding = new System.Windows.Forms.Padding(0, 17, 0, 0);
            this.P_Reboot.Size = new System.Drawing.Size(117, 44);
            this.P_Reboot.TabIndex = 11;
            // 
            // B_SetProfile
            // 
            this.B_SetProfile.Enabled = false;
            this.B_SetProfile.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.B_SetProfile.ForeColor = System.Drawing.Color.Black;
            this.B_SetProfile.Location = new System.Drawing.Point(0, 16);
            this.B_SetProfile.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.B_SetProfile.Name = "B_SetProfile";
            this.B_SetProfile.Size = new System.Drawing.Size(117, 29);
            this.B_SetProfile.TabIndex = 12;
            this.B_SetProfile.Text = "SET PROFILE";
            this.B_SetProfile.UseVisualStyleBackColor = true;
            this.B_SetProfile.Click += new System.EventHandler(this.B_SetProfile_Click);
            // 
            // P_Revision
            // 
            this.P_Revision.Controls.Add(this.CB_Revision);
            this.P_Revision.Controls.Add(this.L_Revision);
            this.P_Revision.Dock = System.Windows.Forms.DockStyle.Left;
            this.P_Revision.Location = new System.Drawing.Point(234, 0);
            this.P_Revision.Margin = new System.Windows.Forms.Padding(0);
            this.P_Revision.Name = "P_Revision";
            this.P_Revision.Size = new System.Drawing.Size(117, 44);
            this.P_Revision.TabIndex = 8;
            // 
            // CB_Revision
            // 
            this.CB_Revision.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CB_Revision.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CB_Revision.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CB_Revision.FormattingEnabled = true;
            this.CB_Revision.Items.AddRange(new object[] {
            "2",
            "3"});
            this.CB_Revision.Location = new System.Drawing.Point(0, 17);
            this.CB_Revision.Margin = new System.Windows.Forms.Padding(0);
            this.CB_Revision.Name = "CB_Revision";
            this.CB_Revision.Size = new System.Drawing.Size(117, 25);
            this.CB_Revision.TabIndex = 9;
            this.CB_Revision.SelectedIndexChanged += new System.EventHandler(this.CB_Revision_SelectedIndexChanged);
            // 
            // L_Revision
            // 
            this.L_Revision.Dock = System.Windows.Forms.DockStyle.Top;
            this.L_Revision.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.L_Revision.ForeColor = System.Drawing.Color.White;
            this.L_Revision.Location = new System.Drawing.Point(0, 0);
            this.L_Revision.Margin = new System.Windows.Forms.Padding(0);
            this.L_Revision.Name = "L_Revision";
            this.L_Revision.Padding = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.L_Revision.Size = new System.Drawing.Size(117, 17);
            this.L_Revision.TabIndex = 10;
            this.L_Revision.Text = "REVISION:";
            // 
            // P_Profile
            // 
            this.P_Profile.Controls.Add(this.CB_Profile);
            this.P_Profile.Controls.Add(this.L_NumEntries);
            this.P_Profile.Dock = System.Windows.Forms.DockStyle.Left;
            this.P_Profile.Location = new System.Drawing.Point(117, 0);
            this.P_Profile.Margin = new System.Windows.Forms.Padding(0);
            this.P_Profile.Name = "P_Profile";
            this.P_Profile.Size = new System.Drawing.Size(117, 44);
            this.P_Profile.TabIndex = 5;
            // 
            // CB_Profile
            // 
            this.CB_Profile.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CB_Profile.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CB_Profile.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CB_Profile.FormattingEnabled = true;
            this.CB_Profile.Items.AddRange(new object[] {
            "HAN-CLS",
            "HAN-CON-SRV",
            "WAN"});
            this.CB_Profile.Location = new System.Drawing.Point(0, 17);
            this.CB_Profile.Margin = new System.Windows.Forms.Padding(0);
            this.CB_Profile.Name = "CB_Profile";
            this.CB_Profile.Size = new System.Drawing.Size(117, 25);
            this.CB_Profile.TabIndex = 6;
            this.CB_Profile.SelectedIndexChanged += new System.EventHandler(this.CB_Profile_SelectedIndexChanged);
            // 
            // L_NumEntries
            // 
            this.L_NumEntries.Dock = System.Windows.Forms.DockStyle.Top;
            this.L_NumEntries.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.L_NumEntries.ForeColor = System.Drawing.Color.White;
            this.L_NumEntries.Location = new System.Drawing.Point(0, 0);
            this.L_NumEntries.Margin = new System.Windows.Forms.Padding(0);
            this.L_NumEntries.Name = "L_NumEntries";
            this.L_NumEntries.Padding = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.L_NumEntries.Size = new System.Drawing.Size(117, 17);
            this.L_NumEntries.TabIndex = 7;
            this.L_NumEntries.Text = "PROFILE:";
            // 
            // P_GetStati
            // 
            this.P_GetStati.Controls.Add(this.B_GetProfile);
            this.P_GetStati.Dock = System.Windows.Forms.DockStyle.Left;
            this.P_GetStati.Location = new System.Drawing.Point(0, 0);
            this.P_GetStati.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.P_GetStati.Name = "P_GetStati";
            this.P_GetStati.Padding = new System.Windows.Forms.Padding(0, 17, 0, 0);
            this.P_GetStati.Size = new System.Drawing.Size(117, 44);
            this.P_GetStati.TabIndex = 3;
            this.P_GetStati.Visible = false;
            // 
            // B_GetProfile
            // 
            this.B_GetProfile.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.B_GetProfile.ForeColor = System.Drawing.Color.Black;
            this.B_GetProfile.Location = new System.Drawing.Point(0, 16);
            this.B_GetProfile.Margin = new System.Windows.Forms.Padding(0);
            this.B_GetProfile.Name = "B_GetProfile";
            this.B_GetProfile.Size = new System.Drawing.Size(117, 29);
            this.B_GetProfile.TabIndex = 4;
            this.B_GetProfile.Text = "GET PROFILE";
            this.B_GetProfile.UseVisualStyleBackColor = false;
            this.B_GetProfile.Click += new System.EventHandler(this.B_GetProfile_Click);
            // 
            // P_Head
            // 
            this.P_Head.BackColor = System.Drawing.Color.Transparent;
            this.P_Head.BackgroundImage = global::ObdeVik.Properties.Resources.MenuVerlauf;
            this.P_Head.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.P_Head.Controls.Add(this.P_Menu);
            this.P_Head.Controls.Add(this.L_Title);
            this.P_Head.Dock = System.Windows.Forms.DockStyle.Top;
            this.P_Head.Location = new System.Drawing.Point(0, 0);
            this.P_Head.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.P_Head.Name = "P_Head";
            this.P_Head.Padding = new System.Windows.Forms.Padding(2);
            this.P_Head.Size = new System.Drawing.Size(1475, 69);
            this.P_Head.TabIndex = 0;
            // 
            // UCNetwork
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.P_Body);
            this.Controls.Add(this.P_Head);
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.Name = "UCNetwork";
            this.Size = new System.Drawing.Size(1475, 757);
            this.TabIndexChanged += new System.EventHandler(this.UCNetwork_TabIndexChanged);
            this.P_Body.ResumeLayout(false);
            this.P_Body.PerformLayout();
            this.TLP1.ResumeLayout(false);
            this.TLP1.PerformLayout();
            this.P_Descr.ResumeLayout(false);
            this.P_Descr.PerformLayout();
            this.P_Enable.ResumeLayout(false);
            this.P_Enable.PerformLayout();
            this.TLP2.ResumeLayout(false);
            this.TLP2.PerformLayout();
            this.P_IPVersion.ResumeLayout(false);
            this.P_IPVersion.PerformLayout();
            this.P_Mode.ResumeLayout(false);
            this.P_Mode.PerformLayout();
            this.P_IP4.ResumeLayout(false);
            this.P_IP4.PerformLayout();
            this.P_IP.ResumeLayout(false);
            this.P_IP.PerformLayout();
            this.P_Netmask.ResumeLayout(false);
            this.P_Netmask.PerformLayout();
            this.P_Gateway.ResumeLayout(false);
            this.P_Gateway.PerformLayout();
            this.P_User.ResumeLayout(false);
            this.P_User.PerformLayout();
            this.P_Password.ResumeLayout(false);
            this.P_Password.PerformLayout();
            this.P_PIN.ResumeLayout(false);
            this.P_PIN.PerformLayout();
            this.P_APN.ResumeLayout(false);
            this.P_APN.PerformLayout();
            this.P_ProviderId.ResumeLayout(false);
            this.P_ProviderId.PerformLayout();
            this.TLP3.ResumeLayout(false);
            this.TLP3.PerformLayout();
            this.P_AliveMode.ResumeLayout(false);
            this.P_AliveMode.PerformLayout();
            this.P_Server1.ResumeLayout(false);
            this.P_Server1.PerformLayout();
            this.P_Server2.ResumeLayout(false);
            this.P_Server2.PerformLayout();
            this.P_Interval.ResumeLayout(false);
            this.P_Interval.PerformLayout();
            this.TLP4.ResumeLayout(false);
            this.P_AllowedProvider.ResumeLayout(false);
            this.P_AllowedProvider.PerformLayout();
            this.P_ProviderList.ResumeLayout(false);
            this.P_ProviderList.PerformLayout();
            this.P_RoamingMode.ResumeLayout(false);
            this.P_RoamingMode.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGV)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DGV2)).EndInit();
            this.P_Menu.ResumeLayout(false);
            this.P_Reboot.ResumeLayout(false);
            this.P_Revision.ResumeLayout(false);
            this.P_Profile.ResumeLayout(false);
            this.P_GetStati.ResumeLayout(false);
            this.P_Head.ResumeLayout(false);
            this.P_Head.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.CheckBox CHB_Enable;
        private System.Windows.Forms.TableLayoutPanel TLP1;
        private System.Windows.Forms.TextBox TB_Description;
        private System.Windows.Forms.Label L_Enable;
        private System.Windows.Forms.Label L_Descr;
        private System.Windows.Forms.TableLayoutPanel TLP4;
        private System.Windows.Forms.Label L_RoamingMode;
        private System.Windows.Forms.ComboBox CB_RoamingMode;
        private System.Windows.Forms.Label L_ProviderList;
        private System.Windows.Forms.DataGridView DGV;
        private System.Windows.Forms.TableLayoutPanel TLP2;
        private System.Windows.Forms.Label L_Mode;
        private System.Windows.Forms.TextBox TB_User;
        private System.Windows.Forms.ComboBox CB_Mode;
        private System.Windows.Forms.Label L_Password;
        private System.Windows.Forms.Label L_User;
        private System.Windows.Forms.TextBox TB_Password;
        private System.Windows.Forms.Label L_PIN;
        private System.Windows.Forms.Label L_APN;
        private System.Windows.Forms.Label L_ProviderId;
        private System.Windows.Forms.Label L_IP4;
        private System.Windows.Forms.Label L_Netmask;
        private System.Windows.Forms.Label L_Gateway;
        private System.Windows.Forms.TextBox TB_PIN;
        private System.Windows.Forms.TextBox TB_APN;
        private System.Windows.Forms.TextBox TB_ProviderId;
        private System.Windows.Forms.TableLayoutPanel TLP3;
        private System.Windows.Forms.Label L_Interval;
        private System.Windows.Forms.Label L_AliveMode;
        private System.Windows.Forms.ComboBox CB_AliveMode;
        private System.Windows.Forms.Label L_Server2;
        private System.Windows.Forms.Label L_Server1;
        private System.Windows.Forms.TextBox TB_Interval;
        private System.Windows.Forms.Panel P_Body;
        private System.Windows.Forms.TextBox TB_IP4;
        private System.Windows.Forms.TextBox TB_Netmask;
        private System.Windows.Forms.TextBox TB_Gateway;
        private System.Windows.Forms.TextBox TB_Server2;
        private System.Windows.Forms.TextBox TB_Server1;
        private System.Windows.Forms.Label L_AllowedProvider;
        private System.Windows.Forms.DataGridView DGV2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Colproviderid2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Colproviderid;
        private System.Windows.Forms.DataGridViewTextBoxColumn Coluser;
        private System.Windows.Forms.DataGridViewTextBoxColumn Colpassword;
        private System.Windows.Forms.DataGridViewTextBoxColumn Colapn;
        private System.Windows.Forms.Panel P_Descr;
        private System.Windows.Forms.Panel P_Netmask;
        private System.Windows.Forms.Panel P_IP4;
        private System.Windows.Forms.Panel P_Enable;
        private System.Windows.Forms.Panel P_APN;
        private System.Windows.Forms.Panel P_ProviderId;
        private System.Windows.Forms.Panel P_User;
        private System.Windows.Forms.Panel P_PIN;
        private System.Windows.Forms.Panel P_Password;
        private System.Windows.Forms.Panel P_Mode;
        private System.Windows.Forms.Panel P_RoamingMode;
        private System.Windows.Forms.Panel P_Gateway;
        private System.Windows.Forms.Panel P_Interval;
        private System.Windows.Forms.Panel P_Server2;
        private System.Windows.Forms.Panel P_Server1;
        private System.Windows.Forms.Panel P_AliveMode;
        private System.Windows.Forms.Panel P_AllowedProvider;
        private System.Windows.Forms.Panel P_ProviderList;
        private System.Windows.Forms.Label L_ERROR;
        private System.Windows.Forms.Label L_Title;
        private System.Windows.Forms.Panel P_Menu;
        private System.Windows.Forms.Panel P_Reboot;
        private System.Windows.Forms.Button B_SetProfile;
        private System.Windows.Forms.Panel P_Head;
        private System.Windows.Forms.Panel P_Profile;
        private System.Windows.Forms.ComboBox CB_Profile;
        private System.Windows.Forms.Label L_NumEntries;
        private System.Windows.Forms.Panel P_GetStati;
        private System.Windows.Forms.Button B_GetProfile;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.ComboBox CB_IPVersion;
        private System.Windows.Forms.Panel P_IPVersion;
        private System.Windows.Forms.Label L_IPVersion;
        private System.Windows.Forms.TextBox TB_IP6;
        private System.Windows.Forms.Panel P_Revision;
        private System.Windows.Forms.ComboBox CB_Revision;
        private System.Windows.Forms.Label L_Revision;
        private System.Windows.Forms.Label L_IP6;
        private System.Windows.Forms.Panel P_IP;
    }
}
