namespace Zallavel.Software.ETL.EXT.Windows.CentralExtracao.UserControl
{
    partial class FiltersGrid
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            this.colFiltroOrigem = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFiltersCondicao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFiltersValor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFiltersOperador = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFiltersNomeCampo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFiltersNomeTabela = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFiltersIDTabela = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.grdFiltros = new Zallavel.Software.Framework.Windows.Classes.Components.pwDataGridView();
            this.pwPanel1 = new Zallavel.Software.Framework.Windows.Classes.Components.pwPanel();
            this.pwLabel1 = new Zallavel.Software.Framework.Windows.Classes.Components.pwLabel();
            this.pwLabel2 = new Zallavel.Software.Framework.Windows.Classes.Components.pwLabel();
            ((System.ComponentModel.ISupportInitialize)(this.grdFiltros)).BeginInit();
            this.pwPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // colFiltroOrigem
            // 
            this.colFiltroOrigem.FillWeight = 85.32189F;
            this.colFiltroOrigem.HeaderText = "Direção";
            this.colFiltroOrigem.Name = "colFiltroOrigem";
            this.colFiltroOrigem.ReadOnly = true;
            this.colFiltroOrigem.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // colFiltersCondicao
            // 
            this.colFiltersCondicao.FillWeight = 97.13293F;
            this.colFiltersCondicao.HeaderText = "Condição";
            this.colFiltersCondicao.Name = "colFiltersCondicao";
            this.colFiltersCondicao.ReadOnly = true;
            this.colFiltersCondicao.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colFiltersCondicao.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colFiltersValor
            // 
            this.colFiltersValor.FillWeight = 135.0773F;
            this.colFiltersValor.HeaderText = "Valor";
            this.colFiltersValor.Name = "colFiltersValor";
            // 
            // colFiltersOperador
            // 
            this.colFiltersOperador.FillWeight = 88.83249F;
            this.colFiltersOperador.HeaderText = "Operador";
            this.colFiltersOperador.Name = "colFiltersOperador";
            this.colFiltersOperador.ReadOnly = true;
            this.colFiltersOperador.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colFiltersOperador.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colFiltersNomeCampo
            // 
            this.colFiltersNomeCampo.FillWeight = 124.625F;
            this.colFiltersNomeCampo.HeaderText = "Campo";
            this.colFiltersNomeCampo.Name = "colFiltersNomeCampo";
            this.colFiltersNomeCampo.ReadOnly = true;
            // 
            // colFiltersNomeTabela
            // 
            this.colFiltersNomeTabela.FillWeight = 113.233F;
            this.colFiltersNomeTabela.HeaderText = "Tabela";
            this.colFiltersNomeTabela.Name = "colFiltersNomeTabela";
            this.colFiltersNomeTabela.ReadOnly = true;
            // 
            // colFiltersIDTabela
            // 
            this.colFiltersIDTabela.FillWeight = 55.77747F;
            this.colFiltersIDTabela.HeaderText = "Etapa";
            this.colFiltersIDTabela.Name = "colFiltersIDTabela";
            this.colFiltersIDTabela.ReadOnly = true;
            // 
            // grdFiltros
            // 
            this.grdFiltros.AllowUserToAddRows = false;
            this.grdFiltros.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(231)))), ((int)(((byte)(236)))));
            this.grdFiltros.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.grdFiltros.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.grdFiltros.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.grdFiltros.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(242)))), ((int)(((byte)(245)))));
            this.grdFiltros.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.grdFiltros.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Sunken;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(120)))), ((int)(((byte)(144)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 8.25F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(82)))), ((int)(((byte)(97)))), ((int)(((byte)(116)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.grdFiltros.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.grdFiltros.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdFiltros.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colFiltersIDTabela,
            this.colFiltersNomeTabela,
            this.colFiltersNomeCampo,
            this.colFiltersOperador,
            this.colFiltersValor,
            this.colFiltersCondicao,
            this.colFiltroOrigem});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(242)))), ((int)(((byte)(245)))));
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(31)))), ((int)(((byte)(53)))));
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(82)))), ((int)(((byte)(97)))), ((int)(((byte)(116)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.grdFiltros.DefaultCellStyle = dataGridViewCellStyle3;
            this.grdFiltros.Dock = System.Windows.Forms.DockStyle.Top;
            this.grdFiltros.EnableHeadersVisualStyles = false;
            this.grdFiltros.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(120)))), ((int)(((byte)(144)))));
            this.grdFiltros.Location = new System.Drawing.Point(0, 26);
            this.grdFiltros.MultiSelect = false;
            this.grdFiltros.Name = "grdFiltros";
            this.grdFiltros.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Sunken;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(120)))), ((int)(((byte)(144)))));
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Tahoma", 8.25F);
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(82)))), ((int)(((byte)(97)))), ((int)(((byte)(116)))));
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.grdFiltros.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.grdFiltros.RowHeadersVisible = false;
            this.grdFiltros.RowHeadersWidth = 15;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(242)))), ((int)(((byte)(245)))));
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F);
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(120)))), ((int)(((byte)(144)))));
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(82)))), ((int)(((byte)(97)))), ((int)(((byte)(116)))));
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.White;
            this.grdFiltros.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.grdFiltros.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.grdFiltros.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grdFiltros.Size = new System.Drawing.Size(493, 297);
            this.grdFiltros.TabIndex = 25;
            // 
            // pwPanel1
            // 
            this.pwPanel1.Controls.Add(this.pwLabel1);
            this.pwPanel1.Controls.Add(this.pwLabel2);
            this.pwPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.pwPanel1.Location = new System.Drawing.Point(0, 0);
            this.pwPanel1.Name = "pwPanel1";
            this.pwPanel1.Size = new System.Drawing.Size(493, 26);
            this.pwPanel1.TabIndex = 24;
            // 
            // pwLabel1
            // 
            this.pwLabel1.AutoSize = true;
            this.pwLabel1.BackColor = System.Drawing.Color.Transparent;
            this.pwLabel1.FocusControl = null;
            this.pwLabel1.ForeColor = System.Drawing.Color.Gray;
            this.pwLabel1.Location = new System.Drawing.Point(275, 7);
            this.pwLabel1.Name = "pwLabel1";
            this.pwLabel1.Size = new System.Drawing.Size(202, 13);
            this.pwLabel1.TabIndex = 23;
            this.pwLabel1.Text = "Duplo clique na coluna Valor para alterar.";
            // 
            // pwLabel2
            // 
            this.pwLabel2.AutoSize = true;
            this.pwLabel2.BackColor = System.Drawing.Color.Transparent;
            this.pwLabel2.FocusControl = null;
            this.pwLabel2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(120)))), ((int)(((byte)(144)))));
            this.pwLabel2.Location = new System.Drawing.Point(6, 7);
            this.pwLabel2.Name = "pwLabel2";
            this.pwLabel2.Size = new System.Drawing.Size(37, 13);
            this.pwLabel2.TabIndex = 22;
            this.pwLabel2.Text = "Filtros:";
            // 
            // FiltersGrid
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grdFiltros);
            this.Controls.Add(this.pwPanel1);
            this.Name = "FiltersGrid";
            this.Size = new System.Drawing.Size(493, 326);
            ((System.ComponentModel.ISupportInitialize)(this.grdFiltros)).EndInit();
            this.pwPanel1.ResumeLayout(false);
            this.pwPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridViewTextBoxColumn colFiltroOrigem;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFiltersCondicao;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFiltersValor;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFiltersOperador;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFiltersNomeCampo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFiltersNomeTabela;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFiltersIDTabela;
        public Zallavel.Software.Framework.Windows.Classes.Components.pwDataGridView grdFiltros;
        private Zallavel.Software.Framework.Windows.Classes.Components.pwPanel pwPanel1;
        private Zallavel.Software.Framework.Windows.Classes.Components.pwLabel pwLabel1;
        private Zallavel.Software.Framework.Windows.Classes.Components.pwLabel pwLabel2;

    }
}
