// SCAFFOLD: declarations only, to be replaced by the real classes.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace GeneralClass
{
    public static class BrironexConvert
    {
        public static long ToInt64(object o) { throw null; } /*M*/
        public static int ToInt32(object o) { throw null; } /*M*/
        public static string ToString(object o) { throw null; } /*M*/
        public static bool ToBoolean(object o) { throw null; } /*M*/
        public static DateTime ToDateTime(object o) { throw null; } /*M*/
    }
}
