// Stand-in for the ERP's application server: the in-process services reach MariaDB through these helpers
// (MySqlConnector, connection string setting "MasterBase" of the running program's App.config).
using System.Configuration;
using System.Data;
using MySqlConnector;

namespace wsTrekkerWinServices
{
    internal static class Database
    {
        internal static string ConnectionString
        {
            get { return ConfigurationManager.ConnectionStrings["MasterBase"].ConnectionString; }
        }

        // Parameters are given as name/value pairs: Command("... @Name ...", "@Name", value).
        internal static MySqlCommand Command(MySqlConnection con, string sql, params object[] nameValues)
        {
            MySqlCommand cmd = new MySqlCommand(sql, con);
            for (int i = 0; i + 1 < nameValues.Length; i += 2)
            {
                cmd.Parameters.AddWithValue((string)nameValues[i], nameValues[i + 1] ?? System.DBNull.Value);
            }
            return cmd;
        }

        internal static DataTable GetTable(string sql, params object[] nameValues)
        {
            DataTable dt = new DataTable();
            using (MySqlConnection con = new MySqlConnection(ConnectionString))
            {
                con.Open();
                new MySqlDataAdapter(Command(con, sql, nameValues)).Fill(dt);
            }
            return dt;
        }

        // Fills an existing (e.g. typed) table; columns are matched by name.
        internal static void Fill(DataTable table, string sql, params object[] nameValues)
        {
            using (MySqlConnection con = new MySqlConnection(ConnectionString))
            {
                con.Open();
                new MySqlDataAdapter(Command(con, sql, nameValues)).Fill(table);
            }
        }

        internal static int Execute(string sql, params object[] nameValues)
        {
            using (MySqlConnection con = new MySqlConnection(ConnectionString))
            {
                con.Open();
                return Command(con, sql, nameValues).ExecuteNonQuery();
            }
        }

        internal static object Scalar(string sql, params object[] nameValues)
        {
            using (MySqlConnection con = new MySqlConnection(ConnectionString))
            {
                con.Open();
                return Command(con, sql, nameValues).ExecuteScalar();
            }
        }
    }
}
