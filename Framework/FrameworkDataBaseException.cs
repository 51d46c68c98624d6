using System;
using System.Collections.Generic;

namespace Zallavel.Software.Framework
{
    /// <summary>
    /// Erro de gravação em lote: traz a lista das linhas rejeitadas pelo banco de dados.
    /// </summary>
    public class FrameworkDataBaseException : Exception
    {
        public FrameworkDataBaseException(string message)
            : base(message)
        {
            ErrorData = new List<FrameworkData>();
        }

        public List<FrameworkData> ErrorData { get; set; }
    }

    public class FrameworkData
    {
        public string Message { get; set; }

        public int RowNumber { get; set; }
    }
}
