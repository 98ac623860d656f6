/*
 * Every overload formats its text and passes it to Write. Write prefixes the local time and the
 * level, appends the line under a lock, and echoes it while CliContext.IsCliMode is on, which
 * Program.Main sets. A line looks like "… [ERROR] Program.Main: message details".
 */
using System;
using System.IO;

namespace UpdaterInstaller.Common
{
    /// <summary>
    /// Appends timestamped lines to a log file in the program's folder, and to the console in
    /// command-line mode.
    /// </summary>
    public static class AppLog
    {
        /// <summary>
        /// Serialises appends from threads of this process only. Other processes writing the same
        /// file are not coordinated by it.
        /// </summary>
        private static readonly object FileLock = new object();

        private static readonly string LogFilePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "UpdaterInstaller.log");

        public static void Info(string message)
        {
            Write("INFO", message);
        }

        public static void Info(string className, string methodName, string message)
        {
            Write("INFO", $"{className}.{methodName}: {message}");
        }

        public static void Error(string message)
        {
            Write("ERROR", message);
        }

        public static void Error(string className, string methodName, string message)
        {
            Write("ERROR", $"{className}.{methodName}: {message}");
        }

        public static void Error(string className, string methodName, string message, string details)
        {
            Write("ERROR", $"{className}.{methodName}: {message}" + (string.IsNullOrEmpty(details) ? "" : " " + details));
        }

        private static void Write(string level, string message)
        {
            string line = $"{DateTime.Now:yyyy-MM-dd HH:mm:ss.fff} [{level}] {message}";
            lock (FileLock)
            {
                // Creates the file if it is missing. An I/O failure throws to the caller, and then
                // the console line is skipped too.
                File.AppendAllText(LogFilePath, line + Environment.NewLine);
            }

            if (CliContext.IsCliMode)
            {
                Console.WriteLine(line);
            }
        }
    }
}
