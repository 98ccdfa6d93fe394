using System;

namespace ElroVo.Global
{
    /// <summary>
    /// Reads SqlDataReader values; DBNull gives 0, an empty string or null.
    /// </summary>
    static class Helper
    {
        public static int ObToInt32(object value)
        {
            return value is DBNull ? 0 : Convert.ToInt32(value);
        }

        public static string ObToString(object value)
        {
            return value is DBNull ? string.Empty : Convert.ToString(value);
        }

        public static byte[] ObToByteArray(object value)
        {
            return value as byte[];
        }
    }
}
