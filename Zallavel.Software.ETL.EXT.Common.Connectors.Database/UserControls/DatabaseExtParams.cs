/*
 * Lets the user pick a database connection file for a job connector on the source or target side,
 * and writes the choices into a JobParams collection under names that depend on that side. The
 * constructor fills the combo from the server's connection list, with a blank first entry. For a
 * target it then preselects the server's framework connection. Combo and checkbox handlers create
 * the matching JobParam on first change and update its Value afterwards. ValidateJobConnParams
 * rejects the blank entry or no selection at all.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Zallavel.Software.ETL.EXT.Common.Extracao; //Add referência para o assemby
using Zallavel.Software.Framework.BaseClasses;
using Zallavel.Software.Framework.BaseInterfaces;
using Zallavel.Software.Framework.Windows.Forms.BaseInterfaces; //Add referência ao assemby Zallavel.Software.Framework.Windows.Forms
using Zallavel.Software.ETL.EXT.Common.Connectors.Database.Properties;
using Zallavel.Software.Framework.Windows.Forms.Components;

namespace Zallavel.Software.ETL.EXT.Common.Connectors.Database.UserControls
{
    public partial class DatabaseExtParams : System.Windows.Forms.UserControl, IBaseJobConnParams
    {
        /// <summary>
        /// Name and prompt text of the checkbox's JobParam: "RemoveSourceData" for a source,
        /// "UpdateExistingRecords" for a target.
        /// </summary>
        string paramName;
        string paramDescription;
        public DatabaseExtParams(IWindowsProcTools windowsProcTools, ConnectorPosition position)
        {
            InitializeComponent();
            WindowsProcTools = windowsProcTools;
            Position = position;
            lbDescription.Text = Description;
            paramName = position == ConnectorPosition.Source ? "RemoveSourceData" : "UpdateExistingRecords"; 
            paramDescription = position == ConnectorPosition.Source ? "Remover dados da origem" : "Atualizar registro(s) existente(s)";
            cbParameters.Text = paramDescription;
            // This must run before FillConnections and DefineConexao. Setting SelectedItem there
            // raises cmbConnections_SelectedIndexChanged, which calls _jobParameters.FindParam and
            // would fail on a null collection.
            _jobParameters = new JobParams();
            //Popula combo com conexões que estão no Servidor
            FillConnections();
            if(position == ConnectorPosition.Target)
                //seta a conexão que está designada no config da instalação do agente
                DefineConexao();
        }

        public ConnectorPosition Position { get; set; }

        public string ParameterName
        {
            get
            {
                // Key of the connection JobParam, so the source and target controls of one job
                // store separate entries.
                return Position == ConnectorPosition.Source ? "ConnectionSource" : "ConnectionDest";
            }
        }

        public string Description
        {
            get
            {
                // For example, a Target position yields "Arquivo de conexão (Destino)", which is
                // used as the label text and as the PromptText.
                string plain = "Arquivo de conexão {0}";
                return Position == ConnectorPosition.Source ? String.Format(plain, "(Origem)") : String.Format(plain, "(Destino)"); 
            }
        }

        JobParams _jobParameters;
        public JobParams JobParameters
        {
            get { return _jobParameters; }
            set { _jobParameters = value; }
        }

        public System.Data.DataRow ParametersRow
        {
            get;
            set;
        }

        IWindowsProcTools _windowsProcTools;
        public IWindowsProcTools WindowsProcTools
        {
            get { return _windowsProcTools; }
            set { _windowsProcTools = value; }
        }

        /// <summary>
        /// Each read builds a new client info and asks the server again, so FillConnections and
        /// DefineConexao each contact it twice: once for the null check and once for the call.
        /// </summary>
        IETLServer ETLServer
        {
            get
            {
                BusinessObjectClientInfo info = new BusinessObjectClientInfo();
                info.BusinessServer = Resources.ETLServer;
                
                //Faz a chamada à fachada no servidor
                return WindowsProcTools.DoCheckApplicationServer<IETLServer>(info);
            }
        }
        
        /// <summary>
        /// Carrega array com arquivos de conexões disponíveis e seta combobox
        /// </summary>
        void FillConnections()
        {
            if (ETLServer == null)
                throw new ETLException(Resources.ListConnNotFound);
            
            string[] lstFilesName = ETLServer.GetServerConnections().ToArray();
            string fconn = EnvironmentInformation.FrameworkDefaultConnection; //Conexão defininida na instalação do agente
            // The list is one slot longer than the server's list, and slot 0 holds a single space
            // as a "no connection" choice. For example, ["A","B"] becomes [" ","A","B"].
            // ValidateJobConnParams relies on this by rejecting index 0.
            string[] lstConnections = new string[lstFilesName.Count()+1];
            lstConnections[0] = " ";
            for (int i = 0; i < lstFilesName.Count(); i++)
                lstConnections[i + 1] = lstFilesName[i];

            //acerta o nome da conexão do agente (caso esteja com .xml)
            if (!String.IsNullOrEmpty(fconn))
            {
                // The last four characters are cut off so the agent's file name matches the
                // server's names, e.g. "Main.xml" becomes "Main".
                if ((fconn.Contains(".XML") || fconn.Contains(".Xml") || fconn.Contains(".xml")))
                    fconn = fconn.Remove(fconn.Length - 4);
              
                // The array always holds at least the blank entry, so this test always passes.
                if(lstConnections.Count() > 0)
                {
                   // The items must be added before the agent connection can be found in the combo
                   // and selected.
                   cmbConnections.Items.AddRange(lstConnections);
                   //Presenta conexão configurada no agente, caso exista
                   if (cmbConnections.Items.Contains(fconn))
                    cmbConnections.SelectedItem = fconn; 
                }
            }
            else
            {
                if(lstConnections.Count() > 0)
                  cmbConnections.Items.AddRange(lstConnections);
            }      
        }

        private void cmbConnections_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The value is the selected item's text, so choosing the blank entry stores " " until
            // validation rejects it.
            JobParam conn = _jobParameters.FindParam(ParameterName);
            if (conn == null)
            {
                conn = new JobParam();
                conn.Name = ParameterName;
                conn.PromptText = Description;
                conn.Value = cmbConnections.SelectedItem.ToString();
                _jobParameters.AddJobParam(conn);
            }
            else
                conn.Value = cmbConnections.SelectedItem.ToString();
        }

        private void cbParameters_CheckedChanged(object sender, EventArgs e)
        {
            // The value is stored as a bool, not as text like the connection parameter.
            JobParam jobParam = _jobParameters.FindParam(this.paramName);
            if (jobParam == null)
            {
                jobParam = new JobParam();
                jobParam.Name = this.paramName;
                jobParam.PromptText = this.paramDescription;
                jobParam.Value = cbParameters.Checked;
                _jobParameters.AddJobParam(jobParam);
            }
            else
                jobParam.Value = cbParameters.Checked;
        }

        public bool ValidateJobConnParams(out string ErrorMessage)
        {
            ErrorMessage = null;
            //Validações na combobox
            if (cmbConnections.SelectedIndex <= 0)
            {
                // The message names the side, e.g. "de destino" for a target.
                string s = Position == ConnectorPosition.Source ? "de origem" : "de destino";
                ErrorMessage = String.Format("Necessário informar a conexão com o Banco de Dados {0}", s);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Seta a combo Connections com a conexão de banco utilizada pelo agente, caso
        /// exista
        /// </summary>
        void DefineConexao()
        {
            if (ETLServer == null)
                throw new ETLException(Resources.ListConnNotFound);

            // Only called for a target. The name is matched exactly against the combo items, with
            // no ".xml" stripping.
            string frameworkConn = ETLServer.GetFrameworkConnection();
            if (cmbConnections.Items.Count > 0)
            {
                //Caso tenha conexão de referência apresenta ela como selecionada
                if (!String.IsNullOrEmpty(frameworkConn) && cmbConnections.Items.Contains(frameworkConn))
                {
                    // If this changes the selection, it raises SelectedIndexChanged, which adds or
                    // updates the same param. The code below then finds it and writes the same
                    // value again.
                    cmbConnections.SelectedItem = frameworkConn;
                    JobParam dest = _jobParameters.FindParam(ParameterName);
                    if (dest == null)
                    {
                        dest = new JobParam();
                        dest.Name = ParameterName;
                        dest.PromptText = Description;
                        dest.Value = cmbConnections.SelectedItem.ToString();
                        _jobParameters.AddJobParam(dest);
                    }
                    else
                        dest.Value = cmbConnections.SelectedItem.ToString();
                }
            }
        }
    }
}
