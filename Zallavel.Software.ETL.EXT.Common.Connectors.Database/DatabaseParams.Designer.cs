namespace Zallavel.Software.ETL.EXT.Common.Connectors.Database
{
    partial class DatabaseParams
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
            this.pnlDB = new Zallavel.Software.Framework.Windows.Classes.Components.pwPanel();
            this.cmbFileConn = new Zallavel.Software.Framework.Windows.Classes.Components.pwComboBox();
            this.pwGroupBox1 = new Zallavel.Software.Framework.Windows.Classes.Components.pwGroupBox();
            this.cbxControleLote = new Zallavel.Software.Framework.Windows.Classes.Components.pwCheckBox();
            this.edtCampoControle = new Zallavel.Software.Framework.Windows.Classes.Components.pwLabelEdit();
            this.cbxControleRegsMortos = new Zallavel.Software.Framework.Windows.Classes.Components.pwCheckBox();
            this.edtCampoGUID = new Zallavel.Software.Framework.Windows.Classes.Components.pwLabelEdit();
            this.lbeConnection = new Zallavel.Software.Framework.Windows.Classes.Components.pwLabelEdit();
            this.divBancoDados = new Zallavel.Software.Framework.Windows.Classes.Components.pwDivison();
            this.pwButton_BD_TestarConexao = new Zallavel.Software.Framework.Windows.Classes.Components.pwButton();
            this.pwButton_BD_CriarView = new Zallavel.Software.Framework.Windows.Classes.Components.pwButton();
            this.pnlDB.SuspendLayout();
            this.pwGroupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlDB
            // 
            this.pnlDB.BackColor = System.Drawing.Color.White;
            this.pnlDB.Controls.Add(this.cmbFileConn);
            this.pnlDB.Controls.Add(this.pwGroupBox1);
            this.pnlDB.Controls.Add(this.lbeConnection);
            this.pnlDB.Controls.Add(this.divBancoDados);
            this.pnlDB.Controls.Add(this.pwButton_BD_TestarConexao);
            this.pnlDB.Controls.Add(this.pwButton_BD_CriarView);
            this.pnlDB.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlDB.Location = new System.Drawing.Point(0, 0);
            this.pnlDB.Name = "pnlDB";
            this.pnlDB.Size = new System.Drawing.Size(310, 249);
            this.pnlDB.TabIndex = 45;
            // 
            // cmbFileConn
            // 
            this.cmbFileConn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.cmbFileConn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFileConn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbFileConn.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(66)))), ((int)(((byte)(139)))));
            this.cmbFileConn.FormattingEnabled = true;
            this.cmbFileConn.Location = new System.Drawing.Point(15, 39);
            this.cmbFileConn.Name = "cmbFileConn";
            this.cmbFileConn.Size = new System.Drawing.Size(284, 21);
            this.cmbFileConn.TabIndex = 33;
            this.cmbFileConn.SelectedIndexChanged += new System.EventHandler(this.cmbFileConn_SelectedIndexChanged);
            // 
            // pwGroupBox1
            // 
            this.pwGroupBox1.Controls.Add(this.cbxControleLote);
            this.pwGroupBox1.Controls.Add(this.edtCampoControle);
            this.pwGroupBox1.Controls.Add(this.cbxControleRegsMortos);
            this.pwGroupBox1.Controls.Add(this.edtCampoGUID);
            this.pwGroupBox1.Location = new System.Drawing.Point(12, 95);
            this.pwGroupBox1.Name = "pwGroupBox1";
            this.pwGroupBox1.Size = new System.Drawing.Size(291, 148);
            this.pwGroupBox1.TabIndex = 32;
            this.pwGroupBox1.TabStop = false;
            this.pwGroupBox1.Text = "Controle de Lote e Registros Perdidos";
            // 
            // cbxControleLote
            // 
            this.cbxControleLote.AutoSize = true;
            this.cbxControleLote.BackColor = System.Drawing.Color.Transparent;
            this.cbxControleLote.ColumnInfo = null;
            this.cbxControleLote.DataMember = null;
            this.cbxControleLote.DataSource = null;
            this.cbxControleLote.DisplayMember = null;
            this.cbxControleLote.Enabled = false;
            this.cbxControleLote.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbxControleLote.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(66)))), ((int)(((byte)(139)))));
            this.cbxControleLote.Location = new System.Drawing.Point(6, 19);
            this.cbxControleLote.Name = "cbxControleLote";
            this.cbxControleLote.Size = new System.Drawing.Size(219, 17);
            this.cbxControleLote.TabIndex = 28;
            this.cbxControleLote.Text = "Utilizar Identificador de  Lote de Registros";
            this.cbxControleLote.UseVisualStyleBackColor = true;
            this.cbxControleLote.ValueChecked = null;
            this.cbxControleLote.ValueMember = null;
            this.cbxControleLote.ValueUnChecked = null;
            this.cbxControleLote.CheckedChanged += new System.EventHandler(this.cbxControleLote_CheckedChanged);
            // 
            // edtCampoControle
            // 
            this.edtCampoControle.BackcolorText = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.edtCampoControle.ControlText = "";
            this.edtCampoControle.Enabled = false;
            this.edtCampoControle.ForecolorText = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(66)))), ((int)(((byte)(139)))));
            this.edtCampoControle.LabelText = "Campo utilizado para controle de processamento";
            this.edtCampoControle.Location = new System.Drawing.Point(6, 105);
            this.edtCampoControle.Name = "edtCampoControle";
            this.edtCampoControle.PasswordChar = '\0';
            this.edtCampoControle.ReadOnly = false;
            this.edtCampoControle.Size = new System.Drawing.Size(279, 34);
            this.edtCampoControle.TabIndex = 31;
            // 
            // cbxControleRegsMortos
            // 
            this.cbxControleRegsMortos.AutoSize = true;
            this.cbxControleRegsMortos.BackColor = System.Drawing.Color.Transparent;
            this.cbxControleRegsMortos.ColumnInfo = null;
            this.cbxControleRegsMortos.DataMember = null;
            this.cbxControleRegsMortos.DataSource = null;
            this.cbxControleRegsMortos.DisplayMember = null;
            this.cbxControleRegsMortos.Enabled = false;
            this.cbxControleRegsMortos.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbxControleRegsMortos.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(66)))), ((int)(((byte)(139)))));
            this.cbxControleRegsMortos.Location = new System.Drawing.Point(6, 42);
            this.cbxControleRegsMortos.Name = "cbxControleRegsMortos";
            this.cbxControleRegsMortos.Size = new System.Drawing.Size(202, 17);
            this.cbxControleRegsMortos.TabIndex = 29;
            this.cbxControleRegsMortos.Text = "Utilizar Controle de Registros Perdidos";
            this.cbxControleRegsMortos.UseVisualStyleBackColor = true;
            this.cbxControleRegsMortos.ValueChecked = null;
            this.cbxControleRegsMortos.ValueMember = null;
            this.cbxControleRegsMortos.ValueUnChecked = null;
            this.cbxControleRegsMortos.CheckedChanged += new System.EventHandler(this.cbxControleRegsMortos_CheckedChanged);
            // 
            // edtCampoGUID
            // 
            this.edtCampoGUID.BackcolorText = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.edtCampoGUID.ControlText = "";
            this.edtCampoGUID.Enabled = false;
            this.edtCampoGUID.ForecolorText = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(66)))), ((int)(((byte)(139)))));
            this.edtCampoGUID.LabelText = "Campo utilizado para identificador de lotes";
            this.edtCampoGUID.Location = new System.Drawing.Point(6, 65);
            this.edtCampoGUID.Name = "edtCampoGUID";
            this.edtCampoGUID.PasswordChar = '\0';
            this.edtCampoGUID.ReadOnly = false;
            this.edtCampoGUID.Size = new System.Drawing.Size(279, 34);
            this.edtCampoGUID.TabIndex = 30;
            // 
            // lbeConnection
            // 
            this.lbeConnection.BackcolorText = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.lbeConnection.ControlText = "";
            this.lbeConnection.ForecolorText = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(66)))), ((int)(((byte)(139)))));
            this.lbeConnection.LabelText = "Arquivo de conexão";
            this.lbeConnection.Location = new System.Drawing.Point(12, 23);
            this.lbeConnection.Name = "lbeConnection";
            this.lbeConnection.PasswordChar = '\0';
            this.lbeConnection.ReadOnly = false;
            this.lbeConnection.Size = new System.Drawing.Size(291, 34);
            this.lbeConnection.TabIndex = 1;
            // 
            // divBancoDados
            // 
            this.divBancoDados.BackColor = System.Drawing.Color.White;
            this.divBancoDados.DisplayRect = Zallavel.Software.Framework.Windows.Classes.Components.pwDivison.Display.Default;
            this.divBancoDados.Dock = System.Windows.Forms.DockStyle.Top;
            this.divBancoDados.EndColor = System.Drawing.Color.Transparent;
            this.divBancoDados.InitialColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(120)))), ((int)(((byte)(144)))));
            this.divBancoDados.Location = new System.Drawing.Point(0, 0);
            this.divBancoDados.MinimumSize = new System.Drawing.Size(20, 20);
            this.divBancoDados.Name = "divBancoDados";
            this.divBancoDados.Size = new System.Drawing.Size(310, 20);
            this.divBancoDados.TabIndex = 27;
            this.divBancoDados.Texto = "Banco de Dados";
            // 
            // pwButton_BD_TestarConexao
            // 
            this.pwButton_BD_TestarConexao.BackColor = System.Drawing.Color.Transparent;
            this.pwButton_BD_TestarConexao.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pwButton_BD_TestarConexao.ButtonStyle = Zallavel.Software.Framework.Windows.Classes.Components.pwButton.ButtonStyles.Normal;
            this.pwButton_BD_TestarConexao.DialogResult = System.Windows.Forms.DialogResult.None;
            this.pwButton_BD_TestarConexao.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.pwButton_BD_TestarConexao.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(120)))), ((int)(((byte)(144)))));
            this.pwButton_BD_TestarConexao.GradientStyle = Zallavel.Software.Framework.Windows.Classes.Components.pwButton.GradientStyles.Horizontal;
            this.pwButton_BD_TestarConexao.Location = new System.Drawing.Point(12, 66);
            this.pwButton_BD_TestarConexao.Name = "pwButton_BD_TestarConexao";
            this.pwButton_BD_TestarConexao.NormalBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(120)))), ((int)(((byte)(144)))));
            this.pwButton_BD_TestarConexao.NormalColorA = System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(214)))), ((int)(((byte)(222)))));
            this.pwButton_BD_TestarConexao.NormalColorB = System.Drawing.Color.White;
            this.pwButton_BD_TestarConexao.OverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(120)))), ((int)(((byte)(144)))));
            this.pwButton_BD_TestarConexao.OverColorA = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(200)))), ((int)(((byte)(210)))));
            this.pwButton_BD_TestarConexao.OverColorB = System.Drawing.Color.White;
            this.pwButton_BD_TestarConexao.Round = 4;
            this.pwButton_BD_TestarConexao.Size = new System.Drawing.Size(95, 23);
            this.pwButton_BD_TestarConexao.SmoothingQuality = Zallavel.Software.Framework.Windows.Classes.Components.pwButton.SmoothingQualities.AntiAlias;
            this.pwButton_BD_TestarConexao.TabIndex = 2;
            this.pwButton_BD_TestarConexao.Text = "Testar Conexão";
            this.pwButton_BD_TestarConexao.Click += new System.EventHandler(this.pwButton_BD_TestarConexao_Click);
            // 
            // pwButton_BD_CriarView
            // 
            this.pwButton_BD_CriarView.BackColor = System.Drawing.Color.Transparent;
            this.pwButton_BD_CriarView.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pwButton_BD_CriarView.ButtonStyle = Zallavel.Software.Framework.Windows.Classes.Components.pwButton.ButtonStyles.Normal;
            this.pwButton_BD_CriarView.DialogResult = System.Windows.Forms.DialogResult.None;
            this.pwButton_BD_CriarView.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.pwButton_BD_CriarView.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(120)))), ((int)(((byte)(144)))));
            this.pwButton_BD_CriarView.GradientStyle = Zallavel.Software.Framework.Windows.Classes.Components.pwButton.GradientStyles.Horizontal;
            this.pwButton_BD_CriarView.Location = new System.Drawing.Point(126, 66);
            this.pwButton_BD_CriarView.Name = "pwButton_BD_CriarView";
            this.pwButton_BD_CriarView.NormalBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(120)))), ((int)(((byte)(144)))));
            this.pwButton_BD_CriarView.NormalColorA = System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(214)))), ((int)(((byte)(222)))));
            this.pwButton_BD_CriarView.NormalColorB = System.Drawing.Color.White;
            this.pwButton_BD_CriarView.OverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(120)))), ((int)(((byte)(144)))));
            this.pwButton_BD_CriarView.OverColorA = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(200)))), ((int)(((byte)(210)))));
            this.pwButton_BD_CriarView.OverColorB = System.Drawing.Color.White;
            this.pwButton_BD_CriarView.Round = 4;
            this.pwButton_BD_CriarView.Size = new System.Drawing.Size(127, 23);
            this.pwButton_BD_CriarView.SmoothingQuality = Zallavel.Software.Framework.Windows.Classes.Components.pwButton.SmoothingQualities.AntiAlias;
            this.pwButton_BD_CriarView.TabIndex = 3;
            this.pwButton_BD_CriarView.Text = "Escolher tabela/view";
            this.pwButton_BD_CriarView.Click += new System.EventHandler(this.pwButton_BD_CriarView_Click);
            // 
            // DatabaseParams
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.pnlDB);
            this.Name = "DatabaseParams";
            this.Size = new System.Drawing.Size(310, 249);
            this.Load += new System.EventHandler(this.DatabaseParams_Load);
            this.pnlDB.ResumeLayout(false);
            this.pwGroupBox1.ResumeLayout(false);
            this.pwGroupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Zallavel.Software.Framework.Windows.Classes.Components.pwPanel pnlDB;
        private Zallavel.Software.Framework.Windows.Classes.Components.pwDivison divBancoDados;
        private Zallavel.Software.Framework.Windows.Classes.Components.pwButton pwButton_BD_TestarConexao;
        private Zallavel.Software.Framework.Windows.Classes.Components.pwButton pwButton_BD_CriarView;
        private Zallavel.Software.Framework.Windows.Classes.Components.pwLabelEdit lbeConnection;
        private Zallavel.Software.Framework.Windows.Classes.Components.pwCheckBox cbxControleRegsMortos;
        private Zallavel.Software.Framework.Windows.Classes.Components.pwCheckBox cbxControleLote;
        private Zallavel.Software.Framework.Windows.Classes.Components.pwLabelEdit edtCampoGUID;
        private Zallavel.Software.Framework.Windows.Classes.Components.pwLabelEdit edtCampoControle;
        private Zallavel.Software.Framework.Windows.Classes.Components.pwGroupBox pwGroupBox1;
        private Zallavel.Software.Framework.Windows.Classes.Components.pwComboBox cmbFileConn;
    }
}
