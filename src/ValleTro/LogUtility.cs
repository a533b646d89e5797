/*
 * Writes timestamped, indented lines of text to one log file chosen at construction. The
 * constructor deletes any existing file at that path and logs a start line. Ext formats each
 * message with the time of day and an indent taken from Level, then hands it to AppendFile, which
 * appends to the file or creates it when it is missing. Callers nest entries by passing a negative
 * Direction to outdent before a line and a positive one to indent after it. EndLog silences every
 * later call.
 */
using System;
using System.IO;
using System.Text;
using ValleTro.Utility;

namespace ValleTro
{
    internal class LogUtility
    {
        private int Level;
        private string DefaultLogLocation = "c:\\minilogger.log";
        private bool endlog = false;

        public void EndLog()
        {
            // Nothing resets this flag, so every later Ext or ErrorException call returns without
            // writing or changing Level.
            endlog = true;
        }

        public LogUtility(string LogNameLocation)
        {
            Level = 0;
            if (File.Exists(LogNameLocation))
            {
                File.Delete(LogNameLocation);
            }
            DefaultLogLocation = LogNameLocation;
            // The file was just deleted, so this first line goes through
            // FailedtoFindConfiguration, which creates the file.
            Ext(0, "Log started: " + DateTime.Now.ToString() + "\r");
        }


        /// <summary>
        /// Log a passed in message to the log file
        /// </summary>
        /// <param name="p_errMessage">Error message to be logged</param>
        /// <param name="Direction">Negative to outdent before logging, positive to indent after logging</param>
        public void Ext(int Direction, string p_errMessage)
        {
            if (endlog)
            {
                return;
            }
            // Outdenting before formatting puts a closing line at the same depth as its opening
            // line, which only indented after it was written.
            if (Direction < 0)
            {
                this.Level--;
            }

            string fileName = string.Empty;
            string completeErrorMessage = string.Empty;

            completeErrorMessage = errorLogFormat(p_errMessage).ToString();

            try
            {
                fileName = DefaultLogLocation;
                if (fileName == null)
                {
                    throw new Exception("Failed to get DLL logging settings");
                }
                else if (!(new FileInfo(fileName).Exists))
                {
                    try
                    {
                        // Exceptions from creating the file are dropped here, so a failed write
                        // loses the line without stopping the caller.
                        this.FailedtoFindConfiguration(completeErrorMessage, fileName);
                    }
                    catch (Exception)
                    {
                    }
                }
                else
                {
                    AppendFile.AppendToFile(completeErrorMessage, fileName);
                }
            }
            catch (Exception)
            {
                FailedtoFindConfiguration(completeErrorMessage, fileName);
            }
            if (Direction > 0)
            {
                this.Level++;
            }
        }

        /// <summary>
        /// Log the passed in Exception
        /// </summary>
        /// <param name="p_ErrorMessage">Error message to log</param>
        /// <param name="p_Exception">Exception object to log</param>
        public void ErrorException(string p_ErrorMessage, Exception p_Exception)
        {
            Ext(0,"EXCEPTION: "+p_ErrorMessage+"  " + p_Exception.Message);
        }

        private StringBuilder errorLogFormat(string p_errMessage)
        {
            StringBuilder completeErrorMessage = new StringBuilder();

            completeErrorMessage.Append(DateTime.Now.TimeOfDay);
            completeErrorMessage.Append(" ");
            // Adds three spaces per level, so with Level 2 the time and its space are followed by
            // six spaces, and a Level below zero adds none.
            for(int x = 0;x<Level;x++)
                completeErrorMessage.Append("   ");

            completeErrorMessage.Append(p_errMessage);

            return completeErrorMessage;
        }

        private void FailedtoFindConfiguration(string p_errorMessage,string fileName)
        {
            // Appends when the file already exists, otherwise creates it with just this line.
            if ((new FileInfo(DefaultLogLocation)).Exists)
            {
                AppendFile.AppendToFile(p_errorMessage, DefaultLogLocation);
            }
            else
            {
                AppendFile.CreateAndWriteToFile(p_errorMessage, DefaultLogLocation);
            }
        }


    }
}
