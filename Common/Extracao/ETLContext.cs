using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace Zallavel.Software.ETL.EXT.Common.Extracao.Classes
{
    /// <summary>
    /// Identificador de lote de cada thread de extração (gravado no campo GUID da origem no controle de lote).
    /// </summary>
    public static class ETLContext
    {
        static readonly ConcurrentDictionary<Thread, string> _threadIds = new ConcurrentDictionary<Thread, string>();

        public static string GetThreadID()
        {
            return _threadIds.GetOrAdd(Thread.CurrentThread, t => Guid.NewGuid().ToString().ToUpper());
        }

        /// <summary>
        /// Entrega ao callback os identificadores das threads de extração ainda em execução.
        /// </summary>
        public static void GetActiveThreadIDs(Action<List<string>> callback)
        {
            foreach (Thread thread in _threadIds.Keys.Where(t => !t.IsAlive).ToList())
            {
                string id;
                _threadIds.TryRemove(thread, out id);
            }
            callback(_threadIds.Values.ToList());
        }
    }
}
