using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using BrironexControls;
using Xunit;

namespace MasterBase.Tests
{
    /// <summary>
    /// Runs the example program (examples/) as a user starts it, in an application domain of its own: there it is
    /// the entry assembly, which frmBseMaster.OpenForm creates the detail form from. A test's steps run on the
    /// program's UI thread with its first form; they are a static method, as they cross into that domain.
    /// </summary>
    internal sealed class RibbonExample : MarshalByRefObject
    {
        public static void Run(Action<Form> steps, params string[] args)
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            AppDomain domain = AppDomain.CreateDomain("MasterBaseExample", null, new AppDomainSetup
            {
                ApplicationBase = dir,
                ConfigurationFile = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile
            });
            Thread thread = new Thread(() => domain.ExecuteAssembly(Path.Combine(dir, "MasterBaseExample.exe"), args));
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            RibbonExample remote = (RibbonExample)domain.CreateInstanceAndUnwrap(typeof(RibbonExample).Assembly.FullName, typeof(RibbonExample).FullName);
            string error = remote.Drive(steps);
            Assert.True(error == null, error);
            Assert.True(thread.Join(60000), "the example did not end");
            AppDomain.Unload(domain);
        }

        // In the example's domain: waits for its form, runs the steps on its thread, then closes what is open.
        public string Drive(Action<Form> steps)
        {
            Form main = null;
            for (int i = 0; i < 600 && main == null; i++)
            {
                Thread.Sleep(100);
                main = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.IsHandleCreated && f.Visible);
            }
            string error = main == null ? "the example showed no form" : "the steps did not finish";
            IAsyncResult done = main == null ? null : main.BeginInvoke((MethodInvoker)delegate
            {
                try
                {
                    Ui.Pump();
                    steps(main);
                    error = null;
                }
                catch (Exception ex)
                {
                    error = ex.ToString();
                }
                Ui.CloseAll();
            });
            if (done != null)
            {
                done.AsyncWaitHandle.WaitOne(150000);
            }
            return error;
        }

        public static string Names()
        {
            return Convert.ToString(Db.Scalar("SELECT GROUP_CONCAT(QueryStepName ORDER BY QueryStepName) FROM QueryStep_Mas"));
        }

        /// <summary>Types into a grid cell as the user does: the cell gets the cursor, its editor the text.</summary>
        public static bool Type(BrironexTrueDbGridNew grid, int row, string field, string text)
        {
            DataGridView view = grid;
            view.CurrentCell = view.Rows[row].Cells[view.Columns[field].Index];
            bool editing = view.BeginEdit(true);
            if (editing)
            {
                view.EditingControl.Text = text;
                view.EndEdit();
            }
            Ui.Pump(100);
            return editing;
        }

        /// <summary>Runs the steps on the modal form that open shows, then closes it if still open.</summary>
        public static void OnDialog(Action open, Action<Form> steps)
        {
            Dialogs dialogs = null;
            dialogs = new Dialogs(f =>
            {
                dialogs.Dispose();
                steps(f);
                if (!f.IsDisposed)
                {
                    f.Close();
                }
            });
            open();
            dialogs.Dispose();
        }

        /// <summary>Answers a file dialog with the file name and the button.</summary>
        public static Action<Form> File(string fileName, string button)
        {
            return f =>
            {
                Dialogs.All(f).OfType<ComboBox>().Last(c => c.GetType() == typeof(ComboBox)).Text = fileName;
                Dialogs.Click(button)(f);
            };
        }

        /// <summary>Answers the images dialog: a new image file added through its file dialog, then OK.</summary>
        public static Action<Form>[] AddImage(string fileName)
        {
            new System.Drawing.Bitmap(4, 4).Save(fileName);
            return new Action<Form>[] { f => { Dialogs.Click("Add...")(f); Dialogs.Click("OK")(f); }, File(fileName, "Open") };
        }

        public static string Temp(string name)
        {
            return Path.Combine(Path.GetTempPath(), name);
        }

    }
}
