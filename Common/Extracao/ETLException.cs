/*
 * Exception for extraction errors, carrying either a message alone or a message with the
 * underlying cause.
 */
using System;

namespace Zallavel.Software.ETL.EXT.Common.Extracao
{
    public class ETLException : Exception
    {
        public ETLException(string message)
            : base(message)
        {
        }

        public ETLException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
