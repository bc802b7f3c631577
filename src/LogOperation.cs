/*
 * Appends a timestamped line to a log file that holds only the current day's entries, and empties
 * the file when its first entry is from an earlier day.
 */
using System;
using System.IO;

namespace Belrorex
{
    /// <summary>
    /// 日志文件操作
    /// </summary>
    public static class LogOperation
    {
        /// <summary>
        /// 写日志文件
        /// </summary>
        /// <param name="thisAppPath">文件路劲，该文件存储时间和内容</param>
        /// <param name="Title">需要写入的内容标题</param>
        /// <param name="contents">需要写入的内容</param>
        public static void WarningLog_Add(string thisAppPath, string Title, string contents)
        {
            try
            {
                string filePath = thisAppPath;
                string logLine = DateTime.Now + "             " + Title + "                 " + contents + "\r\n";
                if (File.Exists(filePath))
                {
                    string logText = File.ReadAllText(filePath);
                    // The text before the file's first space is parsed as the date of its oldest
                    // line and compared by calendar date only, so a file started on an earlier day
                    // is cleared before the new line is written.
                    if (Convert.ToDateTime(logText.Substring(0, logText.IndexOf(" "))).Date == DateTime.Now.Date)
                    {

                        File.AppendAllText(filePath, logLine);
                    }
                    else
                    {
                        File.WriteAllText(filePath, "");
                        File.AppendAllText(filePath, logLine);
                    }
                }
                else
                {
                    // The stream that File.Create returns is closed so that the following append
                    // can open the file.
                    File.Create(filePath).Close();
                    File.AppendAllText(filePath, logLine);
                }
            }
            catch
            {
            }
        }

    }
}
