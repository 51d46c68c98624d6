/*
 * Fills a grid with the extraction's filters, one row per Filtragem row whose group has a data
 * source flagged OrigemDestino. InitParams must run first to hand over the dataset and parameters
 * that LoadFilters reads. For each filter, LoadFilters derives the operator, value and condition
 * from the row's defaults. It then replaces the value with a runtime parameter from the source or
 * target filter lists when one matches, writing that value back to the dataset. Rows of later
 * groups that repeat the same-position row of the first group are still added, but hidden.
 */
#region Includes
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Zallavel.Software.Framework.Windows.Forms;
using Zallavel.Software.ETL.EXT.Common.Extracao;
using Zallavel.Software.Framework;
using Zallavel.Software.Framework.BaseClasses;
using System.Linq;

#endregion

namespace Zallavel.Software.ETL.EXT.Windows.CentralExtracao.UserControl
{
    public partial class FiltersGrid : System.Windows.Forms.UserControl
    {

        #region Ctor
        /// <summary>
        /// Construtor
        /// </summary>

        public FiltersGrid()
        {
            InitializeComponent();
        }

        #endregion

        #region Propriedades

        /// <summary>
        /// Holds the runtime filter values; LoadFilters skips parameter substitution entirely when
        /// InitParams was given null here.
        /// </summary>
        private ETLParams _paramsExt = new ETLParams();
        private ExtracaoDataSet _dsExtraction;

        /// <summary>
        /// Becomes true only when LoadFilters finds at least one Filtragem row; InitParams resets
        /// it to false.
        /// </summary>
        public bool _possuiFiltros = false;
        #endregion

        #region Procedures Públicas
        /// <summary>
        /// Must be called before LoadFilters, which reads _dsExtraction without checking it for
        /// null.
        /// </summary>
        public void InitParams(ExtracaoDataSet dsExtraction, ETLParams paramsExt)
        {
            _dsExtraction = dsExtraction;
            _paramsExt = paramsExt;
            _possuiFiltros = false;
        }

        public void LoadFilters()
        {
            DataView drSQL = new DataView(this._dsExtraction.Tables["Filtragem"]);

            int index = 0;
            int IndexControl = 0;


            // With an empty Filtragem table, the grid keeps whatever rows it already had and
            // _possuiFiltros stays false.
            if (drSQL != null && drSQL.Count > 0)
            {
                _possuiFiltros = true;
                // Sorting by group id, then Id, brings each group's filters together, which the
                // group tracking and positional matching below depend on.
                drSQL.Sort = "tabelaFiltragemIdFK, Id";
                if (this.grdFiltros.Rows.Count > 0)
                    this.grdFiltros.Rows.Clear();

                // firstGroup remembers the first group id seen. j counts Filtragem rows within the
                // current group, including rows skipped for lacking a data source, and is reset
                // when the group id changes.
                string firstGroup = "";
                string currentGroup = "";
                int j = 0;

                foreach (DataRowView drv in drSQL)
                {
                    if (firstGroup == "")
                    {
                        firstGroup = drv["tabelaFiltragemIdFK"].ToString();
                        currentGroup = drv["tabelaFiltragemIdFK"].ToString();
                    }
                    if (currentGroup != drv["tabelaFiltragemIdFK"].ToString())
                    {
                        j = 0;
                        currentGroup = drv["tabelaFiltragemIdFK"].ToString();
                    }

                    DataView dvFonteDeDados = new DataView(_dsExtraction.Tables["FonteDeDados"]);
                    // Only groups with a data source row marked OrigemDestino true produce grid
                    // rows; other rows are skipped but still advance j.
                    dvFonteDeDados.RowFilter = string.Format("{0} = {1} AND {2} = True", "tabelaFonteDeDadosIdFK", drv["tabelaFiltragemIdFK"], "OrigemDestino");

                    if (dvFonteDeDados.Count > 0)
                    {
                        DataRow rwFonteDeDados = dvFonteDeDados[0].Row.GetParentRow("TabelaFonteDeDados");

                        object operador = null;
                        object mappedValue = null;
                        object condition = "E";

                        // Without a DefaultValue, the row shows a null operator and value, with
                        // condition "E".
                        if (drv.Row.Table.Columns.Contains("DefaultValue") && drv["DefaultValue"] != System.DBNull.Value)
                        {
                            DataView dvTr = new DataView(_dsExtraction.Tables["Transformação"]);
                            // Single quotes are doubled so the name can sit inside the RowFilter
                            // string literal.
                            dvTr.RowFilter = string.Format("formulaMapeamento = false and nome = '{0}'", drv["DefaultValue"].ToString().Replace("'", "''"));

                            // A "(" or ")" default operator is shown as "=". A value naming a
                            // non-formula Transformação gets an "@" prefix, so "Taxa" becomes
                            // "@Taxa".
                            operador = ((drv["DefaultOperator"].ToString().Trim() == "(") || (drv["DefaultOperator"].ToString().Trim() == ")")) ? "=" : drv["DefaultOperator"];
                            mappedValue = dvTr.Count > 0 ? "@" + drv["DefaultValue"] : drv["DefaultValue"];
                            condition = drv["DefaultCondition"];
                        }

                        // A missing SourceFilter column counts as a source filter; the flag also
                        // fills the last column with Origem or Destino.
                        bool sourceFilter = drv.Row.Table.Columns.Contains("SourceFilter") ? Convert.ToBoolean(drv["SourceFilter"]) : true;

                        if (_paramsExt != null)
                        {

                            try
                            {
                                // The target list is used when sourceFilter is false, or when it
                                // is true but the source list is null.
                                if (sourceFilter && _paramsExt.DatabaseFiltersSource != null)
                                {

                                    int indFonte = Convert.ToInt32(drv["tabelaFiltragemIdFK"]);

                                    System.Collections.Generic.List<ParameterInfo> filtersList = _paramsExt.DatabaseFiltersSource[indFonte];

                                    int i2 = 0;
                                    foreach (ParameterInfo info in filtersList)
                                    {
                                        // A parameter matches only if its name equals
                                        // "TabelaEntrada.CampoEntrada" and it sits at position j
                                        // in the group's list, so a group's third filter row can
                                        // only take the list's third entry.
                                        if (string.Format("{0}.{1}", drv["TabelaEntrada"], drv["CampoEntrada"]) == info.Name && j == i2)
                                        {
                                            mappedValue = info.Value;
                                            // The matched value is written back into the Filtragem
                                            // row, so later reads of the dataset see the
                                            // substituted value.
                                            drv["DefaultValue"] = mappedValue;
                                            break;
                                        }
                                        i2++;
                                    }
                                }
                                else if (_paramsExt.DatabaseFiltersTarget != null)
                                {
                                    int indDest = Convert.ToInt32(drv["tabelaFiltragemIdFK"]);

                                    System.Collections.Generic.List<ParameterInfo> filtersList = _paramsExt.DatabaseFiltersTarget[indDest];
                                    int i2 = 0;
                                    foreach (ParameterInfo info in filtersList)
                                    {
                                        if (string.Format("{0}.{1}", drv["TabelaEntrada"], drv["CampoEntrada"]) == info.Name && j == i2)
                                        {
                                            mappedValue = info.Value;
                                            drv["DefaultValue"] = mappedValue;
                                            break;
                                        }
                                        i2++;
                                    }
                                }
                            }
                            catch (Exception)
                            {
                                // problema de tradução de valor. O valor será colocado como está na base
                            }

                        }

                        // For groups after the first, IndexControl holds the grid index where the
                        // second group began, so index - IndexControl points at the same-position
                        // row of the first group. For example, with three first-group rows, the
                        // second group's second row (index 4) is compared with grid row 1.
                        if (firstGroup != drv["tabelaFiltragemIdFK"].ToString())
                        {
                            if (IndexControl == 0)
                                IndexControl = index;

                            DataGridViewRow row = this.grdFiltros.Rows[index - IndexControl];
                            // Cells 1 to 5 are table, field, operator, value and condition,
                            // following the column order set in the designer.
                            string oldrow = string.Concat(row.Cells[1].Value, row.Cells[2].Value, row.Cells[3].Value, row.Cells[4].Value, row.Cells[5].Value);
                            string newrow = string.Concat(new object[] { drv["TabelaEntrada"], drv["CampoEntrada"], operador, mappedValue, condition });

                            if (oldrow.Equals(newrow) && !drv["tabelaFiltragemIdFK"].ToString().Equals(firstGroup))
                            {
                                // An identical row is still added, but hidden, so grid row numbers
                                // keep matching index.
                                this.grdFiltros.Rows.Add(new object[] { drv["tabelaFiltragemIdFK"], drv["TabelaEntrada"], drv["CampoEntrada"], operador, mappedValue, condition, sourceFilter ? "Origem" : "Destino" });
                                this.grdFiltros.Rows[index].Visible = false;
                            }
                            else
                                this.grdFiltros.Rows.Add(new object[] { drv["tabelaFiltragemIdFK"], drv["TabelaEntrada"], drv["CampoEntrada"], operador, mappedValue, condition, sourceFilter ? "Origem" : "Destino" });
                            
                        }
                        else
                            this.grdFiltros.Rows.Add(new object[] { drv["tabelaFiltragemIdFK"], drv["TabelaEntrada"], drv["CampoEntrada"], operador, mappedValue, condition, sourceFilter ? "Origem" : "Destino" });

                        // A value containing PARENTHESE, in any letter case, makes the row
                        // read-only.
                        if (Convert.ToString(mappedValue).ToUpper().Contains("PARENTHESE"))
                            this.grdFiltros.Rows[index].ReadOnly = true;

                        index++;
                    }

                    j++;
                }

                // Disabling sorting on every column keeps rows in load order, which the
                // index-based row access above relies on.
                foreach (DataGridViewColumn column in this.grdFiltros.Columns)
                    column.SortMode = DataGridViewColumnSortMode.NotSortable;


                grdFiltros.Update();
                grdFiltros.Refresh();

            }
        }
        #endregion
    }
}
