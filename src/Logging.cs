/*
 * Appends timestamped, level-tagged lines to a monthly log file under the application's logs
 * folder. Any failure while opening or writing is swallowed, so logging never interrupts the
 * caller.
 */
using System;
using System.Text;
using System.IO;

namespace ActiveDirectoryExport
{
    class Logging
    {
        /// <summary>
        /// Level codes that callers pass as the type argument of writeLog; getTypeString turns any
        /// other value into INVALID.
        /// </summary>
        public static int ERROR=0;
        public static int INFO = 1;
        public static int WARN = 2;
        public static int DEBUG = 3;

        public static void writeLog(string text, int type)
        {
            try
            {
                // The file name changes each month: month 7 gives Application_07 followed by the
                // four-digit year. The logs folder must already exist, or the open throws and the
                // message is silently dropped.
                String path = GlobalParameters.APP_PATH + "\\logs\\" + getLogFileName() + ".log";

                FileStream fs = new FileStream(path, FileMode.OpenOrCreate, FileAccess.ReadWrite);
                // Seeking to the end makes OpenOrCreate act as an append, so earlier entries are
                // kept.
                fs.Seek(fs.Length, SeekOrigin.Begin);
                string strText = "[" + getTypeString(type) + "][" + DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToLongTimeString() + "]--" + text + "\r\n";

                byte[] contentBytes = Encoding.UTF8.GetBytes(strText);
                fs.Write(contentBytes, 0, contentBytes.Length);
                fs.Flush();
                fs.Close();
            }
            catch { }
        }

        private static string getTypeString(int type)
        {
            if (type == ERROR)
                return "ERROR";
            else if (type == INFO)
                return "INFO";
            else if (type == WARN)
                return "WARN";
            else if (type == DEBUG)
                return "DEBUG";
            else
                return "INVALID";
        }

        private static String getLogFileName()
        {
            return "Application_" + padString(DateTime.Now.Month, 2) + DateTime.Now.Year;
        }

        /// <summary>
        /// Left-pads with zeros to the given width, so padString(7, 2) gives "07". A number already
        /// at or past the width, such as 12, gets no padding because padCount is zero or negative.
        /// </summary>
        public static String padString(int number, int length)
        {
            StringBuilder sb = new StringBuilder();

            int padCount = length - number.ToString().Length;

            for (int i = 1; i <= padCount; i++)
            {
                sb.Append("0");
            }

            return sb.ToString() + number;
        }
    }
}
