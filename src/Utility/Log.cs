/*
 * Writes tab-separated log lines holding a millisecond timestamp, the level, the developer tag and
 * the message. The exception overload logs at Error and flattens the exception's text onto one
 * line. The plain-message overload logs at Info. Both go through the three-argument Write, which
 * creates the folder when it is missing and appends the line under a lock.
 */
using System;
using System.IO;

namespace ZalteVex.Utility
{
    /// <summary>
    /// Who wrote a log entry; each entry names one.
    /// </summary>
    public enum Developers { X, lance, YP, UI, ZENBELIO, VideoMonitor, EventReport, obrotec }

    /// <summary>
    /// Appends one line per call to Log\yyyy-MM-dd.log in the program's folder.
    /// </summary>
    public static class Log
    {
        public enum Levels { Debug, Info, Error }

        private static readonly object syncobject = new object();

        public static void Write(Developers developer, Exception ex)
        {
            Write(developer, Levels.Error, ex.ToString().Replace(Environment.NewLine, " "));
        }

        public static void Write(Developers developer, string message)
        {
            Write(developer, Levels.Info, message);
        }

        public static void Write(Developers developer, Levels level, string message)
        {
            var folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log");
            var line = string.Format("{0:yyyy-MM-dd HH:mm:ss.fff}\t{1}\t{2}\t{3}{4}", DateTime.Now, level, developer, message, Environment.NewLine);
            // The lock orders writers within this process only.
            lock (syncobject)
            {
                Directory.CreateDirectory(folder);
                File.AppendAllText(Path.Combine(folder, DateTime.Now.ToString("yyyy-MM-dd") + ".log"), line);
            }
        }
    }
}
