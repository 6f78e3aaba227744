using System;
using System.Configuration;
using System.Windows.Forms;

namespace MasterBase
{
    public static class Program
    {
        /// <summary>
        /// The start: loads the user and rights named in App.config, then opens the Query Designer list,
        /// which asks for the database system password first.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            LoadUser(ConfigurationManager.AppSettings["UserName"]);
            QueryCreate frmQueryList = new QueryCreate(ConfigurationManager.AppSettings["QueryDesignerFormID"]);
            if (!frmQueryList.IsDisposed)
            {
                Application.Run(frmQueryList);
            }
        }

        /// <summary>
        /// Loads the user into General.objSystemDef and the user's rights into General.gbldsRights.
        /// </summary>
        public static void LoadUser(string UserName)
        {
            wsTrekkerWinServices.wsGeneralService objwsGeneral = new wsTrekkerWinServices.wsGeneralService();
            SystemClass.General.objSystemDef = objwsGeneral.wsGetSystemDef(UserName);
            SystemClass.General.gbldsRights = objwsGeneral.wsGetUserRights(SystemClass.General.objSystemDef.UserID);
        }
    }
}
