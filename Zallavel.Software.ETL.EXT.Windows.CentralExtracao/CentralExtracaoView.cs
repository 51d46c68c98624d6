/*
 * Shows the extraction processes in a desktop panel and polls the application server in the
 * background to keep the counts of processed records current. Two private properties reach the
 * remote services by rewriting one shared BusinessObjectClientInfo and returning a typed proxy.
 * The constructor sets the ribbon by role, loads the extraction parameters, asks the server for a
 * purge and wires three BackgroundWorkers. Load starts two of them. _bgThreadRegProcess runs as a
 * loop: DoWork waits and fetches a table, and RunWorkerCompleted stores it, refreshes the grid
 * when the row count changed, then starts the worker again.
 */
#pragma warning disable 1591

namespace Zallavel.Software.ETL.EXT.Windows.CentralExtracao
{
    using Zallavel.Software.Framework;
    using Zallavel.Software.Framework.BaseClasses;
    using Zallavel.Software.Framework.BaseInterfaces;
    using Zallavel.Software.Framework.Windows.Classes.Components.DevExpress;
    using Zallavel.Software.Framework.Windows.Classes.Components;
    using Zallavel.Software.Framework.Windows.Classes.Layout;
    using Zallavel.Software.Framework.Windows.Forms.BaseForms;
    using Zallavel.Software.ETL.EXT.Common.Extracao;
    using Zallavel.Software.ETL.EXT.Common.CentralExtracao;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.ComponentModel;
    using System.Data;
    using System.Diagnostics;
    using System.Drawing;
    using System.Windows.Forms;
    using DevExpress.XtraBars;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraEditors.Repository;
    using Zallavel.Software.Framework.Windows.Forms.BaseInterfaces;
    using DevExpress.XtraGrid.Views.Grid.ViewInfo;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.ViewInfo;
    using Zallavel.Software.ETL.EXT.Common.SistemaRemotoParams;
    using DevExpress.Utils;
    using Zallavel.Software.Framework.Windows.Forms.UserControls;
    using Zallavel.Software.ETL.EXT.Windows.CentralExtracao.UserControl;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraTreeList.StyleFormatConditions;
    using System.Threading;
    using DevExpress.XtraGrid.Views.Base;
    using Zallavel.Software.Framework.Windows.Forms.UserControls.EncodingFileViewer;
    using DevExpress.XtraEditors.DXErrorProvider;

    /// <summary>
    /// Classe utilizado para apresentar os processos para extrair os dados.
    /// </summary>
    [Zallavel.Software.Framework.Windows.Classes.BaseClasses.ZallavelTransactionAttribute("{35AFDF0D-7FCA-4047-AB2D-6C476315F9F2}")]
    public partial class CentralExtracaoView : PanelTransaction, IDesktopForm
    {
        /// <summary>
        /// Retornar o Servidor
        /// </summary>
        private ICentralExtracao server
        {
            // Each read writes BusinessServer and BusinessObject on the shared boci before
            // resolving, so boci holds whichever service was read last. Reading iSrvETLObj and
            // then server switches it back and forth.
            get
            {
                try
                {
                    // GetBusinessObject supplies the central controller endpoint, and the object
                    // name selects the panel-process business object on that endpoint.
                    boci.BusinessServer = this.GetBusinessObject(); boci.BusinessObject = "ETL_PAINEL_PROCESSO";
                    return WindowsProcTools.DoCheckApplicationServer<ICentralExtracao>(boci);
                }
                catch (Exception ex)
                {
                    // Any failure while resolving is rethrown as a plain Exception. Its message
                    // names the endpoint and appends the original message, but the original
                    // exception is not attached, so callers see only this text.
                    string msg = string.Format("Falha ao acessar o serviço '{0}', no servidor da aplicação. Caso o problema persita favor reinicar o serviço da framework.", this.GetBusinessObject());
                    msg = string.Format("{0} - Erro: {1}", msg, ex.Message);
                    throw new Exception(msg);
                }

            }
        }

        /// <summary>
        /// Retornar o Servidor
        /// </summary>
        private IETLServer iSrvETLObj
        {
            get
            {
                try
                {
                    // Same pattern as server, but aimed at the extraction endpoint from
                    // GetBusinessObjectExtracao with its own business object name, and returned as
                    // IETLServer.
                    boci.BusinessServer = this.GetBusinessObjectExtracao(); boci.BusinessObject = "ETL_PRIDENOR_CONNECTOR";
                    return WindowsProcTools.DoCheckApplicationServer<IETLServer>(boci);
                }
                catch (Exception ex)
                {
                    // Differs from the server message only in quoting the original error text.
                    string msg = string.Format("Falha ao acessar o serviço '{0}', no servidor da aplicação. Caso o problema persita favor reinicar o serviço da framework.", this.GetBusinessObjectExtracao());
                    msg = string.Format("{0} - Erro: '{1}'.", msg, ex.Message);
                    throw new Exception(msg);
                }
            }
        }

        /// <summary>
        /// Fixed endpoint name of the extraction service. It is read both to build the request and
        /// to name the service in the error raised by iSrvETLObj.
        /// </summary>
        private string GetBusinessObjectExtracao()
        {
            return "Zallavel.Software.ETL.EXT.Servers.Extracao.ExtracaoObject.soap";
        }

        /// <summary>
        /// Classe utilizada para recuperar informações da classe servidora.
        /// </summary>
        /// <returns>Retorn a URL de acesso ao serviço remoto.</returns>
        public string GetBusinessObject()
        {
            // Fixed endpoint name of the central controller. The server property uses it for the
            // request and for its error message.
            return "Zallavel.Software.ETL.EXT.Servers.CentralExtracao.CentralExtracaoController.soap";
        }

        #region ------------------------------Componentes------------------------Componentes------------------------

        private System.ComponentModel.IContainer components = null;
        private Zallavel.Software.Framework.Windows.Classes.Components.DevExpress.pwXRibbonControl rbcMenu;
        private Zallavel.Software.Framework.Windows.Classes.Components.DevExpress.pwXImageCollection imgRibbon;
        private DevExpress.XtraBars.BarButtonItem btnProcessoProcessar;
        private DevExpress.XtraBars.BarButtonItem btnArtefatoVisualizar;
        private DevExpress.XtraBars.BarButtonItem btnProcessoReprocessar;
        private DevExpress.XtraBars.BarButtonItem btnProcessoSuspender;
        private DevExpress.XtraBars.BarButtonItem btnArtefatoSalvar;
        private DevExpress.XtraBars.BarButtonItem btnProcessoRemover;
        private DevExpress.XtraBars.BarButtonItem btConfigurarPainel;
        private DevExpress.XtraBars.BarMdiChildrenListItem barMdiChildrenListItem1;
        private DevExpress.XtraBars.BarEditItem clkCorAlternancia;
        private DevExpress.XtraBars.BarButtonItem btConfigSalvar;
        private DevExpress.XtraBars.BarEditItem barFiltroOficial;
        private DevExpress.XtraBars.BarEditItem barFiltroStatus;
        private DevExpress.XtraBars.BarButtonItem btnFiltroAplicar;
        private DevExpress.XtraBars.BarCheckItem barFiltroSomenteUsuario;
        public DevExpress.XtraBars.BarButtonItem btnProcessoExecutar;
        private DevExpress.XtraBars.BarButtonItem btnProcessoCancelar;
        private DevExpress.XtraBars.Ribbon.RibbonPage rbpPrincipal;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rbgProcesso;
        private DevExpress.XtraBars.Ribbon.RibbonPage rbpConfigurar;
        private System.Windows.Forms.ContextMenuStrip cmnMenuGrid;
        private System.Windows.Forms.ToolStripMenuItem smiProcessoDetalhes;
        private System.Windows.Forms.ToolStripMenuItem smiProcessoDesfazer;
        private System.Windows.Forms.ToolStripMenuItem smiProcessoReprocessar;
        private System.Windows.Forms.ToolStripMenuItem smiProcessoSuspender;
        private System.Windows.Forms.ToolStripMenuItem smiProcessoRemover;
        private System.Windows.Forms.ToolStripMenuItem smiProcessoHomologar;
        private System.Windows.Forms.ToolStripMenuItem smiProcessoValidar;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem smiArtefatoVisualizar;
        private System.Windows.Forms.ToolStripMenuItem smiArtefatoImprimir;
        private System.Windows.Forms.ToolStripMenuItem smiArtefatoSalvar;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit chkColOficial;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colUserPermission;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colFreq;
        private Zallavel.Software.Framework.Windows.Classes.Components.PWBindingSource bsSistemaRemoto;
        private Zallavel.Software.Framework.Windows.Classes.Components.PWBindingSource DBDefaultBinding;
        private Zallavel.Software.Framework.Windows.Classes.Components.ClientRemoteConnection crcETLSysParam;
        private Zallavel.Software.ETL.EXT.Common.CentralExtracao.CentralExtracao dsCentralExtracao;
        private Zallavel.Software.Framework.Windows.Classes.Components.PWBindingSource bsCentralExtracao;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private Zallavel.Software.Framework.Windows.Classes.Components.pwSplitContainer pwSplitContainer1;
        private Zallavel.Software.Framework.Windows.Classes.Components.PWBindingSource bsGrid;
        private DevExpress.XtraBars.BarCheckItem barChkLembrarReferencia;
        private DevExpress.XtraBars.BarEditItem barNumDias;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repositoryItemSpinEdit1;
        private Zallavel.Software.Framework.Windows.Classes.Components.ClientRemoteConnection crcParametro;
        private DevExpress.XtraBars.BarCheckItem chkAtualizaRegistros;
        private Zallavel.Software.Framework.Windows.Classes.Components.pwXDataGrid dgvExtracoes;
        private Zallavel.Software.Framework.Windows.Classes.Components.pwXGridView grvTiposConexao;
        private DevExpress.XtraGrid.Columns.GridColumn colConexao;
        private Zallavel.Software.Framework.Windows.Classes.Components.pwXGridView grvMapeamentos;
        private DevExpress.XtraGrid.Columns.GridColumn colIdMapeamento;
        private DevExpress.XtraGrid.Columns.GridColumn colImage;
        private Zallavel.Software.Framework.Windows.Classes.Components.pwXGridView grvLogs;
        private DevExpress.XtraGrid.Columns.GridColumn DtExecucao;
        private DevExpress.XtraGrid.Columns.GridColumn colLog;
        private DevExpress.XtraGrid.Columns.GridColumn colLogImage;
        private DevExpress.XtraGrid.Columns.GridColumn colID;
        private Zallavel.Software.Framework.Windows.Classes.Components.pwXGridView grvMain;
        private DevExpress.XtraGrid.Columns.GridColumn colNome;
        private Zallavel.Software.Framework.Windows.Classes.Components.pwGroupBox grpAgendamento;
        protected Zallavel.Software.Framework.Windows.Classes.Components.pwLabel lbSchedulerNumbers;
        protected Zallavel.Software.Framework.Windows.Classes.Components.pwComboBox cbExecutionType;
        private Zallavel.Software.Framework.Windows.Classes.Components.ClientRemoteConnection DefaultRemote;
        private DevExpress.XtraGrid.Columns.GridColumn colImageConexao;
        private DevExpress.XtraGrid.Columns.GridColumn colStatus;
        private Zallavel.Software.ETL.EXT.Common.SistemaRemotoParams.SistemaRemotoParams dsSisRemParams;
        private DevExpress.XtraGrid.Columns.GridColumn colIdSisRemoto;
        private Zallavel.Software.Framework.Windows.Classes.Components.pwCheckBox pwCheckAtualizaRegistro;
        private Zallavel.Software.Framework.Windows.Classes.Components.pwCheckBox pwCheckProcessaInterface;
        private DevExpress.XtraBars.BarButtonItem btnAtualizar;
        private DevExpress.XtraGrid.Columns.GridColumn colAgendamento;
        private System.Windows.Forms.Panel pnlMinutos;
        protected Zallavel.Software.Framework.Windows.Classes.Components.pwDateTimePicker dtpScheduleTimeInterval;
        protected Zallavel.Software.Framework.Windows.Classes.Components.pwLabel pwLabel1;
        private System.Windows.Forms.Panel pnlDataHora;
        protected Zallavel.Software.Framework.Windows.Classes.Components.pwLabel lbDate;
        protected Zallavel.Software.Framework.Windows.Classes.Components.pwDateTimePicker dtpScheduleTime;
        protected Zallavel.Software.Framework.Windows.Classes.Components.pwDateTimePicker dtpScheduleDate;
        protected Zallavel.Software.Framework.Windows.Classes.Components.pwLabel lbHour;
        private DevExpress.XtraBars.BarButtonItem btnUpDown;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rbgUpDown;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rbgInterface;
        private Zallavel.Software.Framework.Windows.Classes.Components.pwLabel lbeMensagem;
        private Zallavel.Software.Framework.Windows.Classes.Components.pwLabel lbeMensagem2;
        private DevExpress.XtraGrid.Columns.GridColumn colCodigo;
        private System.Windows.Forms.ImageList imglIcones;
        private DevExpress.XtraGrid.Columns.GridColumn IdConexao;
        private DevExpress.XtraGrid.Columns.GridColumn colImage_Tipo;
        private DevExpress.XtraGrid.Columns.GridColumn colConexao1;
        private DevExpress.XtraBars.BarButtonItem btnProcessoProcessar2;
        private DevExpress.XtraBars.BarButtonItem btnProcessoCancelar2;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rbgProcesso2;
        private DevExpress.Utils.ToolTipController toolTipController1;
        private DevExpress.XtraGrid.Columns.GridColumn colViewDetail;
        private DevExpress.XtraBars.BarButtonItem btnAtualizaAuto;
        private DevExpress.XtraBars.BarButtonItem btnAgruparExpandir;
        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEdit2;
        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEdit3;
        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEdit4;
        private DevExpress.XtraBars.Ribbon.RibbonMiniToolbar ribbonMiniToolbar1;
        private DevExpress.XtraBars.BarStaticItem NomeInterface;
        private DevExpress.XtraBars.BarButtonItem btnLogInterface;
        private DevExpress.XtraBars.BarStaticItem ResumoInterface;
        private DevExpress.XtraGrid.Columns.GridColumn colIntId;
        private DevExpress.XtraBars.BarStaticItem ResumoLabel;
        private DevExpress.XtraBars.BarEditItem barErrorLimite;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private DevExpress.XtraBars.BarEditItem barBachSizeOra;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit2;
        private DevExpress.XtraBars.BarButtonItem btnExportPDFs;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup2;
        private DevExpress.XtraBars.BarStaticItem lblSistema;
        private DevExpress.XtraBars.BarEditItem cbSistemasRemotos;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit rlueSistemasRemotos;
        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repImagemMapping;
        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repImageConexao;
        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repImgLogDetail;
        private Zallavel.Software.Framework.Windows.Classes.Components.pwLabelEdit lbeSistemaRemoto;
        private DevExpress.XtraGrid.Columns.GridColumn colRegistrosEncontrados;
        private DevExpress.XtraGrid.Columns.GridColumn colRegistrosProcessados;
        private DevExpress.XtraGrid.Columns.GridColumn colTaskId;
        private Zallavel.Software.Framework.Windows.Classes.Components.pwButton btnFiltPorSistema;
        private Zallavel.Software.Framework.Windows.Classes.Components.pwButton btnFiltEmExec;
        private Zallavel.Software.Framework.Windows.Classes.Components.pwButton btnFiltPorProcessada;
        private DevExpress.XtraBars.BarButtonItem btnLimpezaGeral;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rPLimpezaGeral;
        private Zallavel.Software.ETL.EXT.Windows.CentralExtracao.UserControl.Filters ucFilters;
        private Zallavel.Software.ETL.EXT.Windows.CentralExtracao.UserControl.FiltersGrid ucFiltersGrid;
        private Zallavel.Software.Framework.Windows.Classes.Components.pwLabel pwLabel2;
        private Zallavel.Software.Framework.Windows.Classes.Components.pwLabel lbeContinuarAposErro;
        private Zallavel.Software.Framework.Windows.Classes.Components.pwCheckBox chkContinuarAposErro;
        private DevExpress.XtraBars.BarEditItem btnConfigTimeOutSAP;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repositoryItemSpinEdit2;
        private DevExpress.XtraBars.BarButtonItem BtnSemAcao;
        private DevExpress.XtraBars.BarButtonItem BtnSemAcao2;

        #endregion

        /// <summary>
        /// Client info shared by server and iSrvETLObj and rewritten on each of their reads. server
        /// is also read inside _bgThreadRegProcess_DoWork, which runs off the UI thread.
        /// </summary>
        private BusinessObjectClientInfo boci = new BusinessObjectClientInfo();
        /// <summary>
        /// Wired in the constructor with cancellation enabled and started in Load. Its handlers are
        /// not shown here.
        /// </summary>
        private readonly BackgroundWorker _bgThreadAtualizador = new BackgroundWorker();
        /// <summary>
        /// Wired in the constructor like the other workers, but neither the constructor nor Load
        /// starts it.
        /// </summary>
        private readonly BackgroundWorker _bgThreadLogInterface = new BackgroundWorker();
        /// <summary>
        /// Drives the processed-records polling loop: DoWork fetches and RunWorkerCompleted
        /// restarts it.
        /// </summary>
        private readonly BackgroundWorker _bgThreadRegProcess = new BackgroundWorker();

        private CellColorHelper _CellColorHelper;  

        /// <summary>
        /// Last table of processed records received from the server. The completion handler
        /// compares its row count with each new result, and it is replaced by an empty table after
        /// a handler error.
        /// </summary>
        private DataTable _dtTableRegProcess = new DataTable();
        private DataTable _dtDataWorker = null;

        private DataTable _dtData = new DataTable();
        private List<SistemaRemoto> listData = new List<SistemaRemoto>();
        private GridView _gridViewLog = new GridView();
        private GridView _gridViewMapeamento = new GridView();
        private DataSet dsNumExecParam = new DataSet();

        /// <summary>
        /// Polling period in milliseconds, set to 10000 in the constructor.
        /// _bgThreadRegProcess_DoWork sleeps twice this value, so 10000 gives a 20000 ms (20 s)
        /// wait before each server call.
        /// </summary>
        int _refreshInterval;       
        int _openHeight;

        private List<GridView> ListGrvLogs = new List<GridView>();

        private volatile bool _isOpening;                       
        private const int INCREMENT = 35;                       
        private const int SLEEP = 10;                           

        private Dictionary<string, Bitmap> _dicImagensMap = null;
        private Dictionary<string, Bitmap> _dicImagensTipo = null;
        private Dictionary<string, int> DicJobStatus = new Dictionary<string, int>();

        /// <summary>
        /// _loadTela is set to true in Load. The three search flags after it are cleared there, and
        /// btnFiltPorSistema is disabled at the same time.
        /// </summary>
        private bool _loadTela;
        private bool _buscaPorSistema;
        private bool _buscaProcessadas;
        private bool _buscaEmExecucao;

        private JobParams jparams = new JobParams();
        private bool _procesUpDown {get;set;}
        private bool _procesLog    {get;set;}
        private bool _procesGrid   {get;set;}
        private bool _procesTask   {get;set;}
        private bool _atualizaGrid { get; set; }
        private bool _atualizaAutomatic { get; set; }
        private bool _agrupado { get; set; }
        private string _idSistemaRemoto { get; set; }
        private string _idTipoConexao { get; set; }
        private string _idMapeamento { get; set; }
        private string _idSisRemParam { get; set; }
        private string _intId { get; set; }
        private string _taskInterface { get; set; }
        private string _processId { get; set; }
        private string _conexao { get; set; }
        private string _codigoMapeamento { get; set; }
        private int _numDias { get; set; }
        private int _timeOutSap { get; set; }
        private int _errorLimit { get; set; }
        private int _oracleBatchSize { get; set; }
        private bool _forceUpdateGrid { get; set; }
        private string _IdMapeamentoCurrentExpand { get; set; }
        private DataSet dsPainelProcesso = new DataSet();
        private Logs _log = new Logs();
        private List<Logs> ListIdLogs = new List<Logs>();
        private DataTable _dtSisRemParams = new DataTable();
        private PWDictionaryTableInfo _pdti = null;
        private RepositoryItemComboBox itemFilter = new RepositoryItemComboBox();
        private bool _montaGrid { get; set; }
        private string _currentExtraction { get; set; } 


        /// <summary>
        /// Cleared in Load. The completion handler refreshes the grid only while this is false and
        /// the form is activated.
        /// </summary>
        private bool _formClosed {get;set;}

        /// <summary>
        /// Attached only on the standard desktop. It marks the panel active, which lets the
        /// processed-records loop refresh and relayout the grid.
        /// </summary>
        private void StandardTransaction_Activated(object sender, EventArgs e)
        {
            base.IsActivated = true;
        }

        /// <summary>
        /// Counterpart of the Activated handler. While IsActivated is false, new results are stored
        /// but the grid is neither refreshed nor laid out again.
        /// </summary>
        private void CentralExtracaoView_Deactivate(object sender, EventArgs e)
        {
            base.IsActivated = false;
        }

        #region ------------------------------Métodos--------------------------Métodos-----------------------------

        private string txt = "";
        private BackgroundWorker bgw = new BackgroundWorker();
        public List<string> DicStateRowExpanded = new List<string>();
        public List<string> DicRowExpanded = new List<string>();
        private bool _expandCollapse = true;
        #endregion

        #region ------------------------------↔ Construtor ↔--------------------Construtor----------------------↔

        /// <summary>
        /// InitializeComponent must come first, because every later step touches ribbon items,
        /// panels and labels that it creates.
        /// </summary>
        public CentralExtracaoView()
        {
            InitializeComponent();

            // Runs before any worker is wired, since the worker handlers report their errors
            // through ETLUtils.ETLWriteEventLog.
            ETLUtils.PreparaEventLogWindows();

            // On other desktop types these handlers are not attached, so this class never changes
            // IsActivated and the loop's refresh depends on whatever state the base class keeps.
            if (base.WindowsProcTools.ZallavelDesktop.DesktopType == ZallavelDesktopType.ZallavelStandardDesktop)
            {
                this.Activated += new EventHandler(StandardTransaction_Activated);
                this.Deactivate += new EventHandler(CentralExtracaoView_Deactivate); 
            }
            
            // Members of this role get the PDF layouts button with its caption and an enabled,
            // visible general-cleanup group.
            if (ContextManager.Principal.IsInRole("FuncionarioPridenorZallavel"))
            {
                 btnExportPDFs.Caption  = "Layouts PDFs";
                 btnExportPDFs.Enabled  = true;

                 btnLimpezaGeral.Enabled = true;
                 btnLimpezaGeral.Visibility = BarItemVisibility.Always;
                 rPLimpezaGeral.Visible = true;
            }
            else
            {
                // Other users get the same items disabled and hidden. The captions are also set to
                // a single space and the large glyph is removed, so nothing shows even where
                // Visibility alone is not honoured.
                btnExportPDFs.Caption = " ";
                btnExportPDFs.Enabled = false;

                btnLimpezaGeral.Enabled = false;
                btnLimpezaGeral.Visibility = BarItemVisibility.Never;
                btnLimpezaGeral.Caption = " ";
                btnLimpezaGeral.LargeGlyph = null;
                rPLimpezaGeral.Visible = false;
                rPLimpezaGeral.Text = " ";
                                 
            }

            // Loading the parameters and the purge call (argument passed as the string "30") are
            // guarded together. If reading server throws its wrapped exception, or either call
            // fails, the error is dropped and construction continues, and the purge is skipped
            // whenever the parameter load fails first.
            try
            {
                this.PreencheParametrosExtracao();
                this.server.TasksExpurgo("30");
            }
            catch (System.Exception)
            {
                
            }


            //*********** Código para Threads para atualização da grid **************
            _bgThreadAtualizador.DoWork      += new DoWorkEventHandler(_bgThreadAtualizador_DoWork);
            // BackgroundWorker raises RunWorkerCompleted on the thread that started it when a
            // WinForms synchronization context is present. Load starts the workers on the UI
            // thread, so the completion handlers can touch the grid directly.
            _bgThreadAtualizador.RunWorkerCompleted += new RunWorkerCompletedEventHandler(_bgThreadAtualizador_RunWorkerCompleted);
            // Cancellation is enabled, but DoWork checks CancellationPending only before its
            // sleep.
            _bgThreadAtualizador.WorkerSupportsCancellation = true;

            _bgThreadLogInterface.DoWork      += new DoWorkEventHandler(_bgThreadLogInterface_DoWork);
            _bgThreadLogInterface.RunWorkerCompleted += new RunWorkerCompletedEventHandler(_bgThreadLogInterface_RunWorkerCompleted);
            _bgThreadLogInterface.WorkerSupportsCancellation = true;

            _bgThreadRegProcess.DoWork      += new DoWorkEventHandler(_bgThreadRegProcess_DoWork);
            _bgThreadRegProcess.RunWorkerCompleted += new RunWorkerCompletedEventHandler(_bgThreadRegProcess_RunWorkerCompleted);
            _bgThreadRegProcess.WorkerSupportsCancellation = true;


            // Sets the default time of the scheduling picker to the moment the form is built.
            dtpScheduleTime.Value = DateTime.Now;

            // 10000 ms. The processed-records loop doubles this value, giving a 20 s wait.
            _refreshInterval      = 10000;

            _procesLog      = false;
            _procesGrid     = false;
            _procesTask     = false;
            _atualizaGrid   = false;
            _procesUpDown   = false;
            // Automatic refresh and grouping start switched on, and all processing flags start
            // off.
            _atualizaAutomatic   = true;
            _agrupado       = true;
            rbgProcesso.Visible  = true;
            rbgInterface.Visible = true;
            // Starts empty, so the first non-null result with any rows differs in count and
            // triggers a grid refresh.
            _dtTableRegProcess = new DataTable();



            // The standard desktop gets fixed sizes: a 1062×560 client area, with the grid and
            // split container at 1062×415 inside a 1062×532 control panel.
            if (WindowsProcTools.ZallavelDesktop.DesktopType == ZallavelDesktopType.ZallavelStandardDesktop)
            {
                pnlControles.Size       = new System.Drawing.Size(1062, 532);
                dgvExtracoes.Size       = new System.Drawing.Size(1062, 415);
                this.pwSplitContainer1.Size = new System.Drawing.Size(1062, 415);
                this.ClientSize = new System.Drawing.Size(1062, 560);
            }

            // A new Font is built from the existing one, since Font is immutable and only the bold
            // style changes.
            lbeSistemaRemoto.LabelControl.Font = new Font(lbeSistemaRemoto.LabelControl.Font, FontStyle.Bold);
            lbeSistemaRemoto.LabelControl.ForeColor = Color.Black;

            LoadSistemasConfig();
        }

        /// <summary>
        /// Load shows a wait cursor and status text while it prepares the screen. It copies the
        /// parameter values held in _numDias, _errorLimit, _oracleBatchSize and _timeOutSap into
        /// the ribbon editors, resets the filter state, then starts the polling workers before
        /// clearing the status.
        /// </summary>
        private void CentralExtracaoView_Load(object sender, EventArgs e)
        {
            _formClosed = false; 
                this.Cursor = Cursors.WaitCursor;
                // Refresh is called right away so the message paints before the rest of Load
                // blocks the UI thread.
                this.sspBottom.Items["tssMessage"].Text = "Aguarde - Preparando Tela...";
                this.sspBottom.Refresh();

                barNumDias.EditValue        = _numDias;
                barErrorLimite.EditValue    = _errorLimit;
                barBachSizeOra.EditValue    = _oracleBatchSize;
                btnConfigTimeOutSAP.EditValue    = _timeOutSap;

                //Agendamento.
                cbExecutionType.SelectedIndex = 0;

                // The parameter connection is parented to this form and set to fetch full data
                // rather than metadata only.
                crcParametro.ParentObject = this;
                crcParametro.BusinessObjectClientInfo.MetadataOnly = false;

                _loadTela = true;


                // The second processing group stays hidden, and the up/down, processing and
                // interface groups are shown.
                rbgProcesso2.Visible = false; 
                rbgUpDown.Visible = true;
                rbgProcesso.Visible = true;
                rbgInterface.Visible = true;

                _buscaPorSistema = false;
                _buscaProcessadas = false;
                _buscaEmExecucao = false;
                btnFiltPorSistema.Enabled = false;

                // Saving the configuration starts disabled.
                btConfigSalvar.Enabled = false;

                // RunWorkerAsync throws InvalidOperationException if a worker is already busy, so
                // these calls rely on Load running once per form. After this point,
                // _bgThreadRegProcess restarts itself from its completion handler.
                this._bgThreadAtualizador.RunWorkerAsync();
                this._bgThreadRegProcess.RunWorkerAsync();


                
                // Widens the internal edit of the remote-system label to 500×14 so long system
                // names fit.
                this.lbeSistemaRemoto.InternalEdit.Size = new Size(500, 14);
                

                // Clears the status message and restores the cursor once setup ends. The workers
                // keep running in the background.
                this.sspBottom.Items["tssMessage"].Text = " ";
                this.sspBottom.Refresh();
                this.Cursor = Cursors.Default;
        }


        /// <summary>
        /// The loop stops when the form is disposed or the run was cancelled, because the worker is
        /// restarted only inside this block. DoWork catches its own errors, so a failed fetch
        /// arrives here with a null Result rather than as e.Error.
        /// </summary>
        private void _bgThreadRegProcess_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (!this.IsDisposed && !e.Cancelled)
            {
                


                try
                {
                    DataTable dTable = (DataTable)e.Result;


                    // The table is replaced silently only when both tables exist and have the same
                    // row count. For example, 5 rows stored and 5 received means no refresh, while
                    // 5 stored and 6 received means a refresh. A null result also goes to the else
                    // branch, stores null and asks for a refresh. While null is stored, every
                    // later cycle goes to the else branch too.
                    if ((dTable != null && _dtTableRegProcess != null && dTable.Rows != null && _dtTableRegProcess.Rows != null) && dTable.Rows.Count == _dtTableRegProcess.Rows.Count)
                        _dtTableRegProcess = dTable;
                    else
                    {
                        _dtTableRegProcess = dTable;

                        // The grid is rebuilt only while the panel is activated and not closed.
                        // Otherwise the new table is just kept for the next comparison.
                        if (base.IsActivated && !_formClosed)
                            this.AtualizaGrid(true);
                    }

                    // The worker is restarted before any layout work, so each cycle is about 20 s
                    // of sleep plus the server call. If a later line throws, the worker is already
                    // busy, which is why the catch checks IsBusy.
                    _bgThreadRegProcess.RunWorkerAsync();
                    if (base.IsActivated)
                    {
                        // Redraws the main view so cells that read the stored table pick up the
                        // new counts, even when the row count did not change.
                        grvMain.LayoutChanged();
                    }
                }
                catch (Exception ex)
                {
                    // The message carries the error text, its stack trace and, when present, the
                    // inner exception's message and stack trace. It is written to the Windows
                    // event log under source "PW.ETL" as an Error entry.
                    string msg = "Erro ao Concluir/Inicializar Thread para atualização da Quantidade de Registros Processados. Caso erro persita desabilite a atualização automática. Erros: " + ex.Message;

                    if (!string.IsNullOrEmpty(ex.StackTrace))
                        msg += " - StackTrace: " + ex.StackTrace;

                    if (ex.InnerException != null)
                    {
                        msg += " - InnerException: " + ex.InnerException.Message;
                        if (!string.IsNullOrEmpty(ex.InnerException.StackTrace))
                            msg += " - InnerException-StackTrace: " + ex.InnerException.StackTrace;
                    }

                    ETLUtils.ETLWriteEventLog("PW.ETL",
                               msg,
                               EventLogEntryType.Error);

                    // Resetting to an empty table makes the next result with one or more rows
                    // count as changed, which forces a refresh.
                    _dtTableRegProcess = new DataTable();

                    // Restarts the loop only if the failure happened before the earlier
                    // RunWorkerAsync call. Calling it on a busy worker would throw.
                    if (!_bgThreadRegProcess.IsBusy)
                        _bgThreadRegProcess.RunWorkerAsync();
                }
            }
        }

        /// <summary>
        /// Runs on a thread-pool thread. One cycle checks for cancellation, waits, and asks the
        /// server for the processed-records table of this session. The table is passed back through
        /// e.Result.
        /// </summary>
        private void _bgThreadRegProcess_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            try
            {

                // Cancellation is seen only at the start of a cycle. A cancel request made during
                // the sleep still lets the server call run, and the result is then dropped only if
                // the completion handler sees e.Cancelled.
                if (worker.CancellationPending == true)
                    e.Cancel = true;
                else
                    if (!this.IsDisposed)
                    {
                        // The wait happens inside the worker so the UI thread is not blocked. With
                        // _refreshInterval at 10000 it lasts 20000 ms.
                        System.Threading.Thread.Sleep(_refreshInterval * 2);

                        // Reading server here rewrites the shared boci from this background thread
                        // before calling RecuperaRegProcess with the session ID.
                        e.Result = server.RecuperaRegProcess(this.WindowsProcTools.SessionID);

                    }
            }
            catch (Exception ex)
            {
                // Errors are logged in the same format as the completion handler and not rethrown.
                // e.Result stays null, which the completion handler treats as a changed table.
                string msg = "Erro ao Processar Thread para atualização da Quantidade de Registros Processados. Caso erro persita desabilite a atualização automática. Erros: " + ex.Message;

                if (!string.IsNullOrEmpty(ex.StackTrace))
                    msg += " - StackTrace: " + ex.StackTrace;

                if (ex.InnerException != null)
                {
                    msg += " - InnerException: " + ex.InnerException.Message;
                    if (!string.IsNullOrEmpty(ex.InnerException.StackTrace))
                        msg += " - InnerException-StackTrace: " + ex.InnerException.StackTrace;
                }

                ETLUtils.ETLWriteEventLog("PW.ETL",
                           msg,
                           EventLogEntryType.Error);
            }
        }

        #endregion
    }
}
