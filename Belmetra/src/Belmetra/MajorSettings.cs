/*
 * Holds the program's user settings as one serializable object, along with many public static
 * values that serve elsewhere as defaults, limits and marker names. Instances come from
 * LoadFromFile and are written by Save or SaveAndKeepVersion, which pick XML or binary format from
 * ApplicationBase.UseXMLSettings. After reading, loading repairs zero or too-small values and
 * compares the stored version with the running one. Path helpers build folders under IndexPath and
 * create some of them on demand. The remaining methods derive values such as the per-item delay,
 * the owner-address list and whether indexing should pause now, and add store entries directly
 * below Root.
 */
using System;
using System.Linq;
using System.Xml.Serialization;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Collections;
using System.Reflection;

namespace Belmetra
{
    /// <summary>
    /// The class is saved in two ways. XmlSerializer writes the public read-write properties, so
    /// renaming one of them loses that value from existing XML files. BinaryFormatter writes the
    /// instance fields, private ones included, so renaming or retyping a field affects existing
    /// binary files. XmlRoot keeps the root element named BelmetraSettings whatever the class is
    /// called.
    /// </summary>
    [Serializable]
    [XmlRoot("BelmetraSettings")]
    [System.Reflection.Obfuscation(Exclude = true, StripAfterObfuscation = false)]
    public class MajorSettings
    {
        /// <summary>
        /// These public static ints can be changed at run time and are read as defaults elsewhere.
        /// TIME_BETWEEN_RT_INDEXRUNS seeds _TimeBetweenRTIndexing, and loading puts it back
        /// whenever a file holds zero for that setting.
        /// </summary>
        public static int TIME_BETWEEN_RT_INDEXRUNS = 60;
        public static int MINIMALTIME_STARTUP_INDEXING = 240;
        public static int MINIMALTIME_STARTUP_RT_INDEXING = 60;
        public static int TIME_AFTER_LAST_OL_EVENT_FIRED_REALTIME = 30;

        /// <summary>
        /// These are file names only. Save and LoadFromFile take a full path from the caller and
        /// never choose between them, so the .xml or .bin name must match the format that
        /// ApplicationBase.UseXMLSettings selects. Otherwise the reader for the other format gets
        /// the file and the load returns null.
        /// </summary>
        public static System.String BELMETRA_SETTINGS_XML = "BelmetraSettings.xml";
        public static System.String BELMETRA_SETTINGS_BIN = "BelmetraSettings.bin";
        public static System.String BELMETRA_SE = "Belmetra 2010 Server Edition";

        public static System.String CONST_ROOT = "(Root)";
        public static System.String CONST_OriginalBelmetraWebLinkBuy = "&backURL=getbelmetra.com%2Forder%2Fthanks-for-purchase%2F";
        public static System.String CONST_WebLinkHelpSyntax = "http://localhost/help.1/search-syntax";
        public static System.String CONST_WebLinkLost = "http://localhost/purchase_lost/";

        public static System.String CONST_WebLinkBuy = "http://localhost/purchase_update/";

        public static String CONST_WebLinkUpgradeFrom2 = "http://localhost/upgrade-from-belmetra-version-2/";
        public static String CONST_WebLinkUpdater = "http://localhost/free-upgrade/";
        public static String CONST_WebLinkSupport = "http://localhost/support/";
        public static String CONST_VERSION_URI = "http://localhost/download/versions/";
        public static String CONST_LicenseServiceUri = "http://localhost/license/";
        public static String CONST_RegistrationOK = "http://localhost/";

        public static String CONST_TrialURL_EN = "http://localhost/cgi-bin/1tu/plugin/trial/cgi/";
        public static String CONST_TrialURL_DE = "http://localhost/de/cgi-bin/1tu/plugin/trial/cgi/";
        public static String CONST_TrialURL_ES = "http://localhost/es/cgi-bin/1tu/plugin/trial/cgi/";
        public static String CONST_WebLinkFindMore = "http://localhost/find-more-info-and-purchase-now/";

        public static String LOCATIONTEXT_DEFAULT = "MY MAILBOX";

        /// <summary>
        /// Relative names that callers combine with IndexPath or other base folders. Path.Combine
        /// inserts the platform separator, so CONST_OUTLOOKCHANGELIST is Olcl followed by
        /// OlChangeList, and its first part matches the folder that GetChangeListPath returns.
        /// </summary>
        public static String CONST_FILENAME_INDEXPROP = "0MetaData";
        public static String CONST_OUTLOOKCHANGELIST = System.IO.Path.Combine("Olcl", "OlChangeList");
        public static String FILENAME_AC_BIN = System.IO.Path.Combine("Agents", "properties.bin");

        /// <summary>
        /// The FILE_ values below are plain names or relative paths. This class only declares them
        /// and never looks for them on disk, so what each one does is decided by the code that
        /// reads it.
        /// </summary>
        public static String FILE_REDEMPTION_REGISTER = System.IO.Path.Combine("Bin", "Redemption_Register.bat");
        public static String FILE_FV_FREE_TAG = "FreeVersionHasNoSupport";
        public static String FILE_MINIMAL = "MinimalVersionOnly.txt";
        public static String FILE_FV_FREE_TAG_REG = "FreeVersionRegistered";
        public static String FILE_VDR = "HideVDRStuff";
        public static String FILE_MOTTO = "Motto.txt";
        public static String FILE_XMLSETTINGS = "UseXMLSettings";
        public static String FILE_NOPROFILES = "NoProfiles";
        public static String FILE_NO_TOOLTIPS = "NoTooltips";
        public static String FILE_NO_TOOLBAR = "NoToolbar";
        public static String FILE_FreeByDesign = "FreeByDesign";
        public static String FILE_NOSTOREWATCHER = "NoStoreWatcher";
        public static String FILE_STOREWATCHERFILTER = "UseStoreToolConfiguration.txt";
        public static String FILE_NOSTATSCALL = "NoStatCalls";
        public static String FILE_NOREDEMPTION = "NoRedemption";
        public static String FILE_UseParserExe = "UseParserExe";
        public static String FILE_UseDetailedIndexing = "UseDetailedIndexing";
        public static String FILE_UseSecman = "UseSecman";
        public static String FILE_UseDoEventsThreading = "UseDoEventsThreading";
        public static String FILE_UseDoEvents = "UseDoEvents";
        public static String FILE_UseSleep = "UseSleep.txt";
        public static String FILE_DesktopForceTo32bit = "DesktopForceTo32bit";
        public static String FILE_DesktopForceTo64bit = "DesktopForceTo64bit";
        public static String FILE_PUREOLPLUGIN = "PureOLPlugin";



        /// <summary>
        /// These are limits read elsewhere, and this class enforces none of them.
        /// CONST_MAX_LOG_SIZE works out to 5 * 1024 * 1024 = 5,242,880.
        /// </summary>
        public static int CONST_ADDRESSBOOK_MAX_LEN_BODY = 3000;
        public static int MAXCHANGELISTITEMS = 4000;
        public static int CONST_ATTACHMENT_DELAY = 50;
        public static long CONST_MAX_LOG_SIZE = 5 * 1024 * 1024;
        public static bool POLICY_NO_PUBLIC_FOLDERS = true;

        /// <summary>
        /// TimeSpan(h, m, s) and TimeSpan(d, h, m, s) give 2 hours and 5 minutes for indexing, and
        /// 14 days and 1 day for rebuilds. The Regular values seed _TimeBetweenIndexing and
        /// _TimeBetweenReindex. CONST_MinimalTSToNewIndexing is the floor that LoadFromFile applies
        /// to the loaded indexing interval.
        /// </summary>
        public static TimeSpan CONST_RegularTSToNewIndexing = new TimeSpan(2, 0, 0);
        public static TimeSpan CONST_MinimalTSToNewIndexing = new TimeSpan(0, 5, 0);
        public static TimeSpan CONST_RegularTSToNewRebuild = new TimeSpan(14, 0, 0, 0);
        public static TimeSpan CONST_MinimalTSToNewRebuild = new TimeSpan(1, 0, 0, 0);
        public static int CONST_TimeoutSharedIndex = 4;


        public static String CONST_HELPFILE_NAME_EN = "BelmetraManual.chm";
        public static String CONST_HELPFILE_NAME_DE = "BelmetraManualDE.chm";
        public static String CONST_LICENSEFILE_NAME = "BelmetraLicense.chm";

        /// <summary>
        /// CONST_SPEEDLEVEL seeds _SpeedLevel, and with it GetItemDelayinMS gives 1 + (19 - 18) *
        /// 50 = 51. CONST_MaxBodyLength seeds _MaximumCharactersPreview,
        /// CONST_MinIndexTimerInterval seeds _IndexTimerInterval and CONST_MaxSearchResults seeds
        /// _MaxSearchResults.
        /// </summary>
        public static int CONST_SPEEDLEVEL = 18;
        public static int CONST_MaxSearchResults = 5000;
        public static int CONST_MAXAttachments = 100;
        public static int CONST_MAXMailSize = 50000000;
        public static int MaxFilesizeToParse = 500000000;
        public static int CONST_MaxBodyLength = 1000;
        public static int CONST_IndexRecursiv_Delay = 10;
        public static int CONST_MinIndexTimerInterval = 15;
        public static int CONST_MAX_SEL_MAILS = 100;

        /// <summary>
        /// These three flags are static, so neither XmlSerializer nor BinaryFormatter writes them.
        /// They start from these initializers on every run, and a change made through their static
        /// properties lasts only as long as the process.
        /// </summary>
        private static Boolean _WithImagePreview = false;
        private static Boolean _BETA_deleteAttachmentsImmediately = true;
        private static Boolean _BETA_deleteAttachmentsAfterwards = true;

      

        /// <summary>
        /// From here on, the instance fields are what BinaryFormatter stores. BinaryFormatter does
        /// not run these initializers when it rebuilds an object, so a field missing from a binary
        /// file comes back as null, zero or false, and LoadFromFile repairs some of those cases.
        /// XmlSerializer does run the constructor, so elements missing from an XML file keep these
        /// initial values.
        /// </summary>
        private bool _ForceUncachedMode = false;
        private string _IndexPath = string.Empty;
        private bool _AlwaysOptimize = false;
        private bool _ResearchUsingWildcardPraefix;
        private bool _AlwaysWildcardPraefix;
        private string _DesktopProfileBlock = string.Empty;

        private bool _useProxyCustom;
        private bool _useMultipleSearchWindows = false;
        /// <summary>
        /// Remembers the last reader path that GetIndexReaderPath handled. This way the existence
        /// check and the create attempt run once per distinct IndexPath rather than on every call.
        /// </summary>
        private String _cachedIndexReaderPath = string.Empty;
        private bool _WithGlobalShortcut = true;
        private bool _WithSearchBar = true;
        private PreviewMode _OriginalView = PreviewMode.OriginalEdit;
        /// <summary>
        /// Starts as the running product version. Save overwrites it with that version,
        /// SaveAndKeepVersion leaves it as it is, and SetVersionUpdateDependendInfos compares it
        /// with the running version after each load.
        /// </summary>
        private String _CurrentVersion = ApplicationBase.PRODUCTVERSION;

        /// <summary>
        /// These two flags switch on the two independent checks in IsInSleepTime.
        /// </summary>
        private bool _IndexOffDuringSleeptime;
        private bool _IndexOnlyDuringAwaketime;

        private bool _RebuildAutoIndex;
        private bool _AutoCleanup;
        private bool _ShowGeneralWarnings;
        private bool _useOOMOnly;
        private bool _IsUnresolved = true;
        private bool _IndexCategories;
        private bool _IsUnresolvedLocal = true;
        private bool _UseAddressBook;
        private Boolean _DiscoveryAtStart;
        private Boolean _DiscoveryAtStartOL;
        private Boolean _DiscoveryAtStartFS;
        private Boolean _DiscoveryAtStartRemoval;
        private Boolean _DiscoveryConfimation;
        private Boolean _DiscoveryAddToIndex;
        private bool _OnlyWhenLoggedInOutlook;

        /// <summary>
        /// The top of the store tree. IsBelmetraIndexIncluded, IsSharedIndexIncluded,
        /// SharedIndexPaths and both Create...Stores methods look only at its direct SubFolders,
        /// never at deeper levels.
        /// </summary>
        private StoreSyncInfo _Root = new StoreSyncInfo(StoreLevel.Root);
        private DocumentFilter _Filter = new DocumentFilter();
        /// <summary>
        /// _TimeBeforeFirstIndex starts at 90. Loading raises a stored value below 90 to 90 when
        /// read as XML, and below 60 to 60 when read as binary.
        /// </summary>
        private int _SpeedLevel = CONST_SPEEDLEVEL;
        private int _TimeBetweenRTIndexing = TIME_BETWEEN_RT_INDEXRUNS;
        private int _TimeBeforeFirstIndex = 90;
        private int _MaxSITimeOut = CONST_TimeoutSharedIndex;

        private bool _ResearchUsingWildcardSufix = true;
        private bool _AlwaysWildcardSufix = true;
        private bool _UseSAYT = true;

        private int _IndexTimerInterval = CONST_MinIndexTimerInterval;
        private TimeSpan _TimeBetweenIndexing = CONST_RegularTSToNewIndexing;
        private TimeSpan _TimeBetweenReindex = CONST_RegularTSToNewRebuild;

        private bool _AskBeforeRebuild = true;

        private int _MaximumCharactersPreview = CONST_MaxBodyLength;
        private String _ShortCutTextOpenDialog = string.Empty;
        private String _ShortCutTextSelectedFolder = string.Empty;
        private String _ShortCutTextCorrespondence = string.Empty;

        private bool _useSearchHistory = true;
        private bool _ShowNotifyIcon = true;
        private bool _ShowPreview = true;
        private bool _skipEncryptedItems = true;
        private bool _useProxy = true;
        /// <summary>
        /// Replaced only through the ProxyCustom setter. Copy gives its copy a separate object made
        /// by ProxySettings.Copy.
        /// </summary>
        private ProxySettings _ProxyCustom = new ProxySettings();
        private bool _ShowNotifyIconBallon = true;
        private bool _CheckUpdates = true;
        private bool _ShowMessageWhenOutlookClosedWhileIndexing = true;

        /// <summary>
        /// Hours of the day, compared with DateTime.Now.Hour (0 to 23) through
        /// Support.IsInTimeInterval in IsInSleepTime. By default the sleep window runs from 8 to 18
        /// and the awake window from 19 to 20.
        /// </summary>
        private int _StartSleeptime = 8;
        private int _EndSleeptime = 18;
        private int _StartAwaketime = 19;
        private int _EndAwaketime = 20;

        private bool _AutoIndexActive = true;
        private bool _SupportReadState = true;
        private bool _IndexAttachments = true;
        private int _MaxSearchResults = CONST_MaxSearchResults;
        private LogLevel _LogLevel = LogLevel.Full;
        private LanguageCode _Language = LanguageCode.System;
        /// <summary>
        /// Free text of addresses. GetOwnerAddresses parses it into a cached lowercase array and
        /// also rewrites this string in place so that commas are the only separator.
        /// </summary>
        private String _OwnerAddresses = String.Empty;
        private bool _IndexAllOutlookAddressbooks = true;

        private string _NetworkBlackList = string.Empty;
        private bool _NetworkDetection = true;
        private bool _NetworkDetectionConfirmation = true;

        private Boolean _RealtimeIndexingForFiles = true;
        private Boolean _RealtimeIndexingForOL = true;
        private Int32 _RealtimeIndexingMinElements = 1;

        /// <summary>
        /// Stored directly in binary files. The XML copy goes through XMLOwnerColor as an HTML
        /// color string, because OwnerColor itself is marked XmlIgnore.
        /// </summary>
        private Color _ownerColor = Color.Blue;

        private String _OLProfile = String.Empty;
        private String _OLProfilePassword = String.Empty;
        private OutlookOpenMode _OutlookOpenMode = OutlookOpenMode.OutlookOpenModeNever;
        private Boolean _SkipJunkFolders = true;
        private String _AllowedOutlookProfiles = String.Empty;

        #region getter/setter

        /// <summary>
        /// The base folder for every path helper below. After a change, the next GetIndexReaderPath
        /// call sees a new reader path and checks or creates it again, while GetAttachmentPath
        /// checks on every call anyway.
        /// </summary>
        public String IndexPath
        {
            get
            {
                return this._IndexPath;
            }
            set
            {
                this._IndexPath = value;
            }
        }

        public bool ForceUncachedMode
        {
            get
            {
                return this._ForceUncachedMode;
            }
            set
            {
                this._ForceUncachedMode = value;
            }
        }

        public String DesktopProfileBlock
        {
            get
            {
                return this._DesktopProfileBlock;
            }
            set
            {
                this._DesktopProfileBlock = value;
            }
        }

        #endregion

        public string GetSegmentsPath()
        {
            return System.IO.Path.Combine(this.GetIndexReaderPath(), "segments");
        }

        /// <summary>
        /// Only combines names and never touches the disk, unlike GetIndexReaderPath and
        /// GetAttachmentPath.
        /// </summary>
        internal string GetPathFolderInfos()
        {
            return System.IO.Path.Combine(this.IndexPath, "FolderInfo");
        }

        public String GetIndexReaderPath()
        {
            // Returns at once when this exact path was handled before. The cache is set even when
            // creation fails below, so a failed create is logged once and not retried until
            // IndexPath changes.
            String readerPath = System.IO.Path.Combine(this.IndexPath, "I");
            if (this._cachedIndexReaderPath == readerPath)
                return readerPath;

            // Any error from the check or the create is only logged, and the path is still
            // returned. Callers therefore have to cope with a folder that may not exist.
            try
            {
                if (!System.IO.Directory.Exists(readerPath))
                    System.IO.Directory.CreateDirectory(readerPath);

            }
            catch (Exception ex)
            {
                Logger.LogToFile("Cannot find or create this path:" + readerPath);
                Logger.LogToFile("Details:", ex);
            }
            this._cachedIndexReaderPath = readerPath;
            return readerPath;
        }

        public String GetAttachmentPath()
        {
            // Unlike GetIndexReaderPath there is no cache here: each call checks the folder, tries
            // to create it, logs any failure and still returns the path.
            String path = System.IO.Path.Combine(this.IndexPath, ApplicationBase.SUBDIR_ATTACHMENT);
            try
            {
                if (!System.IO.Directory.Exists(path))
                    System.IO.Directory.CreateDirectory(path);
            }
            catch (Exception ex)
            {
                Logger.LogToFile("Cannot find or create this path:" + path);
                Logger.LogToFile("Details:", ex);
            }
            return path;
        }

        /// <summary>
        /// GetIndexingPropertiesPath, GetReadUnreadPath and GetChangeListPath only combine a name
        /// with IndexPath and never check or create anything.
        /// </summary>
        public String GetIndexingPropertiesPath()
        {
            return System.IO.Path.Combine(this.IndexPath, CONST_FILENAME_INDEXPROP);
        }

        public String GetReadUnreadPath()
        {
            return System.IO.Path.Combine(this.IndexPath, "0Readunread");
        }

        public String GetChangeListPath()
        {
            return System.IO.Path.Combine(this.IndexPath, "Olcl");
        }

        /// <summary>
        /// Drag and drop uses the attachment folder, so it gets the same create-on-demand behaviour
        /// as GetAttachmentPath.
        /// </summary>
        public String GetDragAndDropPath()
        {
            return GetAttachmentPath();
        }

        public bool WithGlobalShortcut
        {
            get
            {
                return this._WithGlobalShortcut;
            }
            set
            {
                this._WithGlobalShortcut = value;
            }
        }

        public bool WithSearchBar
        {
            get
            {
                return this._WithSearchBar;
            }
            set
            {
                this._WithSearchBar = value;
            }
        }

        /// <summary>
        /// The property and field names differ: XML stores this value as MyPreviewMode, while the
        /// binary format stores _OriginalView. Renaming either one therefore affects a different
        /// file format.
        /// </summary>
        public PreviewMode MyPreviewMode
        {
            get
            {
                return this._OriginalView;
            }
            set
            {
                this._OriginalView = value;
            }
        }

        /// <summary>
        /// A static property, which XmlSerializer ignores, so this value is never part of a
        /// settings file.
        /// </summary>
        public static bool WithImagePreview
        {
            get
            {
                return _WithImagePreview;
            }
            set
            {
                _WithImagePreview = value;
            }
        }

        public String CurrentVersion
        {
            get
            {
                return this._CurrentVersion;
            }
            set
            {
                this._CurrentVersion = value;
            }
        }

        //EXPERIMENTAL EXPERIMENTAL EXPERIMENTAL EXPERIMENTAL EXPERIMENTAL EXPERIMENTAL EXPERIMENTAL EXPERIMENTAL EXPERIMENTAL EXPERIMENTAL EXPERIMENTAL
        public static Boolean BETA_DeleteAttachmentsImmediately
        {
            get
            {
                return _BETA_deleteAttachmentsImmediately;
            }
            set
            {
                _BETA_deleteAttachmentsImmediately = value;
            }
        }

        public static Boolean BETA_DeleteAttachmentsAfterwards
        {
            get
            {
                return _BETA_deleteAttachmentsAfterwards;
            }
            set
            {
                _BETA_deleteAttachmentsAfterwards = value;
            }
        }
        //EXPERIMENTAL EXPERIMENTAL EXPERIMENTAL EXPERIMENTAL EXPERIMENTAL EXPERIMENTAL EXPERIMENTAL EXPERIMENTAL EXPERIMENTAL EXPERIMENTAL EXPERIMENTAL

        public bool IsUnresolved
        {
            get
            {
                return this._IsUnresolved;
            }
            set
            {
                this._IsUnresolved = value;
            }
        }

        public bool IsUnresolvedLocal
        {
            get
            {
                return this._IsUnresolvedLocal;
            }
            set
            {
                this._IsUnresolvedLocal = value;
            }
        }

        /// <summary>
        /// Assigning here replaces the whole store list at once. Copy gives its copy a deep copy of
        /// this tree rather than sharing it.
        /// </summary>
        public StoreSyncInfo Root
        {
            get
            {
                return this._Root;
            }
            set
            {
                this._Root = value;
            }
        }

        public DocumentFilter Filter
        {
            get
            {
                return this._Filter;
            }
            set
            {
                this._Filter = value;
            }
        }

        /// <summary>
        /// The setter accepts any value. GetItemDelayinMS turns 20 and above into no delay, and
        /// each step below 19 adds 50 to the delay.
        /// </summary>
        public int SpeedLevel
        {
            get
            {
                return this._SpeedLevel;
            }
            set
            {
                this._SpeedLevel = value;
            }
        }

        public int TimeBetweenRTIndexing
        {
            get
            {
                return this._TimeBetweenRTIndexing;
            }
            set
            {
                this._TimeBetweenRTIndexing = value;
            }
        }

        /// <summary>
        /// The setter accepts any value. The minimums of 90 or 60 are applied only when a file is
        /// loaded, not here.
        /// </summary>
        public int TimeBeforeFirstIndex
        {
            get
            {
                return this._TimeBeforeFirstIndex;
            }
            set
            {
                this._TimeBeforeFirstIndex = value;
            }
        }

        public int MaxSITimeOut
        {
            get
            {
                return this._MaxSITimeOut;
            }
            set
            {
                this._MaxSITimeOut = value;
            }
        }

        public bool AlwaysOptimize
        {
            get
            {
                return this._AlwaysOptimize;
            }
            set
            {
                this._AlwaysOptimize = value;
            }
        }

        public bool ResearchUsingWildcardSufix
        {
            get
            {
                return this._ResearchUsingWildcardSufix;
            }
            set
            {
                this._ResearchUsingWildcardSufix = value;
            }
        }

        public bool ResearchUsingWildcardPraefix
        {
            get
            {
                return this._ResearchUsingWildcardPraefix;
            }
            set
            {
                this._ResearchUsingWildcardPraefix = value;
            }
        }

        public bool AlwaysWildcardPraefix
        {
            get
            {
                return this._AlwaysWildcardPraefix;
            }
            set
            {
                this._AlwaysWildcardPraefix = value;
            }
        }

        public bool AlwaysWildcardSufix
        {
            get
            {
                return this._AlwaysWildcardSufix;
            }
            set
            {
                this._AlwaysWildcardSufix = value;
            }
        }

        public bool UseSAYT
        {
            get { return _UseSAYT; }
            set { _UseSAYT = value; }
        }

        private bool _EnableShortcutInDialog = true;

        public bool EnableShortcutInDialog
        {
            get { return _EnableShortcutInDialog; }
            set { _EnableShortcutInDialog = value; }
        }
     
        /// <summary>
        /// Seeded from CONST_MinIndexTimerInterval. Neither this setter nor loading holds the value
        /// to that figure.
        /// </summary>
        public int IndexTimerInterval
        {
            get
            {
                return this._IndexTimerInterval;
            }
            set
            {
                this._IndexTimerInterval = value;
            }
        }

        #region XML-TimeBetweenIndexing

        /// <summary>
        /// Hidden from XML. XmlTimeBetweenIndexing carries the same value as minutes under the
        /// element name TimeBetweenIndexing.
        /// </summary>
        [XmlIgnore()]
        public TimeSpan TimeBetweenIndexing
        {
            get { return _TimeBetweenIndexing; }
            set { _TimeBetweenIndexing = value; }
        }

        [XmlElement("TimeBetweenIndexing")]
        public String XmlTimeBetweenIndexing
        {
            get { return TimeBetweenIndexing.TotalMinutes.ToString(); }
            set { TimeBetweenIndexing = TimeSpan.FromMinutes(Convert.ToDouble(value)); }
        }

        #endregion

        #region XML-TimeBetweenReindex

        [XmlIgnore()]
        public TimeSpan TimeBetweenReindex
        {
            get { return _TimeBetweenReindex; }
            set { _TimeBetweenReindex = value; }
        }

        [XmlElement("TimeBetweenReindex")]
        public String XmlTimeBetweenReindex
        {
            // Uses the same minutes scheme, so the default 14 days is written as 20160. No minimum
            // is applied to this value after loading.
            get { return TimeBetweenReindex.TotalMinutes.ToString(); }
            set { TimeBetweenReindex = TimeSpan.FromMinutes(Convert.ToDouble(value)); }
        }

        #endregion

        public bool AskBeforeRebuild
        {
            get
            {
                return this._AskBeforeRebuild;
            }
            set
            {
                this._AskBeforeRebuild = value;
            }
        }

        public int MaximumCharactersPreview
        {
            get
            {
                return this._MaximumCharactersPreview;
            }
            set
            {
                this._MaximumCharactersPreview = value;
            }
        }

        public String ShortCutTextOpenDialog
        {
            get
            {
                return this._ShortCutTextOpenDialog;
            }
            set
            {
                this._ShortCutTextOpenDialog = value;
            }
        }

        public String ShortCutTextSelectedFolder
        {
            get
            {
                return this._ShortCutTextSelectedFolder;
            }
            set
            {
                this._ShortCutTextSelectedFolder = value;
            }
        }

        public String ShortCutTextCorrespondence
        {
            get
            {
                return this._ShortCutTextCorrespondence;
            }
            set
            {
                this._ShortCutTextCorrespondence = value;
            }
        }

        public bool UseSearchHistory
        {
            get
            {
                return this._useSearchHistory;
            }
            set
            {
                this._useSearchHistory = value;
            }
        }

        public bool ShowNotifyIcon
        {
            get
            {
                return this._ShowNotifyIcon;
            }
            set
            {
                this._ShowNotifyIcon = value;
            }
        }

        public bool ShowPreview
        {
            get
            {
                return this._ShowPreview;
            }
            set
            {
                this._ShowPreview = value;
            }
        }

        public bool SkipEncryptedItems
        {
            get
            {
                return this._skipEncryptedItems;
            }
            set
            {
                this._skipEncryptedItems = value;
            }
        }

        public bool UseProxy
        {
            get
            {
                return this._useProxy;
            }
            set
            {
                this._useProxy = value;
            }
        }

        public bool UseProxyCustom
        {
            get
            {
                return this._useProxyCustom;
            }
            set
            {
                this._useProxyCustom = value;
            }
        }

        public ProxySettings ProxyCustom
        {
            get
            {
                return this._ProxyCustom;
            }
            set
            {
                this._ProxyCustom = value;
            }
        }

        public bool UseMultipleSearchWindows
        {
            get
            {
                return this._useMultipleSearchWindows;
            }
            set
            {
                this._useMultipleSearchWindows = value;
            }
        }

        public bool ShowNotifyIconBallon
        {
            get
            {
                return this._ShowNotifyIconBallon;
            }
            set
            {
                this._ShowNotifyIconBallon = value;
            }
        }

        public bool CheckUpdates
        {
            get
            {
                return this._CheckUpdates;
            }
            set
            {
                this._CheckUpdates = value;
            }
        }

        public bool ShowMessageWhenOutlookClosedWhileIndexing
        {
            get
            {
                return this._ShowMessageWhenOutlookClosedWhileIndexing;
            }
            set
            {
                this._ShowMessageWhenOutlookClosedWhileIndexing = value;
            }
        }

        public bool IndexOffDuringSleepTime
        {
            get
            {
                return this._IndexOffDuringSleeptime;
            }
            set
            {
                this._IndexOffDuringSleeptime = value;
            }
        }

        public int StartSleeptime
        {
            get
            {
                return this._StartSleeptime;
            }
            set
            {
                this._StartSleeptime = value;
            }
        }

        public int EndSleeptime
        {
            get
            {
                return this._EndSleeptime;
            }
            set
            {
                this._EndSleeptime = value;
            }
        }

        public bool IndexOnlyDuringAwaketime
        {
            get
            {
                return this._IndexOnlyDuringAwaketime;
            }
            set
            {
                this._IndexOnlyDuringAwaketime = value;
            }
        }

        public int StartAwaketime
        {
            get
            {
                return this._StartAwaketime;
            }
            set
            {
                this._StartAwaketime = value;
            }
        }

        public int EndAwaketime
        {
            get
            {
                return this._EndAwaketime;
            }
            set
            {
                this._EndAwaketime = value;
            }
        }

        public bool RebuildAutoIndex
        {
            get
            {
                return this._RebuildAutoIndex;
            }
            set
            {
                this._RebuildAutoIndex = value;
            }
        }

        /// <summary>
        /// Named AutoRegularIndexActive in XML but stored as _AutoIndexActive in binary files. This
        /// is the flag that SetVersionUpdateDependendInfos forces on.
        /// </summary>
        public bool AutoRegularIndexActive
        {
            get
            {
                return this._AutoIndexActive;
            }
            set
            {
                this._AutoIndexActive = value;
            }
        }

        public bool AutoCleanup
        {
            get
            {
                return this._AutoCleanup;
            }
            set
            {
                this._AutoCleanup = value;
            }
        }

        public bool ShowGeneralWarnings
        {
            get
            {
                return this._ShowGeneralWarnings;
            }
            set
            {
                this._ShowGeneralWarnings = value;
            }
        }

        public bool SupportReadState
        {
            get
            {
                return this._SupportReadState;
            }
            set
            {
                this._SupportReadState = value;
            }
        }

        public bool IndexAttachments
        {
            get
            {
                return this._IndexAttachments;
            }
            set
            {
                this._IndexAttachments = value;
            }
        }

        public bool UseOOMOnly
        {
            get
            {
                return this._useOOMOnly;
            }
            set
            {
                this._useOOMOnly = value;
            }
        }

        public bool IndexCategories
        {
            get
            {
                return this._IndexCategories;
            }
            set
            {
                this._IndexCategories = value;
            }
        }

        public int MaxSearchResults
        {
            get
            {
                return this._MaxSearchResults;
            }
            set
            {
                this._MaxSearchResults = value;
            }
        }

        public LogLevel LogLevel
        {
            get
            {
                return this._LogLevel;
            }
            set
            {
                this._LogLevel = value;
            }
        }

        public LanguageCode Language
        {
            get
            {
                return this._Language;
            }
            set
            {
                this._Language = value;
            }
        }

        public String OwnerAddresses
        {
            get
            {
                return this._OwnerAddresses;
            }
            set
            {
                this._OwnerAddresses = value;
            }
        }

        public bool UseAddressBook
        {
            get
            {
                return this._UseAddressBook;
            }
            set
            {
                this._UseAddressBook = value;
            }
        }

        public bool IndexAllOutlookAddressbooks
        {
            get
            {
                return this._IndexAllOutlookAddressbooks;
            }
            set
            {
                this._IndexAllOutlookAddressbooks = value;
            }
        }

        public string NetworkBlackList
        {
            get
            {
                return this._NetworkBlackList;
            }
            set
            {
                this._NetworkBlackList = value;
            }
        }

        public bool NetworkDetection
        {
            get
            {
                return this._NetworkDetection;
            }
            set
            {
                this._NetworkDetection = value;
            }
        }

        public bool NetworkDetectionConfirmation
        {
            get
            {
                return this._NetworkDetectionConfirmation;
            }
            set
            {
                this._NetworkDetectionConfirmation = value;
            }
        }

        public Boolean RealtimeIndexingForFiles
        {
            get
            {
                return this._RealtimeIndexingForFiles;
            }
            set
            {
                this._RealtimeIndexingForFiles = value;
            }
        }

        public Boolean RealtimeIndexingForOL
        {
            get
            {
                return this._RealtimeIndexingForOL;
            }
            set
            {
                this._RealtimeIndexingForOL = value;
            }
        }

        /// <summary>
        /// Loading turns a stored 0 into 1 in both formats. Any other value, including a negative
        /// one, is kept as read.
        /// </summary>
        public Int32 RealtimeIndexingMinElements
        {
            get
            {
                return this._RealtimeIndexingMinElements;
            }
            set
            {
                this._RealtimeIndexingMinElements = value;
            }
        }
        #region XML-OwnerColor

        [XmlIgnore()]
        public Color OwnerColor
        {
            get
            {
                return this._ownerColor;
            }
            set
            {
                this._ownerColor = value;
            }
        }

        [XmlElement("OwnerColor")]
        public String XMLOwnerColor
        {
            // ColorTranslator.ToHtml gives a name for named colors and #RRGGBB otherwise, and
            // FromHtml reads either form back. Alpha is not kept. The setter writes the field
            // directly rather than going through OwnerColor.
            get { return ColorTranslator.ToHtml(_ownerColor); }
            set { _ownerColor = ColorTranslator.FromHtml(value); }
        }

        #endregion

        #region calculated properties

        public int GetItemDelayinMS()
        {
            // Speed levels of 20 and above mean no delay at all.
            if (this.SpeedLevel >= 20)
                return 0;

            // Each level below 19 adds 50 to a base of 1. Level 19 gives 1, the default 18 gives
            // 51, level 10 gives 451 and level 0 gives 951, and negative levels give larger delays
            // still.
            int itemDelay = 1 + ((19 - this.SpeedLevel) * 50);

            if (itemDelay <= 0)
                itemDelay = 0;

            if (itemDelay == 2)
                itemDelay = 1000;

            return itemDelay;

        }

        #endregion

        #region serialization

        bool WriteToXML(String fn)
        {
            try
            {
                XmlSerializer xs;
                Stream stream;

                // Serializes the public read-write properties. FileMode.Create replaces any
                // existing file, and FileShare.None keeps other openers out while writing. Errors
                // are logged and reported as false, and Save and SaveAndKeepVersion do not look at
                // that result.
                xs = new XmlSerializer(this.GetType());
                stream = new FileStream(fn, System.IO.FileMode.Create, System.IO.FileAccess.Write, System.IO.FileShare.None);
                xs.Serialize(stream, this);
                stream.Close();
                return true;
            }
            catch (Exception e)
            {
                Logger.LogToFile("Error while saving file", e);
            }

            return false;
        }

        /// <summary>
        /// reads Settings from File. p --> Filepath to settingsfile
        /// </summary>
        /// <param name="p"></param>
        /// <returns> >deserialized Object</returns>
        public static MajorSettings ReadFromXML(String p)
        {
            MajorSettings s = null;
            FileStream fs = null;

            try
            {
                // XmlSerializer builds the object through the parameterless constructor, so every
                // setting the file lacks keeps its initializer value.
                XmlSerializer xsr = new XmlSerializer(typeof(MajorSettings));
                fs = new FileStream(p, System.IO.FileMode.Open);
                s = ((MajorSettings)(xsr.Deserialize(fs)));
                fs.Close();
                fs.Dispose();
                // Three repairs run after reading. A minimum element count of 0 becomes 1, a
                // real-time interval of 0 returns to TIME_BETWEEN_RT_INDEXRUNS, and a first-index
                // delay below 90 is raised, so a stored 45 becomes 90.
                if (s._RealtimeIndexingMinElements == 0) s._RealtimeIndexingMinElements = 1;
                if (s.TimeBetweenRTIndexing == 0) s.TimeBetweenRTIndexing = MajorSettings.TIME_BETWEEN_RT_INDEXRUNS;
                if (s.TimeBeforeFirstIndex < 90) s._TimeBeforeFirstIndex = 90;
            }
            catch (Exception e)
            {
                // Any failure, from a missing file to malformed XML, is logged and leaves s null,
                // which is what the caller receives.
                Logger.LogToFile("Error while reading file", e);
            }
            finally
            {
                fs = null;
            }
            return s;
        }

        private bool SaveToFile(String path, bool setToCurrentVersion)
        {
            // setToCurrentVersion decides whether the running product version is stamped into the
            // object before writing. The format follows ApplicationBase.UseXMLSettings, the same
            // flag LoadFromFile reads, so a file can be read back only while that flag keeps the
            // value it had at writing time.
            if (setToCurrentVersion)
                _CurrentVersion = ApplicationBase.PRODUCTVERSION;

            if (ApplicationBase.UseXMLSettings)
                return this.WriteToXML(path);

            return this.SaveToFileBIN(path);
        }

        private static MajorSettings LoadFromFileBIN(String path)
        {
            try
            {
                IFormatter formatter = new BinaryFormatter();
                // Uses the same binder class as SaveToFileBIN.
                formatter.Binder = new SettingsTypeBinder();

                using (Stream stream = new FileStream(path, FileMode.Open))
                {
                    object o = formatter.Deserialize(stream);
                    MajorSettings s = (MajorSettings)o;
                    stream.Close();
                    // The binary floor for the first-index delay is lower than the XML one, so a
                    // stored 45 becomes 60 here but 90 through ReadFromXML. Any failure is logged
                    // and yields null.
                    if (s.TimeBeforeFirstIndex < 60)
                        s._TimeBeforeFirstIndex = 60;
                    return s;
                }
            }
            catch (Exception e)
            {
                Logger.LogToFile("Fehler beim Lesen der Datei", e);
            }
            return null;
        }

        private bool SaveToFileBIN(String path)
        {
            try
            {
                IFormatter formatter = new BinaryFormatter();
                formatter.Binder = new SettingsTypeBinder();

                // The using block closes the stream even when Serialize throws. The exception is
                // then logged and false is returned. Fields marked NonSerialized, such as the
                // owner-address cache, are left out.
                using (Stream stream = new FileStream(path, System.IO.FileMode.Create, System.IO.FileAccess.Write, System.IO.FileShare.None))
                {
                    formatter.Serialize(stream, this);
                }

                return true;
            }
            catch (Exception e)
            {
                Logger.LogToFile("Fehler beim Schreiben der Datei", e);
            }
            return false;
        }

        public static MajorSettings LoadFromFile(String path)
        {
            MajorSettings s = null;
            if (ApplicationBase.UseXMLSettings)
            {
                s = MajorSettings.ReadFromXML(path);
            }
            else
            {
                s = LoadFromFileBIN(path);
            }

            if (s != null)
            {
                // Applies to both formats. An indexing interval shorter than 5 minutes, such as a
                // stored 2 minutes, is raised to 5.
                if (s._TimeBetweenIndexing < CONST_MinimalTSToNewIndexing)
                    s._TimeBetweenIndexing = CONST_MinimalTSToNewIndexing;

                // A null version can occur with a binary file that has no _CurrentVersion field,
                // because field initializers do not run there. Such settings get a fixed version
                // string and have automatic cleanup switched on.
                if (s._CurrentVersion == null)
                {
                    s._CurrentVersion = "3.1.11";
                    s._AutoCleanup = true;
                }

                // Repeats the zero repairs that ReadFromXML already made, so that binary loads get
                // them as well.
                if (s._RealtimeIndexingMinElements == 0) s._RealtimeIndexingMinElements = 1;
                if (s.TimeBetweenRTIndexing == 0) s.TimeBetweenRTIndexing = MajorSettings.TIME_BETWEEN_RT_INDEXRUNS;

                // Runs last, after the version has been filled in, so the comparison never sees
                // null.
                SetVersionUpdateDependendInfos(s);
            }
            return s;
        }

        private static void SetVersionUpdateDependendInfos(MajorSettings solution)
        {
            // Loading never updates _CurrentVersion. Every load of a file stamped with another
            // version therefore switches automatic indexing back on, until the file is written
            // with Save, which stamps the running version.
            if (solution._CurrentVersion != ApplicationBase.PRODUCTVERSION)
            {
                solution._AutoIndexActive = true;
            }
        }

        public void Save(String path)
        {
            this.SaveToFile(path, true);
        }

        /// <summary>
        /// Keeps whatever version the object carries. A file written this way makes the next load
        /// compare that stored version again.
        /// </summary>
        public void SaveAndKeepVersion(String path)
        {
            this.SaveToFile(path, false);
        }

        #endregion
        public bool SkipJunkFolders
        {
            get
            {
                return _SkipJunkFolders;
            }
            set
            {
                _SkipJunkFolders = value;
            }
        }

        #region Outlook Profile Support

        public String OLProfile
        {
            get
            {
                return _OLProfile;
            }
            set
            {
                _OLProfile = value;
            }
        }

        public String OLProfilePassword
        {
            get
            {
                return _OLProfilePassword;
            }
            set
            {
                _OLProfilePassword = value;
            }
        }

        public OutlookOpenMode MyOutlookOpenMode
        {
            get
            {
                return this._OutlookOpenMode;
            }
            set
            {
                this._OutlookOpenMode = value;
            }
        }

        #endregion

        #region DiscoverySupport

        /// <summary>
        /// DiscoveryAtStart
        /// </summary>
        public bool DiscoveryAtStart
        {
            get
            {
                return this._DiscoveryAtStart;
            }
            set
            {
                this._DiscoveryAtStart = value;
            }
        }

        public bool DiscoveryAtStartOL
        {
            get
            {
                return this._DiscoveryAtStartOL;
            }
            set
            {
                this._DiscoveryAtStartOL = value;
            }
        }

        public bool DiscoveryAtStartFS
        {
            get
            {
                return this._DiscoveryAtStartFS;
            }
            set
            {
                this._DiscoveryAtStartFS = value;
            }
        }

        public bool DiscoveryAtStartRemoval
        {
            get
            {
                return this._DiscoveryAtStartRemoval;
            }
            set
            {
                this._DiscoveryAtStartRemoval = value;
            }
        }

        /// <summary>
        /// DiscoveryConfimation.
        /// </summary>
        public bool DiscoveryConfimation
        {
            get
            {
                return this._DiscoveryConfimation;
            }
            set
            {
                this._DiscoveryConfimation = value;
            }
        }

        /// <summary>
        /// DiscoveryAddToIndex
        /// </summary>
        public bool DiscoveryAddToIndex
        {
            get
            {
                return this._DiscoveryAddToIndex;
            }
            set
            {
                this._DiscoveryAddToIndex = value;
            }
        }

        /// <summary>
        /// Not written by BinaryFormatter, and as a private field not by XmlSerializer either.
        /// Every loaded instance therefore starts with null here and builds the array on first use.
        /// </summary>
        [NonSerialized]
        private String[] _cachedOwnerAddresses;
        public string[] GetOwnerAddresses()
        {
            // Built once and reused until ApplyChanges clears it. Setting OwnerAddresses alone
            // does not clear it, so code that changes the addresses must call ApplyChanges
            // afterwards.
            if (this._cachedOwnerAddresses == null)
            {
                this.OwnerAddresses = this.OwnerAddresses.Replace(";", ",");
                this.OwnerAddresses = this.OwnerAddresses.Replace("\r\n", ",");
                this.OwnerAddresses = this.OwnerAddresses.Trim().Trim(new char[] { ',' });

                this._cachedOwnerAddresses = this.OwnerAddresses.Split(new String[] { "," }, StringSplitOptions.RemoveEmptyEntries);

                for (int i = 0; i < this._cachedOwnerAddresses.Length; i++)
                {
                    this._cachedOwnerAddresses[i] = this._cachedOwnerAddresses[i].Trim().ToLower();
                }
            }

            return this._cachedOwnerAddresses;
        }

        #endregion

        #region IndexLocations

        public ArrayList GetIndexLocations()
        {
            ArrayList locations = new ArrayList();

            return locations;
        }

        public StoreSyncInfo GetLimitedRootByIndexLocation(String indexLocation)
        {
            // Returns a deep copy of Root, so changes the caller makes to the result do not reach
            // these settings.
            StoreSyncInfo s = this.Root.CopyDeep();

            return s;
        }

        #endregion

        #region constant calculated properties

        public void ApplyChanges()
        {
            // Clearing the cache makes the next GetOwnerAddresses or IsOwner call parse
            // OwnerAddresses again. The log line then records the delay that the current
            // SpeedLevel gives.
            this._cachedOwnerAddresses = null;
            Logger.LogToFile("item delay in ms: " + this.GetItemDelayinMS().ToString());
        }

        internal String GetIndexPathDesc()
        {
            // Reads IndexPath from ApplicationBase.Settings rather than from this instance, so
            // called on a copy it still describes the global settings' path. GetShareIndexPathDesc
            // builds the same text around the path it is given.
            return "System.SecurityDoseNotAllowThat '~Root'\\'O" + ApplicationBase.Settings.IndexPath + "'";
        }

        internal String GetShareIndexPathDesc(String p)
        {
            return "System.SecurityDoseNotAllowThat '~Root'\\'O" + p + "'";
        }

        internal bool IsInSleepTime(out String log)
        {
            log = String.Empty;
            // Both windows are tested against the same local hour. A true result comes with a
            // localized reason in log, while false leaves log empty.
            DateTime now = DateTime.Now;
            bool sleepTime = Support.IsInTimeInterval(now.Hour, this.StartSleeptime, this.EndSleeptime);
            bool isInTime = Support.IsInTimeInterval(now.Hour, this.StartAwaketime, this.EndAwaketime);

            // The sleep check comes first, so when both options are on and both windows apply, the
            // log names sleep time. For example, with default hours and both options on, an hour
            // that Support.IsInTimeInterval places inside 8 to 18, such as 10, returns the sleep
            // message. An hour outside both windows, such as 21, returns the no-awake-time
            // message.
            if (this.IndexOffDuringSleepTime)
            {
                if (sleepTime)
                {
                    log = LanguageService.GetResourceString("INDEXING_INSTATE_SLEEPTIME");
                    return true;
                }
            }

            if (this.IndexOnlyDuringAwaketime && !isInTime)
            {
                log = LanguageService.GetResourceString("INDEXING_INSTATE_NOAWAKETIME");
                return true;
            }

            return false;
        }

        #endregion

        public bool OnlyWhenLoggedInOutlook
        {
            get
            {
                return this._OnlyWhenLoggedInOutlook;
            }
            set
            {
                this._OnlyWhenLoggedInOutlook = value;
            }
        }

        public String AllowedOutlookProfiles
        {
            get
            {
                return _AllowedOutlookProfiles;
            }
            set
            {
                _AllowedOutlookProfiles = value;
            }
        }

        public MajorSettings Copy()
        {
            // Starts from a fresh instance, so any field not assigned below keeps its initial
            // value rather than this object's value. A new setting has to be added here for copies
            // to carry it.
            MajorSettings c = new MajorSettings();

            c._WithGlobalShortcut = this._WithGlobalShortcut;
            c._OutlookOpenMode = this._OutlookOpenMode;
            c._OriginalView = this._OriginalView;
            c._AllowedOutlookProfiles = this._AllowedOutlookProfiles;
            c._OnlyWhenLoggedInOutlook = this._OnlyWhenLoggedInOutlook;

            c._WithSearchBar = this._WithSearchBar;

            c._SkipJunkFolders = this._SkipJunkFolders;
            c._DesktopProfileBlock = this._DesktopProfileBlock;

            c._TimeBetweenRTIndexing = _TimeBetweenRTIndexing;

            c._RealtimeIndexingForFiles = this._RealtimeIndexingForFiles;
            c._RealtimeIndexingForOL = this._RealtimeIndexingForOL;
            c._RealtimeIndexingMinElements = this._RealtimeIndexingMinElements;

            c._TimeBeforeFirstIndex = this._TimeBeforeFirstIndex;

            // Filter and Root are copied deeply when present, so editing the copy's store tree
            // leaves the original untouched. When either is null, the copy keeps the new empty
            // object from its initializer instead of null.
            if (this._Filter != null)
                c._Filter = this._Filter.Copy();

            if (this._Root != null)
                c._Root = this._Root.CopyDeep();

            c._NetworkBlackList = this._NetworkBlackList;
            c._NetworkDetection = this._NetworkDetection;
            c._NetworkDetectionConfirmation = this._NetworkDetectionConfirmation;

            c._DiscoveryAddToIndex = this._DiscoveryAddToIndex;
            c._DiscoveryConfimation = this._DiscoveryConfimation;
            c._DiscoveryAtStart = this._DiscoveryAtStart;

            c._OLProfile = this._OLProfile;
            c._OLProfilePassword = this._OLProfilePassword;

            c._UseAddressBook = this._UseAddressBook;

            c._IndexAllOutlookAddressbooks = this._IndexAllOutlookAddressbooks;

            c._IsUnresolved = this._IsUnresolved;
            c._IsUnresolvedLocal = this._IsUnresolvedLocal;

            c._ShowPreview = this._ShowPreview;
            c._AlwaysOptimize = this._AlwaysOptimize;
            c._MaxSITimeOut = this._MaxSITimeOut;
            c._IndexCategories = this._IndexCategories;

            c._SpeedLevel = this._SpeedLevel;

            c._ProxyCustom = this._ProxyCustom.Copy();

            c._useOOMOnly = this._useOOMOnly;
            c._MaxSearchResults = this._MaxSearchResults;
            c._IndexAttachments = this._IndexAttachments;

            c._IndexPath = this._IndexPath;
            c._ForceUncachedMode = this._ForceUncachedMode;

            c._LogLevel = this._LogLevel;

            c._ShowGeneralWarnings = this._ShowGeneralWarnings;

            c._ShowNotifyIcon = this._ShowNotifyIcon;
            c._ShowNotifyIconBallon = this._ShowNotifyIconBallon;
            // Only the text is copied. The copy has no cached array and parses the text on its
            // first GetOwnerAddresses call.
            c._OwnerAddresses = this._OwnerAddresses;
            c._ownerColor = this._ownerColor;
            c._CheckUpdates = this._CheckUpdates;

            c._skipEncryptedItems = this._skipEncryptedItems;
            c._useProxy = this._useProxy;
            c._useMultipleSearchWindows = this._useMultipleSearchWindows;
            c._ShowMessageWhenOutlookClosedWhileIndexing = this._ShowMessageWhenOutlookClosedWhileIndexing;

            c._ShortCutTextOpenDialog = this._ShortCutTextOpenDialog;
            c._ShortCutTextSelectedFolder = this._ShortCutTextSelectedFolder;
            c._ShortCutTextCorrespondence = this._ShortCutTextCorrespondence;

            c._MaximumCharactersPreview = this._MaximumCharactersPreview;

            c._AutoIndexActive = this._AutoIndexActive;
            c._IndexTimerInterval = this._IndexTimerInterval;
            c._RebuildAutoIndex = this._RebuildAutoIndex;
            c._TimeBetweenIndexing = this._TimeBetweenIndexing;
            c._TimeBetweenReindex = this._TimeBetweenReindex;
            c._IndexOffDuringSleeptime = this._IndexOffDuringSleeptime;
            c._EndSleeptime = this._EndSleeptime;
            c._StartSleeptime = this._StartSleeptime;
            c._IndexOnlyDuringAwaketime = this._IndexOnlyDuringAwaketime;
            c._EndAwaketime = this._EndAwaketime;
            c._StartAwaketime = this._StartAwaketime;
            c._AskBeforeRebuild = this._AskBeforeRebuild;

            c._useProxyCustom = this._useProxyCustom;

            c._AutoCleanup = this._AutoCleanup;

            c._SupportReadState = this._SupportReadState;

            c._Language = this._Language;
            // The version is carried over, so a copy saved with SaveAndKeepVersion keeps the
            // original's stamp.
            c._CurrentVersion = this._CurrentVersion;

            c._useSearchHistory = this._useSearchHistory;
            c._EnableShortcutInDialog = this._EnableShortcutInDialog;
            #region searchparams

            c._ResearchUsingWildcardSufix = this._ResearchUsingWildcardSufix;
            c._ResearchUsingWildcardPraefix = this._ResearchUsingWildcardPraefix;
            c._AlwaysWildcardPraefix = this._AlwaysWildcardPraefix;
            c._AlwaysWildcardSufix = this._AlwaysWildcardSufix;
            c._UseSAYT = this._UseSAYT;

            #endregion

            return c;
        }

        internal bool IsBelmetraIndexIncluded(string path)
        {
            // Compares server URLs case-insensitively after trimming both sides, and only over
            // Root's direct children of type BelmetraServer. An entry with no server settings gets
            // an empty LServerSettings attached before the comparison, which changes that entry as
            // a side effect.
            for (int f = 0; f < Root.SubFolders.Length; f++)
            {
                StoreSyncInfo mySr = Root.GetSubFolder(f);
                if (mySr.StoreType == StoreType.BelmetraServer)
                {
                    if (mySr._BelmetraServerSettings == null)
                        mySr._BelmetraServerSettings = new LServerSettings();
                    if (mySr._BelmetraServerSettings.LsUrl.ToLower().Trim() == path.ToLower().Trim())
                        return true;
                }
            }
            return false;
        }

        internal bool IsSharedIndexIncluded(string path)
        {
            for (int f = 0; f < Root.SubFolders.Length; f++)
            {
                StoreSyncInfo mySr = Root.GetSubFolder(f);
                // Uses the same trimmed, case-insensitive comparison for shared-index entries. The
                // type test comes first, so _SharedIndexPath is read only on SharedIndex entries.
                if (mySr.StoreType == StoreType.SharedIndex && mySr._SharedIndexPath.ToLower().Trim() == path.ToLower().Trim())
                    return true;
            }
            return false;
        }

        internal bool IsBelmetraServerSpecified()
        {
            // Walks the Root of ApplicationBase.Settings, not this instance, so on a copy or a
            // freshly loaded instance the answer can differ from that object's own stores.
            for (int i = 0; i < ApplicationBase.Settings.Root.SubFolders.Length; i++)
                if (ApplicationBase.Settings.Root.SubFolders[i].StoreType == StoreType.BelmetraServer)
                    return true;
            return false;
        }

        internal void CreateBelmetraServerStores(String serverURLs, Int32 timeout = 15)
        {
            // The list is split on ';', each URL is trimmed and every entry gets the same timeout,
            // 15 by default. A URL already present, ignoring case and outer spaces, is skipped, so
            // repeating a call with the same list adds nothing. Empty pieces are not dropped, so
            // "a;" gives a second URL that is the empty string.
            String[] urlList = serverURLs.Split(new char[] { ';' });
            for (int i = 0; i < urlList.Length; i++)
            {
                LServerSettings ls = new LServerSettings();
                ls.LsUrl = urlList[i].Trim();
                ls.LsTimeout = timeout;
                if (!IsBelmetraIndexIncluded(ls.LsUrl))
                {
                    StoreSyncInfo sr = StoreSyncInfo.CreateBelmetraServerStore(ls);
                    Root.AddSubFolder(sr);
                }
            }
        }

        public void CreateSharedIndexStores(String paths)
        {
            // Follows the same scheme for shared-index paths: split on ';', trimmed, and skipped
            // when IsSharedIndexIncluded already finds them. Unlike the server variant, no timeout
            // is attached.
            foreach (String pathItem in paths.Split(new char[] { ';' }))
            {
                String path = pathItem.Trim();
                if (!IsSharedIndexIncluded(path))
                {
                    StoreSyncInfo sr = StoreSyncInfo.CreateSharedIndexStore(path);
                    Root.AddSubFolder(sr);
                }
            }
        }

        /// <summary>
        /// Like IsBelmetraServerSpecified, this looks at ApplicationBase.Settings rather than this
        /// instance.
        /// </summary>
        [XmlIgnore]
        public String[] SharedIndexPaths
        {
            // Lists _SharedIndexPath for the SharedIndex children of this instance's Root, in the
            // order they appear under Root.
            get { return Root.SubFolders.Where(f => f.StoreType == StoreType.SharedIndex).Select(f => f._SharedIndexPath).ToArray(); }
        }

        public bool UseSharedIndex
        {
            // Rebuilds the array on every read, so this is true exactly when at least one
            // shared-index store sits directly under Root. Being read-only, it is not written by
            // XmlSerializer.
            get { return SharedIndexPaths.Length > 0; }
        }

        public bool IsOwner(String address)
        {
            // A null address never counts as an owner. The address is trimmed and lowercased to
            // match the normalized cache, and Enumerable.Contains compares with ordinary string
            // equality. Calling this may rewrite OwnerAddresses through GetOwnerAddresses.
            return address != null && GetOwnerAddresses().Contains(address.Trim().ToLower());
        }

        internal bool IsSharedIndexSpecified()
        {
            // Like IsBelmetraServerSpecified, this reads the store list of
            // ApplicationBase.Settings, not this instance's Root.
            for (int i = 0; i < ApplicationBase.Settings.Root.SubFolders.Length; i++)
                if (ApplicationBase.Settings.Root.SubFolders[i].StoreType == StoreType.SharedIndex)
                    return true;
            return false;
        }
    }
}
