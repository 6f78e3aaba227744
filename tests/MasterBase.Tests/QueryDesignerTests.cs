/*
 * End-to-end tests for the Query Designer, covering the password-gated list (QueryCreate) and the
 * query form (frmQueryCreate), each run inside Ui.Run after Db.Reset. A test opens the list or the
 * form directly, sets control text and presses buttons found by name, and then checks both the
 * controls and the database rows. Modal windows that open during a step are answered by the
 * handlers given to a Dialogs scope, taken in the order the windows appear inside its using block,
 * and Seen keeps their text for assertions. Some steps need a certain order: the password handler
 * must be in place before the list's constructor runs, and a row must be selected in dgMain before
 * Edit or pin is pressed.
 */
using System;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace MasterBase.Tests
{
    /// <summary>
    /// The Query Designer, run through QueryCreate and frmQueryCreate as MasterBase.exe joins them.
    /// </summary>
    public class QueryDesignerTests
    {
        /// <summary>
        /// The password typed into the prompt that QueryCreate raises. The gate test shows that any
        /// other text leaves the list disposed.
        /// </summary>
        private static readonly string Password = ConfigurationManager.AppSettings["DBSysPassword"];

        /// <summary>
        /// The Dialogs scope wraps only the constructor, because the password prompt is raised
        /// while the list is being built. Show comes after the prompt is answered. "501" is the
        /// form ID whose UserRights rows the rights test changes.
        /// </summary>
        private static QueryCreate OpenList()
        {
            QueryCreate list;
            using (new Dialogs(Dialogs.Type(Password, "OK")))
            {
                list = new QueryCreate("501");
            }
            list.Show();
            Ui.Pump();
            return list;
        }

        /// <summary>
        /// An id of 0 opens a blank new record that a save inserts. Any other id loads that saved
        /// QueryStep_Mas row into the form.
        /// </summary>
        private static frmQueryCreate OpenQuery(long id)
        {
            frmQueryCreate form = new frmQueryCreate("501", id);
            form.Show();
            Ui.Pump();
            return form;
        }

        /// <summary>
        /// PerformClick runs the button's Click handlers as a user click would, so validation
        /// messages and confirmations can open and must be answered by an enclosing Dialogs scope.
        /// </summary>
        private static void Click(Control parent, string name)
        {
            Ui.Find<Button>(parent, name).PerformClick();
            Ui.Pump(100);
        }

        /// <summary>
        /// Setting Text raises TextChanged when the value changes. The help test relies on this,
        /// because a partial name typed into a combo clears the type box.
        /// </summary>
        private static void SetText(Control parent, string name, string text)
        {
            Ui.Find<Control>(parent, name).Text = text;
        }

        /// <summary>
        /// The result grid's DataSource, cast to DataTable. It stays null until an execute
        /// succeeds, which the empty-query test asserts.
        /// </summary>
        private static DataTable Result(frmQueryCreate form)
        {
            return (DataTable)Ui.Find<DataGridView>(form, "dgResult").DataSource;
        }

        /// <summary>Picks the item of a help combo as the user's click in its list does.</summary>
        private static void Pick(Control combo, string item)
        {
            // The combo's list is the DataTable it is bound to, and its first column holds the
            // names that are matched.
            DataTable items = (DataTable)((BrironexControls.BrironexComboBox)combo).DataSource;
            // Builds a filter on the first column, such as that column's name = 'QueryStep_Mas'
            // for cbotable, and takes the index of the first matching row. No match makes [0]
            // throw, which fails the test instead of picking nothing.
            int index = items.Rows.IndexOf(items.Select(items.Columns[0].ColumnName + " = '" + item + "'")[0]);
            // Calls C1Combo's non-public instance Pick with the row index, as a click in the
            // drop-down list does, so the combo's pick handlers fill the dependent combo or type
            // box.
            typeof(C1.Win.C1List.C1Combo).GetMethod("Pick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(combo, new object[] { index });
        }

        [Fact]
        public void PasswordGate_OnlyTheDatabaseSystemPasswordOpensTheList()
        {
            // A wrong password does not make the constructor throw. It leaves the form disposed,
            // whereas the right one leaves the list alive and shown.
            Ui.Run(() =>
            {
                Db.Reset();
                QueryCreate refused;
                using (new Dialogs(Dialogs.Type("not-the-password", "OK")))
                {
                    refused = new QueryCreate("501");
                }
                Assert.True(refused.IsDisposed);

                QueryCreate list = OpenList();
                Assert.False(list.IsDisposed);
                Assert.True(list.Visible);
            });
        }

        [Fact]
        public void QueryList_ShowsTheSavedQueriesWithoutTheirConnection()
        {
            Ui.Run(() =>
            {
                Db.Reset();
                Db.AddQuery("Users", "SELECT * FROM User_Mas");
                Db.AddQuery("Rights", "SELECT * FROM UserRights");
                QueryCreate list = OpenList();

                Assert.Equal(2, list.dgMain.RowCount);
                // Row order in dgMain is not asserted, so the names are sorted before being
                // compared.
                Assert.Equal(new[] { "Rights", "Users" }, Enumerable.Range(0, 2).Select(i => ((DataRowView)list.dgMain[i]).Row["QueryStepName"].ToString()).OrderBy(n => n));
                // Only visible columns count: the Connection field is in the data but must not be
                // shown.
                string[] shown = ((DataGridView)list.dgMain).Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).Select(c => c.HeaderText).ToArray();
                Assert.Contains("QueryStepName", shown);
                Assert.DoesNotContain("Connection", shown);
            });
        }

        [Fact]
        public void NewAndEditFromTheList_OpenTheQueryFormAndReloadTheList()
        {
            Ui.Run(() =>
            {
                Db.Reset();
                QueryCreate list = OpenList();
                // New opens the query form modally, so the handler fills and saves it inside that
                // dialog. The RowCount of 1 afterwards shows that the list reloads when the form
                // closes.
                using (new Dialogs(form =>
                {
                    SetText(form, "txtQueryName", "Users");
                    SetText(form, "rtbQueries", "SELECT * FROM User_Mas");
                    Click(form, "btnSave");
                }))
                {
                    Ui.Item(list.tsAddOption, "btnNew").PerformClick();
                }
                Assert.Equal(1, list.dgMain.RowCount);

                string shownName = null;
                using (new Dialogs(form =>
                {
                    shownName = Ui.Find<Control>(form, "txtQueryName").Text;
                    SetText(form, "txtQueryName", "All users");
                    Click(form, "btnSave");
                }))
                {
                    // Edit opens whichever row is current, so row 0 is selected first. The handler
                    // then sees the saved name before renaming it.
                    list.dgMain.Row = 0;
                    Ui.Item(list.tsAddOption, "btnEdit").PerformClick();
                }
                Assert.Equal("Users", shownName);
                Assert.Equal("All users", ((DataRowView)list.dgMain[0]).Row["QueryStepName"]);
                // Exactly one row carries the new name, so Edit updated the record instead of
                // inserting a second one.
                Assert.Equal(1L, Db.Scalar("SELECT COUNT(*) FROM QueryStep_Mas WHERE QueryStepName = 'All users'"));
            });
        }

        [Fact]
        public void QueryForm_SavesUndoesAndDeletesARecord()
        {
            Ui.Run(() =>
            {
                Db.Reset();
                frmQueryCreate form = OpenQuery(0);
                SetText(form, "txtQueryName", "Users");
                SetText(form, "rtbQueries", "SELECT * FROM User_Mas");
                SetText(form, "txtNoOfRecord", "25");
                // Save and New stores the record and then clears the form for the next one, as the
                // empty name shows.
                Click(form, "btnSaveAndNew");
                Assert.Equal("", Ui.Find<Control>(form, "txtQueryName").Text);
                // The record is found by name, the parsed record count of 25 and FKUserID 1, so
                // all three fields must have been saved.
                long id = Convert.ToInt64(Db.Scalar("SELECT PKID FROM QueryStep_Mas WHERE QueryStepName = 'Users' AND NoOfRecord = 25 AND FKUserID = 1"));
                form.Dispose();

                // DATE_MODIFIED is stored year first. The label must show it day first, as
                // day/month/year.
                Db.Exec("UPDATE QueryStep_Mas SET DATE_MODIFIED = '2026-01-02' WHERE PKID = @ID", "@ID", id);
                form = OpenQuery(id);
                Assert.Equal("admin", Ui.Find<Control>(form, "lblLastModifiedByDisplay").Text);
                Assert.Contains("02/01/2026", Ui.Find<Control>(form, "lblLastModifiedDateDisplay").Text);
                SetText(form, "txtQueryName", "Changed");
                // Cancel Changes reloads the saved record, so the edited name goes back to
                // "Users".
                Click(form, "btnCancelChanges");
                Assert.Equal("Users", Ui.Find<Control>(form, "txtQueryName").Text);

                // Delete asks for confirmation first. Answering Yes removes the only row and
                // clears the form.
                using (new Dialogs(Dialogs.Click("Yes")))
                {
                    Click(form, "btnDelete");
                }
                Assert.Equal(0L, Db.Scalar("SELECT COUNT(*) FROM QueryStep_Mas"));
                Assert.Equal("", Ui.Find<Control>(form, "txtQueryName").Text);
            });
        }

        [Fact]
        public void QueryForm_SavesACopyAsANewRecordAndSavesAgainAfterAFailure()
        {
            Ui.Run(() =>
            {
                Db.Reset();
                long id = Db.AddQuery("Users");
                frmQueryCreate form = OpenQuery(id);
                // A copy to new, as a derived form starts it: the copy is saved once, then a new record starts blank.
                form.IsCopyToNew = true;
                // SetForm is called again with IsCopyToNew set, so the loaded record is treated as
                // a copy.
                form.SetForm(id);
                SetText(form, "txtQueryName", "Users copy");
                Click(form, "btnSaveAndNew");
                SetText(form, "txtQueryName", "Rights");
                SetText(form, "rtbQueries", "SELECT 2");
                // The database fails during the save: the form can save again once it is back.
                Db.Exec("RENAME TABLE QueryStep_Mas TO QueryStep_Away");
                using (Dialogs dialogs = new Dialogs())
                {
                    // The failed save must raise exactly one message, not a chain of errors.
                    Click(form, "btnSave");
                    Assert.Single(dialogs.Seen);
                }
                Db.Exec("RENAME TABLE QueryStep_Away TO QueryStep_Mas");
                Click(form, "btnSave");
                // The result lists three names: the original "Users" still exists beside "Users
                // copy", so the copy was inserted instead of overwriting, and "Rights" was stored
                // by the save that followed the failed one.
                Assert.Equal("Rights,Users,Users copy", Db.Scalar("SELECT GROUP_CONCAT(QueryStepName ORDER BY QueryStepName) FROM QueryStep_Mas"));
            });
        }

        [Fact]
        public void QueryForm_RefusesAnEmptyOrDuplicateName()
        {
            Ui.Run(() =>
            {
                Db.Reset();
                Db.AddQuery("Users");
                frmQueryCreate form = OpenQuery(0);
                var messages = new System.Collections.Generic.List<string>();
                // Two handlers for two messages: the save with an empty name, then the save with a
                // duplicate name.
                using (new Dialogs(Dialogs.ReadGrid(messages.Add), Dialogs.ReadGrid(messages.Add)))
                {
                    SetText(form, "rtbQueries", "SELECT 2");
                    Click(form, "btnSave");
                    // "users" differs from the saved "Users" only in case, yet it is refused as
                    // not unique, so the duplicate check ignores case.
                    SetText(form, "txtQueryName", "users");
                    Click(form, "btnSave");
                }
                Assert.Contains(messages, m => m.Contains("Query Name") && !m.Contains("unique"));
                Assert.Contains(messages, m => m.Contains("unique"));
                // Neither refused save may insert a row, so only the seeded query remains.
                Assert.Equal(1L, Db.Scalar("SELECT COUNT(*) FROM QueryStep_Mas"));
            });
        }

        [Fact]
        public void QueryForm_DeleteIsRefusedWhileAMenuEntryRefersToTheQuery()
        {
            Ui.Run(() =>
            {
                Db.Reset();
                long id = Db.AddQuery("Users");
                // A Menu_Mas row now points at the query through FKQueryStepID.
                Db.Exec("INSERT INTO Menu_Mas (FormName, FKQueryStepID) VALUES ('Users', @ID)", "@ID", id);
                frmQueryCreate form = OpenQuery(id);
                // The first dialog is the delete confirmation (Yes). The second is the refusal
                // (OK), whose text must name Menu_Mas, and the query row survives.
                using (Dialogs dialogs = new Dialogs(Dialogs.Click("Yes"), Dialogs.Click("OK")))
                {
                    Click(form, "btnDelete");
                    Assert.Contains("Menu_Mas", dialogs.Seen[1]);
                }
                Assert.Equal(1L, Db.Scalar("SELECT COUNT(*) FROM QueryStep_Mas"));
            });
        }

        [Fact]
        public void QueryForm_ButtonsFollowTheUsersRights()
        {
            Ui.Run(() =>
            {
                Db.Reset();
                // Edit and delete rights are removed, while RightAdd is left as it was.
                Db.Exec("UPDATE UserRights SET RightEdit = 0, RightDelete = 0 WHERE FormID = 501");
                // The user is loaded again after each UserRights change, so the form reads the new
                // rights.
                MasterBase.Program.LoadUser("admin");
                long id = Db.AddQuery("Users");

                frmQueryCreate form = OpenQuery(id);
                // An existing record with no edit right cannot be saved, and with no delete right
                // cannot be deleted.
                Assert.False(Ui.Find<Button>(form, "btnSave").Enabled);
                Assert.False(Ui.Find<Button>(form, "btnDelete").Enabled);
                form.Dispose();

                // The global flag hides Delete for every master, whatever the rights.
                Db.Exec("UPDATE UserRights SET RightDelete = 1 WHERE FormID = 501");
                MasterBase.Program.LoadUser("admin");
                // The flag is static and shared by every test, so the finally block resets it even
                // when an assertion fails.
                SystemClass.General.gblboolNepalGST = true;
                try
                {
                    form = OpenQuery(id);
                    Assert.False(Ui.Find<Button>(form, "btnDelete").Visible);
                    form.Dispose();
                }
                finally
                {
                    SystemClass.General.gblboolNepalGST = false;
                }

                // A new record's Save stays enabled because the add right was not changed,
                // although the edit right is 0.
                form = OpenQuery(0);
                Assert.True(Ui.Find<Button>(form, "btnSave").Enabled);
            });
        }

        [Fact]
        public void QueryForm_AsksBeforeClosingFromItsCloseButton()
        {
            Ui.Run(() =>
            {
                Db.Reset();
                frmQueryCreate form = OpenQuery(0);
                // Closing from btnClose asks for confirmation. Answering No must keep the form
                // open, and exactly one question is asked.
                using (Dialogs dialogs = new Dialogs(Dialogs.Click("No")))
                {
                    form.btnClose.PerformClick();
                    Ui.Pump();
                    Assert.Single(dialogs.Seen);
                }
                Assert.False(form.IsDisposed);
                Assert.True(form.Visible);
            });
        }

        [Fact]
        public void Execute_BindsTheValuesAndDatesAndShowsTheResult()
        {
            Ui.Run(() =>
            {
                Db.Reset();
                // Each parameter maps to an input: @Value1, @Value2 and @ID to text boxes,
                // @FromDate and @ToDate to the date pickers, and @Customer to the customer filter,
                // which is left unset here.
                long id = Db.AddQuery("Values", "SELECT @Value1 AS V1, @Value2 AS V2, @ID AS ID, DATE(@FromDate) AS F, DATE(@ToDate) AS T, @Customer AS C");
                frmQueryCreate form = OpenQuery(id);
                SetText(form, "txtValue1", "a");
                SetText(form, "txtValue2", "b");
                SetText(form, "txtID", "7");
                Ui.Find<BrironexControls.BrironexDateTimePicker>(form, "dtpFromDate").Value = new DateTime(2026, 1, 1);
                Ui.Find<BrironexControls.BrironexDateTimePicker>(form, "dtpToDate").Value = new DateTime(2026, 1, 31);
                Click(form, "btnExecute");

                DataRow row = Result(form).Rows[0];
                // txtID comes back as the string "7", not a number. With no customer picked,
                // @Customer is bound as NULL, which gives DBNull.
                Assert.Equal(new object[] { "a", "b", "7", new DateTime(2026, 1, 1), new DateTime(2026, 1, 31), DBNull.Value },
                    new[] { row["V1"], row["V2"], row["ID"], row["F"], row["T"], row["C"] });
                // The placeholder new row is excluded, so the grid shows exactly the one result
                // row.
                Assert.Equal(1, Ui.Find<DataGridView>(form, "dgResult").Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow));
            });
        }

        [Fact]
        public void ExecuteAndAnalysis_AskForAQueryWhenTheTextIsEmpty()
        {
            Ui.Run(() =>
            {
                Db.Reset();
                frmQueryCreate form = OpenQuery(0);
                using (Dialogs dialogs = new Dialogs())
                {
                    Click(form, "btnExecute");
                    Click(form, "btnShowAnalysis");
                    // Each button, run on an empty query text, must show one message that mentions
                    // "query".
                    Assert.Equal(2, dialogs.Seen.Count(s => s.Contains("query")));
                }
                // No result is bound and no analysis window opens, so both buttons stop before
                // running anything.
                Assert.Null(Result(form));
                Assert.Empty(Application.OpenForms.OfType<frmQueryAnalysis>());
            });
        }

        [Fact]
        public void ShowResultInAnalysisGrid_OpensTheAnalysisWindowOnTheResult()
        {
            Ui.Run(() =>
            {
                Db.Reset();
                // The query is ordered by FormID, so the seeded rights rows come out 3 and then
                // 501.
                long id = Db.AddQuery("Rights", "SELECT FormID, RightAdd FROM UserRights ORDER BY FormID");
                frmQueryCreate form = OpenQuery(id);
                Click(form, "btnShowAnalysis");

                frmQueryAnalysis analysis = Application.OpenForms.OfType<frmQueryAnalysis>().Single();
                // The analysis window's grid is found by searching its controls, and its first
                // column must carry the query's rows.
                DataGridView grid = Dialogs.All(analysis).OfType<DataGridView>().First();
                Assert.Equal(new[] { "3", "501" }, grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => r.Cells[0].Value.ToString()));
            });
        }

        [Fact]
        public void FilterDialogs_ListTheDatabasesRowsAndTheirPicksReachExecute()
        {
            Ui.Run(() =>
            {
                Db.Reset();
                // Party rows split by PartyType: 'C' rows (Acme, Beta) should reach the customer
                // dialog and the 'V' row (Cargo) the vendor dialog. Location_Mas gets one row as
                // well.
                Db.Exec("INSERT INTO Party_Mas (PKID, PartyName, PartyType) VALUES (1, 'Acme', 'C'), (2, 'Beta', 'C'), (3, 'Cargo', 'V');" +
                    "INSERT INTO Account_Mas (PKID, AccountName) VALUES (4, 'Cash'); INSERT INTO Product_Mas (PKID, ProductName) VALUES (5, 'Bolt'), (6, 'Nut');" +
                    "INSERT INTO Location_Mas (PKID, LocationName) VALUES (7, 'Store')");
                long id = Db.AddQuery("Filters", "SELECT @Customer AS C, @Vendor AS V, @Account AS A, @Product AS P");
                frmQueryCreate form = OpenQuery(id);
                var listed = new System.Collections.Generic.List<string>();
                // Each dialog handler records every row's name from the second cell, ticks the
                // first cell when the name is in the list, and then presses OK. It reads every
                // grid in the dialog.
                Func<string[], Action<Form>> tick = names => dialog =>
                {
                    foreach (DataGridViewRow row in Dialogs.All(dialog).OfType<DataGridView>().SelectMany(g => g.Rows.Cast<DataGridViewRow>()))
                    {
                        listed.Add(row.Cells[1].Value.ToString());
                        row.Cells[0].Value = names.Contains(row.Cells[1].Value.ToString());
                    }
                    Dialogs.Click("OK")(dialog);
                };
                // The four handlers answer the four filter buttons in click order: Customer,
                // Vendor, Account, Product.
                using (new Dialogs(tick(new[] { "Acme", "Beta" }), tick(new[] { "Cargo" }), tick(new[] { "Cash" }), tick(new[] { "Nut", "Store" })))
                {
                    Click(form, "btnCustomer");
                    Click(form, "btnVendorFilter");
                    Click(form, "btnAccount");
                    Click(form, "btnProduct");
                }
                // The product dialog lists Store from Location_Mas after Bolt and Nut, so that
                // dialog holds a location grid too. Customers show only type 'C' and vendors only
                // type 'V'.
                Assert.Equal(new[] { "Acme", "Beta", "Cargo", "Cash", "Bolt", "Nut", "Store" }, listed);

                Click(form, "btnExecute");
                DataRow row0 = Result(form).Rows[0];
                // The picked rows reach the query as comma-joined PKIDs: ticking Acme and Beta
                // gives "1,2". Only Nut is bound to @Product, because this query has no parameter
                // for the ticked Store.
                Assert.Equal(new object[] { "1,2", "3", "4", "6" }, new[] { row0["C"], row0["V"], row0["A"], row0["P"] });
            });
        }

        [Fact]
        public void Help_ShowsTheTypeOfAColumnAndOfAProcedureParameter()
        {
            Ui.Run(() =>
            {
                Db.Reset();
                // A procedure with one INT parameter, so the parameter help has a known type to
                // show.
                Db.Exec("DROP PROCEDURE IF EXISTS spCount; CREATE PROCEDURE spCount(IN pCount INT) SELECT pCount");
                frmQueryCreate form = OpenQuery(0);
                // Picking the table fills the column combo, which must happen before a column can
                // be picked.
                Pick(Ui.Find<Control>(form, "cbotable"), "QueryStep_Mas");
                Pick(Ui.Find<Control>(form, "cboColumns"), "QueryString");
                // QueryString's type is reported as "text".
                Assert.Equal("text", Ui.Find<Control>(form, "txtType").Text);
                // A name typed in part matches no column yet.
                SetText(form, "cboColumns", "Query");
                Assert.Equal("", Ui.Find<Control>(form, "txtType").Text);

                // Picking the procedure fills the parameter combo, in the same order as table then
                // column.
                Pick(Ui.Find<Control>(form, "cboSelectProcedure"), "spCount");
                Pick(Ui.Find<Control>(form, "cboParameter"), "pCount");
                Assert.Equal("int", Ui.Find<Control>(form, "txtParameterType").Text);
                SetText(form, "cboParameter", "pCo");
                Assert.Equal("", Ui.Find<Control>(form, "txtParameterType").Text);
            });
        }

        [Fact]
        public void PinToMenu_AddsTheQueryOnceThenReportsTheNameAsTaken()
        {
            Ui.Run(() =>
            {
                Db.Reset();
                Db.AddQuery("Users");
                QueryCreate list = OpenList();
                list.dgMain.Row = 0;
                using (Dialogs dialogs = new Dialogs())
                {
                    // The toolbar button pins the selected query first, and then the Ctrl+Alt+P
                    // shortcut tries again.
                    Ui.Item(list.tsAddOption, "btnpinquery").PerformClick();
                    Ui.Pump();
                    Ui.Key(list, Keys.Control | Keys.Alt | Keys.P);
                    Assert.Equal(2, dialogs.Seen.Count);
                    // The first pin succeeds with a message that does not say "unique". The second
                    // reports that the name is taken, and Menu_Mas keeps a single "Users" entry.
                    Assert.DoesNotContain("unique", dialogs.Seen[0]);
                    Assert.Contains("unique", dialogs.Seen[1]);
                }
                Assert.Equal(1L, Db.Scalar("SELECT COUNT(*) FROM Menu_Mas WHERE FormName = 'Users'"));
            });
        }

        [Fact]
        public void UserDefined_FieldsAreSavedWithTheRecordAndDeletedWithIt()
        {
            Ui.Run(() =>
            {
                Db.Reset();
                long id = Db.AddQuery("Users");
                // The Ribbon_Layout row gives QueryCreate the user-defined form 77, which has one
                // field, Owner.
                Db.Exec("INSERT INTO Ribbon_Layout (FormName, LayoutKey, LayoutValue) VALUES ('QueryCreate', 'UserDefinedDetailForm', '77');" +
                    "INSERT INTO UserDefined_Field (FormID, FieldName, Caption) VALUES ('77', 'Owner', 'Owner')");
                QueryCreate list = OpenList();
                list.dgMain.Row = 0;
                // Runs inside the query form: tsbUserDefined opens the user-defined dialog, which
                // the second handler fills with "Ann" before btnSave is pressed.
                Action<Form> openUserDefined = form => ((frmQueryCreate)form).tsAddOption.Items["tsbUserDefined"].PerformClick();
                using (new Dialogs(form => { openUserDefined(form); Click(form, "btnSave"); }, Dialogs.Type("Ann", "OK")))
                {
                    Ui.Item(list.tsAddOption, "btnEdit").PerformClick();
                }
                // The value is stored under the record's PKID as text, so RecordKey matches
                // id.ToString().
                Assert.Equal("Ann", Db.Scalar("SELECT FieldValue FROM UserDefined_Value WHERE RecordKey = @K", "@K", id.ToString()));

                // The form's own delete is confirmed with Yes. The user-defined values go with the
                // record, and the list reloads empty.
                using (new Dialogs(form => Click(form, "btnDelete"), Dialogs.Click("Yes")))
                {
                    Ui.Item(list.tsAddOption, "btnEdit").PerformClick();
                }
                Assert.Equal(0L, Db.Scalar("SELECT COUNT(*) FROM UserDefined_Value"));
                Assert.Equal(0, list.dgMain.RowCount);
            });
        }
    }
}
