namespace Zallavel.Software.ETL.EXT.Windows.CentralExtracao.Properties {
    /// <summary>
    ///   Uma classe de recurso de tipo de alta segurança, para pesquisar cadeias de caracteres localizadas etc.
    /// </summary>
    // Essa classe foi gerada automaticamente pela classe StronglyTypedResourceBuilder
    // através de uma ferramenta como ResGen ou Visual Studio.
    // Para adicionar ou remover um associado, edite o arquivo .ResX e execute novamente o ResGen
    // com a opção /str ou recrie o projeto do VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   Retorna a cache do gerenciador de recursos usada por essa classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Zallavel.Software.ETL.EXT.Windows.CentralExtracao.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Substitui a propriedade CurrentCulture do thread atual para todas as
        ///   pesquisas de recursos usando essa classe de recurso de tipo de alta segurança.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static System.Drawing.Bitmap _0_Percent {
            get {
                object obj = ResourceManager.GetObject("_0_Percent", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _10_Percent {
            get {
                object obj = ResourceManager.GetObject("_10_Percent", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _100_Percent {
            get {
                object obj = ResourceManager.GetObject("_100_Percent", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _15_Percent {
            get {
                object obj = ResourceManager.GetObject("_15_Percent", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _20_Percent {
            get {
                object obj = ResourceManager.GetObject("_20_Percent", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _25_Percent {
            get {
                object obj = ResourceManager.GetObject("_25_Percent", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _30_Percent {
            get {
                object obj = ResourceManager.GetObject("_30_Percent", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _35_Percent {
            get {
                object obj = ResourceManager.GetObject("_35_Percent", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _40_Percent {
            get {
                object obj = ResourceManager.GetObject("_40_Percent", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _45_Percent {
            get {
                object obj = ResourceManager.GetObject("_45_Percent", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _5_Percent {
            get {
                object obj = ResourceManager.GetObject("_5_Percent", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _50_Percent {
            get {
                object obj = ResourceManager.GetObject("_50_Percent", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _55_Percent {
            get {
                object obj = ResourceManager.GetObject("_55_Percent", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _60_Percent {
            get {
                object obj = ResourceManager.GetObject("_60_Percent", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _65_Percent {
            get {
                object obj = ResourceManager.GetObject("_65_Percent", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _70_Percent {
            get {
                object obj = ResourceManager.GetObject("_70_Percent", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _75_Percent {
            get {
                object obj = ResourceManager.GetObject("_75_Percent", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _80_Percent {
            get {
                object obj = ResourceManager.GetObject("_80_Percent", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _85_Percent {
            get {
                object obj = ResourceManager.GetObject("_85_Percent", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _90_Percent {
            get {
                object obj = ResourceManager.GetObject("_90_Percent", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _95_Percent {
            get {
                object obj = ResourceManager.GetObject("_95_Percent", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap AagruparGrid {
            get {
                object obj = ResourceManager.GetObject("AagruparGrid", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap amortizacao_e_depreciacao_de_bem_imobilizado_ {
            get {
                object obj = ResourceManager.GetObject("amortizacao_e_depreciacao_de_bem_imobilizado_", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap banco_de_dados {
            get {
                object obj = ResourceManager.GetObject("banco_de_dados", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap DeletarRegistro {
            get {
                object obj = ResourceManager.GetObject("DeletarRegistro", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap detalhes {
            get {
                object obj = ResourceManager.GetObject("detalhes", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap execError {
            get {
                object obj = ResourceManager.GetObject("execError", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap execSucess {
            get {
                object obj = ResourceManager.GetObject("execSucess", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ExpandirGrid {
            get {
                object obj = ResourceManager.GetObject("ExpandirGrid", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap FolderBack {
            get {
                object obj = ResourceManager.GetObject("FolderBack", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap FolderFront {
            get {
                object obj = ResourceManager.GetObject("FolderFront", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap lista_tecnica_2 {
            get {
                object obj = ResourceManager.GetObject("lista_tecnica_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap NI_Percent {
            get {
                object obj = ResourceManager.GetObject("NI_Percent", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap PrintDirectLarge {
            get {
                object obj = ResourceManager.GetObject("PrintDirectLarge", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap process_01_32x32 {
            get {
                object obj = ResourceManager.GetObject("process_01_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap process_02_32x32 {
            get {
                object obj = ResourceManager.GetObject("process_02_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap process_03_32x32 {
            get {
                object obj = ResourceManager.GetObject("process_03_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap process_04_32x32 {
            get {
                object obj = ResourceManager.GetObject("process_04_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Refresh {
            get {
                object obj = ResourceManager.GetObject("Refresh", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Refresh1 {
            get {
                object obj = ResourceManager.GetObject("Refresh1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap RefreshAut {
            get {
                object obj = ResourceManager.GetObject("RefreshAut", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap RefreshOff {
            get {
                object obj = ResourceManager.GetObject("RefreshOff", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap RefreshOffStop {
            get {
                object obj = ResourceManager.GetObject("RefreshOffStop", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap RefreshOn {
            get {
                object obj = ResourceManager.GetObject("RefreshOn", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap sap {
            get {
                object obj = ResourceManager.GetObject("sap", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Suspend {
            get {
                object obj = ResourceManager.GetObject("Suspend", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string Tipo {
            get {
                return ResourceManager.GetString("Tipo", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap transp_00_32x32 {
            get {
                object obj = ResourceManager.GetObject("transp_00_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap tsbCancel {
            get {
                object obj = ResourceManager.GetObject("tsbCancel", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap tsbRefresh {
            get {
                object obj = ResourceManager.GetObject("tsbRefresh", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap tsbSave {
            get {
                object obj = ResourceManager.GetObject("tsbSave", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap tsbSaveDownload {
            get {
                object obj = ResourceManager.GetObject("tsbSaveDownload", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap tsbSaveXls {
            get {
                object obj = ResourceManager.GetObject("tsbSaveXls", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap txt {
            get {
                object obj = ResourceManager.GetObject("txt", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string Type_DATE {
            get {
                return ResourceManager.GetString("Type_DATE", resourceCulture);
            }
        }
        
        internal static string Type_DATE_TIME {
            get {
                return ResourceManager.GetString("Type_DATE_TIME", resourceCulture);
            }
        }
        
        internal static string Type_DATETIME {
            get {
                return ResourceManager.GetString("Type_DATETIME", resourceCulture);
            }
        }
        
        internal static string Type_DECIMAL {
            get {
                return ResourceManager.GetString("Type_DECIMAL", resourceCulture);
            }
        }
        
        internal static string Type_DOUBLE {
            get {
                return ResourceManager.GetString("Type_DOUBLE", resourceCulture);
            }
        }
        
        internal static string Type_FLOAT {
            get {
                return ResourceManager.GetString("Type_FLOAT", resourceCulture);
            }
        }
        
        internal static string Type_INT {
            get {
                return ResourceManager.GetString("Type_INT", resourceCulture);
            }
        }
        
        internal static string Type_INT32 {
            get {
                return ResourceManager.GetString("Type_INT32", resourceCulture);
            }
        }
        
        internal static string Type_INT64 {
            get {
                return ResourceManager.GetString("Type_INT64", resourceCulture);
            }
        }
        
        internal static string Type_INTEGER {
            get {
                return ResourceManager.GetString("Type_INTEGER", resourceCulture);
            }
        }
        
        internal static string Type_NUMBER {
            get {
                return ResourceManager.GetString("Type_NUMBER", resourceCulture);
            }
        }
        
        internal static string Type_NUMERIC {
            get {
                return ResourceManager.GetString("Type_NUMERIC", resourceCulture);
            }
        }
        
        internal static string Type_OBJECT {
            get {
                return ResourceManager.GetString("Type_OBJECT", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap Untitled_4 {
            get {
                object obj = ResourceManager.GetObject("Untitled_4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap web_service {
            get {
                object obj = ResourceManager.GetObject("web_service", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap web_service_sap {
            get {
                object obj = ResourceManager.GetObject("web_service_sap", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
