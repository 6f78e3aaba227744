/*
 * Lists the records of a service in a read-only grid and opens a detail form for New or Edit. On
 * Load the form id comes from Tag, and SetFormLoad asks objwsBase for data and binds the first
 * table of dsBaseList. A derived form must set objwsBase, dsBaseList and FormInfo before then.
 * OpenForm creates the detail form by type name, shows it modally and reloads the list afterwards.
 */
using System;
using System.Data;
using System.Reflection;
using System.Windows.Forms;

namespace MasterBase
{
    /// <summary>
    /// The list-view partner of frmMasterFormView: the records of objwsBase in dgMain. New and Edit
    /// (or a double-click on a row) open the detail form named by FormInfo, with the user-defined form
    /// set for this list as frmBseMaster does, and the list is reloaded after it closes.
    /// </summary>
    public class frmMasterListView : BaseForms.frmBaseBrironexForm
    {
        internal wsTrekkerWinServices.wsMaster objwsBase;
        public BrironexDataControls.BrironexDataSet dsBaseList;
        public BrironexControls.BrironexTrueDbGridNew dgMain;
        public string FormInfo = "";
        public bool IsUploadImage;
        private ToolStripButton btnNew;
        private ToolStripButton btnEdit;

        public frmMasterListView()
        {
            this.dgMain = new BrironexControls.BrironexTrueDbGridNew();
            this.dgMain.Name = "dgMain";
            this.dgMain.Dock = DockStyle.Fill;
            this.dgMain.AllowAddNew = false;
            this.dgMain.AllowDelete = false;
            this.dgMain.AllowUpdate = false;
            // A double-click goes through the Edit handler and opens the current row.
            this.dgMain.DoubleClick += new EventHandler(this.btnEdit_Click);
            this.pnlBase.Controls.Add(this.dgMain);
            // Brought to the front so the fill-docked grid is laid out after the other docked
            // controls and takes only the space left.
            this.dgMain.BringToFront();

            this.btnNew = new ToolStripButton("New");
            this.btnNew.Name = "btnNew";
            this.btnNew.Click += new EventHandler(this.btnNew_Click);
            this.btnEdit = new ToolStripButton("Edit");
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Click += new EventHandler(this.btnEdit_Click);
            this.tsDetail.Items.AddRange(new ToolStripItem[] { this.btnNew, this.btnEdit });
            this.Load += new EventHandler(this.frmMasterListView_Load);
        }

        /// <summary>
        /// Exposes the detail tool strip so callers can add their own buttons beside New and Edit.
        /// </summary>
        public ToolStrip tsAddOption
        {
            get { return tsDetail; }
        }

        private void frmMasterListView_Load(object sender, EventArgs e)
        {
            // Tag holds the form id; a null or non-numeric Tag gives 0.
            this.FormId = GeneralClass.BrironexConvert.ToInt64(this.Tag);
            this.TitleText = this.Text;
            SetFormLoad();
        }

        public override void SetFormLoad()
        {
            objwsBase.wsGetData();
            dgMain.SetDataBinding(dsBaseList, dsBaseList.Tables[0].TableName, false);
            this.FirstControlToFocused = this.dgMain;
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            OpenForm(true);
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            OpenForm(false);
        }

        /// <summary>
        /// Opens FormInfo with (Tag, PKID) as frmBseMaster.OpenForm does; PKID is 0 for New or when
        /// no row is current.
        /// </summary>
        private void OpenForm(bool IsFromNew)
        {
            try
            {
                // The constructor arguments are (Tag, PKID). With RowCount 5 and Row 5 there is no
                // current data row, so PKID is 0, as for New.
                object[] Parameter = { this.Tag, (IsFromNew || dgMain.RowCount <= dgMain.Row ? 0 : GeneralClass.BrironexConvert.ToInt64(((DataRowView)dgMain[dgMain.Row]).Row["PKID"])) };
                // The type is searched case-insensitively, first in the entry assembly and then in
                // this assembly. It needs a public constructor that takes these two arguments.
                object ret = Assembly.GetEntryAssembly() == null ? null : Assembly.GetEntryAssembly().CreateInstance(FormInfo, true, BindingFlags.Default, null, Parameter, null, null);
                if (ret == null)
                {
                    ret = Assembly.GetExecutingAssembly().CreateInstance(FormInfo, true, BindingFlags.Default, null, Parameter, null, null);
                }
                // A type found in neither assembly leaves ret null, which fails on the next line
                // and is reported by the catch.
                frmMasterFormView frmFormView = (frmMasterFormView)ret;
                frmFormView.UserDefinedFormID = new wsTrekkerWinServices.wsGeneralService().wsGetRibbonLayout(this.Name, "UserDefinedDetailForm");
                frmFormView.ParentTran = this;
                frmFormView.ShowDialog(this);
                // ShowDialog does not dispose a form when it closes, so it is disposed here before
                // the list is reloaded.
                frmFormView.Dispose();
                SetFormLoad();
            }
            catch (Exception ex)
            {
                SystemClass.MessageClass.ErrorHandling("Exception", ex, true, ex.Message, "Open Form");
            }
        }
    }
}
