namespace Zallavel.Software.ETL.EXT.Common.Connectors.Database.UserControls
{
    partial class DatabaseExtParams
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
            this.pwDivison1 = new Zallavel.Software.Framework.Windows.Classes.Components.pwDivison();
            this.cmbConnections = new Zallavel.Software.Framework.Windows.Classes.Components.pwComboBox();
            this.lbDescription = new Zallavel.Software.Framework.Windows.Classes.Components.pwLabel();
            this.cbParameters = new Zallavel.Software.Framework.Windows.Classes.Components.pwCheckBox();
            this.SuspendLayout();
            // 
            // pwDivison1
            // 
            this.pwDivison1.BackColor = System.Drawing.Color.White;
            this.pwDivison1.DisplayRect = Zallavel.Software.Framework.Windows.Classes.Components.pwDivison.Display.Bottom;
            this.pwDivison1.Dock = System.Windows.Forms.DockStyle.Top;
            this.pwDivison1.EndColor = System.Drawing.Color.Transparent;
            this.pwDivison1.InitialColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(120)))), ((int)(((byte)(144)))));
            this.pwDivison1.Location = new System.Drawing.Point(0, 0);
            this.pwDivison1.MinimumSize = new System.Drawing.Size(20, 20);
            this.pwDivison1.Name = "pwDivison1";
            this.pwDivison1.Size = new System.Drawing.Size(291, 20);
            this.pwDivison1.TabIndex = 0;
            this.pwDivison1.Texto = "Conexão de Banco de Dados";
            // 
            // cmbConnections
            // 
            this.cmbConnections.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
            this.cmbConnections.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbConnections.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbConnections.FormattingEnabled = true;
            this.cmbConnections.Location = new System.Drawing.Point(6, 42);
            this.cmbConnections.Name = "cmbConnections";
            this.cmbConnections.Size = new System.Drawing.Size(253, 21);
            this.cmbConnections.TabIndex = 1;
            this.cmbConnections.SelectedIndexChanged += new System.EventHandler(this.cmbConnections_SelectedIndexChanged);
            // 
            // lbDescription
            // 
            this.lbDescription.AutoSize = true;
            this.lbDescription.BackColor = System.Drawing.Color.Transparent;
            this.lbDescription.FocusControl = null;
            this.lbDescription.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(120)))), ((int)(((byte)(144)))));
            this.lbDescription.Location = new System.Drawing.Point(3, 24);
            this.lbDescription.Name = "lbDescription";
            this.lbDescription.Size = new System.Drawing.Size(106, 13);
            this.lbDescription.TabIndex = 2;
            this.lbDescription.Text = "Arquivo de Conexão:";
            // 
            // cbParameters
            // 
            this.cbParameters.AutoSize = true;
            this.cbParameters.BackColor = System.Drawing.Color.Transparent;
            this.cbParameters.ColumnInfo = null;
            this.cbParameters.DataMember = null;
            this.cbParameters.DataSource = null;
            this.cbParameters.DisplayMember = null;
            this.cbParameters.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbParameters.Location = new System.Drawing.Point(6, 65);
            this.cbParameters.Name = "cbParameters";
            this.cbParameters.Size = new System.Drawing.Size(167, 17);
            this.cbParameters.TabIndex = 3;
            this.cbParameters.Text = "Atualizar registro(s) existente(s)";
            this.cbParameters.UseVisualStyleBackColor = false;
            this.cbParameters.ValueChecked = null;
            this.cbParameters.ValueMember = null;
            this.cbParameters.ValueUnChecked = null;
            this.cbParameters.Visible = false;
            this.cbParameters.CheckedChanged += new System.EventHandler(this.cbParameters_CheckedChanged);
            // 
            // DatabaseExtParams
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cbParameters);
            this.Controls.Add(this.lbDescription);
            this.Controls.Add(this.cmbConnections);
            this.Controls.Add(this.pwDivison1);
            this.Name = "DatabaseExtParams";
            this.Size = new System.Drawing.Size(291, 86);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Zallavel.Software.Framework.Windows.Classes.Components.pwDivison pwDivison1;
        private Zallavel.Software.Framework.Windows.Classes.Components.pwComboBox cmbConnections;
        private Zallavel.Software.Framework.Windows.Classes.Components.pwLabel lbDescription;
        private Zallavel.Software.Framework.Windows.Classes.Components.pwCheckBox cbParameters;
    }
}
