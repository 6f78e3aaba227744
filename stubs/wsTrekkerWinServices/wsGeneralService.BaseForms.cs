// Stand-in for the application server: the general service's remarks, images and filter lists that the
// BaseForms dialogs read, done in-process on MariaDB.
using System.Data;

namespace wsTrekkerWinServices
{
    public partial class wsGeneralService
    {
        // Null when the record has no remark.
        public string wsGetRemarks(long formID, long nUID)
        {
            return Database.Scalar("SELECT Remarks FROM Remarks_Mas WHERE FormID = @FormID AND RecordID = @RecordID",
                "@FormID", formID, "@RecordID", nUID) as string;
        }

        // Columns FormID, RecordID, ImageName, ImageData, in the order they were stored.
        public DataTable wsGetImages(long formID, long nUID)
        {
            return Database.GetTable("SELECT FormID, RecordID, ImageName, ImageData FROM Image_Dtl WHERE FormID = @FormID AND RecordID = @RecordID ORDER BY PKID",
                "@FormID", formID, "@RecordID", nUID);
        }

        // The filter lists: columns PKID and Name, sorted by name. partyType is 'C' (customers) or 'V' (vendors).
        public DataTable wsGetPartyList(string partyType)
        {
            return Database.GetTable("SELECT PKID, PartyName AS Name FROM Party_Mas WHERE PartyType = @PartyType ORDER BY PartyName",
                "@PartyType", partyType);
        }

        public DataTable wsGetAccountList()
        {
            return Database.GetTable("SELECT PKID, AccountName AS Name FROM Account_Mas ORDER BY AccountName");
        }

        public DataTable wsGetProductList()
        {
            return Database.GetTable("SELECT PKID, ProductName AS Name FROM Product_Mas ORDER BY ProductName");
        }

        public DataTable wsGetLocationList()
        {
            return Database.GetTable("SELECT PKID, LocationName AS Name FROM Location_Mas ORDER BY LocationName");
        }
    }
}
