using System;
using System.Configuration;
using System.Windows.Forms;

namespace MasterBaseExample
{
    /// <summary>
    /// Example of the ribbon base forms on the saved queries. Without arguments it opens the list; with a record
    /// id the list opens on that record; "view [id]" opens the detail form on its own, as a menu would.
    /// </summary>
    public static class Program
    {
        [STAThread]
        public static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            MasterBase.Program.LoadUser(ConfigurationManager.AppSettings["UserName"]);
            string formID = ConfigurationManager.AppSettings["QueryDesignerFormID"];
            if (args.Length > 0 && args[0] == "view")
            {
                Application.Run(new frmQueryView(formID, args.Length > 1 ? long.Parse(args[1]) : 0));
            }
            else
            {
                Application.Run(new frmQueryList(formID) { SearchID = args.Length > 0 ? long.Parse(args[0]) : 0 });
            }
        }
    }
}
