/*
 * Edits one saved query through four bound text controls. The constructor builds the controls
 * first, and CreateControls then attaches the wsQueryDesigner data to bsBase. SetFormLoad binds
 * the controls to the QueryStepName, QueryString, Connection and NoOfRecord columns.
 */
using System.Drawing;
using System.Windows.Forms;
using BrironexControls;
using wsTrekkerWinServices;

namespace MasterBaseExample
{
    /// <summary>
    /// One saved query as a ribbon detail form. Copy to New (option 2) opens the shown query as a new one.
    /// </summary>
    public class frmQueryView : MasterBase.frmBaseFormView
    {
        private BrironexTextBox txtName;
        private BrironexRichTextBox rtbQuery;
        private BrironexTextBox txtConnection;
        private BrironexTextBox txtNoOfRecord;

        public frmQueryView(object Tag, long nUID)
        {
            // Must run before CreateControls, which sets txtName as the first control to focus.
            InitializeComponent();
            this.Tag = Tag;
            this.nUID = nUID;
            CreateControls();
        }

        public override void CreateControls()
        {
            objwsBase = new wsQueryDesigner();
            dsBase = ((wsQueryDesigner)objwsBase).dsQuery;
            UniqueColumn = objwsBase.UniqueColumn;
            bsBase.DataSource = dsBase.Tables[0];
            FirstControlToFocused = txtName;
            rbtnOption2.Text = "Copy to New";
            rbtnOption2.Visible = true;
        }

        public override void SetFormLoad()
        {
            // OnPropertyChanged writes every keystroke to the row, and a DBNull value shows as
            // empty text.
            txtName.DataBindings.Add("Text", bsBase, "QueryStepName", false, DataSourceUpdateMode.OnPropertyChanged, "");
            rtbQuery.DataBindings.Add("Text", bsBase, "QueryString", false, DataSourceUpdateMode.OnPropertyChanged, "");
            txtConnection.DataBindings.Add("Text", bsBase, "Connection", false, DataSourceUpdateMode.OnPropertyChanged, "");
            txtNoOfRecord.DataBindings.Add("Text", bsBase, "NoOfRecord", false, DataSourceUpdateMode.OnPropertyChanged, "");
        }

        public override void BaseOptionsClick(string tag)
        {
            base.BaseOptionsClick(tag);
            // Only a record with a key above 0 is copied; IsCopyToNew is set before SetForm
            // reloads it.
            if (tag == "2" && nUID > 0)
            {
                IsCopyToNew = true;
                SetForm(nUID);
            }
        }

        /// <summary>
        /// Each caption label is placed 3 pixels below the top of the field it names.
        /// </summary>
        private void InitializeComponent()
        {
            txtName = new BrironexTextBox { Name = "txtName", Location = new Point(160, 20), Size = new Size(400, 23) };
            rtbQuery = new BrironexRichTextBox { Name = "rtbQuery", Location = new Point(160, 55), Size = new Size(800, 300) };
            txtConnection = new BrironexTextBox { Name = "txtConnection", Location = new Point(160, 370), Size = new Size(800, 23) };
            txtNoOfRecord = new BrironexTextBox { Name = "txtNoOfRecord", Location = new Point(160, 405), Size = new Size(100, 23), IsNumeric = true };
            string[] captions = { "Query Name", "Query", "Connection", "No. of Records" };
            int[] tops = { 23, 58, 373, 408 };
            for (int i = 0; i < captions.Length; i++)
            {
                gbBase.Controls.Add(new BrironexLabel { Text = captions[i], Location = new Point(20, tops[i]), AutoSize = true });
            }
            gbBase.Controls.AddRange(new Control[] { txtName, rtbQuery, txtConnection, txtNoOfRecord });
            this.Name = "frmQueryView";
            this.Text = "Saved Query";
        }
    }
}
