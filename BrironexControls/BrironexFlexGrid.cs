using System.Data;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;

namespace BrironexControls
{
    public class BrironexFlexGrid : C1FlexGrid
    {
        /// <summary>
        /// Shows a table of the data set, its columns sized to their contents.
        /// </summary>
        public void BindData(DataSet ds, string tableName)
        {
            DataSource = ds.Tables[tableName];
            AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);
        }
    }
}
