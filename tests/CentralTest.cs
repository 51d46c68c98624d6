/*
 * Base for the Central UI tests. Each instance creates the etlcontrole database, points the
 * framework's default connection at it, and seeds two remote systems, one interface, and three
 * mappings tied to the systems through parameter rows. It also seeds four runs of different status
 * and age. Tests call Open to show the view and wait for it to load. They then reach its controls
 * by name through Designer, Click, Expand and ClickCell. Dispose closes the view, when one was
 * opened, before the base cleanup runs.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Zallavel.Software.ETL.EXT.Common.CentralExtracao;
using Zallavel.Software.ETL.EXT.Common.Extracao;
using Zallavel.Software.ETL.EXT.Servers;
using Zallavel.Software.ETL.EXT.Windows.CentralExtracao;
using Zallavel.Software.Framework.BaseClasses;

namespace Zallavel.ETL.Tests
{
    /// <summary>
    /// A Central de Extração aberta como o Program a abre (sessão do framework + CentralExtracaoView), sobre um banco
    /// de controle com dois sistemas remotos, três mapeamentos e execuções de vários status e datas.
    /// </summary>
    public abstract class CentralTest : FormTest
    {
        /// <summary>
        /// TASK_OWNER value for the seeded runs E1, E2 and E4. E3 has a different owner, 'OUTRO',
        /// and the view tests expect it marked as a run of another server.
        /// </summary>
        protected static readonly string Host = Environment.MachineName.ToUpper() + ":0";
        protected CentralExtracaoView View;

        protected CentralTest()
        {
            Databases.Create("etlcontrole", "SELECT 1");
            // ControlDatabase is opened without a database name, so the default connection must
            // point at etlcontrole before it and before SeedExtraction write through it.
            EnvironmentInformation.FrameworkDefaultConnection = "etlcontrole";
            ControlDatabase.Open().CloseConnection();
            // S1 owns CLIENTES (linked to interface I1) and PEDIDOS, and S2 owns NOTAS. Run dates
            // are relative to now. With the ten-day period the view tests read, E4 (40 days old)
            // stays out of the list, while E1, E2 and E3 appear.
            Control(string.Format(@"
                INSERT INTO ETL_SISTEMA_REMOTO VALUES ('S1', 'ERP Matriz'), ('S2', 'Filial Norte');
                INSERT INTO ETL_INTERFACE VALUES ('I1', 'Interface Clientes');
                INSERT INTO ETL_MAPEAMENTO (ETM_ID, ETM_CODIGO, ETC_ID, INT_ID, ETM_XML) VALUES
                    ('M1', 'CLIENTES', 'DB', 'I1', '<ExtracaoDataSet />'), ('M2', 'PEDIDOS', 'TXT', NULL, '<ExtracaoDataSet />'),
                    ('M3', 'NOTAS', 'DB', NULL, '<ExtracaoDataSet />');
                INSERT INTO ETL_REM_SYS_PARAM (ESP_ID, ERS_ID, ETM_ID) VALUES ('P1', 'S1', 'M1'), ('P2', 'S1', 'M2'), ('P3', 'S2', 'M3');
                INSERT INTO ETL_PAINEL_PROCESSO (EPP_ID, ESP_ID, USR_ID, EPP_DATA_PROCESSAMENTO, EPP_STATUS, EPP_LOG_RESUMO, TASK_ID, TASK_OWNER,
                    EPP_REGISTROS_ENCONTRADOS, EPP_REGISTROS_PROCESSADOS) VALUES
                    ('E1', 'P1', 'ana', datetime('now', 'localtime', '-1 day'), 3, 'Total de registros: ''10'' Falhas: ''0''', 'T1', '{0}', 10, 10),
                    ('E2', 'P1', 'ana', datetime('now', 'localtime'), 2, 'Tarefa em Execução', 'T2', '{0}', 50, 20),
                    ('E3', 'P3', 'bia', datetime('now', 'localtime', '-2 day'), 4, 'Finalizada com Erro', 'T3', 'OUTRO', 5, 1),
                    ('E4', 'P2', 'ana', datetime('now', 'localtime', '-40 day'), 3, 'Total de registros: ''1'' Falhas: ''0''', 'T4', '{0}', 1, 1);", Host));
        }

        public override void Dispose()
        {
            if (View != null)
            {
                View.Close();
                View.Dispose();
            }
            base.Dispose();
        }

        protected object Control(string sql)
        {
            return Databases.Execute("etlcontrole", sql);
        }

        /// <summary>
        /// Grava, como os cadastros gravam, os parâmetros do sistema remoto (ESP_PARAMS, um ETLParams serializado) e o XML do
        /// mapeamento (ETM_XML, um ExtracaoDataSet) que o agendamento lê.
        /// </summary>
        protected static void SeedExtraction(string espId, ETLParams parameters, string etmId, ExtracaoDataSet mapping)
        {
            // ESP_PARAMS receives the BinaryFormatter bytes of the ETLParams object. An espId or
            // etmId that matches no row changes nothing and raises no error.
            using (MemoryStream stream = new MemoryStream())
            {
                new BinaryFormatter().Serialize(stream, parameters);
                ControlDatabase.Execute("UPDATE ETL_REM_SYS_PARAM SET ESP_PARAMS = @p0 WHERE ESP_ID = @p1", stream.ToArray(), espId);
            }
            ControlDatabase.Execute("UPDATE ETL_MAPEAMENTO SET ETM_XML = @p0 WHERE ETM_ID = @p1", mapping.GetXml(), etmId);
        }

        /// <summary>
        /// Abre a Central e espera a lista de execuções carregada.
        /// </summary>
        protected CentralExtracaoView Open()
        {
            View = new CentralExtracaoView();
            View.Show();
            // WaitFor polls until the grid's data source holds at least one remote system, so the
            // seed must keep at least one system.
            WaitFor(() => Systems.Count > 0);
            return View;
        }

        protected List<SistemaRemoto> Systems
        {
            // A data source that is still null, or is not a List<SistemaRemoto>, yields an empty
            // list. Callers can therefore count or query it before the first load.
            get { return Field<GridControl>(View, "dgvExtracoes").DataSource as List<SistemaRemoto> ?? new List<SistemaRemoto>(); }
        }

        protected T Designer<T>(string name)
        {
            return Field<T>(View, name);
        }

        protected void Click(string item)
        {
            Designer<BarItem>(item).PerformClick();
        }

        /// <summary>
        /// Abre (expande) uma linha mestre e devolve a visão de detalhe.
        /// </summary>
        protected static GridView Expand(GridView master, int rowHandle)
        {
            // The detail view exists only after its master row is expanded. Expand(Expand(main,
            // 0), 0) gives the runs of the first mapping of the first system.
            master.ExpandMasterRow(rowHandle);
            return (GridView)master.GetDetailView(rowHandle, 0);
        }

        /// <summary>
        /// Clica com o mouse na célula da linha (e coluna, se informada) de uma visão da grade.
        /// </summary>
        protected static void ClickCell(GridView view, int rowHandle, string fieldName = null)
        {
            GridControl grid = view.GridControl;
            // Scans the grid every 6 pixels across and 3 down, taking the first point that lies in
            // a cell of the wanted row (and column, if given). A row outside the visible area is
            // never hit and ends in the exception below.
            for (int y = 0; y < grid.Height; y += 3)
            {
                for (int x = 0; x < grid.Width; x += 6)
                {
                    GridHitInfo hit = view.CalcHitInfo(new Point(x, y));
                    if (!hit.InRowCell || hit.RowHandle != rowHandle || fieldName != null && hit.Column.FieldName != fieldName)
                        continue;
                    MouseEventArgs mouse = new MouseEventArgs(MouseButtons.Left, 1, x, y, 0);
                    // OnMouseDown and OnMouseUp are protected members of Control, so they are
                    // called through reflection. The grid handles the press and release as a left
                    // click, which is what focuses rows and opens the log dialogs in the tests.
                    typeof(Control).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid, new object[] { mouse });
                    typeof(Control).GetMethod("OnMouseUp", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid, new object[] { mouse });
                    return;
                }
            }
            throw new InvalidOperationException("Linha não visível na grade");
        }
    }
}
