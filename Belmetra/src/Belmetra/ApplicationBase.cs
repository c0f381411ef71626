using System;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using Lucene.Net.Documents;
using Microsoft.Win32;
using Redemption;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace Belmetra
{
    /// <summary>
    /// The hub both hosts start through: the add-in calls Init with its Outlook application, the
    /// desktop program calls InitCommon. It loads the settings, policy, licence and indexer state
    /// from the settings root, and every button, menu and command ends in one of its Show*/Action*
    /// members. The instance members serve MainInvisible; the older files reach the same state
    /// through the nested App class.
    /// </summary>
    public class ApplicationBase
    {
        public const string BASENAME = "Belmetra";
        public const string BASENAMEDESK = "Belmetra Desktop";
        public const string BASEWEBSITE = "www.product-home.example";
        public const string ApplicationName = BASENAME;
        public const string ApplicationNameSetup = BASENAME;
        /// <summary>
        /// StartUpdating parses this with System.Version and compares it to the downloaded version,
        /// so it must stay a dotted numeric version that Version can parse.
        /// </summary>
        public const string PRODUCTVERSION = "3.0.1.1830";
        public const string SUBDIR_ATTACHMENT = "Attachments";
        public const string ROOTMARKERID = "ROOT";
        public static string CONST_LINK_FREE_LIMIT = MajorSettings.CONST_WebLinkFindMore;
        /// <summary>
        /// Lucene's NOT_ANALYZED stores the value as one untokenized term, so a lookup by this
        /// field must match the whole value exactly.
        /// </summary>
        public static Field.Index TOKENIZE_LID = Field.Index.NOT_ANALYZED;

        // Debug switches; all off in a release.
        public static bool CONST_FLAG_NOINDEXDOC, CONST_FLAG_NOINDEXDOC2, CONST_FLAG_NOINDEXDOC3, CONST_FLAG_NOINDEXDOC4, CONST_FLAG_NOINDEXDOC5;
        public static bool CONST_FLAG_NOADDDOCUMENT, CONST_OLOPEN_DETAILS, RTI_DEBUG_FLAG, INTERNAL, _booom;

        // Read from marker files in the program folder (MajorSettings.FILE_*) by InitCommon.
        public static bool UseXMLSettings, UseDetailedIndexing, IsFreeByDesign;

        /// <summary>
        /// Starts at Full, so anything logged before InitCommon loads the settings is logged in
        /// full; InitCommon and an accepted options dialog overwrite it with Settings.LogLevel.
        /// </summary>
        public static LogLevel GlobalLogLevel = LogLevel.Full;
        /// <summary>
        /// The lower-cased command line: debug and feature tags.
        /// </summary>
        public static string Tags = string.Empty;
        /// <summary>
        /// _initialized makes ShutDownCommon a no-op after its first run and before any InitCommon;
        /// _optionsDialogOn is true only while ShowOptionsDialog has the dialog open, including
        /// when it throws.
        /// </summary>
        public static bool IsDesktop, _LDSInited, _initialized, _initializing, _optionsDialogOn;
        /// <summary>
        /// When this is set to a non-empty value before InitCommon, it replaces _startupPath, even
        /// the folder that Init took from the add-in.
        /// </summary>
        public static string ApplicationStartupPath = string.Empty;
        /// <summary>
        /// The folder for the marker files, the help files, the executable started by CallLDS and
        /// the Redemption set-up; Init overwrites it with the add-in folder ending in one
        /// backslash.
        /// </summary>
        public static string _startupPath = AppDomain.CurrentDomain.BaseDirectory;
        /// <summary>
        /// The tick waits TIME_AFTER_LAST_OL_EVENT_FIRED_REALTIME seconds past this before a
        /// realtime run; while it is MinValue that wait is already over.
        /// </summary>
        public static DateTime _lastAddedToOutlookChangelist = DateTime.MinValue;

        /// <summary>
        /// Null until InitCommon loads the settings or creates new ones.
        /// </summary>
        public static MajorSettings Settings;
        /// <summary>
        /// A default policy until InitCommon replaces it with the one read from the registry.
        /// </summary>
        public static Policy Ply = new Policy();
        public static LS LSPR = new LSPROF();
        public static SearchDialogSettings SearchDialogSettings;
        public static IndexProperties IndexerProperties;
        public static MyChangeList MainChangeList = new MyChangeList();
        public static AddressBook MyAddressBook = new AddressBook();
        public static IHBelmetraHostToolbar HostToolbar;
        public static MainInvisible MainInvisibleDialog;
        public static OutlookConnector MyOutlookConnector = new OutlookConnector(BASENAME);

        private static Outlook.Application _outlookApplication;
        private static SearchDialog _searchDialog;
        /// <summary>
        /// A Windows Forms timer: its Tick runs on the message loop of the thread that started it,
        /// so a tick never overlaps another UI event.
        /// </summary>
        private static Timer _indexTimer;
        /// <summary>
        /// _initTime is stamped by InitCommon for the first-index delay; _lastRealtimeRun starts at
        /// MinValue, so TimeBetweenRTIndexing does not hold back the first realtime run.
        /// </summary>
        private static DateTime _initTime, _lastRealtimeRun;
        /// <summary>
        /// Cache for GetSettingsRoot; InitCommon clears it once the policy is read.
        /// </summary>
        private static string _settingsRoot;
        private static SystemImageList _systemImageList;

        public static Font Font
        {
            // Read from the system on each access, never cached.
            get { return SystemFonts.MessageBoxFont; }
        }

        public static SystemImageList SystemImageList
        {
            // Created on first access and then reused; the creation is not locked against parallel
            // first calls.
            get { return _systemImageList ?? (_systemImageList = new SystemImageList()); }
        }

        #region instance API (MainInvisible)

        /// <summary>
        /// The instance forms pass false for the desktop flag (and for both option flags in
        /// ShowOptionsDialog).
        /// </summary>
        public void ShowSearchDialog(string text)
        {
            ShowSearchDialog(text, false);
        }

        public void ShowIndexerDialog()
        {
            ShowIndexerDialog(false);
        }

        public DialogResult ShowOptionsDialog(bool b)
        {
            return ShowOptionsDialog(b, false, false);
        }

        #endregion

        #region logging and paths (the path getters never log: Logger calls them)

        public static void LogToFile(string text)
        {
            Logger.LogToFile(text);
        }

        public static void LogToFile(string text, Exception e)
        {
            Logger.LogToFile(text, e);
        }

        public static void NoLog(Exception e)
        {
            Logger.NoLog(e);
        }

        /// <summary>
        /// The policy's settings path, else the user's application data folder.
        /// </summary>
        public static string GetSettingsRoot()
        {
            // A call made before InitCommon uses the default policy; InitCommon clears the cache
            // after reading the registry policy, so the policy's path applies from then on.
            if (_settingsRoot == null)
            {
                string root = Ply.SettingsPathPolicy;
                if (string.IsNullOrEmpty(root))
                    root = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), BASENAME);
                // CreateDirectory also creates any missing parent folders and does nothing when
                // the folder exists.
                Directory.CreateDirectory(root);
                _settingsRoot = root;
            }
            return _settingsRoot;
        }

        private static string InRoot(string file)
        {
            return Path.Combine(GetSettingsRoot(), file);
        }

        /// <summary>
        /// All logs and stored lists sit in the one settings root, so moving the root by policy
        /// moves them all.
        /// </summary>
        public static string GetLogPath() { return InRoot("Belmetra.log"); }
        public static string GetLogExceptionsPath() { return InRoot("BelmetraExceptions.log"); }
        public static string GetIndexerLogPath() { return InRoot("BelmetraIndexer.log"); }
        public static string GetDetailedIndexLogPath() { return InRoot("BelmetraIndexDetails.log"); }
        public static string GetLogPathServer() { return InRoot("BelmetraServer.log"); }
        public static string GetAddressBookPath() { return InRoot("AddressBook.xml"); }
        public static string GetSearchDialogSettingsPath() { return InRoot("SearchDialogSettings.xml"); }
        /// <summary>
        /// The file name depends on UseXMLSettings, which InitCommon reads from a marker file; a
        /// call before that gives the binary name.
        /// </summary>
        public static string GetSettingsPath() { return InRoot(UseXMLSettings ? MajorSettings.BELMETRA_SETTINGS_XML : MajorSettings.BELMETRA_SETTINGS_BIN); }

        public static string GetTempPath()
        {
            // A subfolder of the system temp folder, created when missing.
            string path = Path.Combine(Path.GetTempPath(), BASENAME);
            Directory.CreateDirectory(path);
            return path;
        }

        public static string GetTempFileName(string suffix)
        {
            // Only a name: no folder and no file is made. The suffix ".txt" gives 32 hex digits
            // followed by ".txt"; callers combine it with a folder such as GetTempPath.
            return Guid.NewGuid().ToString("N") + suffix;
        }

        /// <summary>
        /// A file past maxSize is moved to "name.old" (replacing the older copy), so the log starts anew.
        /// </summary>
        public static void ClearOrCopyFile(string path, long maxSize)
        {
            try
            {
                // Only a file strictly larger than maxSize rotates. With maxSize 1000000, a file
                // of 1000001 bytes is copied over "path.old" and deleted, while one of exactly
                // 1000000 bytes stays. Errors such as a locked file are swallowed; if the copy
                // succeeds and the delete fails, both files remain.
                if (File.Exists(path) && new FileInfo(path).Length > maxSize)
                {
                    File.Copy(path, path + ".old", true);
                    File.Delete(path);
                }
            }
            catch (Exception e)
            {
                NoLog(e);
            }
        }

        public static string GetSystemOverview()
        {
            // A one-line state summary for the start-up log entry.
            return "Desktop=" + IsDesktop + "; Tags=" + Tags + "; Policy=" + Ply.GetShortOverview() + "; " + LSPR.GetLicenseOverview();
        }

        public static string GetDocumentOverview(Document doc)
        {
            // Each field becomes "name=value", with the value trimmed by Support.TrimText to 40,
            // and the pairs are joined with "; ". A null string value, as on a binary field,
            // counts as empty.
            return string.Join("; ", doc.Fields.Select(f => f.Name + "=" + Support.TrimText(f.GetStringValue() ?? "", 40)));
        }

        #endregion

        #region start-up and shut-down

        /// <summary>
        /// The add-in's start: the host toolbar is set before, the Outlook application is handed over.
        /// </summary>
        public static void Init(Outlook._Application application, string addinDir)
        {
            // The as cast leaves null when the object handed over is no Outlook.Application;
            // OutlookApplicationClass then creates one on first use.
            _outlookApplication = application as Outlook.Application;
            // Any trailing backslashes are replaced by exactly one, so "dir" and "dir\\" both
            // become "dir\".
            _startupPath = addinDir.TrimEnd('\\') + "\\";
            InitCommon(string.Empty, false);
            // Without a host toolbar only the common start-up runs.
            if (HostToolbar == null)
                return;
            // c and t build resource keys from a suffix: c("Search") reads "tbcaptionSearch" and
            // t("Search") reads "tbtooltipSearch".
            Func<string, string> c = k => LanguageService.GetResourceString("tbcaption" + k), t = k => LanguageService.GetResourceString("tbtooltip" + k);
            // Positional arguments in the order SetButtonDescriptions takes them. The Register
            // caption goes in empty once the licence is valid, and the last four are passed empty.
            HostToolbar.SetButtonDescriptions(LanguageService.GetResourceString("ETBName"), LanguageService.GetResourceString("ETBSubject"),
                c("Search"), t("Search"), c("Textbox"), t("Textbox"), c("Options"), t("Options"), c("Indexer"), t("Indexer"),
                c("Help"), t("Help"), c("Conversation"), t("Conversation"), c("FindMore"), t("FindMore"), LSPR.IsLicensed() ? "" : c("Register"), t("Register"),
                c("TellFriend"), t("TellFriend"), c("About"), t("About"), c("Update"), t("Update"), c("SendReport"), t("SendReport"),
                c("Today"), t("Today"), c("Week"), t("Week"), c("Unread"), t("Unread"), c("OnlineSupport"), t("OnlineSupport"),
                c("UserGuide"), t("UserGuide"), "", "", "", "");
            HostToolbar.SetShortcut(Settings.ShortCutTextOpenDialog, Settings.ShortCutTextSelectedFolder, Settings.ShortCutTextCorrespondence);
            // Also writes the search history file before filling the toolbar's box.
            App.UpdateToolbarSearchBox();
            // The toolbar shows only when the user setting is on and neither policy value is True;
            // any other BoolValue leaves the decision to the setting.
            HostToolbar.SetToolbar(Settings.WithSearchBar && Ply.HideToolbar != BoolValue.True && Ply.DisableToolbar != BoolValue.True);
        }

        /// <summary>
        /// Loads policy, settings, licence and indexer state, shows the tray icon and starts the
        /// index timer; on the first start (no settings file) the start-up wizard runs unless policy
        /// P26 disables it. args: the lower-cased command line, kept as Tags.
        /// </summary>
        public static void InitCommon(string args, bool desktopMode)
        {
            // Set while start-up runs and cleared before the wizard opens.
            _initializing = true;
            // A null command line is kept as an empty Tags string.
            Tags = args ?? string.Empty;
            if (ApplicationStartupPath != string.Empty)
                _startupPath = ApplicationStartupPath;
            // The marker files are read first because UseXMLSettings picks the settings file that
            // GetSettingsPath returns.
            UseXMLSettings = File.Exists(Path.Combine(_startupPath, MajorSettings.FILE_XMLSETTINGS));
            UseDetailedIndexing = File.Exists(Path.Combine(_startupPath, MajorSettings.FILE_UseDetailedIndexing));
            IsFreeByDesign = File.Exists(Path.Combine(_startupPath, MajorSettings.FILE_FreeByDesign));

            // The policy comes before the settings, since the settings root and the index path can
            // come from it.
            Ply = Policy.ReadPolicyFromRegistry();
            // Drops a root cached under the default policy, so the new policy's path is used.
            _settingsRoot = null;
            Settings = MajorSettings.LoadFromFile(GetSettingsPath());
            // Null from LoadFromFile counts as the first start: new settings are made, given an
            // index path and saved at once.
            bool firstStart = Settings == null;
            if (Settings == null)
            {
                Settings = new MajorSettings();
                // The policy's index path wins; otherwise the index goes to the "Index" folder in
                // the settings root.
                Settings.IndexPath = string.IsNullOrEmpty(Ply.IndexPathPolicy) ? InRoot("Index") : Ply.IndexPathPolicy;
                Settings.Save(GetSettingsPath());
            }
            // The shared and server stores are added on each start, after the settings are loaded.
            if (Ply.SharedIndexUsed == BoolValue.True)
                Settings.CreateSharedIndexStores(Ply.SharedIndexPaths);
            if (Ply.UseServer == BoolValue.True)
                Settings.CreateBelmetraServerStores(Ply.ServerUrls, Ply.ServerTimeout);
            GlobalLogLevel = Settings.LogLevel;
            // The language is set before the toolbar captions and the wizard read any resource
            // strings.
            LanguageService.InitLanguageProvider(Settings.Language);
            Logger.LogToFile("InitCommon " + PRODUCTVERSION + " " + GetSystemOverview());

            // Each stored list falls back to a new empty one when loading gives null.
            IndexerProperties = IndexProperties.LoadFromFile(Settings.GetIndexingPropertiesPath()) ?? new IndexProperties();
            MainChangeList = MyChangeList.LoadFromFile(Settings.GetChangeListPath()) ?? new MyChangeList();
            MyAddressBook = AddressBook.LoadFromFile(GetAddressBookPath()) ?? new AddressBook();
            App.SearchHistory = SearchKeyList.LoadFromFile(InRoot("SearchHistory.xml"));
            App.SearchFavorites = SearchKeyList.LoadFromFile(InRoot("SearchFavorites.xml"));
            App.LoadSearchDialogSettings();
            LSPR.LL();

            // The tray icon is set up when a MainInvisible form exists, shown or hidden by policy
            // and setting.
            if (MainInvisibleDialog != null)
                MainInvisibleDialog.InitNotifyIcon(TrayIconWanted());
            // This handler is added on each InitCommon; the _initialized guard makes
            // ShutDownCommon's later runs do nothing.
            Application.ApplicationExit += (s, e) => ShutDownCommon(false);

            _initTime = DateTime.Now;
            // The setting is in seconds and is raised to the minimum. With a setting of 5 and a
            // minimum of 30, the interval is 30000 ms.
            _indexTimer = new Timer { Interval = Math.Max(Settings.IndexTimerInterval, MajorSettings.CONST_MinIndexTimerInterval) * 1000 };
            _indexTimer.Tick += IndexTimer_Tick;
            _indexTimer.Start();
            // The flags are set before the wizard opens, so code it runs sees start-up as
            // finished.
            _initializing = false;
            _initialized = true;
            // The settings file was already written above, so a cancelled wizard keeps the default
            // settings and the next start is no first start; only a wizard that returns true saves
            // its choices.
            if (firstStart && Ply.DisableWizard != BoolValue.True && HostForm.ShowStartWizard())
                Settings.Save(GetSettingsPath());
        }

        /// <summary>
        /// Starts the regular run every TimeBetweenIndexing, and a realtime run once changes have
        /// settled, never before TimeBeforeFirstIndex and never in the sleep time.
        /// </summary>
        private static void IndexTimer_Tick(object sender, EventArgs e)
        {
            string reason;
            // With TimeBeforeFirstIndex at 120, ticks in the first two minutes after InitCommon
            // start nothing. IsInSleepTime's reason is not used here.
            if (DateTime.Now < _initTime.AddSeconds(Settings.TimeBeforeFirstIndex) || Settings.IsInSleepTime(out reason))
                return;
            // TimeBetweenIndexing is a span compared with the time since the last regular start. A
            // due regular run takes precedence; the realtime check is made only when no regular
            // run is due.
            if (Settings.AutoRegularIndexActive && DateTime.Now - IndexerProperties.LastRegularIndexStartTime > Settings.TimeBetweenIndexing)
            {
                IndexerJob.StartIndexing(false, false, false);
            }
            else if (MainChangeList.Items.Count >= Settings.RealtimeIndexingMinElements
                     && DateTime.Now > _lastAddedToOutlookChangelist.AddSeconds(MajorSettings.TIME_AFTER_LAST_OL_EVENT_FIRED_REALTIME)
                     && DateTime.Now > _lastRealtimeRun.AddSeconds(Settings.TimeBetweenRTIndexing))
            {
                // Stamped before the start, so the gap to the next realtime run counts from the
                // moment it was started.
                _lastRealtimeRun = DateTime.Now;
                IndexerJob.StartIndexing(true, false, false);
            }
        }

        /// <summary>
        /// Stops the indexer and saves what the session changed. Runs once.
        /// </summary>
        public static void ShutDownCommon(bool desktopMode)
        {
            // Set back to false at once, so the Application.ApplicationExit handler and a direct
            // call do not shut down twice.
            if (!_initialized)
                return;
            _initialized = false;
            // The timer stops first so no tick can start a new run while the indexer is being
            // stopped.
            _indexTimer.Stop();
            IndexerJob.StopIndexing(true, false);
            IndexerProperties.SaveToFile(Settings.GetIndexingPropertiesPath());
            MainChangeList.SaveToFile(Settings.GetChangeListPath());
            App.SearchFavorites.SaveToFile(InRoot("SearchFavorites.xml"));
            // This also saves the search history, which has no save of its own here.
            App.UpdateToolbarSearchBox();
            SearchDialogSettings.SaveToFile(GetSearchDialogSettingsPath());
            if (_searchDialog != null && !_searchDialog.IsDisposed)
                _searchDialog.Dispose();
            // The Redemption session is closed before the tray form, after all saving is done.
            MyOutlookConnector.DisconnectRDO();
            if (MainInvisibleDialog != null)
                MainInvisibleDialog.MyClose();
            Logger.LogToFile("ShutDownCommon done");
        }

        /// <summary>
        /// Hands a command to the desktop program; a running instance takes it over.
        /// </summary>
        public static void CallLDS(string command)
        {
            // The command is passed as the argument string to the executable in the start folder.
            Process.Start(Path.Combine(_startupPath, "Belmetra.exe"), command);
        }

        /// <summary>The tray icon shows unless its policy or the user's setting turns it off.</summary>
        static bool TrayIconWanted()
        {
            // Both must allow it: a True policy value hides the icon whatever the user chose.
            return Ply.DisableNotificationIcon != BoolValue.True && Settings.ShowNotifyIcon;
        }

        /// <summary>
        /// Every indexer state change ends here: the tray icon shows whether a run is going on.
        /// </summary>
        public static void IndexerJobIndexerJobStateChanged(StatusChangedEventArgs args)
        {
            // Nothing to update when no tray form exists, as in the add-in without one.
            if (MainInvisibleDialog == null)
                return;
            // The indexer reports from its own thread; the tray icon belongs to the UI thread (Mono paints it there).
            if (MainInvisibleDialog.IsHandleCreated && MainInvisibleDialog.InvokeRequired)
            {
                // BeginInvoke queues the same call on the UI thread and returns at once; before
                // the handle exists the call runs on the caller's thread.
                MainInvisibleDialog.BeginInvoke((Action)(() => IndexerJobIndexerJobStateChanged(args)));
                return;
            }
            // The icon shows the indexing state only while the progress state is Running.
            MainInvisibleDialog.SetNotifyIconStateIndexing(IndexerJob.GetProgressState() == IndexProgressState.Running);
            MainInvisibleDialog.ShowProgressInSystray(IndexerJob.StatusMessage ?? string.Empty);
        }

        /// <summary>
        /// The search bar is left out when the marker file lies in the add-in folder.
        /// </summary>
        public static bool ReadUseToolbar(string addinDir)
        {
            // True when the marker file is absent, so the search bar is used by default.
            return !File.Exists(Path.Combine(addinDir, MajorSettings.FILE_NO_TOOLBAR));
        }

        /// <summary>
        /// version: the installed Outlook's major version, e.g. "15".
        /// </summary>
        public static bool Is64BitOutlook(out string version)
        {
            // Stays empty when the registry cannot be read.
            version = string.Empty;
            try
            {
                // The default value of CurVer such as "Outlook.Application.16" gives "16", which
                // names the key "16.0". A missing key gives an empty version, whose key is not
                // found, so the result is false.
                version = ((Registry.ClassesRoot.OpenSubKey("Outlook.Application\\CurVer")?.GetValue("") as string) ?? string.Empty).Replace("Outlook.Application.", "");
                // Only a Bitness value of exactly "x64" counts as 64-bit; a missing value gives
                // false.
                return (Registry.LocalMachine.OpenSubKey("SOFTWARE\\Microsoft\\Office\\" + version + ".0\\Outlook")?.GetValue("Bitness") as string) == "x64";
            }
            catch (Exception e)
            {
                NoLog(e);
            }
            return false;
        }

        #endregion

        #region Outlook session

        public static Outlook.Application OutlookApplicationClass
        {
            get
            {
                // With nothing handed over, as in the desktop host, Outlook is started or reached
                // through COM on first use.
                if (_outlookApplication == null)
                    _outlookApplication = (Outlook.Application)Microsoft.VisualBasic.Interaction.CreateObject("Outlook.Application");
                return _outlookApplication;
            }
            set { _outlookApplication = value; }
        }

        public static Outlook.NameSpace OutlookNamespaceCOM
        {
            // Asks Outlook for the MAPI namespace on each access.
            get { return OutlookApplicationClass.GetNamespace("MAPI"); }
        }

        public static RDOSession RedemptionSessionCOM
        {
            get
            {
                // Redemption is connected on first use and again whenever the connector reports it
                // disconnected.
                if (!MyOutlookConnector.IsRDOConnected())
                    MyOutlookConnector.InitRedemption(false, _startupPath);
                return MyOutlookConnector.RedemptionSessionCOM;
            }
        }

        /// <summary>
        /// Name (lower case) of the first PST store in the settings: the one the free edition opens.
        /// </summary>
        public static string PrimaryPSTStoreID
        {
            get
            {
                // The first folder in Settings.Root.SubFolders order whose store is an ANSI or
                // Unicode PST; empty when there is none.
                StoreSyncInfo pst = Settings.Root.SubFolders.FirstOrDefault(f => f.StoreMAPIKind == MAPIStoreKind.skPstAnsi || f.StoreMAPIKind == MAPIStoreKind.skPstUnicode);
                return pst == null ? string.Empty : pst.StoreName.ToLower();
            }
        }

        private static Outlook.MailItem GetSelectedMail()
        {
            Outlook.Selection selection = OutlookApplicationClass.ActiveExplorer().Selection;
            // Outlook selections are 1-based; the first selected item is returned only when it is
            // a mail, so a contact or meeting gives null.
            return selection.Count > 0 ? selection[1] as Outlook.MailItem : null;
        }

        #endregion

        #region index maintenance

        public static void CleanUpAttachments(string attachmentPath)
        {
            // Only the files directly in the folder are deleted; a file that fails is skipped and
            // the others still go. A missing folder makes GetFiles throw to the caller.
            foreach (string file in Directory.GetFiles(attachmentPath))
            {
                try
                {
                    File.Delete(file);
                }
                catch (Exception e)
                {
                    NoLog(e);
                }
            }
        }

        /// <summary>
        /// Text is extracted in process (TextExtractor); no parser executables run that could be left over.
        /// </summary>
        public static void ClearAllParserEXEs()
        {
        }

        /// <summary>
        /// Empties the index and forgets what was indexed, so the next run indexes everything again.
        /// </summary>
        public static void ClearIndexWithHistory(MajorSettings settings, bool clearChangeList)
        {
            // The index at the reader path is recreated empty before the indexing history is
            // reset.
            PathHasher.RecreateIndex(settings.GetIndexReaderPath());
            IndexerProperties = new IndexProperties();
            // The empty properties are written at once, so a later start does not reload the old
            // history.
            IndexerProperties.SaveToFile(settings.GetIndexingPropertiesPath());
            // The change list is kept unless clearChangeList asks for it to be emptied.
            if (clearChangeList)
                MainChangeList.Items.Clear();
        }

        #endregion

        #region dialogs

        private static SearchDialog GetSearchDialog()
        {
            // The dialog is made anew once closing has disposed it; otherwise the open one is
            // reused.
            if (_searchDialog == null || _searchDialog.IsDisposed)
                _searchDialog = new SearchDialog();
            _searchDialog.Show();
            // A minimized dialog is restored before Activate brings it to the front.
            if (_searchDialog.WindowState == FormWindowState.Minimized)
                _searchDialog.WindowState = FormWindowState.Normal;
            _searchDialog.Activate();
            return _searchDialog;
        }

        public static void ShowSearchDialog(string text, bool desktopMode)
        {
            SearchDialog dialog = GetSearchDialog();
            // Empty or null text only opens the dialog, without searching.
            if (!string.IsNullOrEmpty(text))
                dialog.StartSearchFromOutside(text);
            dialog.UpdateSearchHistory();
            dialog.FocusTextbox();
        }

        public static void ShowSearchDialog(bool desktopMode)
        {
            ShowSearchDialog(string.Empty, desktopMode);
        }

        /// <summary>
        /// The search text of a command line: every argument but the command itself.
        /// </summary>
        public static string GetArgStringForSearch(ReadOnlyCollection<string> args)
        {
            // Drops every argument that contains "activatesearch" in any case and joins the rest
            // with spaces: "/activatesearch", "project", "plan" gives "project plan".
            return string.Join(" ", args.Where(a => !a.ToLower().Contains("activatesearch")));
        }

        public static void ShowIndexerDialog(bool desktopMode)
        {
            new DialogIndexer().ShowDialog();
        }

        /// <summary>
        /// Indexing waits while the options are open; accepted options are saved.
        /// </summary>
        public static DialogResult ShowOptionsDialog(bool b1, bool b2, bool desktopMode)
        {
            // A True policy value returns Cancel without showing the dialog.
            if (Ply.DisableOptions == BoolValue.True)
                return DialogResult.Cancel;
            _optionsDialogOn = true;
            try
            {
                DialogResult result = new DialogOptions(b1, b2).ShowDialog();
                // Only OK saves the settings and applies the log level, shortcuts and tray icon;
                // any other result leaves them unsaved.
                if (result == DialogResult.OK)
                {
                    Settings.Save(GetSettingsPath());
                    GlobalLogLevel = Settings.LogLevel;
                    if (HostToolbar != null)
                        HostToolbar.SetShortcut(Settings.ShortCutTextOpenDialog, Settings.ShortCutTextSelectedFolder, Settings.ShortCutTextCorrespondence);
                    if (MainInvisibleDialog != null)
                        MainInvisibleDialog.InitNotifyIcon(TrayIconWanted());
                }
                return result;
            }
            finally
            {
                _optionsDialogOn = false;
            }
        }

        public static void ShowAbout(bool desktopMode)
        {
            new DialogAbout().ShowDialog();
        }

        public static void ShowExpiredDialog()
        {
            new TrialDialog(LSPR.FreeBySetup).ShowDialog();
        }

        public static void CheckExpiredProfessional(bool firstTime)
        {
            // The expiry dialog shows only on the first check of a session.
            if (firstTime && LSPR.IsTrialExpired())
                ShowExpiredDialog();
        }

        public static void ShowRestrictionDialog(string primaryPst)
        {
            // The resource string takes the primary PST's name in place {0}.
            MessageBox.Show(string.Format(LanguageService.GetResourceString("TextShowRestrictionDialog"), primaryPst), ApplicationName);
        }

        #endregion

        #region actions

        public static void ActionAnalytics(string text, bool desktopMode)
        {
            GetSearchDialog().StartAnalyticsFromOutside(text);
        }

        public static void ActionShowToday(bool desktopMode)
        {
            GetSearchDialog().ActionToday();
        }

        public static void ActionShowThisWeek(bool desktopMode)
        {
            GetSearchDialog().ActionThisWeek();
        }

        public static void ActionShortCut1(bool desktopMode)
        {
            ShowSearchDialog(desktopMode);
        }

        public static void ActionShortCutSelectedFolder(bool desktopMode)
        {
            // Passes the current folder's name, not its path.
            GetSearchDialog().ActionShowFolder(OutlookApplicationClass.ActiveExplorer().CurrentFolder.Name);
        }

        public static void ActionShowSelectedFolder()
        {
            ActionShortCutSelectedFolder(false);
        }

        /// <summary>
        /// Searches the mails to and from the sender and recipients of the mail selected in Outlook.
        /// </summary>
        public static void ActionCorrespondenceToSelectedMail(bool desktopMode)
        {
            Outlook.MailItem mail = GetSelectedMail();
            if (mail == null)
                return;
            // Outlook's To holds display names; the owner is known by address, so the recipients'
            // addresses are read from the message itself.
            string persons = mail.SenderEmailAddress;
            // The message is opened by its EntryID; Missing stands for the optional store
            // arguments.
            RDOMail message = RedemptionSessionCOM.GetMessageFromID(mail.EntryID, System.Reflection.Missing.Value, System.Reflection.Missing.Value);
            // Redemption recipients are 1-based; the addresses are appended with ";", giving
            // "sender;first;second".
            for (int i = 1; i <= message.Recipients.Count; i++)
                persons += ";" + message.Recipients.Item(i).Address;
            GetSearchDialog().ActionShowConversation(persons, true, true);
        }

        public static void ActionShortCutCorrespondence(bool desktopMode)
        {
            ActionCorrespondenceToSelectedMail(desktopMode);
        }

        public static void ActionCorrespondence()
        {
            ActionCorrespondenceToSelectedMail(false);
        }

        public static void ActionMoreLikeThisToSelectedMail(bool desktopMode)
        {
            Outlook.MailItem mail = GetSelectedMail();
            // Looks for mails like the selected one by its subject alone; nothing opens when no
            // mail is selected.
            if (mail != null)
                GetSearchDialog().ActionShowMoreLikeThis(mail.Subject);
        }

        public static void ActionMoreLikeThis()
        {
            ActionMoreLikeThisToSelectedMail(false);
        }

        /// <summary>
        /// Opens the manual (.chm) from the program folder.
        /// </summary>
        public static void ActionHelp(bool desktopMode)
        {
            // The German manual opens when the language is German, the English one otherwise.
            Support.StartApplication(Path.Combine(_startupPath, LanguageService.GetLanguage() == LanguageCode.Deutsch ? MajorSettings.CONST_HELPFILE_NAME_DE : MajorSettings.CONST_HELPFILE_NAME_EN));
        }

        public static void ActionShowUserManualOnline(bool desktopMode)
        {
            Support.VisitLink(MajorSettings.CONST_WebLinkHelpSyntax);
        }

        public static void ActionOnlineSupport(bool desktopMode)
        {
            Support.VisitLink(MajorSettings.CONST_WebLinkSupport);
        }

        /// <summary>
        /// The licence page (name and e-mail of the buyer, checked by LSPR.ValidateLicense).
        /// </summary>
        public static void ActionRegister(bool desktopMode)
        {
            // A licensed copy gets a message instead of the licence page.
            if (LSPR.IsLicensed())
            {
                MessageBox.Show(LanguageService.GetResourceString("AlreadyRegistered"), ApplicationName);
                return;
            }
            using (HostForm host = new HostForm())
            {
                // The licence page gets the host so it can close it.
                host.Controls.Add(new LicenseForm(host) { Dock = DockStyle.Fill });
                host.ShowDialog();
            }
        }

        public static void SetLicenseProf(string user, string key, string product)
        {
            Logger.LogToFile("SetLicenseProf " + product);
            LSPR.SL(user, key);
        }

        public static void SendReport(bool desktopMode)
        {
            Reporting.SendReport(OutlookApplicationClass, new VendorInfo().SupportEmailAddress);
        }

        public static void SendTellAFriend(bool desktopMode)
        {
            Reporting.SendTellAFriend(OutlookApplicationClass);
        }

        /// <summary>
        /// Reads the latest version from CONST_VERSION_URI and offers the updater page when it
        /// is newer than this one; an answer that is no version counts as a failed connection.
        /// </summary>
        public static void StartUpdating(bool desktopMode)
        {
            if (Ply.DisableUpdates == BoolValue.True)
            {
                MessageBox.Show(LanguageService.GetResourceString("UpdatesDisabled"), ApplicationName);
                return;
            }
            try
            {
                string latest;
                using (WebClient client = new WebClient())
                {
                    // With UseProxy off, the proxy is set to null so the request goes direct;
                    // otherwise the client's default proxy stays.
                    if (!Settings.UseProxy)
                        client.Proxy = null;
                    latest = client.DownloadString(MajorSettings.CONST_VERSION_URI).Trim();
                }
                int compared = new Version(latest).CompareTo(new Version(PRODUCTVERSION));
                if (compared == 0)
                    MessageBox.Show(LanguageService.GetResourceString("RunningCurrentVersion"), ApplicationName);
                else if (compared < 0)
                    MessageBox.Show(LanguageService.GetResourceString("RunningInternalVersion"), ApplicationName);
                else if (DialogResult.Yes == MessageBox.Show(string.Format(LanguageService.GetResourceString("ApplicationUpdate"), latest, PRODUCTVERSION), ApplicationName, MessageBoxButtons.YesNo))
                    Support.VisitLink(MajorSettings.CONST_WebLinkUpdater);
            }
            catch (Exception e)
            {
                Logger.LogToFile("StartUpdating", e);
                MessageBox.Show(LanguageService.GetResourceString("WizzardVersionCanceled"), ApplicationName);
            }
        }

        #endregion

        /// <summary>
        /// The session state as the older files reach it.
        /// </summary>
        public static class App
        {
            /// <summary>
            /// Both key lists are replaced by InitCommon with what it loads from the settings root.
            /// </summary>
            public static SearchKeyList SearchHistory = new SearchKeyList();
            public static SearchKeyList SearchFavorites = new SearchKeyList();
            public static SearchIndex Index = new SearchIndex();

            public static MajorSettings Settings
            {
                // The same Settings object as ApplicationBase.Settings, not a copy.
                get { return ApplicationBase.Settings; }
            }

            public static void LoadSearchDialogSettings()
            {
                // Falls back to new settings when the file gives null.
                ApplicationBase.SearchDialogSettings = SearchDialogSettings.LoadFromFile(GetSearchDialogSettingsPath()) ?? new SearchDialogSettings();
            }

            /// <summary>
            /// Saves the search history and shows it in the host's search box.
            /// </summary>
            public static void UpdateToolbarSearchBox()
            {
                // The history file is written even when no host toolbar exists.
                SearchHistory.SaveToFile(InRoot("SearchHistory.xml"));
                if (HostToolbar != null)
                    HostToolbar.SetSearchBox(SearchHistory.GetStringArray());
            }

            public static DialogResult ShowOptionsDialog(bool b)
            {
                return ApplicationBase.ShowOptionsDialog(b, false, false);
            }

            public static void ShowIndexerDialog()
            {
                ApplicationBase.ShowIndexerDialog(false);
            }
        }
    }
}
