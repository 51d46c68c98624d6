namespace Zallavel.Software.ETL.EXT.Common.Connectors.Database
{
    partial class DatabaseChooseTable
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DatabaseChooseTable));
			this.pwListBox_EscolhaDeTabela = new Zallavel.Software.Framework.Windows.Classes.Components.pwListBox();
			this.pwLabel1 = new Zallavel.Software.Framework.Windows.Classes.Components.pwLabel();
			this.pwButton_EscolhaDeTabela_Aceitar = new Zallavel.Software.Framework.Windows.Classes.Components.pwButton();
			this.pwButton_EscolhaDeTabela_Cancelar = new Zallavel.Software.Framework.Windows.Classes.Components.pwButton();
			this.pwPanel1 = new Zallavel.Software.Framework.Windows.Classes.Components.pwPanel();
			((System.ComponentModel.ISupportInitialize)(this.ppTopLogo)).BeginInit();
			this.pnlTop.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picClose)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picMinimize)).BeginInit();
			this.pwPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlTop
			// 
			this.pnlTop.Size = new System.Drawing.Size(682, 32);
			// 
			// picClose
			// 
			this.picClose.Location = new System.Drawing.Point(662, 4);
			// 
			// picMinimize
			// 
			this.picMinimize.Location = new System.Drawing.Point(640, 4);
			// 
			// pwListBox_EscolhaDeTabela
			// 
			this.pwListBox_EscolhaDeTabela.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(242)))), ((int)(((byte)(245)))));
			this.pwListBox_EscolhaDeTabela.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.pwListBox_EscolhaDeTabela.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(120)))), ((int)(((byte)(144)))));
			this.pwListBox_EscolhaDeTabela.FormattingEnabled = true;
			this.pwListBox_EscolhaDeTabela.IntegralHeight = false;
			this.pwListBox_EscolhaDeTabela.Location = new System.Drawing.Point(22, 35);
			this.pwListBox_EscolhaDeTabela.MultiColumn = true;
			this.pwListBox_EscolhaDeTabela.Name = "pwListBox_EscolhaDeTabela";
			this.pwListBox_EscolhaDeTabela.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
			this.pwListBox_EscolhaDeTabela.Size = new System.Drawing.Size(640, 298);
			this.pwListBox_EscolhaDeTabela.TabIndex = 29;
			this.pwListBox_EscolhaDeTabela.SelectedIndexChanged += new System.EventHandler(this.pwListBox_EscolhaDeTabela_SelectedIndexChanged);
			// 
			// pwLabel1
			// 
			this.pwLabel1.AutoSize = true;
			this.pwLabel1.BackColor = System.Drawing.Color.Transparent;
			this.pwLabel1.FocusControl = null;
			this.pwLabel1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(120)))), ((int)(((byte)(144)))));
			this.pwLabel1.Location = new System.Drawing.Point(19, 19);
			this.pwLabel1.Name = "pwLabel1";
			this.pwLabel1.Size = new System.Drawing.Size(40, 13);
			this.pwLabel1.TabIndex = 31;
			this.pwLabel1.Text = "Tabela";
			// 
			// pwButton_EscolhaDeTabela_Aceitar
			// 
			this.pwButton_EscolhaDeTabela_Aceitar.BackColor = System.Drawing.Color.Transparent;
			this.pwButton_EscolhaDeTabela_Aceitar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.pwButton_EscolhaDeTabela_Aceitar.ButtonStyle = Zallavel.Software.Framework.Windows.Classes.Components.pwButton.ButtonStyles.Rounded;
			this.pwButton_EscolhaDeTabela_Aceitar.DialogResult = System.Windows.Forms.DialogResult.None;
			this.pwButton_EscolhaDeTabela_Aceitar.Enabled = false;
			this.pwButton_EscolhaDeTabela_Aceitar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this.pwButton_EscolhaDeTabela_Aceitar.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(120)))), ((int)(((byte)(144)))));
			this.pwButton_EscolhaDeTabela_Aceitar.GradientStyle = Zallavel.Software.Framework.Windows.Classes.Components.pwButton.GradientStyles.Vertical;
			this.pwButton_EscolhaDeTabela_Aceitar.Location = new System.Drawing.Point(522, 345);
			this.pwButton_EscolhaDeTabela_Aceitar.Name = "pwButton_EscolhaDeTabela_Aceitar";
			this.pwButton_EscolhaDeTabela_Aceitar.NormalBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(120)))), ((int)(((byte)(144)))));
			this.pwButton_EscolhaDeTabela_Aceitar.NormalColorA = System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(214)))), ((int)(((byte)(222)))));
			this.pwButton_EscolhaDeTabela_Aceitar.NormalColorB = System.Drawing.Color.White;
			this.pwButton_EscolhaDeTabela_Aceitar.OverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(120)))), ((int)(((byte)(144)))));
			this.pwButton_EscolhaDeTabela_Aceitar.OverColorA = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(200)))), ((int)(((byte)(210)))));
			this.pwButton_EscolhaDeTabela_Aceitar.OverColorB = System.Drawing.Color.White;
			this.pwButton_EscolhaDeTabela_Aceitar.Round = 4;
			this.pwButton_EscolhaDeTabela_Aceitar.Size = new System.Drawing.Size(66, 23);
			this.pwButton_EscolhaDeTabela_Aceitar.SmoothingQuality = Zallavel.Software.Framework.Windows.Classes.Components.pwButton.SmoothingQualities.AntiAlias;
			this.pwButton_EscolhaDeTabela_Aceitar.TabIndex = 28;
			this.pwButton_EscolhaDeTabela_Aceitar.Text = "OK";
			this.pwButton_EscolhaDeTabela_Aceitar.Click += new System.EventHandler(this.pwButton_EscolhaDeTabela_Aceitar_Click);
			// 
			// pwButton_EscolhaDeTabela_Cancelar
			// 
			this.pwButton_EscolhaDeTabela_Cancelar.BackColor = System.Drawing.Color.Transparent;
			this.pwButton_EscolhaDeTabela_Cancelar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.pwButton_EscolhaDeTabela_Cancelar.ButtonStyle = Zallavel.Software.Framework.Windows.Classes.Components.pwButton.ButtonStyles.Rounded;
			this.pwButton_EscolhaDeTabela_Cancelar.DialogResult = System.Windows.Forms.DialogResult.None;
			this.pwButton_EscolhaDeTabela_Cancelar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this.pwButton_EscolhaDeTabela_Cancelar.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(120)))), ((int)(((byte)(144)))));
			this.pwButton_EscolhaDeTabela_Cancelar.GradientStyle = Zallavel.Software.Framework.Windows.Classes.Components.pwButton.GradientStyles.Vertical;
			this.pwButton_EscolhaDeTabela_Cancelar.Location = new System.Drawing.Point(594, 345);
			this.pwButton_EscolhaDeTabela_Cancelar.Name = "pwButton_EscolhaDeTabela_Cancelar";
			this.pwButton_EscolhaDeTabela_Cancelar.NormalBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(120)))), ((int)(((byte)(144)))));
			this.pwButton_EscolhaDeTabela_Cancelar.NormalColorA = System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(214)))), ((int)(((byte)(222)))));
			this.pwButton_EscolhaDeTabela_Cancelar.NormalColorB = System.Drawing.Color.White;
			this.pwButton_EscolhaDeTabela_Cancelar.OverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(120)))), ((int)(((byte)(144)))));
			this.pwButton_EscolhaDeTabela_Cancelar.OverColorA = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(200)))), ((int)(((byte)(210)))));
			this.pwButton_EscolhaDeTabela_Cancelar.OverColorB = System.Drawing.Color.White;
			this.pwButton_EscolhaDeTabela_Cancelar.Round = 4;
			this.pwButton_EscolhaDeTabela_Cancelar.Size = new System.Drawing.Size(66, 23);
			this.pwButton_EscolhaDeTabela_Cancelar.SmoothingQuality = Zallavel.Software.Framework.Windows.Classes.Components.pwButton.SmoothingQualities.AntiAlias;
			this.pwButton_EscolhaDeTabela_Cancelar.TabIndex = 27;
			this.pwButton_EscolhaDeTabela_Cancelar.Text = "Cancelar";
			this.pwButton_EscolhaDeTabela_Cancelar.Click += new System.EventHandler(this.pwButton_EscolhaDeTabela_Cancelar_Click);
			// 
			// pwPanel1
			// 
			this.pwPanel1.BackColor = System.Drawing.Color.White;
			this.pwPanel1.Controls.Add(this.pwButton_EscolhaDeTabela_Aceitar);
			this.pwPanel1.Controls.Add(this.pwButton_EscolhaDeTabela_Cancelar);
			this.pwPanel1.Controls.Add(this.pwListBox_EscolhaDeTabela);
			this.pwPanel1.Controls.Add(this.pwLabel1);
			this.pwPanel1.Location = new System.Drawing.Point(5, 35);
			this.pwPanel1.Name = "pwPanel1";
			this.pwPanel1.Size = new System.Drawing.Size(682, 383);
			this.pwPanel1.TabIndex = 12;
			// 
			// DatabaseChooseTable
			// 
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = new System.Drawing.Size(692, 444);
			this.Controls.Add(this.pwPanel1);
			this.Name = "DatabaseChooseTable";
			this.Activated += new System.EventHandler(this.EscolhaDeTabela_Activated);
			this.Load += new System.EventHandler(this.EscolhaDeTabela_Load);
			this.Controls.SetChildIndex(this.pwPanel1, 0);
			this.Controls.SetChildIndex(this.pnlTop, 0);
			((System.ComponentModel.ISupportInitialize)(this.ppTopLogo)).EndInit();
			this.pnlTop.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.picClose)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picMinimize)).EndInit();
			this.pwPanel1.ResumeLayout(false);
			this.pwPanel1.PerformLayout();
			this.ResumeLayout(false);

        }

        #endregion

        #region Variáveis geradas pelo designer

		private Zallavel.Software.Framework.Windows.Classes.Components.pwButton pwButton_EscolhaDeTabela_Aceitar;
		private Zallavel.Software.Framework.Windows.Classes.Components.pwButton pwButton_EscolhaDeTabela_Cancelar;
		private Zallavel.Software.Framework.Windows.Classes.Components.pwListBox pwListBox_EscolhaDeTabela;
		private Zallavel.Software.Framework.Windows.Classes.Components.pwLabel pwLabel1;
		private Zallavel.Software.Framework.Windows.Classes.Components.pwPanel pwPanel1;

        #endregion
    }
}
