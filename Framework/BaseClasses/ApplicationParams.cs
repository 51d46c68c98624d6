/*
 * Holds application context as a serializable Hashtable and turns it into a Base64 string with
 * BinaryFormatter so it can travel as text. The file also defines a static holder for the session
 * principal and plain data classes for filter items and table column dictionaries.
 */
using System;
using System.Collections;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Security.Principal;

namespace Zallavel.Software.Framework.BaseClasses
{
    /// <summary>
    /// Contexto da aplicação (chave → valor) levado às tarefas executadas no servidor.
    /// </summary>
    [Serializable]
    public class ApplicationParams : Hashtable
    {
        public ApplicationParams()
        {
        }

        /// <summary>
        /// Hashtable restores its contents through this constructor, so a subclass needs it for
        /// deserialization to work.
        /// </summary>
        protected ApplicationParams(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }

        public string GetSerializedParams()
        {
            using (MemoryStream stream = new MemoryStream())
            {
                // Copying into a plain Hashtable makes the payload record the Hashtable type
                // rather than ApplicationParams; the stream is disposed once its bytes are read.
                new BinaryFormatter().Serialize(stream, new Hashtable(this));
                return Convert.ToBase64String(stream.ToArray());
            }
        }
    }

    /// <summary>
    /// Usuário autenticado na sessão e seus papéis.
    /// </summary>
    public static class ContextManager
    {
        /// <summary>
        /// Static, so one principal is shared by the whole application domain; it is null until
        /// assigned.
        /// </summary>
        public static IPrincipal Principal { get; set; }
    }

    public class BusinessActionParamsItem
    {
        public string FilterKey { get; set; }

        public object Value { get; set; }
    }

    /// <summary>
    /// Dicionário de dados de uma tabela, usado no editor de filtros.
    /// </summary>
    public class PWDictionaryTableInfo : System.Collections.Generic.List<PWDictionaryColumnInfo>
    {
        public PWDictionaryTableInfo(string tableName)
        {
            TableName = tableName;
        }

        public string TableName { get; set; }
    }

    public class PWDictionaryColumnInfo
    {
        public PWDictionaryColumnInfo(string tableName, string columnName)
        {
            TableName = tableName;
            ColumnName = columnName;
        }

        public string TableName { get; private set; }
        public string ColumnName { get; private set; }
        public string SystemType { get; set; }
        public string DisplayLabel { get; set; }
        public bool Required { get; set; }
    }
}
