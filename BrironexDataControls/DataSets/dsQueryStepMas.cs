/*
 * Defines a typed DataSet with one table, QueryStep_Mas, whose eight columns are added by the
 * DataSet constructor. The table creates QueryStep_MasRow objects for its rows, so the indexer can
 * cast them and the row properties turn DBNull into "" or DateTime.MinValue.
 */
using System;
using System.Data;

namespace BrironexDataControls.DataSets
{
    /// <summary>
    /// Saved queries of the Query Designer (table QueryStep_Mas, with the name of the user who last
    /// changed each one).
    /// </summary>
    public class dsQueryStepMas : BrironexDataSet
    {
        public dsQueryStepMas()
        {
            DataSetName = "dsQueryStepMas";
            QueryStep_MasDataTable table = new QueryStep_MasDataTable();
            table.Columns.Add("PKID", typeof(long));
            table.Columns.Add("QueryStepName", typeof(string));
            table.Columns.Add("QueryString", typeof(string));
            table.Columns.Add("Connection", typeof(string));
            table.Columns.Add("NoOfRecord", typeof(int));
            table.Columns.Add("FKUserID", typeof(long));
            table.Columns.Add("UserName", typeof(string));
            table.Columns.Add("DATE_MODIFIED", typeof(DateTime));
            Tables.Add(table);
        }

        public QueryStep_MasDataTable QueryStep_Mas
        {
            get { return (QueryStep_MasDataTable)Tables["QueryStep_Mas"]; }
        }

        public class QueryStep_MasDataTable : DataTable
        {
            // The columns are added by dsQueryStepMas, so Clone() of this table does not add them twice.
            public QueryStep_MasDataTable()
            {
                TableName = "QueryStep_Mas";
            }

            public QueryStep_MasRow this[int index]
            {
                get { return (QueryStep_MasRow)Rows[index]; }
            }

            /// <summary>
            /// Every new row of this table, including rows made by NewRow or ImportRow, is built as
            /// a QueryStep_MasRow, which the indexer's cast needs.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new QueryStep_MasRow(builder);
            }

            /// <summary>
            /// Tells DataTable which row class to use when it builds typed row arrays.
            /// </summary>
            protected override Type GetRowType()
            {
                return typeof(QueryStep_MasRow);
            }
        }

        public class QueryStep_MasRow : DataRow
        {
            internal QueryStep_MasRow(DataRowBuilder builder) : base(builder)
            {
            }

            public string UserName
            {
                // DBNull reads as an empty string instead of failing the cast.
                get { return IsNull("UserName") ? "" : (string)this["UserName"]; }
            }

            public DateTime DATE_MODIFIED
            {
                // DBNull reads as DateTime.MinValue, the same fallback that
                // BrironexConvert.ToDateTime uses.
                get { return IsNull("DATE_MODIFIED") ? DateTime.MinValue : (DateTime)this["DATE_MODIFIED"]; }
            }
        }
    }
}
