namespace Zallavel.Software.ETL.EXT.Common.Connectors.Database.UserControls
{
    partial class DatabaseConnListTable
    {
        /// <summary>
        /// Variável de designer necessária.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Limpar os recursos que estão sendo usados.
        /// </summary>
        /// <param name="disposing">true se for necessário descartar os recursos gerenciados; caso contrário, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código gerado pelo Designer de Componentes

        /// <summary>
        /// Método necessário para suporte ao Designer.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pwPanel1 = new Zallavel.Software.Framework.Windows.Classes.Components.pwPanel();
            this.pwPanel3 = new Zallavel.Software.Framework.Windows.Classes.Components.pwPanel();
            this.clbTabelas = new Zallavel.Software.Framework.Windows.Classes.Components.DevExpress.pwXCheckedListBoxControl();
            this.pwPanel4 = new Zallavel.Software.Framework.Windows.Classes.Components.pwPanel();
            this.lbeTabSelect = new Zallavel.Software.Framework.Windows.Classes.Components.pwLabelEdit();
            this.pwLabel3 = new Zallavel.Software.Framework.Windows.Classes.Components.pwLabel();
            this.pwPanel2 = new Zallavel.Software.Framework.Windows.Classes.Components.pwPanel();
            this.pwLabel2 = new Zallavel.Software.Framework.Windows.Classes.Components.pwLabel();
            this.pnlSchema = new Zallavel.Software.Framework.Windows.Classes.Components.pwPanel();
            this.cmbSchema = new Zallavel.Software.Framework.Windows.Classes.Components.DevExpress.pwXComboBoxEdit(this.components);
            this.pwLabel1 = new Zallavel.Software.Framework.Windows.Classes.Components.pwLabel();
            this.divBancoDados = new Zallavel.Software.Framework.Windows.Classes.Components.pwDivison();
            this.bdsFonteDados = new Zallavel.Software.Framework.Windows.Classes.Components.PWBindingSource(this.components);
            this.pnlPrinc.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spcBase)).BeginInit();
            this.spcBase.Panel1.SuspendLayout();
            this.spcBase.Panel2.SuspendLayout();
            this.spcBase.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dsExtracao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsExtracao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsEtapa)).BeginInit();
            this.pwPanel1.SuspendLayout();
            this.pwPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.clbTabelas)).BeginInit();
            this.pwPanel4.SuspendLayout();
            this.pwPanel2.SuspendLayout();
            this.pnlSchema.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSchema.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsFonteDados)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlPrinc
            // 
            this.pnlPrinc.Size = new System.Drawing.Size(620, 306);
            // 
            // spcBase
            // 
            // 
            // spcBase.Panel2
            // 
            this.spcBase.Panel2.Controls.Add(this.pwPanel1);
            this.spcBase.Size = new System.Drawing.Size(610, 296);
            this.spcBase.SplitterDistance = 115;
            // 
            // trvSteps
            // 
            this.trvSteps.Size = new System.Drawing.Size(115, 270);
            // 
            // bdsEtapa
            // 
            this.bdsEtapa.DataMember = "ExtracaoTabela";
            // 
            // pwPanel1
            // 
            this.pwPanel1.BackColor = System.Drawing.Color.Transparent;
            this.pwPanel1.Controls.Add(this.pwPanel3);
            this.pwPanel1.Controls.Add(this.pwPanel2);
            this.pwPanel1.Controls.Add(this.pnlSchema);
            this.pwPanel1.Controls.Add(this.divBancoDados);
            this.pwPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pwPanel1.Location = new System.Drawing.Point(5, 5);
            this.pwPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.pwPanel1.Name = "pwPanel1";
            this.pwPanel1.Size = new System.Drawing.Size(481, 286);
            this.pwPanel1.TabIndex = 1;
            // 
            // pwPanel3
            // 
            this.pwPanel3.Controls.Add(this.clbTabelas);
            this.pwPanel3.Controls.Add(this.pwPanel4);
            this.pwPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pwPanel3.Location = new System.Drawing.Point(0, 89);
            this.pwPanel3.Name = "pwPanel3";
            this.pwPanel3.Padding = new System.Windows.Forms.Padding(9);
            this.pwPanel3.Size = new System.Drawing.Size(481, 197);
            this.pwPanel3.TabIndex = 49;
            // 
            // clbTabelas
            // 
            this.clbTabelas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.clbTabelas.Location = new System.Drawing.Point(9, 9);
            this.clbTabelas.MultiColumn = true;
            this.clbTabelas.Name = "clbTabelas";
            this.clbTabelas.Size = new System.Drawing.Size(463, 161);
            this.clbTabelas.SortOrder = System.Windows.Forms.SortOrder.Ascending;
            this.clbTabelas.TabIndex = 49;
            this.clbTabelas.ToolTip = "teste";
            this.clbTabelas.ItemCheck += new DevExpress.XtraEditors.Controls.ItemCheckEventHandler(this.clbTabelas_ItemCheck);
            // 
            // pwPanel4
            // 
            this.pwPanel4.Controls.Add(this.lbeTabSelect);
            this.pwPanel4.Controls.Add(this.pwLabel3);
            this.pwPanel4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pwPanel4.Location = new System.Drawing.Point(9, 170);
            this.pwPanel4.Name = "pwPanel4";
            this.pwPanel4.Size = new System.Drawing.Size(463, 18);
            this.pwPanel4.TabIndex = 51;
            // 
            // lbeTabSelect
            // 
            this.lbeTabSelect.BackcolorText = System.Drawing.Color.FromArgb(235, 236, 239);
            this.lbeTabSelect.ControlText = "";
            this.lbeTabSelect.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbeTabSelect.ForecolorText = System.Drawing.Color.FromArgb(32, 31, 53);
            this.lbeTabSelect.LabelText = "";
            this.lbeTabSelect.Location = new System.Drawing.Point(130, 0);
            this.lbeTabSelect.Name = "lbeTabSelect";
            this.lbeTabSelect.PasswordChar = '\0';
            this.lbeTabSelect.ReadOnly = true;
            this.lbeTabSelect.Size = new System.Drawing.Size(333, 18);
            this.lbeTabSelect.TabIndex = 1;
            // 
            // pwLabel3
            // 
            this.pwLabel3.AutoSize = true;
            this.pwLabel3.BackColor = System.Drawing.Color.Transparent;
            this.pwLabel3.Dock = System.Windows.Forms.DockStyle.Left;
            this.pwLabel3.FocusControl = null;
            this.pwLabel3.ForeColor = System.Drawing.Color.FromArgb(102, 120, 144);
            this.pwLabel3.Location = new System.Drawing.Point(0, 0);
            this.pwLabel3.Name = "pwLabel3";
            this.pwLabel3.Size = new System.Drawing.Size(130, 13);
            this.pwLabel3.TabIndex = 0;
            this.pwLabel3.Text = "Tabela(s) Selecionada(s): ";
            // 
            // pwPanel2
            // 
            this.pwPanel2.Controls.Add(this.pwLabel2);
            this.pwPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.pwPanel2.Location = new System.Drawing.Point(0, 70);
            this.pwPanel2.Name = "pwPanel2";
            this.pwPanel2.Size = new System.Drawing.Size(481, 19);
            this.pwPanel2.TabIndex = 50;
            // 
            // pwLabel2
            // 
            this.pwLabel2.AutoSize = true;
            this.pwLabel2.BackColor = System.Drawing.Color.Transparent;
            this.pwLabel2.FocusControl = null;
            this.pwLabel2.ForeColor = System.Drawing.Color.FromArgb(102, 120, 144);
            this.pwLabel2.Location = new System.Drawing.Point(6, 6);
            this.pwLabel2.Name = "pwLabel2";
            this.pwLabel2.Size = new System.Drawing.Size(45, 13);
            this.pwLabel2.TabIndex = 53;
            this.pwLabel2.Text = "Tabelas";
            // 
            // pnlSchema
            // 
            this.pnlSchema.Controls.Add(this.cmbSchema);
            this.pnlSchema.Controls.Add(this.pwLabel1);
            this.pnlSchema.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSchema.Location = new System.Drawing.Point(0, 25);
            this.pnlSchema.Name = "pnlSchema";
            this.pnlSchema.Size = new System.Drawing.Size(481, 45);
            this.pnlSchema.TabIndex = 45;
            // 
            // cmbSchema
            // 
            this.cmbSchema.Location = new System.Drawing.Point(10, 21);
            this.cmbSchema.Name = "cmbSchema";
            this.cmbSchema.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.cmbSchema.Properties.Appearance.Options.UseBackColor = true;
            this.cmbSchema.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbSchema.Size = new System.Drawing.Size(291, 20);
            this.cmbSchema.TabIndex = 45;
            this.cmbSchema.SelectedValueChanged += new System.EventHandler(this.cmbSchema_SelectedValueChanged);
            // 
            // pwLabel1
            // 
            this.pwLabel1.AutoSize = true;
            this.pwLabel1.BackColor = System.Drawing.Color.Transparent;
            this.pwLabel1.FocusControl = null;
            this.pwLabel1.ForeColor = System.Drawing.Color.FromArgb(102, 120, 144);
            this.pwLabel1.Location = new System.Drawing.Point(9, 5);
            this.pwLabel1.Name = "pwLabel1";
            this.pwLabel1.Size = new System.Drawing.Size(46, 13);
            this.pwLabel1.TabIndex = 44;
            this.pwLabel1.Text = "Schema";
            // 
            // divBancoDados
            // 
            this.divBancoDados.BackColor = System.Drawing.Color.Transparent;
            this.divBancoDados.DisplayRect = Zallavel.Software.Framework.Windows.Classes.Components.pwDivison.Display.Top;
            this.divBancoDados.Dock = System.Windows.Forms.DockStyle.Top;
            this.divBancoDados.EndColor = System.Drawing.Color.Transparent;
            this.divBancoDados.InitialColor = System.Drawing.Color.FromArgb(102, 120, 144);
            this.divBancoDados.Location = new System.Drawing.Point(0, 0);
            this.divBancoDados.MinimumSize = new System.Drawing.Size(20, 20);
            this.divBancoDados.Name = "divBancoDados";
            this.divBancoDados.Size = new System.Drawing.Size(481, 25);
            this.divBancoDados.TabIndex = 44;
            this.divBancoDados.Texto = "Banco de Dados";
            // 
            // bdsFonteDados
            // 
            this.bdsFonteDados.DataSource = this.bdsEtapa;
            // 
            // DatabaseConnListTable
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Name = "DatabaseConnListTable";
            this.Size = new System.Drawing.Size(620, 306);
            this.pnlPrinc.ResumeLayout(false);
            this.spcBase.Panel1.ResumeLayout(false);
            this.spcBase.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spcBase)).EndInit();
            this.spcBase.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dsExtracao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsExtracao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsEtapa)).EndInit();
            this.pwPanel1.ResumeLayout(false);
            this.pwPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.clbTabelas)).EndInit();
            this.pwPanel4.ResumeLayout(false);
            this.pwPanel4.PerformLayout();
            this.pwPanel2.ResumeLayout(false);
            this.pwPanel2.PerformLayout();
            this.pnlSchema.ResumeLayout(false);
            this.pnlSchema.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSchema.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsFonteDados)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Zallavel.Software.Framework.Windows.Classes.Components.pwPanel pwPanel1;
        private Zallavel.Software.Framework.Windows.Classes.Components.pwPanel pwPanel3;
        private Zallavel.Software.Framework.Windows.Classes.Components.DevExpress.pwXCheckedListBoxControl clbTabelas;
        private Zallavel.Software.Framework.Windows.Classes.Components.pwPanel pnlSchema;
        private Zallavel.Software.Framework.Windows.Classes.Components.DevExpress.pwXComboBoxEdit cmbSchema;
        private Zallavel.Software.Framework.Windows.Classes.Components.pwLabel pwLabel1;
        private Zallavel.Software.Framework.Windows.Classes.Components.pwDivison divBancoDados;
        private Zallavel.Software.Framework.Windows.Classes.Components.PWBindingSource bdsFonteDados;
        private Zallavel.Software.Framework.Windows.Classes.Components.pwPanel pwPanel2;
        private Zallavel.Software.Framework.Windows.Classes.Components.pwLabel pwLabel2;
        private Zallavel.Software.Framework.Windows.Classes.Components.pwPanel pwPanel4;
        private Zallavel.Software.Framework.Windows.Classes.Components.pwLabelEdit lbeTabSelect;
        private Zallavel.Software.Framework.Windows.Classes.Components.pwLabel pwLabel3;
    }
}
