/*
 * Shows the saved queries in the master list grid, with wsQueryDesigner as its service.
 * CreateControls points the base's datasets at that service, and ReadData relabels the grid
 * columns and hides or locks some of them. Option 2 copies the current row into a new
 * dsQueryStepMas, passes it as XML through StrTranLog, and opens the detail form with
 * IsFromMasterLog set.
 */
using BrironexDataControls.DataSets;
using wsTrekkerWinServices;

namespace MasterBaseExample
{
    /// <summary>
    /// The saved queries as a ribbon master list (one row per query, saved row by row). Form View, Edit and New
    /// open frmQueryView; Master Log (option 2) shows the current row's snapshot there, read-only.
    /// </summary>
    public class frmQueryList : MasterBase.frmBseMaster
    {
        public frmQueryList(object Tag)
        {
            this.Name = "frmQueryList";
            this.Text = "Saved Queries";
            this.Tag = Tag;
            // The full type name of the detail form, passed to OpenForm below.
            FormInfo = "MasterBaseExample.frmQueryView";
            CreateControls();
        }

        public override void CreateControls()
        {
            base.CreateControls();
            objwsBase = new wsQueryDesigner();
            dsBaseList = ((wsQueryDesigner)objwsBase).dsQueryList;
            dsBase = ((wsQueryDesigner)objwsBase).dsQuery;
            UniqueColumn = objwsBase.UniqueColumn;
            rbtnOption2.Text = "Master Log";
            rbtnOption2.Visible = true;
        }

        public override void ReadData()
        {
            base.ReadData();
            dgName.Columns["QueryStepName"].Caption = "Query Name";
            dgName.Columns["QueryString"].Caption = "Query";
            dgName.Columns["NoOfRecord"].Caption = "No. of Records";
            dgName.Columns["UserName"].Caption = "Modified By";
            dgName.Columns["DATE_MODIFIED"].Caption = "Modified On";
            // PKID and FKUserID stay in the data but are hidden; the modified-by and modified-on
            // columns are shown but locked.
            dgName.Splits[0].DisplayColumns["PKID"].Visible = false;
            dgName.Splits[0].DisplayColumns["FKUserID"].Visible = false;
            dgName.Splits[0].DisplayColumns["UserName"].Locked = true;
            dgName.Splits[0].DisplayColumns["DATE_MODIFIED"].Locked = true;
        }

        public override void BaseOptionsClick(string tag)
        {
            base.BaseOptionsClick(tag);
            // The row check skips option 2 when the grid's current row is past the last data row.
            if (tag == "2" && dgName.Row < dsBaseList.Tables[0].Rows.Count)
            {
                dsQueryStepMas snapshot = new dsQueryStepMas();
                snapshot.Tables[0].ImportRow(dsBaseList.Tables[0].Rows[GetRowNo()]);
                StrTranLog = snapshot.GetXml();
                // IsFromMasterLog is set only around the OpenForm call, so later opens behave
                // normally.
                IsFromMasterLog = true;
                OpenForm(FormInfo, false, false);
                IsFromMasterLog = false;
            }
        }
    }
}
