// SCAFFOLD: declarations only, to be replaced by the real classes.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace wsTrekkerWinServices
{
    public class wsBase { }
    public class wsMaster : wsBase
    {
        public string UniqueColumn; /*M*/
        public object wsGetUniqueData(long nUID) { throw null; } /*M*/
        public object wsGetData() { throw null; } /*M*/
        public long wsSaveData(ref string errMsg) { throw null; } /*M*/
        public BrironexDataControls.DataSets.dsMessage wsValidData() { throw null; } /*M*/
        public DataSet wsValidDataSP() { throw null; } /*M*/
        public string wsCheckReferences() { throw null; } /*M*/
        public bool wsDeleteData() { throw null; } /*M*/
        public string wsGetRemark(long formID, long nUID, long formID2) { throw null; } /*M*/
        public long wsGetTotalRecCount() { throw null; } /*M*/
        public bool wsQueryPinToMenu(long pkid, string queryStepName) { throw null; } /*M*/
    }
    public partial class wsGeneralService
    {
        public void wsSetRptParameter(string[] names, string[] values, string formName, bool b) { } /*M*/
        public string wsGetRibbonLayout(string formName, string key) { throw null; } /*M*/
    }
    public class wsQueryDesigner : wsMaster
    {
        public BrironexDataControls.DataSets.dsQueryStepMas dsQueryList; /*M*/
        public BrironexDataControls.DataSets.dsQueryStepMas dsQuery; /*M*/
        public DataSet WsGetQueryResult(string query, string product, string vendor, string customer, string account, string value1, string value2, string id, DateTime fromDate, DateTime toDate, string connection) { throw null; } /*M*/
    }
}
