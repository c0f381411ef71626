using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace Belmetra
{
	/// <summary>
	/// Shared helpers: text and date forms for the index, paths, files, links, mail and the Lucene
	/// field names the search side reads.
	/// </summary>
	public static class Support
	{
		/// <summary>
		/// ComGuard labels of the mails the support and report helpers build.
		/// </summary>
		public const string giBelmetraMail = "BelmetraMail";
		public const string giBelmetraMailAttach = "BelmetraMailAttach";

		/// <summary>
		/// Field names read by PathHasher. They are the very ids MailIndexer writes through, so both
		/// sides name the same field: ABSPATH is the containing folder's key (a file's folder path,
		/// a mail's folder id), CONTENT the stored path of the item, UFSPATH its normalised path
		/// (GetNormPathForIndex), ONLINESTORE_ENTRYID the store's entry id.
		/// </summary>
		public static readonly string INDX_FLD_ABSPATH = ResourceStrings.Get(-2120047442);
		public static readonly string INDX_FLD_CONTENT = ResourceStrings.Get(-2120073779);
		public static readonly string INDX_FLD_UFSPATH = ResourceStrings.Get(-2120172705);
		public static readonly string INDX_FLD_ONLINESTORE_ENTRYID = ResourceStrings.Get(-2120218993);

		/// <summary>
		/// Suffix that turns a folder path into the hash key of the folder's own record.
		/// </summary>
		public const string CONST_RECORD_RT_FILES = "|RT_FILES";

		public static string GetArgString(ReadOnlyCollection<string> args)
		{
			return args == null ? string.Empty : string.Join(" ", args);
		}

		public static void DoEvents() { Application.DoEvents(); }

		public static void Sleep(int ms) { Thread.Sleep(ms); }

		/// <summary>
		/// Releases what the COM objects let go of.
		/// </summary>
		public static void CCollect()
		{
			GC.Collect();
			GC.WaitForPendingFinalizers();
		}

		/// <summary>Writes the object to the file with the BinaryFormatter; a failure is logged.</summary>
		public static void SaveBinary(object o, string path)
		{
			try
			{
				using (Stream stream = new FileStream(path, FileMode.Create))
					new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter().Serialize(stream, o);
			}
			catch (Exception ex)
			{
				Logger.LogToFile("Saving " + path, ex);
			}
		}

		/// <summary>Reads what SaveBinary wrote; a new T when the file is missing or unreadable (logged).</summary>
		public static T LoadBinary<T>(string path) where T : new()
		{
			try
			{
				if (File.Exists(path))
					using (Stream stream = new FileStream(path, FileMode.Open))
						return (T)new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter().Deserialize(stream);
			}
			catch (Exception ex)
			{
				Logger.LogToFile("Loading " + path, ex);
			}
			return new T();
		}

		public static void VisitLink(string url) { VisitLink(url, true); }

		/// <summary>
		/// Opens the link in the default browser. A failure is logged, and shown when showError.
		/// </summary>
		public static void VisitLink(string url, bool showError)
		{
			try
			{
				Process.Start(url);
			}
			catch (Exception ex)
			{
				Logger.LogToFile("VisitLink " + url, ex);
				if (showError) MessageBox.Show(ex.Message + "\r\n" + url);
			}
		}

		public static void StartApplication(string path)
		{
			try
			{
				Process.Start(path);
			}
			catch (Exception ex)
			{
				Logger.LogToFile("StartApplication " + path, ex);
			}
		}

		public static bool IsProcessRunning(string name, bool exact)
		{
			foreach (Process p in Process.GetProcesses())
			{
				string n = p.ProcessName.ToLower();
				if (exact ? n == name.ToLower() : n.Contains(name.ToLower())) return true;
			}
			return false;
		}

		/// <summary>
		/// Opens a new mail for the user to complete; it is shown, not sent.
		/// </summary>
		public static void CreateMail(Outlook._Application app, string to, string cc, string subject, string body)
		{
			object item = null;
			try
			{
				item = app.CreateItem(Outlook.OlItemType.olMailItem);
				ComGuard.Track(item, giBelmetraMail);
				Outlook._MailItem mail = (Outlook._MailItem)item;
				mail.To = to;
				if (cc != string.Empty) mail.CC = cc;
				mail.Subject = subject;
				mail.Body = body;
				mail.Display(false);
			}
			catch (Exception ex)
			{
				Logger.LogToFile("CreateMail", ex);
			}
			finally
			{
				ComGuard.Release(item, giBelmetraMail);
			}
		}

		public static string GetContent(object o)
		{
			return o == null ? string.Empty : o.ToString();
		}

		public static string GetContentInt(int i) { return i.ToString(); }

		/// <summary>
		/// The words of a path or name, split at every sign, behind prefix; "" for no text.
		/// </summary>
		public static string GetSearchableContent(string text, string prefix)
		{
			if (string.IsNullOrEmpty(text)) return string.Empty;
			return prefix + Regex.Replace(text, @"[^\p{L}\p{N}]+", " ").Trim();
		}

		public static string ClearSearchItems(string text) { return GetSearchableContent(text, string.Empty); }

		/// <summary>
		/// Lower case, backslashes, no trailing separator: the one form a path is deleted under.
		/// </summary>
		public static string GetNormPathForIndex(string path)
		{
			return GetContent(path).Replace('/', '\\').TrimEnd('\\').ToLower();
		}

		/// <summary>
		/// A path on a mapped drive in its UNC form (the drive's remote path as Windows records it);
		/// any other path unchanged.
		/// </summary>
		public static string GetUNCPath(string path)
		{
			try
			{
				if (path.Length > 1 && path[1] == ':' && IsMappedDirectory(path, false))
					using (RegistryKey k = Registry.CurrentUser.OpenSubKey(@"Network\" + path[0]))
						if (k != null) return k.GetValue("RemotePath") + path.Substring(2);
			}
			catch (Exception) { }
			return path;
		}

		public static string GetUNCPath2(string path) { return GetUNCPath(path); }

		/// <summary>
		/// The reverse of GetUNCPath: a UNC path under a mapped drive back on that drive.
		/// </summary>
		public static string GetLocalPathFromUNC(string path)
		{
			try
			{
				using (RegistryKey net = Registry.CurrentUser.OpenSubKey("Network"))
					if (net != null && path.StartsWith(@"\\"))
						foreach (string drive in net.GetSubKeyNames())
							using (RegistryKey k = net.OpenSubKey(drive))
							{
								string remote = GetContent(k.GetValue("RemotePath"));
								if (remote != string.Empty && path.ToLower().StartsWith(remote.ToLower()))
									return drive + ":" + path.Substring(remote.Length);
							}
			}
			catch (Exception) { }
			return path;
		}

		public static string ClearFilename(string name)
		{
			return Regex.Replace(GetContent(name), @"[\\/:*?""<>|\x00-\x1f]", "_");
		}

		public static string GetValidString(string text) { return ClearFilename(text); }

		public static string TrimText(string text, int max)
		{
			text = GetContent(text);
			return text.Length > max ? text.Substring(0, max) : text;
		}

		public static string Restrict(string text, int max)
		{
			text = GetContent(text);
			return text.Length > max ? text.Substring(0, max - 3) + "..." : text;
		}

		public static string TrimInMiddle(string text, int max)
		{
			text = GetContent(text);
			if (text.Length <= max) return text;
			int head = (max - 3) / 2;
			return text.Substring(0, head) + "..." + text.Substring(text.Length - (max - 3 - head));
		}

		public static string TrimSpaces(string text)
		{
			return Regex.Replace(GetContent(text), " {2,}", " ").Trim();
		}

		public static string CreateSpacesString(string fill, int count)
		{
			string s = string.Empty;
			for (int i = 0; i < count; i++) s += fill;
			return s;
		}

		public static string DescBool(bool b, string ifTrue, string ifFalse) { return b ? ifTrue : ifFalse; }

		public static string ConvertTimeSpan(TimeSpan ts)
		{
			return (ts.Days > 0 ? ts.Days + "d " : string.Empty) + ts.ToString(@"hh\:mm\:ss");
		}

		public static string GetDateString(DateTime d) { return d.ToString("g"); }

		public static string GetMyTime(DateTime d) { return d.ToString("G"); }

		/// <summary>
		/// Date text of the index: it sorts as it compares, so "date:[a TO b]" ranges work on it.
		/// </summary>
		public static string MyDateToShortString(DateTime d)
		{
			return d.ToString("yyyyMMdd", CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Long date field of the index; "" for an unset date, so no field is written.
		/// </summary>
		public static string MyDateToString(DateTime d)
		{
			return d == DateTime.MinValue ? string.Empty : d.ToString("yyyyMMddHHmmss", CultureInfo.InvariantCulture);
		}

		public static string MyLuceneDateToShortString(DateTime d)
		{
			return d == DateTime.MinValue ? string.Empty : MyDateToShortString(d);
		}

		/// <summary>
		/// The range in the query form the date field takes, e.g. "[20100301 TO 20100331]".
		/// </summary>
		public static string GetDateInterval(DateTime start, DateTime end)
		{
			return "[" + MyDateToShortString(start) + " TO " + MyDateToShortString(end) + "]";
		}

		public static string GetDayOfWeekName(DayOfWeek day)
		{
			return CultureInfo.CurrentCulture.DateTimeFormat.GetDayName(day);
		}

		/// <summary>
		/// Start hour included, end hour excluded; a start after the end spans midnight (22 to 6).
		/// </summary>
		public static bool IsInTimeInterval(int hour, int start, int end)
		{
			return start <= end ? hour >= start && hour < end : hour >= start || hour < end;
		}

		public static bool ListContainsString(ArrayList list, string s)
		{
			return list != null && list.Contains(s);
		}

		public static bool isImage(string extOrFilename)
		{
			string ext = Path.GetExtension("x." + GetContent(extOrFilename).Trim('.')).ToLower();
			return Array.IndexOf(new string[] { ".jpg", ".jpeg", ".gif", ".png", ".bmp", ".tif", ".tiff", ".ico" }, ext) >= 0;
		}

		/// <summary>
		/// One highlight colour per search term, repeating after six.
		/// </summary>
		public static Color Colorz(int index)
		{
			Color[] c = { Color.Yellow, Color.LightGreen, Color.LightSkyBlue, Color.Pink, Color.Orange, Color.Violet };
			return c[Math.Abs(index) % c.Length];
		}

		public static void DeleteFiles(string[] files)
		{
			foreach (string f in files)
			{
				try { File.Delete(f); }
				catch (Exception ex) { Logger.NoLog(ex); }
			}
		}

		/// <summary>
		/// "" for a missing or unreadable file. It never logs: Logger reads its files through it.
		/// </summary>
		public static string ReadFromFile(string path)
		{
			try { return File.Exists(path) ? File.ReadAllText(path) : string.Empty; }
			catch (Exception) { return string.Empty; }
		}

		public static void WriteTextFile(string path, string text) { File.WriteAllText(path, text); }

		public static bool IsPathAvailable(string path)
		{
			return Directory.Exists(path) || File.Exists(path);
		}

		/// <summary>
		/// Network drives, answered onError when the drive can't be read.
		/// </summary>
		public static bool IsMappedDirectory(string path, bool onError)
		{
			try { return new DriveInfo(Path.GetPathRoot(Path.GetFullPath(path))).DriveType == DriveType.Network; }
			catch (Exception) { return onError; }
		}

		public static bool IsLocalFolder(string path)
		{
			return !GetContent(path).StartsWith(@"\\") && !IsMappedDirectory(path, true);
		}

		/// <summary>
		/// The free edition opens local files only: folders on this machine's drives, not on the
		/// network. onError answers when the drive can't be read.
		/// </summary>
		public static bool IsAllowedInFree(string path, bool onError)
		{
			if (GetContent(path).StartsWith(@"\\")) return false;
			return !IsMappedDirectory(path, !onError);
		}

		/// <summary>
		/// Privacy flags of the policy. A private or confidential item (sensitivity 2 or 3) is
		/// indexed only when checking is off, or when sensible data may be indexed and the sender is
		/// the owner: one of the profile addresses, or of the settings' owner addresses when those
		/// count too.
		/// </summary>
		public static bool IsIndexingAllowed(string sensitivity, string sender, string[] ownerAddresses, ArrayList profileAddresses,
			bool checkSensibility, bool indexSensibleData, bool includeAdditionalAddresses)
		{
			if (!checkSensibility || (sensitivity != "2" && sensitivity != "3")) return true;
			if (!indexSensibleData) return false;
			string s = GetContent(sender).ToLower();
			if (profileAddresses != null)
				foreach (object a in profileAddresses)
					if (GetContent(a) != string.Empty && s.Contains(GetContent(a).ToLower())) return true;
			if (includeAdditionalAddresses && ownerAddresses != null)
				foreach (string a in ownerAddresses)
					if (s.Contains(a)) return true;
			return false;
		}

		public static void GetMAPIStoreProperties(Redemption.RDOStore store, out MAPIStoreKind kind, out string pst, out string uncPst)
		{
			kind = (MAPIStoreKind)(int)store.StoreKind;
			Redemption.RDOPstStore pstStore = store as Redemption.RDOPstStore;
			pst = pstStore == null ? string.Empty : GetContent(pstStore.PstPath);
			uncPst = GetUNCPath(pst);
		}

		public static string GetWelcomeInfoURL() { return MajorSettings.CONST_WebLinkFindMore; }
	}
}
