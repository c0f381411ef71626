using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Redemption;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace Belmetra
{
    /// <summary>
    /// The way to Outlook and to the mail stores. The Outlook application is shared by the whole
    /// program (ApplicationBase.OutlookApplicationClass), so connecting to it is static; each
    /// connector keeps its own Redemption session, through which stored items are opened and saved.
    /// </summary>
    public class OutlookConnector
    {
        public static bool _IsOutlookConnected = false;

        public object _RedemptionSessionCOM = null;

        public bool _cachedRDOAvailable = false;

        /// <summary>
        /// The mail addresses of the profile's user, read when the session is opened.
        /// </summary>
        public ArrayList _cachedRDOProfileAddresses = new ArrayList();

        private string _name;

        public OutlookConnector(string name)
        {
            _name = name;
        }

        public RDOSession RedemptionSessionCOM
        {
            get { return _RedemptionSessionCOM as RDOSession; }
        }

        #region Outlook

        /// <summary>
        /// Outlook counts as installed when its ProgID is registered or can be created.
        /// </summary>
        public static bool isOutlookInstalled()
        {
            try
            {
                if (Microsoft.Win32.Registry.ClassesRoot.OpenSubKey("Outlook.Application") != null)
                {
                    return true;
                }
                return Microsoft.VisualBasic.Interaction.CreateObject("Outlook.Application") != null;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public static bool IsOutlookRunning(bool log)
        {
            bool running = Process.GetProcessesByName("OUTLOOK").Length > 0;
            if (log)
            {
                Logger.LogToFile("Outlook running: " + running.ToString());
            }
            return running;
        }

        /// <summary>
        /// Attaches to Outlook (CreateObject hands out the running instance) and keeps it in
        /// ApplicationBase; _IsOutlookConnected tells whether its MAPI namespace could be reached.
        /// </summary>
        public static void ConnectToExistingOutlookInstance()
        {
            try
            {
                _IsOutlookConnected = ApplicationBase.OutlookApplicationClass.GetNamespace("MAPI") != null;
            }
            catch (Exception ex)
            {
                _IsOutlookConnected = false;
                ApplicationBase.OutlookApplicationClass = null;
                Logger.LogToFile("ConnectToExistingOutlookInstance failed", ex);
            }
        }

        public static void ConnectToExistingOutlookInstanceCT()
        {
            ConnectToExistingOutlookInstance();
        }

        /// <summary>
        /// Drops the application, so that the next use connects anew.
        /// </summary>
        public static void UnconnectApplication()
        {
            ApplicationBase.OutlookApplicationClass = null;
            _IsOutlookConnected = false;
        }

        /// <summary>
        /// Brings Outlook's explorer window to the front; "Outlook.Explorer" is the only name used.
        /// </summary>
        public static void ActivateApp(string name)
        {
            try
            {
                ApplicationBase.OutlookApplicationClass.ActiveExplorer().Activate();
            }
            catch (Exception ex)
            {
                Logger.LogToFile("ActivateApp " + name, ex);
            }
        }

        /// <summary>
        /// The item through Outlook's object model, or null when it is not found.
        /// </summary>
        public static object GetMessageObjectFromOOM(string entryID, string storeID, string caller)
        {
            try
            {
                return ApplicationBase.OutlookNamespaceCOM.GetItemFromID(entryID, storeID);
            }
            catch (Exception ex)
            {
                Logger.LogToFile(caller + " GetMessageObjectFromOOM " + entryID, ex);
                return null;
            }
        }

        /// <summary>
        /// Connects to Outlook. When that fails and asking is allowed, the open mode setting (asked
        /// for with OutlookOpenDialog when it is "ask") decides whether OutlookRetryForm starts
        /// Outlook and waits for it. With initRedemption the session is opened as well.
        /// </summary>
        public bool EnsureOL(Form owner, bool ask, string caller, bool initRedemption)
        {
            Logger.LogToFile("EnsureOL " + _name + " " + caller);
            ConnectToExistingOutlookInstance();
            if (_IsOutlookConnected == false && ask)
            {
                OutlookOpenMode mode = ApplicationBase.Settings.MyOutlookOpenMode;
                if (mode == OutlookOpenMode.OutlookOpenModeAsk)
                {
                    using (OutlookOpenDialog dialog = new OutlookOpenDialog())
                    {
                        bool open = dialog.ShowDialog(owner) == DialogResult.Yes;
                        ApplicationBase.Settings.MyOutlookOpenMode = dialog.OpenMode;
                        ApplicationBase.Settings.Save(ApplicationBase.GetSettingsPath());
                        mode = open ? OutlookOpenMode.OutlookOpenModeAlways : OutlookOpenMode.OutlookOpenModeNever;
                    }
                }
                if (mode == OutlookOpenMode.OutlookOpenModeAlways)
                {
                    using (OutlookRetryForm retry = new OutlookRetryForm(this))
                    {
                        retry.ShowDialog(owner);
                    }
                }
            }
            if (_IsOutlookConnected && initRedemption)
            {
                InitRedemption(false, ApplicationBase._startupPath);
            }
            return _IsOutlookConnected;
        }

        /// <summary>
        /// The connection mode of Outlook's session; Unknown when it cannot be read.
        /// </summary>
        public MAPIExchangeMode GetMAPIExchangeMode()
        {
            try
            {
                return (MAPIExchangeMode)Enum.Parse(typeof(MAPIExchangeMode), ApplicationBase.OutlookNamespaceCOM.ExchangeConnectionMode.ToString());
            }
            catch (Exception ex)
            {
                Logger.LogToFile("GetMAPIExchangeMode", ex);
                return MAPIExchangeMode.Unknown;
            }
        }

        #endregion

        #region Redemption

        /// <summary>
        /// Opens the Redemption session, unless one is open and forceNew is false. A "NoRedemption"
        /// file in the program folder turns Redemption off.
        /// </summary>
        public bool InitRedemption(bool forceNew, string startupPath)
        {
            if (forceNew == false && IsRDOConnected())
            {
                return true;
            }
            DisconnectRDO();
            if (File.Exists(Path.Combine(startupPath, MajorSettings.FILE_NOREDEMPTION)))
            {
                Logger.LogToFile("Redemption turned off");
                return false;
            }
            try
            {
                RDOSession session = new RDOSession();
                session.Logon(Missing.Value, Missing.Value, false, false, Missing.Value, Missing.Value);
                _RedemptionSessionCOM = session;
                ArrayList addresses = new ArrayList();
                RDOAddressEntry user = session.CurrentUser;
                if (user != null)
                {
                    addresses.Add(user.SMTPAddress);
                }
                _cachedRDOProfileAddresses = addresses;
                _cachedRDOAvailable = true;
            }
            catch (Exception ex)
            {
                Logger.LogToFile("InitRedemption " + _name, ex);
            }
            return _cachedRDOAvailable;
        }

        public bool IsRDOConnected()
        {
            try
            {
                return RedemptionSessionCOM != null && RedemptionSessionCOM.LoggedOn;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public void DisconnectRDO()
        {
            try
            {
                if (RedemptionSessionCOM != null && RedemptionSessionCOM.LoggedOn)
                {
                    RedemptionSessionCOM.Logoff();
                }
                COMSupport.ReleaseCOM(_RedemptionSessionCOM);
            }
            catch (Exception ex)
            {
                Logger.LogToFile("DisconnectRDO " + _name, ex);
            }
            _RedemptionSessionCOM = null;
            _cachedRDOAvailable = false;
        }

        public static RDOFolder GetFolderFromIDRDO(RDOSession session, string folderEntryID, string storeEntryID)
        {
            return session.GetFolderFromID(folderEntryID, storeEntryID, Missing.Value);
        }

        /// <summary>
        /// Reads subject and body of the item and, with display, shows it (after bringing Outlook to
        /// the front with activate).
        /// </summary>
        public void OpenOutlookItem(string entryID, string storeID, bool display, bool activate, out string subject, out string body)
        {
            subject = string.Empty;
            body = string.Empty;
            RDOMail mail = null;
            try
            {
                mail = RedemptionSessionCOM.GetMessageFromID(entryID, storeID, RDO_OPEN_OPTIONS.olReadOnlyItem);
                subject = Support.GetContent(mail.Subject);
                body = Support.GetContent(mail.Body);
                if (activate)
                {
                    ActivateApp("Outlook.Explorer");
                }
                if (display)
                {
                    mail.Display();
                }
            }
            catch (Exception ex)
            {
                Logger.LogToFile("OpenOutlookItem " + entryID + " " + storeID, ex);
            }
            finally
            {
                COMSupport.ReleaseCOM(mail);
            }
        }

        /// <summary>
        /// Saves the attachment into the attachment folder and opens it with its program.
        /// </summary>
        public void OpenAttachment(string entryID, string storeID, string fileName)
        {
            string path = SaveAttachmentToLocalFileRDO(entryID, storeID, fileName, new ArrayList());
            if (path != string.Empty)
            {
                Support.StartApplication(path);
            }
        }

        /// <summary>
        /// Saves the item as a file in the temp folder, named after its subject; "" on failure.
        /// </summary>
        public string SaveOutlookItem(string entryID, string storeID)
        {
            string path = string.Empty;
            RDOMail mail = null;
            try
            {
                mail = RedemptionSessionCOM.GetMessageFromID(entryID, storeID, RDO_OPEN_OPTIONS.olReadOnlyItem);
                path = Path.Combine(Path.GetTempPath(), Support.GetValidString(Support.GetContent(mail.Subject)) + ".msg");
                mail.SaveAs(path, Outlook.OlSaveAsType.olMSG);
            }
            catch (Exception ex)
            {
                Logger.LogToFile("SaveOutlookItem " + entryID, ex);
                path = string.Empty;
            }
            finally
            {
                COMSupport.ReleaseCOM(mail);
            }
            return path;
        }

        /// <summary>
        /// Saves the attachment of that name into the attachment folder; a name already in
        /// existingFilenames gets a number in front. Returns the path, or "" when nothing was saved.
        /// </summary>
        public string SaveAttachmentToLocalFileRDO(string entryID, string storeID, string fileName, ArrayList existingFilenames)
        {
            string path = string.Empty;
            RDOMail mail = null;
            RDOAttachments attachments = null;
            try
            {
                mail = RedemptionSessionCOM.GetMessageFromID(entryID, storeID, RDO_OPEN_OPTIONS.olReadOnlyItem);
                attachments = mail.Attachments;
                for (int i = 1; i <= attachments.Count; i++)
                {
                    RDOAttachment att = attachments[i];
                    string name = att.FileName;
                    if (string.Equals(name, fileName, StringComparison.OrdinalIgnoreCase))
                    {
                        if (Support.ListContainsString(existingFilenames, name))
                        {
                            name = existingFilenames.Count.ToString() + "." + name;
                        }
                        path = Path.Combine(ApplicationBase.Settings.GetAttachmentPath(), name);
                        att.SaveAsFile(path);
                        COMSupport.ReleaseCOM(att);
                        break;
                    }
                    COMSupport.ReleaseCOM(att);
                }
            }
            catch (Exception ex)
            {
                Logger.LogToFile("SaveAttachmentToLocalFileRDO " + fileName, ex);
                path = string.Empty;
            }
            finally
            {
                COMSupport.ReleaseCOM(attachments);
                COMSupport.ReleaseCOM(mail);
            }
            return path;
        }

        #endregion
    }
}
