/*
 * Opens prefilled Outlook mail drafts for support: one whose body carries a system summary plus a
 * device code, and one that attaches whichever log files exist on disk. Both methods create a mail
 * item from the given Outlook application, register each COM object with ComGuard under a category
 * key, and release it again in a finally block, so the item is released even when filling it
 * fails. The body is a localized format string with the system summary passed as its argument, set
 * as plain text, and the draft is displayed non-modally for the user rather than sent.
 * BuildSystemInfo gathers runtime, Outlook, memory and license details into one bracketed string.
 */
using System;
using System.Text;
using Outlook = Microsoft.Office.Interop.Outlook;

public sealed class OutlookMailHelper {
    public OutlookMailHelper() {
    }

    internal static void SendSupportMail(Outlook.Application inpApp, string sTo, string sSubject, string sBody,
		string sVersionStamp, string sDeviceCode)
	{

		object EmailOutlook = null;
		try
		{
			// Held as object so the finally block can release whatever was created, even if the
			// cast to MailItem below throws.
			EmailOutlook = inpApp.CreateItem(Outlook.OlItemType.olMailItem);
			// Tracked under giBelmetraMail; the Release in finally uses the same key, so the two
			// calls stay paired.
			ComGuard.Track(EmailOutlook, Belmetra.Support.giBelmetraMail);

			var RandomGen = new System.Random();

			Outlook.MailItem eMail = (Outlook.MailItem)EmailOutlook;

			eMail.To = sTo;

			string strSystemNFO = string.Empty;
			strSystemNFO = BuildSystemInfo(inpApp) + sDeviceCode + ResourceStrings.GetString(-2120079358);

			string strMsgID = string.Empty;
			// The subject is the setup name, the year and the day of the year, then the device
			// name, so drafts from one device on one day get the same subject.
			strMsgID = Belmetra.ApplicationBase.ApplicationNameSetup + "_" + System.DateTime.Now.Year.ToString() + "_" +
				System.DateTime.Now.DayOfYear.ToString() + "_" + DataResetter.GetDeviceName();
			eMail.Subject = strMsgID;
			eMail.Body = string.Format(Belmetra.LanguageService.GetResourceString("m00232"),strSystemNFO);

			eMail.BodyFormat = Outlook.OlBodyFormat.olFormatPlain;
			((Outlook._MailItem)eMail).Display(false);
		}
		catch (System.Exception items)
		{
			// Any exception from creating, filling or showing the item ends here and is handed to
			// Logger.NoLog, not rethrown.
			Belmetra.Logger.NoLog(items);
		}
		finally
		{
			ComGuard.Release(EmailOutlook, Belmetra.Support.giBelmetraMail);
			EmailOutlook = null;
		}
	}

	internal static void SendMailWithLogs(Outlook.Application inpApp, string sTo)
	{
		object EmailOutlook = null;
		try
		{
			EmailOutlook = inpApp.CreateItem(Outlook.OlItemType.olMailItem);
			ComGuard.Track(EmailOutlook, Belmetra.Support.giBelmetraMailAttach);
			var RandomGen = new System.Random();

			Outlook.MailItem eMail = (Outlook.MailItem)EmailOutlook;
			eMail.To = sTo;
			// we attach the logs 
			Outlook.Attachments oAttaches = null;
			// Attachment failures are caught here on their own, so the draft is still filled and
			// shown without the remaining logs.
			try
			{
				oAttaches = eMail.Attachments;
				ComGuard.Track(oAttaches, Belmetra.Support.giBelmetraMailAttach);
				string sSource = Belmetra.ApplicationBase.GetLogPath();
				// Each of the four log paths is attached only if its file exists; a missing file
				// is skipped without notice. olByValue puts a copy of the file's contents in the
				// message.
				if (System.IO.File.Exists(sSource))
				{
					Outlook.Attachment attach = oAttaches.Add(sSource, Outlook.OlAttachmentType.olByValue, 1, "");
					ComGuard.Track(attach, Belmetra.Support.giBelmetraMailAttach);
					// The attachment object is released right after tracking because nothing here
					// uses it again; the mail item keeps the attachment itself.
					ComGuard.Release(attach, Belmetra.Support.giBelmetraMailAttach);
					attach = null;
				}
				sSource = Belmetra.ApplicationBase.GetLogExceptionsPath();
				if (System.IO.File.Exists(sSource))
				{
					Outlook.Attachment attach = oAttaches.Add(sSource, Outlook.OlAttachmentType.olByValue, 1, "");
					ComGuard.Track(attach, Belmetra.Support.giBelmetraMailAttach);
					ComGuard.Release(attach, Belmetra.Support.giBelmetraMailAttach);
					attach = null;
				}
				sSource = Belmetra.ApplicationBase.GetIndexerLogPath();
				if (System.IO.File.Exists(sSource))
				{
					Outlook.Attachment attach = oAttaches.Add(sSource, Outlook.OlAttachmentType.olByValue, 1, "");
					ComGuard.Track(attach, Belmetra.Support.giBelmetraMailAttach);
					ComGuard.Release(attach, Belmetra.Support.giBelmetraMailAttach);
					attach = null;
				}
				sSource = Belmetra.ApplicationBase.GetDetailedIndexLogPath();
				if (System.IO.File.Exists(sSource))
				{
					Outlook.Attachment attach = oAttaches.Add(sSource, Outlook.OlAttachmentType.olByValue, 1, "");
					ComGuard.Track(attach, Belmetra.Support.giBelmetraMailAttach);
					ComGuard.Release(attach, Belmetra.Support.giBelmetraMailAttach);
					attach = null;
				}
			}
			catch (Exception ex)
			{
				Belmetra.Logger.LogToFile("Error adding log files", ex);
			}
			finally
			{
				// The Attachments collection is released before the body is set, whether or not
				// adding the files succeeded.
				ComGuard.Release(oAttaches, Belmetra.Support.giBelmetraMailAttach);
				oAttaches = null;
			}

			string strSystemNFO = string.Empty;
			strSystemNFO = BuildSystemInfo(inpApp);
			// generate message id
			string strMsgID = string.Empty;
			// RandomGen.Next(99) yields 0 to 98, padded to two digits, so 7 becomes "07"; two log
			// mails sent on the same day usually get different subjects.
			strMsgID = Belmetra.ApplicationBase.ApplicationNameSetup + "_" + System.DateTime.Now.Year.ToString() + "_" +
				System.DateTime.Now.DayOfYear.ToString() + "_" + RandomGen.Next(99).ToString("00");
			eMail.Subject = strMsgID;
			eMail.Body = string.Format(Belmetra.LanguageService.GetResourceString("m00228"), strSystemNFO);
			eMail.BodyFormat = Outlook.OlBodyFormat.olFormatPlain;

			((Outlook._MailItem)eMail).Display(false);
		}
		catch (System.Exception items)
		{
			Belmetra.Logger.NoLog(items);
		}
		finally
		{
			ComGuard.Release(EmailOutlook, Belmetra.Support.giBelmetraMailAttach);
			EmailOutlook = null;
		}
	}

	internal static string BuildSystemInfo(Outlook.Application inpApp)
    {
        string strReturn = string.Empty;
        string inpOutlookVersion;
        long lngReturnSize;
        long lngVirtual;

        try
        {
            inpOutlookVersion = inpApp.Version;
            lngReturnSize = System.Diagnostics.Process.GetCurrentProcess().WorkingSet64;
            lngVirtual = System.Diagnostics.Process.GetCurrentProcess().VirtualMemorySize64;

            // Example shape: " [<OS>; .NET <runtime>; OL <Outlook version>; MEM <working-set
            // bytes>; PGS <virtual bytes>,<app name>,<expiry date>,<feature flags>,<overview>]",
            // with a leading space and commas after the PGS field.
            strReturn += " [" + System.Environment.OSVersion + "; .NET " + System.Environment.Version + "; OL " + inpOutlookVersion + "; MEM " + lngReturnSize.ToString() + "; PGS " + lngVirtual.ToString() + "," + Belmetra.ApplicationBase.ApplicationName + "," + Belmetra.ApplicationBase.LSPR.GetExpirationTime().ToLongDateString() + "," + Belmetra.ApplicationBase.LSPR.GetFeatureFlags() + "," + Belmetra.ApplicationBase.GetSystemOverview() + "]";
        }
        catch (System.Exception)
        {
            // strReturn is only assigned once every value has been read, so any failure, including
            // in the license calls, returns an empty string rather than a partial summary.
            return "";
        }
        return strReturn;
    }

    internal static void SendSupportRequest(Outlook.Application inpApp)
    {
        // Delegates to Support.CreateMail with empty first two arguments and two localized texts,
        // the second formatted with an empty string.
        Belmetra.Support.CreateMail(inpApp, string.Empty, string.Empty, Belmetra.LanguageService.GetResourceString("m00242"), string.Format(Belmetra.LanguageService.GetResourceString("m00244"), string.Empty));
    }

}
