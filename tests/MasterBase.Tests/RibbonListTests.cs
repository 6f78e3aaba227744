/*
 * Drives the saved-query list form with keys, ribbon buttons and grid edits over a reset database,
 * then checks the grid, the total label and the stored rows. Row saves happen when the grid's
 * current row changes or when the form closes, so the tests move dgName.Row or call Close to
 * trigger them and compare Names() with a comma-joined list. Some grid paths run only from a real
 * key press or cell click. The tests reach those by invoking non-public DataGridView methods
 * through reflection. Dialogs scopes answer and record the message boxes that each step raises.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MasterBaseExample;
using Xunit;
using static MasterBase.Tests.RibbonExample;

namespace MasterBase.Tests
{
    /// <summary>
    /// The ribbon master list (frmBseMaster), through the example's list of saved queries.
    /// </summary>
    public class RibbonListTests
    {
        /// <summary>
        /// Every test here expects the list form, so any other form raises an invalid cast here.
        /// </summary>
        private static frmQueryList List(Form form)
        {
            return (frmQueryList)form;
        }

        [Fact]
        public void ListSavesEachRowOnLeavingAddingAndClosing()
        {
            Db.Reset();
            Db.AddQuery("Alpha");
            Db.AddQuery("Beta");
            Run(form =>
            {
                frmQueryList list = List(form);
                // Two stored rows, with the count label placed above the grid.
                Assert.Equal(2, list.dgName.RowCount);
                Assert.Equal("Total Records: 2", list.lblTotalRecCount.Text);
                Assert.True(list.lblTotalRecCount.Bottom <= list.dgName.Top);
                // An editable list starts on the add-new row; leaving a changed row saves it.
                Assert.Equal(2, list.dgName.Row);
                // Type edits a cell without leaving the row, so nothing is saved until the current
                // row changes.
                Type(list.dgName, 0, "QueryStepName", "Alpha2");
                // Leaving row 0 saves it, so Alpha2 is stored.
                list.dgName.Row = 1;
                Assert.Equal("Alpha2,Beta", Names());
                Type(list.dgName, 1, "QueryStepName", "Beta2");
                // Moving to row 2, the add-new row, saves Beta2, but Gamma is not stored while the
                // cursor stays on row 2.
                Type(list.dgName, 2, "QueryStepName", "Gamma");
                Assert.Equal("Alpha2,Beta2", Names());
                // Closing saves the new row.
                Type(list.dgName, 2, "QueryString", "SELECT 3");
                // Closing saves the pending new row, including its query text, before the form is
                // disposed.
                list.Close();
                Assert.True(list.IsDisposed);
            });
            Assert.Equal("Alpha2,Beta2,Gamma", Names());
            Assert.Equal("SELECT 3", Db.Scalar("SELECT QueryString FROM QueryStep_Mas WHERE QueryStepName = 'Gamma'"));
        }

        [Fact]
        public void ListSearchesDeletesUnlessReferencedAndRefreshes()
        {
            Db.Reset();
            Db.AddQuery("Alpha");
            long pinned = Db.AddQuery("Beta");
            Db.AddQuery("Gamma");
            // The menu entry makes Beta undeletable for as long as it exists.
            Db.Exec("INSERT INTO Menu_Mas (FormName, FKQueryStepID) VALUES ('Beta', @ID)", "@ID", pinned);
            Run(form =>
            {
                frmQueryList list = List(form);
                // Started with Beta's id, the list opens on Beta, which a menu entry refers to.
                Assert.Equal(1, list.dgName.Row);
                using (Dialogs d = new Dialogs(Dialogs.Click("Yes")))
                {
                    Ui.Key(list, Keys.Alt | Keys.D);
                    Assert.StartsWith("The record cannot be deleted because other records refer to it:\r\nMenu_Mas:", d.Seen[1]);
                }
                // The grid's Delete key deletes through the form too, and a refused delete leaves the row in the grid.
                using (Dialogs d = new Dialogs(Dialogs.Click("Yes")))
                {
                    // ProcessDataGridViewKey is the grid's non-public key handler, and invoking it
                    // with Delete runs the grid's own delete path without a real keystroke.
                    typeof(DataGridView).GetMethod("ProcessDataGridViewKey", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                        .Invoke(list.dgName, new object[] { new KeyEventArgs(Keys.Delete) });
                    Assert.StartsWith("The record cannot be deleted", d.Seen[1]);
                }
                // All three rows remain, so the refused delete left the grid untouched.
                Assert.Equal(3, list.dgName.RowCount);
                using (new Dialogs(Dialogs.Type("gam", "OK")))
                {
                    // Ctrl+D searches, and the lower-case "gam" lands on Gamma at row 2, so the
                    // match does not depend on case.
                    Ui.Key(list, Keys.Control | Keys.D);
                }
                Assert.Equal(2, list.dgName.Row);
                using (new Dialogs(Dialogs.Click("Yes")))
                {
                    // Deleting Gamma, which nothing refers to, leaves two rows.
                    list.rbtnDelete.PerformClick();
                }
                Assert.Equal("Total Records: 2", list.lblTotalRecCount.Text);
                Db.AddQuery("Delta");
                // Alt+R reloads from the database and picks up Delta, which was added outside the
                // form.
                Ui.Key(list, Keys.Alt | Keys.R);
                Assert.Equal(3, list.dgName.RowCount);
                Assert.Equal("Total Records: 3", list.lblTotalRecCount.Text);
            }, pinned.ToString());
            Assert.Equal("Alpha,Beta,Delta", Names());
        }

        [Fact]
        public void ListOpensTheDetailFormForViewEditAndNew()
        {
            Db.Reset();
            Db.AddQuery("Alpha");
            Db.AddQuery("Beta");
            Run(form =>
            {
                frmQueryList list = List(form);
                list.dgName.Row = 1;
                // Beta's PKID is read from the list's dataset so that the detail form's nUID can
                // be compared with it.
                object beta = list.dsBaseList.Tables[0].Rows[1]["PKID"];
                frmQueryView view = null;
                // Alt+W opens the record with CloseForm false, while rbtnEdit opens the same
                // record with CloseForm true.
                OnDialog(() => Ui.Key(list, Keys.Alt | Keys.W), f => view = (frmQueryView)f);
                Assert.Equal(new object[] { beta, false, "Beta" }, new object[] { view.nUID, view.CloseForm, view.dsBase.Tables[0].Rows[0]["QueryStepName"] });
                OnDialog(() => list.rbtnEdit.PerformClick(), f => view = (frmQueryView)f);
                Assert.Equal(new object[] { beta, true }, new object[] { view.nUID, view.CloseForm });
                OnDialog(() => Ui.Key(list, Keys.Alt | Keys.N), f =>
                {
                    // A new entry opens with nUID 0. Saving it closes the detail form, and the
                    // list then shows three rows.
                    Assert.Equal(0, ((frmQueryView)f).nUID);
                    Ui.Find<TextBox>(f, "txtName").Text = "Gamma";
                    Ui.Find<RichTextBox>(f, "rtbQuery").Text = "SELECT 3";
                    Ui.Key(f, Keys.Alt | Keys.S);
                    Assert.True(f.IsDisposed);
                });
                Assert.Equal(3, list.dgName.RowCount);
            });
            Assert.Equal("Alpha,Beta,Gamma", Names());
        }

        [Fact]
        public void ListKeepsRemarksImagesAndUserDefinedValuesPerRow()
        {
            Db.Reset();
            long alpha = Db.AddQuery("Alpha");
            long beta = Db.AddQuery("Beta");
            Db.Exec("INSERT INTO UserDefined_Field (FormID, FieldName, Caption) VALUES ('9001', 'Owner', 'Owner')");
            Db.Exec("INSERT INTO Ribbon_Layout VALUES ('frmQueryList', 'UserDefinedDetailForm', '9001')");
            Run(form =>
            {
                frmQueryList list = List(form);
                // Remarks and the image go to row 0 (Alpha), and the user-defined value goes to
                // row 1 (Beta).
                list.dgName.Row = 0;
                using (new Dialogs(Dialogs.Type("checked", "OK")))
                {
                    Ui.Key(list, Keys.Alt | Keys.M);
                }
                using (new Dialogs(AddImage(Temp("ribbon-image.png"))))
                {
                    list.rbtnUploadImage.PerformClick();
                }
                list.dgName.Row = 1;
                // The popup opens again on the same row.
                using (Dialogs d = new Dialogs(Dialogs.Type("alice", "OK")))
                {
                    // OnCellContentClick raises the cell-content click. Calling it twice on row
                    // 1's UserDefined cell must show the "User Defined" popup both times.
                    int column = ((DataGridView)list.dgName).Columns["UserDefined"].Index;
                    for (int i = 0; i < 2; i++)
                    {
                        typeof(DataGridView).GetMethod("OnCellContentClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                            .Invoke(list.dgName, new object[] { new DataGridViewCellEventArgs(column, 1) });
                    }
                    Assert.Equal(2, d.Seen.Count(text => text == "User Defined"));
                }
            });
            Assert.Equal("checked", Db.Scalar("SELECT Remarks FROM Remarks_Mas WHERE FormID = 501 AND RecordID = @ID", "@ID", alpha));
            Assert.Equal("ribbon-image.png", Db.Scalar("SELECT ImageName FROM Image_Dtl WHERE FormID = 501 AND RecordID = @ID", "@ID", alpha));
            // The user-defined value is keyed by Beta's id as text, not by the row that was
            // selected first.
            Assert.Equal("alice", Db.Scalar("SELECT FieldValue FROM UserDefined_Value WHERE RecordKey = @ID", "@ID", beta.ToString()));
        }

        [Fact]
        public void ListPrintsPreviewsAndSavesPrintOptions()
        {
            Db.Reset();
            Db.AddQuery("Alpha");
            // The PDF output folder sits under the user profile. Starting one second early counts
            // a file written in the same second as the run as new.
            string pdfs = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "PDF");
            DateTime start = DateTime.Now.AddSeconds(-1);
            Run(form =>
            {
                frmQueryList list = List(form);
                // Alt+P prints directly, and Alt+V opens a preview titled "Saved Queries", which
                // the handler closes.
                Ui.Key(list, Keys.Alt | Keys.P);
                using (Dialogs d = new Dialogs(f => f.Close()))
                {
                    Ui.Key(list, Keys.Alt | Keys.V);
                    Assert.Equal(new[] { "Saved Queries" }, d.Seen);
                }
                // In the print-options dialog the last NumericUpDown is set to 2 before OK, and
                // that value is stored as NoOfCopies.
                using (new Dialogs(f => { Dialogs.All(f).OfType<NumericUpDown>().Last().Value = 2; Dialogs.Click("OK")(f); }))
                {
                    Ui.Key(list, Keys.Alt | Keys.O);
                }
            });
            // CUPS-PDF writes the file a moment after the job is sent.
            for (int i = 0; i < 300 && !(Directory.Exists(pdfs) && Directory.GetFiles(pdfs).Any(p => System.IO.File.GetLastWriteTime(p) > start)); i++)
            {
                // Polls every 100 ms up to 300 times, about 30 seconds, until a file newer than
                // start appears.
                System.Threading.Thread.Sleep(100);
            }
            Assert.Contains(Directory.GetFiles(pdfs), p => System.IO.File.GetLastWriteTime(p) > start);
            Assert.Equal("2", Db.Scalar("SELECT ParamValue FROM Rpt_Parameter WHERE FormName = 'frmQueryList' AND ParamName = 'NoOfCopies'"));
        }

        [Fact]
        public void ListExportsSetsAndSavesLayoutAndShowsHelp()
        {
            Db.Reset();
            Db.AddQuery("Alpha");
            // Deleting the file first means the existence check below proves a fresh export.
            System.IO.File.Delete(Temp("ribbon-export.xlsx"));
            Run(form =>
            {
                frmQueryList list = List(form);
                using (new Dialogs(File(Temp("ribbon-export.xlsx"), "Save")))
                {
                    // Ctrl+0 exports to Excel, and File answers the save dialog with the temp
                    // path.
                    Ui.Key(list, Keys.Control | Keys.D0);
                }
                Assert.True(System.IO.File.Exists(Temp("ribbon-export.xlsx")));
                // Rows.Find("Connection") shows that the layout dialog's table is keyed by column
                // name. Hiding Connection there and pressing OK hides it in dgName's first split.
                using (new Dialogs(f => { ((DataTable)Dialogs.All(f).OfType<DataGridView>().First().DataSource).Rows.Find("Connection")["Visible"] = false; Dialogs.Click("OK")(f); }))
                {
                    Ui.Key(list, Keys.Alt | Keys.G);
                }
                Assert.False(list.dgName.Splits[0].DisplayColumns["Connection"].Visible);
                using (Dialogs d = new Dialogs())
                {
                    // Alt+L saves the current grid layout and confirms with one message.
                    Ui.Key(list, Keys.Alt | Keys.L);
                    Assert.Equal(new[] { "The layout has been saved." }, d.Seen);
                }
                Ui.Key(list, Keys.Alt | Keys.H);
                Assert.Contains(Application.OpenForms.Cast<Form>(), f => f is BaseForms.frmHelp);
            });
            // The saved XML records Connection as hidden, and a separate row under GridName
            // FormPosition is written as well.
            Assert.Matches(@"<Name>Connection</Name>\s*<Caption>Connection</Caption>\s*<Visible>false</Visible>", (string)Db.Scalar("SELECT LayoutXml FROM Grid_Layout WHERE FormName = 'frmQueryList' AND GridName = 'dgName'"));
            Assert.NotNull(Db.Scalar("SELECT LayoutXml FROM Grid_Layout WHERE FormName = 'frmQueryList' AND GridName = 'FormPosition'"));
        }

        [Fact]
        public void ListFollowsTheUsersRights()
        {
            Db.Reset();
            Db.AddQuery("Alpha");
            // Clears IsAdmin, removes edit, delete and print rights on FormID 501, and sets
            // RightNoAccess on FormID 3.
            Db.Exec("UPDATE User_Mas SET IsAdmin = 0; UPDATE UserRights SET RightEdit = 0, RightDelete = 0, RightPrint = 0 WHERE FormID = 501;"
                + " UPDATE UserRights SET RightNoAccess = 1 WHERE FormID = 3");
            Run(form =>
            {
                frmQueryList list = List(form);
                Assert.Equal(new[] { true, false, false, false }, new[] { list.rbtnNew.Enabled, list.rbtnDelete.Enabled, list.rbtnPrint.Enabled, list.rbtnSetGridLayout.Enabled });
                // Without the edit right, editing existing row 0 is refused, while the add-new row
                // 1 accepts input, matching New staying enabled.
                Assert.False(Type(list.dgName, 0, "QueryStepName", "Alpha2"));
                Assert.True(Type(list.dgName, 1, "QueryStepName", "Beta"));
                using (Dialogs d = new Dialogs())
                {
                    // Both the ribbon button and Ctrl+0 refuse export with the same admin-only
                    // message.
                    list.rbtnExportToExcel.PerformClick();
                    Ui.Key(list, Keys.Control | Keys.D0);
                    Assert.Equal(new[] { "Only an administrator may do this.", "Only an administrator may do this." }, d.Seen);
                }
            });
        }

        [Fact]
        public void FailedRowSaveKeepsTheCursorOnTheRowAndTheFormOpen()
        {
            Db.Reset();
            Db.AddQuery("Alpha");
            Db.AddQuery("Beta");
            Run(form =>
            {
                frmQueryList list = List(form);
                string message = null;
                // Renaming Beta to Alpha breaks the unique-name rule.
                Type(list.dgName, 1, "QueryStepName", "Alpha");
                // ReadGrid captures the grid's error text, and the cursor stays on row 1 with the
                // row still Modified.
                using (new Dialogs(Dialogs.ReadGrid(m => message = m)))
                {
                    list.dgName.Row = 0;
                }
                Assert.Equal("Query Name must be unique: this value is already used.", message);
                Assert.Equal(1, list.dgName.Row);
                Assert.Equal(DataRowState.Modified, list.dsBaseList.Tables[0].Rows[1].RowState);
                using (Dialogs d = new Dialogs())
                {
                    // Closing retries the pending save, shows "Message" and keeps the form open,
                    // so nothing is written.
                    list.Close();
                    Assert.Equal(new[] { "Message" }, d.Seen);
                }
                Assert.False(list.IsDisposed);
            });
            Assert.Equal("Alpha,Beta", Names());
        }

        [Fact]
        public void AddingARowIsRefusedWhileTheRowAboveCannotBeSaved()
        {
            Db.Reset();
            Db.AddQuery("Alpha");
            Db.AddQuery("Beta");
            Run(form =>
            {
                frmQueryList list = List(form);
                // Moving onto the add-new row saves the row left, or keeps the cursor on it when it cannot be saved.
                Type(list.dgName, 1, "QueryStepName", "Alpha");
                using (Dialogs d = new Dialogs())
                {
                    // Row 1 cannot be saved, so no row is added and the cursor stays on row 1.
                    list.dgName.Row = 2;
                    Assert.Equal(new[] { "Message" }, d.Seen);
                }
                Assert.Equal(new[] { 2, 1 }, new[] { list.dsBaseList.Tables[0].Rows.Count, list.dgName.Row });
                // With a valid name, the same move saves Beta2.
                Type(list.dgName, 1, "QueryStepName", "Beta2");
                list.dgName.Row = 2;
                Assert.Equal("Alpha,Beta2", Names());
            });
        }

        [Fact]
        public void PrintingAnEmptyListSaysThereIsNoData()
        {
            Db.Reset();
            Run(form =>
            {
                using (Dialogs d = new Dialogs())
                {
                    // With no rows, printing only shows the no-data message.
                    Ui.Key(form, Keys.Alt | Keys.P);
                    Assert.Equal(new[] { "Nothing to Print: there is no data." }, d.Seen);
                }
            });
        }
    }
}
