namespace Zallavel.Software.ETL.EXT.Windows.CentralExtracao.UserControl
{
    partial class Filters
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
            this.components = new System.ComponentModel.Container();
            this.pwPanel1 = new Zallavel.Software.Framework.Windows.Classes.Components.pwPanel();
            this.ftcFilter = new Zallavel.Software.Framework.Windows.Classes.Components.DevExpress.pwXFilterControl(this.components);
            this.pwLabel1 = new Zallavel.Software.Framework.Windows.Classes.Components.pwLabel();
            this.pwPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pwPanel1
            // 
            this.pwPanel1.Controls.Add(this.ftcFilter);
            this.pwPanel1.Controls.Add(this.pwLabel1);
            this.pwPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pwPanel1.Location = new System.Drawing.Point(0, 0);
            this.pwPanel1.Name = "pwPanel1";
            this.pwPanel1.Size = new System.Drawing.Size(384, 257);
            this.pwPanel1.TabIndex = 9;
            // 
            // ftcFilter
            // 
            this.ftcFilter.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.ftcFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ftcFilter.Location = new System.Drawing.Point(0, 33);
            this.ftcFilter.Name = "ftcFilter";
            this.ftcFilter.ShowToolTips = false;
            this.ftcFilter.Size = new System.Drawing.Size(384, 224);
            this.ftcFilter.TabIndex = 10;
            this.ftcFilter.Text = "pwXFilterControl1";
            this.ftcFilter.FilterChanged += new DevExpress.XtraEditors.FilterChangedEventHandler(this.ftcFilter_FilterChanged);
            this.ftcFilter.FilterStringChanged += new System.EventHandler(this.ftcFilter_FilterStringChanged);
            this.ftcFilter.ControlAdded += new System.Windows.Forms.ControlEventHandler(this.ftcFilter_ControlAdded);
            this.ftcFilter.ControlRemoved += new System.Windows.Forms.ControlEventHandler(this.ftcFilter_ControlRemoved);
            // 
            // pwLabel1
            // 
            this.pwLabel1.AutoSize = true;
            this.pwLabel1.BackColor = System.Drawing.Color.Transparent;
            this.pwLabel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.pwLabel1.FocusControl = null;
            this.pwLabel1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(120)))), ((int)(((byte)(144)))));
            this.pwLabel1.Location = new System.Drawing.Point(0, 0);
            this.pwLabel1.Name = "pwLabel1";
            this.pwLabel1.Padding = new System.Windows.Forms.Padding(0, 10, 0, 10);
            this.pwLabel1.Size = new System.Drawing.Size(37, 33);
            this.pwLabel1.TabIndex = 9;
            this.pwLabel1.Text = "Filtros:";
            // 
            // Filters
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pwPanel1);
            this.Name = "Filters";
            this.Size = new System.Drawing.Size(384, 257);
            this.pwPanel1.ResumeLayout(false);
            this.pwPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Framework.Windows.Classes.Components.pwPanel pwPanel1;
        public Framework.Windows.Classes.Components.DevExpress.pwXFilterControl ftcFilter;
        private Framework.Windows.Classes.Components.pwLabel pwLabel1;

    }
}
