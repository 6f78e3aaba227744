// Stand-in for the ERP's application server (its web services), run in-process on MariaDB.
using System.Data;
using GeneralClass;
using SystemClass;

namespace wsTrekkerWinServices
{
    /// <summary>
    /// Services shared by all forms: the user and the user's rights, and the settings kept per form.
    /// Other parts of this class are in wsGeneralService.*.cs.
    /// </summary>
    public partial class wsGeneralService
    {
        // The user named userName (table User_Mas), or null when there is none.
        public SystemDef wsGetSystemDef(string userName)
        {
            DataTable dt = Database.GetTable("SELECT * FROM User_Mas WHERE UserName = @Name", "@Name", userName);
            if (dt.Rows.Count == 0)
            {
                return null;
            }
            DataRow row = dt.Rows[0];
            return new SystemDef
            {
                UserID = BrironexConvert.ToInt64(row["PKID"]),
                UserName = BrironexConvert.ToString(row["UserName"]),
                DateFormat = BrironexConvert.ToString(row["DateFormat"]),
                IsAdmin = BrironexConvert.ToBoolean(row["IsAdmin"]),
                MinRibbon = BrironexConvert.ToBoolean(row["MinRibbon"]),
                DotMatrixPrinter = BrironexConvert.ToBoolean(row["DotMatrixPrinter"]),
                ThermalPrinter = BrironexConvert.ToBoolean(row["ThermalPrinter"])
            };
        }

        // The user's rights: Tables[0] with one row per form id (primary key FormID), as General.gbldsRights.
        public DataSet wsGetUserRights(long userID)
        {
            DataTable dt = Database.GetTable("SELECT FormID, ActualFormID, RightAdd, RightEdit, RightDelete, RightPrint, RightNoAccess"
                + " FROM UserRights WHERE FKUserID = @User", "@User", userID);
            dt.TableName = "Rights";
            dt.PrimaryKey = new[] { dt.Columns["FormID"] };
            DataSet ds = new DataSet();
            ds.Tables.Add(dt);
            return ds;
        }

        // Stores the print options of a form (names[i] = values[i]). The flag: every caller passes false and it is not used;
        // it stays for the callers' signature.
        public void wsSetRptParameter(string[] names, string[] values, string formName, bool b)
        {
            for (int i = 0; i < names.Length; i++)
            {
                Database.Execute("REPLACE INTO Rpt_Parameter (FormName, ParamName, ParamValue) VALUES (@Form, @Name, @Value)",
                    "@Form", formName, "@Name", names[i], "@Value", values[i]);
            }
        }

        // The ribbon layout value stored for the form under key ("" when none).
        public string wsGetRibbonLayout(string formName, string key)
        {
            return BrironexConvert.ToString(Database.Scalar("SELECT LayoutValue FROM Ribbon_Layout WHERE FormName = @Form AND LayoutKey = @Key",
                "@Form", formName, "@Key", key));
        }
    }
}
