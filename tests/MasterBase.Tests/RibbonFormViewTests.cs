/*
 * Drives the saved-query detail form through shortcut keys and ribbon buttons against a freshly
 * reset database, then checks both the controls on screen and the rows left in the tables. Each
 * test seeds one or more queries and opens the form in one of two ways: directly, with "view" and
 * a record id, or from the list through OnDialog, which passes the opened detail form to a
 * callback. Dialogs scopes record the message boxes shown while they are open and, where given,
 * answer them.
 */
using System.Windows.Forms;
using MasterBaseExample;
using Xunit;
using static MasterBase.Tests.RibbonExample;

namespace MasterBase.Tests
{
    /// <summary>
    /// The ribbon detail form (frmBaseFormView), through the example's form of one saved query: opened
    /// on its own ("view"), as from a menu, or from the list.
    /// </summary>
    public class RibbonFormViewTests
    {
        /// <summary>
        /// Reads the name box by its control name, so it works whether the form was opened directly
        /// or from the list.
        /// </summary>
        private static string Name(Form form)
        {
            return Ui.Find<TextBox>(form, "txtName").Text;
        }

        [Fact]
        public void FormViewUndoesSavesAndAddsByKeysAndRibbon()
        {
            // Resetting first means the names asserted below depend only on what this test adds.
            Db.Reset();
            long alpha = Db.AddQuery("Alpha");
            Run(form =>
            {
                // Opened with "view" and Alpha's id, the form starts with that record loaded.
                Assert.Equal("Alpha", Name(form));
                Ui.Find<TextBox>(form, "txtName").Text = "Alpha2";
                // Alt+A drops the unsaved edit, so the box shows the stored name Alpha again.
                Ui.Key(form, Keys.Alt | Keys.A);
                Assert.Equal("Alpha", Name(form));
                Ui.Find<TextBox>(form, "txtName").Text = "Alpha2";
                Ui.Key(form, Keys.Alt | Keys.S);
                Assert.Equal("Alpha2", Names());
                // After a save the form is cleared for a new entry: the name is empty and Delete
                // is disabled because there is no saved record.
                Assert.Equal(new object[] { "", false }, new object[] { Name(form), ((frmQueryView)form).rbtnDelete.Enabled });
                // Saving that empty entry writes nothing; the only dialog recorded is "Message".
                using (Dialogs d = new Dialogs())
                {
                    ((frmQueryView)form).rbtnSave.PerformClick();
                    Assert.Equal(new[] { "Message" }, d.Seen);
                }
                // Alt+N starts a new record, and a name plus a query text make Beta a complete
                // entry.
                Ui.Key(form, Keys.Alt | Keys.N);
                Ui.Find<TextBox>(form, "txtName").Text = "Beta";
                Ui.Find<RichTextBox>(form, "rtbQuery").Text = "SELECT 2";
                // The database fails during the save: the form can save again once it is back.
                Db.Exec("RENAME TABLE QueryStep_Mas TO QueryStep_Away");
                // With the table renamed, the insert cannot run and exactly one dialog reports it.
                using (Dialogs d = new Dialogs())
                {
                    ((frmQueryView)form).rbtnSave.PerformClick();
                    Assert.Single(d.Seen);
                }
                Db.Exec("RENAME TABLE QueryStep_Away TO QueryStep_Mas");
                ((frmQueryView)form).rbtnSave.PerformClick();
            }, "view", alpha.ToString());
            // Alpha2 comes from the first save and Beta from the retried one, so the attempt made
            // while the table was renamed wrote no row.
            Assert.Equal("Alpha2,Beta", Names());
        }

        [Fact]
        public void FormViewDeletesUnlessReferenced()
        {
            Db.Reset();
            long alpha = Db.AddQuery("Alpha");
            // A menu entry pointing at Alpha's id makes Menu_Mas refer to Alpha.
            Db.Exec("INSERT INTO Menu_Mas (FormName, FKQueryStepID) VALUES ('Alpha', @ID)", "@ID", alpha);
            Run(form =>
            {
                // Yes answers the confirmation, so the refusal is the second dialog, d.Seen[1].
                using (Dialogs d = new Dialogs(Dialogs.Click("Yes")))
                {
                    Ui.Key(form, Keys.Alt | Keys.D);
                    Assert.StartsWith("The record cannot be deleted because other records refer to it:\r\nMenu_Mas:", d.Seen[1]);
                }
                // Once the menu entry is gone, the same delete through the ribbon button succeeds
                // and clears the fields.
                Db.Exec("DELETE FROM Menu_Mas");
                using (new Dialogs(Dialogs.Click("Yes")))
                {
                    ((frmQueryView)form).rbtnDelete.PerformClick();
                }
                Assert.Equal("", Name(form));
            }, "view", alpha.ToString());
            Assert.Equal("", Names());
        }

        [Fact]
        public void FormViewAsksBeforeQuittingUnlessModal()
        {
            Db.Reset();
            long alpha = Db.AddQuery("Alpha");
            Run(form =>
            {
                // Answering No to the close prompt keeps the form open.
                using (Dialogs d = new Dialogs(Dialogs.Click("No")))
                {
                    Ui.Key(form, Keys.Alt | Keys.X);
                    Assert.Equal(new[] { "Do you want to close this window? Changes that are not saved will be lost." }, d.Seen);
                }
                Assert.False(form.IsDisposed);
                using (new Dialogs(Dialogs.Click("Yes")))
                {
                    ((frmQueryView)form).rbtnExit.PerformClick();
                }
                Assert.True(form.IsDisposed);
            }, "view", alpha.ToString());
            // Opened from the list with Alt+W, the detail form closes on Alt+X without asking
            // anything.
            Run(form => OnDialog(() => Ui.Key(form, Keys.Alt | Keys.W), f =>
            {
                using (Dialogs d = new Dialogs())
                {
                    Ui.Key(f, Keys.Alt | Keys.X);
                    Assert.Empty(d.Seen);
                    Assert.True(f.IsDisposed);
                }
            }), alpha.ToString());
        }

        [Fact]
        public void FormViewFollowsTheUsersRights()
        {
            Db.Reset();
            long alpha = Db.AddQuery("Alpha");
            // Removing edit and delete rights for FormID 501 leaves the loaded record viewable
            // only, while New stays enabled.
            Db.Exec("UPDATE UserRights SET RightEdit = 0, RightDelete = 0 WHERE FormID = 501");
            Run(form =>
            {
                frmQueryView view = (frmQueryView)form;
                Assert.Equal(new[] { true, false, false }, new[] { view.rbtnNew.Enabled, view.rbtnSave.Enabled, view.rbtnDelete.Enabled });
                Ui.Find<TextBox>(form, "txtName").Text = "Alpha2";
                // Without the edit right Alt+S stores nothing, so the name stays Alpha.
                Ui.Key(form, Keys.Alt | Keys.S);
                Assert.Equal("Alpha", Names());
                // Save becomes enabled on a new record, so adding does not need the edit right.
                Ui.Key(form, Keys.Alt | Keys.N);
                Assert.True(view.rbtnSave.Enabled);
            }, "view", alpha.ToString());
            // The global flag hides Delete for every master, whatever the rights.
            Db.Exec("UPDATE UserRights SET RightDelete = 1 WHERE FormID = 501");
            Run(form =>
            {
                // gblboolNepalGST is set before Alt+W opens the detail form, and Delete is then
                // hidden even though the rights allow deleting again.
                SystemClass.General.gblboolNepalGST = true;
                ((frmQueryList)form).dgName.Row = 0;
                // Starting at true makes the assertion fail if the callback never runs.
                bool shown = true;
                OnDialog(() => Ui.Key(form, Keys.Alt | Keys.W), f => shown = ((frmQueryView)f).rbtnDelete.Visible);
                Assert.False(shown);
            });
        }

        [Fact]
        public void FormViewSavesRemarksImagesAndUserDefinedValuesWithTheRecord()
        {
            Db.Reset();
            long alpha = Db.AddQuery("Alpha");
            // The Ribbon_Layout row links frmQueryList to form id 9001, under which the Owner
            // field is defined.
            Db.Exec("INSERT INTO UserDefined_Field (FormID, FieldName, Caption) VALUES ('9001', 'Owner', 'Owner')");
            Db.Exec("INSERT INTO Ribbon_Layout VALUES ('frmQueryList', 'UserDefinedDetailForm', '9001')");
            // Opened from the list with Alt+E, the detail form closes itself after saving, as the
            // IsDisposed check shows.
            Run(form => OnDialog(() => Ui.Key(form, Keys.Alt | Keys.E), f =>
            {
                frmQueryView view = (frmQueryView)f;
                // Remarks, image and user-defined value are all checked only after the single
                // Alt+S below.
                using (new Dialogs(Dialogs.Type("checked", "OK")))
                {
                    Ui.Key(view, Keys.Alt | Keys.M);
                }
                using (new Dialogs(AddImage(Temp("ribbon-image.png"))))
                {
                    view.rbtnUploadImage.PerformClick();
                }
                using (new Dialogs(Dialogs.Type("alice", "OK")))
                {
                    view.rbtnUserDefined.PerformClick();
                }
                Ui.Key(view, Keys.Alt | Keys.S);
                Assert.True(view.IsDisposed);
            }), alpha.ToString());
            // Remarks and images are keyed by FormID 501 and the record id, while the user-defined
            // value is keyed by the id as text.
            Assert.Equal("checked", Db.Scalar("SELECT Remarks FROM Remarks_Mas WHERE FormID = 501 AND RecordID = @ID", "@ID", alpha));
            Assert.Equal("ribbon-image.png", Db.Scalar("SELECT ImageName FROM Image_Dtl WHERE FormID = 501 AND RecordID = @ID", "@ID", alpha));
            Assert.Equal("alice", Db.Scalar("SELECT FieldValue FROM UserDefined_Value WHERE RecordKey = @ID", "@ID", alpha.ToString()));
        }

        [Fact]
        public void MasterLogIsReadOnlyAndCopyToNewAddsARecord()
        {
            Db.Reset();
            Db.AddQuery("Alpha");
            Run(form =>
            {
                frmQueryList list = (frmQueryList)form;
                list.dgName.Row = 0;
                // Ctrl+1 shows the selected row read-only: the record loads, but New, Save, Delete
                // and Cancel Changes are all disabled.
                OnDialog(() => Ui.Key(list, Keys.Control | Keys.D1), f =>
                {
                    frmQueryView view = (frmQueryView)f;
                    Assert.Equal("Alpha", Name(view));
                    Assert.Equal(new[] { false, false, false, false }, new[] { view.rbtnNew.Enabled, view.rbtnSave.Enabled, view.rbtnDelete.Enabled, view.rbtnCancelChanges.Enabled });
                });
                OnDialog(() => Ui.Key(list, Keys.Alt | Keys.W), f =>
                {
                    frmQueryView view = (frmQueryView)f;
                    // rbtnOption2 copies the loaded record into a new one: nUID becomes 0 while
                    // the name is kept, so the save inserts instead of updating.
                    view.rbtnOption2.PerformClick();
                    Assert.Equal(new object[] { 0L, "Alpha" }, new object[] { view.nUID, Name(view) });
                    Ui.Find<TextBox>(view, "txtName").Text = "Alpha copy";
                    Ui.Key(view, Keys.Alt | Keys.S);
                    // After the save the form's dataset holds one row and the name is cleared, and
                    // Alpha itself is left unchanged.
                    Assert.Equal(new object[] { 1, "" }, new object[] { view.dsBase.Tables[0].Rows.Count, Name(view) });
                });
            });
            Assert.Equal("Alpha,Alpha copy", Names());
        }
    }
}
