using System;
using System.IO;

namespace NtClass
{
    /// <summary>
    /// The logged-in session: operator, login time and the application log.
    /// </summary>
    public static class Login
    {
        /// <summary>
        /// The log file, one line per entry. Off Windows the backslashes become slashes, so it is
        /// in a folder "C:" in the working directory.
        /// </summary>
        private static readonly string PastaLog = @"C:\NtDir\Log\".Replace('\\', Path.DirectorySeparatorChar);
        private static readonly string ArquivoLog = PastaLog + "NtLog.txt";
        private static readonly object travaLog = new object();

        public static string Operador { get; set; } = "";
        public static DateTime IniciouSistema { get; set; } = DateTime.Now;

        /// <summary>
        /// Appends the message to the log file. Safe from any thread; a failure to write is
        /// ignored, so logging never breaks the caller.
        /// </summary>
        public static void Log(string msg, string origem)
        {
            try
            {
                string linha = DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss") + " [" + origem + "] [" + Operador + "] " + msg + Environment.NewLine;
                lock (travaLog)
                {
                    Directory.CreateDirectory(PastaLog);
                    File.AppendAllText(ArquivoLog, linha);
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
