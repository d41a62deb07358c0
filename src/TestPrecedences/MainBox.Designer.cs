namespace TestPrecedences
{
    partial class MainBox
    {
        /// <summary>
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Nettoyage des ressources utilisées.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainBox));
            this.tc = new System.Windows.Forms.TabControl();
            this.help = new System.Windows.Forms.TabPage();
            this.lblHelp = new System.Windows.Forms.Label();
            this.context = new System.Windows.Forms.TabPage();
            this.dgContext = new System.Windows.Forms.DataGridView();
            this.isStartContextDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.nameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.titleDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.grammarContextBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.grammar = new System.Windows.Forms.TabPage();
            this.btnDown = new System.Windows.Forms.Button();
            this.iml = new System.Windows.Forms.ImageList(this.components);
            this.btnUp = new System.Windows.Forms.Button();
            this.cmbContexts = new System.Windows.Forms.ComboBox();
            this.dgGrammar = new System.Windows.Forms.DataGridView();
            this.nameDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.typeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.nameValueGrammarTypeBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.lexicWordDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextChangeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.renewContextDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.priorityDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.attributesDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.grammarItemBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.test = new System.Windows.Forms.TabPage();
            this.ballon = new TestPrecedences.Ballon();
            this.ucTime = new TestPrecedences.ucTime();
            this.btnRemove = new System.Windows.Forms.Button();
            this.btnNew = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.cmbTexts = new System.Windows.Forms.ComboBox();
            this.btnCheck = new System.Windows.Forms.Button();
            this.txtSample = new System.Windows.Forms.TextBox();
            this.res = new System.Windows.Forms.TabPage();
            this.xmlView = new System.Windows.Forms.WebBrowser();
            this.menu = new System.Windows.Forms.MenuStrip();
            this.menuFichier = new System.Windows.Forms.ToolStripMenuItem();
            this.newMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.openMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.saveMenuSelect = new System.Windows.Forms.ToolStripMenuItem();
            this.csvExportMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.quitMenuSelect = new System.Windows.Forms.ToolStripMenuItem();
            this.pagesMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.helpMenuSelect = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.grammarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.testMenuSelect = new System.Windows.Forms.ToolStripMenuItem();
            this.resultToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ofd = new System.Windows.Forms.OpenFileDialog();
            this.sfd = new System.Windows.Forms.SaveFileDialog();
            this.tc.SuspendLayout();
            this.help.SuspendLayout();
            this.context.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgContext)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grammarContextBindingSource)).BeginInit();
            this.grammar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgGrammar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nameValueGrammarTypeBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grammarItemBindingSource)).BeginInit();
            this.test.SuspendLayout();
            this.res.SuspendLayout();
            this.menu.SuspendLayout();
            this.SuspendLayout();
            // 
            // tc
            // 
            this.tc.Controls.Add(this.help);
            this.tc.Controls.Add(this.context);
            this.tc.Controls.Add(this.grammar);
            this.tc.Controls.Add(this.test);
            this.tc.Controls.Add(this.res);
            this.tc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tc.Location = new System.Drawing.Point(0, 24);
            this.tc.Name = "tc";
            this.tc.SelectedIndex = 0;
            this.tc.Size = new System.Drawing.Size(545, 304);
            this.tc.TabIndex = 0;
            // 
            // help
            // 
            this.help.Controls.Add(this.lblHelp);
            this.help.Location = new System.Drawing.Point(4, 22);
            this.help.Name = "help";
            this.help.Padding = new System.Windows.Forms.Padding(3);
            this.help.Size = new System.Drawing.Size(537, 278);
            this.help.TabIndex = 0;
            this.help.Text = "Help";
            this.help.UseVisualStyleBackColor = true;
            // 
            // lblHelp
            // 
            this.lblHelp.AutoEllipsis = true;
            this.lblHelp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblHelp.Location = new System.Drawing.Point(3, 3);
            this.lblHelp.Name = "lblHelp";
            this.lblHelp.Size = new System.Drawing.Size(531, 272);
            this.lblHelp.TabIndex = 0;
            this.lblHelp.Text = resources.GetString("lblHelp.Text");
            // 
            // context
            // 
            this.context.Controls.Add(this.dgContext);
            this.context.Location = new System.Drawing.Point(4, 22);
            this.context.Name = "context";
            this.context.Size = new System.Drawing.Size(537, 278);
            this.context.TabIndex = 4;
            this.context.Text = "Context";
            this.context.UseVisualStyleBackColor = true;
            // 
            // dgContext
            // 
            this.dgContext.AutoGenerateColumns = false;
            this.dgContext.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgContext.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dgContext.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgContext.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.isStartContextDataGridViewCheckBoxColumn,
            this.nameDataGridViewTextBoxColumn,
            this.titleDataGridViewTextBoxColumn});
            this.dgContext.DataSource = this.grammarContextBindingSource;
            this.dgContext.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgContext.Location = new System.Drawing.Point(0, 0);
            this.dgContext.Name = "dgContext";
            this.dgContext.Size = new System.Drawing.Size(537, 278);
            this.dgContext.TabIndex = 0;
            this.dgContext.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgContext_CellEndEdit);
            this.dgContext.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgContext_DataError);
            this.dgContext.UserAddedRow += new System.Windows.Forms.DataGridViewRowEventHandler(this.dgContext_UserAddedRow);
            this.dgContext.UserDeletingRow += new System.Windows.Forms.DataGridViewRowCancelEventHandler(this.dgContext_UserDeletingRow);
            // 
            // isStartContextDataGridViewCheckBoxColumn
            // 
            this.isStartContextDataGridViewCheckBoxColumn.DataPropertyName = "IsStartContext";
            this.isStartContextDataGridViewCheckBoxColumn.HeaderText = "Start";
            this.isStartContextDataGridViewCheckBoxColumn.Name = "isStartContextDataGridViewCheckBoxColumn";
            // 
            // nameDataGridViewTextBoxColumn
            // 
            this.nameDataGridViewTextBoxColumn.DataPropertyName = "Name";
            this.nameDataGridViewTextBoxColumn.HeaderText = "Name";
            this.nameDataGridViewTextBoxColumn.Name = "nameDataGridViewTextBoxColumn";
            // 
            // titleDataGridViewTextBoxColumn
            // 
            this.titleDataGridViewTextBoxColumn.DataPropertyName = "Title";
            this.titleDataGridViewTextBoxColumn.HeaderText = "Title";
            this.titleDataGridViewTextBoxColumn.Name = "titleDataGridViewTextBoxColumn";
            // 
            // grammarContextBindingSource
            // 
            this.grammarContextBindingSource.DataSource = typeof(GrammarContext);
            // 
            // grammar
            // 
            this.grammar.Controls.Add(this.btnDown);
            this.grammar.Controls.Add(this.btnUp);
            this.grammar.Controls.Add(this.cmbContexts);
            this.grammar.Controls.Add(this.dgGrammar);
            this.grammar.Location = new System.Drawing.Point(4, 22);
            this.grammar.Name = "grammar";
            this.grammar.Padding = new System.Windows.Forms.Padding(3);
            this.grammar.Size = new System.Drawing.Size(537, 278);
            this.grammar.TabIndex = 1;
            this.grammar.Text = "Grammar";
            this.grammar.UseVisualStyleBackColor = true;
            // 
            // btnDown
            // 
            this.btnDown.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDown.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.btnDown.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btnDown.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btnDown.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDown.ImageKey = "down.png";
            this.btnDown.ImageList = this.iml;
            this.btnDown.Location = new System.Drawing.Point(14, 51);
            this.btnDown.Name = "btnDown";
            this.btnDown.Size = new System.Drawing.Size(19, 10);
            this.btnDown.TabIndex = 4;
            this.btnDown.UseVisualStyleBackColor = true;
            this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
            // 
            // iml
            // 
            this.iml.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("iml.ImageStream")));
            this.iml.TransparentColor = System.Drawing.Color.Transparent;
            this.iml.Images.SetKeyName(0, "down.png");
            this.iml.Images.SetKeyName(1, "up.png");
            // 
            // btnUp
            // 
            this.btnUp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnUp.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.btnUp.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btnUp.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btnUp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUp.ImageKey = "up.png";
            this.btnUp.ImageList = this.iml;
            this.btnUp.Location = new System.Drawing.Point(14, 39);
            this.btnUp.Name = "btnUp";
            this.btnUp.Size = new System.Drawing.Size(19, 10);
            this.btnUp.TabIndex = 3;
            this.btnUp.UseVisualStyleBackColor = true;
            this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
            // 
            // cmbContexts
            // 
            this.cmbContexts.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbContexts.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbContexts.FormattingEnabled = true;
            this.cmbContexts.Location = new System.Drawing.Point(7, 6);
            this.cmbContexts.Name = "cmbContexts";
            this.cmbContexts.Size = new System.Drawing.Size(527, 21);
            this.cmbContexts.Sorted = true;
            this.cmbContexts.TabIndex = 0;
            this.cmbContexts.SelectedIndexChanged += new System.EventHandler(this.cmbContexts_SelectedIndexChanged);
            // 
            // dgGrammar
            // 
            this.dgGrammar.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgGrammar.AutoGenerateColumns = false;
            this.dgGrammar.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgGrammar.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
            this.dgGrammar.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgGrammar.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.nameDataGridViewTextBoxColumn1,
            this.typeDataGridViewTextBoxColumn,
            this.lexicWordDataGridViewTextBoxColumn,
            this.contextChangeDataGridViewTextBoxColumn,
            this.renewContextDataGridViewCheckBoxColumn,
            this.priorityDataGridViewTextBoxColumn,
            this.attributesDataGridViewTextBoxColumn});
            this.dgGrammar.DataSource = this.grammarItemBindingSource;
            this.dgGrammar.Location = new System.Drawing.Point(3, 33);
            this.dgGrammar.Name = "dgGrammar";
            this.dgGrammar.Size = new System.Drawing.Size(531, 242);
            this.dgGrammar.TabIndex = 1;
            this.dgGrammar.ColumnHeadersHeightChanged += new System.EventHandler(this.dgGrammar_ColumnHeadersHeightChanged);
            this.dgGrammar.RowHeadersWidthChanged += new System.EventHandler(this.dgGrammar_RowHeadersWidthChanged);
            this.dgGrammar.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgGrammar_DataError);
            this.dgGrammar.Resize += new System.EventHandler(this.dgGrammar_Resize);
            // 
            // nameDataGridViewTextBoxColumn1
            // 
            this.nameDataGridViewTextBoxColumn1.DataPropertyName = "Name";
            this.nameDataGridViewTextBoxColumn1.HeaderText = "Name";
            this.nameDataGridViewTextBoxColumn1.Name = "nameDataGridViewTextBoxColumn1";
            // 
            // typeDataGridViewTextBoxColumn
            // 
            this.typeDataGridViewTextBoxColumn.DataPropertyName = "Type";
            this.typeDataGridViewTextBoxColumn.DataSource = this.nameValueGrammarTypeBindingSource;
            this.typeDataGridViewTextBoxColumn.DisplayMember = "Name";
            this.typeDataGridViewTextBoxColumn.HeaderText = "Semantic";
            this.typeDataGridViewTextBoxColumn.Name = "typeDataGridViewTextBoxColumn";
            this.typeDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.typeDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.typeDataGridViewTextBoxColumn.ValueMember = "Name";
            // 
            // nameValueGrammarTypeBindingSource
            // 
            this.nameValueGrammarTypeBindingSource.DataSource = typeof(NameValueGrammarType);
            // 
            // lexicWordDataGridViewTextBoxColumn
            // 
            this.lexicWordDataGridViewTextBoxColumn.DataPropertyName = "LexicWord";
            this.lexicWordDataGridViewTextBoxColumn.HeaderText = "Lexic word";
            this.lexicWordDataGridViewTextBoxColumn.Name = "lexicWordDataGridViewTextBoxColumn";
            // 
            // contextChangeDataGridViewTextBoxColumn
            // 
            this.contextChangeDataGridViewTextBoxColumn.DataPropertyName = "ContextChange";
            this.contextChangeDataGridViewTextBoxColumn.HeaderText = "Context name";
            this.contextChangeDataGridViewTextBoxColumn.Name = "contextChangeDataGridViewTextBoxColumn";
            // 
            // renewContextDataGridViewCheckBoxColumn
            // 
            this.renewContextDataGridViewCheckBoxColumn.DataPropertyName = "RenewContext";
            this.renewContextDataGridViewCheckBoxColumn.HeaderText = "Renew context";
            this.renewContextDataGridViewCheckBoxColumn.Name = "renewContextDataGridViewCheckBoxColumn";
            // 
            // priorityDataGridViewTextBoxColumn
            // 
            this.priorityDataGridViewTextBoxColumn.DataPropertyName = "Priority";
            this.priorityDataGridViewTextBoxColumn.HeaderText = "Priority Number";
            this.priorityDataGridViewTextBoxColumn.Name = "priorityDataGridViewTextBoxColumn";
            // 
            // attributesDataGridViewTextBoxColumn
            // 
            this.attributesDataGridViewTextBoxColumn.DataPropertyName = "Attributes";
            this.attributesDataGridViewTextBoxColumn.HeaderText = "Attributes";
            this.attributesDataGridViewTextBoxColumn.Name = "attributesDataGridViewTextBoxColumn";
            // 
            // grammarItemBindingSource
            // 
            this.grammarItemBindingSource.DataSource = typeof(GrammarItem);
            // 
            // test
            // 
            this.test.Controls.Add(this.ballon);
            this.test.Controls.Add(this.ucTime);
            this.test.Controls.Add(this.btnRemove);
            this.test.Controls.Add(this.btnNew);
            this.test.Controls.Add(this.btnSave);
            this.test.Controls.Add(this.cmbTexts);
            this.test.Controls.Add(this.btnCheck);
            this.test.Controls.Add(this.txtSample);
            this.test.Location = new System.Drawing.Point(4, 22);
            this.test.Name = "test";
            this.test.Size = new System.Drawing.Size(537, 278);
            this.test.TabIndex = 2;
            this.test.Text = "Test";
            this.test.UseVisualStyleBackColor = true;
            // 
            // ballon
            // 
            this.ballon.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ballon.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.ballon.Location = new System.Drawing.Point(248, 207);
            this.ballon.Name = "ballon";
            this.ballon.Size = new System.Drawing.Size(191, 54);
            this.ballon.TabIndex = 7;
            // 
            // ucTime
            // 
            this.ucTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ucTime.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.ucTime.Ballon = null;
            this.ucTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucTime.Location = new System.Drawing.Point(436, 254);
            this.ucTime.Name = "ucTime";
            this.ucTime.Size = new System.Drawing.Size(16, 18);
            this.ucTime.TabIndex = 6;
            this.ucTime.Thread = null;
            // 
            // btnRemove
            // 
            this.btnRemove.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRemove.Location = new System.Drawing.Point(282, 26);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(75, 23);
            this.btnRemove.TabIndex = 5;
            this.btnRemove.TabStop = false;
            this.btnRemove.Text = "Remove";
            this.btnRemove.UseVisualStyleBackColor = true;
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // btnNew
            // 
            this.btnNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNew.Location = new System.Drawing.Point(179, 26);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(75, 23);
            this.btnNew.TabIndex = 4;
            this.btnNew.TabStop = false;
            this.btnNew.Text = "New text";
            this.btnNew.UseVisualStyleBackColor = true;
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.Location = new System.Drawing.Point(386, 26);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(149, 23);
            this.btnSave.TabIndex = 2;
            this.btnSave.Text = "Add/Edit";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // cmbTexts
            // 
            this.cmbTexts.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbTexts.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cmbTexts.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.cmbTexts.FormattingEnabled = true;
            this.cmbTexts.Location = new System.Drawing.Point(3, 2);
            this.cmbTexts.Name = "cmbTexts";
            this.cmbTexts.Size = new System.Drawing.Size(531, 21);
            this.cmbTexts.Sorted = true;
            this.cmbTexts.TabIndex = 0;
            this.cmbTexts.SelectedIndexChanged += new System.EventHandler(this.cmbTexts_SelectedIndexChanged);
            // 
            // btnCheck
            // 
            this.btnCheck.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCheck.Location = new System.Drawing.Point(474, 253);
            this.btnCheck.Name = "btnCheck";
            this.btnCheck.Size = new System.Drawing.Size(60, 20);
            this.btnCheck.TabIndex = 3;
            this.btnCheck.Text = "Parse";
            this.btnCheck.UseVisualStyleBackColor = true;
            this.btnCheck.Click += new System.EventHandler(this.btnCheck_Click);
            // 
            // txtSample
            // 
            this.txtSample.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSample.Location = new System.Drawing.Point(3, 55);
            this.txtSample.Multiline = true;
            this.txtSample.Name = "txtSample";
            this.txtSample.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtSample.Size = new System.Drawing.Size(531, 192);
            this.txtSample.TabIndex = 1;
            // 
            // res
            // 
            this.res.Controls.Add(this.xmlView);
            this.res.Location = new System.Drawing.Point(4, 22);
            this.res.Name = "res";
            this.res.Size = new System.Drawing.Size(537, 278);
            this.res.TabIndex = 3;
            this.res.Text = "Result";
            this.res.UseVisualStyleBackColor = true;
            // 
            // xmlView
            // 
            this.xmlView.AllowNavigation = false;
            this.xmlView.AllowWebBrowserDrop = false;
            this.xmlView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xmlView.IsWebBrowserContextMenuEnabled = false;
            this.xmlView.Location = new System.Drawing.Point(0, 0);
            this.xmlView.MinimumSize = new System.Drawing.Size(20, 20);
            this.xmlView.Name = "xmlView";
            this.xmlView.Size = new System.Drawing.Size(537, 278);
            this.xmlView.TabIndex = 0;
            this.xmlView.TabStop = false;
            this.xmlView.WebBrowserShortcutsEnabled = false;
            // 
            // menu
            // 
            this.menu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuFichier,
            this.pagesMenu});
            this.menu.Location = new System.Drawing.Point(0, 0);
            this.menu.Name = "menu";
            this.menu.Size = new System.Drawing.Size(545, 24);
            this.menu.TabIndex = 0;
            this.menu.TabStop = true;
            this.menu.Text = "Menu bar";
            // 
            // menuFichier
            // 
            this.menuFichier.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newMenu,
            this.openMenu,
            this.saveMenuSelect,
            this.csvExportMenu,
            this.quitMenuSelect});
            this.menuFichier.Name = "menuFichier";
            this.menuFichier.Size = new System.Drawing.Size(37, 20);
            this.menuFichier.Text = "File";
            // 
            // newMenu
            // 
            this.newMenu.Name = "newMenu";
            this.newMenu.Size = new System.Drawing.Size(131, 22);
            this.newMenu.Text = "New";
            this.newMenu.Click += new System.EventHandler(this.newMenu_Click);
            // 
            // openMenu
            // 
            this.openMenu.Name = "openMenu";
            this.openMenu.Size = new System.Drawing.Size(131, 22);
            this.openMenu.Text = "Open";
            this.openMenu.Click += new System.EventHandler(this.openMenuSelect_Click);
            // 
            // saveMenuSelect
            // 
            this.saveMenuSelect.Name = "saveMenuSelect";
            this.saveMenuSelect.Size = new System.Drawing.Size(131, 22);
            this.saveMenuSelect.Text = "Save";
            this.saveMenuSelect.Click += new System.EventHandler(this.saveMenuSelect_Click);
            // 
            // csvExportMenu
            // 
            this.csvExportMenu.Name = "csvExportMenu";
            this.csvExportMenu.Size = new System.Drawing.Size(131, 22);
            this.csvExportMenu.Text = "Export CSV";
            this.csvExportMenu.Click += new System.EventHandler(this.csvExportMenu_Click);
            // 
            // quitMenuSelect
            // 
            this.quitMenuSelect.Name = "quitMenuSelect";
            this.quitMenuSelect.Size = new System.Drawing.Size(131, 22);
            this.quitMenuSelect.Text = "Quit";
            this.quitMenuSelect.Click += new System.EventHandler(this.quitMenuSelect_Click);
            // 
            // pagesMenu
            // 
            this.pagesMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.helpMenuSelect,
            this.contextMenu,
            this.grammarToolStripMenuItem,
            this.testMenuSelect,
            this.resultToolStripMenuItem});
            this.pagesMenu.Name = "pagesMenu";
            this.pagesMenu.Size = new System.Drawing.Size(50, 20);
            this.pagesMenu.Text = "Pages";
            // 
            // helpMenuSelect
            // 
            this.helpMenuSelect.Name = "helpMenuSelect";
            this.helpMenuSelect.Size = new System.Drawing.Size(124, 22);
            this.helpMenuSelect.Text = "Help";
            this.helpMenuSelect.Click += new System.EventHandler(this.helpMenuSelect_Click);
            // 
            // contextMenu
            // 
            this.contextMenu.Name = "contextMenu";
            this.contextMenu.Size = new System.Drawing.Size(124, 22);
            this.contextMenu.Text = "Contexts";
            this.contextMenu.Click += new System.EventHandler(this.contextMenu_Click);
            // 
            // grammarToolStripMenuItem
            // 
            this.grammarToolStripMenuItem.Name = "grammarToolStripMenuItem";
            this.grammarToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.grammarToolStripMenuItem.Text = "Grammar";
            this.grammarToolStripMenuItem.Click += new System.EventHandler(this.grammarToolStripMenuItem_Click);
            // 
            // testMenuSelect
            // 
            this.testMenuSelect.Name = "testMenuSelect";
            this.testMenuSelect.Size = new System.Drawing.Size(124, 22);
            this.testMenuSelect.Text = "Test";
            this.testMenuSelect.Click += new System.EventHandler(this.testMenuSelect_Click);
            // 
            // resultToolStripMenuItem
            // 
            this.resultToolStripMenuItem.Name = "resultToolStripMenuItem";
            this.resultToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.resultToolStripMenuItem.Text = "Result";
            this.resultToolStripMenuItem.Click += new System.EventHandler(this.resultToolStripMenuItem_Click);
            // 
            // MainBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(545, 328);
            this.Controls.Add(this.tc);
            this.Controls.Add(this.menu);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menu;
            this.Name = "MainBox";
            this.Text = "Precedences";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainBox_FormClosing);
            this.tc.ResumeLayout(false);
            this.help.ResumeLayout(false);
            this.context.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgContext)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grammarContextBindingSource)).EndInit();
            this.grammar.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgGrammar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nameValueGrammarTypeBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grammarItemBindingSource)).EndInit();
            this.test.ResumeLayout(false);
            this.test.PerformLayout();
            this.res.ResumeLayout(false);
            this.menu.ResumeLayout(false);
            this.menu.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #region Fields

        /// <summary>
        /// Modèle du document
        /// </summary>
        private GrammarItemList data;

        /// <summary>
        /// Objet de critical section
        /// </summary>
        private object monitorObject;

        /// <summary>
        /// Accès direct
        /// </summary>
        private System.Windows.Forms.ComboBox cmbContexts;

        #endregion

        #region Controls

        private System.Windows.Forms.BindingSource grammarContextBindingSource;

        private System.Windows.Forms.TabControl tc;

        private System.Windows.Forms.TabPage help;

        private System.Windows.Forms.Label lblHelp;

        private System.Windows.Forms.TabPage grammar;

        private System.Windows.Forms.DataGridView dgGrammar;

        private System.Windows.Forms.TabPage test;

        private System.Windows.Forms.BindingSource grammarItemBindingSource;

        private System.Windows.Forms.Button btnCheck;

        private System.Windows.Forms.TextBox txtSample;

        private System.Windows.Forms.BindingSource nameValueGrammarTypeBindingSource;

        private System.Windows.Forms.MenuStrip menu;

        private System.Windows.Forms.ToolStripMenuItem menuFichier;

        private System.Windows.Forms.ToolStripMenuItem openMenu;

        private System.Windows.Forms.ToolStripMenuItem saveMenuSelect;

        private System.Windows.Forms.ToolStripMenuItem quitMenuSelect;

        private System.Windows.Forms.ToolStripMenuItem pagesMenu;

        private System.Windows.Forms.ToolStripMenuItem helpMenuSelect;

        private System.Windows.Forms.ToolStripMenuItem grammarToolStripMenuItem;

        private System.Windows.Forms.ToolStripMenuItem testMenuSelect;

        private System.Windows.Forms.OpenFileDialog ofd;

        private System.Windows.Forms.SaveFileDialog sfd;

        private System.Windows.Forms.TabPage res;

        private System.Windows.Forms.WebBrowser xmlView;

        private System.Windows.Forms.ToolStripMenuItem resultToolStripMenuItem;

        #endregion

        private System.Windows.Forms.ComboBox cmbTexts;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnNew;
        private System.Windows.Forms.Button btnRemove;
        private System.Windows.Forms.TabPage context;
        private System.Windows.Forms.DataGridView dgContext;
        private System.Windows.Forms.DataGridViewCheckBoxColumn isStartContextDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn nameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn titleDataGridViewTextBoxColumn;
        private System.Windows.Forms.Button btnUp;
        private System.Windows.Forms.ImageList iml;
        private System.Windows.Forms.Button btnDown;
        private System.Windows.Forms.ToolStripMenuItem contextMenu;
        private System.Windows.Forms.ToolStripMenuItem newMenu;
        private System.Windows.Forms.DataGridViewTextBoxColumn nameDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewComboBoxColumn typeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn lexicWordDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn contextChangeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn renewContextDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn priorityDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn attributesDataGridViewTextBoxColumn;
        private ucTime ucTime;
        private System.Windows.Forms.ToolStripMenuItem csvExportMenu;
        private Ballon ballon;
    }
}
