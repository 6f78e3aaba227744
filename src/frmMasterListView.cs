// SCAFFOLD
using System.Windows.Forms;
namespace MasterBase
{
    public class frmMasterListView : BaseForms.frmBaseBrironexForm
    {
        public ToolStrip tsAddOption { get { return tsDetail; } }
        internal wsTrekkerWinServices.wsMaster objwsBase;
        public BrironexDataControls.BrironexDataSet dsBaseList;
        public BrironexControls.BrironexTrueDbGridNew dgMain;
        public string FormInfo;
        public bool IsUploadImage;
    }
}
