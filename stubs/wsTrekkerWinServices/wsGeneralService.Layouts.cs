// Stand-in for the ERP's application server: the grid layouts and form positions kept per form (table
// Grid_Layout), and the ribbon layout setter, that the BaseForms base forms and UIGeneral use.
namespace wsTrekkerWinServices
{
    public partial class wsGeneralService
    {
        // Null when nothing is stored for that form and grid.
        public string wsGetGridLayout(string formName, string gridName)
        {
            return Database.Scalar("SELECT LayoutXml FROM Grid_Layout WHERE FormName = @Form AND GridName = @Grid",
                "@Form", formName, "@Grid", gridName) as string;
        }

        public void wsSetGridLayout(string formName, string gridName, string layout)
        {
            Database.Execute("INSERT INTO Grid_Layout (FormName, GridName, LayoutXml) VALUES (@Form, @Grid, @Layout)"
                + " ON DUPLICATE KEY UPDATE LayoutXml = @Layout", "@Form", formName, "@Grid", gridName, "@Layout", layout);
        }

        public void wsSetRibbonLayout(string formName, string key, string value)
        {
            Database.Execute("INSERT INTO Ribbon_Layout (FormName, LayoutKey, LayoutValue) VALUES (@Form, @Key, @Value)"
                + " ON DUPLICATE KEY UPDATE LayoutValue = @Value", "@Form", formName, "@Key", key, "@Value", value);
        }
    }
}
