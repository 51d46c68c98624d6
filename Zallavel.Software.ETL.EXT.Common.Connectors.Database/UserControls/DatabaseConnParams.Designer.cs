namespace Zallavel.Software.ETL.EXT.Common.Connectors.Database.UserControls
{
    partial class DatabaseConnParams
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.pwPanel1 = new Zallavel.Software.Framework.Windows.Classes.Components.pwPanel();
            this.pwLabel2 = new Zallavel.Software.Framework.Windows.Classes.Components.pwLabel();
            this.rdgTipoConsulta = new Zallavel.Software.Framework.Windows.Classes.Components.DevExpress.pwXRadioGroup();
            this.bdsFonteDados = new Zallavel.Software.Framework.Windows.Classes.Components.PWBindingSource();
            this.extracaoDataSet1 = new Zallavel.Software.ETL.EXT.Common.Extracao.ExtracaoDataSet();
            this.pwLabel1 = new Zallavel.Software.Framework.Windows.Classes.Components.pwLabel();
            this.grbLote = new Zallavel.Software.Framework.Windows.Classes.Components.pwGroupBox();
            this.cbxControleRegsMortos = new Zallavel.Software.Framework.Windows.Classes.Components.DevExpress.pwXCheckEdit();
            this.cbxControleLote = new Zallavel.Software.Framework.Windows.Classes.Components.DevExpress.pwXCheckEdit();
            this.edtCampoControle = new Zallavel.Software.Framework.Windows.Classes.Components.pwLabelEdit();
            this.edtCampoGUID = new Zallavel.Software.Framework.Windows.Classes.Components.pwLabelEdit();
            this.divBancoDados = new Zallavel.Software.Framework.Windows.Classes.Components.pwDivison();
            this.cmbFileConn = new Zallavel.Software.Framework.Windows.Classes.Components.DevExpress.pwXComboBoxEdit();
            this.lblConnNotFound = new Zallavel.Software.Framework.Windows.Classes.Components.pwLabel();
            this.pwPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rdgTipoConsulta.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsFonteDados)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.extracaoDataSet1)).BeginInit();
            this.grbLote.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbxControleRegsMortos.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxControleLote.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbFileConn.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // pwPanel1
            // 
            this.pwPanel1.BackColor = System.Drawing.Color.Transparent;
            this.pwPanel1.Controls.Add(this.lblConnNotFound);
            this.pwPanel1.Controls.Add(this.pwLabel2);
            this.pwPanel1.Controls.Add(this.rdgTipoConsulta);
            this.pwPanel1.Controls.Add(this.pwLabel1);
            this.pwPanel1.Controls.Add(this.grbLote);
            this.pwPanel1.Controls.Add(this.divBancoDados);
            this.pwPanel1.Controls.Add(this.cmbFileConn);
            this.pwPanel1.Location = new System.Drawing.Point(0, 0);
            this.pwPanel1.Name = "pwPanel1";
            this.pwPanel1.Padding = new System.Windows.Forms.Padding(5);
            this.pwPanel1.Size = new System.Drawing.Size(552, 202);
            this.pwPanel1.TabIndex = 0;
            // 
            // pwLabel2
            // 
            this.pwLabel2.AutoSize = true;
            this.pwLabel2.BackColor = System.Drawing.Color.Transparent;
            this.pwLabel2.FocusControl = null;
            this.pwLabel2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(120)))), ((int)(((byte)(144)))));
            this.pwLabel2.Location = new System.Drawing.Point(13, 70);
            this.pwLabel2.Name = "pwLabel2";
            this.pwLabel2.Size = new System.Drawing.Size(28, 13);
            this.pwLabel2.TabIndex = 42;
            this.pwLabel2.Text = "Tipo";
            // 
            // rdgTipoConsulta
            // 
            this.rdgTipoConsulta.ControlDisplayLabel = "0";
            this.rdgTipoConsulta.ControlEnabled = true;
            this.rdgTipoConsulta.ControlRequired = false;
            this.rdgTipoConsulta.ControlVisible = true;
            this.rdgTipoConsulta.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bdsFonteDados, "BD_Tipo", true));
            this.rdgTipoConsulta.EditValue = 0;
            this.rdgTipoConsulta.Location = new System.Drawing.Point(15, 86);
            this.rdgTipoConsulta.Name = "rdgTipoConsulta";
            this.rdgTipoConsulta.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.rdgTipoConsulta.Properties.Appearance.Options.UseBackColor = true;
            this.rdgTipoConsulta.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem("1", "Lista de Tabelas"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("2", "Relacionamento de Tabelas"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("3", "Consulta SQL")});
            this.rdgTipoConsulta.Size = new System.Drawing.Size(223, 78);
            this.rdgTipoConsulta.TabIndex = 40;
            this.rdgTipoConsulta.UseDefaultLookAndFeel = true;
            // 
            // bdsFonteDados
            // 
            this.bdsFonteDados.DataMember = "FonteDeDados";
            this.bdsFonteDados.DataSource = this.extracaoDataSet1;
            // 
            // extracaoDataSet1
            // 
            this.extracaoDataSet1.DataSetName = "ExtracaoDataSet";
            this.extracaoDataSet1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // pwLabel1
            // 
            this.pwLabel1.AutoSize = true;
            this.pwLabel1.BackColor = System.Drawing.Color.Transparent;
            this.pwLabel1.FocusControl = null;
            this.pwLabel1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(120)))), ((int)(((byte)(144)))));
            this.pwLabel1.Location = new System.Drawing.Point(14, 30);
            this.pwLabel1.Name = "pwLabel1";
            this.pwLabel1.Size = new System.Drawing.Size(103, 13);
            this.pwLabel1.TabIndex = 39;
            this.pwLabel1.Text = "Arquivo de Conexão";
            // 
            // grbLote
            // 
            this.grbLote.Controls.Add(this.cbxControleRegsMortos);
            this.grbLote.Controls.Add(this.cbxControleLote);
            this.grbLote.Controls.Add(this.edtCampoControle);
            this.grbLote.Controls.Add(this.edtCampoGUID);
            this.grbLote.Location = new System.Drawing.Point(244, 40);
            this.grbLote.Name = "grbLote";
            this.grbLote.Size = new System.Drawing.Size(291, 124);
            this.grbLote.TabIndex = 37;
            this.grbLote.TabStop = false;
            this.grbLote.Text = "Controle de Lote e Registros Perdidos";
            // 
            // cbxControleRegsMortos
            // 
            this.cbxControleRegsMortos.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bdsFonteDados, "BD_ControleRegsMortos", true));
            this.cbxControleRegsMortos.Location = new System.Drawing.Point(7, 34);
            this.cbxControleRegsMortos.Name = "cbxControleRegsMortos";
            this.cbxControleRegsMortos.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.cbxControleRegsMortos.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cbxControleRegsMortos.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(66)))), ((int)(((byte)(139)))));
            this.cbxControleRegsMortos.Properties.Appearance.Options.UseBackColor = true;
            this.cbxControleRegsMortos.Properties.Appearance.Options.UseFont = true;
            this.cbxControleRegsMortos.Properties.Appearance.Options.UseForeColor = true;
            this.cbxControleRegsMortos.Properties.Caption = "Utilizar Controle de Registros Perdidos";
            this.cbxControleRegsMortos.Size = new System.Drawing.Size(204, 19);
            this.cbxControleRegsMortos.TabIndex = 1;
            this.cbxControleRegsMortos.CheckedChanged += new System.EventHandler(this.cbxControleRegsMortos_CheckedChanged);
            // 
            // cbxControleLote
            // 
            this.cbxControleLote.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bdsFonteDados, "BD_ControleLote", true));
            this.cbxControleLote.Location = new System.Drawing.Point(7, 17);
            this.cbxControleLote.Name = "cbxControleLote";
            this.cbxControleLote.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cbxControleLote.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(66)))), ((int)(((byte)(139)))));
            this.cbxControleLote.Properties.Appearance.Options.UseFont = true;
            this.cbxControleLote.Properties.Appearance.Options.UseForeColor = true;
            this.cbxControleLote.Properties.Caption = "Utilizar Identificador de Lote de Registros";
            this.cbxControleLote.Size = new System.Drawing.Size(218, 19);
            this.cbxControleLote.TabIndex = 0;
            this.cbxControleLote.CheckedChanged += new System.EventHandler(this.cbxControleLote_CheckedChanged);
            // 
            // edtCampoControle
            // 
            this.edtCampoControle.BackcolorText = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(231)))), ((int)(((byte)(220)))));
            this.edtCampoControle.ControlText = "";
            this.edtCampoControle.DataBindings.Add(new System.Windows.Forms.Binding("ControlText", this.bdsFonteDados, "BD_ControlField", true));
            this.edtCampoControle.Enabled = false;
            this.edtCampoControle.ForecolorText = System.Drawing.Color.Black;
            this.edtCampoControle.LabelText = "Campo utilizado para controle de processamento";
            this.edtCampoControle.Location = new System.Drawing.Point(6, 85);
            this.edtCampoControle.Name = "edtCampoControle";
            this.edtCampoControle.PasswordChar = '\0';
            this.edtCampoControle.ReadOnly = false;
            this.edtCampoControle.Size = new System.Drawing.Size(279, 34);
            this.edtCampoControle.TabIndex = 3;
            // 
            // edtCampoGUID
            // 
            this.edtCampoGUID.BackcolorText = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(231)))), ((int)(((byte)(220)))));
            this.edtCampoGUID.ControlText = "";
            this.edtCampoGUID.DataBindings.Add(new System.Windows.Forms.Binding("ControlText", this.bdsFonteDados, "BD_GUIDField", true));
            this.edtCampoGUID.Enabled = false;
            this.edtCampoGUID.ForecolorText = System.Drawing.Color.Black;
            this.edtCampoGUID.LabelText = "Campo utilizado para identificador de lotes";
            this.edtCampoGUID.Location = new System.Drawing.Point(6, 52);
            this.edtCampoGUID.Name = "edtCampoGUID";
            this.edtCampoGUID.PasswordChar = '\0';
            this.edtCampoGUID.ReadOnly = false;
            this.edtCampoGUID.Size = new System.Drawing.Size(279, 34);
            this.edtCampoGUID.TabIndex = 2;
            // 
            // divBancoDados
            // 
            this.divBancoDados.BackColor = System.Drawing.Color.Transparent;
            this.divBancoDados.DisplayRect = default(Zallavel.Software.Framework.Windows.Classes.Components.pwDivison.Display);
            this.divBancoDados.Dock = System.Windows.Forms.DockStyle.Top;
            this.divBancoDados.EndColor = System.Drawing.Color.Transparent;
            this.divBancoDados.InitialColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(120)))), ((int)(((byte)(144)))));
            this.divBancoDados.Location = new System.Drawing.Point(5, 5);
            this.divBancoDados.MinimumSize = new System.Drawing.Size(20, 20);
            this.divBancoDados.Name = "divBancoDados";
            this.divBancoDados.Size = new System.Drawing.Size(542, 25);
            this.divBancoDados.TabIndex = 36;
            this.divBancoDados.Texto = "Banco de Dados";
            // 
            // cmbFileConn
            // 
            this.cmbFileConn.Location = new System.Drawing.Point(15, 46);
            this.cmbFileConn.Name = "cmbFileConn";
            this.cmbFileConn.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.cmbFileConn.Properties.Appearance.Options.UseBackColor = true;
            this.cmbFileConn.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbFileConn.Properties.Sorted = true;
            this.cmbFileConn.Size = new System.Drawing.Size(223, 20);
            this.cmbFileConn.TabIndex = 41;
            this.cmbFileConn.SelectedValueChanged += new System.EventHandler(this.cmbFileConn_SelectedValueChanged);
            // 
            // lblConnNotFound
            // 
            this.lblConnNotFound.BackColor = System.Drawing.Color.Transparent;
            this.lblConnNotFound.FocusControl = null;
            this.lblConnNotFound.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblConnNotFound.ForeColor = System.Drawing.Color.Red;
            this.lblConnNotFound.Location = new System.Drawing.Point(13, 167);
            this.lblConnNotFound.Name = "lblConnNotFound";
            this.lblConnNotFound.Size = new System.Drawing.Size(522, 30);
            this.lblConnNotFound.TabIndex = 43;
            this.lblConnNotFound.Text = "*O arquivo de conexão informado '{0}' não está disponível no servidor de aplicação utilizado. Favor informar outro.";
            this.lblConnNotFound.Visible = false;
            // 
            // DatabaseConnParams
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.pwPanel1);
            this.Name = "DatabaseConnParams";
            this.Size = new System.Drawing.Size(552, 202);
            this.pwPanel1.ResumeLayout(false);
            this.pwPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rdgTipoConsulta.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsFonteDados)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.extracaoDataSet1)).EndInit();
            this.grbLote.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cbxControleRegsMortos.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxControleLote.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbFileConn.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Zallavel.Software.Framework.Windows.Classes.Components.pwPanel pwPanel1;
        private Zallavel.Software.Framework.Windows.Classes.Components.pwGroupBox grbLote;
        private Zallavel.Software.Framework.Windows.Classes.Components.pwLabelEdit edtCampoControle;
        private Zallavel.Software.Framework.Windows.Classes.Components.pwLabelEdit edtCampoGUID;
        private Zallavel.Software.Framework.Windows.Classes.Components.pwDivison divBancoDados;
        private Zallavel.Software.Framework.Windows.Classes.Components.DevExpress.pwXRadioGroup rdgTipoConsulta;
        private Zallavel.Software.Framework.Windows.Classes.Components.pwLabel pwLabel1;
        private Zallavel.Software.Framework.Windows.Classes.Components.pwLabel pwLabel2;
        private Zallavel.Software.Framework.Windows.Classes.Components.PWBindingSource bdsFonteDados;
        private Zallavel.Software.Framework.Windows.Classes.Components.DevExpress.pwXCheckEdit cbxControleLote;
        private Zallavel.Software.Framework.Windows.Classes.Components.DevExpress.pwXCheckEdit cbxControleRegsMortos;
        private Zallavel.Software.ETL.EXT.Common.Extracao.ExtracaoDataSet extracaoDataSet1;
        private Zallavel.Software.Framework.Windows.Classes.Components.DevExpress.pwXComboBoxEdit cmbFileConn;
        private Zallavel.Software.Framework.Windows.Classes.Components.pwLabel lblConnNotFound;
    }
}
