/*
 * Static values shared across the app: a date-suffixed string, a date check and token fields set
 * elsewhere.
 */
using IxmeTra.Models;
using System;

namespace IxmeTra.Elements
{
    public class ValueStatic
    {
        private static string yaho = "YAHO_SECRET_PLACEHOLDER";

        public static string getYaho()
        {
            DateTime x = DateTime.Now;
            // In .NET date formats @ and $ are copied literally, so today's local day, year and
            // day follow the prefix.
            return yaho + x.ToString("dd@$yyyy$dd");
        }

        public static bool isThemeTest()
        {
            DateTime xp = DateTime.Parse("2024-12-31");
            DateTime xn = DateTime.Now;
            // True while the fixed date's year and month are both at least the current ones.
            if (xp.Year >= xn.Year && xp.Month >= xn.Month)
            {
                return true;
            }
            return false;
        }
        public static string token = null;
        public static ValueToken valueToken = null;
    }
}
