namespace Trekker07.Custom_Controls
{
    /// <summary>The tables of the current database (column TableName).</summary>
    public class cboTable : BrironexControls.BrironexComboBox
    {
        public cboTable()
        {
            DataSource = new wsTrekkerWinServices.wsGeneralService().wsGetTables();
        }
    }
}
