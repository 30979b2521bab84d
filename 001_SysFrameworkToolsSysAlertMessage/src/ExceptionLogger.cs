using System;
using System.IO;

namespace SysFramework.Tools.Logger
{
    /// <summary>
    /// Appends errors, one line each, to a text file named after the logger in the application's
    /// folder.
    /// </summary>
    public class ExceptionLogger
    {
        private readonly string m_strLogFilePath;

        public ExceptionLogger(string p_strLoggerName)
        {
            m_strLogFilePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, p_strLoggerName + ".log");
        }

        /// <summary>
        /// Appends the time, class, method and message as one line.
        /// </summary>
        public void LogError(string p_strClassName, string p_strMethodName, string p_strMessage)
        {
            File.AppendAllText(m_strLogFilePath, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "\t" + p_strClassName + "\t" + p_strMethodName + "\t" + p_strMessage + Environment.NewLine);
        }
    }
}
