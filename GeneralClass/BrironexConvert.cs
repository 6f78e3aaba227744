/*
 * Converts loosely typed values to string, long, int, bool or DateTime. Each method catches any
 * conversion error and returns its fallback instead.
 */
using System;

namespace GeneralClass
{
    /// <summary>
    /// Conversions that never throw: null, DBNull and values that do not convert give "", 0, false or
    /// DateTime.MinValue.
    /// </summary>
    public static class BrironexConvert
    {
        public static string ToString(object o)
        {
            return (o == null || o == DBNull.Value) ? "" : o.ToString();
        }

        public static long ToInt64(object o)
        {
            try
            {
                // Convert rounds fractions to the nearest even integer, e.g. 2.5 gives 2 and 3.5
                // gives 4; text such as "abc" throws and yields 0.
                return (o == null || o == DBNull.Value) ? 0 : Convert.ToInt64(o);
            }
            catch
            {
                return 0;
            }
        }

        public static int ToInt32(object o)
        {
            try
            {
                // A value beyond the int range, e.g. 3000000000, overflows and yields 0 rather
                // than a clipped number.
                return (o == null || o == DBNull.Value) ? 0 : Convert.ToInt32(o);
            }
            catch
            {
                return 0;
            }
        }

        public static bool ToBoolean(object o)
        {
            try
            {
                // Convert.ToBoolean accepts only "True" or "False" text. Other text such as "yes"
                // fails here and again in ToInt64, giving false.
                return (o != null && o != DBNull.Value) && Convert.ToBoolean(o);
            }
            catch
            {
                // Text such as "1" or "0".
                return ToInt64(o) != 0;
            }
        }

        public static DateTime ToDateTime(object o)
        {
            try
            {
                return (o == null || o == DBNull.Value) ? DateTime.MinValue : Convert.ToDateTime(o);
            }
            catch
            {
                return DateTime.MinValue;
            }
        }
    }
}
