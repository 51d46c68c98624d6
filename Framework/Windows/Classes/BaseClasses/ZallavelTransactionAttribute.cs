/*
 * Attaches a transaction GUID string to a class; the value is set only through the constructor and
 * cannot change afterwards.
 */
using System;

namespace Zallavel.Software.Framework.Windows.Classes.BaseClasses
{
    /// <summary>
    /// Registra a transação pelo seu GUID (WindowsProcTools.CreateTransactionByGuid).
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class ZallavelTransactionAttribute : Attribute
    {
        public ZallavelTransactionAttribute(string transactionGuid)
        {
            TransactionGuid = transactionGuid;
        }

        public string TransactionGuid { get; private set; }
    }
}
