// Stands in for DevExpress (DevExpress.XtraEditors.Filtering filter columns): the project's own small replacement,
// not the vendor's code.
using System;
using System.Collections.ObjectModel;
using DevExpress.Data.Filtering.Helpers;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors.Filtering
{
    public abstract class FilterColumn
    {
        public abstract string ColumnCaption { get; }

        public abstract string FieldName { get; }

        public abstract Type ColumnType { get; }

        public abstract RepositoryItem ColumnEditor { get; }

        public abstract FilterColumnClauseClass ClauseClass { get; }
    }

    public class UnboundFilterColumn : FilterColumn
    {
        private readonly string _caption;
        private readonly string _fieldName;
        private readonly Type _columnType;
        private readonly RepositoryItem _columnEditor;
        private readonly FilterColumnClauseClass _clauseClass;

        public UnboundFilterColumn(string caption, string fieldName, Type columnType, RepositoryItem columnEditor, FilterColumnClauseClass clauseClass)
        {
            _caption = caption;
            _fieldName = fieldName;
            _columnType = columnType;
            _columnEditor = columnEditor;
            _clauseClass = clauseClass;
        }

        public override string ColumnCaption
        {
            get { return _caption; }
        }

        public override string FieldName
        {
            get { return _fieldName; }
        }

        public override Type ColumnType
        {
            get { return _columnType; }
        }

        public override RepositoryItem ColumnEditor
        {
            get { return _columnEditor; }
        }

        public override FilterColumnClauseClass ClauseClass
        {
            get { return _clauseClass; }
        }
    }

    public class FilterColumnCollection : Collection<FilterColumn>
    {
    }
}
