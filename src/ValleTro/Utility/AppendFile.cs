using System;
using System.IO;

namespace ValleTro.Utility
{
    internal static class AppendFile
    {
        /// <summary>
        /// Appends a string to the file
        /// </summary>
        /// <param name="p_CompleteErrorMessage">String to write to the file</param>
        /// <param name="p_LogName">Path to the log file</param>
        public static void AppendToFile(string p_CompleteErrorMessage, string p_LogName)
        {
            // Any failure to open or write is swallowed, so a log line can be lost silently.
            try
            {
                StreamWriter tempStreamWriter = File.AppendText(p_LogName);
                tempStreamWriter.WriteLine(p_CompleteErrorMessage);
                tempStreamWriter.Close();
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Create a file and write the string to the file
        /// </summary>
        /// <param name="p_errorMessage">String to write to the file</param>
        /// <param name="p_FileName">Path and name of file to be created</param>
        public static void CreateAndWriteToFile(string p_errorMessage, string p_FileName)
        {
            // Overwrites any existing file, and unlike AppendToFile it lets I/O exceptions reach
            // the caller.
            StreamWriter tempStreamWriter = new StreamWriter(p_FileName);
            tempStreamWriter.WriteLine(p_errorMessage);
            tempStreamWriter.Close();
        }
    }
}
