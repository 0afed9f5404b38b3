using System;
using System.Globalization;
using System.IO;

namespace Uploader.BLL.Models
{
    public static class Utils
    {
        /// <summary>
        /// Creates the folder when it is missing.
        /// </summary>
        public static void CheckDirectory(string path)
        {
            if (!Directory.Exists(path))
                Directory.CreateDirectory(path);
        }

        // Forms in which the upload files carry their dates; the 10 digits at the head of a
        // stock-count file name are yyMMddHHmm.
        private static readonly string[] DateForms =
        {
            "yyMMddHHmm", "yyyyMMdd", "ddMMyyyy", "dd/MM/yyyy", "d/M/yyyy", "dd/MM/yy", "d/M/yy",
            "dd.MM.yyyy", "d.M.yyyy", "dd-MM-yyyy", "yyyy-MM-dd", "dd/MM/yyyy HH:mm", "dd/MM/yyyy HH:mm:ss"
        };

        /// <summary>
        /// Gives date in the form of fallback (dd/MM/yyyy, or dd/MM/yyyy HH:mm when fallback holds a
        /// time), or fallback itself when date is no date.
        /// </summary>
        public static string SetDate(string date, string fallback)
        {
            DateTime d;
            if (date == null || !DateTime.TryParseExact(date.Trim(), DateForms, CultureInfo.InvariantCulture, DateTimeStyles.None, out d))
                return fallback;
            return d.ToString(fallback.Trim().Length > 10 ? "dd/MM/yyyy HH:mm" : "dd/MM/yyyy");
        }
    }
}
