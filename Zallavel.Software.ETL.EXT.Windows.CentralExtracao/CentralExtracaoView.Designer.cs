namespace Zallavel.Software.ETL.EXT.Windows.CentralExtracao
{
    partial class CentralExtracaoView
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode2 = new DevExpress.XtraGrid.GridLevelNode();
            Zallavel.Software.Framework.BaseClasses.BusinessObjectClientInfo businessObjectClientInfo1 = new Zallavel.Software.Framework.BaseClasses.BusinessObjectClientInfo();
            Zallavel.Software.Framework.BaseClasses.BusinessObjectClientInfo businessObjectClientInfo2 = new Zallavel.Software.Framework.BaseClasses.BusinessObjectClientInfo();
            Zallavel.Software.Framework.BaseClasses.BusinessObjectClientInfo businessObjectClientInfo3 = new Zallavel.Software.Framework.BaseClasses.BusinessObjectClientInfo();
            this.components = new System.ComponentModel.Container();
            this.rbcMenu = new Zallavel.Software.Framework.Windows.Classes.Components.DevExpress.pwXRibbonControl();
            this.btnProcessoProcessar = new DevExpress.XtraBars.BarButtonItem();
            this.btnArtefatoVisualizar = new DevExpress.XtraBars.BarButtonItem();
            this.btnProcessoReprocessar = new DevExpress.XtraBars.BarButtonItem();
            this.btnProcessoSuspender = new DevExpress.XtraBars.BarButtonItem();
            this.btnArtefatoSalvar = new DevExpress.XtraBars.BarButtonItem();
            this.btnProcessoRemover = new DevExpress.XtraBars.BarButtonItem();
            this.btConfigurarPainel = new DevExpress.XtraBars.BarButtonItem();
            this.barMdiChildrenListItem1 = new DevExpress.XtraBars.BarMdiChildrenListItem();
            this.clkCorAlternancia = new DevExpress.XtraBars.BarEditItem();
            this.btConfigSalvar = new DevExpress.XtraBars.BarButtonItem();
            this.barFiltroOficial = new DevExpress.XtraBars.BarEditItem();
            this.chkColOficial = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.barFiltroStatus = new DevExpress.XtraBars.BarEditItem();
            this.btnFiltroAplicar = new DevExpress.XtraBars.BarButtonItem();
            this.barFiltroSomenteUsuario = new DevExpress.XtraBars.BarCheckItem();
            this.btnProcessoExecutar = new DevExpress.XtraBars.BarButtonItem();
            this.btnProcessoCancelar = new DevExpress.XtraBars.BarButtonItem();
            this.barChkLembrarReferencia = new DevExpress.XtraBars.BarCheckItem();
            this.barNumDias = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemSpinEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.chkAtualizaRegistros = new DevExpress.XtraBars.BarCheckItem();
            this.btnAtualizar = new DevExpress.XtraBars.BarButtonItem();
            this.btnUpDown = new DevExpress.XtraBars.BarButtonItem();
            this.btnProcessoProcessar2 = new DevExpress.XtraBars.BarButtonItem();
            this.btnProcessoCancelar2 = new DevExpress.XtraBars.BarButtonItem();
            this.btnAtualizaAuto = new DevExpress.XtraBars.BarButtonItem();
            this.btnAgruparExpandir = new DevExpress.XtraBars.BarButtonItem();
            this.NomeInterface = new DevExpress.XtraBars.BarStaticItem();
            this.btnLogInterface = new DevExpress.XtraBars.BarButtonItem();
            this.ResumoInterface = new DevExpress.XtraBars.BarStaticItem();
            this.ResumoLabel = new DevExpress.XtraBars.BarStaticItem();
            this.barErrorLimite = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.barBachSizeOra = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemTextEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.btnExportPDFs = new DevExpress.XtraBars.BarButtonItem();
            this.lblSistema = new DevExpress.XtraBars.BarStaticItem();
            this.cbSistemasRemotos = new DevExpress.XtraBars.BarEditItem();
            this.rlueSistemasRemotos = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.btnLimpezaGeral = new DevExpress.XtraBars.BarButtonItem();
            this.btnConfigTimeOutSAP = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemSpinEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.BtnSemAcao = new DevExpress.XtraBars.BarButtonItem();
            this.BtnSemAcao2 = new DevExpress.XtraBars.BarButtonItem();
            this.imgRibbon = new Zallavel.Software.Framework.Windows.Classes.Components.DevExpress.pwXImageCollection(this.components);
            this.ribbonMiniToolbar1 = new DevExpress.XtraBars.Ribbon.RibbonMiniToolbar();
            this.rbpPrincipal = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.rbgProcesso = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rbgProcesso2 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rbgUpDown = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rbgInterface = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rbpConfigurar = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup2 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rPLimpezaGeral = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.cmnMenuGrid = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.smiProcessoDetalhes = new System.Windows.Forms.ToolStripMenuItem();
            this.smiProcessoDesfazer = new System.Windows.Forms.ToolStripMenuItem();
            this.smiProcessoReprocessar = new System.Windows.Forms.ToolStripMenuItem();
            this.smiProcessoSuspender = new System.Windows.Forms.ToolStripMenuItem();
            this.smiProcessoRemover = new System.Windows.Forms.ToolStripMenuItem();
            this.smiProcessoHomologar = new System.Windows.Forms.ToolStripMenuItem();
            this.smiProcessoValidar = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.smiArtefatoVisualizar = new System.Windows.Forms.ToolStripMenuItem();
            this.smiArtefatoImprimir = new System.Windows.Forms.ToolStripMenuItem();
            this.smiArtefatoSalvar = new System.Windows.Forms.ToolStripMenuItem();
            this.colUserPermission = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colFreq = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.bsSistemaRemoto = new Zallavel.Software.Framework.Windows.Classes.Components.PWBindingSource(this.components);
            this.dsSisRemParams = new Zallavel.Software.ETL.EXT.Common.SistemaRemotoParams.SistemaRemotoParams();
            this.DBDefaultBinding = new Zallavel.Software.Framework.Windows.Classes.Components.PWBindingSource(this.components);
            this.dsCentralExtracao = new Zallavel.Software.ETL.EXT.Common.CentralExtracao.CentralExtracao();
            this.crcETLSysParam = new Zallavel.Software.Framework.Windows.Classes.Components.ClientRemoteConnection(this.components);
            this.bsCentralExtracao = new Zallavel.Software.Framework.Windows.Classes.Components.PWBindingSource(this.components);
            this.bsGrid = new Zallavel.Software.Framework.Windows.Classes.Components.PWBindingSource(this.components);
            this.crcParametro = new Zallavel.Software.Framework.Windows.Classes.Components.ClientRemoteConnection(this.components);
            this.DefaultRemote = new Zallavel.Software.Framework.Windows.Classes.Components.ClientRemoteConnection(this.components);
            this.pwSplitContainer1 = new Zallavel.Software.Framework.Windows.Classes.Components.pwSplitContainer();
            this.dgvExtracoes = new Zallavel.Software.Framework.Windows.Classes.Components.pwXDataGrid();
            this.grvMapeamentos = new Zallavel.Software.Framework.Windows.Classes.Components.pwXGridView();
            this.colImage = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repImagemMapping = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.colImage_Tipo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repImageConexao = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.colCodigo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colConexao1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIdMapeamento = new DevExpress.XtraGrid.Columns.GridColumn();
            this.IdConexao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIntId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grvLogs = new Zallavel.Software.Framework.Windows.Classes.Components.pwXGridView();
            this.colLogImage = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repImgLogDetail = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.colLog = new DevExpress.XtraGrid.Columns.GridColumn();
            this.DtExecucao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRegistrosEncontrados = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRegistrosProcessados = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colStatus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colViewDetail = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTaskId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grvMain = new Zallavel.Software.Framework.Windows.Classes.Components.pwXGridView();
            this.colNome = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIdSisRemoto = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAgendamento = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemPictureEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.repositoryItemPictureEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.repositoryItemPictureEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.repositoryItemPictureEdit4 = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.grvTiposConexao = new Zallavel.Software.Framework.Windows.Classes.Components.pwXGridView();
            this.colConexao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colImageConexao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grpAgendamento = new Zallavel.Software.Framework.Windows.Classes.Components.pwGroupBox();
            this.ucFilters = new Zallavel.Software.ETL.EXT.Windows.CentralExtracao.UserControl.Filters();
            this.ucFiltersGrid = new Zallavel.Software.ETL.EXT.Windows.CentralExtracao.UserControl.FiltersGrid();
            this.lbeContinuarAposErro = new Zallavel.Software.Framework.Windows.Classes.Components.pwLabel();
            this.chkContinuarAposErro = new Zallavel.Software.Framework.Windows.Classes.Components.pwCheckBox();
            this.lbeMensagem2 = new Zallavel.Software.Framework.Windows.Classes.Components.pwLabel();
            this.pwCheckProcessaInterface = new Zallavel.Software.Framework.Windows.Classes.Components.pwCheckBox();
            this.lbeMensagem = new Zallavel.Software.Framework.Windows.Classes.Components.pwLabel();
            this.pwCheckAtualizaRegistro = new Zallavel.Software.Framework.Windows.Classes.Components.pwCheckBox();
            this.pwLabel2 = new Zallavel.Software.Framework.Windows.Classes.Components.pwLabel();
            this.pnlMinutos = new System.Windows.Forms.Panel();
            this.dtpScheduleTimeInterval = new Zallavel.Software.Framework.Windows.Classes.Components.pwDateTimePicker();
            this.pwLabel1 = new Zallavel.Software.Framework.Windows.Classes.Components.pwLabel();
            this.pnlDataHora = new System.Windows.Forms.Panel();
            this.dtpScheduleTime = new Zallavel.Software.Framework.Windows.Classes.Components.pwDateTimePicker();
            this.lbHour = new Zallavel.Software.Framework.Windows.Classes.Components.pwLabel();
            this.dtpScheduleDate = new Zallavel.Software.Framework.Windows.Classes.Components.pwDateTimePicker();
            this.lbDate = new Zallavel.Software.Framework.Windows.Classes.Components.pwLabel();
            this.cbExecutionType = new Zallavel.Software.Framework.Windows.Classes.Components.pwComboBox();
            this.lbSchedulerNumbers = new Zallavel.Software.Framework.Windows.Classes.Components.pwLabel();
            this.lbeSistemaRemoto = new Zallavel.Software.Framework.Windows.Classes.Components.pwLabelEdit();
            this.btnFiltPorSistema = new Zallavel.Software.Framework.Windows.Classes.Components.pwButton();
            this.btnFiltEmExec = new Zallavel.Software.Framework.Windows.Classes.Components.pwButton();
            this.btnFiltPorProcessada = new Zallavel.Software.Framework.Windows.Classes.Components.pwButton();
            this.imglIcones = new System.Windows.Forms.ImageList(this.components);
            this.toolTipController1 = new DevExpress.Utils.ToolTipController(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.rbcMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkColOficial)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rlueSistemasRemotos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgRibbon)).BeginInit();
            this.cmnMenuGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bsSistemaRemoto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsSisRemParams)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DBDefaultBinding)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsCentralExtracao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsCentralExtracao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsGrid)).BeginInit();
            this.pnlControles.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pwSplitContainer1)).BeginInit();
            this.pwSplitContainer1.Panel1.SuspendLayout();
            this.pwSplitContainer1.Panel2.SuspendLayout();
            this.pwSplitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvExtracoes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvMapeamentos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repImagemMapping)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repImageConexao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvLogs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repImgLogDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvTiposConexao)).BeginInit();
            this.grpAgendamento.SuspendLayout();
            this.pnlMinutos.SuspendLayout();
            this.pnlDataHora.SuspendLayout();
            this.SuspendLayout();
            // 
            // rbcMenu
            // 
            this.rbcMenu.Dock = System.Windows.Forms.DockStyle.Top;
            this.rbcMenu.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.btnProcessoProcessar,
            this.btnArtefatoVisualizar,
            this.btnProcessoReprocessar,
            this.btnProcessoSuspender,
            this.btnArtefatoSalvar,
            this.btnProcessoRemover,
            this.btConfigurarPainel,
            this.barMdiChildrenListItem1,
            this.clkCorAlternancia,
            this.btConfigSalvar,
            this.barFiltroOficial,
            this.barFiltroStatus,
            this.btnFiltroAplicar,
            this.barFiltroSomenteUsuario,
            this.btnProcessoExecutar,
            this.btnProcessoCancelar,
            this.barChkLembrarReferencia,
            this.barNumDias,
            this.chkAtualizaRegistros,
            this.btnAtualizar,
            this.btnUpDown,
            this.btnProcessoProcessar2,
            this.btnProcessoCancelar2,
            this.btnAtualizaAuto,
            this.btnAgruparExpandir,
            this.NomeInterface,
            this.btnLogInterface,
            this.ResumoInterface,
            this.ResumoLabel,
            this.barErrorLimite,
            this.barBachSizeOra,
            this.btnExportPDFs,
            this.lblSistema,
            this.cbSistemasRemotos,
            this.btnLimpezaGeral,
            this.btnConfigTimeOutSAP,
            this.BtnSemAcao,
            this.BtnSemAcao2});
            this.rbcMenu.Location = new System.Drawing.Point(0, 0);
            this.rbcMenu.Name = "rbcMenu";
            this.rbcMenu.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.rbpPrincipal,
            this.rbpConfigurar});
            this.rbcMenu.Size = new System.Drawing.Size(1062, 146);
            this.rbcMenu.TabIndex = 0;
            // 
            // btnProcessoProcessar
            // 
            this.btnProcessoProcessar.Caption = "Processar";
            this.btnProcessoProcessar.Enabled = false;
            this.btnProcessoProcessar.LargeGlyph = global::Zallavel.Software.ETL.EXT.Windows.CentralExtracao.Properties.Resources.process_01_32x32;
            this.btnProcessoProcessar.Name = "btnProcessoProcessar";
            this.btnProcessoProcessar.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnProcessoProcessar_ItemClick);
            // 
            // btnArtefatoVisualizar
            // 
            this.btnArtefatoVisualizar.Caption = "Visualizar Artefato";
            this.btnArtefatoVisualizar.Glyph = global::Zallavel.Software.ETL.EXT.Windows.CentralExtracao.Properties.Resources.lista_tecnica_2;
            this.btnArtefatoVisualizar.Name = "btnArtefatoVisualizar";
            this.btnArtefatoVisualizar.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // btnProcessoReprocessar
            // 
            this.btnProcessoReprocessar.Caption = "Reprocessar";
            this.btnProcessoReprocessar.Enabled = false;
            this.btnProcessoReprocessar.LargeGlyph = global::Zallavel.Software.ETL.EXT.Windows.CentralExtracao.Properties.Resources.process_02_32x32;
            this.btnProcessoReprocessar.Name = "btnProcessoReprocessar";
            this.btnProcessoReprocessar.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnProcessoReprocessar_ItemClick);
            // 
            // btnProcessoSuspender
            // 
            this.btnProcessoSuspender.Caption = "Suspender";
            this.btnProcessoSuspender.Enabled = false;
            this.btnProcessoSuspender.LargeGlyph = global::Zallavel.Software.ETL.EXT.Windows.CentralExtracao.Properties.Resources.Suspend;
            this.btnProcessoSuspender.Name = "btnProcessoSuspender";
            this.btnProcessoSuspender.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnProcessoSuspender_ItemClick);
            // 
            // btnArtefatoSalvar
            // 
            this.btnArtefatoSalvar.Caption = "Salvar Artefato";
            this.btnArtefatoSalvar.Glyph = global::Zallavel.Software.ETL.EXT.Windows.CentralExtracao.Properties.Resources.tsbSaveDownload;
            this.btnArtefatoSalvar.Name = "btnArtefatoSalvar";
            this.btnArtefatoSalvar.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // btnProcessoRemover
            // 
            this.btnProcessoRemover.Caption = "Remover";
            this.btnProcessoRemover.Enabled = false;
            this.btnProcessoRemover.LargeGlyph = global::Zallavel.Software.ETL.EXT.Windows.CentralExtracao.Properties.Resources.DeletarRegistro;
            this.btnProcessoRemover.Name = "btnProcessoRemover";
            this.btnProcessoRemover.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnProcessoRemover_ItemClick);
            // 
            // btConfigurarPainel
            // 
            this.btConfigurarPainel.Caption = "Configurar Painel";
            this.btConfigurarPainel.Name = "btConfigurarPainel";
            this.btConfigurarPainel.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // barMdiChildrenListItem1
            // 
            this.barMdiChildrenListItem1.Caption = "Janelas";
            this.barMdiChildrenListItem1.Name = "barMdiChildrenListItem1";
            // 
            // clkCorAlternancia
            // 
            this.clkCorAlternancia.Caption = "Cor de Alternância";
            this.clkCorAlternancia.Name = "clkCorAlternancia";
            // 
            // btConfigSalvar
            // 
            this.btConfigSalvar.Caption = "Salvar";
            this.btConfigSalvar.Enabled = false;
            this.btConfigSalvar.LargeGlyph = global::Zallavel.Software.ETL.EXT.Windows.CentralExtracao.Properties.Resources.tsbSave;
            this.btConfigSalvar.Name = "btConfigSalvar";
            this.btConfigSalvar.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btConfigSalvar_ItemClick);
            // 
            // barFiltroOficial
            // 
            this.barFiltroOficial.Caption = "Somente Oficiais";
            this.barFiltroOficial.Edit = this.chkColOficial;
            this.barFiltroOficial.Name = "barFiltroOficial";
            // 
            // chkColOficial
            // 
            this.chkColOficial.Caption = "";
            this.chkColOficial.Name = "chkColOficial";
            // 
            // barFiltroStatus
            // 
            this.barFiltroStatus.Caption = "Status";
            this.barFiltroStatus.Name = "barFiltroStatus";
            // 
            // btnFiltroAplicar
            // 
            this.btnFiltroAplicar.Caption = "Aplicar Filtro";
            this.btnFiltroAplicar.Glyph = global::Zallavel.Software.ETL.EXT.Windows.CentralExtracao.Properties.Resources.tsbRefresh;
            this.btnFiltroAplicar.Name = "btnFiltroAplicar";
            this.btnFiltroAplicar.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // barFiltroSomenteUsuario
            // 
            this.barFiltroSomenteUsuario.Caption = "Somente do Usuário";
            this.barFiltroSomenteUsuario.Name = "barFiltroSomenteUsuario";
            // 
            // btnProcessoExecutar
            // 
            this.btnProcessoExecutar.Caption = "Executar";
            this.btnProcessoExecutar.LargeGlyph = global::Zallavel.Software.ETL.EXT.Windows.CentralExtracao.Properties.Resources.process_03_32x32;
            this.btnProcessoExecutar.Name = "btnProcessoExecutar";
            this.btnProcessoExecutar.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // btnProcessoCancelar
            // 
            this.btnProcessoCancelar.Caption = "Cancelar";
            this.btnProcessoCancelar.LargeGlyph = global::Zallavel.Software.ETL.EXT.Windows.CentralExtracao.Properties.Resources.tsbCancel;
            this.btnProcessoCancelar.Name = "btnProcessoCancelar";
            this.btnProcessoCancelar.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // barChkLembrarReferencia
            // 
            this.barChkLembrarReferencia.Caption = "Lembrar Referência";
            this.barChkLembrarReferencia.Name = "barChkLembrarReferencia";
            // 
            // barNumDias
            // 
            this.barNumDias.Caption = "Execuções dos últimos dias:";
            this.barNumDias.Edit = this.repositoryItemSpinEdit1;
            this.barNumDias.Name = "barNumDias";
            this.barNumDias.Width = 50;
            this.barNumDias.EditValueChanged += new System.EventHandler(this.barNumDias_EditValueChanged);
            // 
            // repositoryItemSpinEdit1
            // 
            this.repositoryItemSpinEdit1.Name = "repositoryItemSpinEdit1";
            // 
            // chkAtualizaRegistros
            // 
            this.chkAtualizaRegistros.Caption = "Atualizar Registros";
            this.chkAtualizaRegistros.Name = "chkAtualizaRegistros";
            // 
            // btnAtualizar
            // 
            this.btnAtualizar.Caption = "Atualizar";
            this.btnAtualizar.LargeGlyph = global::Zallavel.Software.ETL.EXT.Windows.CentralExtracao.Properties.Resources.Refresh;
            this.btnAtualizar.Name = "btnAtualizar";
            this.btnAtualizar.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnAtualizar_ItemClick);
            // 
            // btnUpDown
            // 
            this.btnUpDown.Caption = "Upload / Download";
            this.btnUpDown.Enabled = false;
            this.btnUpDown.LargeGlyph = global::Zallavel.Software.ETL.EXT.Windows.CentralExtracao.Properties.Resources.FolderBack;
            this.btnUpDown.Name = "btnUpDown";
            this.btnUpDown.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnUpDown_ItemClick);
            // 
            // btnProcessoProcessar2
            // 
            this.btnProcessoProcessar2.Caption = "Confirmar";
            this.btnProcessoProcessar2.LargeGlyph = global::Zallavel.Software.ETL.EXT.Windows.CentralExtracao.Properties.Resources.process_04_32x32;
            this.btnProcessoProcessar2.Name = "btnProcessoProcessar2";
            this.btnProcessoProcessar2.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnProcessoProcessar2_ItemClick);
            // 
            // btnProcessoCancelar2
            // 
            this.btnProcessoCancelar2.Caption = "Cancelar";
            this.btnProcessoCancelar2.LargeGlyph = global::Zallavel.Software.ETL.EXT.Windows.CentralExtracao.Properties.Resources.tsbCancel;
            this.btnProcessoCancelar2.Name = "btnProcessoCancelar2";
            this.btnProcessoCancelar2.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnProcessoCancelar2_ItemClick);
            // 
            // btnAtualizaAuto
            // 
            this.btnAtualizaAuto.Caption = "Automático";
            this.btnAtualizaAuto.LargeGlyph = global::Zallavel.Software.ETL.EXT.Windows.CentralExtracao.Properties.Resources.RefreshOn;
            this.btnAtualizaAuto.Name = "btnAtualizaAuto";
            this.btnAtualizaAuto.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnAtualizaAuto_ItemClick);
            // 
            // btnAgruparExpandir
            // 
            this.btnAgruparExpandir.Caption = "Expandir";
            this.btnAgruparExpandir.LargeGlyph = global::Zallavel.Software.ETL.EXT.Windows.CentralExtracao.Properties.Resources.ExpandirGrid;
            this.btnAgruparExpandir.Name = "btnAgruparExpandir";
            this.btnAgruparExpandir.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnAgruparExpandir_ItemClick);
            // 
            // NomeInterface
            // 
            this.NomeInterface.Caption = "Selecione a Extração";
            this.NomeInterface.Name = "NomeInterface";
            // 
            // btnLogInterface
            // 
            this.btnLogInterface.Caption = "Log Interface";
            this.btnLogInterface.Enabled = false;
            this.btnLogInterface.LargeGlyph = global::Zallavel.Software.ETL.EXT.Windows.CentralExtracao.Properties.Resources.lista_tecnica_2;
            this.btnLogInterface.Name = "btnLogInterface";
            this.btnLogInterface.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnLogInterface_ItemClick);
            // 
            // ResumoInterface
            // 
            this.ResumoInterface.Caption = "";
            this.ResumoInterface.Name = "ResumoInterface";
            // 
            // ResumoLabel
            // 
            this.ResumoLabel.Caption = "Resumo Execução ";
            this.ResumoLabel.Name = "ResumoLabel";
            // 
            // barErrorLimite
            // 
            this.barErrorLimite.Caption = "Limite de Erros para o Processo:";
            this.barErrorLimite.Edit = this.repositoryItemTextEdit1;
            this.barErrorLimite.Name = "barErrorLimite";
            this.barErrorLimite.Width = 50;
            this.barErrorLimite.EditValueChanged += new System.EventHandler(this.barErrorLimite_EditValueChanged);
            // 
            // repositoryItemTextEdit1
            // 
            this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            // 
            // barBachSizeOra
            // 
            this.barBachSizeOra.Caption = "Tamanho do Batch para Oracle:";
            this.barBachSizeOra.Edit = this.repositoryItemTextEdit2;
            this.barBachSizeOra.Name = "barBachSizeOra";
            this.barBachSizeOra.Width = 50;
            this.barBachSizeOra.EditValueChanged += new System.EventHandler(this.barBachSizeOra_EditValueChanged);
            // 
            // repositoryItemTextEdit2
            // 
            this.repositoryItemTextEdit2.Name = "repositoryItemTextEdit2";
            // 
            // btnExportPDFs
            // 
            this.btnExportPDFs.Caption = "Layouts PDFs";
            this.btnExportPDFs.LargeGlyph = global::Zallavel.Software.ETL.EXT.Windows.CentralExtracao.Properties.Resources.PrintDirectLarge;
            this.btnExportPDFs.Name = "btnExportPDFs";
            this.btnExportPDFs.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnExportPDFs_ItemClick);
            // 
            // lblSistema
            // 
            this.lblSistema.Caption = "Sistema Remoto:";
            this.lblSistema.Name = "lblSistema";
            // 
            // cbSistemasRemotos
            // 
            this.cbSistemasRemotos.Caption = "";
            this.cbSistemasRemotos.Edit = this.rlueSistemasRemotos;
            this.cbSistemasRemotos.Name = "cbSistemasRemotos";
            this.cbSistemasRemotos.Width = 120;
            // 
            // rlueSistemasRemotos
            // 
            this.rlueSistemasRemotos.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "Incluir"),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "Editar"),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "Excluir")});
            this.rlueSistemasRemotos.DisplayMember = "ERS_DESC";
            this.rlueSistemasRemotos.Name = "rlueSistemasRemotos";
            this.rlueSistemasRemotos.NullText = "Selecione...";
            this.rlueSistemasRemotos.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.rlueSistemasRemotos.ValueMember = "";
            this.rlueSistemasRemotos.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.rlueSistemasRemotos_ButtonClick);
            // 
            // btnLimpezaGeral
            // 
            this.btnLimpezaGeral.Caption = "Limpeza Geral";
            this.btnLimpezaGeral.LargeGlyph = global::Zallavel.Software.ETL.EXT.Windows.CentralExtracao.Properties.Resources.execError;
            this.btnLimpezaGeral.Name = "btnLimpezaGeral";
            this.btnLimpezaGeral.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnLimpezaGeral_ItemClick);
            // 
            // btnConfigTimeOutSAP
            // 
            this.btnConfigTimeOutSAP.Caption = "Time Out SAP (min.):";
            this.btnConfigTimeOutSAP.Edit = this.repositoryItemSpinEdit2;
            this.btnConfigTimeOutSAP.Name = "btnConfigTimeOutSAP";
            this.btnConfigTimeOutSAP.Width = 50;
            this.btnConfigTimeOutSAP.EditValueChanged += new System.EventHandler(this.btnConfigTimeOutSAP_EditValueChanged);
            // 
            // repositoryItemSpinEdit2
            // 
            this.repositoryItemSpinEdit2.Name = "repositoryItemSpinEdit2";
            // 
            // BtnSemAcao
            // 
            this.BtnSemAcao.Caption = " ";
            this.BtnSemAcao.Name = "BtnSemAcao";
            this.BtnSemAcao.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // BtnSemAcao2
            // 
            this.BtnSemAcao2.Caption = " ";
            this.BtnSemAcao2.Name = "BtnSemAcao2";
            this.BtnSemAcao2.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // rbpPrincipal
            // 
            this.rbpPrincipal.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.rbgProcesso,
            this.rbgProcesso2,
            this.rbgUpDown,
            this.rbgInterface});
            this.rbpPrincipal.Text = "Principal";
            // 
            // rbgProcesso
            // 
            this.rbgProcesso.ItemLinks.Add(this.btnAtualizar);
            this.rbgProcesso.ItemLinks.Add(this.btnAtualizaAuto);
            this.rbgProcesso.ItemLinks.Add(this.btnAgruparExpandir);
            this.rbgProcesso.ItemLinks.Add(this.btnProcessoProcessar);
            this.rbgProcesso.ItemLinks.Add(this.btnProcessoSuspender);
            this.rbgProcesso.ItemLinks.Add(this.btnProcessoReprocessar);
            this.rbgProcesso.ItemLinks.Add(this.btnProcessoRemover);
            this.rbgProcesso.Text = "Processos";
            // 
            // rbgProcesso2
            // 
            this.rbgProcesso2.ItemLinks.Add(this.btnProcessoProcessar2);
            this.rbgProcesso2.ItemLinks.Add(this.btnProcessoCancelar2);
            this.rbgProcesso2.Text = "Agendamento";
            this.rbgProcesso2.Visible = false;
            // 
            // rbgUpDown
            // 
            this.rbgUpDown.ItemLinks.Add(this.btnUpDown);
            this.rbgUpDown.Text = "Arquivos";
            // 
            // rbgInterface
            // 
            this.rbgInterface.ItemLinks.Add(this.btnLogInterface);
            this.rbgInterface.ItemLinks.Add(this.NomeInterface);
            this.rbgInterface.ItemLinks.Add(this.ResumoLabel);
            this.rbgInterface.ItemLinks.Add(this.ResumoInterface);
            this.rbgInterface.Text = "Interface";
            // 
            // ribbonPageGroup1
            // 
            this.ribbonPageGroup1.ItemLinks.Add(this.lblSistema);
            this.ribbonPageGroup1.ItemLinks.Add(this.cbSistemasRemotos);
            this.ribbonPageGroup1.Text = "Sistemas Remotos";
            // 
            // rbpConfigurar
            // 
            this.rbpConfigurar.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup2,
            this.ribbonPageGroup1,
            this.rPLimpezaGeral});
            this.rbpConfigurar.Text = "Configurar";
            // 
            // ribbonPageGroup2
            // 
            this.ribbonPageGroup2.ItemLinks.Add(this.barNumDias);
            this.ribbonPageGroup2.ItemLinks.Add(this.barErrorLimite);
            this.ribbonPageGroup2.ItemLinks.Add(this.barBachSizeOra);
            this.ribbonPageGroup2.ItemLinks.Add(this.btnConfigTimeOutSAP);
            this.ribbonPageGroup2.ItemLinks.Add(this.btConfigSalvar);
            this.ribbonPageGroup2.ItemLinks.Add(this.btnExportPDFs);
            this.ribbonPageGroup2.Text = "Parâmetros da Extração";
            // 
            // rPLimpezaGeral
            // 
            this.rPLimpezaGeral.ItemLinks.Add(this.btnLimpezaGeral);
            this.rPLimpezaGeral.Text = "Limpeza";
            // 
            // cmnMenuGrid
            // 
            this.cmnMenuGrid.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.smiProcessoDetalhes,
            this.smiProcessoDesfazer,
            this.smiProcessoReprocessar,
            this.smiProcessoSuspender,
            this.smiProcessoRemover,
            this.smiProcessoHomologar,
            this.smiProcessoValidar,
            this.toolStripSeparator1,
            this.smiArtefatoVisualizar,
            this.smiArtefatoImprimir,
            this.smiArtefatoSalvar});
            this.cmnMenuGrid.Name = "cmnMenuGrid";
            this.cmnMenuGrid.Size = new System.Drawing.Size(181, 230);
            // 
            // smiProcessoDetalhes
            // 
            this.smiProcessoDetalhes.Name = "smiProcessoDetalhes";
            this.smiProcessoDetalhes.Size = new System.Drawing.Size(180, 22);
            this.smiProcessoDetalhes.Text = "Detalhes";
            // 
            // smiProcessoDesfazer
            // 
            this.smiProcessoDesfazer.Name = "smiProcessoDesfazer";
            this.smiProcessoDesfazer.Size = new System.Drawing.Size(180, 22);
            this.smiProcessoDesfazer.Text = "Desfazer";
            // 
            // smiProcessoReprocessar
            // 
            this.smiProcessoReprocessar.Name = "smiProcessoReprocessar";
            this.smiProcessoReprocessar.Size = new System.Drawing.Size(180, 22);
            this.smiProcessoReprocessar.Text = "Reprocessar";
            // 
            // smiProcessoSuspender
            // 
            this.smiProcessoSuspender.Name = "smiProcessoSuspender";
            this.smiProcessoSuspender.Size = new System.Drawing.Size(180, 22);
            this.smiProcessoSuspender.Text = "Suspender";
            // 
            // smiProcessoRemover
            // 
            this.smiProcessoRemover.Name = "smiProcessoRemover";
            this.smiProcessoRemover.Size = new System.Drawing.Size(180, 22);
            this.smiProcessoRemover.Text = "Remover";
            // 
            // smiProcessoHomologar
            // 
            this.smiProcessoHomologar.Name = "smiProcessoHomologar";
            this.smiProcessoHomologar.Size = new System.Drawing.Size(180, 22);
            this.smiProcessoHomologar.Text = "Homologar";
            // 
            // smiProcessoValidar
            // 
            this.smiProcessoValidar.Name = "smiProcessoValidar";
            this.smiProcessoValidar.Size = new System.Drawing.Size(180, 22);
            this.smiProcessoValidar.Text = "Validar";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(177, 6);
            // 
            // smiArtefatoVisualizar
            // 
            this.smiArtefatoVisualizar.Name = "smiArtefatoVisualizar";
            this.smiArtefatoVisualizar.Size = new System.Drawing.Size(180, 22);
            this.smiArtefatoVisualizar.Text = "Visualizar Artefato";
            // 
            // smiArtefatoImprimir
            // 
            this.smiArtefatoImprimir.Name = "smiArtefatoImprimir";
            this.smiArtefatoImprimir.Size = new System.Drawing.Size(180, 22);
            this.smiArtefatoImprimir.Text = "Imprimir Artefato";
            // 
            // smiArtefatoSalvar
            // 
            this.smiArtefatoSalvar.Name = "smiArtefatoSalvar";
            this.smiArtefatoSalvar.Size = new System.Drawing.Size(180, 22);
            this.smiArtefatoSalvar.Text = "Salvar Artefato";
            // 
            // bsSistemaRemoto
            // 
            this.bsSistemaRemoto.DataMember = "ETL_REM_SYS_PARAM";
            this.bsSistemaRemoto.DataSource = this.dsSisRemParams;
            // 
            // dsSisRemParams
            // 
            this.dsSisRemParams.DataSetName = "SistemaRemotoParams";
            // 
            // DBDefaultBinding
            // 
            this.DBDefaultBinding.DataMember = "ETL_PAINEL_PROCESSO";
            this.DBDefaultBinding.DataSource = this.dsCentralExtracao;
            // 
            // dsCentralExtracao
            // 
            this.dsCentralExtracao.DataSetName = "CentralExtracao";
            // 
            // crcETLSysParam
            // 
            businessObjectClientInfo1.BusinessObject = "ETL_REM_SYS_PARAM";
            businessObjectClientInfo1.BusinessServer = "Zallavel.Software.ETL.EXT.Servers.CentralExtracao.CentralExtracaoController.soap";
            businessObjectClientInfo1.MetadataOnly = false;
            businessObjectClientInfo1.OnDemand = false;
            this.crcETLSysParam.BusinessObjectClientInfo = businessObjectClientInfo1;
            // 
            // bsCentralExtracao
            // 
            this.bsCentralExtracao.DataMember = "ETL_PAINEL_PROCESSO";
            this.bsCentralExtracao.DataSource = this.dsCentralExtracao;
            // 
            // crcParametro
            // 
            businessObjectClientInfo2.BusinessObject = "ETL_REM_SYS_PARAM";
            businessObjectClientInfo2.BusinessServer = "Zallavel.Software.ETL.EXT.Servers.CentralExtracao.CentralExtracaoController.soap";
            businessObjectClientInfo2.MetadataOnly = false;
            businessObjectClientInfo2.OnDemand = false;
            this.crcParametro.BusinessObjectClientInfo = businessObjectClientInfo2;
            // 
            // DefaultRemote
            // 
            businessObjectClientInfo3.BusinessObject = "ETL_PAINEL_PROCESSO";
            businessObjectClientInfo3.BusinessServer = "Zallavel.Software.ETL.EXT.Servers.CentralExtracao.CentralExtracaoController.soap";
            businessObjectClientInfo3.MetadataOnly = false;
            businessObjectClientInfo3.OnDemand = false;
            this.DefaultRemote.BusinessObjectClientInfo = businessObjectClientInfo3;
            // 
            // pnlControles
            // 
            this.pnlControles.Controls.Add(this.pwSplitContainer1);
            this.pnlControles.Controls.Add(this.btnFiltPorProcessada);
            this.pnlControles.Controls.Add(this.btnFiltEmExec);
            this.pnlControles.Controls.Add(this.btnFiltPorSistema);
            this.pnlControles.Controls.Add(this.lbeSistemaRemoto);
            this.pnlControles.Location = new System.Drawing.Point(0, 146);
            this.pnlControles.Padding = new System.Windows.Forms.Padding(0, 44, 0, 0);
            this.pnlControles.Size = new System.Drawing.Size(1062, 392);
            this.pnlControles.TabIndex = 1;
            // 
            // pwSplitContainer1
            // 
            this.pwSplitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pwSplitContainer1.Location = new System.Drawing.Point(0, 44);
            this.pwSplitContainer1.Name = "pwSplitContainer1";
            this.pwSplitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // pwSplitContainer1.Panel1
            // 
            this.pwSplitContainer1.Panel1.Controls.Add(this.dgvExtracoes);
            // 
            // pwSplitContainer1.Panel2
            // 
            this.pwSplitContainer1.Panel2.Controls.Add(this.grpAgendamento);
            this.pwSplitContainer1.Panel2Collapsed = true;
            this.pwSplitContainer1.Size = new System.Drawing.Size(1062, 348);
            this.pwSplitContainer1.SplitterDistance = 200;
            this.pwSplitContainer1.TabIndex = 4;
            // 
            // dgvExtracoes
            // 
            this.dgvExtracoes.Dock = System.Windows.Forms.DockStyle.Fill;
            gridLevelNode1.LevelTemplate = this.grvMapeamentos;
            gridLevelNode2.LevelTemplate = this.grvLogs;
            gridLevelNode2.RelationName = "Logs";
            gridLevelNode1.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode2});
            gridLevelNode1.RelationName = "Mapeamentos";
            this.dgvExtracoes.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode1});
            this.dgvExtracoes.Location = new System.Drawing.Point(0, 0);
            this.dgvExtracoes.MainView = this.grvMain;
            this.dgvExtracoes.Name = "dgvExtracoes";
            this.dgvExtracoes.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repImagemMapping,
            this.repImageConexao,
            this.repImgLogDetail,
            this.repositoryItemPictureEdit1,
            this.repositoryItemPictureEdit2,
            this.repositoryItemPictureEdit3,
            this.repositoryItemPictureEdit4});
            this.dgvExtracoes.Size = new System.Drawing.Size(1062, 348);
            this.dgvExtracoes.TabIndex = 0;
            this.dgvExtracoes.ToolTipController = this.toolTipController1;
            this.dgvExtracoes.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grvMapeamentos,
            this.grvLogs,
            this.grvMain,
            this.grvTiposConexao});
            this.dgvExtracoes.Click += new System.EventHandler(this.dgvExtracoes_Click);
            this.dgvExtracoes.DataSourceChanged += new System.EventHandler(this.dgvExtracoes_DataSourceChanged);
            // 
            // grvMapeamentos
            // 
            this.grvMapeamentos.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colImage,
            this.colImage_Tipo,
            this.colCodigo,
            this.colConexao1,
            this.colIdMapeamento,
            this.IdConexao,
            this.colIntId});
            this.grvMapeamentos.GridControl = this.dgvExtracoes;
            this.grvMapeamentos.Name = "grvMapeamentos";
            this.grvMapeamentos.OptionsBehavior.Editable = false;
            this.grvMapeamentos.OptionsDetail.SmartDetailExpandButtonMode = DevExpress.XtraGrid.Views.Grid.DetailExpandButtonMode.CheckAllDetails;
            this.grvMapeamentos.OptionsView.ShowGroupPanel = false;
            this.grvMapeamentos.Click += new System.EventHandler(this.grvMapeamentos_Click);
            this.grvMapeamentos.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.grvMapeamentos_CustomDrawCell);
            this.grvMapeamentos.MasterRowExpanded += new DevExpress.XtraGrid.Views.Grid.CustomMasterRowEventHandler(this.grvMapeamentos_MasterRowExpanded);
            this.grvMapeamentos.MasterRowCollapsed += new DevExpress.XtraGrid.Views.Grid.CustomMasterRowEventHandler(this.grvMapeamentos_MasterRowCollapsed);
            // 
            // colImage
            // 
            this.colImage.Caption = " ";
            this.colImage.ColumnEdit = this.repImagemMapping;
            this.colImage.FieldName = "Image";
            this.colImage.Name = "colImage";
            this.colImage.OptionsColumn.AllowEdit = false;
            this.colImage.OptionsColumn.ReadOnly = true;
            this.colImage.Visible = true;
            this.colImage.VisibleIndex = 0;
            this.colImage.Width = 40;
            // 
            // repImagemMapping
            // 
            this.repImagemMapping.Name = "repImagemMapping";
            // 
            // colImage_Tipo
            // 
            this.colImage_Tipo.Caption = "Tipo";
            this.colImage_Tipo.ColumnEdit = this.repImageConexao;
            this.colImage_Tipo.FieldName = "Image_Tipo";
            this.colImage_Tipo.Name = "colImage_Tipo";
            this.colImage_Tipo.OptionsColumn.AllowEdit = false;
            this.colImage_Tipo.OptionsColumn.ReadOnly = true;
            this.colImage_Tipo.Visible = true;
            this.colImage_Tipo.VisibleIndex = 1;
            this.colImage_Tipo.Width = 40;
            // 
            // repImageConexao
            // 
            this.repImageConexao.Name = "repImageConexao";
            // 
            // colCodigo
            // 
            this.colCodigo.Caption = "Mapeamento";
            this.colCodigo.FieldName = "Codigo";
            this.colCodigo.Name = "colCodigo";
            this.colCodigo.OptionsColumn.AllowEdit = false;
            this.colCodigo.OptionsColumn.ReadOnly = true;
            this.colCodigo.Visible = true;
            this.colCodigo.VisibleIndex = 2;
            this.colCodigo.Width = 420;
            // 
            // colConexao1
            // 
            this.colConexao1.Caption = "Conexão";
            this.colConexao1.FieldName = "Conexao";
            this.colConexao1.Name = "colConexao1";
            this.colConexao1.OptionsColumn.AllowEdit = false;
            this.colConexao1.OptionsColumn.ReadOnly = true;
            this.colConexao1.Visible = true;
            this.colConexao1.VisibleIndex = 3;
            this.colConexao1.Width = 160;
            // 
            // colIdMapeamento
            // 
            this.colIdMapeamento.Caption = "Id";
            this.colIdMapeamento.FieldName = "Id";
            this.colIdMapeamento.Name = "colIdMapeamento";
            this.colIdMapeamento.OptionsColumn.AllowEdit = false;
            this.colIdMapeamento.OptionsColumn.ReadOnly = true;
            // 
            // IdConexao
            // 
            this.IdConexao.Caption = "Id Tipo Conexão";
            this.IdConexao.FieldName = "Id_Tipo";
            this.IdConexao.Name = "IdConexao";
            this.IdConexao.OptionsColumn.AllowEdit = false;
            this.IdConexao.OptionsColumn.ReadOnly = true;
            // 
            // colIntId
            // 
            this.colIntId.Caption = "Interface";
            this.colIntId.FieldName = "IntId";
            this.colIntId.Name = "colIntId";
            this.colIntId.OptionsColumn.AllowEdit = false;
            this.colIntId.OptionsColumn.ReadOnly = true;
            // 
            // grvLogs
            // 
            this.grvLogs.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colLogImage,
            this.colLog,
            this.DtExecucao,
            this.colRegistrosEncontrados,
            this.colRegistrosProcessados,
            this.colStatus,
            this.colViewDetail,
            this.colTaskId,
            this.colID});
            this.grvLogs.GridControl = this.dgvExtracoes;
            this.grvLogs.Name = "grvLogs";
            this.grvLogs.OptionsBehavior.Editable = false;
            this.grvLogs.OptionsView.ShowGroupPanel = false;
            this.grvLogs.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.grvLogs_CustomDrawCell);
            this.grvLogs.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.grvLogs_FocusedRowChanged);
            this.grvLogs.GroupRowExpanded += new DevExpress.XtraGrid.Views.Base.RowEventHandler(this.grvLogs_GroupRowExpanded);
            this.grvLogs.RowCellClick += new DevExpress.XtraGrid.Views.Grid.RowCellClickEventHandler(this.grvLogs_RowCellClick);
            // 
            // colLogImage
            // 
            this.colLogImage.Caption = "Detalhes";
            this.colLogImage.ColumnEdit = this.repImgLogDetail;
            this.colLogImage.FieldName = "LogImage";
            this.colLogImage.Name = "colLogImage";
            this.colLogImage.OptionsColumn.AllowEdit = false;
            this.colLogImage.OptionsColumn.ReadOnly = true;
            this.colLogImage.Visible = true;
            this.colLogImage.VisibleIndex = 0;
            this.colLogImage.Width = 55;
            // 
            // repImgLogDetail
            // 
            this.repImgLogDetail.Name = "repImgLogDetail";
            // 
            // colLog
            // 
            this.colLog.Caption = "Log";
            this.colLog.FieldName = "Log";
            this.colLog.Name = "colLog";
            this.colLog.OptionsColumn.AllowEdit = false;
            this.colLog.OptionsColumn.ReadOnly = true;
            this.colLog.Visible = true;
            this.colLog.VisibleIndex = 2;
            this.colLog.Width = 430;
            // 
            // DtExecucao
            // 
            this.DtExecucao.Caption = "Data Execução";
            this.DtExecucao.FieldName = "DtExecucao";
            this.DtExecucao.Name = "DtExecucao";
            this.DtExecucao.OptionsColumn.AllowEdit = false;
            this.DtExecucao.OptionsColumn.ReadOnly = true;
            this.DtExecucao.Visible = true;
            this.DtExecucao.VisibleIndex = 1;
            this.DtExecucao.Width = 125;
            // 
            // colRegistrosEncontrados
            // 
            this.colRegistrosEncontrados.Caption = "Reg. Encontrados";
            this.colRegistrosEncontrados.FieldName = "RegistrosEncontrados";
            this.colRegistrosEncontrados.Name = "colRegistrosEncontrados";
            this.colRegistrosEncontrados.OptionsColumn.AllowEdit = false;
            this.colRegistrosEncontrados.OptionsColumn.ReadOnly = true;
            this.colRegistrosEncontrados.Visible = true;
            this.colRegistrosEncontrados.VisibleIndex = 3;
            this.colRegistrosEncontrados.Width = 100;
            // 
            // colRegistrosProcessados
            // 
            this.colRegistrosProcessados.Caption = "Reg. Processados";
            this.colRegistrosProcessados.FieldName = "RegistrosProcessados";
            this.colRegistrosProcessados.Name = "colRegistrosProcessados";
            this.colRegistrosProcessados.OptionsColumn.AllowEdit = false;
            this.colRegistrosProcessados.OptionsColumn.ReadOnly = true;
            this.colRegistrosProcessados.Visible = true;
            this.colRegistrosProcessados.VisibleIndex = 4;
            this.colRegistrosProcessados.Width = 100;
            // 
            // colStatus
            // 
            this.colStatus.Caption = "Status";
            this.colStatus.FieldName = "Status";
            this.colStatus.Name = "colStatus";
            this.colStatus.OptionsColumn.AllowEdit = false;
            this.colStatus.OptionsColumn.ReadOnly = true;
            this.colStatus.Visible = true;
            this.colStatus.VisibleIndex = 5;
            this.colStatus.Width = 110;
            // 
            // colViewDetail
            // 
            this.colViewDetail.Caption = "Visualizado";
            this.colViewDetail.FieldName = "ViewDetail";
            this.colViewDetail.Name = "colViewDetail";
            this.colViewDetail.OptionsColumn.AllowEdit = false;
            this.colViewDetail.OptionsColumn.ReadOnly = true;
            // 
            // colTaskId
            // 
            this.colTaskId.Caption = "Tarefa";
            this.colTaskId.FieldName = "TaskId";
            this.colTaskId.Name = "colTaskId";
            this.colTaskId.OptionsColumn.AllowEdit = false;
            this.colTaskId.OptionsColumn.ReadOnly = true;
            // 
            // colID
            // 
            this.colID.Caption = "Id";
            this.colID.FieldName = "Id";
            this.colID.Name = "colID";
            this.colID.OptionsColumn.AllowEdit = false;
            this.colID.OptionsColumn.ReadOnly = true;
            // 
            // grvMain
            // 
            this.grvMain.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colNome,
            this.colIdSisRemoto,
            this.colAgendamento});
            this.grvMain.GridControl = this.dgvExtracoes;
            this.grvMain.Name = "grvMain";
            this.grvMain.OptionsBehavior.Editable = false;
            this.grvMain.OptionsView.ShowGroupPanel = false;
            this.grvMain.Click += new System.EventHandler(this.grvMain_Click);
            this.grvMain.MasterRowExpanded += new DevExpress.XtraGrid.Views.Grid.CustomMasterRowEventHandler(this.grvMain_MasterRowExpanded);
            this.grvMain.MasterRowCollapsed += new DevExpress.XtraGrid.Views.Grid.CustomMasterRowEventHandler(this.grvMain_MasterRowCollapsed);
            // 
            // colNome
            // 
            this.colNome.Caption = "Sistema Remoto";
            this.colNome.FieldName = "Nome";
            this.colNome.Name = "colNome";
            this.colNome.OptionsColumn.AllowEdit = false;
            this.colNome.OptionsColumn.ReadOnly = true;
            this.colNome.Visible = true;
            this.colNome.VisibleIndex = 0;
            this.colNome.Width = 600;
            // 
            // colIdSisRemoto
            // 
            this.colIdSisRemoto.Caption = "Id";
            this.colIdSisRemoto.FieldName = "Id";
            this.colIdSisRemoto.Name = "colIdSisRemoto";
            this.colIdSisRemoto.OptionsColumn.AllowEdit = false;
            this.colIdSisRemoto.OptionsColumn.ReadOnly = true;
            // 
            // colAgendamento
            // 
            this.colAgendamento.Caption = "Agendamento";
            this.colAgendamento.FieldName = "Agendamento";
            this.colAgendamento.Name = "colAgendamento";
            this.colAgendamento.OptionsColumn.AllowEdit = false;
            this.colAgendamento.OptionsColumn.ReadOnly = true;
            // 
            // repositoryItemPictureEdit1
            // 
            this.repositoryItemPictureEdit1.Name = "repositoryItemPictureEdit1";
            // 
            // repositoryItemPictureEdit2
            // 
            this.repositoryItemPictureEdit2.Name = "repositoryItemPictureEdit2";
            // 
            // repositoryItemPictureEdit3
            // 
            this.repositoryItemPictureEdit3.Name = "repositoryItemPictureEdit3";
            // 
            // repositoryItemPictureEdit4
            // 
            this.repositoryItemPictureEdit4.Name = "repositoryItemPictureEdit4";
            // 
            // grvTiposConexao
            // 
            this.grvTiposConexao.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colImageConexao,
            this.colConexao});
            this.grvTiposConexao.GridControl = this.dgvExtracoes;
            this.grvTiposConexao.Name = "grvTiposConexao";
            this.grvTiposConexao.OptionsBehavior.Editable = false;
            this.grvTiposConexao.OptionsView.ShowGroupPanel = false;
            // 
            // colImageConexao
            // 
            this.colImageConexao.Caption = " ";
            this.colImageConexao.ColumnEdit = this.repositoryItemPictureEdit1;
            this.colImageConexao.FieldName = "Image_Tipo";
            this.colImageConexao.Name = "colImageConexao";
            this.colImageConexao.OptionsColumn.AllowEdit = false;
            this.colImageConexao.OptionsColumn.ReadOnly = true;
            this.colImageConexao.Visible = true;
            this.colImageConexao.VisibleIndex = 0;
            this.colImageConexao.Width = 40;
            // 
            // colConexao
            // 
            this.colConexao.Caption = "Tipo de Conexão";
            this.colConexao.FieldName = "Nome_Tipo";
            this.colConexao.Name = "colConexao";
            this.colConexao.OptionsColumn.AllowEdit = false;
            this.colConexao.OptionsColumn.ReadOnly = true;
            this.colConexao.Visible = true;
            this.colConexao.VisibleIndex = 1;
            this.colConexao.Width = 200;
            // 
            // grpAgendamento
            // 
            this.grpAgendamento.Controls.Add(this.ucFilters);
            this.grpAgendamento.Controls.Add(this.ucFiltersGrid);
            this.grpAgendamento.Controls.Add(this.lbeContinuarAposErro);
            this.grpAgendamento.Controls.Add(this.chkContinuarAposErro);
            this.grpAgendamento.Controls.Add(this.lbeMensagem2);
            this.grpAgendamento.Controls.Add(this.pwCheckProcessaInterface);
            this.grpAgendamento.Controls.Add(this.lbeMensagem);
            this.grpAgendamento.Controls.Add(this.pwCheckAtualizaRegistro);
            this.grpAgendamento.Controls.Add(this.pwLabel2);
            this.grpAgendamento.Controls.Add(this.pnlMinutos);
            this.grpAgendamento.Controls.Add(this.pnlDataHora);
            this.grpAgendamento.Controls.Add(this.cbExecutionType);
            this.grpAgendamento.Controls.Add(this.lbSchedulerNumbers);
            this.grpAgendamento.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpAgendamento.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(66)))), ((int)(((byte)(139)))));
            this.grpAgendamento.Location = new System.Drawing.Point(0, 0);
            this.grpAgendamento.Name = "grpAgendamento";
            this.grpAgendamento.Size = new System.Drawing.Size(1062, 144);
            this.grpAgendamento.TabIndex = 0;
            this.grpAgendamento.TabStop = false;
            this.grpAgendamento.Text = "Informações do Agendamento:";
            // 
            // ucFilters
            // 
            this.ucFilters.Dock = System.Windows.Forms.DockStyle.Right;
            this.ucFilters.Location = new System.Drawing.Point(182, 16);
            this.ucFilters.Name = "ucFilters";
            this.ucFilters.Size = new System.Drawing.Size(384, 125);
            this.ucFilters.TabIndex = 12;
            this.ucFilters.Visible = false;
            // 
            // ucFiltersGrid
            // 
            this.ucFiltersGrid.Dock = System.Windows.Forms.DockStyle.Right;
            this.ucFiltersGrid.Location = new System.Drawing.Point(566, 16);
            this.ucFiltersGrid.Name = "ucFiltersGrid";
            this.ucFiltersGrid.Size = new System.Drawing.Size(493, 125);
            this.ucFiltersGrid.TabIndex = 13;
            this.ucFiltersGrid.Visible = false;
            // 
            // lbeContinuarAposErro
            // 
            this.lbeContinuarAposErro.AutoSize = true;
            this.lbeContinuarAposErro.BackColor = System.Drawing.Color.Transparent;
            this.lbeContinuarAposErro.FocusControl = null;
            this.lbeContinuarAposErro.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(120)))), ((int)(((byte)(144)))));
            this.lbeContinuarAposErro.Location = new System.Drawing.Point(40, 254);
            this.lbeContinuarAposErro.Name = "lbeContinuarAposErro";
            this.lbeContinuarAposErro.Size = new System.Drawing.Size(309, 13);
            this.lbeContinuarAposErro.TabIndex = 11;
            this.lbeContinuarAposErro.Text = "A extração prossegue mesmo quando houver registros com erro.";
            // 
            // chkContinuarAposErro
            // 
            this.chkContinuarAposErro.AutoSize = true;
            this.chkContinuarAposErro.BackColor = System.Drawing.Color.Transparent;
            this.chkContinuarAposErro.ColumnInfo = null;
            this.chkContinuarAposErro.DataMember = null;
            this.chkContinuarAposErro.DataSource = null;
            this.chkContinuarAposErro.DisplayMember = null;
            this.chkContinuarAposErro.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkContinuarAposErro.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(66)))), ((int)(((byte)(139)))));
            this.chkContinuarAposErro.Location = new System.Drawing.Point(22, 234);
            this.chkContinuarAposErro.Name = "chkContinuarAposErro";
            this.chkContinuarAposErro.Size = new System.Drawing.Size(119, 17);
            this.chkContinuarAposErro.TabIndex = 10;
            this.chkContinuarAposErro.Text = "Continuar após erro";
            this.chkContinuarAposErro.UseVisualStyleBackColor = true;
            this.chkContinuarAposErro.ValueChecked = null;
            this.chkContinuarAposErro.ValueMember = null;
            this.chkContinuarAposErro.ValueUnChecked = null;
            // 
            // lbeMensagem2
            // 
            this.lbeMensagem2.AutoSize = true;
            this.lbeMensagem2.BackColor = System.Drawing.Color.Transparent;
            this.lbeMensagem2.FocusControl = null;
            this.lbeMensagem2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(120)))), ((int)(((byte)(144)))));
            this.lbeMensagem2.Location = new System.Drawing.Point(40, 214);
            this.lbeMensagem2.Name = "lbeMensagem2";
            this.lbeMensagem2.Size = new System.Drawing.Size(365, 13);
            this.lbeMensagem2.TabIndex = 9;
            this.lbeMensagem2.Text = "A interface vinculada ao mapeamento será processada ao final da extração.";
            // 
            // pwCheckProcessaInterface
            // 
            this.pwCheckProcessaInterface.AutoSize = true;
            this.pwCheckProcessaInterface.BackColor = System.Drawing.Color.Transparent;
            this.pwCheckProcessaInterface.ColumnInfo = null;
            this.pwCheckProcessaInterface.DataMember = null;
            this.pwCheckProcessaInterface.DataSource = null;
            this.pwCheckProcessaInterface.DisplayMember = null;
            this.pwCheckProcessaInterface.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.pwCheckProcessaInterface.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(66)))), ((int)(((byte)(139)))));
            this.pwCheckProcessaInterface.Location = new System.Drawing.Point(22, 194);
            this.pwCheckProcessaInterface.Name = "pwCheckProcessaInterface";
            this.pwCheckProcessaInterface.Size = new System.Drawing.Size(117, 17);
            this.pwCheckProcessaInterface.TabIndex = 8;
            this.pwCheckProcessaInterface.Text = "Processar interface";
            this.pwCheckProcessaInterface.UseVisualStyleBackColor = true;
            this.pwCheckProcessaInterface.ValueChecked = null;
            this.pwCheckProcessaInterface.ValueMember = null;
            this.pwCheckProcessaInterface.ValueUnChecked = null;
            this.pwCheckProcessaInterface.CheckedChanged += new System.EventHandler(this.pwCheckProcessaInterface_CheckedChanged);
            // 
            // lbeMensagem
            // 
            this.lbeMensagem.AutoSize = true;
            this.lbeMensagem.BackColor = System.Drawing.Color.Transparent;
            this.lbeMensagem.FocusControl = null;
            this.lbeMensagem.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(120)))), ((int)(((byte)(144)))));
            this.lbeMensagem.Location = new System.Drawing.Point(40, 174);
            this.lbeMensagem.Name = "lbeMensagem";
            this.lbeMensagem.Size = new System.Drawing.Size(287, 13);
            this.lbeMensagem.TabIndex = 7;
            this.lbeMensagem.Text = "Os dados não serão atualizados nas tabelas intermediárias.";
            // 
            // pwCheckAtualizaRegistro
            // 
            this.pwCheckAtualizaRegistro.AutoSize = true;
            this.pwCheckAtualizaRegistro.BackColor = System.Drawing.Color.Transparent;
            this.pwCheckAtualizaRegistro.ColumnInfo = null;
            this.pwCheckAtualizaRegistro.DataMember = null;
            this.pwCheckAtualizaRegistro.DataSource = null;
            this.pwCheckAtualizaRegistro.DisplayMember = null;
            this.pwCheckAtualizaRegistro.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.pwCheckAtualizaRegistro.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(66)))), ((int)(((byte)(139)))));
            this.pwCheckAtualizaRegistro.Location = new System.Drawing.Point(22, 154);
            this.pwCheckAtualizaRegistro.Name = "pwCheckAtualizaRegistro";
            this.pwCheckAtualizaRegistro.Size = new System.Drawing.Size(114, 17);
            this.pwCheckAtualizaRegistro.TabIndex = 6;
            this.pwCheckAtualizaRegistro.Text = "Atualizar registros";
            this.pwCheckAtualizaRegistro.UseVisualStyleBackColor = true;
            this.pwCheckAtualizaRegistro.ValueChecked = null;
            this.pwCheckAtualizaRegistro.ValueMember = null;
            this.pwCheckAtualizaRegistro.ValueUnChecked = null;
            this.pwCheckAtualizaRegistro.CheckedChanged += new System.EventHandler(this.pwCheckAtualizaRegistro_CheckedChanged);
            // 
            // pwLabel2
            // 
            this.pwLabel2.AutoSize = true;
            this.pwLabel2.BackColor = System.Drawing.Color.Transparent;
            this.pwLabel2.FocusControl = null;
            this.pwLabel2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(120)))), ((int)(((byte)(144)))));
            this.pwLabel2.Location = new System.Drawing.Point(19, 136);
            this.pwLabel2.Name = "pwLabel2";
            this.pwLabel2.Size = new System.Drawing.Size(104, 13);
            this.pwLabel2.TabIndex = 5;
            this.pwLabel2.Text = "Opções da execução:";
            // 
            // pnlMinutos
            // 
            this.pnlMinutos.Controls.Add(this.dtpScheduleTimeInterval);
            this.pnlMinutos.Controls.Add(this.pwLabel1);
            this.pnlMinutos.Location = new System.Drawing.Point(22, 86);
            this.pnlMinutos.Name = "pnlMinutos";
            this.pnlMinutos.Size = new System.Drawing.Size(260, 42);
            this.pnlMinutos.TabIndex = 4;
            this.pnlMinutos.Visible = false;
            // 
            // dtpScheduleTimeInterval
            // 
            this.dtpScheduleTimeInterval.CustomFormat = "HH:mm";
            this.dtpScheduleTimeInterval.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpScheduleTimeInterval.Location = new System.Drawing.Point(0, 17);
            this.dtpScheduleTimeInterval.Name = "dtpScheduleTimeInterval";
            this.dtpScheduleTimeInterval.ShowUpDown = true;
            this.dtpScheduleTimeInterval.Size = new System.Drawing.Size(90, 20);
            this.dtpScheduleTimeInterval.TabIndex = 1;
            // 
            // pwLabel1
            // 
            this.pwLabel1.AutoSize = true;
            this.pwLabel1.BackColor = System.Drawing.Color.Transparent;
            this.pwLabel1.FocusControl = this.dtpScheduleTimeInterval;
            this.pwLabel1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(120)))), ((int)(((byte)(144)))));
            this.pwLabel1.Location = new System.Drawing.Point(0, 0);
            this.pwLabel1.Name = "pwLabel1";
            this.pwLabel1.Size = new System.Drawing.Size(173, 13);
            this.pwLabel1.TabIndex = 0;
            this.pwLabel1.Text = "Intervalo entre execuções (hh:mm):";
            // 
            // pnlDataHora
            // 
            this.pnlDataHora.Controls.Add(this.dtpScheduleTime);
            this.pnlDataHora.Controls.Add(this.lbHour);
            this.pnlDataHora.Controls.Add(this.dtpScheduleDate);
            this.pnlDataHora.Controls.Add(this.lbDate);
            this.pnlDataHora.Location = new System.Drawing.Point(22, 86);
            this.pnlDataHora.Name = "pnlDataHora";
            this.pnlDataHora.Size = new System.Drawing.Size(260, 42);
            this.pnlDataHora.TabIndex = 3;
            // 
            // dtpScheduleTime
            // 
            this.dtpScheduleTime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtpScheduleTime.Location = new System.Drawing.Point(130, 17);
            this.dtpScheduleTime.Name = "dtpScheduleTime";
            this.dtpScheduleTime.ShowUpDown = true;
            this.dtpScheduleTime.Size = new System.Drawing.Size(90, 20);
            this.dtpScheduleTime.TabIndex = 3;
            // 
            // lbHour
            // 
            this.lbHour.AutoSize = true;
            this.lbHour.BackColor = System.Drawing.Color.Transparent;
            this.lbHour.FocusControl = this.dtpScheduleTime;
            this.lbHour.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(120)))), ((int)(((byte)(144)))));
            this.lbHour.Location = new System.Drawing.Point(130, 0);
            this.lbHour.Name = "lbHour";
            this.lbHour.Size = new System.Drawing.Size(33, 13);
            this.lbHour.TabIndex = 2;
            this.lbHour.Text = "Hora:";
            // 
            // dtpScheduleDate
            // 
            this.dtpScheduleDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpScheduleDate.Location = new System.Drawing.Point(0, 17);
            this.dtpScheduleDate.Name = "dtpScheduleDate";
            this.dtpScheduleDate.Size = new System.Drawing.Size(110, 20);
            this.dtpScheduleDate.TabIndex = 1;
            // 
            // lbDate
            // 
            this.lbDate.AutoSize = true;
            this.lbDate.BackColor = System.Drawing.Color.Transparent;
            this.lbDate.FocusControl = this.dtpScheduleDate;
            this.lbDate.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(120)))), ((int)(((byte)(144)))));
            this.lbDate.Location = new System.Drawing.Point(0, 0);
            this.lbDate.Name = "lbDate";
            this.lbDate.Size = new System.Drawing.Size(33, 13);
            this.lbDate.TabIndex = 0;
            this.lbDate.Text = "Data:";
            // 
            // cbExecutionType
            // 
            this.cbExecutionType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbExecutionType.FormattingEnabled = true;
            this.cbExecutionType.Items.AddRange(new object[] {
            "Uma única vez",
            "Toda hora",
            "Todo dia",
            "Toda semana",
            "Todo mês",
            "Por Período"});
            this.cbExecutionType.Location = new System.Drawing.Point(22, 54);
            this.cbExecutionType.Name = "cbExecutionType";
            this.cbExecutionType.Size = new System.Drawing.Size(220, 21);
            this.cbExecutionType.TabIndex = 2;
            this.cbExecutionType.SelectedIndexChanged += new System.EventHandler(this.cbExecutionType_SelectedIndexChanged);
            // 
            // lbSchedulerNumbers
            // 
            this.lbSchedulerNumbers.AutoSize = true;
            this.lbSchedulerNumbers.BackColor = System.Drawing.Color.Transparent;
            this.lbSchedulerNumbers.FocusControl = this.cbExecutionType;
            this.lbSchedulerNumbers.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(120)))), ((int)(((byte)(144)))));
            this.lbSchedulerNumbers.Location = new System.Drawing.Point(19, 38);
            this.lbSchedulerNumbers.Name = "lbSchedulerNumbers";
            this.lbSchedulerNumbers.Size = new System.Drawing.Size(123, 13);
            this.lbSchedulerNumbers.TabIndex = 1;
            this.lbSchedulerNumbers.Text = "Frequência da execução:";
            // 
            // lbeSistemaRemoto
            // 
            this.lbeSistemaRemoto.BackcolorText = System.Drawing.SystemColors.Window;
            this.lbeSistemaRemoto.ControlText = "Digite o Nome do Sistema Remoto para filtrar...";
            this.lbeSistemaRemoto.ForecolorText = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(120)))), ((int)(((byte)(144)))));
            this.lbeSistemaRemoto.LabelText = "Sistema Remoto";
            this.lbeSistemaRemoto.Location = new System.Drawing.Point(6, 3);
            this.lbeSistemaRemoto.Name = "lbeSistemaRemoto";
            this.lbeSistemaRemoto.PasswordChar = '\0';
            this.lbeSistemaRemoto.ReadOnly = false;
            this.lbeSistemaRemoto.Size = new System.Drawing.Size(500, 38);
            this.lbeSistemaRemoto.TabIndex = 0;
            this.lbeSistemaRemoto.ControlTextChanged += new System.EventHandler(this.lbeSistemaRemoto_ControlTextChanged);
            this.lbeSistemaRemoto.Enter += new System.EventHandler(this.lbeSistemaRemoto_Enter);
            this.lbeSistemaRemoto.Leave += new System.EventHandler(this.lbeSistemaRemoto_Leave);
            // 
            // btnFiltPorSistema
            // 
            this.btnFiltPorSistema.BackColor = System.Drawing.Color.Transparent;
            this.btnFiltPorSistema.ButtonStyle = Zallavel.Software.Framework.Windows.Classes.Components.pwButton.ButtonStyles.Normal;
            this.btnFiltPorSistema.Enabled = false;
            this.btnFiltPorSistema.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.btnFiltPorSistema.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(120)))), ((int)(((byte)(144)))));
            this.btnFiltPorSistema.GradientStyle = Zallavel.Software.Framework.Windows.Classes.Components.pwButton.GradientStyles.Horizontal;
            this.btnFiltPorSistema.Location = new System.Drawing.Point(512, 18);
            this.btnFiltPorSistema.Name = "btnFiltPorSistema";
            this.btnFiltPorSistema.NormalBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(120)))), ((int)(((byte)(144)))));
            this.btnFiltPorSistema.NormalColorA = System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(214)))), ((int)(((byte)(222)))));
            this.btnFiltPorSistema.NormalColorB = System.Drawing.Color.White;
            this.btnFiltPorSistema.OverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(120)))), ((int)(((byte)(144)))));
            this.btnFiltPorSistema.OverColorA = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(200)))), ((int)(((byte)(210)))));
            this.btnFiltPorSistema.OverColorB = System.Drawing.Color.White;
            this.btnFiltPorSistema.Round = 4;
            this.btnFiltPorSistema.Size = new System.Drawing.Size(100, 22);
            this.btnFiltPorSistema.SmoothingQuality = Zallavel.Software.Framework.Windows.Classes.Components.pwButton.SmoothingQualities.AntiAlias;
            this.btnFiltPorSistema.TabIndex = 1;
            this.btnFiltPorSistema.Text = "Por Sistema";
            this.btnFiltPorSistema.Click += new System.EventHandler(this.btnFiltPorSistema_Click);
            // 
            // btnFiltEmExec
            // 
            this.btnFiltEmExec.BackColor = System.Drawing.Color.Transparent;
            this.btnFiltEmExec.ButtonStyle = Zallavel.Software.Framework.Windows.Classes.Components.pwButton.ButtonStyles.Normal;
            this.btnFiltEmExec.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.btnFiltEmExec.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(120)))), ((int)(((byte)(144)))));
            this.btnFiltEmExec.GradientStyle = Zallavel.Software.Framework.Windows.Classes.Components.pwButton.GradientStyles.Horizontal;
            this.btnFiltEmExec.Location = new System.Drawing.Point(618, 18);
            this.btnFiltEmExec.Name = "btnFiltEmExec";
            this.btnFiltEmExec.NormalBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(120)))), ((int)(((byte)(144)))));
            this.btnFiltEmExec.NormalColorA = System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(214)))), ((int)(((byte)(222)))));
            this.btnFiltEmExec.NormalColorB = System.Drawing.Color.White;
            this.btnFiltEmExec.OverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(120)))), ((int)(((byte)(144)))));
            this.btnFiltEmExec.OverColorA = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(200)))), ((int)(((byte)(210)))));
            this.btnFiltEmExec.OverColorB = System.Drawing.Color.White;
            this.btnFiltEmExec.Round = 4;
            this.btnFiltEmExec.Size = new System.Drawing.Size(100, 22);
            this.btnFiltEmExec.SmoothingQuality = Zallavel.Software.Framework.Windows.Classes.Components.pwButton.SmoothingQualities.AntiAlias;
            this.btnFiltEmExec.TabIndex = 2;
            this.btnFiltEmExec.Text = "Em Execução";
            this.btnFiltEmExec.Click += new System.EventHandler(this.btnFiltEmExec_Click);
            // 
            // btnFiltPorProcessada
            // 
            this.btnFiltPorProcessada.BackColor = System.Drawing.Color.Transparent;
            this.btnFiltPorProcessada.ButtonStyle = Zallavel.Software.Framework.Windows.Classes.Components.pwButton.ButtonStyles.Normal;
            this.btnFiltPorProcessada.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.btnFiltPorProcessada.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(120)))), ((int)(((byte)(144)))));
            this.btnFiltPorProcessada.GradientStyle = Zallavel.Software.Framework.Windows.Classes.Components.pwButton.GradientStyles.Horizontal;
            this.btnFiltPorProcessada.Location = new System.Drawing.Point(724, 18);
            this.btnFiltPorProcessada.Name = "btnFiltPorProcessada";
            this.btnFiltPorProcessada.NormalBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(120)))), ((int)(((byte)(144)))));
            this.btnFiltPorProcessada.NormalColorA = System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(214)))), ((int)(((byte)(222)))));
            this.btnFiltPorProcessada.NormalColorB = System.Drawing.Color.White;
            this.btnFiltPorProcessada.OverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(120)))), ((int)(((byte)(144)))));
            this.btnFiltPorProcessada.OverColorA = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(200)))), ((int)(((byte)(210)))));
            this.btnFiltPorProcessada.OverColorB = System.Drawing.Color.White;
            this.btnFiltPorProcessada.Round = 4;
            this.btnFiltPorProcessada.Size = new System.Drawing.Size(100, 22);
            this.btnFiltPorProcessada.SmoothingQuality = Zallavel.Software.Framework.Windows.Classes.Components.pwButton.SmoothingQualities.AntiAlias;
            this.btnFiltPorProcessada.TabIndex = 3;
            this.btnFiltPorProcessada.Text = "Processadas";
            this.btnFiltPorProcessada.Click += new System.EventHandler(this.btnFiltPorProcessada_Click);
            // 
            // imglIcones
            // 
            this.imglIcones.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imglIcones.ImageSize = new System.Drawing.Size(16, 16);
            this.imglIcones.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // toolTipController1
            // 
            this.toolTipController1.GetActiveObjectInfo += new DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventHandler(this.toolTipController1_GetActiveObjectInfo);
            // 
            // bgw
            // 
            this.bgw.WorkerReportsProgress = true;
            this.bgw.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgw_DoWork);
            this.bgw.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bgw_ProgressChanged);
            this.bgw.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgw_RunWorkerCompleted);
            // 
            // CentralExtracaoView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1062, 560);
            this.Controls.Add(this.rbcMenu);
            this.Name = "CentralExtracaoView";
            this.Text = "Central de Extração";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.CentralExtracaoView_FormClosed);
            this.Load += new System.EventHandler(this.CentralExtracaoView_Load);
            this.Controls.SetChildIndex(this.pnlControles, 0);
            this.Controls.SetChildIndex(this.sspBottom, 1);
            this.Controls.SetChildIndex(this.rbcMenu, 2);
            ((System.ComponentModel.ISupportInitialize)(this.rbcMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkColOficial)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rlueSistemasRemotos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgRibbon)).EndInit();
            this.cmnMenuGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bsSistemaRemoto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsSisRemParams)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DBDefaultBinding)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsCentralExtracao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsCentralExtracao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsGrid)).EndInit();
            this.pnlControles.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pwSplitContainer1)).EndInit();
            this.pwSplitContainer1.Panel1.ResumeLayout(false);
            this.pwSplitContainer1.Panel2.ResumeLayout(false);
            this.pwSplitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvExtracoes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvMapeamentos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repImagemMapping)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repImageConexao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvLogs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repImgLogDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvTiposConexao)).EndInit();
            this.grpAgendamento.ResumeLayout(false);
            this.grpAgendamento.PerformLayout();
            this.pnlMinutos.ResumeLayout(false);
            this.pnlMinutos.PerformLayout();
            this.pnlDataHora.ResumeLayout(false);
            this.pnlDataHora.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
