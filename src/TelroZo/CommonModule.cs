/*
 * Holds application-wide static settings and appends timestamped lines to a per-day log file in
 * the application folder. Write obeys a switch that can turn logging off, while ErrorWrite always
 * tries to write. Both rebuild the log path from the current date on each call and swallow any
 * failure, so logging never throws into the caller.
 */
using Anywire.Framework.ModbusTCP;
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace TelroZo
{
    public static class GlobalVariable
    {
        //  グローバル変数
        public static string gstrAppTitle = "";
        public static string gstrProductName = "";
        public static string gstrProductVersion = "";
        public static string gstrApplicationPath = "";
        public static string gstrAppInfoFilePath = "";
        /* ログ */
        public static string gstrLogFilePath = "";
        /// <summary>
        /// Encoding used for every log append by both Write and ErrorWrite.
        /// </summary>
        public static Encoding gEncSJIS = null;
        /// <summary>
        /// Only Write checks this switch; ErrorWrite ignores it.
        /// </summary>
        public static bool gisLogWriteEnable = true;
    }
    public static class Log
    {
        public static void Write(string strTitle, string strLog)
        {
            // Time is read once so that a call near midnight names the file and stamps the line
            // from the same instant.
            DateTime dtNow = DateTime.Now;

            /* ログ出力禁止オプション */
            if(!GlobalVariable.gisLogWriteEnable)
            {
                return;
            }

            try
            {
                // The path is recomputed on every call so a new file starts when the day changes;
                // the shared field is overwritten each time.
                GlobalVariable.gstrLogFilePath = Path.Combine(GlobalVariable.gstrApplicationPath, dtNow.ToString("yyyy-MM-dd") + ".log");
                File.AppendAllText(GlobalVariable.gstrLogFilePath, dtNow.ToString("yyyy/MM/dd HH:mm:ss.fff") + "[" + strTitle + "]" + strLog + "\r\n", GlobalVariable.gEncSJIS);

            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Same output as Write, but it bypasses the disable switch so errors are still recorded.
        /// </summary>
        public static void ErrorWrite(string strTitle, string strLog)
        {
            DateTime dtNow = DateTime.Now;

            try
            {
                GlobalVariable.gstrLogFilePath = Path.Combine(GlobalVariable.gstrApplicationPath, dtNow.ToString("yyyy-MM-dd") + ".log");
                File.AppendAllText(GlobalVariable.gstrLogFilePath, dtNow.ToString("yyyy/MM/dd HH:mm:ss.fff") + "[" + strTitle + "]" + strLog + "\r\n", GlobalVariable.gEncSJIS);
            }
            catch (Exception)
            {
            }
        }
    }
}
