namespace Trekker07.Custom_Controls
{
    /// <summary>The stored procedures of the current database (column ProcedureName).</summary>
    public class cboStoreProcedure : BrironexControls.BrironexComboBox
    {
        public cboStoreProcedure()
        {
            DataSource = new wsTrekkerWinServices.wsGeneralService().wsGetStoredProcedures();
        }
    }
}
