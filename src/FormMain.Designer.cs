namespace Obviren
{
    partial class FormMain
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newProjectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openProjectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openRecentProjectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemSaveProject = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemSaveProjectAs = new System.Windows.Forms.ToolStripMenuItem();
            this.newScriptToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openScriptToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openRecentScriptToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveScriptToolStripMenuItemSaveSelectedScriptAs = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.settingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.settingsToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.au3KeyConverterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.autoTAAboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.websiteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.donateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemBlank = new System.Windows.Forms.ToolStripMenuItem();
            this.StatusTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.labelTopStatus = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.panelProject = new System.Windows.Forms.Panel();
            this.panelCellEdit = new System.Windows.Forms.Panel();
            this.labelCellEditTitle = new System.Windows.Forms.Label();
            this.textBoxCellEdit = new System.Windows.Forms.TextBox();
            this.buttonCellEditConfirm = new System.Windows.Forms.Button();
            this.panelHeader = new System.Windows.Forms.Panel();
            this.dataGridViewProject = new System.Windows.Forms.DataGridView();
            this.ColumnHotkey = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnDuration = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Loops = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnEdit = new System.Windows.Forms.DataGridViewButtonColumn();
            this.buttonScriptMoveUp = new System.Windows.Forms.Button();
            this.buttonScriptMoveDown = new System.Windows.Forms.Button();
            this.buttonRemoveScript = new System.Windows.Forms.Button();
            this.buttonScriptImport = new System.Windows.Forms.Button();
            this.buttonProjectRecordShortcut = new System.Windows.Forms.Button();
            this.buttonOpenProjectFolder = new System.Windows.Forms.Button();
            this.panelSelectedScript2 = new System.Windows.Forms.Panel();
            this.textBoxSelecedScriptInfo2 = new System.Windows.Forms.TextBox();
            this.buttonScriptInfoOpenFolder2 = new System.Windows.Forms.Button();
            this.buttonScriptExternalEdit = new System.Windows.Forms.Button();
            this.panelPlay = new System.Windows.Forms.Panel();
            this.buttonScriptPlay = new System.Windows.Forms.Button();
            this.buttonScriptPause = new System.Windows.Forms.Button();
            this.buttonScriptStop = new System.Windows.Forms.Button();
            this.checkBoxPlayKeystrokes = new System.Windows.Forms.CheckBox();
            this.checkBoxPlayMouseActivity = new System.Windows.Forms.CheckBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.panelRecord = new System.Windows.Forms.Panel();
            this.buttonRecordStart = new System.Windows.Forms.Button();
            this.buttonRecordPause = new System.Windows.Forms.Button();
            this.buttonRecordStop = new System.Windows.Forms.Button();
            this.checkBoxRecordKeystrokes = new System.Windows.Forms.CheckBox();
            this.checkBoxRecordMouseActivity = new System.Windows.Forms.CheckBox();
            this.labelRecordCountdown = new System.Windows.Forms.Label();
            this.textBoxRecordCountdown = new System.Windows.Forms.TextBox();
            this.labelRecorderTip = new System.Windows.Forms.Label();
            this.labelScriptMouseLoc = new System.Windows.Forms.Label();
            this.panelSelectedScript1 = new System.Windows.Forms.Panel();
            this.textboxSelectedScriptInfo1 = new System.Windows.Forms.TextBox();
            this.buttonOpenScriptFolder1 = new System.Windows.Forms.Button();
            this.buttonExternalEdit1 = new System.Windows.Forms.Button();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.panelGeneralSettings = new System.Windows.Forms.Panel();
            this.checkBoxShowPlayRecordStatusBar = new System.Windows.Forms.CheckBox();
            this.checkBoxShowConsole = new System.Windows.Forms.CheckBox();
            this.checkBoxAutoSaveProj = new System.Windows.Forms.CheckBox();
            this.checkBoxMinOnRec = new System.Windows.Forms.CheckBox();
            this.checkBoxMinOnPlay = new System.Windows.Forms.CheckBox();
            this.labelThemePick = new System.Windows.Forms.Label();
            this.comboBoxThemePick = new System.Windows.Forms.ComboBox();
            this.panelGlobalKeybinds = new System.Windows.Forms.Panel();
            this.labelRecordKey = new System.Windows.Forms.Label();
            this.textBoxSetGlobalRecordKey = new System.Windows.Forms.TextBox();
            this.labelPauseKey = new System.Windows.Forms.Label();
            this.textBoxSetGlobalPauseKey = new System.Windows.Forms.TextBox();
            this.labelStopKey = new System.Windows.Forms.Label();
            this.textBoxSetGlobalStopKey = new System.Windows.Forms.TextBox();
            this.labelPlayPauseKey = new System.Windows.Forms.Label();
            this.textBoxSetGlobalPlayPauseKey = new System.Windows.Forms.TextBox();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.panelAutoitConvert = new System.Windows.Forms.Panel();
            this.textBoxAutoItConvert = new System.Windows.Forms.TextBox();
            this.buttonAutoitConvert = new System.Windows.Forms.Button();
            this.buttonAutoitClear = new System.Windows.Forms.Button();
            this.buttonAutoitCopy = new System.Windows.Forms.Button();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.labelHelpTitle = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.textBoxMain = new System.Windows.Forms.TextBox();
            this.textBoxInput = new System.Windows.Forms.TextBox();
            this.timerAutoSave = new System.Windows.Forms.Timer(this.components);
            this.toolTipDgv = new System.Windows.Forms.ToolTip(this.components);
            this.menuStrip1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.panelProject.SuspendLayout();
            this.panelCellEdit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewProject)).BeginInit();
            this.panelSelectedScript2.SuspendLayout();
            this.panelPlay.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.panelRecord.SuspendLayout();
            this.panelSelectedScript1.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.panelGeneralSettings.SuspendLayout();
            this.panelGlobalKeybinds.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.panelAutoitConvert.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.settingsToolStripMenuItem,
            this.toolsToolStripMenuItem,
            this.helpToolStripMenuItem,
            this.donateToolStripMenuItem,
            this.toolStripMenuItem1,
            this.toolStripMenuItemBlank,
            this.StatusTSMI});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(760, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newProjectToolStripMenuItem,
            this.openProjectToolStripMenuItem,
            this.openRecentProjectToolStripMenuItem,
            this.toolStripMenuItemSaveProject,
            this.toolStripMenuItemSaveProjectAs,
            this.newScriptToolStripMenuItem,
            this.openScriptToolStripMenuItem,
            this.openRecentScriptToolStripMenuItem,
            this.saveScriptToolStripMenuItemSaveSelectedScriptAs,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.fileToolStripMenuItem.Text = "File";
            this.fileToolStripMenuItem.DropDownOpening += new System.EventHandler(this.fileToolStripMenuItem_DropDownOpening);
            // 
            // newProjectToolStripMenuItem
            // 
            this.newProjectToolStripMenuItem.Name = "newProjectToolStripMenuItem";
            this.newProjectToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
            this.newProjectToolStripMenuItem.Text = "New Project";
            this.newProjectToolStripMenuItem.Click += new System.EventHandler(this.newProjectToolStripMenuItem_Click);
            // 
            // openProjectToolStripMenuItem
            // 
            this.openProjectToolStripMenuItem.Name = "openProjectToolStripMenuItem";
            this.openProjectToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
            this.openProjectToolStripMenuItem.Text = "Open Project..";
            this.openProjectToolStripMenuItem.Click += new System.EventHandler(this.openProjectToolStripMenuItem_Click);
            // 
            // openRecentProjectToolStripMenuItem
            // 
            this.openRecentProjectToolStripMenuItem.Enabled = false;
            this.openRecentProjectToolStripMenuItem.Name = "openRecentProjectToolStripMenuItem";
            this.openRecentProjectToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
            this.openRecentProjectToolStripMenuItem.Text = "Open Recent Project";
            // 
            // toolStripMenuItemSaveProject
            // 
            this.toolStripMenuItemSaveProject.Name = "toolStripMenuItemSaveProject";
            this.toolStripMenuItemSaveProject.Size = new System.Drawing.Size(210, 22);
            this.toolStripMenuItemSaveProject.Text = "Save Project";
            this.toolStripMenuItemSaveProject.Click += new System.EventHandler(this.ToolStripMenuSaveProject_Click);
            // 
            // toolStripMenuItemSaveProjectAs
            // 
            this.toolStripMenuItemSaveProjectAs.Name = "toolStripMenuItemSaveProjectAs";
            this.toolStripMenuItemSaveProjectAs.Size = new System.Drawing.Size(210, 22);
            this.toolStripMenuItemSaveProjectAs.Text = "Save Project As..";
            this.toolStripMenuItemSaveProjectAs.Click += new System.EventHandler(this.toolStripMenuItemSaveProjectAs_Click);
            // 
            // newScriptToolStripMenuItem
            // 
            this.newScriptToolStripMenuItem.Name = "newScriptToolStripMenuItem";
            this.newScriptToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
            this.newScriptToolStripMenuItem.Text = "New Script";
            this.newScriptToolStripMenuItem.Click += new System.EventHandler(this.newScriptToolStripMenuItem_Click);
            // 
            // openScriptToolStripMenuItem
            // 
            this.openScriptToolStripMenuItem.Name = "openScriptToolStripMenuItem";
            this.openScriptToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
            this.openScriptToolStripMenuItem.Text = "Open Script..";
            this.openScriptToolStripMenuItem.Click += new System.EventHandler(this.openScriptToolStripMenuItem_Click);
            // 
            // openRecentScriptToolStripMenuItem
            // 
            this.openRecentScriptToolStripMenuItem.Enabled = false;
            this.openRecentScriptToolStripMenuItem.Name = "openRecentScriptToolStripMenuItem";
            this.openRecentScriptToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
            this.openRecentScriptToolStripMenuItem.Text = "Open Recent Script";
            // 
            // saveScriptToolStripMenuItemSaveSelectedScriptAs
            // 
            this.saveScriptToolStripMenuItemSaveSelectedScriptAs.Name = "saveScriptToolStripMenuItemSaveSelectedScriptAs";
            this.saveScriptToolStripMenuItemSaveSelectedScriptAs.Size = new System.Drawing.Size(210, 22);
            this.saveScriptToolStripMenuItemSaveSelectedScriptAs.Text = "Save Selected Script As..";
            this.saveScriptToolStripMenuItemSaveSelectedScriptAs.Click += new System.EventHandler(this.saveScriptToolStripMenuItem_Click);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // settingsToolStripMenuItem
            // 
            this.settingsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.settingsToolStripMenuItem1});
            this.settingsToolStripMenuItem.Name = "settingsToolStripMenuItem";
            this.settingsToolStripMenuItem.Size = new System.Drawing.Size(61, 20);
            this.settingsToolStripMenuItem.Text = "Settings";
            // 
            // settingsToolStripMenuItem1
            // 
            this.settingsToolStripMenuItem1.Name = "settingsToolStripMenuItem1";
            this.settingsToolStripMenuItem1.Size = new System.Drawing.Size(180, 22);
            this.settingsToolStripMenuItem1.Text = "Settings";
            this.settingsToolStripMenuItem1.Click += new System.EventHandler(this.settingsToolStripMenuItem1_Click);
            // 
            // toolsToolStripMenuItem
            // 
            this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.au3KeyConverterToolStripMenuItem});
            this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            this.toolsToolStripMenuItem.Size = new System.Drawing.Size(46, 20);
            this.toolsToolStripMenuItem.Text = "Tools";
            // 
            // au3KeyConverterToolStripMenuItem
            // 
            this.au3KeyConverterToolStripMenuItem.Name = "au3KeyConverterToolStripMenuItem";
            this.au3KeyConverterToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.au3KeyConverterToolStripMenuItem.Text = "Au3 Key Converter (Au3Info)";
            this.au3KeyConverterToolStripMenuItem.Click += new System.EventHandler(this.au3KeyConverterToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aboutToolStripMenuItem,
            this.autoTAAboutToolStripMenuItem,
            this.websiteToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.helpToolStripMenuItem.Text = "Help";
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.aboutToolStripMenuItem.Text = "Show Help";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // autoTAAboutToolStripMenuItem
            // 
            this.autoTAAboutToolStripMenuItem.Name = "autoTAAboutToolStripMenuItem";
            this.autoTAAboutToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.autoTAAboutToolStripMenuItem.Text = "About Obviren";
            this.autoTAAboutToolStripMenuItem.Click += new System.EventHandler(this.AutoTAAboutToolStripMenuItem_Click);
            // 
            // websiteToolStripMenuItem
            // 
            this.websiteToolStripMenuItem.Enabled = false;
            this.websiteToolStripMenuItem.Name = "websiteToolStripMenuItem";
            this.websiteToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.websiteToolStripMenuItem.Text = "Website";
            // 
            // donateToolStripMenuItem
            // 
            this.donateToolStripMenuItem.Name = "donateToolStripMenuItem";
            this.donateToolStripMenuItem.Size = new System.Drawing.Size(57, 20);
            this.donateToolStripMenuItem.Text = "Donate";
            this.donateToolStripMenuItem.Click += new System.EventHandler(this.donateToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(112, 20);
            this.toolStripMenuItem1.Text = "[Suspend Hotkeys]";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // toolStripMenuItemBlank
            // 
            this.toolStripMenuItemBlank.Enabled = false;
            this.toolStripMenuItemBlank.Name = "toolStripMenuItemBlank";
            this.toolStripMenuItemBlank.Size = new System.Drawing.Size(22, 20);
            this.toolStripMenuItemBlank.Text = " ";
            // 
            // StatusTSMI
            // 
            this.StatusTSMI.Name = "StatusTSMI";
            this.StatusTSMI.Size = new System.Drawing.Size(28, 20);
            this.StatusTSMI.Text = "..";
            // 
            // labelTopStatus
            // 
            this.labelTopStatus.AutoSize = true;
            this.labelTopStatus.Location = new System.Drawing.Point(500, 28);
            this.labelTopStatus.Name = "labelTopStatus";
            this.labelTopStatus.Size = new System.Drawing.Size(215, 13);
            this.labelTopStatus.TabIndex = 1;
            this.labelTopStatus.Text = "Project: (None) - Selected Script: (None)";
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.tabControl1.Location = new System.Drawing.Point(12, 46);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(736, 390);
            this.tabControl1.TabIndex = 2;
            this.tabControl1.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.tabControl1_DrawItem);
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.panelCellEdit);
            this.tabPage1.Controls.Add(this.panelProject);
            this.tabPage1.Controls.Add(this.panelSelectedScript2);
            this.tabPage1.Controls.Add(this.panelPlay);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(728, 364);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Project";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // panelProject
            // 
            this.panelProject.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
            this.panelProject.Controls.Add(this.panelHeader);
            this.panelProject.Controls.Add(this.dataGridViewProject);
            this.panelProject.Controls.Add(this.buttonScriptMoveUp);
            this.panelProject.Controls.Add(this.buttonScriptMoveDown);
            this.panelProject.Controls.Add(this.buttonRemoveScript);
            this.panelProject.Controls.Add(this.buttonScriptImport);
            this.panelProject.Controls.Add(this.buttonProjectRecordShortcut);
            this.panelProject.Controls.Add(this.buttonOpenProjectFolder);
            this.panelProject.Location = new System.Drawing.Point(6, 6);
            this.panelProject.Name = "panelProject";
            this.panelProject.Size = new System.Drawing.Size(418, 352);
            this.panelProject.TabIndex = 0;
            this.panelProject.Paint += new System.Windows.Forms.PaintEventHandler(this.panel2_Paint);
            // 
            // panelCellEdit
            // 
            this.panelCellEdit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
            this.panelCellEdit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelCellEdit.Controls.Add(this.labelCellEditTitle);
            this.panelCellEdit.Controls.Add(this.textBoxCellEdit);
            this.panelCellEdit.Controls.Add(this.buttonCellEditConfirm);
            this.panelCellEdit.Location = new System.Drawing.Point(110, 100);
            this.panelCellEdit.Name = "panelCellEdit";
            this.panelCellEdit.Size = new System.Drawing.Size(200, 60);
            this.panelCellEdit.TabIndex = 8;
            this.panelCellEdit.Visible = false;
            this.panelCellEdit.VisibleChanged += new System.EventHandler(this.panelCellEdit_VisibleChanged);
            this.panelCellEdit.Leave += new System.EventHandler(this.panelCellEdit_Leave);
            this.panelCellEdit.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panelCellEdit_MouseDown);
            // 
            // labelCellEditTitle
            // 
            this.labelCellEditTitle.AutoSize = true;
            this.labelCellEditTitle.Location = new System.Drawing.Point(4, 4);
            this.labelCellEditTitle.Name = "labelCellEditTitle";
            this.labelCellEditTitle.Size = new System.Drawing.Size(35, 13);
            this.labelCellEditTitle.TabIndex = 0;
            this.labelCellEditTitle.Text = "Name";
            this.labelCellEditTitle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.labelCellEditTitle_MouseDown);
            // 
            // textBoxCellEdit
            // 
            this.textBoxCellEdit.Location = new System.Drawing.Point(6, 26);
            this.textBoxCellEdit.Name = "textBoxCellEdit";
            this.textBoxCellEdit.Size = new System.Drawing.Size(136, 20);
            this.textBoxCellEdit.TabIndex = 1;
            this.textBoxCellEdit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.controlCellEdit_KeyDown);
            // 
            // buttonCellEditConfirm
            // 
            this.buttonCellEditConfirm.Location = new System.Drawing.Point(148, 24);
            this.buttonCellEditConfirm.Name = "buttonCellEditConfirm";
            this.buttonCellEditConfirm.Size = new System.Drawing.Size(44, 25);
            this.buttonCellEditConfirm.TabIndex = 2;
            this.buttonCellEditConfirm.Text = "OK";
            this.buttonCellEditConfirm.UseVisualStyleBackColor = true;
            this.buttonCellEditConfirm.Click += new System.EventHandler(this.buttonCellEditConfirm_Click);
            // 
            // panelHeader
            // 
            this.panelHeader.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
            this.panelHeader.Location = new System.Drawing.Point(8, 26);
            this.panelHeader.Name = "panelHeader";
            this.panelHeader.Size = new System.Drawing.Size(402, 20);
            this.panelHeader.TabIndex = 0;
            this.panelHeader.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
            // 
            // dataGridViewProject
            // 
            this.dataGridViewProject.AllowUserToAddRows = false;
            this.dataGridViewProject.AllowUserToDeleteRows = false;
            this.dataGridViewProject.AllowUserToResizeColumns = false;
            this.dataGridViewProject.AllowUserToResizeRows = false;
            this.dataGridViewProject.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewProject.ColumnHeadersVisible = false;
            this.dataGridViewProject.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnHotkey,
            this.ColumnName,
            this.ColumnDuration,
            this.Loops,
            this.ColumnEdit});
            this.dataGridViewProject.Location = new System.Drawing.Point(8, 46);
            this.dataGridViewProject.MultiSelect = false;
            this.dataGridViewProject.Name = "dataGridViewProject";
            this.dataGridViewProject.ReadOnly = true;
            this.dataGridViewProject.RowHeadersVisible = false;
            this.dataGridViewProject.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewProject.Size = new System.Drawing.Size(402, 238);
            this.dataGridViewProject.TabIndex = 1;
            this.dataGridViewProject.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridViewProject_CellMouseClick);
            this.dataGridViewProject.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewProject_CellMouseEnter);
            this.dataGridViewProject.CellMouseLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewProject_CellMouseLeave);
            // 
            // ColumnHotkey
            // 
            this.ColumnHotkey.HeaderText = "Hotkey";
            this.ColumnHotkey.Name = "ColumnHotkey";
            this.ColumnHotkey.ReadOnly = true;
            this.ColumnHotkey.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColumnHotkey.Width = 62;
            // 
            // ColumnName
            // 
            this.ColumnName.HeaderText = "Name";
            this.ColumnName.Name = "ColumnName";
            this.ColumnName.ReadOnly = true;
            this.ColumnName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColumnName.Width = 120;
            // 
            // ColumnDuration
            // 
            this.ColumnDuration.HeaderText = "Duration";
            this.ColumnDuration.Name = "ColumnDuration";
            this.ColumnDuration.ReadOnly = true;
            this.ColumnDuration.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColumnDuration.Width = 80;
            // 
            // Loops
            // 
            this.Loops.HeaderText = "Loops";
            this.Loops.Name = "Loops";
            this.Loops.ReadOnly = true;
            this.Loops.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Loops.Width = 60;
            // 
            // ColumnEdit
            // 
            this.ColumnEdit.HeaderText = "Play";
            this.ColumnEdit.Name = "ColumnEdit";
            this.ColumnEdit.ReadOnly = true;
            this.ColumnEdit.Text = "Play";
            this.ColumnEdit.Width = 60;
            // 
            // buttonScriptMoveUp
            // 
            this.buttonScriptMoveUp.Location = new System.Drawing.Point(8, 292);
            this.buttonScriptMoveUp.Name = "buttonScriptMoveUp";
            this.buttonScriptMoveUp.Size = new System.Drawing.Size(60, 25);
            this.buttonScriptMoveUp.TabIndex = 2;
            this.buttonScriptMoveUp.Text = "Up";
            this.buttonScriptMoveUp.UseVisualStyleBackColor = true;
            this.buttonScriptMoveUp.Click += new System.EventHandler(this.buttonScriptMoveUp_Click);
            // 
            // buttonScriptMoveDown
            // 
            this.buttonScriptMoveDown.Location = new System.Drawing.Point(74, 292);
            this.buttonScriptMoveDown.Name = "buttonScriptMoveDown";
            this.buttonScriptMoveDown.Size = new System.Drawing.Size(60, 25);
            this.buttonScriptMoveDown.TabIndex = 3;
            this.buttonScriptMoveDown.Text = "Down";
            this.buttonScriptMoveDown.UseVisualStyleBackColor = true;
            this.buttonScriptMoveDown.Click += new System.EventHandler(this.buttonScriptMoveDown_Click);
            // 
            // buttonRemoveScript
            // 
            this.buttonRemoveScript.Location = new System.Drawing.Point(140, 292);
            this.buttonRemoveScript.Name = "buttonRemoveScript";
            this.buttonRemoveScript.Size = new System.Drawing.Size(75, 25);
            this.buttonRemoveScript.TabIndex = 4;
            this.buttonRemoveScript.Text = "Remove";
            this.buttonRemoveScript.UseVisualStyleBackColor = true;
            this.buttonRemoveScript.Click += new System.EventHandler(this.buttonRemoveScript_Click);
            // 
            // buttonScriptImport
            // 
            this.buttonScriptImport.Location = new System.Drawing.Point(221, 292);
            this.buttonScriptImport.Name = "buttonScriptImport";
            this.buttonScriptImport.Size = new System.Drawing.Size(75, 25);
            this.buttonScriptImport.TabIndex = 5;
            this.buttonScriptImport.Text = "Import";
            this.buttonScriptImport.UseVisualStyleBackColor = true;
            this.buttonScriptImport.Click += new System.EventHandler(this.buttonScriptImport_Click);
            // 
            // buttonProjectRecordShortcut
            // 
            this.buttonProjectRecordShortcut.Location = new System.Drawing.Point(302, 292);
            this.buttonProjectRecordShortcut.Name = "buttonProjectRecordShortcut";
            this.buttonProjectRecordShortcut.Size = new System.Drawing.Size(108, 25);
            this.buttonProjectRecordShortcut.TabIndex = 6;
            this.buttonProjectRecordShortcut.Text = "Record New";
            this.buttonProjectRecordShortcut.UseVisualStyleBackColor = true;
            this.buttonProjectRecordShortcut.Click += new System.EventHandler(this.buttonProjectRecordShortcut_Click);
            // 
            // buttonOpenProjectFolder
            // 
            this.buttonOpenProjectFolder.Enabled = false;
            this.buttonOpenProjectFolder.Location = new System.Drawing.Point(8, 321);
            this.buttonOpenProjectFolder.Name = "buttonOpenProjectFolder";
            this.buttonOpenProjectFolder.Size = new System.Drawing.Size(140, 25);
            this.buttonOpenProjectFolder.TabIndex = 7;
            this.buttonOpenProjectFolder.Text = "Open Project Folder";
            this.buttonOpenProjectFolder.UseVisualStyleBackColor = true;
            this.buttonOpenProjectFolder.Click += new System.EventHandler(this.buttonOpenProjectFolder_Click);
            // 
            // panelSelectedScript2
            // 
            this.panelSelectedScript2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
            this.panelSelectedScript2.Controls.Add(this.textBoxSelecedScriptInfo2);
            this.panelSelectedScript2.Controls.Add(this.buttonScriptInfoOpenFolder2);
            this.panelSelectedScript2.Controls.Add(this.buttonScriptExternalEdit);
            this.panelSelectedScript2.Location = new System.Drawing.Point(430, 6);
            this.panelSelectedScript2.Name = "panelSelectedScript2";
            this.panelSelectedScript2.Size = new System.Drawing.Size(292, 184);
            this.panelSelectedScript2.TabIndex = 1;
            this.panelSelectedScript2.Paint += new System.Windows.Forms.PaintEventHandler(this.panelSelectedScript2_Paint);
            // 
            // textBoxSelecedScriptInfo2
            // 
            this.textBoxSelecedScriptInfo2.Location = new System.Drawing.Point(8, 26);
            this.textBoxSelecedScriptInfo2.Multiline = true;
            this.textBoxSelecedScriptInfo2.Name = "textBoxSelecedScriptInfo2";
            this.textBoxSelecedScriptInfo2.ReadOnly = true;
            this.textBoxSelecedScriptInfo2.Size = new System.Drawing.Size(276, 118);
            this.textBoxSelecedScriptInfo2.TabIndex = 0;
            this.textBoxSelecedScriptInfo2.Text = "Name: (None)";
            // 
            // buttonScriptInfoOpenFolder2
            // 
            this.buttonScriptInfoOpenFolder2.Location = new System.Drawing.Point(8, 152);
            this.buttonScriptInfoOpenFolder2.Name = "buttonScriptInfoOpenFolder2";
            this.buttonScriptInfoOpenFolder2.Size = new System.Drawing.Size(100, 25);
            this.buttonScriptInfoOpenFolder2.TabIndex = 1;
            this.buttonScriptInfoOpenFolder2.Text = "Open Folder";
            this.buttonScriptInfoOpenFolder2.UseVisualStyleBackColor = true;
            this.buttonScriptInfoOpenFolder2.Click += new System.EventHandler(this.buttonScriptInfoOpenFolder2_Click);
            // 
            // buttonScriptExternalEdit
            // 
            this.buttonScriptExternalEdit.Location = new System.Drawing.Point(114, 152);
            this.buttonScriptExternalEdit.Name = "buttonScriptExternalEdit";
            this.buttonScriptExternalEdit.Size = new System.Drawing.Size(75, 25);
            this.buttonScriptExternalEdit.TabIndex = 2;
            this.buttonScriptExternalEdit.Text = "Edit";
            this.buttonScriptExternalEdit.UseVisualStyleBackColor = true;
            this.buttonScriptExternalEdit.Click += new System.EventHandler(this.buttonScriptExternalEdit_Click);
            // 
            // panelPlay
            // 
            this.panelPlay.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
            this.panelPlay.Controls.Add(this.buttonScriptPlay);
            this.panelPlay.Controls.Add(this.buttonScriptPause);
            this.panelPlay.Controls.Add(this.buttonScriptStop);
            this.panelPlay.Controls.Add(this.checkBoxPlayKeystrokes);
            this.panelPlay.Controls.Add(this.checkBoxPlayMouseActivity);
            this.panelPlay.Location = new System.Drawing.Point(430, 196);
            this.panelPlay.Name = "panelPlay";
            this.panelPlay.Size = new System.Drawing.Size(292, 162);
            this.panelPlay.TabIndex = 2;
            this.panelPlay.Paint += new System.Windows.Forms.PaintEventHandler(this.panelPlay_Paint);
            // 
            // buttonScriptPlay
            // 
            this.buttonScriptPlay.Location = new System.Drawing.Point(8, 28);
            this.buttonScriptPlay.Name = "buttonScriptPlay";
            this.buttonScriptPlay.Size = new System.Drawing.Size(80, 25);
            this.buttonScriptPlay.TabIndex = 0;
            this.buttonScriptPlay.Text = "Play";
            this.buttonScriptPlay.UseVisualStyleBackColor = true;
            this.buttonScriptPlay.Click += new System.EventHandler(this.buttonScriptPlay_Click);
            // 
            // buttonScriptPause
            // 
            this.buttonScriptPause.Enabled = false;
            this.buttonScriptPause.Location = new System.Drawing.Point(94, 28);
            this.buttonScriptPause.Name = "buttonScriptPause";
            this.buttonScriptPause.Size = new System.Drawing.Size(80, 25);
            this.buttonScriptPause.TabIndex = 1;
            this.buttonScriptPause.Text = "Pause";
            this.buttonScriptPause.UseVisualStyleBackColor = true;
            this.buttonScriptPause.Click += new System.EventHandler(this.buttonScriptPause_Click);
            // 
            // buttonScriptStop
            // 
            this.buttonScriptStop.Enabled = false;
            this.buttonScriptStop.Location = new System.Drawing.Point(180, 28);
            this.buttonScriptStop.Name = "buttonScriptStop";
            this.buttonScriptStop.Size = new System.Drawing.Size(80, 25);
            this.buttonScriptStop.TabIndex = 2;
            this.buttonScriptStop.Text = "Stop";
            this.buttonScriptStop.UseVisualStyleBackColor = true;
            this.buttonScriptStop.Click += new System.EventHandler(this.buttonScriptStop_Click_1);
            // 
            // checkBoxPlayKeystrokes
            // 
            this.checkBoxPlayKeystrokes.AutoSize = true;
            this.checkBoxPlayKeystrokes.Checked = true;
            this.checkBoxPlayKeystrokes.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxPlayKeystrokes.Location = new System.Drawing.Point(8, 64);
            this.checkBoxPlayKeystrokes.Name = "checkBoxPlayKeystrokes";
            this.checkBoxPlayKeystrokes.Size = new System.Drawing.Size(100, 17);
            this.checkBoxPlayKeystrokes.TabIndex = 3;
            this.checkBoxPlayKeystrokes.Text = "Play Keystrokes";
            this.checkBoxPlayKeystrokes.UseVisualStyleBackColor = true;
            this.checkBoxPlayKeystrokes.CheckedChanged += new System.EventHandler(this.checkBoxPlayKeystrokes_CheckedChanged);
            // 
            // checkBoxPlayMouseActivity
            // 
            this.checkBoxPlayMouseActivity.AutoSize = true;
            this.checkBoxPlayMouseActivity.Checked = true;
            this.checkBoxPlayMouseActivity.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxPlayMouseActivity.Location = new System.Drawing.Point(8, 90);
            this.checkBoxPlayMouseActivity.Name = "checkBoxPlayMouseActivity";
            this.checkBoxPlayMouseActivity.Size = new System.Drawing.Size(118, 17);
            this.checkBoxPlayMouseActivity.TabIndex = 4;
            this.checkBoxPlayMouseActivity.Text = "Play Mouse Activity";
            this.checkBoxPlayMouseActivity.UseVisualStyleBackColor = true;
            this.checkBoxPlayMouseActivity.CheckedChanged += new System.EventHandler(this.checkBoxPlayMouseActivity_CheckedChanged);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.panelRecord);
            this.tabPage2.Controls.Add(this.panelSelectedScript1);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(728, 364);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Record";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // panelRecord
            // 
            this.panelRecord.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
            this.panelRecord.Controls.Add(this.buttonRecordStart);
            this.panelRecord.Controls.Add(this.buttonRecordPause);
            this.panelRecord.Controls.Add(this.buttonRecordStop);
            this.panelRecord.Controls.Add(this.checkBoxRecordKeystrokes);
            this.panelRecord.Controls.Add(this.checkBoxRecordMouseActivity);
            this.panelRecord.Controls.Add(this.labelRecordCountdown);
            this.panelRecord.Controls.Add(this.textBoxRecordCountdown);
            this.panelRecord.Controls.Add(this.labelRecorderTip);
            this.panelRecord.Controls.Add(this.labelScriptMouseLoc);
            this.panelRecord.Location = new System.Drawing.Point(6, 6);
            this.panelRecord.Name = "panelRecord";
            this.panelRecord.Size = new System.Drawing.Size(418, 210);
            this.panelRecord.TabIndex = 0;
            this.panelRecord.Paint += new System.Windows.Forms.PaintEventHandler(this.panelRecord_Paint);
            // 
            // buttonRecordStart
            // 
            this.buttonRecordStart.Location = new System.Drawing.Point(8, 28);
            this.buttonRecordStart.Name = "buttonRecordStart";
            this.buttonRecordStart.Size = new System.Drawing.Size(80, 25);
            this.buttonRecordStart.TabIndex = 0;
            this.buttonRecordStart.Text = "Record";
            this.buttonRecordStart.UseVisualStyleBackColor = true;
            this.buttonRecordStart.Click += new System.EventHandler(this.buttonRecord_Click_1);
            // 
            // buttonRecordPause
            // 
            this.buttonRecordPause.Enabled = false;
            this.buttonRecordPause.Location = new System.Drawing.Point(94, 28);
            this.buttonRecordPause.Name = "buttonRecordPause";
            this.buttonRecordPause.Size = new System.Drawing.Size(80, 25);
            this.buttonRecordPause.TabIndex = 1;
            this.buttonRecordPause.Text = "Pause";
            this.buttonRecordPause.UseVisualStyleBackColor = true;
            this.buttonRecordPause.Click += new System.EventHandler(this.buttonPause_Click);
            // 
            // buttonRecordStop
            // 
            this.buttonRecordStop.Enabled = false;
            this.buttonRecordStop.Location = new System.Drawing.Point(180, 28);
            this.buttonRecordStop.Name = "buttonRecordStop";
            this.buttonRecordStop.Size = new System.Drawing.Size(80, 25);
            this.buttonRecordStop.TabIndex = 2;
            this.buttonRecordStop.Text = "Stop";
            this.buttonRecordStop.UseVisualStyleBackColor = true;
            this.buttonRecordStop.Click += new System.EventHandler(this.buttonStop_Click);
            // 
            // checkBoxRecordKeystrokes
            // 
            this.checkBoxRecordKeystrokes.AutoSize = true;
            this.checkBoxRecordKeystrokes.Checked = true;
            this.checkBoxRecordKeystrokes.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxRecordKeystrokes.Location = new System.Drawing.Point(8, 64);
            this.checkBoxRecordKeystrokes.Name = "checkBoxRecordKeystrokes";
            this.checkBoxRecordKeystrokes.Size = new System.Drawing.Size(114, 17);
            this.checkBoxRecordKeystrokes.TabIndex = 3;
            this.checkBoxRecordKeystrokes.Text = "Record Keystrokes";
            this.checkBoxRecordKeystrokes.UseVisualStyleBackColor = true;
            this.checkBoxRecordKeystrokes.CheckedChanged += new System.EventHandler(this.checkBoxcheckBoxRecordKeystrokes_CheckedChanged);
            // 
            // checkBoxRecordMouseActivity
            // 
            this.checkBoxRecordMouseActivity.AutoSize = true;
            this.checkBoxRecordMouseActivity.Checked = true;
            this.checkBoxRecordMouseActivity.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxRecordMouseActivity.Location = new System.Drawing.Point(8, 90);
            this.checkBoxRecordMouseActivity.Name = "checkBoxRecordMouseActivity";
            this.checkBoxRecordMouseActivity.Size = new System.Drawing.Size(132, 17);
            this.checkBoxRecordMouseActivity.TabIndex = 4;
            this.checkBoxRecordMouseActivity.Text = "Record Mouse Activity";
            this.checkBoxRecordMouseActivity.UseVisualStyleBackColor = true;
            this.checkBoxRecordMouseActivity.CheckedChanged += new System.EventHandler(this.checkBoxRecordMouseActivity_CheckedChanged);
            // 
            // labelRecordCountdown
            // 
            this.labelRecordCountdown.AutoSize = true;
            this.labelRecordCountdown.Location = new System.Drawing.Point(8, 121);
            this.labelRecordCountdown.Name = "labelRecordCountdown";
            this.labelRecordCountdown.Size = new System.Drawing.Size(79, 13);
            this.labelRecordCountdown.TabIndex = 5;
            this.labelRecordCountdown.Text = "Countdown (s):";
            // 
            // textBoxRecordCountdown
            // 
            this.textBoxRecordCountdown.Location = new System.Drawing.Point(120, 118);
            this.textBoxRecordCountdown.Name = "textBoxRecordCountdown";
            this.textBoxRecordCountdown.Size = new System.Drawing.Size(40, 20);
            this.textBoxRecordCountdown.TabIndex = 6;
            this.textBoxRecordCountdown.Text = "3";
            this.textBoxRecordCountdown.TextChanged += new System.EventHandler(this.textBoxRecordCountdown_TextChanged);
            // 
            // labelRecorderTip
            // 
            this.labelRecorderTip.AutoSize = true;
            this.labelRecorderTip.Location = new System.Drawing.Point(8, 152);
            this.labelRecorderTip.Name = "labelRecorderTip";
            this.labelRecorderTip.Size = new System.Drawing.Size(290, 13);
            this.labelRecorderTip.TabIndex = 7;
            this.labelRecorderTip.Text = "Tip: the global hotkeys (Settings tab) work in any window.";
            // 
            // labelScriptMouseLoc
            // 
            this.labelScriptMouseLoc.AutoSize = true;
            this.labelScriptMouseLoc.Location = new System.Drawing.Point(8, 178);
            this.labelScriptMouseLoc.Name = "labelScriptMouseLoc";
            this.labelScriptMouseLoc.Size = new System.Drawing.Size(87, 13);
            this.labelScriptMouseLoc.TabIndex = 8;
            this.labelScriptMouseLoc.Text = "Mouse: X=0, y=0";
            // 
            // panelSelectedScript1
            // 
            this.panelSelectedScript1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
            this.panelSelectedScript1.Controls.Add(this.textboxSelectedScriptInfo1);
            this.panelSelectedScript1.Controls.Add(this.buttonOpenScriptFolder1);
            this.panelSelectedScript1.Controls.Add(this.buttonExternalEdit1);
            this.panelSelectedScript1.Location = new System.Drawing.Point(430, 6);
            this.panelSelectedScript1.Name = "panelSelectedScript1";
            this.panelSelectedScript1.Size = new System.Drawing.Size(292, 70);
            this.panelSelectedScript1.TabIndex = 1;
            // 
            // textboxSelectedScriptInfo1
            // 
            this.textboxSelectedScriptInfo1.Location = new System.Drawing.Point(8, 8);
            this.textboxSelectedScriptInfo1.Name = "textboxSelectedScriptInfo1";
            this.textboxSelectedScriptInfo1.ReadOnly = true;
            this.textboxSelectedScriptInfo1.Size = new System.Drawing.Size(276, 20);
            this.textboxSelectedScriptInfo1.TabIndex = 0;
            this.textboxSelectedScriptInfo1.Text = "Filename: (None)";
            // 
            // buttonOpenScriptFolder1
            // 
            this.buttonOpenScriptFolder1.Location = new System.Drawing.Point(8, 37);
            this.buttonOpenScriptFolder1.Name = "buttonOpenScriptFolder1";
            this.buttonOpenScriptFolder1.Size = new System.Drawing.Size(100, 25);
            this.buttonOpenScriptFolder1.TabIndex = 1;
            this.buttonOpenScriptFolder1.Text = "Open Folder";
            this.buttonOpenScriptFolder1.UseVisualStyleBackColor = true;
            this.buttonOpenScriptFolder1.Click += new System.EventHandler(this.OpenScriptFolder_Click);
            // 
            // buttonExternalEdit1
            // 
            this.buttonExternalEdit1.Location = new System.Drawing.Point(114, 37);
            this.buttonExternalEdit1.Name = "buttonExternalEdit1";
            this.buttonExternalEdit1.Size = new System.Drawing.Size(75, 25);
            this.buttonExternalEdit1.TabIndex = 2;
            this.buttonExternalEdit1.Text = "Edit";
            this.buttonExternalEdit1.UseVisualStyleBackColor = true;
            this.buttonExternalEdit1.Click += new System.EventHandler(this.buttonExternalEdit1_Click);
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.panelGeneralSettings);
            this.tabPage3.Controls.Add(this.panelGlobalKeybinds);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(728, 364);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Settings";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // panelGeneralSettings
            // 
            this.panelGeneralSettings.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
            this.panelGeneralSettings.Controls.Add(this.checkBoxShowPlayRecordStatusBar);
            this.panelGeneralSettings.Controls.Add(this.checkBoxShowConsole);
            this.panelGeneralSettings.Controls.Add(this.checkBoxAutoSaveProj);
            this.panelGeneralSettings.Controls.Add(this.checkBoxMinOnRec);
            this.panelGeneralSettings.Controls.Add(this.checkBoxMinOnPlay);
            this.panelGeneralSettings.Controls.Add(this.labelThemePick);
            this.panelGeneralSettings.Controls.Add(this.comboBoxThemePick);
            this.panelGeneralSettings.Location = new System.Drawing.Point(6, 6);
            this.panelGeneralSettings.Name = "panelGeneralSettings";
            this.panelGeneralSettings.Size = new System.Drawing.Size(350, 190);
            this.panelGeneralSettings.TabIndex = 0;
            this.panelGeneralSettings.Paint += new System.Windows.Forms.PaintEventHandler(this.panelGeneralSettings_Paint);
            // 
            // checkBoxShowPlayRecordStatusBar
            // 
            this.checkBoxShowPlayRecordStatusBar.AutoSize = true;
            this.checkBoxShowPlayRecordStatusBar.Checked = true;
            this.checkBoxShowPlayRecordStatusBar.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxShowPlayRecordStatusBar.Location = new System.Drawing.Point(8, 28);
            this.checkBoxShowPlayRecordStatusBar.Name = "checkBoxShowPlayRecordStatusBar";
            this.checkBoxShowPlayRecordStatusBar.Size = new System.Drawing.Size(162, 17);
            this.checkBoxShowPlayRecordStatusBar.TabIndex = 0;
            this.checkBoxShowPlayRecordStatusBar.Text = "Show Play/Record Status Bar";
            this.checkBoxShowPlayRecordStatusBar.UseVisualStyleBackColor = true;
            this.checkBoxShowPlayRecordStatusBar.CheckedChanged += new System.EventHandler(this.checkBoxShowRecordingStatusBar_CheckedChanged);
            // 
            // checkBoxShowConsole
            // 
            this.checkBoxShowConsole.AutoSize = true;
            this.checkBoxShowConsole.Checked = true;
            this.checkBoxShowConsole.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxShowConsole.Location = new System.Drawing.Point(8, 52);
            this.checkBoxShowConsole.Name = "checkBoxShowConsole";
            this.checkBoxShowConsole.Size = new System.Drawing.Size(94, 17);
            this.checkBoxShowConsole.TabIndex = 1;
            this.checkBoxShowConsole.Text = "Show Console";
            this.checkBoxShowConsole.UseVisualStyleBackColor = true;
            this.checkBoxShowConsole.CheckedChanged += new System.EventHandler(this.checkBoxShowConsole_CheckedChanged);
            // 
            // checkBoxAutoSaveProj
            // 
            this.checkBoxAutoSaveProj.AutoSize = true;
            this.checkBoxAutoSaveProj.Enabled = false;
            this.checkBoxAutoSaveProj.Location = new System.Drawing.Point(8, 76);
            this.checkBoxAutoSaveProj.Name = "checkBoxAutoSaveProj";
            this.checkBoxAutoSaveProj.Size = new System.Drawing.Size(106, 17);
            this.checkBoxAutoSaveProj.TabIndex = 2;
            this.checkBoxAutoSaveProj.Text = "Autosave Project";
            this.checkBoxAutoSaveProj.UseVisualStyleBackColor = true;
            this.checkBoxAutoSaveProj.CheckedChanged += new System.EventHandler(this.checkBoxAutoSaveProj_CheckedChanged);
            // 
            // checkBoxMinOnRec
            // 
            this.checkBoxMinOnRec.AutoSize = true;
            this.checkBoxMinOnRec.Enabled = false;
            this.checkBoxMinOnRec.Location = new System.Drawing.Point(8, 100);
            this.checkBoxMinOnRec.Name = "checkBoxMinOnRec";
            this.checkBoxMinOnRec.Size = new System.Drawing.Size(117, 17);
            this.checkBoxMinOnRec.TabIndex = 3;
            this.checkBoxMinOnRec.Text = "Minimize on Record";
            this.checkBoxMinOnRec.UseVisualStyleBackColor = true;
            this.checkBoxMinOnRec.CheckedChanged += new System.EventHandler(this.checkBoxMinOnRec_CheckedChanged);
            // 
            // checkBoxMinOnPlay
            // 
            this.checkBoxMinOnPlay.AutoSize = true;
            this.checkBoxMinOnPlay.Enabled = false;
            this.checkBoxMinOnPlay.Location = new System.Drawing.Point(8, 124);
            this.checkBoxMinOnPlay.Name = "checkBoxMinOnPlay";
            this.checkBoxMinOnPlay.Size = new System.Drawing.Size(103, 17);
            this.checkBoxMinOnPlay.TabIndex = 4;
            this.checkBoxMinOnPlay.Text = "Minimize on Play";
            this.checkBoxMinOnPlay.UseVisualStyleBackColor = true;
            this.checkBoxMinOnPlay.CheckedChanged += new System.EventHandler(this.checkBoxMinOnPlay_CheckedChanged);
            // 
            // labelThemePick
            // 
            this.labelThemePick.AutoSize = true;
            this.labelThemePick.Location = new System.Drawing.Point(8, 159);
            this.labelThemePick.Name = "labelThemePick";
            this.labelThemePick.Size = new System.Drawing.Size(43, 13);
            this.labelThemePick.TabIndex = 5;
            this.labelThemePick.Text = "Theme:";
            // 
            // comboBoxThemePick
            // 
            this.comboBoxThemePick.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxThemePick.FormattingEnabled = true;
            this.comboBoxThemePick.Items.AddRange(new object[] {
            "Default",
            "Dark"});
            this.comboBoxThemePick.Location = new System.Drawing.Point(70, 155);
            this.comboBoxThemePick.Name = "comboBoxThemePick";
            this.comboBoxThemePick.Size = new System.Drawing.Size(121, 21);
            this.comboBoxThemePick.TabIndex = 6;
            this.comboBoxThemePick.SelectedIndexChanged += new System.EventHandler(this.comboBoxThemePick_SelectedIndexChanged);
            // 
            // panelGlobalKeybinds
            // 
            this.panelGlobalKeybinds.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
            this.panelGlobalKeybinds.Controls.Add(this.labelRecordKey);
            this.panelGlobalKeybinds.Controls.Add(this.textBoxSetGlobalRecordKey);
            this.panelGlobalKeybinds.Controls.Add(this.labelPauseKey);
            this.panelGlobalKeybinds.Controls.Add(this.textBoxSetGlobalPauseKey);
            this.panelGlobalKeybinds.Controls.Add(this.labelStopKey);
            this.panelGlobalKeybinds.Controls.Add(this.textBoxSetGlobalStopKey);
            this.panelGlobalKeybinds.Controls.Add(this.labelPlayPauseKey);
            this.panelGlobalKeybinds.Controls.Add(this.textBoxSetGlobalPlayPauseKey);
            this.panelGlobalKeybinds.Location = new System.Drawing.Point(362, 6);
            this.panelGlobalKeybinds.Name = "panelGlobalKeybinds";
            this.panelGlobalKeybinds.Size = new System.Drawing.Size(360, 142);
            this.panelGlobalKeybinds.TabIndex = 1;
            this.panelGlobalKeybinds.Paint += new System.Windows.Forms.PaintEventHandler(this.panelGlobalKeybinds_Paint);
            // 
            // labelRecordKey
            // 
            this.labelRecordKey.AutoSize = true;
            this.labelRecordKey.Location = new System.Drawing.Point(8, 31);
            this.labelRecordKey.Name = "labelRecordKey";
            this.labelRecordKey.Size = new System.Drawing.Size(45, 13);
            this.labelRecordKey.TabIndex = 0;
            this.labelRecordKey.Text = "Record:";
            // 
            // textBoxSetGlobalRecordKey
            // 
            this.textBoxSetGlobalRecordKey.Location = new System.Drawing.Point(110, 28);
            this.textBoxSetGlobalRecordKey.Name = "textBoxSetGlobalRecordKey";
            this.textBoxSetGlobalRecordKey.ReadOnly = true;
            this.textBoxSetGlobalRecordKey.Size = new System.Drawing.Size(120, 20);
            this.textBoxSetGlobalRecordKey.TabIndex = 1;
            this.textBoxSetGlobalRecordKey.MouseClick += new System.Windows.Forms.MouseEventHandler(this.textBoxGlobalRecordKey_MouseClick);
            // 
            // labelPauseKey
            // 
            this.labelPauseKey.AutoSize = true;
            this.labelPauseKey.Location = new System.Drawing.Point(8, 59);
            this.labelPauseKey.Name = "labelPauseKey";
            this.labelPauseKey.Size = new System.Drawing.Size(78, 13);
            this.labelPauseKey.TabIndex = 2;
            this.labelPauseKey.Text = "Record Pause:";
            // 
            // textBoxSetGlobalPauseKey
            // 
            this.textBoxSetGlobalPauseKey.Location = new System.Drawing.Point(110, 56);
            this.textBoxSetGlobalPauseKey.Name = "textBoxSetGlobalPauseKey";
            this.textBoxSetGlobalPauseKey.ReadOnly = true;
            this.textBoxSetGlobalPauseKey.Size = new System.Drawing.Size(120, 20);
            this.textBoxSetGlobalPauseKey.TabIndex = 3;
            this.textBoxSetGlobalPauseKey.MouseClick += new System.Windows.Forms.MouseEventHandler(this.textBoxSetGlobalRecordPauseKey_MouseClick);
            // 
            // labelStopKey
            // 
            this.labelStopKey.AutoSize = true;
            this.labelStopKey.Location = new System.Drawing.Point(8, 87);
            this.labelStopKey.Name = "labelStopKey";
            this.labelStopKey.Size = new System.Drawing.Size(70, 13);
            this.labelStopKey.TabIndex = 4;
            this.labelStopKey.Text = "Record Stop:";
            // 
            // textBoxSetGlobalStopKey
            // 
            this.textBoxSetGlobalStopKey.Location = new System.Drawing.Point(110, 84);
            this.textBoxSetGlobalStopKey.Name = "textBoxSetGlobalStopKey";
            this.textBoxSetGlobalStopKey.ReadOnly = true;
            this.textBoxSetGlobalStopKey.Size = new System.Drawing.Size(120, 20);
            this.textBoxSetGlobalStopKey.TabIndex = 5;
            this.textBoxSetGlobalStopKey.MouseClick += new System.Windows.Forms.MouseEventHandler(this.textBoxSetGlobalRecordStopKey_MouseClick);
            // 
            // labelPlayPauseKey
            // 
            this.labelPlayPauseKey.AutoSize = true;
            this.labelPlayPauseKey.Location = new System.Drawing.Point(8, 115);
            this.labelPlayPauseKey.Name = "labelPlayPauseKey";
            this.labelPlayPauseKey.Size = new System.Drawing.Size(63, 13);
            this.labelPlayPauseKey.TabIndex = 6;
            this.labelPlayPauseKey.Text = "Play/Pause:";
            // 
            // textBoxSetGlobalPlayPauseKey
            // 
            this.textBoxSetGlobalPlayPauseKey.Location = new System.Drawing.Point(110, 112);
            this.textBoxSetGlobalPlayPauseKey.Name = "textBoxSetGlobalPlayPauseKey";
            this.textBoxSetGlobalPlayPauseKey.ReadOnly = true;
            this.textBoxSetGlobalPlayPauseKey.Size = new System.Drawing.Size(120, 20);
            this.textBoxSetGlobalPlayPauseKey.TabIndex = 7;
            this.textBoxSetGlobalPlayPauseKey.MouseClick += new System.Windows.Forms.MouseEventHandler(this.textBoxSetGlobalPlayPauseKey_MouseClick);
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.panelAutoitConvert);
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(728, 364);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "Tools";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // panelAutoitConvert
            // 
            this.panelAutoitConvert.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
            this.panelAutoitConvert.Controls.Add(this.textBoxAutoItConvert);
            this.panelAutoitConvert.Controls.Add(this.buttonAutoitConvert);
            this.panelAutoitConvert.Controls.Add(this.buttonAutoitClear);
            this.panelAutoitConvert.Controls.Add(this.buttonAutoitCopy);
            this.panelAutoitConvert.Location = new System.Drawing.Point(6, 6);
            this.panelAutoitConvert.Name = "panelAutoitConvert";
            this.panelAutoitConvert.Size = new System.Drawing.Size(716, 352);
            this.panelAutoitConvert.TabIndex = 0;
            this.panelAutoitConvert.Paint += new System.Windows.Forms.PaintEventHandler(this.panelAutoitConvert_Paint_1);
            // 
            // textBoxAutoItConvert
            // 
            this.textBoxAutoItConvert.Location = new System.Drawing.Point(8, 26);
            this.textBoxAutoItConvert.Multiline = true;
            this.textBoxAutoItConvert.Name = "textBoxAutoItConvert";
            this.textBoxAutoItConvert.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBoxAutoItConvert.Size = new System.Drawing.Size(700, 286);
            this.textBoxAutoItConvert.TabIndex = 0;
            this.textBoxAutoItConvert.Text = "[Click Convert For AuoIt Code]";
            this.textBoxAutoItConvert.WordWrap = false;
            // 
            // buttonAutoitConvert
            // 
            this.buttonAutoitConvert.Location = new System.Drawing.Point(8, 320);
            this.buttonAutoitConvert.Name = "buttonAutoitConvert";
            this.buttonAutoitConvert.Size = new System.Drawing.Size(80, 25);
            this.buttonAutoitConvert.TabIndex = 1;
            this.buttonAutoitConvert.Text = "Convert";
            this.buttonAutoitConvert.UseVisualStyleBackColor = true;
            this.buttonAutoitConvert.Click += new System.EventHandler(this.buttonAutoitConvert_Click);
            // 
            // buttonAutoitClear
            // 
            this.buttonAutoitClear.Location = new System.Drawing.Point(94, 320);
            this.buttonAutoitClear.Name = "buttonAutoitClear";
            this.buttonAutoitClear.Size = new System.Drawing.Size(80, 25);
            this.buttonAutoitClear.TabIndex = 2;
            this.buttonAutoitClear.Text = "Clear";
            this.buttonAutoitClear.UseVisualStyleBackColor = true;
            this.buttonAutoitClear.Click += new System.EventHandler(this.buttonAutoitClear_Click);
            // 
            // buttonAutoitCopy
            // 
            this.buttonAutoitCopy.Location = new System.Drawing.Point(180, 320);
            this.buttonAutoitCopy.Name = "buttonAutoitCopy";
            this.buttonAutoitCopy.Size = new System.Drawing.Size(80, 25);
            this.buttonAutoitCopy.TabIndex = 3;
            this.buttonAutoitCopy.Text = "Copy";
            this.buttonAutoitCopy.UseVisualStyleBackColor = true;
            this.buttonAutoitCopy.Click += new System.EventHandler(this.buttonAutoitCopy_Click);
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.labelHelpTitle);
            this.tabPage5.Controls.Add(this.textBox1);
            this.tabPage5.Location = new System.Drawing.Point(4, 22);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage5.Size = new System.Drawing.Size(728, 364);
            this.tabPage5.TabIndex = 4;
            this.tabPage5.Text = "Help";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // labelHelpTitle
            // 
            this.labelHelpTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelHelpTitle.Location = new System.Drawing.Point(6, 6);
            this.labelHelpTitle.Name = "labelHelpTitle";
            this.labelHelpTitle.Padding = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.labelHelpTitle.Size = new System.Drawing.Size(716, 22);
            this.labelHelpTitle.TabIndex = 0;
            this.labelHelpTitle.Text = "Obviren Help - Script Format";
            this.labelHelpTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox1
            // 
            this.textBox1.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox1.Location = new System.Drawing.Point(6, 34);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox1.Size = new System.Drawing.Size(716, 324);
            this.textBox1.TabIndex = 1;
            this.textBox1.Text = "A script is a plain text file with one command per line.\r\n" +
    "Words are separated by exactly one space.\r\n" +
    "\r\n" +
    "First line (header):\r\n" +
    "  #name#hotkey#loops      e.g. #MyScript#F5#10\r\n" +
    "\r\n" +
    "Commands:\r\n" +
    "  sleep N                 wait N milliseconds\r\n" +
    "  sleep random A B        wait a random time from A to B-1 ms\r\n" +
    "  mousemove X Y           move the mouse to screen position X, Y\r\n" +
    "  clickleft down|up       press or release the left mouse button\r\n" +
    "  clickright down|up      press or release the right mouse button\r\n" +
    "  keydown KEY UID         press KEY (UID is the id the recorder wrote)\r\n" +
    "  keyup KEY UID           release KEY\r\n" +
    "\r\n" +
    "Mouse lines play only when Play Mouse Activity is checked,\r\n" +
    "key lines only when Play Keystrokes is checked.\r\n" +
    "\r\n" +
    "Project tab: right click a script\'s Hotkey, Name or Loops cell\r\n" +
    "to change it, click Play to run it.";
            // 
            // textBoxMain
            // 
            this.textBoxMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxMain.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxMain.Location = new System.Drawing.Point(12, 442);
            this.textBoxMain.Multiline = true;
            this.textBoxMain.Name = "textBoxMain";
            this.textBoxMain.ReadOnly = true;
            this.textBoxMain.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxMain.Size = new System.Drawing.Size(736, 146);
            this.textBoxMain.TabIndex = 3;
            // 
            // textBoxInput
            // 
            this.textBoxInput.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxInput.Location = new System.Drawing.Point(12, 594);
            this.textBoxInput.Name = "textBoxInput";
            this.textBoxInput.Size = new System.Drawing.Size(736, 20);
            this.textBoxInput.TabIndex = 4;
            this.textBoxInput.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxInput_KeyPress);
            // 
            // timerAutoSave
            // 
            this.timerAutoSave.Interval = 60000;
            this.timerAutoSave.Tick += new System.EventHandler(this.timerAutoSave_Tick);
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(760, 620);
            this.Controls.Add(this.labelTopStatus);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.textBoxMain);
            this.Controls.Add(this.textBoxInput);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "FormMain";
            this.Text = "Obviren";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMain_FormClosing);
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.ResizeEnd += new System.EventHandler(this.FormMain_ResizeEnd);
            this.MaximumSizeChanged += new System.EventHandler(this.FormMain_MaximumSizeChanged);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.panelProject.ResumeLayout(false);
            this.panelCellEdit.ResumeLayout(false);
            this.panelCellEdit.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewProject)).EndInit();
            this.panelSelectedScript2.ResumeLayout(false);
            this.panelSelectedScript2.PerformLayout();
            this.panelPlay.ResumeLayout(false);
            this.panelPlay.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.panelRecord.ResumeLayout(false);
            this.panelRecord.PerformLayout();
            this.panelSelectedScript1.ResumeLayout(false);
            this.panelSelectedScript1.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.panelGeneralSettings.ResumeLayout(false);
            this.panelGeneralSettings.PerformLayout();
            this.panelGlobalKeybinds.ResumeLayout(false);
            this.panelGlobalKeybinds.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.panelAutoitConvert.ResumeLayout(false);
            this.panelAutoitConvert.PerformLayout();
            this.tabPage5.ResumeLayout(false);
            this.tabPage5.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
