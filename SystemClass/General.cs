using System;
using System.Data;

namespace SystemClass
{
    /// <summary>
    /// Program-wide state: the signed-in user, the user's rights per form id, and settings.
    /// </summary>
    public static class General
    {
        // Add/AddNew and Edit/Editing/Modify/ViewData are the names the two form generations use for
        // the same modes; ExtendedProperties["ModeForm"] = 1 means add.
        public enum FormMode
        {
            Add = 1,
            AddNew = 1,
            Edit = 2,
            Editing = 2,
            Modify = 2,
            ViewData = 2
        }

        public static SystemDef objSystemDef = new SystemDef();

        // Tables[0]: one row per form id (primary key FormID); the program fills it for the user at start.
        public static DataSet gbldsRights = NewRights();

        public static bool gblboolNepalGST;

        public static string gblstrRGProductName = "MasterBase";

        public static string SetDate(DateTime d)
        {
            return d == DateTime.MinValue ? "" : d.ToString(objSystemDef.DateFormat);
        }

        private static DataSet NewRights()
        {
            DataTable dt = new DataTable("Rights");
            dt.Columns.Add("FormID", typeof(long));
            dt.Columns.Add("ActualFormID", typeof(long));
            foreach (string right in new[] { "RightAdd", "RightEdit", "RightDelete", "RightPrint", "RightNoAccess" })
            {
                dt.Columns.Add(right, typeof(bool));
            }
            dt.PrimaryKey = new[] { dt.Columns["FormID"] };
            DataSet ds = new DataSet();
            ds.Tables.Add(dt);
            return ds;
        }
    }
}
