namespace Zallavel.Software.ETL.EXT.Windows.CadastroExtracao.Properties {
    using System;
    
    
    /// <summary>
    ///   Uma classe de recurso de tipo de alta segurança, para pesquisar cadeias de caracteres localizadas etc.
    /// </summary>
    // Essa classe foi gerada automaticamente pela classe StronglyTypedResourceBuilder
    // através de uma ferramenta como ResGen ou Visual Studio.
    // Para adicionar ou remover um associado, edite o arquivo .ResX e execute ResGen novamente
    // com a opção /str ou recrie o projeto do VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   Retorna a instância de ResourceManager armazenada em cache usada por essa classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Zallavel.Software.ETL.EXT.Windows.CadastroExtracao.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Substitui a propriedade CurrentUICulture do thread atual para todas as
        ///   pesquisas de recursos que usam essa classe de recurso de tipo de alta segurança.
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
        
        /// <summary>
        ///   Pesquisa um recurso de imagem localizado do tipo System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap _default {
            get {
                object obj = ResourceManager.GetObject("_default", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Incluir campo.
        /// </summary>
        internal static string AddField {
            get {
                return ResourceManager.GetString("AddField", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a PostExtraction.
        /// </summary>
        internal static string AfterExtraction {
            get {
                return ResourceManager.GetString("AfterExtraction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a PostExecution.
        /// </summary>
        internal static string AfterRecord {
            get {
                return ResourceManager.GetString("AfterRecord", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a PostStage.
        /// </summary>
        internal static string AfterStage {
            get {
                return ResourceManager.GetString("AfterStage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a AND.
        /// </summary>
        internal static string And {
            get {
                return ResourceManager.GetString("And", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Erro para a interpretação da fórmula [{0}.{1}.{2}. Erro: {3}.
        /// </summary>
        internal static string Asm_InvalidCreateFormula {
            get {
                return ResourceManager.GetString("Asm_InvalidCreateFormula", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Erro para interpretar a fórmula [{0}.{1}.{2}. Erro: {3}.
        /// </summary>
        internal static string Asm_InvalidFormula {
            get {
                return ResourceManager.GetString("Asm_InvalidFormula", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Não foi possível localizar o controle de validação na dll [{0}].
        /// </summary>
        internal static string Asm_NotFound {
            get {
                return ResourceManager.GetString("Asm_NotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Atenção: O caminho para a Dll não foi encontrado na leitura do xml. Caminho: {0}.
        /// </summary>
        internal static string Asm_PathNotFound {
            get {
                return ResourceManager.GetString("Asm_PathNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a PostExtraction.
        /// </summary>
        internal static string AsmEventExtraction {
            get {
                return ResourceManager.GetString("AsmEventExtraction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a PostExecution.
        /// </summary>
        internal static string AsmEventRecord {
            get {
                return ResourceManager.GetString("AsmEventRecord", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a PostStage.
        /// </summary>
        internal static string AsmEventStage {
            get {
                return ResourceManager.GetString("AsmEventStage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Lista sem etapa de Extração selecionada. Etapa não será carregada.
        /// </summary>
        internal static string AsmExtFail {
            get {
                return ResourceManager.GetString("AsmExtFail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Integração com o arquivo assembly da etapa de extração não foi realizada corretamente.
        /// </summary>
        internal static string AsmExtracationInvalid {
            get {
                return ResourceManager.GetString("AsmExtracationInvalid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Lista sem etapa de Carga selecionada. Etapa não será carregada.
        /// </summary>
        internal static string AsmRecFail {
            get {
                return ResourceManager.GetString("AsmRecFail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Integração com o arquivo assembly da etapa de carga não foi realizada corretamente.
        /// </summary>
        internal static string AsmRecordInvalid {
            get {
                return ResourceManager.GetString("AsmRecordInvalid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Integração com o arquivo assembly da etapa não foi realizada corretamente.
        /// </summary>
        internal static string AsmStageInvalid {
            get {
                return ResourceManager.GetString("AsmStageInvalid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Lista sem etapa de Transformação selecionada. Etapa não será carregada.
        /// </summary>
        internal static string AsmStgFail {
            get {
                return ResourceManager.GetString("AsmStgFail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Não foi possível identificar o evento no arquivo DLL da etapa. Etapa não será salva.
        ///
        ///Evento:{0}.
        /// </summary>
        internal static string AsmWithoutEvent {
            get {
                return ResourceManager.GetString("AsmWithoutEvent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a PreExtraction.
        /// </summary>
        internal static string BeforeExtraction {
            get {
                return ResourceManager.GetString("BeforeExtraction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a PreExecution.
        /// </summary>
        internal static string BeforeRecord {
            get {
                return ResourceManager.GetString("BeforeRecord", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a PreStage.
        /// </summary>
        internal static string BeforeStage {
            get {
                return ResourceManager.GetString("BeforeStage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Não existe a tabela [{0}] do tipo Business Object.
        /// </summary>
        internal static string BusinessObjectNotFound {
            get {
                return ResourceManager.GetString("BusinessObjectNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a CAMPO.
        /// </summary>
        internal static string Campo {
            get {
                return ResourceManager.GetString("Campo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Alteração da propriedade causará alteração no mapeamento criado. Você deseja continuar?.
        /// </summary>
        internal static string ChangeSourceWithMapp {
            get {
                return ResourceManager.GetString("ChangeSourceWithMapp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Alteração da propriedade causará alteração no mapeamento criado. Você deseja continuar?.
        /// </summary>
        internal static string ChangeTargetWithMapp {
            get {
                return ResourceManager.GetString("ChangeTargetWithMapp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Tipo de conexão.
        /// </summary>
        internal static string ConnectorType {
            get {
                return ResourceManager.GetString("ConnectorType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Após a exclusão do evento será executado o rollback de dados da Tabela Destino. Deseja continuar?.
        /// </summary>
        internal static string DeleteEvent {
            get {
                return ResourceManager.GetString("DeleteEvent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Evento(s) da etapa [{0}] excluídos. Ao salvar esta etapa, ela será atualizada no processo..
        /// </summary>
        internal static string DeleteStage {
            get {
                return ResourceManager.GetString("DeleteStage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Esta etapa será executada depois da etapa de Extração. A ordem em que as etapas for executada depende da ordem declarada de cada etapa.
        /// </summary>
        internal static string DescEventExtraction {
            get {
                return ResourceManager.GetString("DescEventExtraction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Esta etapa será executada depois da etapa de Carga. A ordem em que as etapas for executada depende da ordem declarada de cada etapa.
        /// </summary>
        internal static string DescEventRecord {
            get {
                return ResourceManager.GetString("DescEventRecord", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Esta etapa será executada depois da etapa. A ordem em que as etapas for executada depende da ordem declarada de cada etapa.
        /// </summary>
        internal static string DescEventStage {
            get {
                return ResourceManager.GetString("DescEventStage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a E.
        /// </summary>
        internal static string E {
            get {
                return ResourceManager.GetString("E", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a IGUAL.
        /// </summary>
        internal static string Equal {
            get {
                return ResourceManager.GetString("Equal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Pré-definido.
        /// </summary>
        internal static string EventDefault {
            get {
                return ResourceManager.GetString("EventDefault", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Não é possível carregar o código fonte de validação do evento selecionado..
        /// </summary>
        internal static string EventSourceCodeNotFound {
            get {
                return ResourceManager.GetString("EventSourceCodeNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Assembly de validação.
        /// </summary>
        internal static string EventValidationAssembly {
            get {
                return ResourceManager.GetString("EventValidationAssembly", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Código de validação.
        /// </summary>
        internal static string EventValidationCode {
            get {
                return ResourceManager.GetString("EventValidationCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Descrição da validação.
        /// </summary>
        internal static string EventValidationDescription {
            get {
                return ResourceManager.GetString("EventValidationDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Tipo de Validação.
        /// </summary>
        internal static string EventValidationType {
            get {
                return ResourceManager.GetString("EventValidationType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Execução do processo.
        /// </summary>
        internal static string ExecuteOffline {
            get {
                return ResourceManager.GetString("ExecuteOffline", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Tabela de Extração [SETLTableExtracao].
        /// </summary>
        internal static string ExtracaoServer {
            get {
                return ResourceManager.GetString("ExtracaoServer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Obrigatório: Campo não habilitado para mapeamento..
        /// </summary>
        internal static string FieldOptionalStep {
            get {
                return ResourceManager.GetString("FieldOptionalStep", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Erro: O formato de entrada esta inválido ou vazio na etapa [{0}]. Formato [{1}]. Deseja continuar?.
        /// </summary>
        internal static string Filter_Format {
            get {
                return ResourceManager.GetString("Filter_Format", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Erro: A Formula {0}, que esta mapeada no filtro da relação {1}, não foi mapeada na etapa {2}. Não será possível aplicar o filtro..
        /// </summary>
        internal static string Filter_MappFormula {
            get {
                return ResourceManager.GetString("Filter_MappFormula", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Sem Filtro.
        /// </summary>
        internal static string Filter_None {
            get {
                return ResourceManager.GetString("Filter_None", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Erro: Filtro na etapa [{0}] possui cláusulas não suportadas [{1}]. Deseja continuar?.
        /// </summary>
        internal static string Filter_NotSupported {
            get {
                return ResourceManager.GetString("Filter_NotSupported", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Fonte.
        /// </summary>
        internal static string Font {
            get {
                return ResourceManager.GetString("Font", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Geração Única.
        /// </summary>
        internal static string Formula_Gen {
            get {
                return ResourceManager.GetString("Formula_Gen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Gratis.
        /// </summary>
        internal static string Formula_Sta {
            get {
                return ResourceManager.GetString("Formula_Sta", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Padrão.
        /// </summary>
        internal static string FormulaDefault {
            get {
                return ResourceManager.GetString("FormulaDefault", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a FROM.
        /// </summary>
        internal static string FROM {
            get {
                return ResourceManager.GetString("FROM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Filtro de informação.
        /// </summary>
        internal static string InfFilter {
            get {
                return ResourceManager.GetString("InfFilter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Etapa de processo inválida.
        /// </summary>
        internal static string InvalidStage {
            get {
                return ResourceManager.GetString("InvalidStage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a IS NULL OR IS EMPTY.
        /// </summary>
        internal static string IsBlank {
            get {
                return ResourceManager.GetString("IsBlank", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a IS NOT NULL OR IS NOT EMPTY.
        /// </summary>
        internal static string IsNotBlank {
            get {
                return ResourceManager.GetString("IsNotBlank", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a JOIN.
        /// </summary>
        internal static string JOIN {
            get {
                return ResourceManager.GetString("JOIN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Carregando evento já cadastrado - [{0}]. Caso este evento seja selecionado, ele será salvo.
        /// </summary>
        internal static string LoadExistingEvent {
            get {
                return ResourceManager.GetString("LoadExistingEvent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Cancelando alterção. A fórmula será carregada com os valores iniciais da edição..
        /// </summary>
        internal static string Mapp_CancelFormula {
            get {
                return ResourceManager.GetString("Mapp_CancelFormula", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a todos os dados?.
        /// </summary>
        internal static string Mapp_Clear {
            get {
                return ResourceManager.GetString("Mapp_Clear", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Atenção. A fórmula será removida, mas a fórmula principal que contém seu SourceCode, se existente, não será removida..
        /// </summary>
        internal static string Mapp_DeleteFormula {
            get {
                return ResourceManager.GetString("Mapp_DeleteFormula", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a os registros selecionados?.
        /// </summary>
        internal static string Mapp_DeleteSelected {
            get {
                return ResourceManager.GetString("Mapp_DeleteSelected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Já existe uma fórmula na etapa [{0}] com o nome informado [{1}]..
        /// </summary>
        internal static string Mapp_DuplicatedFormulaName {
            get {
                return ResourceManager.GetString("Mapp_DuplicatedFormulaName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a FÒRMULAS.
        /// </summary>
        internal static string Mapp_Formula {
            get {
                return ResourceManager.GetString("Mapp_Formula", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Existe fórmula(s) vinculada(s) a esta fórmula. Para continuar, uma fórmula de substituição deverá ser indicada..
        /// </summary>
        internal static string Mapp_FormulaMapped {
            get {
                return ResourceManager.GetString("Mapp_FormulaMapped", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Fórmula.
        /// </summary>
        internal static string Mapp_FormulaName {
            get {
                return ResourceManager.GetString("Mapp_FormulaName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Fórmula do processo.
        /// </summary>
        internal static string Mapp_FormulaTitle {
            get {
                return ResourceManager.GetString("Mapp_FormulaTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Existe valor(es) na lista de fonte de dados que não estão declarado(s) na tebela [{0}]. Será necessário corrigir o erro para poder gerar o arquivo..
        /// </summary>
        internal static string Mapp_Invalid {
            get {
                return ResourceManager.GetString("Mapp_Invalid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Nome de fórmula inválido..
        /// </summary>
        internal static string Mapp_InvalidFormulaName {
            get {
                return ResourceManager.GetString("Mapp_InvalidFormulaName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Mapeamento não localizado para a etapa e campo [{0}.{1}].
        /// </summary>
        internal static string Mapp_NotFound {
            get {
                return ResourceManager.GetString("Mapp_NotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Substituir as fórmulas do campo pela fórmula em criação (botão OK)? As fórmulas anteriores não mapeadas serão excluídas..
        /// </summary>
        internal static string Mapp_ReplaceMapps {
            get {
                return ResourceManager.GetString("Mapp_ReplaceMapps", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Não há fonte de dados selecionada..
        /// </summary>
        internal static string Mapp_SelectSource {
            get {
                return ResourceManager.GetString("Mapp_SelectSource", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Não é possível carregar o código fonte de validação do campo selecionado..
        /// </summary>
        internal static string Mapp_SourceCodeNotFound {
            get {
                return ResourceManager.GetString("Mapp_SourceCodeNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Não foi possível carregar a fórmula do mapeamento (campo não encontrado na etapa anterior(es)) [{0}].
        /// </summary>
        internal static string Mapp_SourceNotFound {
            get {
                return ResourceManager.GetString("Mapp_SourceNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Atenção: Existe mais de uma fonte de dados da mesma tabela.Será necessário configurar corretamente cada fonte.
        ///Table Name: &apos;{0}&apos;.
        /// </summary>
        internal static string MoreThanOneSource {
            get {
                return ResourceManager.GetString("MoreThanOneSource", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Atenção: Existe mais de uma etapa de alimentação para a mesma tabela.Será necessário configurar corretamente cada etapa de alimentação.
        ///Table Name: &apos;{0}&apos;.
        /// </summary>
        internal static string MoreThanOneTarget {
            get {
                return ResourceManager.GetString("MoreThanOneTarget", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Nome.
        /// </summary>
        internal static string Name {
            get {
                return ResourceManager.GetString("Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a NewDataSet.
        /// </summary>
        internal static string NewDataSet {
            get {
                return ResourceManager.GetString("NewDataSet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa um recurso de imagem localizado do tipo System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap no_16 {
            get {
                object obj = ResourceManager.GetObject("no_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Pesquisa um recurso de imagem localizado do tipo System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap no_image_32 {
            get {
                object obj = ResourceManager.GetObject("no_image_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Problemas de integração com a dll SqlCodeEditor.Dll. Entre em contato com o suporte técnico..
        /// </summary>
        internal static string OpenCodeEditorError {
            get {
                return ResourceManager.GetString("OpenCodeEditorError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a OR.
        /// </summary>
        internal static string Or {
            get {
                return ResourceManager.GetString("Or", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a OR.
        /// </summary>
        internal static string OU {
            get {
                return ResourceManager.GetString("OU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a todos os PARÂMETROS?.
        /// </summary>
        internal static string Param_Clear {
            get {
                return ResourceManager.GetString("Param_Clear", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a A nomenclatura do parâmetro será copiada para utilização na etapa. Deseja continuar?.
        /// </summary>
        internal static string Param_CopyParamName {
            get {
                return ResourceManager.GetString("Param_CopyParamName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Default Value.
        /// </summary>
        internal static string PARAM_DEFAULTVALUE {
            get {
                return ResourceManager.GetString("PARAM_DEFAULTVALUE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a os PARÂMetros selecionados?.
        /// </summary>
        internal static string Param_DeleteSelected {
            get {
                return ResourceManager.GetString("Param_DeleteSelected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Não é possível criar um parâmetro com o nome em branco.
        /// </summary>
        internal static string Param_Empty {
            get {
                return ResourceManager.GetString("Param_Empty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Atenção. O parâmetro não pode ser atribuido pois os campos não foram localizado na Etapa .
        /// </summary>
        internal static string Param_FieldsNull {
            get {
                return ResourceManager.GetString("Param_FieldsNull", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Ok. Campo encontrado na etapa..
        /// </summary>
        internal static string Param_Found {
            get {
                return ResourceManager.GetString("Param_Found", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Nenhum parâmetro selecionado. Execução cancelada.
        /// </summary>
        internal static string Param_NotSelected {
            get {
                return ResourceManager.GetString("Param_NotSelected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Para Int: 0, Double: 0.0, Date: Now, String: Espaço Em Branco.
        /// </summary>
        internal static string Param_ValueByType {
            get {
                return ResourceManager.GetString("Param_ValueByType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Parameter.
        /// </summary>
        internal static string ParameterCol {
            get {
                return ResourceManager.GetString("ParameterCol", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a .pdb.
        /// </summary>
        internal static string PDBExtension {
            get {
                return ResourceManager.GetString("PDBExtension", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Chaves da tabela fonte de relacionamento não encontrada.
        /// </summary>
        internal static string PK_NotFound {
            get {
                return ResourceManager.GetString("PK_NotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Somente Leitura.
        /// </summary>
        internal static string ReadOnly {
            get {
                return ResourceManager.GetString("ReadOnly", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a O campo {0} é obrigatório na etapa de relacionamento, e não foi mapeado.
        /// </summary>
        internal static string Rel_InvalidField {
            get {
                return ResourceManager.GetString("Rel_InvalidField", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Não foi possível criar uma etapa de relacionamento, pois não foi encontrado o relacionamento na sessão. Entre em contato com o suporte técnico para maiores informações.
        /// </summary>
        internal static string Rel_NotFound {
            get {
                return ResourceManager.GetString("Rel_NotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Para relacionar o processo, deverá ser selecionado um campo do tipo DataSet.
        /// </summary>
        internal static string Rel_NotSupported_DataSet {
            get {
                return ResourceManager.GetString("Rel_NotSupported_DataSet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a O filtro possui um formato não suportado para a execução do filtro. Dica: essa limitação pode ser causada por utilizar o / (barra de divisão). 
        ///Informe uma mensagem de erro direcionada ao usuário.
        /// </summary>
        internal static string Rel_NotSupported_Filter {
            get {
                return ResourceManager.GetString("Rel_NotSupported_Filter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Não foi possível definir a conexão de origem para o relacionamento. Entre em contato com o suporte técnico para maiores informações.
        /// </summary>
        internal static string Rel_SourceConn {
            get {
                return ResourceManager.GetString("Rel_SourceConn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a É obrigatório informar uma etapa para relacionar.
        /// </summary>
        internal static string Rel_StageSelect {
            get {
                return ResourceManager.GetString("Rel_StageSelect", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Salvar XML.
        /// </summary>
        internal static string Salvar_XML {
            get {
                return ResourceManager.GetString("Salvar_XML", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Integração/Configuração de etapa: [{0}].
        /// </summary>
        internal static string SCaptionEtapa {
            get {
                return ResourceManager.GetString("SCaptionEtapa", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Propriedade FrameworkServer nulo na classe CadastroExtracaoForm.
        /// </summary>
        internal static string SETLValidFrameworkServerNull {
            get {
                return ResourceManager.GetString("SETLValidFrameworkServerNull", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Propriedade ServerDataAccess nulo na classe CadastroExtracaoForm.
        /// </summary>
        internal static string SETLValidServerDataAccessNull {
            get {
                return ResourceManager.GetString("SETLValidServerDataAccessNull", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Fonte de dados não localizada em nenhuma outra etapa.
        /// </summary>
        internal static string SourceDataNotFound {
            get {
                return ResourceManager.GetString("SourceDataNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Fonte x Destino.
        /// </summary>
        internal static string SourceTarget {
            get {
                return ResourceManager.GetString("SourceTarget", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a SPACE.
        /// </summary>
        internal static string Space {
            get {
                return ResourceManager.GetString("Space", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a As etapas antes da etapa de integração selecionada são obrigatórias para a execução deste processo. Para continuar, salve esta etapa..
        /// </summary>
        internal static string SSalvaEtapaPendente {
            get {
                return ResourceManager.GetString("SSalvaEtapaPendente", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Normal.
        /// </summary>
        internal static string StandardStage {
            get {
                return ResourceManager.GetString("StandardStage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa um recurso de imagem localizado do tipo System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap sucesso_16x16 {
            get {
                object obj = ResourceManager.GetObject("sucesso_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a A edição atual esta incompleta. Para continuar, é necessário salvar a tela ou desfazer a mudança. Deseja desfazer?.
        /// </summary>
        internal static string SValidateCancelWizard {
            get {
                return ResourceManager.GetString("SValidateCancelWizard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a As etapas antes da etapa selecionada são obrigatórias para a execução deste processo. Para continuar, salve a etapa..
        /// </summary>
        internal static string SValidateEtapaPendente {
            get {
                return ResourceManager.GetString("SValidateEtapaPendente", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a TABELA.
        /// </summary>
        internal static string Tabela {
            get {
                return ResourceManager.GetString("Tabela", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a TABELA DE EVENTOS.
        /// </summary>
        internal static string Tabela_Event {
            get {
                return ResourceManager.GetString("Tabela_Event", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a TABELA DE RELACIONAMENTO.
        /// </summary>
        internal static string Tabela_Relation {
            get {
                return ResourceManager.GetString("Tabela_Relation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a FONTE DE DADOS.
        /// </summary>
        internal static string TabelaFonteDeDados {
            get {
                return ResourceManager.GetString("TabelaFonteDeDados", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a MAPEAMENTO.
        /// </summary>
        internal static string TabelaMapeamento {
            get {
                return ResourceManager.GetString("TabelaMapeamento", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a PARÂMETRO.
        /// </summary>
        internal static string TabelaParameter {
            get {
                return ResourceManager.GetString("TabelaParameter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Guid.
        /// </summary>
        internal static string TableExtracaoGUID {
            get {
                return ResourceManager.GetString("TableExtracaoGUID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Etapa de alimentação não localizada.
        /// </summary>
        internal static string TargetNotFound {
            get {
                return ResourceManager.GetString("TargetNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Tipo.
        /// </summary>
        internal static string Tipo {
            get {
                return ResourceManager.GetString("Tipo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Edição dos dados de extração.
        /// </summary>
        internal static string TitleNode {
            get {
                return ResourceManager.GetString("TitleNode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a CURRENCY.
        /// </summary>
        internal static string Type_CURRENCY {
            get {
                return ResourceManager.GetString("Type_CURRENCY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a DATE.
        /// </summary>
        internal static string Type_DATE {
            get {
                return ResourceManager.GetString("Type_DATE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a DATE TIME.
        /// </summary>
        internal static string Type_DATE_TIME {
            get {
                return ResourceManager.GetString("Type_DATE_TIME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a DATETIME.
        /// </summary>
        internal static string Type_DATETIME {
            get {
                return ResourceManager.GetString("Type_DATETIME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a DECIMAL.
        /// </summary>
        internal static string Type_DECIMAL {
            get {
                return ResourceManager.GetString("Type_DECIMAL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a DOUBLE.
        /// </summary>
        internal static string Type_DOUBLE {
            get {
                return ResourceManager.GetString("Type_DOUBLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a FLOAT.
        /// </summary>
        internal static string Type_FLOAT {
            get {
                return ResourceManager.GetString("Type_FLOAT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a INT.
        /// </summary>
        internal static string Type_INT {
            get {
                return ResourceManager.GetString("Type_INT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a INT32.
        /// </summary>
        internal static string Type_INT32 {
            get {
                return ResourceManager.GetString("Type_INT32", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a INT64.
        /// </summary>
        internal static string Type_INT64 {
            get {
                return ResourceManager.GetString("Type_INT64", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a INTEGER.
        /// </summary>
        internal static string Type_INTEGER {
            get {
                return ResourceManager.GetString("Type_INTEGER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a NUMBER.
        /// </summary>
        internal static string Type_NUMBER {
            get {
                return ResourceManager.GetString("Type_NUMBER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a NUMERIC.
        /// </summary>
        internal static string Type_NUMERIC {
            get {
                return ResourceManager.GetString("Type_NUMERIC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a OBJECT.
        /// </summary>
        internal static string Type_OBJECT {
            get {
                return ResourceManager.GetString("Type_OBJECT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Valor.
        /// </summary>
        internal static string Value {
            get {
                return ResourceManager.GetString("Value", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Arquivo XML.
        /// </summary>
        internal static string XML_Filename {
            get {
                return ResourceManager.GetString("XML_Filename", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Está versão de XML não é mais suportado pelo módulo de integração. É necessário atualizar o conteúdo XML para a versão {0}.
        /// </summary>
        internal static string XML_IncorrectVersion {
            get {
                return ResourceManager.GetString("XML_IncorrectVersion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Arquivo XML inválido.
        /// </summary>
        internal static string XML_Invalid {
            get {
                return ResourceManager.GetString("XML_Invalid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a O arquivo selecionado não possui extensão .xml. Deseja continuar?.
        /// </summary>
        internal static string XML_InvalidExt {
            get {
                return ResourceManager.GetString("XML_InvalidExt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Versão do xml: {0}.
        /// </summary>
        internal static string XML_Version {
            get {
                return ResourceManager.GetString("XML_Version", resourceCulture);
            }
        }
    }
}
