/*
 * Builds user-facing mails in Outlook. SendReport creates a mail item, attaches whichever of four
 * log files exist, and fills the subject and a plain-text body from GetReportString. It then shows
 * the mail for the user to send, releasing its COM objects in finally blocks. GetReportString
 * gathers version, memory and license details, and falls back to fixed text if a lookup throws.
 * SendTellAFriend passes a localized subject and body to Support.CreateMail.
 */
using System;
using Outlook = Microsoft.Office.Interop.Outlook;
using System.IO;
using System.Diagnostics;

namespace Belmetra
{
    public class Reporting
    {
        /// <summary>
        /// Sends an email with a error report
        /// </summary>
        /// <param name="application"></param>
        internal static void SendReport(Outlook.Application application, string mailaddress)
        {
            // Declared outside the try so the outer finally can release the mail item even when a
            // later step throws.
            Object currentAppointment = null;
            try
            {
                currentAppointment = application.CreateItem(Outlook.OlItemType.olMailItem);
                COMSupport.AddCOMObjectToRelease(currentAppointment);
                Random rand = new Random();
                //Find a unique name
                string tmpDir = Path.GetTempPath() + Path.DirectorySeparatorChar + rand.Next(Int32.MaxValue);
                // Draws new random numbers until the path matches neither an existing directory
                // nor a file, so CreateDirectory makes a fresh folder.
                while (Directory.Exists(tmpDir) || File.Exists(tmpDir))
                {
                    tmpDir = Path.GetTempPath() + Path.DirectorySeparatorChar + rand.Next(Int32.MaxValue);
                }
                Directory.CreateDirectory(tmpDir);

                Outlook.MailItem mail = (Outlook.MailItem)currentAppointment;
                mail.To = mailaddress;
                //Add attachments
                Outlook.Attachments attachments = null;
                // Attachment failures are caught here, so the mail is still filled and displayed
                // without the logs.
                try
                {
                    attachments = mail.Attachments;
                    COMSupport.AddCOMObjectToRelease(attachments);
                    // The logs OutlookMailHelper.SendMailWithLogs attaches.
                    foreach (string path in new[] { ApplicationBase.GetLogPath(), ApplicationBase.GetLogExceptionsPath(), ApplicationBase.GetIndexerLogPath(), ApplicationBase.GetDetailedIndexLogPath() })
                    if (File.Exists(path))
                    {
                        Outlook.Attachment attach = attachments.Add(path, Microsoft.Office.Interop.Outlook.OlAttachmentType.olByValue, 1, "");
                        COMSupport.AddCOMObjectToRelease(attach);
                        // Each attachment is released at once, while the Attachments collection
                        // itself is released in the finally below.
                        COMSupport.ReleaseCOM(attach);
                        attach = null;
                    }
                }
                catch (Exception ee2)
                {
                    Logger.LogToFile("send report", ee2);
                }
                finally
                {
                    COMSupport.ReleaseCOM(attachments);
                    attachments = null;
                }

                string content = "";
                content = Reporting.GetReportString(application);
                string subject = "";
                // The subject is the setup name, " User Report ", the year, the day of year and
                // rand.Next(99) padded to two digits. A random value of 7 becomes "07", and the
                // value ranges from 0 to 98.
                subject = ApplicationBase.ApplicationNameSetup + " User Report " + DateTime.Now.Year + "-" + DateTime.Now.DayOfYear + "-" + rand.Next(99).ToString("00") + "";
                mail.Subject = subject;
                // The localized body is used as a format string, with the report text as argument
                // {0}.
                mail.Body = string.Format(LanguageService.GetResourceString("CONST_ErrorReportBody"), content);
                mail.BodyFormat = Outlook.OlBodyFormat.olFormatPlain;
                // Display(false) opens the mail non-modally for the user rather than sending it.
                mail.Display(false);
            }
            catch (Exception ee)
            {
                Logger.NoLog(ee);
            }
            finally
            {
                COMSupport.ReleaseCOM(currentAppointment);
                currentAppointment = null;
            }
        }
        /// <summary>
        /// Returns a report string
        /// </summary>
        /// <returns></returns>
        internal static string GetReportString(Outlook.Application application)
        {
            string content = "";
            string outlookVersion = "";
            long physical;
            long mem;
            try
            {
                outlookVersion = application.Version;
                physical = Process.GetCurrentProcess().WorkingSet64;
                mem = Process.GetCurrentProcess().VirtualMemorySize64;
                // Each field is one line ending in a space and CRLF. The license values come from
                // ApplicationBase.LSPR.
                content += "Belmetra Version: 3.0.1.1830 \r\nOS: " + Environment.OSVersion + " \r\nCLR: " + Environment.Version + " \r\nOffice: " + outlookVersion + " \r\nPhy. Size: " + physical.ToString() + " \r\nVirtual Size: " + mem.ToString() + " \r\nLast Versions:  \r\nSmart Update:  \r\nLC1: " + ApplicationBase.ApplicationName + " \r\nLC2: " + ApplicationBase.LSPR.License.StartTrial.ToLongDateString() + " \r\nLC3: " + ApplicationBase.LSPR.License.LicenseEndDate.ToLongDateString() + " \r\nLC4: " + ApplicationBase.LSPR.License.RunsAsFull.ToString() + " \r\nLC5: " + ApplicationBase.LSPR.GetLicenseOverview() + " \r\n";
            }
            catch (Exception)
            {
                // Any exception in the lookups replaces the whole report with this fixed text.
                return "Not available!";
            }
            return content;
        }

        /// <summary>
        /// Tell-a-friend
        /// </summary>
        internal static void SendTellAFriend(Outlook.Application application)
        {
            // The body template's {0} placeholder is filled with an empty string.
            Support.CreateMail(application, "", "", LanguageService.GetResourceString("CONST_TellAFriendSubject"), string.Format(LanguageService.GetResourceString("CONST_TellAFriendBody"), ""));
        }
    }
}
