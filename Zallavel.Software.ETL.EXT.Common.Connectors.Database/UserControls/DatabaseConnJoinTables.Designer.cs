namespace Zallavel.Software.ETL.EXT.Common.Connectors.Database.UserControls
{
    partial class DatabaseConnJoinTables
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
            this.pwPanel1 = new Zallavel.Software.Framework.Windows.Classes.Components.pwPanel();
            this.pnlRelations = new Zallavel.Software.Framework.Windows.Classes.Components.pwPanel();
            this.pwGroupBox2 = new Zallavel.Software.Framework.Windows.Classes.Components.pwGroupBox();
            this.pwPanel3 = new Zallavel.Software.Framework.Windows.Classes.Components.pwPanel();
            this.dgrJoins = new Zallavel.Software.Framework.Windows.Classes.Components.pwXDataGrid();
            this.bdsJoin = new Zallavel.Software.Framework.Windows.Classes.Components.PWBindingSource();
            this.bdsFonteDados = new Zallavel.Software.Framework.Windows.Classes.Components.PWBindingSource();
            this.pwXGridView1 = new Zallavel.Software.Framework.Windows.Classes.Components.pwXGridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rpcTipoRelac = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.pwToolStrip1 = new Zallavel.Software.Framework.Windows.Classes.Components.pwToolStrip();
            this.tsbDelete = new System.Windows.Forms.ToolStripButton();
            this.tsbClear = new System.Windows.Forms.ToolStripButton();
            this.pnlSelectTables = new Zallavel.Software.Framework.Windows.Classes.Components.pwPanel();
            this.grbSelectTables = new Zallavel.Software.Framework.Windows.Classes.Components.pwGroupBox();
            this.pwXSimpleButton1 = new Zallavel.Software.Framework.Windows.Classes.Components.DevExpress.pwXSimpleButton();
            this.cmbCamposFK = new Zallavel.Software.Framework.Windows.Classes.Components.DevExpress.pwXComboBoxEdit();
            this.pwLabel4 = new Zallavel.Software.Framework.Windows.Classes.Components.pwLabel();
            this.cmbCamposPK = new Zallavel.Software.Framework.Windows.Classes.Components.DevExpress.pwXComboBoxEdit();
            this.pwLabel5 = new Zallavel.Software.Framework.Windows.Classes.Components.pwLabel();
            this.cmbTabelasFK = new Zallavel.Software.Framework.Windows.Classes.Components.DevExpress.pwXComboBoxEdit();
            this.pwLabel3 = new Zallavel.Software.Framework.Windows.Classes.Components.pwLabel();
            this.pwLabel2 = new Zallavel.Software.Framework.Windows.Classes.Components.pwLabel();
            this.cmbTabelasPK = new Zallavel.Software.Framework.Windows.Classes.Components.DevExpress.pwXComboBoxEdit();
            this.pnlSchema = new Zallavel.Software.Framework.Windows.Classes.Components.pwPanel();
            this.pwGroupBox1 = new Zallavel.Software.Framework.Windows.Classes.Components.pwGroupBox();
            this.cmbSchema = new Zallavel.Software.Framework.Windows.Classes.Components.DevExpress.pwXComboBoxEdit();
            this.pwLabel1 = new Zallavel.Software.Framework.Windows.Classes.Components.pwLabel();
            this.divBancoDados = new Zallavel.Software.Framework.Windows.Classes.Components.pwDivison();
            this.pnlPrinc.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spcBase)).BeginInit();
            this.spcBase.Panel1.SuspendLayout();
            this.spcBase.Panel2.SuspendLayout();
            this.spcBase.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dsExtracao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsExtracao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsEtapa)).BeginInit();
            this.pwPanel1.SuspendLayout();
            this.pnlRelations.SuspendLayout();
            this.pwGroupBox2.SuspendLayout();
            this.pwPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgrJoins)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsJoin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsFonteDados)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pwXGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpcTipoRelac)).BeginInit();
            this.pwToolStrip1.SuspendLayout();
            this.pnlSelectTables.SuspendLayout();
            this.grbSelectTables.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbCamposFK.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbCamposPK.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbTabelasFK.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbTabelasPK.Properties)).BeginInit();
            this.pnlSchema.SuspendLayout();
            this.pwGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSchema.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlPrinc
            // 
            this.pnlPrinc.Size = new System.Drawing.Size(663, 334);
            // 
            // spcBase
            // 
            // 
            // spcBase.Panel2
            // 
            this.spcBase.Panel2.Controls.Add(this.pwPanel1);
            this.spcBase.Size = new System.Drawing.Size(653, 324);
            this.spcBase.SplitterDistance = 123;
            // 
            // trvSteps
            // 
            this.trvSteps.Size = new System.Drawing.Size(123, 324);
            // 
            // bdsEtapa
            // 
            this.bdsEtapa.DataMember = "ExtracaoTabela";
            // 
            // pwPanel1
            // 
            this.pwPanel1.BackColor = System.Drawing.Color.Transparent;
            this.pwPanel1.Controls.Add(this.pnlRelations);
            this.pwPanel1.Controls.Add(this.pnlSelectTables);
            this.pwPanel1.Controls.Add(this.pnlSchema);
            this.pwPanel1.Controls.Add(this.divBancoDados);
            this.pwPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pwPanel1.Location = new System.Drawing.Point(5, 5);
            this.pwPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.pwPanel1.Name = "pwPanel1";
            this.pwPanel1.Size = new System.Drawing.Size(516, 314);
            this.pwPanel1.TabIndex = 2;
            // 
            // pnlRelations
            // 
            this.pnlRelations.Controls.Add(this.pwGroupBox2);
            this.pnlRelations.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlRelations.Location = new System.Drawing.Point(0, 169);
            this.pnlRelations.Name = "pnlRelations";
            this.pnlRelations.Size = new System.Drawing.Size(516, 145);
            this.pnlRelations.TabIndex = 49;
            // 
            // pwGroupBox2
            // 
            this.pwGroupBox2.Controls.Add(this.pwPanel3);
            this.pwGroupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pwGroupBox2.Location = new System.Drawing.Point(0, 0);
            this.pwGroupBox2.Name = "pwGroupBox2";
            this.pwGroupBox2.Size = new System.Drawing.Size(516, 145);
            this.pwGroupBox2.TabIndex = 47;
            this.pwGroupBox2.TabStop = false;
            this.pwGroupBox2.Text = "Relacionamentos Criados";
            // 
            // pwPanel3
            // 
            this.pwPanel3.Controls.Add(this.dgrJoins);
            this.pwPanel3.Controls.Add(this.pwToolStrip1);
            this.pwPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pwPanel3.Location = new System.Drawing.Point(3, 16);
            this.pwPanel3.Name = "pwPanel3";
            this.pwPanel3.Size = new System.Drawing.Size(510, 126);
            this.pwPanel3.TabIndex = 49;
            // 
            // dgrJoins
            // 
            this.dgrJoins.DataSource = this.bdsJoin;
            this.dgrJoins.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgrJoins.Location = new System.Drawing.Point(0, 25);
            this.dgrJoins.MainView = this.pwXGridView1;
            this.dgrJoins.Name = "dgrJoins";
            this.dgrJoins.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.rpcTipoRelac});
            this.dgrJoins.Size = new System.Drawing.Size(510, 101);
            this.dgrJoins.TabIndex = 48;
            this.dgrJoins.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.pwXGridView1});
            // 
            // bdsJoin
            // 
            this.bdsJoin.DataSource = this.bdsFonteDados;
            // 
            // bdsFonteDados
            // 
            this.bdsFonteDados.DataSource = this.bdsEtapa;
            // 
            // pwXGridView1
            // 
            this.pwXGridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn3,
            this.gridColumn4,
            this.gridColumn5});
            this.pwXGridView1.GridControl = this.dgrJoins;
            this.pwXGridView1.Name = "pwXGridView1";
            this.pwXGridView1.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "Tabela PK";
            this.gridColumn1.FieldName = "TabelaPK";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.ReadOnly = true;
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 1;
            this.gridColumn1.Width = 70;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "Campo PK";
            this.gridColumn2.FieldName = "CampoPK";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.OptionsColumn.ReadOnly = true;
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 2;
            this.gridColumn2.Width = 87;
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "Tabela FK";
            this.gridColumn3.FieldName = "TabelaFK";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.OptionsColumn.ReadOnly = true;
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 3;
            this.gridColumn3.Width = 76;
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "Campo FK";
            this.gridColumn4.FieldName = "CampoFK";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.OptionsColumn.ReadOnly = true;
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 4;
            this.gridColumn4.Width = 80;
            // 
            // gridColumn5
            // 
            this.gridColumn5.Caption = "Tipo de Relacionamento";
            this.gridColumn5.ColumnEdit = this.rpcTipoRelac;
            this.gridColumn5.FieldName = "Tipo";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.OptionsColumn.AllowEdit = false;
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 0;
            this.gridColumn5.Width = 125;
            // 
            // rpcTipoRelac
            // 
            this.rpcTipoRelac.AutoHeight = false;
            this.rpcTipoRelac.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.rpcTipoRelac.Name = "rpcTipoRelac";
            // 
            // pwToolStrip1
            // 
            this.pwToolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbDelete,
            this.tsbClear});
            this.pwToolStrip1.Location = new System.Drawing.Point(0, 0);
            this.pwToolStrip1.Name = "pwToolStrip1";
            this.pwToolStrip1.Size = new System.Drawing.Size(510, 25);
            this.pwToolStrip1.TabIndex = 49;
            this.pwToolStrip1.Text = "pwToolStrip1";
            // 
            // tsbDelete
            // 
            this.tsbDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbDelete.Image = global::Zallavel.Software.ETL.EXT.Common.Connectors.Database.Properties.Resources.Cancel;
            this.tsbDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbDelete.Name = "tsbDelete";
            this.tsbDelete.Size = new System.Drawing.Size(23, 22);
            this.tsbDelete.Text = "Apagar";
            this.tsbDelete.Click += new System.EventHandler(this.tsbDelete_Click);
            // 
            // tsbClear
            // 
            this.tsbClear.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbClear.Image = global::Zallavel.Software.ETL.EXT.Common.Connectors.Database.Properties.Resources.clear;
            this.tsbClear.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbClear.Name = "tsbClear";
            this.tsbClear.Size = new System.Drawing.Size(23, 22);
            this.tsbClear.Text = "Apagar Todos";
            this.tsbClear.Click += new System.EventHandler(this.tsbClear_Click);
            // 
            // pnlSelectTables
            // 
            this.pnlSelectTables.Controls.Add(this.grbSelectTables);
            this.pnlSelectTables.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSelectTables.Location = new System.Drawing.Point(0, 75);
            this.pnlSelectTables.Name = "pnlSelectTables";
            this.pnlSelectTables.Size = new System.Drawing.Size(516, 94);
            this.pnlSelectTables.TabIndex = 48;
            // 
            // grbSelectTables
            // 
            this.grbSelectTables.Controls.Add(this.pwXSimpleButton1);
            this.grbSelectTables.Controls.Add(this.cmbCamposFK);
            this.grbSelectTables.Controls.Add(this.pwLabel4);
            this.grbSelectTables.Controls.Add(this.cmbCamposPK);
            this.grbSelectTables.Controls.Add(this.pwLabel5);
            this.grbSelectTables.Controls.Add(this.cmbTabelasFK);
            this.grbSelectTables.Controls.Add(this.pwLabel3);
            this.grbSelectTables.Controls.Add(this.pwLabel2);
            this.grbSelectTables.Controls.Add(this.cmbTabelasPK);
            this.grbSelectTables.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grbSelectTables.Location = new System.Drawing.Point(0, 0);
            this.grbSelectTables.Name = "grbSelectTables";
            this.grbSelectTables.Size = new System.Drawing.Size(516, 94);
            this.grbSelectTables.TabIndex = 46;
            this.grbSelectTables.TabStop = false;
            this.grbSelectTables.Text = "Seleção de Tabelas";
            // 
            // pwXSimpleButton1
            // 
            this.pwXSimpleButton1.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.pwXSimpleButton1.Location = new System.Drawing.Point(451, 45);
            this.pwXSimpleButton1.Name = "pwXSimpleButton1";
            this.pwXSimpleButton1.Size = new System.Drawing.Size(56, 23);
            this.pwXSimpleButton1.TabIndex = 62;
            this.pwXSimpleButton1.Text = "Adicionar";
            this.pwXSimpleButton1.Click += new System.EventHandler(this.pwXSimpleButton1_Click);
            // 
            // cmbCamposFK
            // 
            this.cmbCamposFK.Location = new System.Drawing.Point(229, 69);
            this.cmbCamposFK.Name = "cmbCamposFK";
            this.cmbCamposFK.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.cmbCamposFK.Properties.Appearance.Options.UseBackColor = true;
            this.cmbCamposFK.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbCamposFK.Size = new System.Drawing.Size(210, 20);
            this.cmbCamposFK.TabIndex = 61;
            this.cmbCamposFK.ToolTip = "Campo FK";
            // 
            // pwLabel4
            // 
            this.pwLabel4.AutoSize = true;
            this.pwLabel4.BackColor = System.Drawing.Color.Transparent;
            this.pwLabel4.FocusControl = null;
            this.pwLabel4.ForeColor = System.Drawing.Color.FromArgb(102, 120, 144);
            this.pwLabel4.Location = new System.Drawing.Point(227, 53);
            this.pwLabel4.Name = "pwLabel4";
            this.pwLabel4.Size = new System.Drawing.Size(56, 13);
            this.pwLabel4.TabIndex = 60;
            this.pwLabel4.Text = "Campo FK";
            // 
            // cmbCamposPK
            // 
            this.cmbCamposPK.Location = new System.Drawing.Point(229, 30);
            this.cmbCamposPK.Name = "cmbCamposPK";
            this.cmbCamposPK.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.cmbCamposPK.Properties.Appearance.Options.UseBackColor = true;
            this.cmbCamposPK.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbCamposPK.Size = new System.Drawing.Size(210, 20);
            this.cmbCamposPK.TabIndex = 59;
            this.cmbCamposPK.ToolTip = "Campo PK";
            // 
            // pwLabel5
            // 
            this.pwLabel5.AutoSize = true;
            this.pwLabel5.BackColor = System.Drawing.Color.Transparent;
            this.pwLabel5.FocusControl = null;
            this.pwLabel5.ForeColor = System.Drawing.Color.FromArgb(102, 120, 144);
            this.pwLabel5.Location = new System.Drawing.Point(227, 14);
            this.pwLabel5.Name = "pwLabel5";
            this.pwLabel5.Size = new System.Drawing.Size(57, 13);
            this.pwLabel5.TabIndex = 58;
            this.pwLabel5.Text = "Campo PK";
            // 
            // cmbTabelasFK
            // 
            this.cmbTabelasFK.Location = new System.Drawing.Point(9, 69);
            this.cmbTabelasFK.Name = "cmbTabelasFK";
            this.cmbTabelasFK.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.cmbTabelasFK.Properties.Appearance.Options.UseBackColor = true;
            this.cmbTabelasFK.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbTabelasFK.Size = new System.Drawing.Size(210, 20);
            this.cmbTabelasFK.TabIndex = 57;
            this.cmbTabelasFK.ToolTip = "Tabela FK";
            this.cmbTabelasFK.SelectedValueChanged += new System.EventHandler(this.cmbTabelasPK_SelectedValueChanged);
            // 
            // pwLabel3
            // 
            this.pwLabel3.AutoSize = true;
            this.pwLabel3.BackColor = System.Drawing.Color.Transparent;
            this.pwLabel3.FocusControl = null;
            this.pwLabel3.ForeColor = System.Drawing.Color.FromArgb(102, 120, 144);
            this.pwLabel3.Location = new System.Drawing.Point(8, 53);
            this.pwLabel3.Name = "pwLabel3";
            this.pwLabel3.Size = new System.Drawing.Size(56, 13);
            this.pwLabel3.TabIndex = 56;
            this.pwLabel3.Text = "Tabela FK";
            // 
            // pwLabel2
            // 
            this.pwLabel2.AutoSize = true;
            this.pwLabel2.BackColor = System.Drawing.Color.Transparent;
            this.pwLabel2.FocusControl = null;
            this.pwLabel2.ForeColor = System.Drawing.Color.FromArgb(102, 120, 144);
            this.pwLabel2.Location = new System.Drawing.Point(8, 14);
            this.pwLabel2.Name = "pwLabel2";
            this.pwLabel2.Size = new System.Drawing.Size(57, 13);
            this.pwLabel2.TabIndex = 54;
            this.pwLabel2.Text = "Tabela PK";
            // 
            // cmbTabelasPK
            // 
            this.cmbTabelasPK.EditValue = "";
            this.cmbTabelasPK.Location = new System.Drawing.Point(9, 30);
            this.cmbTabelasPK.Name = "cmbTabelasPK";
            this.cmbTabelasPK.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.cmbTabelasPK.Properties.Appearance.Options.UseBackColor = true;
            this.cmbTabelasPK.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbTabelasPK.Size = new System.Drawing.Size(210, 20);
            this.cmbTabelasPK.TabIndex = 55;
            this.cmbTabelasPK.ToolTip = "Tabela PK";
            this.cmbTabelasPK.SelectedValueChanged += new System.EventHandler(this.cmbTabelasPK_SelectedValueChanged);
            // 
            // pnlSchema
            // 
            this.pnlSchema.Controls.Add(this.pwGroupBox1);
            this.pnlSchema.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSchema.Location = new System.Drawing.Point(0, 25);
            this.pnlSchema.Name = "pnlSchema";
            this.pnlSchema.Size = new System.Drawing.Size(516, 50);
            this.pnlSchema.TabIndex = 47;
            // 
            // pwGroupBox1
            // 
            this.pwGroupBox1.Controls.Add(this.cmbSchema);
            this.pwGroupBox1.Controls.Add(this.pwLabel1);
            this.pwGroupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pwGroupBox1.Location = new System.Drawing.Point(0, 0);
            this.pwGroupBox1.Name = "pwGroupBox1";
            this.pwGroupBox1.Size = new System.Drawing.Size(516, 50);
            this.pwGroupBox1.TabIndex = 0;
            this.pwGroupBox1.TabStop = false;
            // 
            // cmbSchema
            // 
            this.cmbSchema.Location = new System.Drawing.Point(9, 24);
            this.cmbSchema.Name = "cmbSchema";
            this.cmbSchema.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.cmbSchema.Properties.Appearance.Options.UseBackColor = true;
            this.cmbSchema.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbSchema.Size = new System.Drawing.Size(291, 20);
            this.cmbSchema.TabIndex = 47;
            this.cmbSchema.SelectedValueChanged += new System.EventHandler(this.cmbSchema_SelectedValueChanged);
            // 
            // pwLabel1
            // 
            this.pwLabel1.AutoSize = true;
            this.pwLabel1.BackColor = System.Drawing.Color.Transparent;
            this.pwLabel1.FocusControl = null;
            this.pwLabel1.ForeColor = System.Drawing.Color.FromArgb(102, 120, 144);
            this.pwLabel1.Location = new System.Drawing.Point(8, 8);
            this.pwLabel1.Name = "pwLabel1";
            this.pwLabel1.Size = new System.Drawing.Size(46, 13);
            this.pwLabel1.TabIndex = 46;
            this.pwLabel1.Text = "Schema";
            // 
            // divBancoDados
            // 
            this.divBancoDados.BackColor = System.Drawing.Color.Transparent;
            this.divBancoDados.DisplayRect = Zallavel.Software.Framework.Windows.Classes.Components.pwDivison.Display.Line;
            this.divBancoDados.Dock = System.Windows.Forms.DockStyle.Top;
            this.divBancoDados.EndColor = System.Drawing.Color.Transparent;
            this.divBancoDados.InitialColor = System.Drawing.Color.FromArgb(102, 120, 144);
            this.divBancoDados.Location = new System.Drawing.Point(0, 0);
            this.divBancoDados.MinimumSize = new System.Drawing.Size(20, 20);
            this.divBancoDados.Name = "divBancoDados";
            this.divBancoDados.Size = new System.Drawing.Size(516, 25);
            this.divBancoDados.TabIndex = 44;
            this.divBancoDados.Texto = "Banco de Dados";
            // 
            // DatabaseConnJoinTables
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Name = "DatabaseConnJoinTables";
            this.Size = new System.Drawing.Size(663, 334);
            this.pnlPrinc.ResumeLayout(false);
            this.spcBase.Panel1.ResumeLayout(false);
            this.spcBase.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spcBase)).EndInit();
            this.spcBase.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dsExtracao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsExtracao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsEtapa)).EndInit();
            this.pwPanel1.ResumeLayout(false);
            this.pnlRelations.ResumeLayout(false);
            this.pwGroupBox2.ResumeLayout(false);
            this.pwPanel3.ResumeLayout(false);
            this.pwPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgrJoins)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsJoin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsFonteDados)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pwXGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpcTipoRelac)).EndInit();
            this.pwToolStrip1.ResumeLayout(false);
            this.pwToolStrip1.PerformLayout();
            this.pnlSelectTables.ResumeLayout(false);
            this.grbSelectTables.ResumeLayout(false);
            this.grbSelectTables.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbCamposFK.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbCamposPK.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbTabelasFK.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbTabelasPK.Properties)).EndInit();
            this.pnlSchema.ResumeLayout(false);
            this.pwGroupBox1.ResumeLayout(false);
            this.pwGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSchema.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Zallavel.Software.Framework.Windows.Classes.Components.pwPanel pwPanel1;
        private Zallavel.Software.Framework.Windows.Classes.Components.pwDivison divBancoDados;
        private Zallavel.Software.Framework.Windows.Classes.Components.PWBindingSource bdsJoin;
        private Zallavel.Software.Framework.Windows.Classes.Components.PWBindingSource bdsFonteDados;
        private Zallavel.Software.Framework.Windows.Classes.Components.pwPanel pnlRelations;
        private Zallavel.Software.Framework.Windows.Classes.Components.pwGroupBox pwGroupBox2;
        private Zallavel.Software.Framework.Windows.Classes.Components.pwPanel pwPanel3;
        private Zallavel.Software.Framework.Windows.Classes.Components.pwXDataGrid dgrJoins;
        private Zallavel.Software.Framework.Windows.Classes.Components.pwXGridView pwXGridView1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox rpcTipoRelac;
        private Zallavel.Software.Framework.Windows.Classes.Components.pwPanel pnlSelectTables;
        private Zallavel.Software.Framework.Windows.Classes.Components.pwGroupBox grbSelectTables;
        private Zallavel.Software.Framework.Windows.Classes.Components.DevExpress.pwXSimpleButton pwXSimpleButton1;
        private Zallavel.Software.Framework.Windows.Classes.Components.DevExpress.pwXComboBoxEdit cmbCamposFK;
        private Zallavel.Software.Framework.Windows.Classes.Components.pwLabel pwLabel4;
        private Zallavel.Software.Framework.Windows.Classes.Components.DevExpress.pwXComboBoxEdit cmbCamposPK;
        private Zallavel.Software.Framework.Windows.Classes.Components.pwLabel pwLabel5;
        private Zallavel.Software.Framework.Windows.Classes.Components.DevExpress.pwXComboBoxEdit cmbTabelasFK;
        private Zallavel.Software.Framework.Windows.Classes.Components.pwLabel pwLabel3;
        private Zallavel.Software.Framework.Windows.Classes.Components.pwLabel pwLabel2;
        private Zallavel.Software.Framework.Windows.Classes.Components.pwPanel pnlSchema;
        private Zallavel.Software.Framework.Windows.Classes.Components.DevExpress.pwXComboBoxEdit cmbTabelasPK;
        private Zallavel.Software.Framework.Windows.Classes.Components.pwGroupBox pwGroupBox1;
        private Zallavel.Software.Framework.Windows.Classes.Components.DevExpress.pwXComboBoxEdit cmbSchema;
        private Zallavel.Software.Framework.Windows.Classes.Components.pwLabel pwLabel1;
        private Zallavel.Software.Framework.Windows.Classes.Components.pwToolStrip pwToolStrip1;
        private System.Windows.Forms.ToolStripButton tsbDelete;
        private System.Windows.Forms.ToolStripButton tsbClear;
    }
}
