// SCAFFOLD: declarations only, to be replaced by the real classes.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace BrironexDataControls
{
    // Namespace of BrironexDataSet is not fixed by the sources (unqualified in frmBseMaster.cs).
    public class BrironexDataSet : DataSet { }
    // AddNewRowByItemArray / UpdateRowByItemArray are called on a DataTable (dsX.Tables[i]) -> extension methods
    // (class name and namespace are free: any namespace imported by frmBseMaster.cs).
    public static class BrironexTableExtensions
    {
        public static void AddNewRowByItemArray(this DataTable table, DataRow source) { } /*M*/
        public static void UpdateRowByItemArray(this DataTable table, DataRow source, DataRow target) { } /*M*/
    }
}

namespace BrironexDataControls.DataSets
{
    public class dsMessage : DataSet
    {
        public MessagesDataTable Messages { get { throw null; } } /*M*/
        public WarningsDataTable Warnings { get { throw null; } } /*M*/
        public class MessagesDataTable : DataTable
        {
            public int Count { get { throw null; } } /*M*/
        }
        public class WarningsDataTable : DataTable
        {
            public int Count { get { throw null; } } /*M*/
        }
    }
    public class dsQueryStepMas : BrironexDataControls.BrironexDataSet
    {
        public QueryStep_MasDataTable QueryStep_Mas { get { throw null; } } /*M*/
        public class QueryStep_MasDataTable : DataTable
        {
            public QueryStep_MasRow this[int index] { get { throw null; } } /*M*/
        }
        public class QueryStep_MasRow
        {
            public string UserName { get { throw null; } } /*M*/
            public DateTime DATE_MODIFIED { get { throw null; } } /*M*/
        }
    }
}
