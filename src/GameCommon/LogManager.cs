/*
 * Static logger that appends timestamped lines to one file per day in a Logs folder one level
 * above the entry assembly's directory. DebugFormat and ErrorFormat check their level flag, prefix
 * a level tag and hand the text to LorWriter, which builds the path, creates the folder or file as
 * needed and writes. WriteLog only echoes to the console when IsWriteLogConsole is set. Set
 * servername before logging, since it starts the file name.
 */
using System;
using System.Reflection;
using System.IO;

namespace TGMasterServer.Common.Log
{
    public static class LogManager {
        private static string m_servername;
        private static bool m_IsDebugEnabled = false;
        
        /// <summary>
        /// Same flag as IsWriteLogConsole, reachable directly as a field.
        /// </summary>
        public static bool isWriteLogConsole = false;

        public static bool IsDebugEnabled {
            get { return m_IsDebugEnabled; }
            set { m_IsDebugEnabled = value; }
        }


        public static string servername {
            get { return m_servername; }
            set { m_servername = value; }
        }

        /// <summary>
        /// Error logging starts enabled while debug logging starts disabled, so ErrorFormat writes
        /// by default.
        /// </summary>
        private static bool IsErrorEnabled {
            get;
            set;
        } = true;
        
        private static bool IsFatalEnabled {
            get;
            set;
        }
        
        private static bool IsInfoEnabled {
            get;
            set;
        }
        
        private static bool IsWarnEnabled {
            get;
            set;
        }
        
        private static string Name {
            get;
            set;
        }
        
        public static bool IsWriteLogConsole
        {
            get { return isWriteLogConsole; }
            set { isWriteLogConsole = value; }
        }

        public static string GetDateTime()
        {
            DateTime t = DateTime.Now;
            // Milliseconds are zero-padded to three digits after a colon, so 7 ms prints as
            // ":007".
            return t.ToString("yyyy-MM-dd HH:mm:ss") + ":" + t.Millisecond.ToString("000");
        }

        public static void LorWriter(string str)
        {
            String progpath = Path.GetDirectoryName((Assembly.GetEntryAssembly().Location));
            // DateTime.Today is read on every call, so a new file begins each calendar day;
            // servername "Master" gives "MasterLog" + yyyyMMdd + ".log".
            String filepath = progpath + "/../Logs/" + servername + "Log" + DateTime.Today.ToString("yyyyMMdd") + ".log";
            String dirpath = progpath + "/../Logs";
            string strline;
            DirectoryInfo dinfo = new DirectoryInfo(dirpath);
            FileInfo finfo = new FileInfo(filepath);

            try
            {
                if (!dinfo.Exists) //not exist, create
                {
                    Directory.CreateDirectory(dirpath);
                }

                // The StreamWriter path constructor truncates an existing file, so it is used only
                // when the file is absent; otherwise AppendText keeps earlier entries.
                if (!finfo.Exists)
                {
                    using (StreamWriter sw = new StreamWriter(filepath))
                    {
                        strline = string.Format("[{0}] : {1}", GetDateTime(), str);
                        sw.WriteLine(strline);
                        sw.Close();
                    }
                }
                else
                {
                    using (StreamWriter sw = File.AppendText(filepath))
                    {
                        strline = string.Format("[{0}] : {1}", GetDateTime(), str);
                        sw.WriteLine(strline);
                        sw.Close();
                    }
                }
            }
            catch (Exception e)
            {
                // Directory and file errors are printed and swallowed, so a failed write never
                // reaches the caller.
                Console.WriteLine(e.Message);
            }
        }

        public static void WriteLog(string strLog)
        {
            if (IsWriteLogConsole)
            {
                Console.WriteLine(strLog);
            }
        }

        public static void DebugFormat(string format, params object[] args)
        {
            if (IsDebugEnabled)
            {
                // The trailing "\n" plus WriteLine leaves a blank line after each entry:
                // DebugFormat("id {0}", 5) writes "[time] : [DEBUG]id 5".
                LorWriter(string.Format("[DEBUG]" + format + "\n", args));
            }
        }

        public static void ErrorFormat(string format, params object[] args)
        {
            if (IsErrorEnabled)
            {
                LorWriter(string.Format("[ERROR]" + format + "\n", args));
            }
        }
    }
}
