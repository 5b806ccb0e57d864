namespace ObdeVik
{
    partial class UCGraph
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Title title1 = new System.Windows.Forms.DataVisualization.Charting.Title();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            P_Menu = new System.Windows.Forms.Panel();
            B_Configure = new System.Windows.Forms.Button();
            B_Redraw = new System.Windows.Forms.Button();
            P_Submenu = new System.Windows.Forms.Panel();
            P_ChartMenu = new System.Windows.Forms.Panel();
            P_3D = new System.Windows.Forms.Panel();
            NUD_Series3D = new System.Windows.Forms.NumericUpDown();
            CHB_Series3D = new System.Windows.Forms.CheckBox();
            P_NumEntries = new System.Windows.Forms.Panel();
            NUD_SeriesMaxPoints = new System.Windows.Forms.NumericUpDown();
            L_SeriesPoints = new System.Windows.Forms.Label();
            P_ChartType = new System.Windows.Forms.Panel();
            CB_SeriesType = new System.Windows.Forms.ComboBox();
            L_SeriesType = new System.Windows.Forms.Label();
            P_SeriesKey = new System.Windows.Forms.Panel();
            CB_SeriesKeyword = new System.Windows.Forms.ComboBox();
            L_SeriesKeyword = new System.Windows.Forms.Label();
            P_SeriesColumn = new System.Windows.Forms.Panel();
            CB_SeriesColumn = new System.Windows.Forms.ComboBox();
            L_SeriesColumn = new System.Windows.Forms.Label();
            B_YCalculate = new System.Windows.Forms.Button();
            P_YIntervalType = new System.Windows.Forms.Panel();
            CB_YIntervalType = new System.Windows.Forms.ComboBox();
            label13 = new System.Windows.Forms.Label();
            P_YInterval = new System.Windows.Forms.Panel();
            NUD_YInterval = new System.Windows.Forms.NumericUpDown();
            label12 = new System.Windows.Forms.Label();
            P_YMaximum = new System.Windows.Forms.Panel();
            CB_YMax = new System.Windows.Forms.ComboBox();
            label6 = new System.Windows.Forms.Label();
            P_YMinimum = new System.Windows.Forms.Panel();
            CB_YMin = new System.Windows.Forms.ComboBox();
            label10 = new System.Windows.Forms.Label();
            P_YZoom = new System.Windows.Forms.Panel();
            CB_YZoom = new System.Windows.Forms.ComboBox();
            label4 = new System.Windows.Forms.Label();
            P_YKey = new System.Windows.Forms.Panel();
            CB_YKeyword = new System.Windows.Forms.ComboBox();
            label8 = new System.Windows.Forms.Label();
            P_YColumn = new System.Windows.Forms.Panel();
            CB_YColumn = new System.Windows.Forms.ComboBox();
            label3 = new System.Windows.Forms.Label();
            P_Predefined = new System.Windows.Forms.Panel();
            CB_Predefined = new System.Windows.Forms.ComboBox();
            L_Predefined = new System.Windows.Forms.Label();
            TB_Title = new System.Windows.Forms.TextBox();
            L_Placeholder = new System.Windows.Forms.Label();
            B_Visible = new System.Windows.Forms.Button();
            P_Body = new System.Windows.Forms.Panel();
            chart = new System.Windows.Forms.DataVisualization.Charting.Chart();
            P_Legend = new System.Windows.Forms.Panel();
            DGV_Legend = new System.Windows.Forms.DataGridView();
            ColColor = new System.Windows.Forms.DataGridViewButtonColumn();
            ColShow = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            ColName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            toolTip = new System.Windows.Forms.ToolTip(components);
            P_Menu.SuspendLayout();
            P_Submenu.SuspendLayout();
            P_ChartMenu.SuspendLayout();
            P_3D.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)NUD_Series3D).BeginInit();
            P_NumEntries.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)NUD_SeriesMaxPoints).BeginInit();
            P_ChartType.SuspendLayout();
            P_SeriesKey.SuspendLayout();
            P_SeriesColumn.SuspendLayout();
            P_YIntervalType.SuspendLayout();
            P_YInterval.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)NUD_YInterval).BeginInit();
            P_YMaximum.SuspendLayout();
            P_YMinimum.SuspendLayout();
            P_YZoom.SuspendLayout();
            P_YKey.SuspendLayout();
            P_YColumn.SuspendLayout();
            P_Predefined.SuspendLayout();
            P_Body.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)chart).BeginInit();
            P_Legend.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)DGV_Legend).BeginInit();
            SuspendLayout();
            // 
            // P_Menu
            // 
            P_Menu.BackColor = System.Drawing.Color.Transparent;
            P_Menu.BackgroundImage = Properties.Resources.MenuVerlauf;
            P_Menu.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            P_Menu.Controls.Add(B_Configure);
            P_Menu.Controls.Add(B_Redraw);
            P_Menu.Controls.Add(P_Submenu);
            P_Menu.Dock = System.Windows.Forms.DockStyle.Top;
            P_Menu.ForeColor = System.Drawing.Color.White;
            P_Menu.Location = new System.Drawing.Point(0, 0);
            P_Menu.Margin = new System.Windows.Forms.Padding(0);
            P_Menu.Name = "P_Menu";
            P_Menu.Size = new System.Drawing.Size(1247, 40);
            P_Menu.TabIndex = 45;
            // 
            // B_Configure
            // 
            B_Configure.Font = new System.Drawing.Font("Webdings", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 2);
            B_Configure.ForeColor = System.Drawing.Color.Black;
            B_Configure.Location = new System.Drawing.Point(83, 5);
            B_Configure.Name = "B_Configure";
            B_Configure.Size = new System.Drawing.Size(38, 30);
            B_Configure.TabIndex = 36;
            B_Configure.Text = "@";
            B_Configure.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            toolTip.SetToolTip(B_Configure, "configure graph");
            B_Configure.UseVisualStyleBackColor = true;
            B_Configure.Click += B_Configure_Click;
            // 
            // B_Redraw
            // 
            B_Redraw.Font = new System.Drawing.Font("Webdings", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 2);
            B_Redraw.ForeColor = System.Drawing.Color.Black;
            B_Redraw.Location = new System.Drawing.Point(45, 5);
            B_Redraw.Name = "B_Redraw";
            B_Redraw.Size = new System.Drawing.Size(38, 30);
            B_Redraw.TabIndex = 35;
            B_Redraw.Text = "\u008F";
            B_Redraw.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            toolTip.SetToolTip(B_Redraw, "redraw graph");
            B_Redraw.UseCompatibleTextRendering = true;
            B_Redraw.UseVisualStyleBackColor = true;
            B_Redraw.Click += B_Redraw_Click;
            // 
            // P_Submenu
            // 
            P_Submenu.Controls.Add(P_ChartMenu);
            P_Submenu.Controls.Add(TB_Title);
            P_Submenu.Controls.Add(L_Placeholder);
            P_Submenu.Dock = System.Windows.Forms.DockStyle.Fill;
            P_Submenu.Location = new System.Drawing.Point(0, 0);
            P_Submenu.Name = "P_Submenu";
            P_Submenu.Padding = new System.Windows.Forms.Padding(0, 1, 0, 2);
            P_Submenu.Size = new System.Drawing.Size(1247, 40);
            P_Submenu.TabIndex = 35;
            // 
            // P_ChartMenu
            // 
            P_ChartMenu.BackgroundImage = Properties.Resources.MenuVerlauf;
            P_ChartMenu.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            P_ChartMenu.Controls.Add(P_3D);
            P_ChartMenu.Controls.Add(P_NumEntries);
            P_ChartMenu.Controls.Add(P_ChartType);
            P_ChartMenu.Controls.Add(P_SeriesKey);
            P_ChartMenu.Controls.Add(P_SeriesColumn);
            P_ChartMenu.Controls.Add(B_YCalculate);
            P_ChartMenu.Controls.Add(P_YIntervalType);
            P_ChartMenu.Controls.Add(P_YInterval);
            P_ChartMenu.Controls.Add(P_YMaximum);
            P_ChartMenu.Controls.Add(P_YMinimum);
            P_ChartMenu.Controls.Add(P_YZoom);
            P_ChartMenu.Controls.Add(P_YKey);
            P_ChartMenu.Controls.Add(P_YColumn);
            P_ChartMenu.Controls.Add(P_Predefined);
            P_ChartMenu.Dock = System.Windows.Forms.DockStyle.Fill;
            P_ChartMenu.Location = new System.Drawing.Point(124, 1);
            P_ChartMenu.Name = "P_ChartMenu";
            P_ChartMenu.Size = new System.Drawing.Size(1123, 37);
            P_ChartMenu.TabIndex = 65;
            P_ChartMenu.Visible = false;
            // 
            // P_3D
            // 
            P_3D.Controls.Add(NUD_Series3D);
            P_3D.Controls.Add(CHB_Series3D);
            P_3D.Dock = System.Windows.Forms.DockStyle.Left;
            P_3D.Location = new System.Drawing.Point(1022, 0);
            P_3D.Margin = new System.Windows.Forms.Padding(0);
            P_3D.Name = "P_3D";
            P_3D.Size = new System.Drawing.Size(80, 37);
            P_3D.TabIndex = 37;
            // 
            // NUD_Series3D
            // 
            NUD_Series3D.Dock = System.Windows.Forms.DockStyle.Fill;
            NUD_Series3D.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            NUD_Series3D.Increment = new decimal(new int[] { 2, 0, 0, 0 });
            NUD_Series3D.Location = new System.Drawing.Point(0, 15);
            NUD_Series3D.Maximum = new decimal(new int[] { 179, 0, 0, 0 });
            NUD_Series3D.Minimum = new decimal(new int[] { 179, 0, 0, int.MinValue });
            NUD_Series3D.Name = "NUD_Series3D";
            NUD_Series3D.Size = new System.Drawing.Size(80, 23);
            NUD_Series3D.TabIndex = 47;
            toolTip.SetToolTip(NUD_Series3D, "angle for 3d view");
            NUD_Series3D.Value = new decimal(new int[] { 30, 0, 0, 0 });
            NUD_Series3D.ValueChanged += NUD_Series3D_ValueChanged;
            // 
            // CHB_Series3D
            // 
            CHB_Series3D.Dock = System.Windows.Forms.DockStyle.Top;
            CHB_Series3D.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            CHB_Series3D.ForeColor = System.Drawing.Color.Black;
            CHB_Series3D.Location = new System.Drawing.Point(0, 0);
            CHB_Series3D.Name = "CHB_Series3D";
            CHB_Series3D.Size = new System.Drawing.Size(80, 15);
            CHB_Series3D.TabIndex = 44;
            CHB_Series3D.Text = "3D";
            toolTip.SetToolTip(CHB_Series3D, "3d view");
            CHB_Series3D.UseCompatibleTextRendering = true;
            CHB_Series3D.UseVisualStyleBackColor = true;
            CHB_Series3D.CheckedChanged += CHB_Series3D_CheckedChanged;
            // 
            // P_NumEntries
            // 
            P_NumEntries.Controls.Add(NUD_SeriesMaxPoints);
            P_NumEntries.Controls.Add(L_SeriesPoints);
            P_NumEntries.Dock = System.Windows.Forms.DockStyle.Left;
            P_NumEntries.Location = new System.Drawing.Point(942, 0);
            P_NumEntries.Margin = new System.Windows.Forms.Padding(0);
            P_NumEntries.Name = "P_NumEntries";
            P_NumEntries.Size = new System.Drawing.Size(80, 37);
            P_NumEntries.TabIndex = 35;
            // 
            // NUD_SeriesMaxPoints
            // 
            NUD_SeriesMaxPoints.Dock = System.Windows.Forms.DockStyle.Fill;
            NUD_SeriesMaxPoints.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            NUD_SeriesMaxPoints.Location = new System.Drawing.Point(0, 15);
            NUD_SeriesMaxPoints.Maximum = new decimal(new int[] { 99999, 0, 0, 0 });
            NUD_SeriesMaxPoints.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            NUD_SeriesMaxPoints.Name = "NUD_SeriesMaxPoints";
            NUD_SeriesMaxPoints.Size = new System.Drawing.Size(80, 23);
            NUD_SeriesMaxPoints.TabIndex = 73;
            toolTip.SetToolTip(NUD_SeriesMaxPoints, "maximal number of data points per series");
            NUD_SeriesMaxPoints.Value = new decimal(new int[] { 10000, 0, 0, 0 });
            NUD_SeriesMaxPoints.ValueChanged += NUD_SeriesMaxPoints_ValueChanged;
            // 
            // L_SeriesPoints
            // 
            L_SeriesPoints.Dock = System.Windows.Forms.DockStyle.Top;
            L_SeriesPoints.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            L_SeriesPoints.ForeColor = System.Drawing.Color.Black;
            L_SeriesPoints.Location = new System.Drawing.Point(0, 0);
            L_SeriesPoints.Margin = new System.Windows.Forms.Padding(0);
            L_SeriesPoints.Name = "L_SeriesPoints";
            L_SeriesPoints.Size = new System.Drawing.Size(80, 15);
            L_SeriesPoints.TabIndex = 7;
            L_SeriesPoints.Text = "MAX POINTS";
            // 
            // P_ChartType
            // 
            P_ChartType.Controls.Add(CB_SeriesType);
            P_ChartType.Controls.Add(L_SeriesType);
            P_ChartType.Dock = System.Windows.Forms.DockStyle.Left;
            P_ChartType.Location = new System.Drawing.Point(862, 0);
            P_ChartType.Margin = new System.Windows.Forms.Padding(0);
            P_ChartType.Name = "P_ChartType";
            P_ChartType.Size = new System.Drawing.Size(80, 37);
            P_ChartType.TabIndex = 36;
            // 
            // CB_SeriesType
            // 
            CB_SeriesType.Dock = System.Windows.Forms.DockStyle.Fill;
            CB_SeriesType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            CB_SeriesType.DropDownWidth = 100;
            CB_SeriesType.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            CB_SeriesType.Items.AddRange(new object[] { "points", "line", "points + line", "bubbles" });
            CB_SeriesType.Location = new System.Drawing.Point(0, 15);
            CB_SeriesType.Margin = new System.Windows.Forms.Padding(0);
            CB_SeriesType.MaxLength = 5;
            CB_SeriesType.Name = "CB_SeriesType";
            CB_SeriesType.Size = new System.Drawing.Size(80, 23);
            CB_SeriesType.TabIndex = 8;
            CB_SeriesType.SelectedIndexChanged += CB_SeriesType_SelectedIndexChanged;
            // 
            // L_SeriesType
            // 
            L_SeriesType.Dock = System.Windows.Forms.DockStyle.Top;
            L_SeriesType.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            L_SeriesType.ForeColor = System.Drawing.Color.Black;
            L_SeriesType.Location = new System.Drawing.Point(0, 0);
            L_SeriesType.Margin = new System.Windows.Forms.Padding(0);
            L_SeriesType.Name = "L_SeriesType";
            L_SeriesType.Size = new System.Drawing.Size(80, 15);
            L_SeriesType.TabIndex = 7;
            L_SeriesType.Text = "S-TYPE";
            // 
            // P_SeriesKey
            // 
            P_SeriesKey.Controls.Add(CB_SeriesKeyword);
            P_SeriesKey.Controls.Add(L_SeriesKeyword);
            P_SeriesKey.Dock = System.Windows.Forms.DockStyle.Left;
            P_SeriesKey.Location = new System.Drawing.Point(782, 0);
            P_SeriesKey.Margin = new System.Windows.Forms.Padding(0);
            P_SeriesKey.Name = "P_SeriesKey";
            P_SeriesKey.Size = new System.Drawing.Size(80, 37);
            P_SeriesKey.TabIndex = 28;
            // 
            // CB_SeriesKeyword
            // 
            CB_SeriesKeyword.Dock = System.Windows.Forms.DockStyle.Fill;
            CB_SeriesKeyword.DropDownWidth = 100;
            CB_SeriesKeyword.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            CB_SeriesKeyword.FormattingEnabled = true;
            CB_SeriesKeyword.Items.AddRange(new object[] { "all" });
            CB_SeriesKeyword.Location = new System.Drawing.Point(0, 15);
            CB_SeriesKeyword.Margin = new System.Windows.Forms.Padding(0);
            CB_SeriesKeyword.Name = "CB_SeriesKeyword";
            CB_SeriesKeyword.Size = new System.Drawing.Size(80, 23);
            CB_SeriesKeyword.TabIndex = 17;
            toolTip.SetToolTip(CB_SeriesKeyword, "the graphical series keyword allows to setup which series will be extracted from the series column");
            CB_SeriesKeyword.SelectedIndexChanged += CB_SeriesKeyword_SelectedIndexChanged;
            CB_SeriesKeyword.KeyDown += CB_SeriesKeyword_KeyDown;
            // 
            // L_SeriesKeyword
            // 
            L_SeriesKeyword.Dock = System.Windows.Forms.DockStyle.Top;
            L_SeriesKeyword.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            L_SeriesKeyword.ForeColor = System.Drawing.Color.Black;
            L_SeriesKeyword.Location = new System.Drawing.Point(0, 0);
            L_SeriesKeyword.Margin = new System.Windows.Forms.Padding(0);
            L_SeriesKeyword.Name = "L_SeriesKeyword";
            L_SeriesKeyword.Size = new System.Drawing.Size(80, 15);
            L_SeriesKeyword.TabIndex = 16;
            L_SeriesKeyword.Text = "S-KEYWORD";
            // 
            // P_SeriesColumn
            // 
            P_SeriesColumn.Controls.Add(CB_SeriesColumn);
            P_SeriesColumn.Controls.Add(L_SeriesColumn);
            P_SeriesColumn.Dock = System.Windows.Forms.DockStyle.Left;
            P_SeriesColumn.Location = new System.Drawing.Point(702, 0);
            P_SeriesColumn.Margin = new System.Windows.Forms.Padding(0);
            P_SeriesColumn.Name = "P_SeriesColumn";
            P_SeriesColumn.Size = new System.Drawing.Size(80, 37);
            P_SeriesColumn.TabIndex = 26;
            // 
            // CB_SeriesColumn
            // 
            CB_SeriesColumn.Dock = System.Windows.Forms.DockStyle.Fill;
            CB_SeriesColumn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            CB_SeriesColumn.DropDownWidth = 100;
            CB_SeriesColumn.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            CB_SeriesColumn.FormattingEnabled = true;
            CB_SeriesColumn.Location = new System.Drawing.Point(0, 15);
            CB_SeriesColumn.Margin = new System.Windows.Forms.Padding(0);
            CB_SeriesColumn.Name = "CB_SeriesColumn";
            CB_SeriesColumn.Size = new System.Drawing.Size(80, 23);
            CB_SeriesColumn.TabIndex = 17;
            toolTip.SetToolTip(CB_SeriesColumn, "which column represents the graphical series");
            CB_SeriesColumn.SelectedIndexChanged += CB_SeriesColumn_SelectedIndexChanged;
            // 
            // L_SeriesColumn
            // 
            L_SeriesColumn.Dock = System.Windows.Forms.DockStyle.Top;
            L_SeriesColumn.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            L_SeriesColumn.ForeColor = System.Drawing.Color.Black;
            L_SeriesColumn.Location = new System.Drawing.Point(0, 0);
            L_SeriesColumn.Margin = new System.Windows.Forms.Padding(0);
            L_SeriesColumn.Name = "L_SeriesColumn";
            L_SeriesColumn.Size = new System.Drawing.Size(80, 15);
            L_SeriesColumn.TabIndex = 16;
            L_SeriesColumn.Text = "SERIES";
            // 
            // B_YCalculate
            // 
            B_YCalculate.AutoSize = true;
            B_YCalculate.Dock = System.Windows.Forms.DockStyle.Left;
            B_YCalculate.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            B_YCalculate.ForeColor = System.Drawing.Color.Black;
            B_YCalculate.Location = new System.Drawing.Point(620, 0);
            B_YCalculate.Name = "B_YCalculate";
            B_YCalculate.Size = new System.Drawing.Size(82, 37);
            B_YCalculate.TabIndex = 69;
            B_YCalculate.Text = "CALCULATE";
            toolTip.SetToolTip(B_YCalculate, "calculates min and max value for y-axis according to existing data points");
            B_YCalculate.UseVisualStyleBackColor = true;
            B_YCalculate.Click += B_YCalculate_Click;
            // 
            // P_YIntervalType
            // 
            P_YIntervalType.Controls.Add(CB_YIntervalType);
            P_YIntervalType.Controls.Add(label13);
            P_YIntervalType.Dock = System.Windows.Forms.DockStyle.Left;
            P_YIntervalType.Location = new System.Drawing.Point(540, 0);
            P_YIntervalType.Margin = new System.Windows.Forms.Padding(0);
            P_YIntervalType.Name = "P_YIntervalType";
            P_YIntervalType.Size = new System.Drawing.Size(80, 37);
            P_YIntervalType.TabIndex = 71;
            // 
            // CB_YIntervalType
            // 
            CB_YIntervalType.Dock = System.Windows.Forms.DockStyle.Fill;
            CB_YIntervalType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            CB_YIntervalType.DropDownWidth = 100;
            CB_YIntervalType.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            CB_YIntervalType.FormattingEnabled = true;
            CB_YIntervalType.Items.AddRange(new object[] { "String", "Number", "DateTime|Days", "DateTime|Hours", "DateTime|Minutes" });
            CB_YIntervalType.Location = new System.Drawing.Point(0, 15);
            CB_YIntervalType.Margin = new System.Windows.Forms.Padding(0);
            CB_YIntervalType.Name = "CB_YIntervalType";
            CB_YIntervalType.Size = new System.Drawing.Size(80, 23);
            CB_YIntervalType.TabIndex = 18;
            toolTip.SetToolTip(CB_YIntervalType, "y-axis value type");
            CB_YIntervalType.SelectedIndexChanged += CB_YIntervalType_SelectedIndexChanged;
            // 
            // label13
            // 
            label13.Dock = System.Windows.Forms.DockStyle.Top;
            label13.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label13.ForeColor = System.Drawing.Color.White;
            label13.Location = new System.Drawing.Point(0, 0);
            label13.Margin = new System.Windows.Forms.Padding(0);
            label13.Name = "label13";
            label13.Size = new System.Drawing.Size(80, 15);
            label13.TabIndex = 16;
            label13.Text = "Y-TYPE";
            // 
            // P_YInterval
            // 
            P_YInterval.Controls.Add(NUD_YInterval);
            P_YInterval.Controls.Add(label12);
            P_YInterval.Dock = System.Windows.Forms.DockStyle.Left;
            P_YInterval.Location = new System.Drawing.Point(480, 0);
            P_YInterval.Margin = new System.Windows.Forms.Padding(0);
            P_YInterval.Name = "P_YInterval";
            P_YInterval.Size = new System.Drawing.Size(60, 37);
            P_YInterval.TabIndex = 70;
            // 
            // NUD_YInterval
            // 
            NUD_YInterval.Dock = System.Windows.Forms.DockStyle.Fill;
            NUD_YInterval.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            NUD_YInterval.Location = new System.Drawing.Point(0, 15);
            NUD_YInterval.Maximum = new decimal(new int[] { 99999, 0, 0, 0 });
            NUD_YInterval.Name = "NUD_YInterval";
            NUD_YInterval.Size = new System.Drawing.Size(60, 23);
            NUD_YInterval.TabIndex = 72;
            toolTip.SetToolTip(NUD_YInterval, "interval beween 2 y-axis raster lines");
            NUD_YInterval.Value = new decimal(new int[] { 5, 0, 0, 0 });
            NUD_YInterval.ValueChanged += NUD_YInterval_ValueChanged;
            // 
            // label12
            // 
            label12.Dock = System.Windows.Forms.DockStyle.Top;
            label12.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label12.ForeColor = System.Drawing.Color.White;
            label12.Location = new System.Drawing.Point(0, 0);
            label12.Margin = new System.Windows.Forms.Padding(0);
            label12.Name = "label12";
            label12.Size = new System.Drawing.Size(60, 15);
            label12.TabIndex = 16;
            label12.Text = "INTERVAL";
            // 
            // P_YMaximum
            // 
            P_YMaximum.Controls.Add(CB_YMax);
            P_YMaximum.Controls.Add(label6);
            P_YMaximum.Dock = System.Windows.Forms.DockStyle.Left;
            P_YMaximum.Location = new System.Drawing.Point(400, 0);
            P_YMaximum.Margin = new System.Windows.Forms.Padding(0);
            P_YMaximum.Name = "P_YMaximum";
            P_YMaximum.Size = new System.Drawing.Size(80, 37);
            P_YMaximum.TabIndex = 68;
            // 
            // CB_YMax
            // 
            CB_YMax.Dock = System.Windows.Forms.DockStyle.Fill;
            CB_YMax.DropDownWidth = 100;
            CB_YMax.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            CB_YMax.FormattingEnabled = true;
            CB_YMax.Location = new System.Drawing.Point(0, 15);
            CB_YMax.Margin = new System.Windows.Forms.Padding(0);
            CB_YMax.Name = "CB_YMax";
            CB_YMax.Size = new System.Drawing.Size(80, 23);
            CB_YMax.TabIndex = 17;
            toolTip.SetToolTip(CB_YMax, "max y-axis value");
            CB_YMax.KeyDown += CB_YMax_KeyDown;
            CB_YMax.Leave += CB_YMax_Leave;
            // 
            // label6
            // 
            label6.Dock = System.Windows.Forms.DockStyle.Top;
            label6.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label6.ForeColor = System.Drawing.Color.White;
            label6.Location = new System.Drawing.Point(0, 0);
            label6.Margin = new System.Windows.Forms.Padding(0);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(80, 15);
            label6.TabIndex = 16;
            label6.Text = "MAXIMUM";
            // 
            // P_YMinimum
            // 
            P_YMinimum.Controls.Add(CB_YMin);
            P_YMinimum.Controls.Add(label10);
            P_YMinimum.Dock = System.Windows.Forms.DockStyle.Left;
            P_YMinimum.Location = new System.Drawing.Point(320, 0);
            P_YMinimum.Margin = new System.Windows.Forms.Padding(0);
            P_YMinimum.Name = "P_YMinimum";
            P_YMinimum.Size = new System.Drawing.Size(80, 37);
            P_YMinimum.TabIndex = 69;
            // 
            // CB_YMin
            // 
            CB_YMin.Dock = System.Windows.Forms.DockStyle.Fill;
            CB_YMin.DropDownWidth = 100;
            CB_YMin.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            CB_YMin.FormattingEnabled = true;
            CB_YMin.Location = new System.Drawing.Point(0, 15);
            CB_YMin.Margin = new System.Windows.Forms.Padding(0);
            CB_YMin.Name = "CB_YMin";
            CB_YMin.Size = new System.Drawing.Size(80, 23);
            CB_YMin.TabIndex = 17;
            toolTip.SetToolTip(CB_YMin, "min y-axis value");
            CB_YMin.KeyDown += CB_YMin_KeyDown;
            CB_YMin.Leave += CB_YMin_Leave;
            // 
            // label10
            // 
            label10.Dock = System.Windows.Forms.DockStyle.Top;
            label10.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label10.ForeColor = System.Drawing.Color.White;
            label10.Location = new System.Drawing.Point(0, 0);
            label10.Margin = new System.Windows.Forms.Padding(0);
            label10.Name = "label10";
            label10.Size = new System.Drawing.Size(80, 15);
            label10.TabIndex = 16;
            label10.Text = "MINIMUM\r\n";
            // 
            // P_YZoom
            // 
            P_YZoom.Controls.Add(CB_YZoom);
            P_YZoom.Controls.Add(label4);
            P_YZoom.Dock = System.Windows.Forms.DockStyle.Left;
            P_YZoom.Location = new System.Drawing.Point(240, 0);
            P_YZoom.Margin = new System.Windows.Forms.Padding(0);
            P_YZoom.Name = "P_YZoom";
            P_YZoom.Size = new System.Drawing.Size(80, 37);
            P_YZoom.TabIndex = 67;
            // 
            // CB_YZoom
            // 
            CB_YZoom.Dock = System.Windows.Forms.DockStyle.Fill;
            CB_YZoom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            CB_YZoom.DropDownWidth = 100;
            CB_YZoom.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            CB_YZoom.FormattingEnabled = true;
            CB_YZoom.Items.AddRange(new object[] { "auto", "manual" });
            CB_YZoom.Location = new System.Drawing.Point(0, 15);
            CB_YZoom.Margin = new System.Windows.Forms.Padding(0);
            CB_YZoom.Name = "CB_YZoom";
            CB_YZoom.Size = new System.Drawing.Size(80, 23);
            CB_YZoom.TabIndex = 17;
            toolTip.SetToolTip(CB_YZoom, "zoom for y-axis");
            CB_YZoom.SelectedIndexChanged += CB_YZoom_SelectedIndexChanged;
            // 
            // label4
            // 
            label4.Dock = System.Windows.Forms.DockStyle.Top;
            label4.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label4.ForeColor = System.Drawing.Color.White;
            label4.Location = new System.Drawing.Point(0, 0);
            label4.Margin = new System.Windows.Forms.Padding(0);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(80, 15);
            label4.TabIndex = 16;
            label4.Text = "Y-ZOOM";
            // 
            // P_YKey
            // 
            P_YKey.Controls.Add(CB_YKeyword);
            P_YKey.Controls.Add(label8);
            P_YKey.Dock = System.Windows.Forms.DockStyle.Left;
            P_YKey.Location = new System.Drawing.Point(160, 0);
            P_YKey.Margin = new System.Windows.Forms.Padding(0);
            P_YKey.Name = "P_YKey";
            P_YKey.Size = new System.Drawing.Size(80, 37);
            P_YKey.TabIndex = 29;
            // 
            // CB_YKeyword
            // 
            CB_YKeyword.Dock = System.Windows.Forms.DockStyle.Fill;
            CB_YKeyword.DropDownWidth = 100;
            CB_YKeyword.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            CB_YKeyword.FormattingEnabled = true;
            CB_YKeyword.Items.AddRange(new object[] { "all" });
            CB_YKeyword.Location = new System.Drawing.Point(0, 15);
            CB_YKeyword.Margin = new System.Windows.Forms.Padding(0);
            CB_YKeyword.Name = "CB_YKeyword";
            CB_YKeyword.Size = new System.Drawing.Size(80, 23);
            CB_YKeyword.TabIndex = 17;
            toolTip.SetToolTip(CB_YKeyword, "which keywords to use for y-axis");
            CB_YKeyword.SelectedIndexChanged += CB_YKeyword_SelectedIndexChanged;
            CB_YKeyword.KeyDown += CB_YKeyword_KeyDown;
            // 
            // label8
            // 
            label8.Dock = System.Windows.Forms.DockStyle.Top;
            label8.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label8.ForeColor = System.Drawing.Color.White;
            label8.Location = new System.Drawing.Point(0, 0);
            label8.Margin = new System.Windows.Forms.Padding(0);
            label8.Name = "label8";
            label8.Size = new System.Drawing.Size(80, 15);
            label8.TabIndex = 16;
            label8.Text = "Y-KEYWORD";
            // 
            // P_YColumn
            // 
            P_YColumn.Controls.Add(CB_YColumn);
            P_YColumn.Controls.Add(label3);
            P_YColumn.Dock = System.Windows.Forms.DockStyle.Left;
            P_YColumn.Location = new System.Drawing.Point(80, 0);
            P_YColumn.Margin = new System.Windows.Forms.Padding(0);
            P_YColumn.Name = "P_YColumn";
            P_YColumn.Size = new System.Drawing.Size(80, 37);
            P_YColumn.TabIndex = 17;
            // 
            // CB_YColumn
            // 
            CB_YColumn.Dock = System.Windows.Forms.DockStyle.Fill;
            CB_YColumn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            CB_YColumn.DropDownWidth = 100;
            CB_YColumn.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            CB_YColumn.FormattingEnabled = true;
            CB_YColumn.Location = new System.Drawing.Point(0, 15);
            CB_YColumn.Margin = new System.Windows.Forms.Padding(0);
            CB_YColumn.Name = "CB_YColumn";
            CB_YColumn.Size = new System.Drawing.Size(80, 23);
            CB_YColumn.TabIndex = 17;
            toolTip.SetToolTip(CB_YColumn, "which column to use for y-axis");
            CB_YColumn.SelectedIndexChanged += CB_YColumn_SelectedIndexChanged;
            // 
            // label3
            // 
            label3.Dock = System.Windows.Forms.DockStyle.Top;
            label3.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label3.ForeColor = System.Drawing.Color.White;
            label3.Location = new System.Drawing.Point(0, 0);
            label3.Margin = new System.Windows.Forms.Padding(0);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(80, 15);
            label3.TabIndex = 16;
            label3.Text = "Y-COLUMN";
            // 
            // P_Predefined
            // 
            P_Predefined.Controls.Add(CB_Predefined);
            P_Predefined.Controls.Add(L_Predefined);
            P_Predefined.Dock = System.Windows.Forms.DockStyle.Left;
            P_Predefined.Location = new System.Drawing.Point(0, 0);
            P_Predefined.Margin = new System.Windows.Forms.Padding(0);
            P_Predefined.Name = "P_Predefined";
            P_Predefined.Size = new System.Drawing.Size(80, 37);
            P_Predefined.TabIndex = 37;
            // 
            // CB_Predefined
            // 
            CB_Predefined.Dock = System.Windows.Forms.DockStyle.Fill;
            CB_Predefined.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            CB_Predefined.DropDownWidth = 100;
            CB_Predefined.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            CB_Predefined.Items.AddRange(new object[] { "custom", "error", "push", "rssi", "ssin" });
            CB_Predefined.Location = new System.Drawing.Point(0, 15);
            CB_Predefined.Margin = new System.Windows.Forms.Padding(0);
            CB_Predefined.MaxLength = 5;
            CB_Predefined.Name = "CB_Predefined";
            CB_Predefined.Size = new System.Drawing.Size(80, 23);
            CB_Predefined.TabIndex = 8;
            toolTip.SetToolTip(CB_Predefined, "predefined graphs");
            CB_Predefined.SelectedIndexChanged += CB_Predefined_SelectedIndexChanged;
            // 
            // L_Predefined
            // 
            L_Predefined.Dock = System.Windows.Forms.DockStyle.Top;
            L_Predefined.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            L_Predefined.ForeColor = System.Drawing.Color.White;
            L_Predefined.Location = new System.Drawing.Point(0, 0);
            L_Predefined.Margin = new System.Windows.Forms.Padding(0);
            L_Predefined.Name = "L_Predefined";
            L_Predefined.Size = new System.Drawing.Size(80, 15);
            L_Predefined.TabIndex = 7;
            L_Predefined.Text = "PRESETS";
            // 
            // TB_Title
            // 
            TB_Title.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            TB_Title.Font = new System.Drawing.Font("MS Reference Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            TB_Title.Location = new System.Drawing.Point(129, 9);
            TB_Title.Name = "TB_Title";
            TB_Title.Size = new System.Drawing.Size(600, 21);
            TB_Title.TabIndex = 45;
            TB_Title.Text = "Titel";
            TB_Title.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // L_Placeholder
            // 
            L_Placeholder.Dock = System.Windows.Forms.DockStyle.Left;
            L_Placeholder.Location = new System.Drawing.Point(0, 1);
            L_Placeholder.Name = "L_Placeholder";
            L_Placeholder.Size = new System.Drawing.Size(124, 37);
            L_Placeholder.TabIndex = 34;
            // 
            // B_Visible
            // 
            B_Visible.Font = new System.Drawing.Font("Webdings", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 2);
            B_Visible.ForeColor = System.Drawing.Color.Black;
            B_Visible.Location = new System.Drawing.Point(5, 5);
            B_Visible.Name = "B_Visible";
            B_Visible.Size = new System.Drawing.Size(38, 30);
            B_Visible.TabIndex = 32;
            B_Visible.Text = "1";
            B_Visible.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            toolTip.SetToolTip(B_Visible, "visibility on/off");
            B_Visible.UseCompatibleTextRendering = true;
            B_Visible.UseVisualStyleBackColor = true;
            B_Visible.Click += B_Visible_Click;
            // 
            // P_Body
            // 
            P_Body.BackColor = System.Drawing.Color.White;
            P_Body.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            P_Body.Controls.Add(chart);
            P_Body.Controls.Add(P_Legend);
            P_Body.Dock = System.Windows.Forms.DockStyle.Fill;
            P_Body.Location = new System.Drawing.Point(0, 40);
            P_Body.Name = "P_Body";
            P_Body.Size = new System.Drawing.Size(1247, 350);
            P_Body.TabIndex = 46;
            // 
            // chart
            // 
            chart.BackColor = System.Drawing.Color.Transparent;
            chartArea1.AxisX.IsLabelAutoFit = false;
            chartArea1.AxisX.LabelStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            chartArea1.AxisX.LabelStyle.Format = "dd.MM.yyyy HH:mm";
            chartArea1.AxisX.MajorGrid.LineColor = System.Drawing.Color.DimGray;
            chartArea1.AxisX.MajorGrid.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dash;
            chartArea1.AxisY.IntervalAutoMode = System.Windows.Forms.DataVisualization.Charting.IntervalAutoMode.VariableCount;
            chartArea1.AxisY.MajorGrid.LineColor = System.Drawing.Color.DimGray;
            chartArea1.AxisY.MajorGrid.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dash;
            chartArea1.AxisY.Title = "RSSI [dBm]";
            chartArea1.BackColor = System.Drawing.Color.Transparent;
            chartArea1.BorderColor = System.Drawing.Color.White;
            chartArea1.CursorX.IntervalType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Minutes;
            chartArea1.CursorX.IsUserSelectionEnabled = true;
            chartArea1.CursorY.IsUserEnabled = true;
            chartArea1.CursorY.IsUserSelectionEnabled = true;
            chartArea1.InnerPlotPosition.Auto = false;
            chartArea1.InnerPlotPosition.Height = 85F;
            chartArea1.InnerPlotPosition.Width = 90F;
            chartArea1.InnerPlotPosition.X = 10F;
            chartArea1.Name = "ChartArea1";
            chartArea1.Position.Auto = false;
            chartArea1.Position.Height = 92F;
            chartArea1.Position.Width = 96F;
            chartArea1.Position.Y = 8F;
            chart.ChartAreas.Add(chartArea1);
            chart.Dock = System.Windows.Forms.DockStyle.Fill;
            legend1.Enabled = false;
            legend1.Name = "Legend1";
            chart.Legends.Add(legend1);
            chart.Location = new System.Drawing.Point(0, 0);
            chart.Name = "chart";
            chart.Palette = System.Windows.Forms.DataVisualization.Charting.ChartColorPalette.Bright;
            chart.Size = new System.Drawing.Size(1032, 350);
            chart.TabIndex = 46;
            chart.Text = "chart2";
            title1.Font = new System.Drawing.Font("MS Reference Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            title1.Name = "Title1";
            title1.Position.Auto = false;
            title1.Position.Height = 7F;
            title1.Position.Width = 94F;
            title1.Position.X = 3F;
            title1.Position.Y = 2F;
            chart.Titles.Add(title1);
            chart.MouseDoubleClick += chart_MouseDoubleClick;
            chart.MouseMove += chart_MouseMove;
            // 
            // P_Legend
            // 
            P_Legend.Controls.Add(DGV_Legend);
            P_Legend.Dock = System.Windows.Forms.DockStyle.Right;
            P_Legend.Location = new System.Drawing.Point(1032, 0);
            P_Legend.Name = "P_Legend";
            P_Legend.Size = new System.Drawing.Size(215, 350);
            P_Legend.TabIndex = 43;
            // 
            // DGV_Legend
            // 
            DGV_Legend.AllowUserToAddRows = false;
            DGV_Legend.AllowUserToDeleteRows = false;
            DGV_Legend.AllowUserToResizeColumns = false;
            DGV_Legend.AllowUserToResizeRows = false;
            DGV_Legend.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            DGV_Legend.ColumnHeadersVisible = false;
            DGV_Legend.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { ColColor, ColShow, ColName });
            DGV_Legend.Location = new System.Drawing.Point(0, 28);
            DGV_Legend.MultiSelect = false;
            DGV_Legend.Name = "DGV_Legend";
            DGV_Legend.RowHeadersVisible = false;
            DGV_Legend.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            DGV_Legend.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            DGV_Legend.ShowCellErrors = false;
            DGV_Legend.ShowEditingIcon = false;
            DGV_Legend.Size = new System.Drawing.Size(178, 159);
            DGV_Legend.TabIndex = 42;
            DGV_Legend.CellContentClick += DGV_Legend_CellContentClick;
            DGV_Legend.CellContentDoubleClick += DGV_Legend_CellContentDoubleClick;
            DGV_Legend.CellEndEdit += DGV_Legend_CellEndEdit;
            DGV_Legend.CurrentCellDirtyStateChanged += DGV_Legend_CurrentCellDirtyStateChanged;
            // 
            // ColColor
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            ColColor.DefaultCellStyle = dataGridViewCellStyle1;
            ColColor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            ColColor.HeaderText = "Color";
            ColColor.Name = "ColColor";
            ColColor.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            ColColor.Width = 25;
            // 
            // ColShow
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle2.NullValue = false;
            ColShow.DefaultCellStyle = dataGridViewCellStyle2;
            ColShow.HeaderText = "Show";
            ColShow.Name = "ColShow";
            ColShow.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            ColShow.Width = 25;
            // 
            // ColName
            // 
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            ColName.DefaultCellStyle = dataGridViewCellStyle3;
            ColName.HeaderText = "Name";
            ColName.Name = "ColName";
            ColName.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            ColName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // toolTip
            // 
            toolTip.AutomaticDelay = 0;
            toolTip.AutoPopDelay = 5000;
            toolTip.InitialDelay = 100;
            toolTip.ReshowDelay = 0;
            toolTip.ShowAlways = true;
            toolTip.UseAnimation = false;
            toolTip.UseFading = false;
            // 
            // UCGraph
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(B_Visible);
            Controls.Add(P_Body);
            Controls.Add(P_Menu);
            Name = "UCGraph";
            Size = new System.Drawing.Size(1247, 390);
            Leave += UCGraph_Leave;
            P_Menu.ResumeLayout(false);
            P_Submenu.ResumeLayout(false);
            P_Submenu.PerformLayout();
            P_ChartMenu.ResumeLayout(false);
            P_ChartMenu.PerformLayout();
            P_3D.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)NUD_Series3D).EndInit();
            P_NumEntries.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)NUD_SeriesMaxPoints).EndInit();
            P_ChartType.ResumeLayout(false);
            P_SeriesKey.ResumeLayout(false);
            P_SeriesColumn.ResumeLayout(false);
            P_YIntervalType.ResumeLayout(false);
            P_YInterval.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)NUD_YInterval).EndInit();
            P_YMaximum.ResumeLayout(false);
            P_YMinimum.ResumeLayout(false);
            P_YZoom.ResumeLayout(false);
            P_YKey.ResumeLayout(false);
            P_YColumn.ResumeLayout(false);
            P_Predefined.ResumeLayout(false);
            P_Body.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)chart).EndInit();
            P_Legend.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)DGV_Legend).EndInit();
            ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel P_Menu;
        private System.Windows.Forms.Button B_Visible;
        private System.Windows.Forms.Panel P_SeriesKey;
        public System.Windows.Forms.ComboBox CB_SeriesKeyword;
        private System.Windows.Forms.Label L_SeriesKeyword;
        private System.Windows.Forms.Panel P_SeriesColumn;
        private System.Windows.Forms.ComboBox CB_SeriesColumn;
        private System.Windows.Forms.Label L_SeriesColumn;
        private System.Windows.Forms.Panel P_Body;
        private System.Windows.Forms.Panel P_Legend;
        private System.Windows.Forms.DataGridView DGV_Legend;
        private System.Windows.Forms.DataGridViewButtonColumn ColColor;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ColShow;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColName;
        private System.Windows.Forms.TextBox TB_Title;
        private System.Windows.Forms.Label L_Placeholder;
        private System.Windows.Forms.Button B_Redraw;
        private System.Windows.Forms.Button B_Configure;
        private System.Windows.Forms.Panel P_Submenu;
        private System.Windows.Forms.Panel P_NumEntries;
        private System.Windows.Forms.Label L_SeriesPoints;
        private System.Windows.Forms.DataVisualization.Charting.Chart chart;
        private System.Windows.Forms.Panel P_ChartType;
        private System.Windows.Forms.ComboBox CB_SeriesType;
        private System.Windows.Forms.Label L_SeriesType;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.Panel P_Predefined;
        private System.Windows.Forms.ComboBox CB_Predefined;
        private System.Windows.Forms.Label L_Predefined;
        private System.Windows.Forms.Panel P_ChartMenu;
        private System.Windows.Forms.NumericUpDown NUD_Series3D;
        private System.Windows.Forms.CheckBox CHB_Series3D;
        private System.Windows.Forms.NumericUpDown NUD_SeriesMaxPoints;
        private System.Windows.Forms.Panel P_3D;
        private System.Windows.Forms.Button B_YCalculate;
        private System.Windows.Forms.Panel P_YIntervalType;
        private System.Windows.Forms.ComboBox CB_YIntervalType;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Panel P_YInterval;
        private System.Windows.Forms.NumericUpDown NUD_YInterval;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Panel P_YMaximum;
        private System.Windows.Forms.ComboBox CB_YMax;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Panel P_YMinimum;
        private System.Windows.Forms.ComboBox CB_YMin;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Panel P_YZoom;
        private System.Windows.Forms.ComboBox CB_YZoom;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel P_YKey;
        private System.Windows.Forms.ComboBox CB_YKeyword;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Panel P_YColumn;
        private System.Windows.Forms.ComboBox CB_YColumn;
        private System.Windows.Forms.Label label3;
    }
}
