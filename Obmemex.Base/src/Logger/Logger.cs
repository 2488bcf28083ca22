namespace Obmemex.Logger
{
    using System;
    using System.Diagnostics;
    /// <summary>
    /// Writes one line per call, with time and level, to the trace listeners and the console.
    /// </summary>
    public static class Logger
    {
        public static void LogError(string sMessage)
        {
            Write("ERROR", sMessage);
        }

        public static void LogWarning(string sMessage)
        {
            Write("WARNING", sMessage);
        }

        public static void LogInformation(string sMessage)
        {
            Write("INFO", sMessage);
        }

        private static void Write(string sLevel, string sMessage)
        {
            string sLine = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + " " + sLevel + " " + sMessage;
            Trace.WriteLine(sLine);
            Console.WriteLine(sLine);
        }
    }
}
