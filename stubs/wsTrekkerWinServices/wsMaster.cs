// Stand-in for the ERP's application server (its web services), run in-process on MariaDB.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using BrironexDataControls.DataSets;
using GeneralClass;
using MySqlConnector;
using SystemClass;

namespace wsTrekkerWinServices
{
    /// <summary>
    /// Loads, validates, saves and deletes the records of one master table. The derived service names the
    /// table and its SQL and hands over the list and detail data sets the forms hold; the record worked on
    /// is row 0 of the detail set's first table. ExtendedProperties of the detail set: "Tag" (form id),
    /// "ModeForm" (1 = add), "ValidateSPName".
    /// </summary>
    public class wsMaster : wsBase
    {
        public string UniqueColumn = "";
        protected string TableName;
        protected string KeyColumn = "PKID";
        // Column, caption pairs of the fields that must not be empty (the unique column among them).
        protected string[] RequiredColumns = new string[0];
        protected string ListSql;
        // Selects the record whose key is @ID.
        protected string DetailSql;
        protected DataSet dsList;
        protected DataSet dsDetail;

        public object wsGetData()
        {
            dsList.Tables[0].Clear();
            Database.Fill(dsList.Tables[0], ListSql);
            return dsList;
        }

        public object wsGetUniqueData(long nUID)
        {
            dsDetail.Tables[0].Clear();
            Database.Fill(dsDetail.Tables[0], DetailSql, "@ID", nUID);
            return dsDetail;
        }

        public long wsGetTotalRecCount()
        {
            return Convert.ToInt64(Database.Scalar("SELECT COUNT(*) FROM `" + TableName + "`"));
        }

        public dsMessage wsValidData()
        {
            dsMessage ds = new dsMessage();
            if (dsDetail.Tables[0].Rows.Count == 0)
            {
                return ds;
            }
            DataRow row = dsDetail.Tables[0].Rows[0];
            for (int i = 0; i + 1 < RequiredColumns.Length; i += 2)
            {
                if (BrironexConvert.ToString(row[RequiredColumns[i]]).Trim() == "")
                {
                    ds.Messages.Rows.Add(MessageClass.GetMessage("NtConReqField").Replace("{0}", RequiredColumns[i + 1]));
                }
            }
            string unique = BrironexConvert.ToString(row[UniqueColumn]).Trim();
            if (unique != "" && Convert.ToInt64(Database.Scalar("SELECT COUNT(*) FROM `" + TableName + "` WHERE `" + UniqueColumn
                + "` = @Value AND `" + KeyColumn + "` <> @ID", "@Value", unique, "@ID", IsInsert(row) ? 0 : Key(row))) > 0)
            {
                string caption = RequiredColumns[Array.IndexOf(RequiredColumns, UniqueColumn) + 1];
                ds.Messages.Rows.Add(MessageClass.GetMessage("Unique").Replace("{0}", caption));
            }
            return ds;
        }

        // Calls the procedure named in ValidateSPName; its parameters get the record's columns of the same name
        // (NULL where the record has none). Each row it selects is one message.
        public DataSet wsValidDataSP()
        {
            string sp = BrironexConvert.ToString(dsDetail.ExtendedProperties["ValidateSPName"]);
            DataRow row = dsDetail.Tables[0].Rows[0];
            DataTable pars = Database.GetTable("SELECT PARAMETER_NAME FROM information_schema.PARAMETERS WHERE SPECIFIC_SCHEMA = DATABASE()"
                + " AND SPECIFIC_NAME = @Name AND ROUTINE_TYPE = 'PROCEDURE' ORDER BY ORDINAL_POSITION", "@Name", sp);
            List<object> nameValues = new List<object>();
            foreach (DataRow par in pars.Rows)
            {
                string name = par[0].ToString();
                nameValues.Add("@p" + nameValues.Count / 2);
                nameValues.Add(row.Table.Columns.Contains(name) ? row[name] : null);
            }
            string args = string.Join(", ", nameValues.Where((v, i) => i % 2 == 0));
            DataSet ds = new DataSet();
            using (MySqlConnection con = new MySqlConnection(Database.ConnectionString))
            {
                con.Open();
                new MySqlDataAdapter(Database.Command(con, "CALL `" + sp + "`(" + args + ")", nameValues.ToArray())).Fill(ds);
            }
            return ds;
        }

        // Inserts (ModeForm 1 or no key yet) or updates the record, stamped with the user and the date, with its
        // remarks (Remarks column) and images (table ImageDtl: ImageName, ImageData). Returns the key, or 0 with
        // the error text in errMsg.
        public long wsSaveData(ref string errMsg)
        {
            try
            {
                DataRow row = dsDetail.Tables[0].Rows[0];
                bool insert = IsInsert(row);
                long id = insert ? 0 : Key(row);
                if (row.Table.Columns.Contains("FKUserID"))
                {
                    row["FKUserID"] = General.objSystemDef.UserID;
                }
                if (row.Table.Columns.Contains("DATE_MODIFIED"))
                {
                    row["DATE_MODIFIED"] = DateTime.Now;
                }
                List<string> columns = Database.GetTable("SELECT COLUMN_NAME FROM information_schema.COLUMNS WHERE TABLE_SCHEMA = DATABASE()"
                    + " AND TABLE_NAME = @Table", "@Table", TableName).Rows.Cast<DataRow>().Select(r => r[0].ToString())
                    .Where(c => c != KeyColumn && row.Table.Columns.Contains(c)).ToList();
                List<object> values = new List<object>();
                for (int i = 0; i < columns.Count; i++)
                {
                    values.Add("@p" + i);
                    values.Add(row[columns[i]]);
                }
                values.Add("@ID");
                values.Add(id);
                long formId = FormId();
                using (MySqlConnection con = new MySqlConnection(Database.ConnectionString))
                {
                    con.Open();
                    MySqlTransaction tx = con.BeginTransaction();
                    Func<string, object[], MySqlCommand> command = (sql, nameValues) =>
                    {
                        MySqlCommand cmd = Database.Command(con, sql, nameValues);
                        cmd.Transaction = tx;
                        return cmd;
                    };
                    if (insert)
                    {
                        MySqlCommand cmd = command("INSERT INTO `" + TableName + "` (" + string.Join(", ", columns.Select(c => "`" + c + "`"))
                            + ") VALUES (" + string.Join(", ", columns.Select((c, i) => "@p" + i)) + ")", values.ToArray());
                        cmd.ExecuteNonQuery();
                        id = cmd.LastInsertedId;
                    }
                    else
                    {
                        command("UPDATE `" + TableName + "` SET " + string.Join(", ", columns.Select((c, i) => "`" + c + "` = @p" + i))
                            + " WHERE `" + KeyColumn + "` = @ID", values.ToArray()).ExecuteNonQuery();
                    }
                    if (row.Table.Columns.Contains("Remarks"))
                    {
                        command("REPLACE INTO Remarks_Mas (FormID, RecordID, Remarks) VALUES (@Form, @ID, @Remarks)",
                            new object[] { "@Form", formId, "@ID", id, "@Remarks", row["Remarks"] }).ExecuteNonQuery();
                    }
                    if (dsDetail.Tables.Contains("ImageDtl"))
                    {
                        command("DELETE FROM Image_Dtl WHERE FormID = @Form AND RecordID = @ID", new object[] { "@Form", formId, "@ID", id }).ExecuteNonQuery();
                        foreach (DataRow image in dsDetail.Tables["ImageDtl"].Rows)
                        {
                            command("INSERT INTO Image_Dtl (FormID, RecordID, ImageName, ImageData) VALUES (@Form, @ID, @Name, @Data)",
                                new object[] { "@Form", formId, "@ID", id, "@Name", image["ImageName"], "@Data", image["ImageData"] }).ExecuteNonQuery();
                        }
                    }
                    tx.Commit();
                }
                if (insert)
                {
                    // The record exists now: a second save of the same data set updates it.
                    row[KeyColumn] = id;
                    dsDetail.ExtendedProperties.Remove("ModeForm");
                }
                return id;
            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
                return 0;
            }
        }

        // "" when no row of another table refers to the record (through the database's foreign keys), else
        // one line per referring row: its table and first two values.
        public string wsCheckReferences()
        {
            long id = Key(dsDetail.Tables[0].Rows[0]);
            StringBuilder refs = new StringBuilder();
            DataTable keys = Database.GetTable("SELECT TABLE_NAME, COLUMN_NAME FROM information_schema.KEY_COLUMN_USAGE WHERE"
                + " REFERENCED_TABLE_SCHEMA = DATABASE() AND REFERENCED_TABLE_NAME = @Table AND REFERENCED_COLUMN_NAME = @Key",
                "@Table", TableName, "@Key", KeyColumn);
            foreach (DataRow key in keys.Rows)
            {
                foreach (DataRow row in Database.GetTable("SELECT * FROM `" + key[0] + "` WHERE `" + key[1] + "` = @ID", "@ID", id).Rows)
                {
                    refs.AppendLine(key[0] + ": " + string.Join(" ", row.ItemArray.Take(2)));
                }
            }
            return refs.ToString();
        }

        // Deletes the record with its remarks and images.
        public bool wsDeleteData()
        {
            long id = Key(dsDetail.Tables[0].Rows[0]);
            long formId = FormId();
            int n = Database.Execute("DELETE FROM `" + TableName + "` WHERE `" + KeyColumn + "` = @ID", "@ID", id);
            Database.Execute("DELETE FROM Remarks_Mas WHERE FormID = @Form AND RecordID = @ID; DELETE FROM Image_Dtl WHERE FormID = @Form AND RecordID = @ID",
                "@Form", formId, "@ID", id);
            return n > 0;
        }

        // The callers pass the form id twice; a remark kept under either is returned.
        public string wsGetRemark(long formID, long nUID, long formID2)
        {
            return BrironexConvert.ToString(Database.Scalar("SELECT Remarks FROM Remarks_Mas WHERE FormID IN (@Form, @Form2) AND RecordID = @ID LIMIT 1",
                "@Form", formID, "@Form2", formID2, "@ID", nUID));
        }

        // Adds a menu entry named queryStepName that opens the query; false when the menu has that name already.
        public bool wsQueryPinToMenu(long pkid, string queryStepName)
        {
            if (Convert.ToInt64(Database.Scalar("SELECT COUNT(*) FROM Menu_Mas WHERE FormName = @Name", "@Name", queryStepName)) > 0)
            {
                return false;
            }
            Database.Execute("INSERT INTO Menu_Mas (FormName, FKQueryStepID, FKUserID) VALUES (@Name, @ID, @User)",
                "@Name", queryStepName, "@ID", pkid, "@User", General.objSystemDef.UserID);
            return true;
        }

        private bool IsInsert(DataRow row)
        {
            return BrironexConvert.ToInt64(dsDetail.ExtendedProperties["ModeForm"]) == (long)General.FormMode.Add || Key(row) == 0;
        }

        private long Key(DataRow row)
        {
            return BrironexConvert.ToInt64(row[KeyColumn]);
        }

        private long FormId()
        {
            return BrironexConvert.ToInt64(dsDetail.ExtendedProperties["Tag"]);
        }
    }
}
