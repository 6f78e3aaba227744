using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using MySqlConnector;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MasterBase.Tests
{
    /// <summary>
    /// Runs a test's code on an STA thread as the program runs its forms, and closes what it left open.
    /// </summary>
    internal static class Ui
    {
        public static void Run(Action action)
        {
            Exception error = null;
            Thread thread = new Thread(() =>
            {
                try
                {
                    action();
                }
                catch (Exception ex)
                {
                    error = ex;
                }
                CloseAll();
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            Assert.True(thread.Join(180000), "the test's window did not finish");
            if (error != null)
            {
                ExceptionDispatchInfo.Capture(error).Throw();
            }
        }

        public static void CloseAll()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().Reverse().ToList())
            {
                form.Dispose();
            }
        }

        /// <summary>Presses keys on the form as the keyboard does (the form previews every key).</summary>
        public static void Key(Form form, Keys keys)
        {
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { new KeyEventArgs(keys) });
            Pump(100);
        }

        /// <summary>Lets the form handle its pending messages (Shown, layout, BeginInvoke) for a while.</summary>
        public static void Pump(int milliseconds = 300)
        {
            DateTime until = DateTime.Now.AddMilliseconds(milliseconds);
            while (DateTime.Now < until)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        public static ToolStripItem Item(ToolStrip strip, string name)
        {
            return strip.Items.Cast<ToolStripItem>().Single(i => i.Name == name);
        }

        /// <summary>Reads a non-public field of a form, for the controls the designer keeps private.</summary>
        public static T Field<T>(object owner, string name)
        {
            for (Type type = owner.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                if (field != null)
                {
                    return (T)field.GetValue(owner);
                }
            }
            throw new MissingFieldException(owner.GetType().Name, name);
        }
    }

    /// <summary>
    /// Answers the modal dialogs (messages, password, filter and other dialogs) that open while it lives, in order,
    /// with the given answers, and records the text of each: a message box's message, else the dialog's caption.
    /// A dialog left without an answer is closed with its first button.
    /// </summary>
    internal sealed class Dialogs : IDisposable
    {
        public readonly List<string> Seen = new List<string>();
        private readonly Queue<Action<Form>> answers;
        private readonly HashSet<Form> handled = new HashSet<Form>();
        private readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();

        public Dialogs(params Action<Form>[] answers)
        {
            this.answers = new Queue<Action<Form>>(answers);
            timer.Interval = 150;
            timer.Tick += Timer_Tick;
            timer.Start();
        }

        private void Timer_Tick(object sender, EventArgs e)
        {
            Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible && !handled.Contains(f));
            if (dialog == null)
            {
                return;
            }
            handled.Add(dialog);
            FieldInfo text = dialog.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
            Seen.Add(text != null ? (string)text.GetValue(dialog) : dialog.Text);
            Action<Form> answer = answers.Count > 0 ? answers.Dequeue() : Click(null);
            dialog.BeginInvoke(answer, dialog);
        }

        /// <summary>Clicks the dialog's button with that text (the first button for null).</summary>
        public static Action<Form> Click(string buttonText)
        {
            return dialog => Buttons(dialog).First(b => buttonText == null || b.Text.Replace("&", "") == buttonText).PerformClick();
        }

        /// <summary>Types the text into the dialog's first text box, then clicks the button.</summary>
        public static Action<Form> Type(string text, string buttonText)
        {
            return dialog =>
            {
                All(dialog).OfType<TextBox>().First().Text = text;
                Click(buttonText)(dialog);
            };
        }

        /// <summary>Answers a message grid (frmDetailGridmsg): each row's message to seen, then OK.</summary>
        public static Action<Form> ReadGrid(Action<string> seen)
        {
            return dialog =>
            {
                foreach (DataGridViewRow row in All(dialog).OfType<DataGridView>().Single().Rows)
                {
                    seen(Convert.ToString(row.Cells[0].Value));
                }
                Click("OK")(dialog);
            };
        }

        public static IEnumerable<Control> All(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (Control child in All(c))
                {
                    yield return child;
                }
            }
        }

        private static IEnumerable<Button> Buttons(Form dialog)
        {
            return All(dialog).OfType<Button>().Where(b => b.Visible);
        }

        public void Dispose()
        {
            timer.Stop();
            timer.Dispose();
        }
    }

    /// <summary>Resets the database to db/schema.sql and loads the start's user, as the program does.</summary>
    internal static class Db
    {
        public static void Reset()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "db", "schema.sql")))
            {
                dir = Path.GetDirectoryName(dir.TrimEnd('/'));
            }
            Exec(File.ReadAllText(Path.Combine(dir, "db", "schema.sql")));
            MasterBase.Program.LoadUser(ConfigurationManager.AppSettings["UserName"]);
        }

        public static long AddQuery(string name, string sql = "SELECT 1")
        {
            Exec("INSERT INTO QueryStep_Mas (QueryStepName, QueryString, FKUserID) VALUES (@N, @Q, 1)", "@N", name, "@Q", sql);
            return Convert.ToInt64(Scalar("SELECT PKID FROM QueryStep_Mas WHERE QueryStepName = @N", "@N", name));
        }

        public static int Exec(string sql, params object[] nameValues)
        {
            using (MySqlConnection con = Open())
            {
                return Command(con, sql, nameValues).ExecuteNonQuery();
            }
        }

        public static object Scalar(string sql, params object[] nameValues)
        {
            using (MySqlConnection con = Open())
            {
                return Command(con, sql, nameValues).ExecuteScalar();
            }
        }

        private static MySqlConnection Open()
        {
            MySqlConnection con = new MySqlConnection(ConfigurationManager.ConnectionStrings["MasterBase"].ConnectionString);
            con.Open();
            return con;
        }

        private static MySqlCommand Command(MySqlConnection con, string sql, object[] nameValues)
        {
            MySqlCommand cmd = new MySqlCommand(sql, con);
            for (int i = 0; i + 1 < nameValues.Length; i += 2)
            {
                cmd.Parameters.AddWithValue((string)nameValues[i], nameValues[i + 1]);
            }
            return cmd;
        }
    }
}
