namespace Trekker07.Custom_Controls
{
    /// <summary>The columns of the table named by TableName, as a DataTable with ColumnsName and ColumnType.</summary>
    public class cboColumns : BrironexControls.BrironexComboBox
    {
        private string varTableName;

        public cboColumns()
        {
            TableName = "";
        }

        public string TableName
        {
            get { return varTableName; }
            set
            {
                varTableName = value;
                DataSource = new wsTrekkerWinServices.wsGeneralService().wsGetTableColumns(value);
            }
        }
    }
}
