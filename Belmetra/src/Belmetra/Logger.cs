/*
 * Writes timestamped lines to the main application log and to separate indexer and detailed
 * indexer logs. Messages first pass a level filter based on ApplicationBase.GlobalLogLevel. They
 * then pass a repeat filter that compares their first 30 characters with the previous message,
 * holding repeats back and summarizing them when the text changes. Exception logging also records
 * each distinct pair of upper-cased text and exception message once in an exceptions file,
 * mirrored in an in-memory string. This static state is shared by all callers without locking.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace Belmetra
{
    using Belmetra;

#pragma warning disable

    [Obfuscation(Exclude = true, StripAfterObfuscation = false)]
    public class Logger
    {
        public Logger()
        {
        }

        public static void LogToFile(string text)
        {
            LogToFile(text, LogType.Message);
        }

        /// <summary>
        /// State of the repeat filter: the prefix of the last written message, how many later
        /// messages shared that prefix, and the latest of them.
        /// </summary>
        private static string _LOGID = string.Empty;
        private static int _LOGIDCC = 0;
        private static string _LOGLastItem = string.Empty;

        /// <summary>
        /// The prefix is at most 30 characters, so messages that agree in their first 30 characters
        /// count as repeats even when they differ later.
        /// </summary>
        private static string GetLogID(string text)
        {
            if (text.Length > 30)
            {
                return text.Substring(0, 30);
            }

            return text;
        }
        
        /// <summary>
        /// The initial literal marks the exception cache as not yet loaded; the first exception log
        /// replaces it with the contents of the exceptions file.
        /// </summary>
        private static string _cachedExceptionsString = "fdghs";

        public static void LogToFile(string text, Exception ee)
        {
            LogToFile(text, ee, LogType.Error);
        }

        private static void LogToFile(string ptext, Exception ee, LogType t)
        {
            try
            {
                if (_cachedExceptionsString == "fdghs")
                {
                    _cachedExceptionsString = Support.ReadFromFile(ApplicationBase.GetLogExceptionsPath());
                }

                string text = ptext;

                // For "Setting term failed:" the ID becomes "SETTING TERM FAILED". With the
                // exception message "Bad key", the pair checked is "SETTING TERM FAILED|Bad key|".
                string exceptionID = text.Trim().Trim(new char[] { ':' }).Trim().ToUpper();
                string exceptionComplete = exceptionID + "|" + ee.Message + "|";

                // Only pairs not yet in the cache are appended to the exceptions file, so each
                // distinct pair is written there once. The full entry below goes to the main log
                // filter either way.
                if (!_cachedExceptionsString.Contains(exceptionComplete))
                {
                    _cachedExceptionsString += exceptionComplete + "|";

                    WriteLog(exceptionComplete, ApplicationBase.GetLogExceptionsPath());
                }

                LogToFile(exceptionID + "|" + ee.Message + " "
                    + ee.InnerException + " "
                    + ee.StackTrace + " "
                    + ee.Source, t);

            }
            catch (Exception)
            {
            }

          }


        /// <summary>
        /// Debug entries get a RUNDEBUG prefix and are dropped unless the global level is Debug.
        /// </summary>
        public static void Debug(string text, Exception ee)
        {
            LogToFile("RUNDEBUG: " + text, ee, LogType.Debug);
        }

        public static void Debug(string text)
        {
            LogToFile("RUNDEBUG: " + text, LogType.Debug);
        }


        /// <summary>
        /// Logs the given information in the log file
        /// </summary>
        /// <param name="text">The information</param>
        public static void LogToFile(string text, LogType t)
        {
            // LogLevel.None drops everything; any level other than Debug drops entries of type
            // Debug.
            if (ApplicationBase.GlobalLogLevel == LogLevel.None)
            {
                return;
            }

            if (ApplicationBase.GlobalLogLevel != LogLevel.Debug)
            {
                if (t == LogType.Debug)
                {
                    return;
                }
            }

            string newLogID = GetLogID(text);

            // A message whose 30-character prefix matches the previous one is not written; only
            // the count and the latest text are kept.
            if (newLogID == _LOGID)
            {
                _LOGIDCC++;
                _LOGLastItem = text;

                return;
            }
            else
            {
                // Example: A, A2 and A3 share a prefix and B does not. A is written at once; when
                // B arrives, "SKIPPED 2" and A3 are written, then B. A single repeat leaves the
                // count at 1, so nothing is written for it.
                if (_LOGIDCC > 1)
                {
                    //Write a line with the amount of skipped lines
                    WriteLog("SKIPPED " + _LOGIDCC.ToString(), string.Empty);

                    WriteLog(_LOGLastItem, string.Empty);
                }

                // Each written entry carries the log type, the process ID and the managed thread
                // ID.
                WriteLog(t.ToString() + "-" + Process.GetCurrentProcess().Id.ToString() + "."
                                        + Thread.CurrentThread.ManagedThreadId.ToString() + "| " + text, string.Empty);
            }

            // Resetting after each written message makes that message the new reference for the
            // repeat check.
            _LOGID = newLogID;
            _LOGIDCC = 0;
            _LOGLastItem = text;

        }

        /// <summary>
        /// Write a line to any log file.
        /// </summary>
        /// <param name="text">text which should be written as line</param>
        /// <param name="fn1">The file where this line should be written to.</param>
        /// <param name="withInfo">true - at the begining of each line date and time are added</param>
        /// <returns>true if the line was written</returns>
        public static bool WriteLog(string text, string fn1 = "", bool withInfo = true, bool withnewline = true)
        {
            // An empty file name selects the main log path. Each call opens, appends to and closes
            // the file, and CRLF pairs become spaces so that an entry stays on one line. On
            // failure the error goes to the console and false is returned.
            string logFile = fn1;

            try
            {
                if (logFile == string.Empty)
                { 
                    logFile = ApplicationBase.GetLogPath();
                }

                using (StreamWriter sw = File.AppendText(logFile))
                {
                    // Writing the current time in the Log-file
                    DateTime LogTime = DateTime.Now;
                    string sOutputText = string.Empty;

                    if (withInfo)
                    {
                        sOutputText = LogTime.ToShortDateString() + " " + LogTime.ToLongTimeString() + "| ";
                    }

                    sOutputText += text.Replace("\r\n", " ");

                    if (withnewline)
                    {
                        sw.WriteLine(sOutputText);
                    }
                    else
                    {
                        sw.Write(sOutputText);
                    }
                }

                return true;
            }

            catch (Exception e)
            {

                string message = e.Message;
                Console.WriteLine(message + " " + e.StackTrace);

            }

            return false;

        }

        private static int _step = 0;
        public static void LogDeepStep()
        {
        }

        public static void LogDeep(string text, bool withNewLine = true)
        {
        }

        private static void LogDeep2(string text, bool withNewLine = true)
        {
            // Writes only when the application tags contain "stepdebug" in any letter case, or
            // when ApplicationBase.INTERNAL is set.
            if (!ApplicationBase.Tags.ToLower().Contains("stepdebug") && !ApplicationBase.INTERNAL)
            {
                return;
            }

            StreamWriter sw = null;
            string fn = ApplicationBase.GetLogPath();

            try
            {
                sw = File.AppendText(fn);

                // Writing the current time in the Log-file
                DateTime LogTime = DateTime.Now;

                if (withNewLine)
                {
                    sw.WriteLine(LogTime.ToShortDateString() + " " + LogTime.ToLongTimeString() + "| " + text.Replace("\r\n", " "));
                }
                else
                {
                    // Without a new line, the text is appended with a leading space and no
                    // timestamp, continuing the previous line.
                    sw.Write(" " + text.Replace("\r\n", " "));
                }

                sw.Close();
            }

            catch (Exception e)
            {
                string message = e.Message;
            }
        }
        /// <summary>
        /// Writes the text as given, with no timestamp and no line-break replacement; withSep
        /// chooses whether a line break follows. Errors are ignored.
        /// </summary>
        public static void WriteDetailedIndexerLog(string text, bool withSep)
        {
            string fn1 = ApplicationBase.GetDetailedIndexLogPath();

            try
            {
                using (StreamWriter sw = File.AppendText(fn1))
                {
                    DateTime LogTime = DateTime.Now;

                    if (withSep)
                    {
                        sw.WriteLine(text);
                    }
                    else
                    {
                        sw.Write(text);
                    }
                }
            }
            catch (Exception e)
            {
                string message = e.Message;
            }
        }

        /// <summary>
        /// Appends one timestamped line to the indexer log, with CRLF pairs turned into spaces;
        /// errors are ignored.
        /// </summary>
        public static void WriteIndxerLog(string text)
        {
            string fn1 = ApplicationBase.GetIndexerLogPath();

            try
            {
                using (StreamWriter sw = File.AppendText(fn1))
                {
                    // Writing the current time in the Log-file
                    DateTime LogTime = DateTime.Now;


                    sw.WriteLine(LogTime.ToShortDateString() + " " + LogTime.ToLongTimeString() + "| " + text.Replace("\r\n", " "));

                }
            }
            catch (Exception e)
            {
                string message = e.Message;
            }
        }

        /// <summary>
        /// NO LOGGING
        /// </summary>
        /// <param name="s"></param>
        public static void NoLog(string s)
        {
        }

        public static void NoLog(Exception ee)
        {
        }

        /// <summary>
        /// Deletes the main log and the exceptions file in separate try blocks, so a failure on the
        /// first does not prevent the second.
        /// </summary>
        internal static void ClearLog()
        {
            try
            {
                FileInfo fi = new FileInfo(ApplicationBase.GetLogPath());
                fi.Delete();
            }
            catch (Exception e)
            {
                NoLog(e);
            }

            try
            {
                FileInfo fi = new FileInfo(ApplicationBase.GetLogExceptionsPath());
                fi.Delete();
            }
            catch (Exception e)
            {
                NoLog(e);
            }
        }

    }
}
