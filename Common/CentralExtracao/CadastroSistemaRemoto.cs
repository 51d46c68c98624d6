/*
 * Edits one remote-system record held by a server business object, in one of three modes read from
 * the transaction parameters. The constructor builds the description box and the OK and Cancel
 * buttons and binds the connection to the ETL_SISTEMA_REMOTO business object. OnLoad then opens
 * the record filtered by ERS_ID into a DataTable kept in a field. Salvar changes that same table
 * and sends only its changes to the application server, so it needs OnLoad to have filled the
 * table first. Any MODO other than CREATE or EDIT is handled as a deletion, both in the title and
 * in Salvar.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Zallavel.Software.Framework.BaseClasses;
using Zallavel.Software.Framework.Windows.Classes.BaseClasses;
using Zallavel.Software.Framework.Windows.Classes.Components;
using Zallavel.Software.Framework.Windows.Forms.BaseForms;
using Zallavel.Software.Framework.Windows.Forms.Components;

namespace Zallavel.Software.ETL.EXT.Common.CentralExtracao
{
    /// <summary>
    /// Cadastro de Sistemas Remotos: inclui, edita ou exclui o sistema remoto dos parâmetros ERS_ID e MODO
    /// (CREATE, EDIT, DELETE) recebidos de quem abre a transação.
    /// </summary>
    [ZallavelTransaction("{99241383-1975-434A-BA66-53DE2CC31A0B}")]
    public class CadastroSistemaRemoto : PanelTransaction
    {
        /// <summary>
        /// Server connection shared by OnLoad for reading and by Salvar for ApplyChanges; its
        /// business object and parameter list decide which rows come back.
        /// </summary>
        readonly ClientRemoteConnection crcSistemaRemoto;
        readonly pwLabelEdit lbeDescricao;
        /// <summary>
        /// Filled in OnLoad and edited in place by Salvar; the row states left by that editing are
        /// what GetChanges sends to the server.
        /// </summary>
        DataTable _dtSistemaRemoto;

        public CadastroSistemaRemoto()
        {
            Text = "Sistemas Remotos";
            ClientSize = new Size(420, 120);
            StartPosition = FormStartPosition.CenterParent;
            crcSistemaRemoto = new ClientRemoteConnection();
            crcSistemaRemoto.BusinessObjectClientInfo.BusinessObject = "ETL_SISTEMA_REMOTO";
            crcSistemaRemoto.ParentObject = this;

            lbeDescricao = new pwLabelEdit { LabelText = "Descrição", Location = new Point(10, 10), Width = 395, Name = "lbeDescricao" };
            pwButton btnOk = new pwButton { Text = "OK", Location = new Point(250, 60), Name = "btnOk" };
            pwButton btnCancelar = new pwButton { Text = "Cancelar", Location = new Point(330, 60), DialogResult = DialogResult.Cancel, Name = "btnCancelar" };
            // OK goes through Salvar, which sets DialogResult only after a successful save; Cancel
            // relies on its own DialogResult alone.
            btnOk.Click += delegate { Salvar(); };
            pnlControles.Controls.AddRange(new Control[] { lbeDescricao, btnOk, btnCancelar });
            AcceptButton = btnOk;
            CancelButton = btnCancelar;
        }

        string Modo
        {
            // Read again on every access rather than cached, so the title and Salvar always see
            // the current MODO parameter.
            get { return Convert.ToString(Params.GetParam("MODO")); }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Cleared first so that loading again does not add a second ERS_ID filter.
            crcSistemaRemoto.BusinessObjectClientInfo.ParameterList.Clear();
            crcSistemaRemoto.BusinessObjectClientInfo.ParameterList.AddParameter("ERS_ID", Operator.Equal, Convert.ToString(Params.GetParam("ERS_ID")), Condition.None);
            // In CREATE mode the filter may match nothing; the empty table still supplies the
            // columns that Rows.Add uses in Salvar.
            _dtSistemaRemoto = crcSistemaRemoto.Open().Tables["ETL_SISTEMA_REMOTO"];
            if (_dtSistemaRemoto.Rows.Count > 0)
                lbeDescricao.ControlText = _dtSistemaRemoto.Rows[0]["ERS_DESC"].ToString();
            // For deletion the loaded description is shown read-only; the title uses the delete
            // wording for any mode it does not recognise.
            lbeDescricao.ReadOnly = Modo == "DELETE";
            Text = Modo == "CREATE" ? "Incluir Sistema Remoto" : Modo == "EDIT" ? "Editar Sistema Remoto" : "Excluir Sistema Remoto";
        }

        /// <summary>
        /// Grava a inclusão, a alteração ou a exclusão no servidor e fecha a transação.
        /// </summary>
        public void Salvar()
        {
            // An empty description blocks create and edit only; text made only of spaces counts as
            // empty because of Trim.
            if (Modo != "DELETE" && lbeDescricao.ControlText.Trim() == string.Empty)
            {
                WindowsProcTools.ShowMessage("Informe a descrição do Sistema Remoto.", MessageType.Warning);
                return;
            }
            // Rows.Add fills the columns by position, so the table's first column takes the new id
            // and the second the description. EDIT and DELETE work on row 0, so they need OnLoad
            // to have found the record.
            if (Modo == "CREATE")
                _dtSistemaRemoto.Rows.Add(Utils.NewGuid(), lbeDescricao.ControlText.Trim());
            else if (Modo == "EDIT")
                _dtSistemaRemoto.Rows[0]["ERS_DESC"] = lbeDescricao.ControlText.Trim();
            else
                _dtSistemaRemoto.Rows[0].Delete();

            // Only the rows changed since loading are sent, wrapped in a new DataSet; the loaded
            // table keeps its pending row states until the server answers.
            DataSet changes = new DataSet();
            changes.Tables.Add(_dtSistemaRemoto.GetChanges());
            bool saved = false;
            crcSistemaRemoto.AppServer.ApplyChanges(crcSistemaRemoto.BusinessObjectClientInfo, changes, ref saved, WindowsProcTools.SessionID);
            // On failure RejectChanges undoes the local add, edit or delete, so pressing OK again
            // starts from the loaded state.
            if (!saved)
            {
                _dtSistemaRemoto.RejectChanges();
                WindowsProcTools.ShowMessage("Não foi possível salvar o Sistema Remoto.", MessageType.Error);
                return;
            }
            DialogResult = DialogResult.OK;
        }
    }
}
