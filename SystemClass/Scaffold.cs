// SCAFFOLD: declarations only, to be replaced by the real classes.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace SystemClass
{
    public class SystemDef                                                       
    {
        public long UserID; /*M*/
        public bool DotMatrixPrinter; /*M*/
        public bool ThermalPrinter; /*M*/
        public bool MinRibbon; /*M*/
        public bool IsAdmin; /*M*/
        public string UserName; /*M*/
        public string DateFormat; /*M*/
    }
}

namespace SystemClass
{
    public static class General
    {
        public enum FormMode
        {
            Add, /*M*/
            AddNew, /*M*/
            Edit, /*M*/
            Editing, /*M*/
            Modify, /*M*/
            ViewData, /*M*/
        }
        public static DataSet gbldsRights; /*M*/
        public static bool gblboolNepalGST; /*M*/
        public static SystemClass.SystemDef objSystemDef; /*M*/
        public static string gblstrRGProductName; /*M*/
        public static string SetDate(DateTime d) { throw null; } /*M*/
    }
    public static class MessageClass
    {
        public static void Show(string msgCode) { } /*M*/
        public static void Show(string msgCode, string caption) { } /*M*/
        public static void Show(string msgCode, string param, string caption) { } /*M*/
        public static void Show(string msgCode, bool b) { } /*M*/
        public static bool ShowYesNoMsg(string msgCode, string caption, MessageBoxDefaultButton defaultButton) { throw null; } /*M*/
        public static void ErrorHandling(string msgCode, Exception ex, bool b, string message, string source) { } /*M*/
        public static string GetMessage(string msgCode) { throw null; } /*M*/
    }
}
