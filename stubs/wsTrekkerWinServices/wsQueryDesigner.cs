// Stand-in for the ERP's application server (its web services), run in-process on MariaDB.
using System;
using System.Data;
using BrironexDataControls.DataSets;
using MySqlConnector;

namespace wsTrekkerWinServices
{
    /// <summary>
    /// The Query Designer's service: saved queries (QueryStep_Mas) and running a query.
    /// </summary>
    public class wsQueryDesigner : wsMaster
    {
        private const string SelectQueries = "SELECT q.PKID, q.QueryStepName, q.QueryString, q.Connection, q.NoOfRecord, q.FKUserID, u.UserName,"
            + " q.DATE_MODIFIED FROM QueryStep_Mas q LEFT JOIN User_Mas u ON u.PKID = q.FKUserID ";

        public dsQueryStepMas dsQueryList = new dsQueryStepMas();
        public dsQueryStepMas dsQuery = new dsQueryStepMas();

        public wsQueryDesigner()
        {
            TableName = "QueryStep_Mas";
            UniqueColumn = "QueryStepName";
            RequiredColumns = new[] { "QueryStepName", "Query Name", "QueryString", "Query" };
            ListSql = SelectQueries + "ORDER BY q.QueryStepName";
            DetailSql = SelectQueries + "WHERE q.PKID = @ID";
            dsList = dsQueryList;
            dsDetail = dsQuery;
        }

        /// <summary>
        /// Runs the query text as written on the given connection string, or the program's when it is empty.
        /// The query may use @Value1 @Value2 @ID @FromDate @ToDate and the filters @Product @Vendor @Customer
        /// @Account (comma-separated ids); empty values are NULL. The first result table is named "Table".
        /// </summary>
        public DataSet WsGetQueryResult(string query, string product, string vendor, string customer, string account,
            string value1, string value2, string id, DateTime fromDate, DateTime toDate, string connection)
        {
            MySqlConnectionStringBuilder csb = new MySqlConnectionStringBuilder(
                string.IsNullOrEmpty(connection) ? Database.ConnectionString : connection);
            // A written query may set and read its own @variables.
            csb.AllowUserVariables = true;
            DataSet ds = new DataSet();
            using (MySqlConnection con = new MySqlConnection(csb.ConnectionString))
            {
                con.Open();
                MySqlCommand cmd = Database.Command(con, query, "@Value1", Text(value1), "@Value2", Text(value2), "@ID", Text(id),
                    "@FromDate", Date(fromDate), "@ToDate", Date(toDate), "@Product", Text(product), "@Vendor", Text(vendor),
                    "@Customer", Text(customer), "@Account", Text(account));
                new MySqlDataAdapter(cmd).Fill(ds);
            }
            return ds;
        }

        private static object Text(string s)
        {
            return string.IsNullOrEmpty(s) ? null : s;
        }

        private static object Date(DateTime d)
        {
            return d == DateTime.MinValue ? (object)null : d;
        }
    }
}
