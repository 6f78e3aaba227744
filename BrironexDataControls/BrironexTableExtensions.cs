using System;
using System.Data;

namespace BrironexDataControls
{
    /// <summary>
    /// Row copies by position (ItemArray) between tables of the same layout. Values past the end of the
    /// shorter row are left out, so a table that gained a column (e.g. Remarks) still takes the copy.
    /// </summary>
    public static class BrironexTableExtensions
    {
        public static void AddNewRowByItemArray(this DataTable table, DataRow source)
        {
            table.Rows.Add(Fit(source.ItemArray, table.Columns.Count));
        }

        public static void UpdateRowByItemArray(this DataTable table, DataRow source, DataRow target)
        {
            object[] values = target.ItemArray;
            Array.Copy(source.ItemArray, values, Math.Min(source.ItemArray.Length, values.Length));
            target.ItemArray = values;
        }

        private static object[] Fit(object[] values, int count)
        {
            Array.Resize(ref values, Math.Min(values.Length, count));
            return values;
        }
    }
}
