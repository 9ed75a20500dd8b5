using System;
using System.IO;
using System.Text;

namespace RenriRix.Updater
{
    public static class Logger
    {
        static Logger()
        {
            // Logs go to a fixed file under the machine-wide application data folder.
            LogFilename = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "RenriRix", "Logs", "update.log");
        }

        public static void Log(this Exception e) => Log(e.ToString());

        public static void Log(this string message)
        {
            var builder = new StringBuilder();
            builder.Append(DateTime.Now.ToString());
            builder.Append(": ");
            builder.Append(message);
            builder.AppendLine();

            // Every call creates the folder if it is missing, then opens and appends to the file,
            // so a failure to write throws straight back to the caller.
            if (!string.IsNullOrEmpty(LogFilename))
            {
                Directory.CreateDirectory(Path.GetDirectoryName(LogFilename));
                File.AppendAllText(LogFilename, builder.ToString());
            }
        }

        private static string LogFilename;
    }
}
