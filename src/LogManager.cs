/*
 * Formats each message with a timestamp, calling member and line, and sends it to AppEventSource;
 * when isDebugMode is true it also writes the line to SeldeLor.log beside the executable.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Diagnostics.Tracing;
using System.Diagnostics;

namespace ScreenPad_Office
{
    internal class LogManager
    {
        /// <summary>
        /// While false, the file branch never runs and logging goes only to the event source.
        /// </summary>
        private static Boolean isDebugMode = false;

        public static void Log(string message, [CallerMemberName] string memberName = "", [CallerLineNumber] int sourceLineNumber = 0)
        {
            // Produces lines like "[yyyy-MM-dd HH:mm:ss][App_Startup][77]: message"; the caller
            // attributes supply member and line.
            string logMessage = $"[{DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")}][{memberName}][{sourceLineNumber}]: {message}";
            if (isDebugMode)
            {
                string processName = Process.GetCurrentProcess().ProcessName;
                string modulePath = Process.GetCurrentProcess().MainModule.FileName;
                // The path is cut at the last occurrence of the process name, so
                // "C:\Tools\Pad.exe" with process "Pad" gives "C:\Tools\".
                string directoryPath = modulePath.Substring(0, modulePath.LastIndexOf(processName));
                string logFilePath = directoryPath + "\\SeldeLor.log";
                if (!Directory.Exists(directoryPath)) { Directory.CreateDirectory(directoryPath); }
                if (!File.Exists(logFilePath))
                {
                    using (StreamWriter streamWriter = File.CreateText(logFilePath)){ streamWriter.WriteLine(logMessage); streamWriter.Close(); }
                }
                else
                {
                    using (StreamWriter streamwriter = File.AppendText(logFilePath)){ streamwriter.WriteLine(logMessage); streamwriter.Close(); }
                }
            }
            // Runs in both modes, so each message reaches the event source.
            AppEventSource.Log.LogEvent(logMessage);
        }
    }
}
