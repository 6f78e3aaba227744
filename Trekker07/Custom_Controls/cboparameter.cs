namespace Trekker07.Custom_Controls
{
    /// <summary>The parameters of the stored procedure named by SpName, with PARAMETER_NAME and DATA_TYPE.</summary>
    public class cboparameter : BrironexControls.BrironexComboBox
    {
        private string varSpName;

        public cboparameter()
        {
            SpName = "";
        }

        public string SpName
        {
            get { return varSpName; }
            set
            {
                varSpName = value;
                DataSource = new wsTrekkerWinServices.wsGeneralService().wsGetProcedureParameters(value);
            }
        }
    }
}
