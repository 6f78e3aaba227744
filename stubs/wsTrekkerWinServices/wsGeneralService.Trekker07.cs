// Stand-in for the ERP's application server: the database-password check and the information-schema lists
// behind the Query Designer's help combos (Trekker07).
using System.Configuration;
using System.Data;
using MySqlConnector;

namespace wsTrekkerWinServices
{
    public partial class wsGeneralService
    {
        // True when the password opens a connection to the server as the system user (setting "DBSysUser").
        public bool wsCheckDBSysPassword(string password)
        {
            string user = ConfigurationManager.AppSettings["DBSysUser"];
            if (string.IsNullOrEmpty(user) || string.IsNullOrEmpty(password))
            {
                return false;
            }
            MySqlConnectionStringBuilder builder = new MySqlConnectionStringBuilder(Database.ConnectionString);
            builder.UserID = user;
            builder.Password = password;
            builder.Pooling = false;
            try
            {
                using (MySqlConnection con = new MySqlConnection(builder.ConnectionString))
                {
                    con.Open();
                }
                return true;
            }
            catch (MySqlException)
            {
                return false;
            }
        }

        public DataTable wsGetTables()
        {
            return Database.GetTable("SELECT TABLE_NAME AS TableName FROM information_schema.TABLES"
                + " WHERE TABLE_SCHEMA = DATABASE() ORDER BY TABLE_NAME");
        }

        public DataTable wsGetTableColumns(string tableName)
        {
            return Database.GetTable("SELECT COLUMN_NAME AS ColumnsName, COLUMN_TYPE AS ColumnType FROM information_schema.COLUMNS"
                + " WHERE TABLE_SCHEMA = DATABASE() AND TABLE_NAME = @Table ORDER BY ORDINAL_POSITION", "@Table", tableName);
        }

        public DataTable wsGetStoredProcedures()
        {
            return Database.GetTable("SELECT ROUTINE_NAME AS ProcedureName FROM information_schema.ROUTINES"
                + " WHERE ROUTINE_SCHEMA = DATABASE() AND ROUTINE_TYPE = 'PROCEDURE' ORDER BY ROUTINE_NAME");
        }

        public DataTable wsGetProcedureParameters(string spName)
        {
            return Database.GetTable("SELECT PARAMETER_NAME, DATA_TYPE FROM information_schema.PARAMETERS"
                + " WHERE SPECIFIC_SCHEMA = DATABASE() AND SPECIFIC_NAME = @Name AND ROUTINE_TYPE = 'PROCEDURE'"
                + " ORDER BY ORDINAL_POSITION", "@Name", spName);
        }
    }
}
