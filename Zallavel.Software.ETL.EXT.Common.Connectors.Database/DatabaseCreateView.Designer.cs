namespace Zallavel.Software.ETL.EXT.Common.Connectors.Database
{
	partial class DatabaseCreateView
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

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
			this.pwButton_Joins_RemoverTodos = new Zallavel.Software.Framework.Windows.Classes.Components.pwButton();
			this.pwButton_Joins_Adicionar = new Zallavel.Software.Framework.Windows.Classes.Components.pwButton();
			this.pwButton_Joins_Remover = new Zallavel.Software.Framework.Windows.Classes.Components.pwButton();
			this.pwDataGridView_Joins_Joins = new Zallavel.Software.Framework.Windows.Classes.Components.pwDataGridView();
			this.pwTextBox_Joins_FKCampo = new Zallavel.Software.Framework.Windows.Classes.Components.pwTextBox();
			this.pwLabel_Joins_TipoDeJoin = new Zallavel.Software.Framework.Windows.Classes.Components.pwLabel();
			this.pwComboBox_Joins_TipoDeJoin = new Zallavel.Software.Framework.Windows.Classes.Components.pwComboBox();
			this.pwTextBox_Joins_PKTabela = new Zallavel.Software.Framework.Windows.Classes.Components.pwTextBox();
			this.pwTextBox_Joins_PKCampo = new Zallavel.Software.Framework.Windows.Classes.Components.pwTextBox();
			this.pwTextBox_Joins_FKTabela = new Zallavel.Software.Framework.Windows.Classes.Components.pwTextBox();
			this.pwButton_Joins_PK = new Zallavel.Software.Framework.Windows.Classes.Components.pwButton();
			this.pwButton_Joins_FK = new Zallavel.Software.Framework.Windows.Classes.Components.pwButton();
			this.pwLabel_Joins_FKCampo = new Zallavel.Software.Framework.Windows.Classes.Components.pwLabel();
			this.pwLabel_Joins_PKTabela = new Zallavel.Software.Framework.Windows.Classes.Components.pwLabel();
			this.pwLabel_Joins_FKTabela = new Zallavel.Software.Framework.Windows.Classes.Components.pwLabel();
			this.pwLabel_Joins_PKCampo = new Zallavel.Software.Framework.Windows.Classes.Components.pwLabel();
			this.pwListBox_Origem_Campos = new Zallavel.Software.Framework.Windows.Classes.Components.pwListBox();
			this.pwListBox_Origem_Tabelas = new Zallavel.Software.Framework.Windows.Classes.Components.pwListBox();
			this.pwLabel_Origem_Tabelas = new Zallavel.Software.Framework.Windows.Classes.Components.pwLabel();
			this.pwLabel_Origem_Campos = new Zallavel.Software.Framework.Windows.Classes.Components.pwLabel();
			this.pwButton_CriaçãoDeView_Aceitar = new Zallavel.Software.Framework.Windows.Classes.Components.pwButton();
			this.pwButton_CriaçãoDeView_Cancelar = new Zallavel.Software.Framework.Windows.Classes.Components.pwButton();
			this.pwPanel1 = new Zallavel.Software.Framework.Windows.Classes.Components.pwPanel();
			this.pwPanel2 = new Zallavel.Software.Framework.Windows.Classes.Components.pwPanel();
			this.rbSQLQuery = new Zallavel.Software.Framework.Windows.Classes.Components.pwRadioButton();
			this.rbMultipleTables = new Zallavel.Software.Framework.Windows.Classes.Components.pwRadioButton();
			this.rbOneTable = new Zallavel.Software.Framework.Windows.Classes.Components.pwRadioButton();
			this.pwLabel1 = new Zallavel.Software.Framework.Windows.Classes.Components.pwLabel();
			this.pnlJoins = new Zallavel.Software.Framework.Windows.Classes.Components.pwPanel();
			this.pwDivison2 = new Zallavel.Software.Framework.Windows.Classes.Components.pwDivison();
			this.pnlTable = new Zallavel.Software.Framework.Windows.Classes.Components.pwPanel();
			this.tcDatabase = new pwTabControl.Controls.TabControl();
			this.tpTables = new pwTabControl.Controls.TabPage();
			this.cbDistinct = new Zallavel.Software.Framework.Windows.Classes.Components.pwCheckBox();
			this.tpSchemas = new pwTabControl.Controls.TabPage();
			this.lbSchemas = new Zallavel.Software.Framework.Windows.Classes.Components.pwListBox();
			this.tpSQLQuery = new pwTabControl.Controls.TabPage();
			this.btnTestQuery = new Zallavel.Software.Framework.Windows.Classes.Components.pwButton();
			this.mSQLQuery = new Zallavel.Software.Framework.Windows.Classes.Components.pwMemo();
			this.pwDivison3 = new Zallavel.Software.Framework.Windows.Classes.Components.pwDivison();
			this.pwDivison1 = new Zallavel.Software.Framework.Windows.Classes.Components.pwDivison();
			((System.ComponentModel.ISupportInitialize)(this.ppTopLogo)).BeginInit();
			this.pnlTop.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picClose)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picMinimize)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picMaximize)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picFavoritos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pwDataGridView_Joins_Joins)).BeginInit();
			this.pwPanel1.SuspendLayout();
			this.pwPanel2.SuspendLayout();
			this.pnlJoins.SuspendLayout();
			this.pnlTable.SuspendLayout();
			this.tpTables.SuspendLayout();
			this.tpSchemas.SuspendLayout();
			this.tpSQLQuery.SuspendLayout();
			this.SuspendLayout();
			// 
			// ppTopLogo
			// 
			this._drag.SetDraggable(this.ppTopLogo, false);
			// 
			// pnlTop
			// 
			this.pnlTop.Size = new System.Drawing.Size(733, 32);
			// 
			// picClose
			// 
			this.picClose.Location = new System.Drawing.Point(713, 4);
			// 
			// picMinimize
			// 
			this.picMinimize.Location = new System.Drawing.Point(691, 4);
			// 
			// picMaximize
			// 
			this.picMaximize.Location = new System.Drawing.Point(669, 4);
			// 
			// picFavoritos
			// 
			this.picFavoritos.Location = new System.Drawing.Point(669, 4);
			// 
			// pwButton_Joins_RemoverTodos
			// 
			this.pwButton_Joins_RemoverTodos.BackColor = System.Drawing.Color.Transparent;
			this.pwButton_Joins_RemoverTodos.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.pwButton_Joins_RemoverTodos.ButtonStyle = Zallavel.Software.Framework.Windows.Classes.Components.pwButton.ButtonStyles.Default;
			this.pwButton_Joins_RemoverTodos.DialogResult = System.Windows.Forms.DialogResult.None;
			this._drag.SetDraggable(this.pwButton_Joins_RemoverTodos, false);
			this.pwButton_Joins_RemoverTodos.Enabled = false;
			this.pwButton_Joins_RemoverTodos.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this.pwButton_Joins_RemoverTodos.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(120)))), ((int)(((byte)(144)))));
			this.pwButton_Joins_RemoverTodos.GradientStyle = Zallavel.Software.Framework.Windows.Classes.Components.pwButton.GradientStyles.Vertical;
			this.pwButton_Joins_RemoverTodos.Location = new System.Drawing.Point(152, 300);
			this.pwButton_Joins_RemoverTodos.Name = "pwButton_Joins_RemoverTodos";
			this.pwButton_Joins_RemoverTodos.NormalBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(120)))), ((int)(((byte)(144)))));
			this.pwButton_Joins_RemoverTodos.NormalColorA = System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(214)))), ((int)(((byte)(222)))));
			this.pwButton_Joins_RemoverTodos.NormalColorB = System.Drawing.Color.White;
			this.pwButton_Joins_RemoverTodos.OverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(120)))), ((int)(((byte)(144)))));
			this.pwButton_Joins_RemoverTodos.OverColorA = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(200)))), ((int)(((byte)(210)))));
			this.pwButton_Joins_RemoverTodos.OverColorB = System.Drawing.Color.White;
			this.pwButton_Joins_RemoverTodos.Round = 4;
			this.pwButton_Joins_RemoverTodos.Size = new System.Drawing.Size(95, 23);
			this.pwButton_Joins_RemoverTodos.SmoothingQuality = Zallavel.Software.Framework.Windows.Classes.Components.pwButton.SmoothingQualities.HighQuality;
			this.pwButton_Joins_RemoverTodos.TabIndex = 10;
			this.pwButton_Joins_RemoverTodos.Text = "Remover Todos";
			this.pwButton_Joins_RemoverTodos.Click += new System.EventHandler(this.pwButton_Joins_RemoverTodos_Click);
			// 
			// pwButton_Joins_Adicionar
			// 
			this.pwButton_Joins_Adicionar.BackColor = System.Drawing.Color.Transparent;
			this.pwButton_Joins_Adicionar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.pwButton_Joins_Adicionar.ButtonStyle = Zallavel.Software.Framework.Windows.Classes.Components.pwButton.ButtonStyles.Default;
			this.pwButton_Joins_Adicionar.DialogResult = System.Windows.Forms.DialogResult.None;
			this._drag.SetDraggable(this.pwButton_Joins_Adicionar, false);
			this.pwButton_Joins_Adicionar.Enabled = false;
			this.pwButton_Joins_Adicionar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this.pwButton_Joins_Adicionar.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(120)))), ((int)(((byte)(144)))));
			this.pwButton_Joins_Adicionar.GradientStyle = Zallavel.Software.Framework.Windows.Classes.Components.pwButton.GradientStyles.Vertical;
			this.pwButton_Joins_Adicionar.Location = new System.Drawing.Point(0, 300);
			this.pwButton_Joins_Adicionar.Name = "pwButton_Joins_Adicionar";
			this.pwButton_Joins_Adicionar.NormalBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(120)))), ((int)(((byte)(144)))));
			this.pwButton_Joins_Adicionar.NormalColorA = System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(214)))), ((int)(((byte)(222)))));
			this.pwButton_Joins_Adicionar.NormalColorB = System.Drawing.Color.White;
			this.pwButton_Joins_Adicionar.OverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(120)))), ((int)(((byte)(144)))));
			this.pwButton_Joins_Adicionar.OverColorA = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(200)))), ((int)(((byte)(210)))));
			this.pwButton_Joins_Adicionar.OverColorB = System.Drawing.Color.White;
			this.pwButton_Joins_Adicionar.Round = 4;
			this.pwButton_Joins_Adicionar.Size = new System.Drawing.Size(70, 23);
			this.pwButton_Joins_Adicionar.SmoothingQuality = Zallavel.Software.Framework.Windows.Classes.Components.pwButton.SmoothingQualities.HighQuality;
			this.pwButton_Joins_Adicionar.TabIndex = 8;
			this.pwButton_Joins_Adicionar.Text = "Adicionar";
			this.pwButton_Joins_Adicionar.Click += new System.EventHandler(this.pwButton_Joins_Adicionar_Click);
			// 
			// pwButton_Joins_Remover
			// 
			this.pwButton_Joins_Remover.BackColor = System.Drawing.Color.Transparent;
			this.pwButton_Joins_Remover.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.pwButton_Joins_Remover.ButtonStyle = Zallavel.Software.Framework.Windows.Classes.Components.pwButton.ButtonStyles.Default;
			this.pwButton_Joins_Remover.DialogResult = System.Windows.Forms.DialogResult.None;
			this._drag.SetDraggable(this.pwButton_Joins_Remover, false);
			this.pwButton_Joins_Remover.Enabled = false;
			this.pwButton_Joins_Remover.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this.pwButton_Joins_Remover.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(120)))), ((int)(((byte)(144)))));
			this.pwButton_Joins_Remover.GradientStyle = Zallavel.Software.Framework.Windows.Classes.Components.pwButton.GradientStyles.Vertical;
			this.pwButton_Joins_Remover.Location = new System.Drawing.Point(76, 300);
			this.pwButton_Joins_Remover.Name = "pwButton_Joins_Remover";
			this.pwButton_Joins_Remover.NormalBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(120)))), ((int)(((byte)(144)))));
			this.pwButton_Joins_Remover.NormalColorA = System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(214)))), ((int)(((byte)(222)))));
			this.pwButton_Joins_Remover.NormalColorB = System.Drawing.Color.White;
			this.pwButton_Joins_Remover.OverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(120)))), ((int)(((byte)(144)))));
			this.pwButton_Joins_Remover.OverColorA = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(200)))), ((int)(((byte)(210)))));
			this.pwButton_Joins_Remover.OverColorB = System.Drawing.Color.White;
			this.pwButton_Joins_Remover.Round = 4;
			this.pwButton_Joins_Remover.Size = new System.Drawing.Size(70, 23);
			this.pwButton_Joins_Remover.SmoothingQuality = Zallavel.Software.Framework.Windows.Classes.Components.pwButton.SmoothingQualities.HighQuality;
			this.pwButton_Joins_Remover.TabIndex = 9;
			this.pwButton_Joins_Remover.Text = "Remover";
			this.pwButton_Joins_Remover.Click += new System.EventHandler(this.pwButton_Joins_Remover_Click);
			// 
			// pwDataGridView_Joins_Joins
			// 
			this.pwDataGridView_Joins_Joins.AllowUserToAddRows = false;
			this.pwDataGridView_Joins_Joins.AllowUserToDeleteRows = false;
			dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(231)))), ((int)(((byte)(236)))));
			this.pwDataGridView_Joins_Joins.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
			this.pwDataGridView_Joins_Joins.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.pwDataGridView_Joins_Joins.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(242)))), ((int)(((byte)(245)))));
			this.pwDataGridView_Joins_Joins.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.pwDataGridView_Joins_Joins.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Sunken;
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(120)))), ((int)(((byte)(144)))));
			dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 8.25F);
			dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(82)))), ((int)(((byte)(97)))), ((int)(((byte)(116)))));
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.White;
			dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.pwDataGridView_Joins_Joins.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
			this.pwDataGridView_Joins_Joins.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(242)))), ((int)(((byte)(245)))));
			dataGridViewCellStyle3.Font = new System.Drawing.Font("Tahoma", 8.25F);
			dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(82)))), ((int)(((byte)(97)))), ((int)(((byte)(116)))));
			dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.White;
			dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.pwDataGridView_Joins_Joins.DefaultCellStyle = dataGridViewCellStyle3;
			this._drag.SetDraggable(this.pwDataGridView_Joins_Joins, false);
			this.pwDataGridView_Joins_Joins.EnableHeadersVisualStyles = false;
			this.pwDataGridView_Joins_Joins.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(120)))), ((int)(((byte)(144)))));
			this.pwDataGridView_Joins_Joins.Location = new System.Drawing.Point(0, 160);
			this.pwDataGridView_Joins_Joins.MultiSelect = false;
			this.pwDataGridView_Joins_Joins.Name = "pwDataGridView_Joins_Joins";
			this.pwDataGridView_Joins_Joins.ReadOnly = true;
			this.pwDataGridView_Joins_Joins.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Sunken;
			dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(120)))), ((int)(((byte)(144)))));
			dataGridViewCellStyle4.Font = new System.Drawing.Font("Tahoma", 8.25F);
			dataGridViewCellStyle4.ForeColor = System.Drawing.Color.White;
			dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(82)))), ((int)(((byte)(97)))), ((int)(((byte)(116)))));
			dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.White;
			dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.pwDataGridView_Joins_Joins.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
			this.pwDataGridView_Joins_Joins.RowHeadersWidth = 15;
			dataGridViewCellStyle5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(242)))), ((int)(((byte)(245)))));
			dataGridViewCellStyle5.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F);
			dataGridViewCellStyle5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(120)))), ((int)(((byte)(144)))));
			dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(82)))), ((int)(((byte)(97)))), ((int)(((byte)(116)))));
			dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.White;
			this.pwDataGridView_Joins_Joins.RowsDefaultCellStyle = dataGridViewCellStyle5;
			this.pwDataGridView_Joins_Joins.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.pwDataGridView_Joins_Joins.Size = new System.Drawing.Size(685, 135);
			this.pwDataGridView_Joins_Joins.TabIndex = 7;
			// 
			// pwTextBox_Joins_FKCampo
			// 
			this.pwTextBox_Joins_FKCampo.AllowNullDecimal = false;
			this.pwTextBox_Joins_FKCampo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
			this.pwTextBox_Joins_FKCampo.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.pwTextBox_Joins_FKCampo.DataMember = null;
			this.pwTextBox_Joins_FKCampo.DataSource = null;
			this.pwTextBox_Joins_FKCampo.DisplayMember = null;
			this._drag.SetDraggable(this.pwTextBox_Joins_FKCampo, false);
			this.pwTextBox_Joins_FKCampo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(66)))), ((int)(((byte)(139)))));
			this.pwTextBox_Joins_FKCampo.FormatDateWithMonth = false;
			this.pwTextBox_Joins_FKCampo.Location = new System.Drawing.Point(342, 130);
			this.pwTextBox_Joins_FKCampo.Name = "pwTextBox_Joins_FKCampo";
			this.pwTextBox_Joins_FKCampo.OnlyAlpha = false;
			this.pwTextBox_Joins_FKCampo.PromptChar = ' ';
			this.pwTextBox_Joins_FKCampo.ReadOnly = true;
			this.pwTextBox_Joins_FKCampo.Size = new System.Drawing.Size(345, 14);
			this.pwTextBox_Joins_FKCampo.TabIndex = 27;
			this.pwTextBox_Joins_FKCampo.TabStop = false;
			this.pwTextBox_Joins_FKCampo.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
			this.pwTextBox_Joins_FKCampo.ValueMember = null;
			// 
			// pwLabel_Joins_TipoDeJoin
			// 
			this.pwLabel_Joins_TipoDeJoin.AutoSize = true;
			this.pwLabel_Joins_TipoDeJoin.BackColor = System.Drawing.Color.Transparent;
			this._drag.SetDraggable(this.pwLabel_Joins_TipoDeJoin, false);
			this.pwLabel_Joins_TipoDeJoin.FocusControl = null;
			this.pwLabel_Joins_TipoDeJoin.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(120)))), ((int)(((byte)(144)))));
			this.pwLabel_Joins_TipoDeJoin.Location = new System.Drawing.Point(0, 26);
			this.pwLabel_Joins_TipoDeJoin.Name = "pwLabel_Joins_TipoDeJoin";
			this.pwLabel_Joins_TipoDeJoin.Size = new System.Drawing.Size(68, 13);
			this.pwLabel_Joins_TipoDeJoin.TabIndex = 22;
			this.pwLabel_Joins_TipoDeJoin.Text = "Tipo de Join:";
			// 
			// pwComboBox_Joins_TipoDeJoin
			// 
			this.pwComboBox_Joins_TipoDeJoin.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.pwComboBox_Joins_TipoDeJoin.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
			this._drag.SetDraggable(this.pwComboBox_Joins_TipoDeJoin, false);
			this.pwComboBox_Joins_TipoDeJoin.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.pwComboBox_Joins_TipoDeJoin.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(66)))), ((int)(((byte)(139)))));
			this.pwComboBox_Joins_TipoDeJoin.FormattingEnabled = true;
			this.pwComboBox_Joins_TipoDeJoin.Location = new System.Drawing.Point(0, 42);
			this.pwComboBox_Joins_TipoDeJoin.Name = "pwComboBox_Joins_TipoDeJoin";
			this.pwComboBox_Joins_TipoDeJoin.Size = new System.Drawing.Size(317, 21);
			this.pwComboBox_Joins_TipoDeJoin.TabIndex = 4;
			// 
			// pwTextBox_Joins_PKTabela
			// 
			this.pwTextBox_Joins_PKTabela.AllowNullDecimal = false;
			this.pwTextBox_Joins_PKTabela.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
			this.pwTextBox_Joins_PKTabela.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.pwTextBox_Joins_PKTabela.DataMember = null;
			this.pwTextBox_Joins_PKTabela.DataSource = null;
			this.pwTextBox_Joins_PKTabela.DisplayMember = null;
			this._drag.SetDraggable(this.pwTextBox_Joins_PKTabela, false);
			this.pwTextBox_Joins_PKTabela.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(66)))), ((int)(((byte)(139)))));
			this.pwTextBox_Joins_PKTabela.FormatDateWithMonth = false;
			this.pwTextBox_Joins_PKTabela.Location = new System.Drawing.Point(81, 90);
			this.pwTextBox_Joins_PKTabela.Name = "pwTextBox_Joins_PKTabela";
			this.pwTextBox_Joins_PKTabela.OnlyAlpha = false;
			this.pwTextBox_Joins_PKTabela.PromptChar = ' ';
			this.pwTextBox_Joins_PKTabela.ReadOnly = true;
			this.pwTextBox_Joins_PKTabela.Size = new System.Drawing.Size(236, 14);
			this.pwTextBox_Joins_PKTabela.TabIndex = 24;
			this.pwTextBox_Joins_PKTabela.TabStop = false;
			this.pwTextBox_Joins_PKTabela.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
			this.pwTextBox_Joins_PKTabela.ValueMember = null;
			// 
			// pwTextBox_Joins_PKCampo
			// 
			this.pwTextBox_Joins_PKCampo.AllowNullDecimal = false;
			this.pwTextBox_Joins_PKCampo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
			this.pwTextBox_Joins_PKCampo.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.pwTextBox_Joins_PKCampo.DataMember = null;
			this.pwTextBox_Joins_PKCampo.DataSource = null;
			this.pwTextBox_Joins_PKCampo.DisplayMember = null;
			this._drag.SetDraggable(this.pwTextBox_Joins_PKCampo, false);
			this.pwTextBox_Joins_PKCampo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(66)))), ((int)(((byte)(139)))));
			this.pwTextBox_Joins_PKCampo.FormatDateWithMonth = false;
			this.pwTextBox_Joins_PKCampo.Location = new System.Drawing.Point(342, 91);
			this.pwTextBox_Joins_PKCampo.Name = "pwTextBox_Joins_PKCampo";
			this.pwTextBox_Joins_PKCampo.OnlyAlpha = false;
			this.pwTextBox_Joins_PKCampo.PromptChar = ' ';
			this.pwTextBox_Joins_PKCampo.ReadOnly = true;
			this.pwTextBox_Joins_PKCampo.Size = new System.Drawing.Size(343, 14);
			this.pwTextBox_Joins_PKCampo.TabIndex = 25;
			this.pwTextBox_Joins_PKCampo.TabStop = false;
			this.pwTextBox_Joins_PKCampo.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
			this.pwTextBox_Joins_PKCampo.ValueMember = null;
			// 
			// pwTextBox_Joins_FKTabela
			// 
			this.pwTextBox_Joins_FKTabela.AllowNullDecimal = false;
			this.pwTextBox_Joins_FKTabela.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
			this.pwTextBox_Joins_FKTabela.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.pwTextBox_Joins_FKTabela.DataMember = null;
			this.pwTextBox_Joins_FKTabela.DataSource = null;
			this.pwTextBox_Joins_FKTabela.DisplayMember = null;
			this._drag.SetDraggable(this.pwTextBox_Joins_FKTabela, false);
			this.pwTextBox_Joins_FKTabela.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(66)))), ((int)(((byte)(139)))));
			this.pwTextBox_Joins_FKTabela.FormatDateWithMonth = false;
			this.pwTextBox_Joins_FKTabela.Location = new System.Drawing.Point(83, 129);
			this.pwTextBox_Joins_FKTabela.Name = "pwTextBox_Joins_FKTabela";
			this.pwTextBox_Joins_FKTabela.OnlyAlpha = false;
			this.pwTextBox_Joins_FKTabela.PromptChar = ' ';
			this.pwTextBox_Joins_FKTabela.ReadOnly = true;
			this.pwTextBox_Joins_FKTabela.Size = new System.Drawing.Size(234, 14);
			this.pwTextBox_Joins_FKTabela.TabIndex = 26;
			this.pwTextBox_Joins_FKTabela.TabStop = false;
			this.pwTextBox_Joins_FKTabela.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
			this.pwTextBox_Joins_FKTabela.ValueMember = null;
			// 
			// pwButton_Joins_PK
			// 
			this.pwButton_Joins_PK.BackColor = System.Drawing.Color.Transparent;
			this.pwButton_Joins_PK.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.pwButton_Joins_PK.ButtonStyle = Zallavel.Software.Framework.Windows.Classes.Components.pwButton.ButtonStyles.Default;
			this.pwButton_Joins_PK.DialogResult = System.Windows.Forms.DialogResult.None;
			this._drag.SetDraggable(this.pwButton_Joins_PK, false);
			this.pwButton_Joins_PK.Enabled = false;
			this.pwButton_Joins_PK.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this.pwButton_Joins_PK.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(120)))), ((int)(((byte)(144)))));
			this.pwButton_Joins_PK.GradientStyle = Zallavel.Software.Framework.Windows.Classes.Components.pwButton.GradientStyles.Vertical;
			this.pwButton_Joins_PK.Location = new System.Drawing.Point(3, 81);
			this.pwButton_Joins_PK.Name = "pwButton_Joins_PK";
			this.pwButton_Joins_PK.NormalBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(120)))), ((int)(((byte)(144)))));
			this.pwButton_Joins_PK.NormalColorA = System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(214)))), ((int)(((byte)(222)))));
			this.pwButton_Joins_PK.NormalColorB = System.Drawing.Color.White;
			this.pwButton_Joins_PK.OverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(120)))), ((int)(((byte)(144)))));
			this.pwButton_Joins_PK.OverColorA = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(200)))), ((int)(((byte)(210)))));
			this.pwButton_Joins_PK.OverColorB = System.Drawing.Color.White;
			this.pwButton_Joins_PK.Round = 4;
			this.pwButton_Joins_PK.Size = new System.Drawing.Size(72, 23);
			this.pwButton_Joins_PK.SmoothingQuality = Zallavel.Software.Framework.Windows.Classes.Components.pwButton.SmoothingQualities.HighQuality;
			this.pwButton_Joins_PK.TabIndex = 5;
			this.pwButton_Joins_PK.Text = " PK >>";
			this.pwButton_Joins_PK.Click += new System.EventHandler(this.pwButton_Joins_PK_Click);
			// 
			// pwButton_Joins_FK
			// 
			this.pwButton_Joins_FK.BackColor = System.Drawing.Color.Transparent;
			this.pwButton_Joins_FK.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.pwButton_Joins_FK.ButtonStyle = Zallavel.Software.Framework.Windows.Classes.Components.pwButton.ButtonStyles.Default;
			this.pwButton_Joins_FK.DialogResult = System.Windows.Forms.DialogResult.None;
			this._drag.SetDraggable(this.pwButton_Joins_FK, false);
			this.pwButton_Joins_FK.Enabled = false;
			this.pwButton_Joins_FK.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this.pwButton_Joins_FK.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(120)))), ((int)(((byte)(144)))));
			this.pwButton_Joins_FK.GradientStyle = Zallavel.Software.Framework.Windows.Classes.Components.pwButton.GradientStyles.Vertical;
			this.pwButton_Joins_FK.Location = new System.Drawing.Point(3, 120);
			this.pwButton_Joins_FK.Name = "pwButton_Joins_FK";
			this.pwButton_Joins_FK.NormalBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(120)))), ((int)(((byte)(144)))));
			this.pwButton_Joins_FK.NormalColorA = System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(214)))), ((int)(((byte)(222)))));
			this.pwButton_Joins_FK.NormalColorB = System.Drawing.Color.White;
			this.pwButton_Joins_FK.OverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(120)))), ((int)(((byte)(144)))));
			this.pwButton_Joins_FK.OverColorA = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(200)))), ((int)(((byte)(210)))));
			this.pwButton_Joins_FK.OverColorB = System.Drawing.Color.White;
			this.pwButton_Joins_FK.Round = 4;
			this.pwButton_Joins_FK.Size = new System.Drawing.Size(72, 23);
			this.pwButton_Joins_FK.SmoothingQuality = Zallavel.Software.Framework.Windows.Classes.Components.pwButton.SmoothingQualities.HighQuality;
			this.pwButton_Joins_FK.TabIndex = 6;
			this.pwButton_Joins_FK.Text = " FK >>";
			this.pwButton_Joins_FK.Click += new System.EventHandler(this.pwButton_Joins_FK_Click);
			// 
			// pwLabel_Joins_FKCampo
			// 
			this.pwLabel_Joins_FKCampo.AutoSize = true;
			this.pwLabel_Joins_FKCampo.BackColor = System.Drawing.Color.Transparent;
			this._drag.SetDraggable(this.pwLabel_Joins_FKCampo, false);
			this.pwLabel_Joins_FKCampo.FocusControl = null;
			this.pwLabel_Joins_FKCampo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(120)))), ((int)(((byte)(144)))));
			this.pwLabel_Joins_FKCampo.Location = new System.Drawing.Point(339, 114);
			this.pwLabel_Joins_FKCampo.Name = "pwLabel_Joins_FKCampo";
			this.pwLabel_Joins_FKCampo.Size = new System.Drawing.Size(59, 13);
			this.pwLabel_Joins_FKCampo.TabIndex = 33;
			this.pwLabel_Joins_FKCampo.Text = "Campo FK:";
			// 
			// pwLabel_Joins_PKTabela
			// 
			this.pwLabel_Joins_PKTabela.AutoSize = true;
			this.pwLabel_Joins_PKTabela.BackColor = System.Drawing.Color.Transparent;
			this._drag.SetDraggable(this.pwLabel_Joins_PKTabela, false);
			this.pwLabel_Joins_PKTabela.FocusControl = null;
			this.pwLabel_Joins_PKTabela.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(120)))), ((int)(((byte)(144)))));
			this.pwLabel_Joins_PKTabela.Location = new System.Drawing.Point(78, 74);
			this.pwLabel_Joins_PKTabela.Name = "pwLabel_Joins_PKTabela";
			this.pwLabel_Joins_PKTabela.Size = new System.Drawing.Size(58, 13);
			this.pwLabel_Joins_PKTabela.TabIndex = 30;
			this.pwLabel_Joins_PKTabela.Text = "Tabela PK:";
			// 
			// pwLabel_Joins_FKTabela
			// 
			this.pwLabel_Joins_FKTabela.AutoSize = true;
			this.pwLabel_Joins_FKTabela.BackColor = System.Drawing.Color.Transparent;
			this._drag.SetDraggable(this.pwLabel_Joins_FKTabela, false);
			this.pwLabel_Joins_FKTabela.FocusControl = null;
			this.pwLabel_Joins_FKTabela.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(120)))), ((int)(((byte)(144)))));
			this.pwLabel_Joins_FKTabela.Location = new System.Drawing.Point(80, 113);
			this.pwLabel_Joins_FKTabela.Name = "pwLabel_Joins_FKTabela";
			this.pwLabel_Joins_FKTabela.Size = new System.Drawing.Size(58, 13);
			this.pwLabel_Joins_FKTabela.TabIndex = 32;
			this.pwLabel_Joins_FKTabela.Text = "Tabela FK:";
			// 
			// pwLabel_Joins_PKCampo
			// 
			this.pwLabel_Joins_PKCampo.AutoSize = true;
			this.pwLabel_Joins_PKCampo.BackColor = System.Drawing.Color.Transparent;
			this._drag.SetDraggable(this.pwLabel_Joins_PKCampo, false);
			this.pwLabel_Joins_PKCampo.FocusControl = null;
			this.pwLabel_Joins_PKCampo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(120)))), ((int)(((byte)(144)))));
			this.pwLabel_Joins_PKCampo.Location = new System.Drawing.Point(339, 75);
			this.pwLabel_Joins_PKCampo.Name = "pwLabel_Joins_PKCampo";
			this.pwLabel_Joins_PKCampo.Size = new System.Drawing.Size(59, 13);
			this.pwLabel_Joins_PKCampo.TabIndex = 31;
			this.pwLabel_Joins_PKCampo.Text = "Campo PK:";
			// 
			// pwListBox_Origem_Campos
			// 
			this.pwListBox_Origem_Campos.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
			this.pwListBox_Origem_Campos.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this._drag.SetDraggable(this.pwListBox_Origem_Campos, false);
			this.pwListBox_Origem_Campos.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(66)))), ((int)(((byte)(139)))));
			this.pwListBox_Origem_Campos.FormattingEnabled = true;
			this.pwListBox_Origem_Campos.IntegralHeight = false;
			this.pwListBox_Origem_Campos.ItemHeight = 15;
			this.pwListBox_Origem_Campos.Location = new System.Drawing.Point(349, 20);
			this.pwListBox_Origem_Campos.Name = "pwListBox_Origem_Campos";
			this.pwListBox_Origem_Campos.Size = new System.Drawing.Size(333, 115);
			this.pwListBox_Origem_Campos.TabIndex = 1;
			this.pwListBox_Origem_Campos.SelectedIndexChanged += new System.EventHandler(this.pwListBox_Origem_Campos_SelectedIndexChanged);
			// 
			// pwListBox_Origem_Tabelas
			// 
			this.pwListBox_Origem_Tabelas.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
			this.pwListBox_Origem_Tabelas.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this._drag.SetDraggable(this.pwListBox_Origem_Tabelas, false);
			this.pwListBox_Origem_Tabelas.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(66)))), ((int)(((byte)(139)))));
			this.pwListBox_Origem_Tabelas.FormattingEnabled = true;
			this.pwListBox_Origem_Tabelas.IntegralHeight = false;
			this.pwListBox_Origem_Tabelas.ItemHeight = 15;
			this.pwListBox_Origem_Tabelas.Location = new System.Drawing.Point(7, 20);
			this.pwListBox_Origem_Tabelas.Name = "pwListBox_Origem_Tabelas";
			this.pwListBox_Origem_Tabelas.Size = new System.Drawing.Size(317, 115);
			this.pwListBox_Origem_Tabelas.Sorted = true;
			this.pwListBox_Origem_Tabelas.TabIndex = 0;
			this.pwListBox_Origem_Tabelas.SelectedIndexChanged += new System.EventHandler(this.pwListBox_Origem_Tabelas_SelectedIndexChanged);
			// 
			// pwLabel_Origem_Tabelas
			// 
			this.pwLabel_Origem_Tabelas.AutoSize = true;
			this.pwLabel_Origem_Tabelas.BackColor = System.Drawing.Color.Transparent;
			this._drag.SetDraggable(this.pwLabel_Origem_Tabelas, false);
			this.pwLabel_Origem_Tabelas.FocusControl = null;
			this.pwLabel_Origem_Tabelas.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(120)))), ((int)(((byte)(144)))));
			this.pwLabel_Origem_Tabelas.Location = new System.Drawing.Point(4, 4);
			this.pwLabel_Origem_Tabelas.Name = "pwLabel_Origem_Tabelas";
			this.pwLabel_Origem_Tabelas.Size = new System.Drawing.Size(47, 15);
			this.pwLabel_Origem_Tabelas.TabIndex = 1;
			this.pwLabel_Origem_Tabelas.Text = "Tabelas";
			// 
			// pwLabel_Origem_Campos
			// 
			this.pwLabel_Origem_Campos.AutoSize = true;
			this.pwLabel_Origem_Campos.BackColor = System.Drawing.Color.Transparent;
			this._drag.SetDraggable(this.pwLabel_Origem_Campos, false);
			this.pwLabel_Origem_Campos.FocusControl = null;
			this.pwLabel_Origem_Campos.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(120)))), ((int)(((byte)(144)))));
			this.pwLabel_Origem_Campos.Location = new System.Drawing.Point(346, 4);
			this.pwLabel_Origem_Campos.Name = "pwLabel_Origem_Campos";
			this.pwLabel_Origem_Campos.Size = new System.Drawing.Size(51, 15);
			this.pwLabel_Origem_Campos.TabIndex = 2;
			this.pwLabel_Origem_Campos.Text = "Campos";
			// 
			// pwButton_CriaçãoDeView_Aceitar
			// 
			this.pwButton_CriaçãoDeView_Aceitar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.pwButton_CriaçãoDeView_Aceitar.BackColor = System.Drawing.Color.Transparent;
			this.pwButton_CriaçãoDeView_Aceitar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.pwButton_CriaçãoDeView_Aceitar.ButtonStyle = Zallavel.Software.Framework.Windows.Classes.Components.pwButton.ButtonStyles.Default;
			this.pwButton_CriaçãoDeView_Aceitar.DialogResult = System.Windows.Forms.DialogResult.None;
			this._drag.SetDraggable(this.pwButton_CriaçãoDeView_Aceitar, false);
			this.pwButton_CriaçãoDeView_Aceitar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this.pwButton_CriaçãoDeView_Aceitar.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(120)))), ((int)(((byte)(144)))));
			this.pwButton_CriaçãoDeView_Aceitar.GradientStyle = Zallavel.Software.Framework.Windows.Classes.Components.pwButton.GradientStyles.Vertical;
			this.pwButton_CriaçãoDeView_Aceitar.Location = new System.Drawing.Point(571, 613);
			this.pwButton_CriaçãoDeView_Aceitar.Name = "pwButton_CriaçãoDeView_Aceitar";
			this.pwButton_CriaçãoDeView_Aceitar.NormalBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(120)))), ((int)(((byte)(144)))));
			this.pwButton_CriaçãoDeView_Aceitar.NormalColorA = System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(214)))), ((int)(((byte)(222)))));
			this.pwButton_CriaçãoDeView_Aceitar.NormalColorB = System.Drawing.Color.White;
			this.pwButton_CriaçãoDeView_Aceitar.OverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(120)))), ((int)(((byte)(144)))));
			this.pwButton_CriaçãoDeView_Aceitar.OverColorA = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(200)))), ((int)(((byte)(210)))));
			this.pwButton_CriaçãoDeView_Aceitar.OverColorB = System.Drawing.Color.White;
			this.pwButton_CriaçãoDeView_Aceitar.Round = 4;
			this.pwButton_CriaçãoDeView_Aceitar.Size = new System.Drawing.Size(66, 23);
			this.pwButton_CriaçãoDeView_Aceitar.SmoothingQuality = Zallavel.Software.Framework.Windows.Classes.Components.pwButton.SmoothingQualities.HighQuality;
			this.pwButton_CriaçãoDeView_Aceitar.TabIndex = 26;
			this.pwButton_CriaçãoDeView_Aceitar.Text = "OK";
			this.pwButton_CriaçãoDeView_Aceitar.Click += new System.EventHandler(this.pwButton_CriaçãoDeView_Aceitar_Click);
			// 
			// pwButton_CriaçãoDeView_Cancelar
			// 
			this.pwButton_CriaçãoDeView_Cancelar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.pwButton_CriaçãoDeView_Cancelar.BackColor = System.Drawing.Color.Transparent;
			this.pwButton_CriaçãoDeView_Cancelar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.pwButton_CriaçãoDeView_Cancelar.ButtonStyle = Zallavel.Software.Framework.Windows.Classes.Components.pwButton.ButtonStyles.Default;
			this.pwButton_CriaçãoDeView_Cancelar.DialogResult = System.Windows.Forms.DialogResult.None;
			this._drag.SetDraggable(this.pwButton_CriaçãoDeView_Cancelar, false);
			this.pwButton_CriaçãoDeView_Cancelar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this.pwButton_CriaçãoDeView_Cancelar.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(120)))), ((int)(((byte)(144)))));
			this.pwButton_CriaçãoDeView_Cancelar.GradientStyle = Zallavel.Software.Framework.Windows.Classes.Components.pwButton.GradientStyles.Vertical;
			this.pwButton_CriaçãoDeView_Cancelar.Location = new System.Drawing.Point(643, 613);
			this.pwButton_CriaçãoDeView_Cancelar.Name = "pwButton_CriaçãoDeView_Cancelar";
			this.pwButton_CriaçãoDeView_Cancelar.NormalBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(120)))), ((int)(((byte)(144)))));
			this.pwButton_CriaçãoDeView_Cancelar.NormalColorA = System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(214)))), ((int)(((byte)(222)))));
			this.pwButton_CriaçãoDeView_Cancelar.NormalColorB = System.Drawing.Color.White;
			this.pwButton_CriaçãoDeView_Cancelar.OverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(120)))), ((int)(((byte)(144)))));
			this.pwButton_CriaçãoDeView_Cancelar.OverColorA = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(200)))), ((int)(((byte)(210)))));
			this.pwButton_CriaçãoDeView_Cancelar.OverColorB = System.Drawing.Color.White;
			this.pwButton_CriaçãoDeView_Cancelar.Round = 4;
			this.pwButton_CriaçãoDeView_Cancelar.Size = new System.Drawing.Size(66, 23);
			this.pwButton_CriaçãoDeView_Cancelar.SmoothingQuality = Zallavel.Software.Framework.Windows.Classes.Components.pwButton.SmoothingQualities.HighQuality;
			this.pwButton_CriaçãoDeView_Cancelar.TabIndex = 25;
			this.pwButton_CriaçãoDeView_Cancelar.Text = "Cancelar";
			this.pwButton_CriaçãoDeView_Cancelar.Click += new System.EventHandler(this.pwButton_CriaçãoDeView_Cancelar_Click);
			// 
			// pwPanel1
			// 
			this.pwPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
			| System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.pwPanel1.BackColor = System.Drawing.Color.White;
			this.pwPanel1.Controls.Add(this.pwPanel2);
			this.pwPanel1.Controls.Add(this.pnlJoins);
			this.pwPanel1.Controls.Add(this.pnlTable);
			this.pwPanel1.Controls.Add(this.pwButton_CriaçãoDeView_Aceitar);
			this.pwPanel1.Controls.Add(this.pwButton_CriaçãoDeView_Cancelar);
			this.pwPanel1.Controls.Add(this.pwDivison3);
			this.pwPanel1.Controls.Add(this.pwDivison1);
			this._drag.SetDraggable(this.pwPanel1, false);
			this.pwPanel1.Location = new System.Drawing.Point(5, 35);
			this.pwPanel1.Name = "pwPanel1";
			this.pwPanel1.Size = new System.Drawing.Size(728, 649);
			this.pwPanel1.TabIndex = 25;
			// 
			// pwPanel2
			// 
			this.pwPanel2.Controls.Add(this.rbSQLQuery);
			this.pwPanel2.Controls.Add(this.rbMultipleTables);
			this.pwPanel2.Controls.Add(this.rbOneTable);
			this.pwPanel2.Controls.Add(this.pwLabel1);
			this.pwPanel2.Dock = System.Windows.Forms.DockStyle.Top;
			this._drag.SetDraggable(this.pwPanel2, false);
			this.pwPanel2.Location = new System.Drawing.Point(0, 20);
			this.pwPanel2.Name = "pwPanel2";
			this.pwPanel2.Size = new System.Drawing.Size(728, 31);
			this.pwPanel2.TabIndex = 53;
			// 
			// rbSQLQuery
			// 
			this.rbSQLQuery.AutoSize = true;
			this.rbSQLQuery.BackColor = System.Drawing.Color.Transparent;
			this._drag.SetDraggable(this.rbSQLQuery, false);
			this.rbSQLQuery.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.rbSQLQuery.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(66)))), ((int)(((byte)(139)))));
			this.rbSQLQuery.Location = new System.Drawing.Point(399, 6);
			this.rbSQLQuery.Name = "rbSQLQuery";
			this.rbSQLQuery.Size = new System.Drawing.Size(88, 17);
			this.rbSQLQuery.TabIndex = 3;
			this.rbSQLQuery.Text = "Consulta SQL";
			this.rbSQLQuery.UseVisualStyleBackColor = true;
			this.rbSQLQuery.CheckedChanged += new System.EventHandler(this.rbOneTable_CheckedChanged);
			// 
			// rbMultipleTables
			// 
			this.rbMultipleTables.AutoSize = true;
			this.rbMultipleTables.BackColor = System.Drawing.Color.Transparent;
			this._drag.SetDraggable(this.rbMultipleTables, false);
			this.rbMultipleTables.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.rbMultipleTables.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(66)))), ((int)(((byte)(139)))));
			this.rbMultipleTables.Location = new System.Drawing.Point(235, 6);
			this.rbMultipleTables.Name = "rbMultipleTables";
			this.rbMultipleTables.Size = new System.Drawing.Size(160, 17);
			this.rbMultipleTables.TabIndex = 2;
			this.rbMultipleTables.Text = "Duas ou mais tabelas (JOIN)";
			this.rbMultipleTables.UseVisualStyleBackColor = true;
			this.rbMultipleTables.CheckedChanged += new System.EventHandler(this.rbOneTable_CheckedChanged);
			// 
			// rbOneTable
			// 
			this.rbOneTable.AutoSize = true;
			this.rbOneTable.BackColor = System.Drawing.Color.Transparent;
			this.rbOneTable.Checked = true;
			this._drag.SetDraggable(this.rbOneTable, false);
			this.rbOneTable.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.rbOneTable.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(66)))), ((int)(((byte)(139)))));
			this.rbOneTable.Location = new System.Drawing.Point(108, 7);
			this.rbOneTable.Name = "rbOneTable";
			this.rbOneTable.Size = new System.Drawing.Size(122, 17);
			this.rbOneTable.TabIndex = 1;
			this.rbOneTable.TabStop = true;
			this.rbOneTable.Text = "Somente uma tabela";
			this.rbOneTable.UseVisualStyleBackColor = true;
			this.rbOneTable.CheckedChanged += new System.EventHandler(this.rbOneTable_CheckedChanged);
			// 
			// pwLabel1
			// 
			this.pwLabel1.AutoSize = true;
			this.pwLabel1.BackColor = System.Drawing.Color.Transparent;
			this._drag.SetDraggable(this.pwLabel1, false);
			this.pwLabel1.FocusControl = null;
			this.pwLabel1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(120)))), ((int)(((byte)(144)))));
			this.pwLabel1.Location = new System.Drawing.Point(7, 9);
			this.pwLabel1.Name = "pwLabel1";
			this.pwLabel1.Size = new System.Drawing.Size(97, 13);
			this.pwLabel1.TabIndex = 0;
			this.pwLabel1.Text = "Origem dos dados:";
			// 
			// pnlJoins
			// 
			this.pnlJoins.Controls.Add(this.pwDivison2);
			this.pnlJoins.Controls.Add(this.pwButton_Joins_RemoverTodos);
			this.pnlJoins.Controls.Add(this.pwLabel_Joins_PKCampo);
			this.pnlJoins.Controls.Add(this.pwLabel_Joins_FKTabela);
			this.pnlJoins.Controls.Add(this.pwButton_Joins_Adicionar);
			this.pnlJoins.Controls.Add(this.pwLabel_Joins_PKTabela);
			this.pnlJoins.Controls.Add(this.pwButton_Joins_Remover);
			this.pnlJoins.Controls.Add(this.pwLabel_Joins_FKCampo);
			this.pnlJoins.Controls.Add(this.pwButton_Joins_FK);
			this.pnlJoins.Controls.Add(this.pwDataGridView_Joins_Joins);
			this.pnlJoins.Controls.Add(this.pwButton_Joins_PK);
			this.pnlJoins.Controls.Add(this.pwComboBox_Joins_TipoDeJoin);
			this.pnlJoins.Controls.Add(this.pwTextBox_Joins_FKCampo);
			this.pnlJoins.Controls.Add(this.pwTextBox_Joins_FKTabela);
			this.pnlJoins.Controls.Add(this.pwTextBox_Joins_PKCampo);
			this.pnlJoins.Controls.Add(this.pwTextBox_Joins_PKTabela);
			this.pnlJoins.Controls.Add(this.pwLabel_Joins_TipoDeJoin);
			this._drag.SetDraggable(this.pnlJoins, false);
			this.pnlJoins.Location = new System.Drawing.Point(25, 254);
			this.pnlJoins.Name = "pnlJoins";
			this.pnlJoins.Size = new System.Drawing.Size(688, 327);
			this.pnlJoins.TabIndex = 50;
			// 
			// pwDivison2
			// 
			this.pwDivison2.BackColor = System.Drawing.Color.White;
			this.pwDivison2.DisplayRect = Zallavel.Software.Framework.Windows.Classes.Components.pwDivison.Display.Normal;
			this.pwDivison2.Dock = System.Windows.Forms.DockStyle.Top;
			this._drag.SetDraggable(this.pwDivison2, false);
			this.pwDivison2.EndColor = System.Drawing.Color.Transparent;
			this.pwDivison2.InitialColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(120)))), ((int)(((byte)(144)))));
			this.pwDivison2.Location = new System.Drawing.Point(0, 0);
			this.pwDivison2.MinimumSize = new System.Drawing.Size(20, 20);
			this.pwDivison2.Name = "pwDivison2";
			this.pwDivison2.Size = new System.Drawing.Size(688, 20);
			this.pwDivison2.TabIndex = 0;
			this.pwDivison2.Texto = "Criação de Joins";
			// 
			// pnlTable
			// 
			this.pnlTable.Controls.Add(this.tcDatabase);
			this._drag.SetDraggable(this.pnlTable, false);
			this.pnlTable.Location = new System.Drawing.Point(23, 64);
			this.pnlTable.Name = "pnlTable";
			this.pnlTable.Size = new System.Drawing.Size(693, 189);
			this.pnlTable.TabIndex = 52;
			// 
			// tcDatabase
			// 
			this.tcDatabase.BackColor = System.Drawing.Color.White;
			this.tcDatabase.ButtonActiveColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.tcDatabase.ButtonInactiveColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this._drag.SetDraggable(this.tcDatabase, false);
			this.tcDatabase.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(120)))), ((int)(((byte)(144)))));
			this.tcDatabase.HideTabsMode = pwTabControl.Controls.TabControl.HideTabsModes.ShowAlways;
			this.tcDatabase.IDEPixelArea = false;
			this.tcDatabase.Location = new System.Drawing.Point(3, 3);
			this.tcDatabase.Name = "tcDatabase";
			this.tcDatabase.PositionTop = true;
			this.tcDatabase.SelectedIndex = 1;
			this.tcDatabase.SelectedTab = this.tpTables;
			this.tcDatabase.ShrinkPagesToFit = false;
			this.tcDatabase.Size = new System.Drawing.Size(685, 186);
			this.tcDatabase.TabIndex = 51;
			this.tcDatabase.TabPages.AddRange(new pwTabControl.Controls.TabPage[] {
			this.tpSchemas,
			this.tpTables,
			this.tpSQLQuery});
			this.tcDatabase.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(120)))), ((int)(((byte)(144)))));
			this.tcDatabase.TextInactiveColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(120)))), ((int)(((byte)(144)))));
			this.tcDatabase.SelectionChanged += new System.EventHandler(this.tcDatabase_SelectionChanged);
			// 
			// tpTables
			// 
			this.tpTables.Controls.Add(this.cbDistinct);
			this.tpTables.Controls.Add(this.pwListBox_Origem_Campos);
			this.tpTables.Controls.Add(this.pwLabel_Origem_Tabelas);
			this.tpTables.Controls.Add(this.pwListBox_Origem_Tabelas);
			this.tpTables.Controls.Add(this.pwLabel_Origem_Campos);
			this.tpTables.Dock = System.Windows.Forms.DockStyle.Fill;
			this._drag.SetDraggable(this.tpTables, false);
			this.tpTables.Location = new System.Drawing.Point(0, 0);
			this.tpTables.Name = "tpTables";
			this.tpTables.Size = new System.Drawing.Size(685, 161);
			this.tpTables.TabIndex = 1;
			this.tpTables.TabStop = true;
			this.tpTables.Title = "Tabelas e Campos";
			// 
			// cbDistinct
			// 
			this.cbDistinct.AutoSize = true;
			this.cbDistinct.BackColor = System.Drawing.Color.Transparent;
			this.cbDistinct.ColumnInfo = null;
			this.cbDistinct.DataMember = null;
			this.cbDistinct.DataSource = null;
			this.cbDistinct.DisplayMember = null;
			this._drag.SetDraggable(this.cbDistinct, false);
			this.cbDistinct.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cbDistinct.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(66)))), ((int)(((byte)(139)))));
			this.cbDistinct.Location = new System.Drawing.Point(7, 139);
			this.cbDistinct.Name = "cbDistinct";
			this.cbDistinct.Size = new System.Drawing.Size(63, 19);
			this.cbDistinct.TabIndex = 4;
			this.cbDistinct.Text = "Distinct";
			this.cbDistinct.UseVisualStyleBackColor = true;
			this.cbDistinct.ValueChecked = null;
			this.cbDistinct.ValueMember = null;
			this.cbDistinct.ValueUnChecked = null;
			// 
			// tpSchemas
			// 
			this.tpSchemas.Controls.Add(this.lbSchemas);
			this.tpSchemas.Dock = System.Windows.Forms.DockStyle.Fill;
			this._drag.SetDraggable(this.tpSchemas, false);
			this.tpSchemas.Location = new System.Drawing.Point(0, 0);
			this.tpSchemas.Name = "tpSchemas";
			this.tpSchemas.Selected = false;
			this.tpSchemas.Size = new System.Drawing.Size(685, 161);
			this.tpSchemas.TabIndex = 0;
			this.tpSchemas.TabStop = true;
			this.tpSchemas.Title = "Schemas";
			// 
			// lbSchemas
			// 
			this.lbSchemas.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
			this.lbSchemas.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lbSchemas.Dock = System.Windows.Forms.DockStyle.Fill;
			this._drag.SetDraggable(this.lbSchemas, false);
			this.lbSchemas.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(66)))), ((int)(((byte)(139)))));
			this.lbSchemas.FormattingEnabled = true;
			this.lbSchemas.IntegralHeight = false;
			this.lbSchemas.ItemHeight = 15;
			this.lbSchemas.Location = new System.Drawing.Point(0, 0);
			this.lbSchemas.Name = "lbSchemas";
			this.lbSchemas.Size = new System.Drawing.Size(685, 161);
			this.lbSchemas.Sorted = true;
			this.lbSchemas.TabIndex = 1;
			this.lbSchemas.SelectedIndexChanged += new System.EventHandler(this.lbSchemas_SelectedIndexChanged);
			// 
			// tpSQLQuery
			// 
			this.tpSQLQuery.Controls.Add(this.btnTestQuery);
			this.tpSQLQuery.Controls.Add(this.mSQLQuery);
			this.tpSQLQuery.Dock = System.Windows.Forms.DockStyle.Fill;
			this._drag.SetDraggable(this.tpSQLQuery, false);
			this.tpSQLQuery.Location = new System.Drawing.Point(0, 0);
			this.tpSQLQuery.Name = "tpSQLQuery";
			this.tpSQLQuery.Selected = false;
			this.tpSQLQuery.Size = new System.Drawing.Size(685, 161);
			this.tpSQLQuery.TabIndex = 2;
			this.tpSQLQuery.Title = "Consulta SQL";
			// 
			// btnTestQuery
			// 
			this.btnTestQuery.BackColor = System.Drawing.Color.Transparent;
			this.btnTestQuery.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.btnTestQuery.ButtonStyle = Zallavel.Software.Framework.Windows.Classes.Components.pwButton.ButtonStyles.Default;
			this.btnTestQuery.DialogResult = System.Windows.Forms.DialogResult.None;
			this._drag.SetDraggable(this.btnTestQuery, false);
			this.btnTestQuery.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this.btnTestQuery.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(120)))), ((int)(((byte)(144)))));
			this.btnTestQuery.GradientStyle = Zallavel.Software.Framework.Windows.Classes.Components.pwButton.GradientStyles.Vertical;
			this.btnTestQuery.Location = new System.Drawing.Point(3, 134);
			this.btnTestQuery.Name = "btnTestQuery";
			this.btnTestQuery.NormalBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(120)))), ((int)(((byte)(144)))));
			this.btnTestQuery.NormalColorA = System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(214)))), ((int)(((byte)(222)))));
			this.btnTestQuery.NormalColorB = System.Drawing.Color.White;
			this.btnTestQuery.OverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(120)))), ((int)(((byte)(144)))));
			this.btnTestQuery.OverColorA = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(200)))), ((int)(((byte)(210)))));
			this.btnTestQuery.OverColorB = System.Drawing.Color.White;
			this.btnTestQuery.Round = 4;
			this.btnTestQuery.Size = new System.Drawing.Size(73, 23);
			this.btnTestQuery.SmoothingQuality = Zallavel.Software.Framework.Windows.Classes.Components.pwButton.SmoothingQualities.HighQuality;
			this.btnTestQuery.TabIndex = 26;
			this.btnTestQuery.Text = "Testar";
			this.btnTestQuery.Click += new System.EventHandler(this.btnTestQuery_Click);
			// 
			// mSQLQuery
			// 
			this.mSQLQuery.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
			this.mSQLQuery.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.mSQLQuery.Dock = System.Windows.Forms.DockStyle.Top;
			this._drag.SetDraggable(this.mSQLQuery, false);
			this.mSQLQuery.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.mSQLQuery.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(66)))), ((int)(((byte)(139)))));
			this.mSQLQuery.Location = new System.Drawing.Point(0, 0);
			this.mSQLQuery.Multiline = true;
			this.mSQLQuery.Name = "mSQLQuery";
			this.mSQLQuery.Size = new System.Drawing.Size(685, 130);
			this.mSQLQuery.TabIndex = 0;
			// 
			// pwDivison3
			// 
			this.pwDivison3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.pwDivison3.BackColor = System.Drawing.Color.White;
			this.pwDivison3.DisplayRect = Zallavel.Software.Framework.Windows.Classes.Components.pwDivison.Display.Normal;
			this._drag.SetDraggable(this.pwDivison3, false);
			this.pwDivison3.EndColor = System.Drawing.Color.Transparent;
			this.pwDivison3.InitialColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(120)))), ((int)(((byte)(144)))));
			this.pwDivison3.Location = new System.Drawing.Point(17, 584);
			this.pwDivison3.MinimumSize = new System.Drawing.Size(20, 20);
			this.pwDivison3.Name = "pwDivison3";
			this.pwDivison3.Size = new System.Drawing.Size(694, 20);
			this.pwDivison3.TabIndex = 0;
			this.pwDivison3.Texto = "";
			// 
			// pwDivison1
			// 
			this.pwDivison1.BackColor = System.Drawing.Color.White;
			this.pwDivison1.DisplayRect = Zallavel.Software.Framework.Windows.Classes.Components.pwDivison.Display.Normal;
			this.pwDivison1.Dock = System.Windows.Forms.DockStyle.Top;
			this._drag.SetDraggable(this.pwDivison1, false);
			this.pwDivison1.EndColor = System.Drawing.Color.Transparent;
			this.pwDivison1.InitialColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(120)))), ((int)(((byte)(144)))));
			this.pwDivison1.Location = new System.Drawing.Point(0, 0);
			this.pwDivison1.MinimumSize = new System.Drawing.Size(20, 20);
			this.pwDivison1.Name = "pwDivison1";
			this.pwDivison1.Size = new System.Drawing.Size(728, 20);
			this.pwDivison1.TabIndex = 0;
			this.pwDivison1.Texto = "Escolha da Origem";
			// 
			// DatabaseCreateView
			// 
			this.ClientSize = new System.Drawing.Size(743, 693);
			this.Controls.Add(this.pwPanel1);
			this._drag.SetDraggable(this, false);
			this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.TopicId);
			this.LookAndFeel.SkinName = "Blue";
			this.LookAndFeel.UseDefaultLookAndFeel = false;
			this.Name = "DatabaseCreateView";
			this.helpProvider1.SetShowHelp(this, true);
			this.Activated += new System.EventHandler(this.CriaçãoDeView_Activated);
			this.Load += new System.EventHandler(this.CriaçãoDeView_Load);
			this.Controls.SetChildIndex(this.pwPanel1, 0);
			this.Controls.SetChildIndex(this.pnlTop, 0);
			((System.ComponentModel.ISupportInitialize)(this.ppTopLogo)).EndInit();
			this.pnlTop.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.picClose)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picMinimize)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picMaximize)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picFavoritos)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pwDataGridView_Joins_Joins)).EndInit();
			this.pwPanel1.ResumeLayout(false);
			this.pwPanel2.ResumeLayout(false);
			this.pwPanel2.PerformLayout();
			this.pnlJoins.ResumeLayout(false);
			this.pnlJoins.PerformLayout();
			this.pnlTable.ResumeLayout(false);
			this.tpTables.ResumeLayout(false);
			this.tpTables.PerformLayout();
			this.tpSchemas.ResumeLayout(false);
			this.tpSQLQuery.ResumeLayout(false);
			this.tpSQLQuery.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

		private Zallavel.Software.Framework.Windows.Classes.Components.pwLabel pwLabel_Origem_Campos;
		private Zallavel.Software.Framework.Windows.Classes.Components.pwLabel pwLabel_Origem_Tabelas;
		private Zallavel.Software.Framework.Windows.Classes.Components.pwButton pwButton_CriaçãoDeView_Aceitar;
		private Zallavel.Software.Framework.Windows.Classes.Components.pwButton pwButton_CriaçãoDeView_Cancelar;
		private Zallavel.Software.Framework.Windows.Classes.Components.pwListBox pwListBox_Origem_Tabelas;
		private Zallavel.Software.Framework.Windows.Classes.Components.pwListBox pwListBox_Origem_Campos;
		private Zallavel.Software.Framework.Windows.Classes.Components.pwButton pwButton_Joins_RemoverTodos;
		private Zallavel.Software.Framework.Windows.Classes.Components.pwButton pwButton_Joins_Adicionar;
		private Zallavel.Software.Framework.Windows.Classes.Components.pwButton pwButton_Joins_Remover;
		private Zallavel.Software.Framework.Windows.Classes.Components.pwDataGridView pwDataGridView_Joins_Joins;
		private Zallavel.Software.Framework.Windows.Classes.Components.pwTextBox pwTextBox_Joins_FKCampo;
		private Zallavel.Software.Framework.Windows.Classes.Components.pwLabel pwLabel_Joins_TipoDeJoin;
		private Zallavel.Software.Framework.Windows.Classes.Components.pwComboBox pwComboBox_Joins_TipoDeJoin;
		private Zallavel.Software.Framework.Windows.Classes.Components.pwTextBox pwTextBox_Joins_PKTabela;
		private Zallavel.Software.Framework.Windows.Classes.Components.pwTextBox pwTextBox_Joins_PKCampo;
		private Zallavel.Software.Framework.Windows.Classes.Components.pwTextBox pwTextBox_Joins_FKTabela;
		private Zallavel.Software.Framework.Windows.Classes.Components.pwButton pwButton_Joins_PK;
		private Zallavel.Software.Framework.Windows.Classes.Components.pwButton pwButton_Joins_FK;
		private Zallavel.Software.Framework.Windows.Classes.Components.pwLabel pwLabel_Joins_FKCampo;
		private Zallavel.Software.Framework.Windows.Classes.Components.pwLabel pwLabel_Joins_PKTabela;
		private Zallavel.Software.Framework.Windows.Classes.Components.pwLabel pwLabel_Joins_FKTabela;
		private Zallavel.Software.Framework.Windows.Classes.Components.pwLabel pwLabel_Joins_PKCampo;
		private Zallavel.Software.Framework.Windows.Classes.Components.pwPanel pwPanel1;
		private Zallavel.Software.Framework.Windows.Classes.Components.pwDivison pwDivison1;
		private Zallavel.Software.Framework.Windows.Classes.Components.pwDivison pwDivison2;
		private Zallavel.Software.Framework.Windows.Classes.Components.pwDivison pwDivison3;
		private Zallavel.Software.Framework.Windows.Classes.Components.pwPanel pnlJoins;
		private pwTabControl.Controls.TabControl tcDatabase;
		private pwTabControl.Controls.TabPage tpTables;
		private pwTabControl.Controls.TabPage tpSchemas;
		private Zallavel.Software.Framework.Windows.Classes.Components.pwListBox lbSchemas;
		private Zallavel.Software.Framework.Windows.Classes.Components.pwPanel pwPanel2;
		private Zallavel.Software.Framework.Windows.Classes.Components.pwLabel pwLabel1;
		private Zallavel.Software.Framework.Windows.Classes.Components.pwPanel pnlTable;
		private Zallavel.Software.Framework.Windows.Classes.Components.pwRadioButton rbSQLQuery;
		private Zallavel.Software.Framework.Windows.Classes.Components.pwRadioButton rbMultipleTables;
		private Zallavel.Software.Framework.Windows.Classes.Components.pwRadioButton rbOneTable;
		private pwTabControl.Controls.TabPage tpSQLQuery;
		private Zallavel.Software.Framework.Windows.Classes.Components.pwMemo mSQLQuery;
		private Zallavel.Software.Framework.Windows.Classes.Components.pwCheckBox cbDistinct;
		private Zallavel.Software.Framework.Windows.Classes.Components.pwButton btnTestQuery;
	}
}
