namespace ObdeVik
{
    partial class UCLogTable
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.P_Body = new System.Windows.Forms.Panel();
            this.DGV = new System.Windows.Forms.DataGridView();
            this.P_Head = new System.Windows.Forms.Panel();
            this.CHB_NoCount = new System.Windows.Forms.CheckBox();
            this.P_Menu = new System.Windows.Forms.Panel();
            this.P_Filters = new System.Windows.Forms.Panel();
            this.P_Find = new System.Windows.Forms.Panel();
            this.P_FilterByColumn = new System.Windows.Forms.Panel();
            this.TB_Search = new System.Windows.Forms.TextBox();
            this.CHB_Not = new System.Windows.Forms.CheckBox();
            this.CB_Column = new System.Windows.Forms.ComboBox();
            this.L_Search = new System.Windows.Forms.Label();
            this.P_To = new System.Windows.Forms.Panel();
            this.TB_ToOff = new System.Windows.Forms.TextBox();
            this.DTP_To = new System.Windows.Forms.DateTimePicker();
            this.CHB_To = new System.Windows.Forms.CheckBox();
            this.L_To = new System.Windows.Forms.Label();
            this.P_From = new System.Windows.Forms.Panel();
            this.TB_FromOff = new System.Windows.Forms.TextBox();
            this.DTP_From = new System.Windows.Forms.DateTimePicker();
            this.CHB_From = new System.Windows.Forms.CheckBox();
            this.L_From = new System.Windows.Forms.Label();
            this.P_Timespan = new System.Windows.Forms.Panel();
            this.CB_Timespan = new System.Windows.Forms.ComboBox();
            this.L_Timespan = new System.Windows.Forms.Label();
            this.P_Level = new System.Windows.Forms.Panel();
            this.CB_Level = new System.Windows.Forms.ComboBox();
            this.L_Level = new System.Windows.Forms.Label();
            this.P_Selectors = new System.Windows.Forms.Panel();
            this.P_ShowFilter = new System.Windows.Forms.Panel();
            this.B_ShowFilter = new System.Windows.Forms.Button();
            this.P_NumEntries = new System.Windows.Forms.Panel();
            this.CB_Entrys = new System.Windows.Forms.ComboBox();
            this.L_NumEntries = new System.Windows.Forms.Label();
            this.P_Domain = new System.Windows.Forms.Panel();
            this.CB_Domain = new System.Windows.Forms.ComboBox();
            this.L_Domain = new System.Windows.Forms.Label();
            this.P_GetLog = new System.Windows.Forms.Panel();
            this.B_GetEntries = new System.Windows.Forms.Button();
            this.L_Title = new System.Windows.Forms.Label();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.P_Body.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGV)).BeginInit();
            this.P_Head.SuspendLayout();
            this.P_Menu.SuspendLayout();
            this.P_Filters.SuspendLayout();
            this.P_Find.SuspendLayout();
            this.P_FilterByColumn.SuspendLayout();
            this.P_To.SuspendLayout();
            this.P_From.SuspendLayout();
            this.P_Timespan.SuspendLayout();
            this.P_Level.SuspendLayout();
            this.P_Selectors.SuspendLayout();
            this.P_ShowFilter.SuspendLayout();
            this.P_NumEntries.SuspendLayout();
            this.P_Domain.SuspendLayout();
            this.P_GetLog.SuspendLayout();
            this.SuspendLayout();
            // 
            // P_Body
            // 
            this.P_Body.BackgroundImage = global::ObdeVik.Properties.Resources.BodyVerlauf;
            this.P_Body.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.P_Body.Controls.Add(this.DGV);
            this.P_Body.Dock = System.Windows.Forms.DockStyle.Fill;
            this.P_Body.Location = new System.Drawing.Point(0, 69);
            this.P_Body.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.P_Body.Name = "P_Body";
            this.P_Body.Size = new System.Drawing.Size(1475, 688);
            this.P_Body.TabIndex = 32;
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
            this.DGV.Size = new System.Drawing.Size(1475, 688);
            this.DGV.TabIndex = 5;
            this.DGV.Tag = "";
            this.DGV.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.DGV_ColumnWidthChanged);
            this.DGV.Sorted += new System.EventHandler(this.DGV_Sorted);
            // 
            // P_Head
            // 
            this.P_Head.BackColor = System.Drawing.Color.Transparent;
            this.P_Head.BackgroundImage = global::ObdeVik.Properties.Resources.MenuVerlauf;
            this.P_Head.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.P_Head.Controls.Add(this.CHB_NoCount);
            this.P_Head.Controls.Add(this.P_Menu);
            this.P_Head.Controls.Add(this.L_Title);
            this.P_Head.Dock = System.Windows.Forms.DockStyle.Top;
            this.P_Head.Font = new System.Drawing.Font("MS Reference Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.P_Head.Location = new System.Drawing.Point(0, 0);
            this.P_Head.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.P_Head.Name = "P_Head";
            this.P_Head.Padding = new System.Windows.Forms.Padding(2);
            this.P_Head.Size = new System.Drawing.Size(1475, 69);
            this.P_Head.TabIndex = 0;
            // 
            // CHB_NoCount
            // 
            this.CHB_NoCount.Checked = true;
            this.CHB_NoCount.CheckState = System.Windows.Forms.CheckState.Checked;
            this.CHB_NoCount.ForeColor = System.Drawing.SystemColors.Control;
            this.CHB_NoCount.Location = new System.Drawing.Point(210, 1);
            this.CHB_NoCount.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.CHB_NoCount.Name = "CHB_NoCount";
            this.CHB_NoCount.Padding = new System.Windows.Forms.Padding(4, 0, 0, 0);
            this.CHB_NoCount.Size = new System.Drawing.Size(133, 21);
            this.CHB_NoCount.TabIndex = 34;
            this.CHB_NoCount.Text = "continuous";
            this.toolTip.SetToolTip(this.CHB_NoCount, "Select if the request should be splitted or done at once.\r\nWhen done at once, you" +
        " can face errors for large time windows.");
            this.CHB_NoCount.UseVisualStyleBackColor = true;
            this.CHB_NoCount.Visible = false;
            // 
            // P_Menu
            // 
            this.P_Menu.BackColor = System.Drawing.Color.Transparent;
            this.P_Menu.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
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
            this.P_Filters.BackColor = System.Drawing.Color.Transparent;
            this.P_Filters.Controls.Add(this.P_Find);
            this.P_Filters.Controls.Add(this.P_To);
            this.P_Filters.Controls.Add(this.P_From);
            this.P_Filters.Controls.Add(this.P_Timespan);
            this.P_Filters.Controls.Add(this.P_Level);
            this.P_Filters.Dock = System.Windows.Forms.DockStyle.Fill;
            this.P_Filters.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.P_Filters.Location = new System.Drawing.Point(350, 0);
            this.P_Filters.Margin = new System.Windows.Forms.Padding(0);
            this.P_Filters.Name = "P_Filters";
            this.P_Filters.Size = new System.Drawing.Size(1121, 44);
            this.P_Filters.TabIndex = 17;
            this.P_Filters.Visible = false;
            // 
            // P_Find
            // 
            this.P_Find.Controls.Add(this.P_FilterByColumn);
            this.P_Find.Controls.Add(this.L_Search);
            this.P_Find.Dock = System.Windows.Forms.DockStyle.Fill;
            this.P_Find.Location = new System.Drawing.Point(654, 0);
            this.P_Find.Margin = new System.Windows.Forms.Padding(0);
            this.P_Find.Name = "P_Find";
            this.P_Find.Size = new System.Drawing.Size(467, 44);
            this.P_Find.TabIndex = 27;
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
            this.P_FilterByColumn.Size = new System.Drawing.Size(467, 27);
            this.P_FilterByColumn.TabIndex = 29;
            // 
            // TB_Search
            // 
            this.TB_Search.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TB_Search.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TB_Search.ForeColor = System.Drawing.Color.Silver;
            this.TB_Search.Location = new System.Drawing.Point(167, 0);
            this.TB_Search.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TB_Search.MaxLength = 255;
            this.TB_Search.Name = "TB_Search";
            this.TB_Search.Size = new System.Drawing.Size(300, 25);
            this.TB_Search.TabIndex = 31;
            this.TB_Search.Tag = "Press Enter To Start";
            this.TB_Search.Text = "Press Enter To Start";
            this.toolTip.SetToolTip(this.TB_Search, "filter log by this value");
            this.TB_Search.TextChanged += new System.EventHandler(this.TB_Search_TextChanged);
            this.TB_Search.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TB_Search_KeyDown);
            // 
            // CHB_Not
            // 
            this.CHB_Not.Dock = System.Windows.Forms.DockStyle.Left;
            this.CHB_Not.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CHB_Not.Location = new System.Drawing.Point(104, 0);
            this.CHB_Not.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.CHB_Not.Name = "CHB_Not";
            this.CHB_Not.Padding = new System.Windows.Forms.Padding(4, 0, 0, 1);
            this.CHB_Not.Size = new System.Drawing.Size(63, 27);
            this.CHB_Not.TabIndex = 32;
            this.CHB_Not.Text = "NOT";
            this.toolTip.SetToolTip(this.CHB_Not, "show values which don\'t contains the value on the right");
            this.CHB_Not.UseVisualStyleBackColor = true;
            // 
            // CB_Column
            // 
            this.CB_Column.Dock = System.Windows.Forms.DockStyle.Left;
            this.CB_Column.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CB_Column.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CB_Column.FormattingEnabled = true;
            this.CB_Column.Location = new System.Drawing.Point(0, 0);
            this.CB_Column.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.CB_Column.MaxLength = 255;
            this.CB_Column.Name = "CB_Column";
            this.CB_Column.Size = new System.Drawing.Size(104, 25);
            this.CB_Column.TabIndex = 30;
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
            this.L_Search.Size = new System.Drawing.Size(467, 17);
            this.L_Search.TabIndex = 28;
            this.L_Search.Text = "FILTER BY COLUMN:";
            // 
            // P_To
            // 
            this.P_To.Controls.Add(this.TB_ToOff);
            this.P_To.Controls.Add(this.DTP_To);
            this.P_To.Controls.Add(this.CHB_To);
            this.P_To.Controls.Add(this.L_To);
            this.P_To.Dock = System.Windows.Forms.DockStyle.Left;
            this.P_To.ForeColor = System.Drawing.Color.Black;
            this.P_To.Location = new System.Drawing.Point(432, 0);
            this.P_To.Margin = new System.Windows.Forms.Padding(0);
            this.P_To.Name = "P_To";
            this.P_To.Size = new System.Drawing.Size(222, 44);
            this.P_To.TabIndex = 24;
            // 
            // TB_ToOff
            // 
            this.TB_ToOff.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TB_ToOff.Enabled = false;
            this.TB_ToOff.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TB_ToOff.ForeColor = System.Drawing.Color.Black;
            this.TB_ToOff.Location = new System.Drawing.Point(166, 17);
            this.TB_ToOff.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TB_ToOff.MaxLength = 6;
            this.TB_ToOff.Name = "TB_ToOff";
            this.TB_ToOff.Size = new System.Drawing.Size(56, 25);
            this.TB_ToOff.TabIndex = 33;
            this.TB_ToOff.Tag = "+01:00";
            this.TB_ToOff.Text = "+01:00";
            this.toolTip.SetToolTip(this.TB_ToOff, "filter log by this value");
            this.TB_ToOff.TextChanged += new System.EventHandler(this.TB_ToOff_TextChanged);
            // 
            // DTP_To
            // 
            this.DTP_To.Checked = false;
            this.DTP_To.CustomFormat = "dd.MM.yyyy HH:mm";
            this.DTP_To.Dock = System.Windows.Forms.DockStyle.Left;
            this.DTP_To.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DTP_To.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.DTP_To.Location = new System.Drawing.Point(15, 17);
            this.DTP_To.Margin = new System.Windows.Forms.Padding(0);
            this.DTP_To.MaxDate = new System.DateTime(2150, 12, 31, 0, 0, 0, 0);
            this.DTP_To.MinDate = new System.DateTime(1970, 1, 1, 0, 0, 0, 0);
            this.DTP_To.Name = "DTP_To";
            this.DTP_To.Size = new System.Drawing.Size(151, 25);
            this.DTP_To.TabIndex = 26;
            this.DTP_To.Tag = "timestamp";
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
            this.CHB_To.TabIndex = 27;
            this.toolTip.SetToolTip(this.CHB_To, "to time will show the database entries to the selected time");
            this.CHB_To.UseVisualStyleBackColor = true;
            this.CHB_To.CheckedChanged += new System.EventHandler(this.CHB_To_CheckedChanged);
            // 
            // L_To
            // 
            this.L_To.Dock = System.Windows.Forms.DockStyle.Top;
            this.L_To.ForeColor = System.Drawing.Color.White;
            this.L_To.Location = new System.Drawing.Point(0, 0);
            this.L_To.Margin = new System.Windows.Forms.Padding(0);
            this.L_To.Name = "L_To";
            this.L_To.Size = new System.Drawing.Size(222, 17);
            this.L_To.TabIndex = 25;
            this.L_To.Text = "TO:";
            this.toolTip.SetToolTip(this.L_To, "to time will show the database entries to the selected time");
            // 
            // P_From
            // 
            this.P_From.Controls.Add(this.TB_FromOff);
            this.P_From.Controls.Add(this.DTP_From);
            this.P_From.Controls.Add(this.CHB_From);
            this.P_From.Controls.Add(this.L_From);
            this.P_From.Dock = System.Windows.Forms.DockStyle.Left;
            this.P_From.Location = new System.Drawing.Point(210, 0);
            this.P_From.Margin = new System.Windows.Forms.Padding(0);
            this.P_From.Name = "P_From";
            this.P_From.Size = new System.Drawing.Size(222, 44);
            this.P_From.TabIndex = 21;
            // 
            // TB_FromOff
            // 
            this.TB_FromOff.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TB_FromOff.Enabled = false;
            this.TB_FromOff.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TB_FromOff.ForeColor = System.Drawing.Color.Black;
            this.TB_FromOff.Location = new System.Drawing.Point(166, 17);
            this.TB_FromOff.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TB_FromOff.MaxLength = 6;
            this.TB_FromOff.Name = "TB_FromOff";
            this.TB_FromOff.Size = new System.Drawing.Size(56, 25);
            this.TB_FromOff.TabIndex = 34;
            this.TB_FromOff.Tag = "+01:00";
            this.TB_FromOff.Text = "+01:00";
            this.toolTip.SetToolTip(this.TB_FromOff, "filter log by this value");
            this.TB_FromOff.TextChanged += new System.EventHandler(this.TB_FromOff_TextChanged);
            // 
            // DTP_From
            // 
            this.DTP_From.Checked = false;
            this.DTP_From.CustomFormat = "dd.MM.yyyy HH:mm";
            this.DTP_From.Dock = System.Windows.Forms.DockStyle.Left;
            this.DTP_From.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DTP_From.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.DTP_From.Location = new System.Drawing.Point(15, 17);
            this.DTP_From.Margin = new System.Windows.Forms.Padding(0);
            this.DTP_From.MaxDate = new System.DateTime(2150, 12, 31, 0, 0, 0, 0);
            this.DTP_From.MinDate = new System.DateTime(1970, 1, 1, 0, 0, 0, 0);
            this.DTP_From.Name = "DTP_From";
            this.DTP_From.Size = new System.Drawing.Size(151, 25);
            this.DTP_From.TabIndex = 23;
            this.DTP_From.Tag = "timestamp";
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
            this.CHB_From.TabIndex = 24;
            this.toolTip.SetToolTip(this.CHB_From, "from time will show the database entries from this time");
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
            this.L_From.Size = new System.Drawing.Size(222, 17);
            this.L_From.TabIndex = 22;
            this.L_From.Text = "FROM:";
            this.toolTip.SetToolTip(this.L_From, "from time will show the database entries from this time");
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
            this.P_Timespan.TabIndex = 12;
            // 
            // CB_Timespan
            // 
            this.CB_Timespan.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CB_Timespan.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CB_Timespan.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
            this.CB_Timespan.Size = new System.Drawing.Size(105, 25);
            this.CB_Timespan.TabIndex = 14;
            this.toolTip.SetToolTip(this.CB_Timespan, "select timespan");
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
            this.L_Timespan.TabIndex = 13;
            this.L_Timespan.Text = "TIMESPAN:";
            // 
            // P_Level
            // 
            this.P_Level.Controls.Add(this.CB_Level);
            this.P_Level.Controls.Add(this.L_Level);
            this.P_Level.Dock = System.Windows.Forms.DockStyle.Left;
            this.P_Level.Location = new System.Drawing.Point(0, 0);
            this.P_Level.Margin = new System.Windows.Forms.Padding(0);
            this.P_Level.Name = "P_Level";
            this.P_Level.Size = new System.Drawing.Size(105, 44);
            this.P_Level.TabIndex = 18;
            // 
            // CB_Level
            // 
            this.CB_Level.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CB_Level.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CB_Level.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CB_Level.FormattingEnabled = true;
            this.CB_Level.Items.AddRange(new object[] {
            "all",
            "debug",
            "info",
            "warning",
            "error",
            "fatal"});
            this.CB_Level.Location = new System.Drawing.Point(0, 17);
            this.CB_Level.Margin = new System.Windows.Forms.Padding(0);
            this.CB_Level.Name = "CB_Level";
            this.CB_Level.Size = new System.Drawing.Size(105, 25);
            this.CB_Level.TabIndex = 20;
            this.toolTip.SetToolTip(this.CB_Level, "select log level to show");
            this.CB_Level.SelectedIndexChanged += new System.EventHandler(this.CB_Level_SelectedIndexChanged);
            // 
            // L_Level
            // 
            this.L_Level.Dock = System.Windows.Forms.DockStyle.Top;
            this.L_Level.ForeColor = System.Drawing.Color.White;
            this.L_Level.Location = new System.Drawing.Point(0, 0);
            this.L_Level.Margin = new System.Windows.Forms.Padding(0);
            this.L_Level.Name = "L_Level";
            this.L_Level.Size = new System.Drawing.Size(105, 17);
            this.L_Level.TabIndex = 19;
            this.L_Level.Text = "LEVEL:";
            // 
            // P_Selectors
            // 
            this.P_Selectors.Controls.Add(this.P_ShowFilter);
            this.P_Selectors.Controls.Add(this.P_NumEntries);
            this.P_Selectors.Controls.Add(this.P_Domain);
            this.P_Selectors.Controls.Add(this.P_GetLog);
            this.P_Selectors.Dock = System.Windows.Forms.DockStyle.Left;
            this.P_Selectors.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.P_Selectors.Location = new System.Drawing.Point(0, 0);
            this.P_Selectors.Margin = new System.Windows.Forms.Padding(0);
            this.P_Selectors.Name = "P_Selectors";
            this.P_Selectors.Size = new System.Drawing.Size(350, 44);
            this.P_Selectors.TabIndex = 3;
            // 
            // P_ShowFilter
            // 
            this.P_ShowFilter.Controls.Add(this.B_ShowFilter);
            this.P_ShowFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.P_ShowFilter.Location = new System.Drawing.Point(315, 0);
            this.P_ShowFilter.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.P_ShowFilter.Name = "P_ShowFilter";
            this.P_ShowFilter.Size = new System.Drawing.Size(35, 44);
            this.P_ShowFilter.TabIndex = 15;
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
            this.toolTip.SetToolTip(this.B_ShowFilter, "database filters show/hide. this is not used for the read request.");
            this.B_ShowFilter.UseVisualStyleBackColor = false;
            this.B_ShowFilter.Click += new System.EventHandler(this.B_ShowFilter_Click);
            // 
            // P_NumEntries
            // 
            this.P_NumEntries.Controls.Add(this.CB_Entrys);
            this.P_NumEntries.Controls.Add(this.L_NumEntries);
            this.P_NumEntries.Dock = System.Windows.Forms.DockStyle.Left;
            this.P_NumEntries.Location = new System.Drawing.Point(210, 0);
            this.P_NumEntries.Margin = new System.Windows.Forms.Padding(0);
            this.P_NumEntries.Name = "P_NumEntries";
            this.P_NumEntries.Size = new System.Drawing.Size(105, 44);
            this.P_NumEntries.TabIndex = 6;
            // 
            // CB_Entrys
            // 
            this.CB_Entrys.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CB_Entrys.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CB_Entrys.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CB_Entrys.FormattingEnabled = true;
            this.CB_Entrys.Items.AddRange(new object[] {
            "all",
            "10",
            "20",
            "30",
            "40",
            "50",
            "60",
            "70",
            "80",
            "90",
            "100",
            "200",
            "300",
            "400",
            "500"});
            this.CB_Entrys.Location = new System.Drawing.Point(0, 17);
            this.CB_Entrys.Margin = new System.Windows.Forms.Padding(0);
            this.CB_Entrys.Name = "CB_Entrys";
            this.CB_Entrys.Size = new System.Drawing.Size(105, 25);
            this.CB_Entrys.TabIndex = 8;
            this.toolTip.SetToolTip(this.CB_Entrys, "select num entries to read");
            this.CB_Entrys.SelectedIndexChanged += new System.EventHandler(this.CB_Entrys_SelectedIndexChanged);
            // 
            // L_NumEntries
            // 
            this.L_NumEntries.Dock = System.Windows.Forms.DockStyle.Top;
            this.L_NumEntries.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.L_NumEntries.ForeColor = System.Drawing.Color.White;
            this.L_NumEntries.Location = new System.Drawing.Point(0, 0);
            this.L_NumEntries.Margin = new System.Windows.Forms.Padding(0);
            this.L_NumEntries.Name = "L_NumEntries";
            this.L_NumEntries.Size = new System.Drawing.Size(105, 17);
            this.L_NumEntries.TabIndex = 7;
            this.L_NumEntries.Text = "NUM ENTRIES:";
            // 
            // P_Domain
            // 
            this.P_Domain.Controls.Add(this.CB_Domain);
            this.P_Domain.Controls.Add(this.L_Domain);
            this.P_Domain.Dock = System.Windows.Forms.DockStyle.Left;
            this.P_Domain.Location = new System.Drawing.Point(105, 0);
            this.P_Domain.Margin = new System.Windows.Forms.Padding(0);
            this.P_Domain.Name = "P_Domain";
            this.P_Domain.Size = new System.Drawing.Size(105, 44);
            this.P_Domain.TabIndex = 9;
            // 
            // CB_Domain
            // 
            this.CB_Domain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CB_Domain.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CB_Domain.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CB_Domain.FormattingEnabled = true;
            this.CB_Domain.Items.AddRange(new object[] {
            "system",
            "calibration",
            "consumer",
            "import"});
            this.CB_Domain.Location = new System.Drawing.Point(0, 17);
            this.CB_Domain.Margin = new System.Windows.Forms.Padding(0);
            this.CB_Domain.Name = "CB_Domain";
            this.CB_Domain.Size = new System.Drawing.Size(105, 25);
            this.CB_Domain.TabIndex = 11;
            this.toolTip.SetToolTip(this.CB_Domain, "select log table");
            this.CB_Domain.SelectedIndexChanged += new System.EventHandler(this.CB_Domain_SelectedIndexChanged);
            // 
            // L_Domain
            // 
            this.L_Domain.Dock = System.Windows.Forms.DockStyle.Top;
            this.L_Domain.ForeColor = System.Drawing.Color.White;
            this.L_Domain.Location = new System.Drawing.Point(0, 0);
            this.L_Domain.Margin = new System.Windows.Forms.Padding(0);
            this.L_Domain.Name = "L_Domain";
            this.L_Domain.Size = new System.Drawing.Size(105, 17);
            this.L_Domain.TabIndex = 10;
            this.L_Domain.Text = "DOMAIN:";
            // 
            // P_GetLog
            // 
            this.P_GetLog.Controls.Add(this.B_GetEntries);
            this.P_GetLog.Dock = System.Windows.Forms.DockStyle.Left;
            this.P_GetLog.Location = new System.Drawing.Point(0, 0);
            this.P_GetLog.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.P_GetLog.Name = "P_GetLog";
            this.P_GetLog.Padding = new System.Windows.Forms.Padding(0, 17, 0, 0);
            this.P_GetLog.Size = new System.Drawing.Size(105, 44);
            this.P_GetLog.TabIndex = 4;
            // 
            // B_GetEntries
            // 
            this.B_GetEntries.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.B_GetEntries.ForeColor = System.Drawing.Color.Black;
            this.B_GetEntries.Location = new System.Drawing.Point(0, 16);
            this.B_GetEntries.Margin = new System.Windows.Forms.Padding(0);
            this.B_GetEntries.Name = "B_GetEntries";
            this.B_GetEntries.Size = new System.Drawing.Size(105, 29);
            this.B_GetEntries.TabIndex = 5;
            this.B_GetEntries.Text = "READ";
            this.B_GetEntries.UseVisualStyleBackColor = false;
            this.B_GetEntries.Click += new System.EventHandler(this.B_GetLog_Click);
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
            this.L_Title.Size = new System.Drawing.Size(114, 35);
            this.L_Title.TabIndex = 1;
            this.L_Title.Text = "LOG TABLE";
            this.L_Title.UseCompatibleTextRendering = true;
            // 
            // UCLogTable
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.P_Body);
            this.Controls.Add(this.P_Head);
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.Name = "UCLogTable";
            this.Size = new System.Drawing.Size(1475, 757);
            this.TabIndexChanged += new System.EventHandler(this.UCLog_TabIndexChanged);
            this.P_Body.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DGV)).EndInit();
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
            this.P_Level.ResumeLayout(false);
            this.P_Selectors.ResumeLayout(false);
            this.P_ShowFilter.ResumeLayout(false);
            this.P_NumEntries.ResumeLayout(false);
            this.P_Domain.ResumeLayout(false);
            this.P_GetLog.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label L_Domain;
        private System.Windows.Forms.Panel P_Menu;
        private System.Windows.Forms.ComboBox CB_Level;
        private System.Windows.Forms.Label L_Level;            
        private System.Windows.Forms.DateTimePicker DTP_To;
        private System.Windows.Forms.DateTimePicker DTP_From;      
        private System.Windows.Forms.Button B_GetEntries;       
        private System.Windows.Forms.Panel P_Head;
        private System.Windows.Forms.Label L_Title;
        private System.Windows.Forms.Panel P_Body;
        private System.Windows.Forms.ComboBox CB_Column;
        private System.Windows.Forms.TextBox TB_Search;
        private System.Windows.Forms.Label L_Search;
        private System.Windows.Forms.ComboBox CB_Entrys;
        private System.Windows.Forms.Panel P_Filters;
        private System.Windows.Forms.Button B_ShowFilter;
        private System.Windows.Forms.Panel P_Selectors;
        private System.Windows.Forms.Panel P_NumEntries;
        private System.Windows.Forms.Label L_NumEntries;
        private System.Windows.Forms.Panel P_Domain;
        private System.Windows.Forms.Panel P_From;
        private System.Windows.Forms.Panel P_Level;
        private System.Windows.Forms.Panel P_Find;
        private System.Windows.Forms.Panel P_FilterByColumn;
        private System.Windows.Forms.Panel P_To;
        private System.Windows.Forms.Label L_To;
        private System.Windows.Forms.Label L_From;
        private System.Windows.Forms.Panel P_GetLog;        
        private System.Windows.Forms.Panel P_ShowFilter;        
        private System.Windows.Forms.Panel P_Timespan;
        private System.Windows.Forms.ComboBox CB_Timespan;
        private System.Windows.Forms.Label L_Timespan;
        public System.Windows.Forms.DataGridView DGV;
        private System.Windows.Forms.CheckBox CHB_Not;
        private System.Windows.Forms.CheckBox CHB_From;
        private System.Windows.Forms.CheckBox CHB_To;
        private System.Windows.Forms.ToolTip toolTip;
        public System.Windows.Forms.ComboBox CB_Domain;
        private System.Windows.Forms.TextBox TB_ToOff;
        private System.Windows.Forms.TextBox TB_FromOff;
        private System.Windows.Forms.CheckBox CHB_NoCount;
    }
}
