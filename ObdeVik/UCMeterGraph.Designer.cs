using ObdeVik.Properties;

namespace ObdeVik {
    partial class UCMeterGraph {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCMeterGraph));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.P_Head = new System.Windows.Forms.Panel();
            this.P_Menu = new System.Windows.Forms.Panel();
            this.P_Filters = new System.Windows.Forms.Panel();
            this.P_Find = new System.Windows.Forms.Panel();
            this.P_FilterByColumn = new System.Windows.Forms.Panel();
            this.TB_Search = new System.Windows.Forms.TextBox();
            this.CHB_Not = new System.Windows.Forms.CheckBox();
            this.CB_Column = new System.Windows.Forms.ComboBox();
            this.L_Search = new System.Windows.Forms.Label();
            this.P_To = new System.Windows.Forms.Panel();
            this.DTP_To = new System.Windows.Forms.DateTimePicker();
            this.CHB_To = new System.Windows.Forms.CheckBox();
            this.CHB_AutoContinue = new System.Windows.Forms.CheckBox();
            this.L_To = new System.Windows.Forms.Label();
            this.P_From = new System.Windows.Forms.Panel();
            this.DTP_From = new System.Windows.Forms.DateTimePicker();
            this.CHB_From = new System.Windows.Forms.CheckBox();
            this.L_From = new System.Windows.Forms.Label();
            this.P_Timespan = new System.Windows.Forms.Panel();
            this.CB_Timespan = new System.Windows.Forms.ComboBox();
            this.L_Timespan = new System.Windows.Forms.Label();
            this.P_TAFList = new System.Windows.Forms.Panel();
            this.CB_TAFList = new System.Windows.Forms.ComboBox();
            this.L_Taflist = new System.Windows.Forms.Label();
            this.P_Selectors = new System.Windows.Forms.Panel();
            this.P_ShowFilter = new System.Windows.Forms.Panel();
            this.B_ShowFilter = new System.Windows.Forms.Button();
            this.P_Meter = new System.Windows.Forms.Panel();
            this.CB_Meter = new System.Windows.Forms.ComboBox();
            this.L_Meter = new System.Windows.Forms.Label();
            this.P_GetLog = new System.Windows.Forms.Panel();
            this.B_Redraw = new System.Windows.Forms.Button();
            this.CHB_AutoRedraw = new System.Windows.Forms.CheckBox();
            this.L_Title = new System.Windows.Forms.Label();
            this.P_Body = new System.Windows.Forms.Panel();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.DGV = new System.Windows.Forms.DataGridView();
            this.P_Rest1 = new System.Windows.Forms.Panel();
            this.P_Rest2 = new System.Windows.Forms.Panel();
            this.P_Rest3 = new System.Windows.Forms.Panel();
            this.P_Dummy = new System.Windows.Forms.Panel();
            this.splitter4 = new System.Windows.Forms.Splitter();
            this.P_4 = new System.Windows.Forms.Panel();
            this.splitter3 = new System.Windows.Forms.Splitter();
            this.P_3 = new System.Windows.Forms.Panel();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.P_2 = new System.Windows.Forms.Panel();
            this.splitter2 = new System.Windows.Forms.Splitter();
            this.P_1 = new System.Windows.Forms.Panel();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.P_Head.SuspendLayout();
            this.P_Menu.SuspendLayout();
            this.P_Filters.SuspendLayout();
            this.P_Find.SuspendLayout();
            this.P_FilterByColumn.SuspendLayout();
            this.P_To.SuspendLayout();
            this.P_From.SuspendLayout();
            this.P_Timespan.SuspendLayout();
            this.P_TAFList.SuspendLayout();
            this.P_Selectors.SuspendLayout();
            this.P_ShowFilter.SuspendLayout();
            this.P_Meter.SuspendLayout();
            this.P_GetLog.SuspendLayout();
            this.P_Body.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGV)).BeginInit();
            this.P_Rest1.SuspendLayout();
            this.P_Rest2.SuspendLayout();
            this.P_Rest3.SuspendLayout();
            this.SuspendLayout();
            // 
            // P_Head
            // 
            this.P_Head.BackColor = System.Drawing.Color.Transparent;
            this.P_Head.BackgroundImage = global::ObdeVik.Properties.Resources.MenuVerlauf;
            this.P_Head.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.P_Head.Controls.Add(this.P_Menu);
            this.P_Head.Controls.Add(this.L_Title);
            this.P_Head.Dock = System.Windows.Forms.DockStyle.Top;
            this.P_Head.Font = new System.Drawing.Font("MS Reference Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.P_Head.Location = new System.Drawing.Point(0, 0);
            this.P_Head.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.P_Head.Name = "P_Head";
            this.P_Head.Padding = new System.Windows.Forms.Padding(2);
            this.P_Head.Size = new System.Drawing.Size(1475, 69);
            this.P_Head.TabIndex = 3;
            // 
            // P_Menu
            // 
            this.P_Menu.BackColor = System.Drawing.Color.Transparent;
            this.P_Menu.Controls.Add(this.P_Filters);
            this.P_Menu.Controls.Add(this.P_Selectors);
            this.P_Menu.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.P_Menu.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.P_Menu.ForeColor = System.Drawing.Color.Black;
            this.P_Menu.Location = new System.Drawing.Point(2, 23);
            this.P_Menu.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.P_Menu.Name = "P_Menu";
            this.P_Menu.Size = new System.Drawing.Size(1471, 44);
            this.P_Menu.TabIndex = 2;
            // 
            // P_Filters
            // 
            this.P_Filters.Controls.Add(this.P_Find);
            this.P_Filters.Controls.Add(this.P_To);
            this.P_Filters.Controls.Add(this.P_From);
            this.P_Filters.Controls.Add(this.P_Timespan);
            this.P_Filters.Controls.Add(this.P_TAFList);
            this.P_Filters.Dock = System.Windows.Forms.DockStyle.Fill;
            this.P_Filters.Location = new System.Drawing.Point(280, 0);
            this.P_Filters.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.P_Filters.Name = "P_Filters";
            this.P_Filters.Size = new System.Drawing.Size(1191, 44);
            this.P_Filters.TabIndex = 3;
            this.P_Filters.Visible = false;
            // 
            // P_Find
            // 
            this.P_Find.Controls.Add(this.P_FilterByColumn);
            this.P_Find.Controls.Add(this.L_Search);
            this.P_Find.Dock = System.Windows.Forms.DockStyle.Fill;
            this.P_Find.Location = new System.Drawing.Point(548, 0);
            this.P_Find.Margin = new System.Windows.Forms.Padding(0);
            this.P_Find.Name = "P_Find";
            this.P_Find.Size = new System.Drawing.Size(643, 44);
            this.P_Find.TabIndex = 24;
            // 
            // P_FilterByColumn
            // 
            this.P_FilterByColumn.Controls.Add(this.TB_Search);
            this.P_FilterByColumn.Controls.Add(this.CHB_Not);
            this.P_FilterByColumn.Controls.Add(this.CB_Column);
            this.P_FilterByColumn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.P_FilterByColumn.Location = new System.Drawing.Point(0, 17);
            this.P_FilterByColumn.Margin = new System.Windows.Forms.Padding(0);
            this.P_FilterByColumn.Name = "P_FilterByColumn";
            this.P_FilterByColumn.Size = new System.Drawing.Size(643, 27);
            this.P_FilterByColumn.TabIndex = 26;
            // 
            // TB_Search
            // 
            this.TB_Search.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TB_Search.ForeColor = System.Drawing.Color.Silver;
            this.TB_Search.Location = new System.Drawing.Point(167, 0);
            this.TB_Search.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TB_Search.MaxLength = 255;
            this.TB_Search.Name = "TB_Search";
            this.TB_Search.Size = new System.Drawing.Size(476, 23);
            this.TB_Search.TabIndex = 28;
            this.TB_Search.Tag = "Press Enter To Start";
            this.TB_Search.Text = "Press Enter To Start";
            this.toolTip.SetToolTip(this.TB_Search, "filter log by this value");
            this.TB_Search.TextChanged += new System.EventHandler(this.TB_Search_TextChanged);
            this.TB_Search.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TB_Search_KeyDown);
            // 
            // CHB_Not
            // 
            this.CHB_Not.Dock = System.Windows.Forms.DockStyle.Left;
            this.CHB_Not.Location = new System.Drawing.Point(104, 0);
            this.CHB_Not.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.CHB_Not.Name = "CHB_Not";
            this.CHB_Not.Padding = new System.Windows.Forms.Padding(4, 0, 0, 0);
            this.CHB_Not.Size = new System.Drawing.Size(63, 27);
            this.CHB_Not.TabIndex = 27;
            this.CHB_Not.Text = "NOT";
            this.toolTip.SetToolTip(this.CHB_Not, "show values which don\'t contains the value on the right");
            this.CHB_Not.UseVisualStyleBackColor = true;
            // 
            // CB_Column
            // 
            this.CB_Column.Dock = System.Windows.Forms.DockStyle.Left;
            this.CB_Column.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CB_Column.FormattingEnabled = true;
            this.CB_Column.Items.AddRange(new object[] {
            "obis",
            "name",
            "value",
            "scaler",
            "unit",
            "measurement-time",
            "recording-time",
            "status",
            "signature",
            "timestamp-mt",
            "timestamp-rt"});
            this.CB_Column.Location = new System.Drawing.Point(0, 0);
            this.CB_Column.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.CB_Column.MaxLength = 255;
            this.CB_Column.Name = "CB_Column";
            this.CB_Column.Size = new System.Drawing.Size(104, 23);
            this.CB_Column.TabIndex = 27;
            this.toolTip.SetToolTip(this.CB_Column, "select if a certain column should be filtered");
            this.CB_Column.SelectedIndexChanged += new System.EventHandler(this.CB_Column_SelectedIndexChanged);
            // 
            // L_Search
            // 
            this.L_Search.Dock = System.Windows.Forms.DockStyle.Top;
            this.L_Search.ForeColor = System.Drawing.Color.Black;
            this.L_Search.Location = new System.Drawing.Point(0, 0);
            this.L_Search.Margin = new System.Windows.Forms.Padding(0);
            this.L_Search.Name = "L_Search";
            this.L_Search.Size = new System.Drawing.Size(643, 17);
            this.L_Search.TabIndex = 25;
            this.L_Search.Text = "FILTER BY COLUMN:";
            // 
            // P_To
            // 
            this.P_To.Controls.Add(this.DTP_To);
            this.P_To.Controls.Add(this.CHB_To);
            this.P_To.Controls.Add(this.CHB_AutoContinue);
            this.P_To.Controls.Add(this.L_To);
            this.P_To.Dock = System.Windows.Forms.DockStyle.Left;
            this.P_To.ForeColor = System.Drawing.Color.Black;
            this.P_To.Location = new System.Drawing.Point(379, 0);
            this.P_To.Margin = new System.Windows.Forms.Padding(0);
            this.P_To.Name = "P_To";
            this.P_To.Size = new System.Drawing.Size(169, 44);
            this.P_To.TabIndex = 21;
            // 
            // DTP_To
            // 
            this.DTP_To.Checked = false;
            this.DTP_To.CustomFormat = "dd.MM.yyyy HH:mm";
            this.DTP_To.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DTP_To.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.DTP_To.Location = new System.Drawing.Point(15, 17);
            this.DTP_To.Margin = new System.Windows.Forms.Padding(0);
            this.DTP_To.MaxDate = new System.DateTime(2150, 12, 31, 0, 0, 0, 0);
            this.DTP_To.MinDate = new System.DateTime(1970, 1, 1, 0, 0, 0, 0);
            this.DTP_To.Name = "DTP_To";
            this.DTP_To.Size = new System.Drawing.Size(154, 23);
            this.DTP_To.TabIndex = 23;
            this.DTP_To.Tag = "timestamprt";
            this.DTP_To.ValueChanged += new System.EventHandler(this.DTP_To_ValueChanged);
            // 
            // CHB_To
            // 
            this.CHB_To.AutoSize = true;
            this.CHB_To.Dock = System.Windows.Forms.DockStyle.Left;
            this.CHB_To.Location = new System.Drawing.Point(0, 17);
            this.CHB_To.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.CHB_To.Name = "CHB_To";
            this.CHB_To.Size = new System.Drawing.Size(15, 27);
            this.CHB_To.TabIndex = 28;
            this.toolTip.SetToolTip(this.CHB_To, "use \'to\' value");
            this.CHB_To.UseVisualStyleBackColor = true;
            this.CHB_To.CheckedChanged += new System.EventHandler(this.CHB_To_CheckedChanged);
            // 
            // CHB_AutoContinue
            // 
            this.CHB_AutoContinue.AutoSize = true;
            this.CHB_AutoContinue.BackColor = System.Drawing.Color.Transparent;
            this.CHB_AutoContinue.ForeColor = System.Drawing.Color.White;
            this.CHB_AutoContinue.Location = new System.Drawing.Point(31, -1);
            this.CHB_AutoContinue.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.CHB_AutoContinue.Name = "CHB_AutoContinue";
            this.CHB_AutoContinue.Size = new System.Drawing.Size(84, 19);
            this.CHB_AutoContinue.TabIndex = 3;
            this.CHB_AutoContinue.Text = "CONTINUE";
            this.toolTip.SetToolTip(this.CHB_AutoContinue, "activates periodical refresh (~20 sec), to redraw new values");
            this.CHB_AutoContinue.UseVisualStyleBackColor = false;
            this.CHB_AutoContinue.CheckedChanged += new System.EventHandler(this.CHB_AutoContinue_CheckedChanged);
            // 
            // L_To
            // 
            this.L_To.Dock = System.Windows.Forms.DockStyle.Top;
            this.L_To.ForeColor = System.Drawing.Color.White;
            this.L_To.Location = new System.Drawing.Point(0, 0);
            this.L_To.Margin = new System.Windows.Forms.Padding(0);
            this.L_To.Name = "L_To";
            this.L_To.Size = new System.Drawing.Size(169, 17);
            this.L_To.TabIndex = 22;
            this.L_To.Text = "TO:";
            // 
            // P_From
            // 
            this.P_From.Controls.Add(this.DTP_From);
            this.P_From.Controls.Add(this.CHB_From);
            this.P_From.Controls.Add(this.L_From);
            this.P_From.Dock = System.Windows.Forms.DockStyle.Left;
            this.P_From.Location = new System.Drawing.Point(210, 0);
            this.P_From.Margin = new System.Windows.Forms.Padding(0);
            this.P_From.Name = "P_From";
            this.P_From.Size = new System.Drawing.Size(169, 44);
            this.P_From.TabIndex = 18;
            // 
            // DTP_From
            // 
            this.DTP_From.Checked = false;
            this.DTP_From.CustomFormat = "dd.MM.yyyy HH:mm";
            this.DTP_From.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DTP_From.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.DTP_From.Location = new System.Drawing.Point(15, 17);
            this.DTP_From.Margin = new System.Windows.Forms.Padding(0);
            this.DTP_From.MaxDate = new System.DateTime(2150, 12, 31, 0, 0, 0, 0);
            this.DTP_From.MinDate = new System.DateTime(1970, 1, 1, 0, 0, 0, 0);
            this.DTP_From.Name = "DTP_From";
            this.DTP_From.Size = new System.Drawing.Size(154, 23);
            this.DTP_From.TabIndex = 20;
            this.DTP_From.Tag = "timestamprt";
            this.DTP_From.ValueChanged += new System.EventHandler(this.DTP_From_ValueChanged);
            // 
            // CHB_From
            // 
            this.CHB_From.AutoSize = true;
            this.CHB_From.Dock = System.Windows.Forms.DockStyle.Left;
            this.CHB_From.Location = new System.Drawing.Point(0, 17);
            this.CHB_From.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.CHB_From.Name = "CHB_From";
            this.CHB_From.Size = new System.Drawing.Size(15, 27);
            this.CHB_From.TabIndex = 25;
            this.toolTip.SetToolTip(this.CHB_From, "use \'from\' value");
            this.CHB_From.UseVisualStyleBackColor = true;
            this.CHB_From.CheckedChanged += new System.EventHandler(this.CHB_From_CheckedChanged);
            // 
            // L_From
            // 
            this.L_From.Dock = System.Windows.Forms.DockStyle.Top;
            this.L_From.ForeColor = System.Drawing.Color.White;
            this.L_From.Location = new System.Drawing.Point(0, 0);
            this.L_From.Margin = new System.Windows.Forms.Padding(0);
            this.L_From.Name = "L_From";
            this.L_From.Size = new System.Drawing.Size(169, 17);
            this.L_From.TabIndex = 19;
            this.L_From.Text = "FROM:";
            // 
            // P_Timespan
            // 
            this.P_Timespan.Controls.Add(this.CB_Timespan);
            this.P_Timespan.Controls.Add(this.L_Timespan);
            this.P_Timespan.Dock = System.Windows.Forms.DockStyle.Left;
            this.P_Timespan.Location = new System.Drawing.Point(105, 0);
            this.P_Timespan.Margin = new System.Windows.Forms.Padding(0);
            this.P_Timespan.Name = "P_Timespan";
            this.P_Timespan.Size = new System.Drawing.Size(105, 44);
            this.P_Timespan.TabIndex = 9;
            // 
            // CB_Timespan
            // 
            this.CB_Timespan.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CB_Timespan.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CB_Timespan.FormattingEnabled = true;
            this.CB_Timespan.Items.AddRange(new object[] {
            "all",
            "Today",
            "Yesterday",
            "Last 3 Days",
            "Last 5 Days",
            "Last 7 Days",
            "This Week",
            "Last Week",
            "This Month",
            "Last Month"});
            this.CB_Timespan.Location = new System.Drawing.Point(0, 17);
            this.CB_Timespan.Margin = new System.Windows.Forms.Padding(0);
            this.CB_Timespan.Name = "CB_Timespan";
            this.CB_Timespan.Size = new System.Drawing.Size(105, 23);
            this.CB_Timespan.TabIndex = 11;
            this.toolTip.SetToolTip(this.CB_Timespan, "select timespan for all graphs");
            this.CB_Timespan.SelectedIndexChanged += new System.EventHandler(this.CB_Timespan_SelectedIndexChanged);
            // 
            // L_Timespan
            // 
            this.L_Timespan.Dock = System.Windows.Forms.DockStyle.Top;
            this.L_Timespan.ForeColor = System.Drawing.Color.White;
            this.L_Timespan.Location = new System.Drawing.Point(0, 0);
            this.L_Timespan.Margin = new System.Windows.Forms.Padding(0);
            this.L_Timespan.Name = "L_Timespan";
            this.L_Timespan.Size = new System.Drawing.Size(105, 17);
            this.L_Timespan.TabIndex = 10;
            this.L_Timespan.Text = "TIMESPAN:";
            // 
            // P_TAFList
            // 
            this.P_TAFList.Controls.Add(this.CB_TAFList);
            this.P_TAFList.Controls.Add(this.L_Taflist);
            this.P_TAFList.Dock = System.Windows.Forms.DockStyle.Left;
            this.P_TAFList.Location = new System.Drawing.Point(0, 0);
            this.P_TAFList.Margin = new System.Windows.Forms.Padding(0);
            this.P_TAFList.Name = "P_TAFList";
            this.P_TAFList.Size = new System.Drawing.Size(105, 44);
            this.P_TAFList.TabIndex = 15;
            // 
            // CB_TAFList
            // 
            this.CB_TAFList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CB_TAFList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CB_TAFList.FormattingEnabled = true;
            this.CB_TAFList.Items.AddRange(new object[] {
            "OML",
            "ATL",
            "TWL",
            "TL"});
            this.CB_TAFList.Location = new System.Drawing.Point(0, 17);
            this.CB_TAFList.Margin = new System.Windows.Forms.Padding(0);
            this.CB_TAFList.Name = "CB_TAFList";
            this.CB_TAFList.Size = new System.Drawing.Size(105, 23);
            this.CB_TAFList.TabIndex = 17;
            this.toolTip.SetToolTip(this.CB_TAFList, "select meter tarif list");
            this.CB_TAFList.SelectedIndexChanged += new System.EventHandler(this.CB_Taflist_SelectedIndexChanged);
            // 
            // L_Taflist
            // 
            this.L_Taflist.Dock = System.Windows.Forms.DockStyle.Top;
            this.L_Taflist.ForeColor = System.Drawing.Color.White;
            this.L_Taflist.Location = new System.Drawing.Point(0, 0);
            this.L_Taflist.Margin = new System.Windows.Forms.Padding(0);
            this.L_Taflist.Name = "L_Taflist";
            this.L_Taflist.Size = new System.Drawing.Size(105, 17);
            this.L_Taflist.TabIndex = 16;
            this.L_Taflist.Text = "TAF-LIST:";
            // 
            // P_Selectors
            // 
            this.P_Selectors.Controls.Add(this.P_ShowFilter);
            this.P_Selectors.Controls.Add(this.P_Meter);
            this.P_Selectors.Controls.Add(this.P_GetLog);
            this.P_Selectors.Dock = System.Windows.Forms.DockStyle.Left;
            this.P_Selectors.Location = new System.Drawing.Point(0, 0);
            this.P_Selectors.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.P_Selectors.Name = "P_Selectors";
            this.P_Selectors.Size = new System.Drawing.Size(280, 44);
            this.P_Selectors.TabIndex = 18;
            // 
            // P_ShowFilter
            // 
            this.P_ShowFilter.Controls.Add(this.B_ShowFilter);
            this.P_ShowFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.P_ShowFilter.Location = new System.Drawing.Point(245, 0);
            this.P_ShowFilter.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.P_ShowFilter.Name = "P_ShowFilter";
            this.P_ShowFilter.Size = new System.Drawing.Size(35, 44);
            this.P_ShowFilter.TabIndex = 16;
            // 
            // B_ShowFilter
            // 
            this.B_ShowFilter.Font = new System.Drawing.Font("Wingdings", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.B_ShowFilter.ForeColor = System.Drawing.Color.Black;
            this.B_ShowFilter.Location = new System.Drawing.Point(0, 16);
            this.B_ShowFilter.Margin = new System.Windows.Forms.Padding(0);
            this.B_ShowFilter.Name = "B_ShowFilter";
            this.B_ShowFilter.Size = new System.Drawing.Size(35, 29);
            this.B_ShowFilter.TabIndex = 16;
            this.B_ShowFilter.Text = "Ø";
            this.toolTip.SetToolTip(this.B_ShowFilter, "show/hide optional filter");
            this.B_ShowFilter.UseVisualStyleBackColor = false;
            this.B_ShowFilter.Click += new System.EventHandler(this.B_ShowFilter_Click);
            // 
            // P_Meter
            // 
            this.P_Meter.Controls.Add(this.CB_Meter);
            this.P_Meter.Controls.Add(this.L_Meter);
            this.P_Meter.Dock = System.Windows.Forms.DockStyle.Left;
            this.P_Meter.Location = new System.Drawing.Point(105, 0);
            this.P_Meter.Margin = new System.Windows.Forms.Padding(0);
            this.P_Meter.Name = "P_Meter";
            this.P_Meter.Size = new System.Drawing.Size(140, 44);
            this.P_Meter.TabIndex = 27;
            // 
            // CB_Meter
            // 
            this.CB_Meter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CB_Meter.FormattingEnabled = true;
            this.CB_Meter.Location = new System.Drawing.Point(0, 17);
            this.CB_Meter.Margin = new System.Windows.Forms.Padding(0);
            this.CB_Meter.Name = "CB_Meter";
            this.CB_Meter.Size = new System.Drawing.Size(140, 23);
            this.CB_Meter.TabIndex = 11;
            this.toolTip.SetToolTip(this.CB_Meter, "meter evp-id");
            this.CB_Meter.SelectedIndexChanged += new System.EventHandler(this.CB_Meter_SelectedIndexChanged);
            // 
            // L_Meter
            // 
            this.L_Meter.Dock = System.Windows.Forms.DockStyle.Top;
            this.L_Meter.ForeColor = System.Drawing.Color.White;
            this.L_Meter.Location = new System.Drawing.Point(0, 0);
            this.L_Meter.Margin = new System.Windows.Forms.Padding(0);
            this.L_Meter.Name = "L_Meter";
            this.L_Meter.Size = new System.Drawing.Size(140, 17);
            this.L_Meter.TabIndex = 10;
            this.L_Meter.Text = "EVP-ID:";
            // 
            // P_GetLog
            // 
            this.P_GetLog.Controls.Add(this.B_Redraw);
            this.P_GetLog.Controls.Add(this.CHB_AutoRedraw);
            this.P_GetLog.Dock = System.Windows.Forms.DockStyle.Left;
            this.P_GetLog.Location = new System.Drawing.Point(0, 0);
            this.P_GetLog.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.P_GetLog.Name = "P_GetLog";
            this.P_GetLog.Padding = new System.Windows.Forms.Padding(0, 17, 0, 0);
            this.P_GetLog.Size = new System.Drawing.Size(105, 44);
            this.P_GetLog.TabIndex = 4;
            // 
            // B_Redraw
            // 
            this.B_Redraw.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.B_Redraw.ForeColor = System.Drawing.Color.Black;
            this.B_Redraw.Location = new System.Drawing.Point(0, 16);
            this.B_Redraw.Margin = new System.Windows.Forms.Padding(0);
            this.B_Redraw.Name = "B_Redraw";
            this.B_Redraw.Size = new System.Drawing.Size(105, 29);
            this.B_Redraw.TabIndex = 5;
            this.B_Redraw.Text = "DRAW ALL";
            this.toolTip.SetToolTip(this.B_Redraw, "draw all graphs at once");
            this.B_Redraw.UseVisualStyleBackColor = false;
            this.B_Redraw.Click += new System.EventHandler(this.B_Redraw_Click);
            // 
            // CHB_AutoRedraw
            // 
            this.CHB_AutoRedraw.AutoSize = true;
            this.CHB_AutoRedraw.Checked = true;
            this.CHB_AutoRedraw.CheckState = System.Windows.Forms.CheckState.Checked;
            this.CHB_AutoRedraw.ForeColor = System.Drawing.Color.White;
            this.CHB_AutoRedraw.Location = new System.Drawing.Point(5, 0);
            this.CHB_AutoRedraw.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.CHB_AutoRedraw.Name = "CHB_AutoRedraw";
            this.CHB_AutoRedraw.Size = new System.Drawing.Size(80, 19);
            this.CHB_AutoRedraw.TabIndex = 6;
            this.CHB_AutoRedraw.Text = "automatic";
            this.toolTip.SetToolTip(this.CHB_AutoRedraw, "allow automatic redraw each time a filter value is changed");
            this.CHB_AutoRedraw.UseVisualStyleBackColor = true;
            this.CHB_AutoRedraw.CheckedChanged += new System.EventHandler(this.CHB_AutoRedraw_CheckedChanged);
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
            this.L_Title.Size = new System.Drawing.Size(145, 35);
            this.L_Title.TabIndex = 1;
            this.L_Title.Text = "METER GRAPH";
            this.L_Title.UseCompatibleTextRendering = true;
            // 
            // P_Body
            // 
            this.P_Body.AutoScroll = true;
            this.P_Body.AutoScrollMargin = new System.Drawing.Size(5, 5);
            this.P_Body.AutoScrollMinSize = new System.Drawing.Size(5, 5);
            this.P_Body.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("P_Body.BackgroundImage")));
            this.P_Body.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.P_Body.Controls.Add(this.splitContainer2);
            this.P_Body.Dock = System.Windows.Forms.DockStyle.Fill;
            this.P_Body.Location = new System.Drawing.Point(0, 69);
            this.P_Body.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.P_Body.Name = "P_Body";
            this.P_Body.Size = new System.Drawing.Size(1475, 688);
            this.P_Body.TabIndex = 31;
            this.P_Body.Visible = false;
            // 
            // splitContainer2
            // 
            this.splitContainer2.BackColor = System.Drawing.Color.Transparent;
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.BackColor = System.Drawing.Color.Transparent;
            this.splitContainer2.Panel1.Controls.Add(this.DGV);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.BackColor = System.Drawing.Color.Transparent;
            this.splitContainer2.Panel2.Controls.Add(this.P_Rest1);
            this.splitContainer2.Panel2.Controls.Add(this.splitter2);
            this.splitContainer2.Panel2.Controls.Add(this.P_1);
            this.splitContainer2.Size = new System.Drawing.Size(1458, 1514);
            this.splitContainer2.SplitterDistance = 115;
            this.splitContainer2.SplitterWidth = 2;
            this.splitContainer2.TabIndex = 1;
            // 
            // DGV
            // 
            this.DGV.AllowUserToAddRows = false;
            this.DGV.AllowUserToDeleteRows = false;
            this.DGV.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.DGV.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.DGV.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.DGV.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.SlateGray;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DGV.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.DGV.ColumnHeadersHeight = 20;
            this.DGV.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.DGV.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DGV.EnableHeadersVisualStyles = false;
            this.DGV.Location = new System.Drawing.Point(0, 0);
            this.DGV.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.DGV.Name = "DGV";
            this.DGV.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.DGV.RowHeadersVisible = false;
            this.DGV.RowHeadersWidth = 30;
            this.DGV.ShowEditingIcon = false;
            this.DGV.Size = new System.Drawing.Size(1458, 115);
            this.DGV.TabIndex = 4;
            this.DGV.Tag = "";
            this.DGV.CellContentDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DGV_CellContentDoubleClick);
            this.DGV.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.DGV_ColumnWidthChanged);
            // 
            // P_Rest1
            // 
            this.P_Rest1.BackColor = System.Drawing.Color.Transparent;
            this.P_Rest1.Controls.Add(this.P_Rest2);
            this.P_Rest1.Controls.Add(this.splitter1);
            this.P_Rest1.Controls.Add(this.P_2);
            this.P_Rest1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.P_Rest1.Location = new System.Drawing.Point(0, 337);
            this.P_Rest1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.P_Rest1.Name = "P_Rest1";
            this.P_Rest1.Size = new System.Drawing.Size(1458, 1060);
            this.P_Rest1.TabIndex = 0;
            // 
            // P_Rest2
            // 
            this.P_Rest2.Controls.Add(this.P_Rest3);
            this.P_Rest2.Controls.Add(this.splitter3);
            this.P_Rest2.Controls.Add(this.P_3);
            this.P_Rest2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.P_Rest2.Location = new System.Drawing.Point(0, 337);
            this.P_Rest2.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.P_Rest2.Name = "P_Rest2";
            this.P_Rest2.Size = new System.Drawing.Size(1458, 723);
            this.P_Rest2.TabIndex = 0;
            // 
            // P_Rest3
            // 
            this.P_Rest3.Controls.Add(this.P_Dummy);
            this.P_Rest3.Controls.Add(this.splitter4);
            this.P_Rest3.Controls.Add(this.P_4);
            this.P_Rest3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.P_Rest3.Location = new System.Drawing.Point(0, 337);
            this.P_Rest3.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.P_Rest3.Name = "P_Rest3";
            this.P_Rest3.Size = new System.Drawing.Size(1458, 386);
            this.P_Rest3.TabIndex = 0;
            // 
            // P_Dummy
            // 
            this.P_Dummy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.P_Dummy.Location = new System.Drawing.Point(0, 337);
            this.P_Dummy.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.P_Dummy.Name = "P_Dummy";
            this.P_Dummy.Size = new System.Drawing.Size(1458, 49);
            this.P_Dummy.TabIndex = 0;
            // 
            // splitter4
            // 
            this.splitter4.BackColor = System.Drawing.SystemColors.Control;
            this.splitter4.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitter4.Location = new System.Drawing.Point(0, 335);
            this.splitter4.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitter4.Name = "splitter4";
            this.splitter4.Size = new System.Drawing.Size(1458, 2);
            this.splitter4.TabIndex = 1;
            this.splitter4.TabStop = false;
            // 
            // P_4
            // 
            this.P_4.Dock = System.Windows.Forms.DockStyle.Top;
            this.P_4.Location = new System.Drawing.Point(0, 0);
            this.P_4.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.P_4.MinimumSize = new System.Drawing.Size(0, 17);
            this.P_4.Name = "P_4";
            this.P_4.Size = new System.Drawing.Size(1458, 335);
            this.P_4.TabIndex = 44;
            // 
            // splitter3
            // 
            this.splitter3.BackColor = System.Drawing.SystemColors.Control;
            this.splitter3.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitter3.Location = new System.Drawing.Point(0, 335);
            this.splitter3.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitter3.Name = "splitter3";
            this.splitter3.Size = new System.Drawing.Size(1458, 2);
            this.splitter3.TabIndex = 0;
            this.splitter3.TabStop = false;
            // 
            // P_3
            // 
            this.P_3.Dock = System.Windows.Forms.DockStyle.Top;
            this.P_3.Location = new System.Drawing.Point(0, 0);
            this.P_3.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.P_3.MinimumSize = new System.Drawing.Size(0, 17);
            this.P_3.Name = "P_3";
            this.P_3.Size = new System.Drawing.Size(1458, 335);
            this.P_3.TabIndex = 47;
            // 
            // splitter1
            // 
            this.splitter1.BackColor = System.Drawing.SystemColors.Control;
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitter1.Location = new System.Drawing.Point(0, 335);
            this.splitter1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(1458, 2);
            this.splitter1.TabIndex = 0;
            this.splitter1.TabStop = false;
            // 
            // P_2
            // 
            this.P_2.Dock = System.Windows.Forms.DockStyle.Top;
            this.P_2.Location = new System.Drawing.Point(0, 0);
            this.P_2.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.P_2.MinimumSize = new System.Drawing.Size(0, 17);
            this.P_2.Name = "P_2";
            this.P_2.Size = new System.Drawing.Size(1458, 335);
            this.P_2.TabIndex = 48;
            // 
            // splitter2
            // 
            this.splitter2.BackColor = System.Drawing.SystemColors.Control;
            this.splitter2.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitter2.Location = new System.Drawing.Point(0, 335);
            this.splitter2.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitter2.Name = "splitter2";
            this.splitter2.Size = new System.Drawing.Size(1458, 2);
            this.splitter2.TabIndex = 3;
            this.splitter2.TabStop = false;
            // 
            // P_1
            // 
            this.P_1.Dock = System.Windows.Forms.DockStyle.Top;
            this.P_1.Location = new System.Drawing.Point(0, 0);
            this.P_1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.P_1.MinimumSize = new System.Drawing.Size(0, 17);
            this.P_1.Name = "P_1";
            this.P_1.Size = new System.Drawing.Size(1458, 335);
            this.P_1.TabIndex = 50;
            // 
            // UCMeterGraph
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.P_Body);
            this.Controls.Add(this.P_Head);
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.Name = "UCMeterGraph";
            this.Size = new System.Drawing.Size(1475, 757);
            this.TabIndexChanged += new System.EventHandler(this.UCMeter_TabIndexChanged);
            this.Leave += new System.EventHandler(this.UCMeter_Leave);
            this.P_Head.ResumeLayout(false);
            this.P_Head.PerformLayout();
            this.P_Menu.ResumeLayout(false);
            this.P_Filters.ResumeLayout(false);
            this.P_Find.ResumeLayout(false);
            this.P_FilterByColumn.ResumeLayout(false);
            this.P_FilterByColumn.PerformLayout();
            this.P_To.ResumeLayout(false);
            this.P_To.PerformLayout();
            this.P_From.ResumeLayout(false);
            this.P_From.PerformLayout();
            this.P_Timespan.ResumeLayout(false);
            this.P_TAFList.ResumeLayout(false);
            this.P_Selectors.ResumeLayout(false);
            this.P_ShowFilter.ResumeLayout(false);
            this.P_Meter.ResumeLayout(false);
            this.P_GetLog.ResumeLayout(false);
            this.P_GetLog.PerformLayout();
            this.P_Body.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DGV)).EndInit();
            this.P_Rest1.ResumeLayout(false);
            this.P_Rest2.ResumeLayout(false);
            this.P_Rest3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel P_Head;
        private System.Windows.Forms.Label L_Title;
        private System.Windows.Forms.Panel P_Menu;
        private System.Windows.Forms.Panel P_TAFList;
        private System.Windows.Forms.ComboBox CB_TAFList;
        private System.Windows.Forms.Label L_Taflist;
        private System.Windows.Forms.Panel P_Filters;
        private System.Windows.Forms.Panel P_Find;
        private System.Windows.Forms.Panel P_To;
        private System.Windows.Forms.DateTimePicker DTP_To;
        private System.Windows.Forms.CheckBox CHB_To;
        private System.Windows.Forms.CheckBox CHB_AutoContinue;
        private System.Windows.Forms.Label L_To;
        private System.Windows.Forms.Panel P_From;
        private System.Windows.Forms.DateTimePicker DTP_From;
        private System.Windows.Forms.CheckBox CHB_From;
        private System.Windows.Forms.Label L_From;
        private System.Windows.Forms.Panel P_Timespan;
        private System.Windows.Forms.ComboBox CB_Timespan;
        private System.Windows.Forms.Label L_Search;
        private System.Windows.Forms.Label L_Timespan;
        private System.Windows.Forms.Panel P_FilterByColumn;
        private System.Windows.Forms.TextBox TB_Search;
        private System.Windows.Forms.CheckBox CHB_Not;
        private System.Windows.Forms.ComboBox CB_Column;

        private System.Windows.Forms.Panel P_Selectors;
        private System.Windows.Forms.Panel P_ShowFilter;
        private System.Windows.Forms.Button B_ShowFilter;

        private System.Windows.Forms.Panel P_Meter;
        private System.Windows.Forms.ComboBox CB_Meter;
        private System.Windows.Forms.Label L_Meter;
        private System.Windows.Forms.Panel P_GetLog;
        private System.Windows.Forms.Button B_Redraw;
        private System.Windows.Forms.CheckBox CHB_AutoRedraw;
        private System.Windows.Forms.Panel P_Body;
        private System.Windows.Forms.SplitContainer splitContainer2;
        public System.Windows.Forms.DataGridView DGV;
        private System.Windows.Forms.Panel P_Rest1;
        private System.Windows.Forms.Panel P_Rest2;
        private System.Windows.Forms.Panel P_Rest3;
        private System.Windows.Forms.Panel P_Dummy;
        private System.Windows.Forms.Splitter splitter4;
        private System.Windows.Forms.Panel P_4;
        private System.Windows.Forms.Splitter splitter3;
        private System.Windows.Forms.Panel P_3;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.Panel P_2;
        private System.Windows.Forms.Splitter splitter2;
        private System.Windows.Forms.Panel P_1;
        private System.Windows.Forms.ToolTip toolTip;
    }
}
