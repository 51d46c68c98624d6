namespace Zallavel.Software.ETL.EXT.Common.Connectors.Database.UserControls
{
    partial class DatabaseConnQuery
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

        #region Código gerado pelo Windows Form Designer

        /// <summary> 
        /// Método necessário para suporte ao Designer - não modifique 
        /// o conteúdo deste método com o editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pwPanel1 = new Zallavel.Software.Framework.Windows.Classes.Components.pwPanel();
            this.pwPanel3 = new Zallavel.Software.Framework.Windows.Classes.Components.pwPanel();
            this.memSql = new Zallavel.Software.Framework.Windows.Classes.Components.DevExpress.pwXMemoEdit(this.components);
            this.bdsFonteDados = new Zallavel.Software.Framework.Windows.Classes.Components.PWBindingSource(this.components);
            this.pwPanel2 = new Zallavel.Software.Framework.Windows.Classes.Components.pwPanel();
            this.pwXSimpleButton1 = new Zallavel.Software.Framework.Windows.Classes.Components.DevExpress.pwXSimpleButton(this.components);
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
            this.pwPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.memSql.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsFonteDados)).BeginInit();
            this.pwPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlPrinc
            // 
            this.pnlPrinc.Size = new System.Drawing.Size(546, 306);
            // 
            // spcBase
            // 
            // 
            // spcBase.Panel2
            // 
            this.spcBase.Panel2.Controls.Add(this.pwPanel1);
            this.spcBase.Size = new System.Drawing.Size(536, 296);
            this.spcBase.SplitterDistance = 101;
            // 
            // trvSteps
            // 
            this.trvSteps.Size = new System.Drawing.Size(101, 296);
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
            this.pwPanel1.Controls.Add(this.divBancoDados);
            this.pwPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pwPanel1.Location = new System.Drawing.Point(5, 5);
            this.pwPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.pwPanel1.Name = "pwPanel1";
            this.pwPanel1.Size = new System.Drawing.Size(421, 286);
            this.pwPanel1.TabIndex = 2;
            // 
            // pwPanel3
            // 
            this.pwPanel3.Controls.Add(this.memSql);
            this.pwPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pwPanel3.Location = new System.Drawing.Point(0, 60);
            this.pwPanel3.Name = "pwPanel3";
            this.pwPanel3.Padding = new System.Windows.Forms.Padding(9);
            this.pwPanel3.Size = new System.Drawing.Size(421, 226);
            this.pwPanel3.TabIndex = 39;
            // 
            // memSql
            // 
            this.memSql.Dock = System.Windows.Forms.DockStyle.Fill;
            this.memSql.Location = new System.Drawing.Point(9, 9);
            this.memSql.Name = "memSql";
            this.memSql.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.memSql.Properties.Appearance.Options.UseBackColor = true;
            this.memSql.Size = new System.Drawing.Size(403, 208);
            this.memSql.TabIndex = 38;
            // 
            // bdsFonteDados
            // 
            this.bdsFonteDados.DataMember = "TabelaFonteDeDados";
            this.bdsFonteDados.DataSource = this.bdsEtapa;
            // 
            // pwPanel2
            // 
            this.pwPanel2.Controls.Add(this.pwXSimpleButton1);
            this.pwPanel2.Controls.Add(this.pwLabel1);
            this.pwPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.pwPanel2.Location = new System.Drawing.Point(0, 25);
            this.pwPanel2.Name = "pwPanel2";
            this.pwPanel2.Size = new System.Drawing.Size(421, 35);
            this.pwPanel2.TabIndex = 38;
            // 
            // pwXSimpleButton1
            // 
            this.pwXSimpleButton1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pwXSimpleButton1.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            this.pwXSimpleButton1.Location = new System.Drawing.Point(356, 7);
            this.pwXSimpleButton1.Name = "pwXSimpleButton1";
            this.pwXSimpleButton1.Size = new System.Drawing.Size(56, 23);
            this.pwXSimpleButton1.TabIndex = 65;
            this.pwXSimpleButton1.Text = "Testar";
            this.pwXSimpleButton1.Click += new System.EventHandler(this.pwXSimpleButton1_Click);
            // 
            // pwLabel1
            // 
            this.pwLabel1.AutoSize = true;
            this.pwLabel1.BackColor = System.Drawing.Color.Transparent;
            this.pwLabel1.FocusControl = null;
            this.pwLabel1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(120)))), ((int)(((byte)(144)))));
            this.pwLabel1.Location = new System.Drawing.Point(6, 22);
            this.pwLabel1.Name = "pwLabel1";
            this.pwLabel1.Size = new System.Drawing.Size(117, 13);
            this.pwLabel1.TabIndex = 64;
            this.pwLabel1.Text = "Editor de Consulta SQL";
            // 
            // divBancoDados
            // 
            this.divBancoDados.BackColor = System.Drawing.Color.Transparent;
            this.divBancoDados.DisplayRect = Zallavel.Software.Framework.Windows.Classes.Components.pwDivison.Display.Bottom;
            this.divBancoDados.Dock = System.Windows.Forms.DockStyle.Top;
            this.divBancoDados.EndColor = System.Drawing.Color.Transparent;
            this.divBancoDados.InitialColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(120)))), ((int)(((byte)(144)))));
            this.divBancoDados.Location = new System.Drawing.Point(0, 0);
            this.divBancoDados.MinimumSize = new System.Drawing.Size(20, 20);
            this.divBancoDados.Name = "divBancoDados";
            this.divBancoDados.Size = new System.Drawing.Size(421, 25);
            this.divBancoDados.TabIndex = 36;
            this.divBancoDados.Texto = "Banco de Dados";
            // 
            // DatabaseConnQuery
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Name = "DatabaseConnQuery";
            this.Size = new System.Drawing.Size(546, 306);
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
            ((System.ComponentModel.ISupportInitialize)(this.memSql.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsFonteDados)).EndInit();
            this.pwPanel2.ResumeLayout(false);
            this.pwPanel2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Zallavel.Software.Framework.Windows.Classes.Components.pwPanel pwPanel1;
        private Zallavel.Software.Framework.Windows.Classes.Components.pwDivison divBancoDados;
        private Zallavel.Software.Framework.Windows.Classes.Components.pwPanel pwPanel2;
        private Zallavel.Software.Framework.Windows.Classes.Components.DevExpress.pwXSimpleButton pwXSimpleButton1;
        private Zallavel.Software.Framework.Windows.Classes.Components.pwLabel pwLabel1;
        private Zallavel.Software.Framework.Windows.Classes.Components.DevExpress.pwXMemoEdit memSql;
        private Zallavel.Software.Framework.Windows.Classes.Components.pwPanel pwPanel3;
        private Zallavel.Software.Framework.Windows.Classes.Components.PWBindingSource bdsFonteDados;
    }
}
