// Stand-in for the ERP's application server: the user-defined fields of a form and their values per record
// (DynamicForms).
using System.Data;

namespace wsTrekkerWinServices
{
    public partial class wsGeneralService
    {
        // One row per field of the form (PKID, FieldName, Caption) with its stored value for the record (FieldValue).
        public DataTable wsGetUserDefinedValues(string formID, string recordKey)
        {
            return Database.GetTable("SELECT f.PKID, f.FieldName, f.Caption, v.FieldValue FROM UserDefined_Field f"
                + " LEFT JOIN UserDefined_Value v ON v.FKFieldID = f.PKID AND v.RecordKey = @Key"
                + " WHERE f.FormID = @FormID ORDER BY f.SortOrder, f.PKID", "@Key", recordKey, "@FormID", formID);
        }

        public void wsSaveUserDefinedValue(long fieldID, string recordKey, string value)
        {
            Database.Execute("INSERT INTO UserDefined_Value (FKFieldID, RecordKey, FieldValue) VALUES (@Field, @Key, @Value)"
                + " ON DUPLICATE KEY UPDATE FieldValue = @Value", "@Field", fieldID, "@Key", recordKey, "@Value", value);
        }

        public void wsDeleteUserDefinedValues(string formID, string recordKey)
        {
            Database.Execute("DELETE v FROM UserDefined_Value v JOIN UserDefined_Field f ON f.PKID = v.FKFieldID"
                + " WHERE f.FormID = @FormID AND v.RecordKey = @Key", "@FormID", formID, "@Key", recordKey);
        }
    }
}
