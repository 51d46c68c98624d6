/*
 * Keeps named job parameters in a list, matching names without regard to case.
 */
using System;
using System.Collections.Generic;

namespace Zallavel.Software.Framework.BaseClasses
{
    [Serializable]
    public class JobParam
    {
        public string Name { get; set; }

        public string PromptText { get; set; }

        public object Value { get; set; }

        public int Index { get; set; }
    }

    /// <summary>
    /// Parâmetros de execução de uma tarefa (conexões, opções de carga...).
    /// </summary>
    [Serializable]
    public class JobParams : List<JobParam>
    {
        public JobParam FindParam(string name)
        {
            return Find(p => string.Equals(p.Name, name, StringComparison.OrdinalIgnoreCase));
        }

        public void AddJobParam(JobParam param)
        {
            // Replaces rather than duplicates: if "Conn" is present, adding "CONN" removes "Conn"
            // and appends the new item at the end, so later positions shift.
            JobParam existing = FindParam(param.Name);
            if (existing != null)
                Remove(existing);
            Add(param);
        }
    }
}
