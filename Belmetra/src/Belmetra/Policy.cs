/*
 * Reads administrator settings from the registry into one object and uses them to answer yes-or-no
 * questions about what may be indexed. ReadPolicyFromRegistry is the entry point. It creates an
 * instance, fetches each named value through the RS helpers, converts it to a three-state flag, an
 * integer or a string, and stores it through the matching property. Path-like strings pass through
 * ReadPathFromRegistry, which expands placeholders and environment variables. The decision methods
 * combine the stored flags with a store kind, a connection mode or a path, and the blacklist
 * lookup also needs an array that only a full read builds. Two formatting methods render selected
 * flags either as a multi-line list or as a positional code.
 */
using System;
using System.Windows.Forms;
using RS = VBAuswertung.RegistryHelper;

namespace Belmetra
{
    /// <summary>
    /// Holds administrator policy read from the registry. Most flags are three-state BoolValue
    /// fields that start as Unknown, meaning "not configured", which is kept apart from an explicit
    /// False. The decision methods below treat only True as set, so Unknown and False behave the
    /// same there. The overview strings still report the difference.
    /// </summary>
    [Serializable()]
    [System.Reflection.Obfuscation(Exclude=true, StripAfterObfuscation = false)]

    public class Policy
    {
        /// <summary>
        /// Each constant is the registry value name that a policy is read from, so these strings
        /// are the contract with the deployed policy settings. Renaming one makes the matching flag
        /// silently fall back to its initial value. Short codes and long names are mixed, and
        /// neither form is derived from the property name.
        /// </summary>
        private const string C_POLICY_DisablePST = "P1";
        /// <summary>
        /// The values from P1 to P5, together with NOMAPPEDFILES further down, are the source
        /// restrictions. IsMAPIIndexingAllowedByKind consults P1 to P3 by store kind,
        /// IsStoreIndexingAllowed consults P4 and P5 by path locality, and only
        /// IsFolderIndexingAllowed acts on NOMAPPEDFILES. A minimal read reads none of them, so
        /// every source is allowed after one.
        /// </summary>
        private const string C_POLICY_DisableExchange = "P2";
        private const string C_POLICY_DisablePublicFolder = "P3";
        private const string C_POLICY_DisableLocalFiles = "P4";
        private const string C_POLICY_DisableNetworkFiles = "P5";
        /// <summary>
        /// This name breaks the numbered scheme, so searching for the next free P number will not
        /// turn it up. It fills DisableMappedFiles during the full read.
        /// </summary>
        private const string C_POLICY_DisableMappedFiles = "NOMAPPEDFILES";
        private const string C_POLICY_DisableUpdates = "P6";
        private const string C_POLICY_CheckSensibility = "P7";
        private const string C_POLICY_IndexSensibleData = "P8";
        private const string C_POLICY_IncludeAdditionalAddresses = "P9";
        private const string C_POLICY_ListSensibleData = "P10";

        private const string C_POLICY_NeverIndexSensibleData = "P11";
        /// <summary>
        /// P12 to P15 are read into plain flags that no decision method in this class consults.
        /// They are only stored and exposed.
        /// </summary>
        private const string C_POLICY_DisableIndexing = "P12";
        private const string C_POLICY_DisableIndexClearing = "P13";
        private const string C_POLICY_DisableIndexPathChange = "P14";
        private const string C_POLICY_DisableOptions = "P15";

        /// <summary>
        /// Each of P16 to P24 feeds exactly one DisableMAPIIndexing flag, and the full read fetches
        /// them in the same order as these constants are declared.
        /// </summary>
        private const string C_POLICY_DisableMAPIIndexingOffline = "P16";
        private const string C_POLICY_DisableMAPIIndexingNoExchange = "P17";
        private const string C_POLICY_DisableMAPIIndexingDisconnected = "P18";
        private const string C_POLICY_DisableMAPIIndexingCachedOffline = "P19";
        private const string C_POLICY_DisableMAPIIndexingCachedDisconnected = "P20";
        private const string C_POLICY_DisableMAPIIndexingCachedConnectedDrizzle = "P21";
        private const string C_POLICY_DisableMAPIIndexingCachedConnectedFull = "P22";
        private const string C_POLICY_DisableMAPIIndexingCachedConnectedHeaders = "P23";
        private const string C_POLICY_DisableMAPIIndexingOnline = "P24";

        /// <summary>
        /// P25 to P29 cover profile handling, the wizard and store editing. Only a full read
        /// fetches them, and no method here interprets them.
        /// </summary>
        private const string C_POLICY_DisableProfileSettings = "P25";
        private const string C_POLICY_DisableWizard = "P26";
        private const string C_POLICY_DisableAddMAPIStores = "P27";
        private const string C_POLICY_DisableAddLocalStores = "P28";
        private const string C_POLICY_DisableRemoveStores = "P29";

        /// <summary>
        /// P30 to P35 are the store resolving switches. Each is read as an independent flag, and
        /// nothing in this class makes StoreAllPSTs or the other store flags depend on P30 being
        /// True.
        /// </summary>
        private const string C_POLICY_EnableStoreResolving = "P30";
        private const string C_POLICY_StoreAllPSTs = "P31";
        private const string C_POLICY_StoreAllExchangeStores = "P32";
        private const string C_POLICY_StorePrimaryExchangeStore = "P33";
        private const string C_POLICY_StorePublicFolderStore = "P34";
        private const string C_POLICY_StoreLocalOwnFiles = "P35";

        /// <summary>
        /// P37 backs DisableOptionsDefaultButton. That property name leaves out the word Settings,
        /// which this constant carries.
        /// </summary>
        private const string C_POLICY_DisableOptionsDefaultSettingsButton = "P37";
        /// <summary>
        /// AC is the only value in this list that goes through neither RS.DefuscateBool nor
        /// RS.DefuscateInt. The full read compares it as raw text.
        /// </summary>
        private const string C_POLICY_DisableAC = "AC";

        private const string C_POLICY_DisableAnalytics = "P38";

        /// <summary>
        /// P39 and P40 only restrict changes to settings. They are stored and exposed without being
        /// interpreted here.
        /// </summary>
        private const string C_POLICY_DisableChangeSettingsLocation = "P39";
        private const string C_POLICY_DisableChangeArchiveDetection = "P40";
        private const string C_POLICY_ArchiveDetectionOnStart = "P41";
        /// <summary>
        /// These three values are read separately from the plain P41 value and do not depend on it
        /// here. Setting P41 alone leaves them Unknown.
        /// </summary>
        private const string C_POLICY_ArchiveDetectionOnStartOL = "P41Outlook";
        private const string C_POLICY_ArchiveDetectionOnStartFS = "P41Filesystem";
        private const string C_POLICY_ArchiveDetectionOnStartRemoval = "P41Remove";
        /// <summary>
        /// P42 sits next to the suffixed P41 names but is a separate value name. It is read on its
        /// own and does not depend on whether P41 or its variants are set.
        /// </summary>
        private const string C_POLICY_ArchiveDetectionOnStartConfirmation = "P42";
        private const string C_POLICY_DisableArchiveDetectionInOptions = "P43";
        private const string C_POLICY_ArchiveDetectionAddToIndex = "P44";

        /// <summary>
        /// P45 to P47 hold the network detection flags. Like the archive detection group, each is
        /// read independently and none implies another.
        /// </summary>
        private const string C_POLICY_DisableChangeNetworkDetection = "P45";
        private const string C_POLICY_NetworkDetection = "P46";
        private const string C_POLICY_NetworkDetectionConfirmation = "P47";

        /// <summary>
        /// P48 and P49 are read late in the full read, after the store path strings. An exception
        /// in one of those path reads therefore leaves both of them Unknown.
        /// </summary>
        private const string C_POLICY_OOMOnly = "P48";
        private const string C_POLICY_DisableAddNetworkFolders = "P49";

        /// <summary>
        /// P50 is read as an integer into TimebeforeFirstIndexInSec. No unit conversion or lower
        /// bound is applied, so a configured 30 is stored as 30.
        /// </summary>
        private const string C_POLICY_TimeBeforeFirstIndexStart = "P50";
        /// <summary>
        /// P51 backs DisableToolbar. That flag is separate from HideToolbar, which the first block
        /// of the read fills from the DisableOLToolbar value.
        /// </summary>
        private const string C_POLICY_DisableToolbar = "P51";

        /// <summary>
        /// NETBLACK is stored in the property NetworkBacklist, which is spelled without the second
        /// l. A search for the word blacklist will not find that property.
        /// </summary>
        private const string C_POLICY_NetworkBlacklist = "NETBLACK";


        /// <summary>
        /// The following values are read as paths, so their placeholders and environment variables
        /// are expanded.
        /// </summary>
        private const string C_POLICY_SharedIndexFix = "SIF";
        /// <summary>
        /// Although they sit in this group, SIF and SIU are converted with RS.DefuscateBool into
        /// SharedIndexPathFix and SharedIndexUsed. They are not expanded as paths.
        /// </summary>
        private const string C_POLICY_SharedIndexUsed = "SIU";
        private const string C_POLICY_SettingsPath = "SP";
        private const string C_POLICY_IndexPath = "IP";
        /// <summary>
        /// SIP fills SharedIndexPaths, which is a single expanded string despite the plural name.
        /// GetOverview prints it under the key SharedIndexPath.
        /// </summary>
        private const string C_POLICY_SharedIndexPath = "SIP";
        private const string C_POLICY_StoreLocalPath = "STLP";
        private const string C_POLICY_StoreMAPIStoreName = "STMSN";
        /// <summary>
        /// The regex values also go through ReadPathFromRegistry. Any %NAME% inside a pattern is
        /// therefore replaced whenever an environment variable of that name is defined, and the
        /// exact upper-case %HOMEPATH% is always replaced. A pattern that needs a literal pair of
        /// percent signs must not enclose the name of a defined variable.
        /// </summary>
        private const string C_POLICY_StoreMAPIStoreNameRegex = "STMSNR";
        private const string C_POLICY_StoreMAPIPSTPath = "STMPP";
        private const string C_POLICY_StoreMAPIPSTPathRegex = "STMPPR";
        /// <summary>
        /// ADDRBOOK is also declared in this group, but it is converted with RS.DefuscateBool into
        /// AllowAddressBook and is never expanded as a path.
        /// </summary>
        private const string C_POLICY_AllowAddressBook = "ADDRBOOK";
        /// <summary>
        /// STLP and STLPBL are separate values. STLP lists local paths to add as stores. STLPBL is
        /// the semicolon-separated blacklist, which the full read also splits into
        /// TempLocalPathBlacklist.
        /// </summary>
        private const string C_POLICY_StoreLocalPathBlackList = "STLPBL";

        /// <summary>
        /// LS1 and LS3 are flags, LS2 is a string and LS4 is an integer. All four are read near the
        /// end of the full read, so an earlier exception leaves every server setting at its initial
        /// value.
        /// </summary>
        private const string C_POLICY_UseServer = "LS1";
        private const string C_POLICY_ServerUrl = "LS2";
        private const string C_POLICY_ServerSettingsReadonly = "LS3";
        private const string C_POLICY_ServerTimeout = "LS4";

        /// <summary>
        /// The NOINDEX and INDEXONLY names each form a flag plus a start integer and an end
        /// integer. The full read fetches them as two triples right after the AC comparison. This
        /// class only stores the start and end values and never compares them with each other or
        /// with the clock.
        /// </summary>
        private const string C_POLICY_NOINDEXFLAG = "NOINDEXFLAG";
        private const string C_POLICY_NOINDEXSTART = "NOINDEXSTART";
        private const string C_POLICY_NOINDEXEND = "NOINDEXEND";
        private const string C_POLICY_INDEXONLYFLAG = "INDEXONLYFLAG";
        private const string C_POLICY_INDEXONLYSTART = "INDEXONLYSTART";
        private const string C_POLICY_INDEXONLYEND = "INDEXONLYEND";
        /// <summary>
        /// The three DISABLE_MANUAL values are independent flags, and setting one does not imply
        /// the others.
        /// </summary>
        private const string C_POLICY_DISABLE_MANUAL_START = "DISABLE_MANUAL_START";
        private const string C_POLICY_DISABLE_MANUAL_STOP = "DISABLE_MANUAL_STOP";
        private const string C_POLICY_DISABLE_MANUAL_PAUSE = "DISABLE_MANUAL_PAUSE";
        /// <summary>
        /// RESULT_COUNT is read as an integer without a range check, so zero or a negative number
        /// is stored exactly as given.
        /// </summary>
        private const string C_POLICY_RESULT_COUNT = "RESULT_COUNT";
        /// <summary>
        /// Both interval names state their unit, hours. The integers are stored without conversion,
        /// so 24 stays 24.
        /// </summary>
        private const string C_POLICY_TimeBetweenIndexingInHours = "TIME_BETWEENINDEXING_IN_HOURS";
        /// <summary>
        /// Unlike the hour-based intervals next to it, this value name uses seconds. No conversion
        /// between the two units happens in this class.
        /// </summary>
        private const string C_POLICY_MaxSITimeOut = "MaximumSharedIndexTimeOut_in_sec";
        private const string C_POLICY_TimeBetweenRebuildInHours = "TIME_BETWEENREBUILD_IN_HOURS";
        /// <summary>
        /// The range in this value name is not enforced in this class. IndexingSpeed holds whatever
        /// integer is read.
        /// </summary>
        private const string C_POLICY_IndexingSpeed = "INDEXING_SPEED_1_TO_20";
        /// <summary>
        /// DISABLE_INDEXING_SPEED is read right after the speed itself. Neither value overrides the
        /// other here, so the speed value is kept even when the disable flag is True.
        /// </summary>
        private const string C_POLICY_DisableIndexingSpeed = "DISABLE_INDEXING_SPEED";

        /// <summary>
        /// DISABLESYSTRAYPOPUPS is read in the first block, so it is available after a minimal read
        /// as well.
        /// </summary>
        private const string C_POLICY_DisableSystrayPopups = "DISABLESYSTRAYPOPUPS";
        private const string C_POLICY_ApplicationDataPath = "AP";
        /// <summary>
        /// From here down to DisableIndexAttachments, each value name matches its property name
        /// exactly, with one exception: DisablePreviewEdit is read from DisablePreviewOriginalEdit.
        /// </summary>
        private const string C_POLICY_DisableReindexing = "DisableReindexing";
        private const string C_POLICY_DisablePreviewOriginal = "DisablePreviewOriginal";
        private const string C_POLICY_DisablePreviewEdit = "DisablePreviewOriginalEdit";
        private const string C_POLICY_DisableOpenOutlook = "DisableOpenOutlook";
        private const string C_POLICY_DisableSAYT = "DisableSAYT";
        /// <summary>
        /// The spelling Sufix is part of the value names looked up in the registry, and the
        /// property names repeat it. Changing the spelling in either place changes which value is
        /// read.
        /// </summary>
        private const string C_POLICY_DisableAutomaticPrefixWildcard = "DisableAutomaticPrefixWildcard";
        private const string C_POLICY_DisableAutomaticSufixWildcard = "DisableAutomaticSufixWildcard";
        private const string C_POLICY_DisableResearchPrefixWildcard = "DisableResearchPrefixWildcard";
        private const string C_POLICY_DisableResearchSufixWildcard = "DisableResearchSufixWildcard";
        private const string C_POLICY_DisableIndexAttachments = "DisableIndexAttachments";

        /// <summary>
        /// This value is declared out of sequence but is read in the first block, so it is
        /// available even from a minimal read.
        /// </summary>
        private const string C_POLICY_DisableBelmetra = "P36";


        /// <summary>
        /// DisableOLPlugin fills HidePlugin, DisableOLToolbar fills HideToolbar and PluginOnly
        /// fills PureOLPlugin. These three property names differ from the value names they are read
        /// from.
        /// </summary>
        private const string C_POLICY_DisableOLPlugin = "DisableOLPlugin";
        private const string C_POLICY_DisableOLToolbar = "DisableOLToolbar";
        private const string C_POLICY_PureOLPlugin = "PluginOnly";
        /// <summary>
        /// The two RTI values are read in the first block, so a minimal read provides them.
        /// </summary>
        private const string C_POLICY_DisableRTIOutlook = "DisableRTIOutlook";
        private const string C_POLICY_DisableRTIFiles = "DisableRTIFiles";
        private const string C_POLICY_DisableOpenBelmetraOnOutlookStart = "DisableOpenBelmetraOnOutlookStart";
        private const string C_POLICY_DisableGlobalShortcut = "DisableGlobalShortcut";
        /// <summary>
        /// ForceUncachedMode is read only in a full read. The values around it all belong to the
        /// first block.
        /// </summary>
        private const string C_POLICY_ForceUncachedMode = "ForceUncachedMode";
        private const string C_POLICY_DisableMessageWhenOutlookClosedWhileIndexing = "DisableMessageWhenOutlookClosedWhileIndexing";
        private const string C_POLICY_DisableNotificationIcon = "DisableNotificationIcon";

        // Server modus
        int _ServerTimeout;
        /// <summary>
        /// Both integers start at 0 and only a full read fills them, so after a minimal read they
        /// are still 0.
        /// </summary>
        int _TimebeforeFirstIndexInSec;

        /// <summary>
        /// Unknown is the "not configured" state. Only ReadPolicyFromRegistry or a setter replaces
        /// it.
        /// </summary>
        BoolValue _DisableNotificationIcon = BoolValue.Unknown;
        BoolValue _DisableMessageWhenOutlookClosedWhileIndexing = BoolValue.Unknown;
        BoolValue _DisableSystrayPopups = BoolValue.Unknown;
        BoolValue _DisableBelmetra = BoolValue.Unknown;
        BoolValue _HidePlugin = BoolValue.Unknown;
        BoolValue _HideToolbar = BoolValue.Unknown;
        BoolValue _PureOLPlugin = BoolValue.Unknown;
        BoolValue _DisableGlobalShortcut = BoolValue.Unknown;
        BoolValue _DisableOpenBelmetraOnOutlookStart = BoolValue.Unknown;
        BoolValue _DisableRTIFiles = BoolValue.Unknown;
        BoolValue _DisableRTIOutlook = BoolValue.Unknown;
        /// <summary>
        /// The four wildcard flags are independent. This class does not link the prefix and suffix
        /// variants, or the automatic and research variants.
        /// </summary>
        BoolValue _DisableResearchSufixWildcard = BoolValue.Unknown;
        BoolValue _DisableResearchPrefixWildcard = BoolValue.Unknown;
        BoolValue _DisableAutomaticSufixWildcard = BoolValue.Unknown;
        BoolValue _DisableAutomaticPrefixWildcard = BoolValue.Unknown;
        BoolValue _DisableOpenOutlook = BoolValue.Unknown;
        BoolValue _DisableSAYT = BoolValue.Unknown;
        BoolValue _DisablePreviewOriginal = BoolValue.Unknown;
        BoolValue _DisablePreviewEdit = BoolValue.Unknown;
        BoolValue _DisableReindexing = BoolValue.Unknown;
        BoolValue _DisableAnalytics = BoolValue.Unknown;
        BoolValue _DisableOptionsDefaultButton = BoolValue.Unknown;
        /// <summary>
        /// This one starts as False rather than Unknown, and ReadPolicyFromRegistry can only ever
        /// raise it to True. It is therefore never Unknown, and an unset registry value reads as
        /// False.
        /// </summary>
        BoolValue _DisableAC = BoolValue.False;

        /// <summary>
        /// These four privacy flags are encoded, in this field order, as the first four characters
        /// of GetShortOverview. They also form the first four lines of GetOverview.
        /// </summary>
        BoolValue _CheckSensibility = BoolValue.Unknown;
        BoolValue _IndexSensibleData = BoolValue.Unknown;
        BoolValue _IncludeAdditionalAddresses = BoolValue.Unknown;
        BoolValue _ListSensibleData = BoolValue.Unknown;

        /// <summary>
        /// These are the source flags that the decision methods act on. DisablePST, DisableExchange
        /// and DisablePublicFolder are checked by store kind, DisableLocalFiles and
        /// DisableNetworkFiles by path locality, and DisableMappedFiles for mapped drives.
        /// </summary>
        BoolValue _DisablePST = BoolValue.Unknown;
        BoolValue _DisableExchange = BoolValue.Unknown;
        BoolValue _DisablePublicFolder = BoolValue.Unknown;
        BoolValue _DisableLocalFiles = BoolValue.Unknown;
        BoolValue _DisableNetworkFiles = BoolValue.Unknown;
        BoolValue _DisableMappedFiles = BoolValue.Unknown;

        /// <summary>
        /// DisableUpdates and DisableOptions are only stored. GetShortOverview reports them as its
        /// tenth and eleventh characters.
        /// </summary>
        BoolValue _DisableUpdates = BoolValue.Unknown;
        BoolValue _DisableOptions = BoolValue.Unknown;

        /// <summary>
        /// Both path strings start empty rather than null. After a full read they hold whatever
        /// ReadPathFromRegistry returned, with expansion already applied.
        /// </summary>
        string _SettingsPathPolicy = string.Empty;
        string _IndexPathPolicy = string.Empty;

        BoolValue _DisableProfileSettings = BoolValue.Unknown;
        BoolValue _DisableWizard = BoolValue.Unknown;

        /// <summary>
        /// _SharedIndexPathFix is filled from SIF and _SharedIndexUsed from SIU. Both are flags,
        /// while the path itself is kept in _SharedIndexPath.
        /// </summary>
        BoolValue _SharedIndexPathFix = BoolValue.Unknown;
        BoolValue _SharedIndexUsed = BoolValue.Unknown;
        BoolValue _DisableIndexPathChange = BoolValue.Unknown;
        BoolValue _DisableIndexClearing = BoolValue.Unknown;
        BoolValue _DisableIndexing = BoolValue.Unknown;

        /// <summary>
        /// There is one flag for each MAPIExchangeMode member that IsMAPIIndexingAllowedByMode
        /// checks. Each field name is the enum member name without its ol prefix.
        /// </summary>
        BoolValue _DisableMAPIIndexingOffline = BoolValue.Unknown;
        BoolValue _DisableMAPIIndexingNoExchange= BoolValue.Unknown;
        BoolValue _DisableMAPIIndexingDisconnected = BoolValue.Unknown;
        BoolValue _DisableMAPIIndexingCachedOffline= BoolValue.Unknown;
        BoolValue _DisableMAPIIndexingCachedDisconnected= BoolValue.Unknown;
        BoolValue _DisableMAPIIndexingCachedConnectedDrizzle = BoolValue.Unknown;
        BoolValue _DisableMAPIIndexingCachedConnectedFull = BoolValue.Unknown;
        BoolValue _DisableMAPIIndexingCachedConnectedHeaders = BoolValue.Unknown;
        BoolValue _DisableMAPIIndexingOnline = BoolValue.Unknown;

        /// <summary>
        /// These store editing flags are only stored. The numbers 27 to 29 in their Description
        /// attributes are plain text.
        /// </summary>
        BoolValue _DisableAddMAPIStores = BoolValue.Unknown;
        BoolValue _DisableAddLocalStores = BoolValue.Unknown;
        BoolValue _DisableRemoveStores = BoolValue.Unknown;
        
        BoolValue _EnableStoreResolving = BoolValue.Unknown;
        BoolValue _StoreAllPSTs = BoolValue.Unknown;
        BoolValue _StoreAllExchangeStores = BoolValue.Unknown;
        BoolValue _StorePrimaryExchangeStore = BoolValue.Unknown;
        BoolValue _StorePublicFolderStore = BoolValue.Unknown;
        BoolValue _StoreLocalOwnFiles = BoolValue.Unknown;
        BoolValue _AllowAddressBook = BoolValue.Unknown;
        BoolValue _ForceUncachedMode = BoolValue.Unknown;
        /// <summary>
        /// An empty value is what lets IsLocalPathOnBlackList return false before it touches
        /// TempLocalPathBlacklist. A null value would not take that early exit.
        /// </summary>
        string _StoreLocalPathBlackList = string.Empty;
        /// <summary>
        /// The properties expose these fields under names without the trailing 1 and in some cases
        /// plural. The stored value is one string as read, not a list.
        /// </summary>
        string _StoreLocalPath1 = string.Empty;
        string _StoreMAPIStoreName1 = string.Empty;
        string _StoreMAPIPSTPath1 = string.Empty;
        string _StoreMAPIStoreNameRegex = string.Empty;
        string _StoreMAPIPSTPathRegex = string.Empty;

        /// <summary>
        /// _OOMOnly is read from P48 and stored, and no method in this class consults it.
        /// </summary>
        BoolValue _OOMOnly = BoolValue.Unknown;

        /// <summary>
        /// In the server group, _UseServer and _AreServerSettingsReadonly are flags and _ServerUrl
        /// is kept unexpanded. _ServerTimeout is the integer declared at the top of the fields.
        /// </summary>
        BoolValue _UseServer = BoolValue.Unknown; 
        BoolValue _AreServerSettingsReadonly = BoolValue.Unknown;
        string _ServerUrl = string.Empty;

        /// <summary>
        /// Each of the detection flags below is read independently. NetworkDetection does not gate
        /// NetworkDetectionConfirmation, and the DisableChange flags do not force the matching
        /// detection flag off.
        /// </summary>
        BoolValue _DisableChangeSettingsLocation =BoolValue.Unknown;
        BoolValue _DisableChangeArchiveDetection = BoolValue.Unknown;
        BoolValue _ArchiveDetectionOnStart = BoolValue.Unknown;
        BoolValue _ArchiveDetectionOnStartFS = BoolValue.Unknown;
        BoolValue _ArchiveDetectionOnStartOL = BoolValue.Unknown;
        BoolValue _ArchiveDetectionOnStartRemoval = BoolValue.Unknown;
        BoolValue _ArchiveDetectionOnStartConfirmation = BoolValue.Unknown;
        BoolValue _DisableAddNetworkFolders = BoolValue.Unknown;
        BoolValue _DisableArchiveDetectionInOptions = BoolValue.Unknown;
        BoolValue _ArchiveDetectionAddToIndex = BoolValue.Unknown;
        BoolValue _DisableChangeNetworkDetection = BoolValue.Unknown;
        /// <summary>
        /// _DisableIndexAttachments sits among the detection flags, but it is read from its own
        /// DisableIndexAttachments value at the end of the archive block.
        /// </summary>
        BoolValue _DisableIndexAttachments = BoolValue.Unknown;
        BoolValue _NetworkDetection = BoolValue.Unknown;
        BoolValue _NetworkDetectionConfirmation = BoolValue.Unknown;

        /// <summary>
        /// This is filled through ReadPathFromRegistry, so placeholders and environment variables
        /// are already expanded when it is read back.
        /// </summary>
        string _NetworkBacklist = string.Empty;

        /// <summary>
        /// _SharedIndexPath backs SharedIndexPaths. It is empty until a full read, and after that
        /// it holds the expanded SIP value.
        /// </summary>
        string _SharedIndexPath = string.Empty;

        BoolValue _DisableToolbar = BoolValue.Unknown;

        // MAPI 
        BoolValue _NOINDEXFLAG = BoolValue.Unknown;
        /// <summary>
        /// These are only stored here, with no range or ordering check. A start greater than the
        /// end is kept as is.
        /// </summary>
        int _NOINDEXSTART;
        int _NOINDEXEND;


        /// <summary>
        /// The INDEXONLY triple mirrors the NOINDEX triple. The class keeps both sets side by side
        /// and allows both flags to be True at the same time.
        /// </summary>
        BoolValue _INDEXONLYFLAG = BoolValue.Unknown;
        int _INDEXONLYSTART;
        int _INDEXONLYEND;
        BoolValue _DISABLE_MANUAL_START = BoolValue.Unknown;
        BoolValue _DISABLE_MANUAL_STOP = BoolValue.Unknown;
        BoolValue _DISABLE_MANUAL_PAUSE = BoolValue.Unknown;
        /// <summary>
        /// The integer fields start at 0, the runtime default. They still hold 0 when their value
        /// was never read, for example after a minimal read or an early failure.
        /// </summary>
        int _RESULT_COUNT;
        int _MaxSITimeOut;
        int _TimeBetweenIndexingInHours;
        int _TimeBetweenRebuildInHours;
        int _IndexingSpeed;

        BoolValue _DISABLE_IndexingSpeed = BoolValue.Unknown;

        /// <summary>
        /// _ApplicationDataPathPolicy is the only string field that a minimal read fills.
        /// </summary>
        string _ApplicationDataPathPolicy = string.Empty;

        /// <summary>
        /// A new instance has every BoolValue flag Unknown except DisableAC, which is False.
        /// Strings are empty, integers are 0 and TempLocalPathBlacklist is null until
        /// ReadPolicyFromRegistry fills it.
        /// </summary>
        public Policy()
        {
        }

        /// <summary>
        /// Builds a Policy from the registry and never throws. Any exception stops reading at the
        /// failing value, so every value read after it keeps its initial state, and the partly
        /// filled policy is still returned. With minimal set, only the first block plus
        /// ApplicationDataPathPolicy is read. Everything else stays at its initial value and
        /// TempLocalPathBlacklist stays null.
        /// </summary>
        public static Policy ReadPolicyFromRegistry(bool minimal=false)
        {
            // A new instance per call means no state is shared between reads. Every call goes to
            // the registry again, and every value the call does not reach keeps its constructor
            // default.
            Policy p = new Policy();

            // Read config settings
            try
            {
                // This first block is all that a minimal read provides, so a flag needed by
                // minimal callers has to be read here, before the early return.
                p.DisableNotificationIcon = RS.DefuscateBool(RS.GetValueRegistry(C_POLICY_DisableNotificationIcon));
                p.DisableMessageWhenOutlookClosedWhileIndexing = RS.DefuscateBool(RS.GetValueRegistry(C_POLICY_DisableMessageWhenOutlookClosedWhileIndexing));
                p.DisableSystrayPopups = RS.DefuscateBool(RS.GetValueRegistry(C_POLICY_DisableSystrayPopups));
                p.DisableBelmetra = RS.DefuscateBool(RS.GetValueRegistry(C_POLICY_DisableBelmetra));
                p.HidePlugin = RS.DefuscateBool(RS.GetValueRegistry(C_POLICY_DisableOLPlugin));
                p.HideToolbar = RS.DefuscateBool(RS.GetValueRegistry(C_POLICY_DisableOLToolbar));
                p.PureOLPlugin = RS.DefuscateBool(RS.GetValueRegistry(C_POLICY_PureOLPlugin));
                p.DisableRTIOutlook = RS.DefuscateBool(RS.GetValueRegistry(C_POLICY_DisableRTIOutlook));
                p.DisableRTIFiles = RS.DefuscateBool(RS.GetValueRegistry(C_POLICY_DisableRTIFiles));
                p.DisableOpenBelmetraOnOutlookStart = RS.DefuscateBool(RS.GetValueRegistry(C_POLICY_DisableOpenBelmetraOnOutlookStart));
                p.DisableGlobalShortcut = RS.DefuscateBool(RS.GetValueRegistry(C_POLICY_DisableGlobalShortcut));
                
                // This is read before the early return so that a minimal read still yields the
                // application data path, with placeholders expanded.
                p.ApplicationDataPathPolicy = ReadPathFromRegistry(C_POLICY_ApplicationDataPath);
                // With minimal set, exactly eleven flags and the AP path, twelve registry values
                // in all, have been read at this point. Any value added above this check
                // automatically becomes part of the minimal read too.
                if (minimal  )
                {
                    return p;
                }
                // From here on, values are read only in a full read.
                p.DisableReindexing = RS.DefuscateBool(RS.GetValueRegistry(C_POLICY_DisableReindexing));
                p.DisablePreviewOriginal = RS.DefuscateBool(RS.GetValueRegistry(C_POLICY_DisablePreviewOriginal));
                p.DisablePreviewEdit = RS.DefuscateBool(RS.GetValueRegistry(C_POLICY_DisablePreviewEdit));
                
                p.DisableOpenOutlook = RS.DefuscateBool(RS.GetValueRegistry(C_POLICY_DisableOpenOutlook));
                // For example, suppose reading DisableSAYT throws. The first-block flags and
                // DisableReindexing through DisableOpenOutlook keep their read values. DisableSAYT
                // and everything after it stay Unknown, DisableAC stays False and
                // TempLocalPathBlacklist stays null.
                p.DisableSAYT = RS.DefuscateBool(RS.GetValueRegistry(C_POLICY_DisableSAYT));
                p.DisableAutomaticPrefixWildcard = RS.DefuscateBool(RS.GetValueRegistry(C_POLICY_DisableAutomaticPrefixWildcard));
                p.DisableAutomaticSufixWildcard = RS.DefuscateBool(RS.GetValueRegistry(C_POLICY_DisableAutomaticSufixWildcard));
                p.DisableResearchPrefixWildcard = RS.DefuscateBool(RS.GetValueRegistry(C_POLICY_DisableResearchPrefixWildcard));
                p.DisableResearchSufixWildcard = RS.DefuscateBool(RS.GetValueRegistry(C_POLICY_DisableResearchSufixWildcard));
                p.ForceUncachedMode = RS.DefuscateBool(RS.GetValueRegistry(C_POLICY_ForceUncachedMode));

                p.AllowAddressBook = RS.DefuscateBool(RS.GetValueRegistry(C_POLICY_AllowAddressBook));
                

                // This value is compared as the exact, case-sensitive text START, without the
                // boolean conversion used elsewhere. Any other text, including differently cased
                // text or an empty value, leaves the field at False.
                if (RS.GetValueRegistry(C_POLICY_DisableAC) == "START")
                    p.DisableAC = BoolValue.True;

                // MAPI indexing
                p.NOINDEXFLAG = RS.DefuscateBool(RS.GetValueRegistry(C_POLICY_NOINDEXFLAG));
                // The start and end integers are read separately from their flag, so a window is
                // kept even when NOINDEXFLAG is not True.
                p.NOINDEXSTART = RS.DefuscateInt(RS.GetValueRegistry(C_POLICY_NOINDEXSTART));
                p.NOINDEXEND = RS.DefuscateInt(RS.GetValueRegistry(C_POLICY_NOINDEXEND));
                p.INDEXONLYFLAG = RS.DefuscateBool(RS.GetValueRegistry(C_POLICY_INDEXONLYFLAG));
                p.INDEXONLYSTART = RS.DefuscateInt(RS.GetValueRegistry(C_POLICY_INDEXONLYSTART));
                p.INDEXONLYEND = RS.DefuscateInt(RS.GetValueRegistry(C_POLICY_INDEXONLYEND));
                p.DISABLE_MANUAL_START = RS.DefuscateBool(RS.GetValueRegistry(C_POLICY_DISABLE_MANUAL_START));
                p.DISABLE_MANUAL_STOP = RS.DefuscateBool(RS.GetValueRegistry(C_POLICY_DISABLE_MANUAL_STOP));
                p.DISABLE_MANUAL_PAUSE = RS.DefuscateBool(RS.GetValueRegistry(C_POLICY_DISABLE_MANUAL_PAUSE));
                // RESULT_COUNT closes the MAPI indexing block only by position. It is not used
                // together with the window values here.
                p.RESULT_COUNT = RS.DefuscateInt(RS.GetValueRegistry(C_POLICY_RESULT_COUNT));

                // DisableUpdates is read just before the file source flags. IsStoreIndexingAllowed
                // and IsFolderIndexingAllowed reflect configured policy only once the read has
                // passed this point.
                p.DisableUpdates = RS.DefuscateBool(RS.GetValueRegistry(C_POLICY_DisableUpdates));
                p.DisableLocalFiles = RS.DefuscateBool(RS.GetValueRegistry(C_POLICY_DisableLocalFiles));
                p.DisableNetworkFiles = RS.DefuscateBool(RS.GetValueRegistry(C_POLICY_DisableNetworkFiles));
                // After a minimal read DisableMappedFiles is still Unknown.
                // IsFolderIndexingAllowed then returns true for every path without calling
                // Support.IsMappedDirectory.
                p.DisableMappedFiles = RS.DefuscateBool(RS.GetValueRegistry(C_POLICY_DisableMappedFiles));

                // Until these three have been read, IsMAPIIndexingAllowedByKind returns true for
                // every store kind, because their initial Unknown never equals True.
                p.DisablePST = RS.DefuscateBool(RS.GetValueRegistry(C_POLICY_DisablePST));
                p.DisableExchange = RS.DefuscateBool(RS.GetValueRegistry(C_POLICY_DisableExchange));
                p.DisablePublicFolder = RS.DefuscateBool(RS.GetValueRegistry(C_POLICY_DisablePublicFolder));

                // The privacy flags are read in a different order from their field declarations,
                // with ListSensibleData before IncludeAdditionalAddresses. The order only matters
                // for which of them survive an exception partway through.
                p.CheckSensibility = RS.DefuscateBool(RS.GetValueRegistry(C_POLICY_CheckSensibility));
                p.ListSensibleData = RS.DefuscateBool(RS.GetValueRegistry(C_POLICY_ListSensibleData));
                p.IncludeAdditionalAddresses = RS.DefuscateBool(RS.GetValueRegistry(C_POLICY_IncludeAdditionalAddresses));
                p.IndexSensibleData = RS.DefuscateBool(RS.GetValueRegistry(C_POLICY_IndexSensibleData));

                // SIF is read first, then the three expanded paths, then SIU. A failure while
                // reading one of the paths leaves SharedIndexUsed Unknown even though
                // SharedIndexPathFix was already set.
                p.SharedIndexPathFix = RS.DefuscateBool(RS.GetValueRegistry(C_POLICY_SharedIndexFix));
                // These three paths go through ReadPathFromRegistry, so they come back with
                // placeholders and environment variables already expanded.
                p.SharedIndexPaths = ReadPathFromRegistry(C_POLICY_SharedIndexPath);
                p.IndexPathPolicy = ReadPathFromRegistry(C_POLICY_IndexPath);
                p.SettingsPathPolicy = ReadPathFromRegistry(C_POLICY_SettingsPath);

                p.SharedIndexUsed = RS.DefuscateBool(RS.GetValueRegistry(C_POLICY_SharedIndexUsed));

                // IsMAPIIndexingAllowedByKind and IsMAPIIndexingAllowedByMode do not consult
                // DisableIndexing, so they can return true while it is True. Any caller that
                // honours this flag has to check it separately.
                p.DisableIndexClearing = RS.DefuscateBool(RS.GetValueRegistry(C_POLICY_DisableIndexClearing));
                p.DisableIndexing = RS.DefuscateBool(RS.GetValueRegistry(C_POLICY_DisableIndexing));
                p.DisableOptions = RS.DefuscateBool(RS.GetValueRegistry(C_POLICY_DisableOptions));
                p.DisableIndexPathChange = RS.DefuscateBool(RS.GetValueRegistry(C_POLICY_DisableIndexPathChange));
            
                // Once these nine are read, IsMAPIIndexingAllowedByMode reflects the policy.
                // Before that, including after a minimal read, it returns true for every mode.
                p.DisableMAPIIndexingOffline = RS.DefuscateBool(RS.GetValueRegistry(C_POLICY_DisableMAPIIndexingOffline));
                p.DisableMAPIIndexingNoExchange = RS.DefuscateBool(RS.GetValueRegistry(C_POLICY_DisableMAPIIndexingNoExchange));
                p.DisableMAPIIndexingDisconnected = RS.DefuscateBool(RS.GetValueRegistry(C_POLICY_DisableMAPIIndexingDisconnected));
                p.DisableMAPIIndexingCachedOffline = RS.DefuscateBool(RS.GetValueRegistry(C_POLICY_DisableMAPIIndexingCachedOffline));
                p.DisableMAPIIndexingCachedDisconnected = RS.DefuscateBool(RS.GetValueRegistry(C_POLICY_DisableMAPIIndexingCachedDisconnected));
                p.DisableMAPIIndexingCachedConnectedDrizzle = RS.DefuscateBool(RS.GetValueRegistry(C_POLICY_DisableMAPIIndexingCachedConnectedDrizzle));
                p.DisableMAPIIndexingCachedConnectedFull = RS.DefuscateBool(RS.GetValueRegistry(C_POLICY_DisableMAPIIndexingCachedConnectedFull));
                p.DisableMAPIIndexingCachedConnectedHeaders = RS.DefuscateBool(RS.GetValueRegistry(C_POLICY_DisableMAPIIndexingCachedConnectedHeaders));
                p.DisableMAPIIndexingOnline = RS.DefuscateBool(RS.GetValueRegistry(C_POLICY_DisableMAPIIndexingOnline));

            
                // The profile, wizard and store editing flags are only stored. Nothing in this
                // class combines them with the store resolving flags read next.
                p.DisableProfileSettings = RS.DefuscateBool(RS.GetValueRegistry(C_POLICY_DisableProfileSettings));
                p.DisableWizard = RS.DefuscateBool(RS.GetValueRegistry(C_POLICY_DisableWizard));      

                p.DisableAddMAPIStores = RS.DefuscateBool(RS.GetValueRegistry(C_POLICY_DisableAddMAPIStores));
                p.DisableAddLocalStores = RS.DefuscateBool(RS.GetValueRegistry(C_POLICY_DisableAddLocalStores));      
                p.DisableRemoveStores = RS.DefuscateBool(RS.GetValueRegistry(C_POLICY_DisableRemoveStores));
            
                // The store resolving flags are read in the same order as their constants, P30 to
                // P35.
                p.EnableStoreResolving = RS.DefuscateBool(RS.GetValueRegistry(C_POLICY_EnableStoreResolving));
                p.StoreAllPSTs = RS.DefuscateBool(RS.GetValueRegistry(C_POLICY_StoreAllPSTs));
                p.StoreAllExchangeStores = RS.DefuscateBool(RS.GetValueRegistry(C_POLICY_StoreAllExchangeStores));
                p.StorePrimaryExchangeStore = RS.DefuscateBool(RS.GetValueRegistry(C_POLICY_StorePrimaryExchangeStore));
                p.StorePublicFolderStore = RS.DefuscateBool(RS.GetValueRegistry(C_POLICY_StorePublicFolderStore));
                p.StoreLocalOwnFiles = RS.DefuscateBool(RS.GetValueRegistry(C_POLICY_StoreLocalOwnFiles));

                // P37 and P38 are read here, after the store resolving block, although their
                // constants come after P36 in the numbering.
                p.DisableOptionsDefaultButton = RS.DefuscateBool(RS.GetValueRegistry(C_POLICY_DisableOptionsDefaultSettingsButton));
                p.DisableAnalytics = RS.DefuscateBool(RS.GetValueRegistry(C_POLICY_DisableAnalytics));
                p.DisableChangeSettingsLocation = RS.DefuscateBool(RS.GetValueRegistry(C_POLICY_DisableChangeSettingsLocation));
                p.DisableChangeArchiveDetection = RS.DefuscateBool(RS.GetValueRegistry(C_POLICY_DisableChangeArchiveDetection));
                // The plain P41 value and its three suffixed variants are read one after another.
                // Here the FS variant is read before OL, the reverse of their constant order,
                // which only matters if one of these reads throws.
                p.ArchiveDetectionOnStart = RS.DefuscateBool(RS.GetValueRegistry(C_POLICY_ArchiveDetectionOnStart));
                p.ArchiveDetectionOnStartFS = RS.DefuscateBool(RS.GetValueRegistry(C_POLICY_ArchiveDetectionOnStartFS));
                p.ArchiveDetectionOnStartOL = RS.DefuscateBool(RS.GetValueRegistry(C_POLICY_ArchiveDetectionOnStartOL));
                p.ArchiveDetectionOnStartRemoval = RS.DefuscateBool(RS.GetValueRegistry(C_POLICY_ArchiveDetectionOnStartRemoval));
                p.ArchiveDetectionOnStartConfirmation = RS.DefuscateBool(RS.GetValueRegistry(C_POLICY_ArchiveDetectionOnStartConfirmation));
                p.DisableArchiveDetectionInOptions = RS.DefuscateBool(RS.GetValueRegistry(C_POLICY_DisableArchiveDetectionInOptions));
                p.ArchiveDetectionAddToIndex = RS.DefuscateBool(RS.GetValueRegistry(C_POLICY_ArchiveDetectionAddToIndex));
                p.DisableIndexAttachments = RS.DefuscateBool(RS.GetValueRegistry(C_POLICY_DisableIndexAttachments));

                p.DisableChangeNetworkDetection = RS.DefuscateBool(RS.GetValueRegistry(C_POLICY_DisableChangeNetworkDetection));
                // NetworkDetection and its confirmation flag are read as separate values, so the
                // confirmation flag can be True while detection is Unknown.
                p.NetworkDetection = RS.DefuscateBool(RS.GetValueRegistry(C_POLICY_NetworkDetection));
                p.NetworkDetectionConfirmation = RS.DefuscateBool(RS.GetValueRegistry(C_POLICY_NetworkDetectionConfirmation));

                // Expansion also applies to this list. Every placeholder occurrence in it is
                // replaced, not just the first.
                p.NetworkBacklist = ReadPathFromRegistry(C_POLICY_NetworkBlacklist);

                // DisableAddNetworkFolders is read after the network blacklist, so an exception
                // while reading the blacklist leaves it Unknown.
                p.DisableAddNetworkFolders = RS.DefuscateBool(RS.GetValueRegistry(C_POLICY_DisableAddNetworkFolders));

                // The five store lookup strings are expanded like paths. An entry such as
                // <%appdata%>\Archive is already a full folder path by the time StoreLocalPaths is
                // read back.
                p.StoreLocalPaths = ReadPathFromRegistry(C_POLICY_StoreLocalPath);
                p.StoreMAPIStoreName = ReadPathFromRegistry(C_POLICY_StoreMAPIStoreName);
                p.StoreMAPIStoreNameRegex = ReadPathFromRegistry(C_POLICY_StoreMAPIStoreNameRegex);
                p.StoreMAPIPSTPath = ReadPathFromRegistry(C_POLICY_StoreMAPIPSTPath);
                p.StoreMAPIPSTPathRegex = ReadPathFromRegistry(C_POLICY_StoreMAPIPSTPathRegex);
                // This has to be read before the next line, because the lookup array is built from
                // it.
                p.StoreLocalPathBlackList = ReadPathFromRegistry(C_POLICY_StoreLocalPathBlackList);
                // Splits the blacklist once into a lower-cased lookup array for
                // IsLocalPathOnBlackList. For example, "Z;Y;V;" gives "z", "y", "v" and a trailing
                // empty entry, which the lookup skips. Assigning StoreLocalPathBlackList later
                // does not rebuild this array.
                p.TempLocalPathBlacklist = p.StoreLocalPathBlackList.ToLower().Split(new char[] { ';' });

                // OOMOnly and the values after it come after the blacklist split. If
                // StoreLocalPathBlackList came back null, the ToLower call above throws, and every
                // value from here to MaxSITimeOut stays at its initial state.
                p.OOMOnly = RS.DefuscateBool(RS.GetValueRegistry(C_POLICY_OOMOnly));
                // The integer is stored as read, in seconds according to the property name, with
                // no minimum applied.
                p.TimebeforeFirstIndexInSec = RS.DefuscateInt(RS.GetValueRegistry(C_POLICY_TimeBeforeFirstIndexStart));
                // UseServer and AreServerSettingsReadonly are independent, so the read-only flag
                // is kept even when UseServer is not True.
                p.UseServer = RS.DefuscateBool(RS.GetValueRegistry(C_POLICY_UseServer));
                p.AreServerSettingsReadonly = RS.DefuscateBool(RS.GetValueRegistry(C_POLICY_ServerSettingsReadonly));
                // Unlike the path values, the server URL bypasses ReadPathFromRegistry, so no
                // placeholder or environment-variable expansion is applied to it.
                p.ServerUrls = RS.DefuscateString(RS.GetValueRegistry(C_POLICY_ServerUrl));
                // ServerTimeout is stored as read, with no unit conversion or bound. Its field has
                // no initializer, so it stays 0 until this line runs.
                p.ServerTimeout = RS.DefuscateInt(RS.GetValueRegistry(C_POLICY_ServerTimeout));
                p.DisableToolbar = RS.DefuscateBool(RS.GetValueRegistry(C_POLICY_DisableToolbar));

                // The indexing and rebuild intervals are read as plain integers in hours with no
                // minimum, so a configured 0 is stored as 0.
                p.TimeBetweenIndexingInHours = RS.DefuscateInt(RS.GetValueRegistry(C_POLICY_TimeBetweenIndexingInHours));

                p.TimeBetweenRebuildInHours = RS.DefuscateInt(RS.GetValueRegistry(C_POLICY_TimeBetweenRebuildInHours));
                p.IndexingSpeed = RS.DefuscateInt(RS.GetValueRegistry(C_POLICY_IndexingSpeed));
                p.DISABLE_IndexingSpeed =RS.DefuscateBool(RS.GetValueRegistry(C_POLICY_DisableIndexingSpeed));

                // MaxSITimeOut is the last value read, so it is set only when every earlier read
                // succeeded.
                p.MaxSITimeOut = RS.DefuscateInt(RS.GetValueRegistry(C_POLICY_MaxSITimeOut));
                // This is the only value logged during a normal read.
                Logger.LogToFile("MaxSITimeOut: " + p.MaxSITimeOut);

           }
            catch (Exception ex)
            {
                // The error is logged and swallowed. The caller still receives a Policy, so a
                // failure shows up only as flags stuck at their initial values.
                Logger.LogToFile("Error while reading policy", ex);
            }

            // Both the completed full read and the failure path arrive here. The only other exit
            // is the early return for a minimal read.
            return p;
        }


        /// <summary>
        /// Reads a string value and expands it. First the exact, case-sensitive placeholders are
        /// replaced with shell folder paths, then the remaining %VAR% references are expanded from
        /// the environment. For example, "&lt;%appdata%&gt;\Idx" becomes the roaming application
        /// data folder followed by \Idx. On an exception, the text is returned with whatever
        /// replacements had already been applied. A null value throws on the first Replace and is
        /// returned as null.
        /// </summary>
        internal static string ReadPathFromRegistry(string constvar)
        {
            // The registry read and RS.DefuscateString sit outside the try, so this method does
            // not catch an exception from them. In ReadPolicyFromRegistry such an exception ends
            // the whole read at this value.
            string path = RS.DefuscateString(RS.GetValueRegistry(constvar));

            try
            {
                // The three angle-bracket placeholders are distinct strings, so their order does
                // not matter: <%appdata%> cannot match inside <%localappdata%>, because the word
                // local separates the markers. A differently cased form such as <%AppData%> is not
                // replaced here. ExpandEnvironmentVariables then expands the inner %AppData% when
                // that variable is defined, and the angle brackets stay in the result.
                path = path.Replace("<%localappdata%>", System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData));
                path = path.Replace("<%appdata%>", System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData));
                // <%allusersprofile%> is resolved through SpecialFolder.CommonApplicationData, not
                // through the environment variable with a similar name.
                path = path.Replace("<%allusersprofile%>", System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData));
                // This has to run before ExpandEnvironmentVariables. Otherwise %HOMEPATH% would be
                // filled from the environment variable, without drive, instead of the Personal
                // folder. Only this exact upper-case spelling is taken over. Any other spelling is
                // left to the environment expansion.
                path = path.Replace("%HOMEPATH%", System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal));
                // ExpandEnvironmentVariables leaves a %NAME% untouched when no such variable
                // exists. An unknown reference such as %NOSUCHVAR%\x therefore comes back
                // unchanged instead of failing.
                return System.Environment.ExpandEnvironmentVariables(path);
            }
            catch (Exception)
            { }

            // This line is reached only from the catch, so no environment expansion has been
            // applied to the returned text.
            return path;
        }


        /// <summary>
        /// Builds a readable list of selected flags, one "Name=Value" pair per line with CRLF
        /// endings. BoolValue flags print their enum name, so True, False and Unknown stay
        /// distinguishable. The shared index path is printed as expanded.
        /// </summary>
        public string GetOverview()
        {
            // Thirteen Name=Value lines are appended, each ending with CRLF, the last one
            // included. The list leaves out the MAPI mode, server, archive and network settings.
            string s = string.Empty;

            s += "CheckSensibility=" + this.CheckSensibility.ToString() + "\r\n";
            s += "IndexSensibleData=" + this.IndexSensibleData.ToString() + "\r\n";
            s += "IncludeAdditionalAddresses=" + this.IncludeAdditionalAddresses.ToString() + "\r\n";
            s += "ListSensibleData=" + this.ListSensibleData.ToString() + "\r\n";
            s += "DisablePST=" + this.DisablePST.ToString() + "\r\n";
            s += "DisableExchange=" + this.DisableExchange.ToString() + "\r\n";
            s += "DisablePublicFolder=" + this.DisablePublicFolder.ToString() + "\r\n";
            s += "DisableLocalFiles=" + this.DisableLocalFiles.ToString() + "\r\n";
            s += "DisableNetworkFiles=" + this.DisableNetworkFiles.ToString() + "\r\n";
            s += "DisableUpdates=" + this.DisableUpdates.ToString() + "\r\n";
            // SharedIndexPaths is a plain string, and string concatenation treats null as empty. A
            // null value therefore prints as SharedIndexPath= with nothing after the equals sign.
            s += "SharedIndexPath=" + this.SharedIndexPaths + "\r\n";
            s += "SharedIndexPathFix=" + this.SharedIndexPathFix.ToString() + "\r\n";
            s += "SharedIndexUsed=" + this.SharedIndexUsed.ToString() + "\r\n";
            return s;
        }

        /// <summary>
        /// Builds a compact positional code with one character per entry and no separators: 1 for
        /// True, 0 for False, 9 for anything else. The meaning of each character depends only on
        /// its position, so inserting, removing or reordering a line changes how every following
        /// character is read. A policy with nothing configured gives twenty 9s.
        /// </summary>
        internal string GetShortOverview()
        {
            // For example, with CheckSensibility True, IndexSensibleData False and everything else
            // Unknown, the result is 10 followed by eighteen 9s.
            string s = string.Empty;

            s += GetShortBool(this.CheckSensibility);
            s += GetShortBool(this.IndexSensibleData);
            s += GetShortBool(this.IncludeAdditionalAddresses);
            s += GetShortBool(this.ListSensibleData);
            s += GetShortBool(this.DisablePST);
            s += GetShortBool(this.DisableExchange);
            s += GetShortBool(this.DisablePublicFolder);
            s += GetShortBool(this.DisableLocalFiles);
            s += GetShortBool(this.DisableNetworkFiles);
            s += GetShortBool(this.DisableUpdates);
            s += GetShortBool(this.DisableOptions);
            s += GetShortBool(this.DisableIndexing);
            s += GetShortBool(this.DisableIndexPathChange);
            s += GetShortBool(this.DisableIndexClearing);
            s += GetShortBool(this.DisableIndexing);
            s += GetShortBool(this.DisableIndexPathChange);
            s += GetShortBool(this.DisableIndexClearing);
            // The last three characters, positions 18 to 20, come from archive detection flags.
            // Neither the plain ArchiveDetectionOnStart nor its FS variant appears in the code.
            s += GetShortBool(this.ArchiveDetectionAddToIndex);
            s += GetShortBool(this.ArchiveDetectionOnStartOL);
            s += GetShortBool(this.ArchiveDetectionOnStartRemoval);
            return s;
        }

        private string GetShortBool(bool b)
        {
            if (b)
                return "1";
            else
                return "0";
        }

        /// <summary>
        /// Any value other than True or False, including Unknown, maps to 9, so the output is
        /// always exactly one character.
        /// </summary>
        private string GetShortBool(BoolValue b)
        {
            if (b == BoolValue.True)
                return "1";
            else if (b == BoolValue.False)
                return "0";
            else
                return "9";
        }

        /// <summary>
        /// A store is allowed unless the flag matched to its connection mode is True. Unknown and
        /// False both allow indexing, and a mode not listed here is always allowed. At most one
        /// branch can match, because each compares against a different mode.
        /// </summary>
        internal bool IsMAPIIndexingAllowedByMode(MAPIExchangeMode mode)
        {
            // Each flag is consulted only for its own mode. For example,
            // DisableMAPIIndexingOffline set to True blocks olOffline but leaves olCachedOffline
            // allowed, unless DisableMAPIIndexingCachedOffline is also True.
            if (mode == MAPIExchangeMode.olCachedConnectedDrizzle)
            {
                if (isTrue(this.DisableMAPIIndexingCachedConnectedDrizzle)) return false;
            }
            if (mode == MAPIExchangeMode.olCachedConnectedFull)
            {
                if (isTrue(this.DisableMAPIIndexingCachedConnectedFull)) return false;
            }
            if (mode == MAPIExchangeMode.olCachedConnectedHeaders)
            {
                if (isTrue(this.DisableMAPIIndexingCachedConnectedHeaders)) return false;
            }
            if (mode == MAPIExchangeMode.olCachedDisconnected)
            {
                if (isTrue(this.DisableMAPIIndexingCachedDisconnected)) return false;
            }
            if (mode == MAPIExchangeMode.olCachedOffline)
            {
                if (isTrue(this.DisableMAPIIndexingCachedOffline)) return false;
            }
            if (mode == MAPIExchangeMode.olDisconnected)
            {
                if (isTrue(this.DisableMAPIIndexingDisconnected)) return false;
            }
            if (mode == MAPIExchangeMode.olNoExchange)
            {
                if (isTrue(this.DisableMAPIIndexingNoExchange)) return false;
            }
            if (mode == MAPIExchangeMode.olOffline)
            {
                if (isTrue(this.DisableMAPIIndexingOffline)) return false;
            }
            if (mode == MAPIExchangeMode.olOnline)
            {
                if (isTrue(this.DisableMAPIIndexingOnline)) return false;
            }

            // This line is reached when no branch returned. For example, olOnline with
            // DisableMAPIIndexingOnline left Unknown arrives here and is allowed, while the same
            // mode with that flag True returned false above.
            return true;
        }

        /// <summary>
        /// This is the single place that decides what "set" means for the decision methods. Unknown
        /// counts as not set.
        /// </summary>
        private bool isTrue(BoolValue b)
        {
            return b == BoolValue.True;
        }


        /// <summary>
        /// Decides by store kind. Calendar and BCM stores are allowed before any flag is consulted,
        /// so no policy can exclude them here. Delegate and primary mailboxes share
        /// DisableExchange, and ANSI and Unicode PST files share DisablePST. Any other kind is
        /// always allowed.
        /// </summary>
        internal bool IsMAPIIndexingAllowedByKind(MAPIStoreKind mapiKind)
        {
            if (mapiKind == MAPIStoreKind.skCalendar)
                return true;
            if (mapiKind == MAPIStoreKind.skBCM)
                return true;

            if (mapiKind == MAPIStoreKind.skDelegateExchangeMailbox ||
                mapiKind == MAPIStoreKind.skPrimaryExchangeMailbox)
            {
                if (isTrue(this.DisableExchange)) return false;
            }

            if (mapiKind == MAPIStoreKind.skPstAnsi ||
                mapiKind == MAPIStoreKind.skPstUnicode)
            {
                if (isTrue(this.DisablePST)) return false;
            }

            if (mapiKind == MAPIStoreKind.skPublicFolders)
            {
                if (isTrue(this.DisablePublicFolder)) return false;
            }

            // Only three flags are consulted here. Store kind and connection mode are judged by
            // separate methods that do not call each other. For example, a primary mailbox in
            // olOnline mode passes here unless DisableExchange is True, whatever
            // DisableMAPIIndexingOnline holds.
            return true;
        }

        /// <summary>
        /// Only the mapped-drive flag is applied here. DisableLocalFiles and DisableNetworkFiles
        /// are not consulted, and Support.IsMappedDirectory is called only when DisableMappedFiles
        /// is True.
        /// </summary>
        internal bool IsFolderIndexingAllowed(string LocalPath)
        {
            // The flag is compared directly with BoolValue.True, which gives the same result as
            // isTrue.
            if (this.DisableMappedFiles == BoolValue.True)
            {
                bool mapped = Support.IsMappedDirectory(LocalPath, false);
                // For example, with the flag True, a path that Support.IsMappedDirectory reports
                // as mapped gives false and any other path gives true.
                if (mapped == true)
                    return false;
                else
                    return true;

            }

            return true;
        }

        /// <summary>
        /// DisableNetworkFiles is checked first and returns straight away. If both it and
        /// DisableLocalFiles are True, local paths are still allowed and DisableLocalFiles is never
        /// reached. Support.IsLocalFolder is called on every call, even when neither flag is set.
        /// </summary>
        internal bool IsStoreIndexingAllowed(string LocalPath)
        {
            bool islocal = Support.IsLocalFolder(LocalPath);

            if (this.DisableNetworkFiles == BoolValue.True)
            {
                // With DisableNetworkFiles True, the result is the locality alone: a local folder
                // returns true, and any path IsLocalFolder reports as not local returns false.
                return islocal;
            }

            if (this.DisableLocalFiles == BoolValue.True)
            {
                // This line is reached only when DisableNetworkFiles is not True. A local folder
                // then returns false and a non-local one returns true.
                return !islocal;
            }

            // With neither flag True, every path is allowed regardless of its locality.
            return true;
        }

        public static void WritePolicyToRegistry(Policy p)
        {
        }

        /// <summary>
        /// The properties below are plain get and set pairs with no validation.
        /// ReadPolicyFromRegistry assigns through them, so any logic added to a setter would also
        /// run during the read.
        /// </summary>
        public BoolValue DisableNotificationIcon
        {
            get { return _DisableNotificationIcon; }
            set { _DisableNotificationIcon = value; }
        }

        public BoolValue DisableMessageWhenOutlookClosedWhileIndexing
        {
            get { return _DisableMessageWhenOutlookClosedWhileIndexing; }
            set { _DisableMessageWhenOutlookClosedWhileIndexing = value; }
        }

        public BoolValue DisableSystrayPopups
        {
            get { return _DisableSystrayPopups; }
            set { _DisableSystrayPopups = value; }
        }

        public BoolValue DisableBelmetra 
        {
            get { return _DisableBelmetra; }
            set { _DisableBelmetra = value; }
        }

        public BoolValue HidePlugin
        {
            get { return _HidePlugin; }
            set { _HidePlugin = value; }
        }

        public BoolValue HideToolbar
        {
            get { return _HideToolbar; }
            set { _HideToolbar = value; }
        }

        public BoolValue PureOLPlugin
        {
            get { return _PureOLPlugin; }
            set { _PureOLPlugin = value; }
        }

        public BoolValue DisableGlobalShortcut
        {
            get { return _DisableGlobalShortcut; }
            set { _DisableGlobalShortcut = value; }
        }

        public BoolValue DisableOpenBelmetraOnOutlookStart
        {
            get { return _DisableOpenBelmetraOnOutlookStart; }
            set { _DisableOpenBelmetraOnOutlookStart = value; }
        }

        public BoolValue DisableRTIFiles
        {
            get { return _DisableRTIFiles; }
            set { _DisableRTIFiles = value; }
        }

        public BoolValue DisableRTIOutlook
        {
            get { return _DisableRTIOutlook; }
            set { _DisableRTIOutlook = value; }
        }

        public BoolValue DisableResearchSufixWildcard
        {
            get { return _DisableResearchSufixWildcard; }
            set { _DisableResearchSufixWildcard = value; }
        }

        public BoolValue DisableResearchPrefixWildcard
        {
            get { return _DisableResearchPrefixWildcard; }
            set { _DisableResearchPrefixWildcard = value; }
        }

        public BoolValue DisableAutomaticSufixWildcard
        {
            get { return _DisableAutomaticSufixWildcard; }
            set { _DisableAutomaticSufixWildcard = value; }
        }

        public BoolValue DisableAutomaticPrefixWildcard
        {
            get { return _DisableAutomaticPrefixWildcard; }
            set { _DisableAutomaticPrefixWildcard = value; }
        }

        public BoolValue DisableOpenOutlook
        {
            get { return _DisableOpenOutlook; }
            set { _DisableOpenOutlook = value; }
        }

        public BoolValue DisableSAYT
        {
            get { return _DisableSAYT; }
            set { _DisableSAYT = value; }
        }

        public BoolValue DisablePreviewOriginal
        {
            get { return _DisablePreviewOriginal; }
            set { _DisablePreviewOriginal = value; }
        }

        public BoolValue DisablePreviewEdit
        {
            get { return _DisablePreviewEdit; }
            set { _DisablePreviewEdit = value; }
        }

      
        public BoolValue DisableReindexing
        {
            get { return _DisableReindexing; }
            set { _DisableReindexing = value; }
        }


        /// <summary>
        /// The P38 and P37 prefixes in these Description strings are plain text and are not tied to
        /// the constants. Renaming a value name means editing the matching Description by hand.
        /// </summary>
        [System.ComponentModel.Category("General features")]
        [System.ComponentModel.Description("P38. Disables Analytics!")]
        public BoolValue DisableAnalytics
        {
            get { return _DisableAnalytics; }
            set { _DisableAnalytics = value; }
        }

        [System.ComponentModel.Description("P37. Disables default button in options dialog!")]
        [System.ComponentModel.Category("General features")]
        public BoolValue DisableOptionsDefaultButton
        {
            get { return _DisableOptionsDefaultButton; }
            set { _DisableOptionsDefaultButton = value; }
        }

        /// <summary>
        /// The setter accepts any BoolValue, Unknown included. The False-to-True restriction exists
        /// only inside ReadPolicyFromRegistry.
        /// </summary>
        public BoolValue DisableAC
        {
            get { return _DisableAC; }
            set { _DisableAC = value; }
        }

        /// <summary>
        /// Only this instance's setting is described here. Nothing in this class applies the
        /// dependency on the other privacy flags.
        /// </summary>
        [System.ComponentModel.Description("If the flag is set to 0 (off), all sensible data will be visible and ready to index for everyone, because no check of other policy flags will be started. Other flags like IndexSensibleData, IncludeAdditionalAddresses, ListSensibleData are now irrelevant.")]
        [System.ComponentModel.Category("Privacy")]
        public BoolValue CheckSensibility
        {
            get { return _CheckSensibility; }
            set { _CheckSensibility = value; }
        }

        [System.ComponentModel.Category("Privacy")]
        [System.ComponentModel.Description("If the flag is set to 0 (off), NO sensible data will be indexed, for nobody, nor for the owner!")]
        public BoolValue IndexSensibleData
        {
            get { return _IndexSensibleData; }
            set { _IndexSensibleData = value; }
        }

        [System.ComponentModel.Category("Privacy")]
        [System.ComponentModel.Description("If the flag is set to 0 (off), only Outlook profile adresses will be used for the OWNER indentification.")]
        public BoolValue IncludeAdditionalAddresses
        {
            get { return _IncludeAdditionalAddresses; }
            set { _IncludeAdditionalAddresses = value; }
        }

        [System.ComponentModel.Description("If the flag is set to 0 (off), sensible data will only be displayed in the search result window for the owner. If the flag is set to 1 (on), sensible data will be displayed for all, but only in a limited way, e.g. body and subject are overwritten as [hidden content].")]
        [System.ComponentModel.Category("Privacy")]
        public BoolValue ListSensibleData
        {
            get { return _ListSensibleData; }
            set { _ListSensibleData = value; }
        }

        [System.ComponentModel.Category("Indexing")]
        [System.ComponentModel.Description("Restricts the possible sources of the indexing process. If these flags are set, a message will appear in the indexing dialog window (open 'Details'). Exploring and options stay untouched and work as before.")]
        public BoolValue DisablePST
        {
            get { return _DisablePST; }
            set { _DisablePST = value; }
        }

        [System.ComponentModel.Description("Restricts the possible sources of the indexing process. If these flags are set, a message will appear in the indexing dialog window (open 'Details'). Exploring and options stay untouched and work as before.")]
        [System.ComponentModel.Category("Indexing")]
        public BoolValue DisableExchange
        {
            get { return _DisableExchange; }
            set { _DisableExchange = value; }
        }

        [System.ComponentModel.Category("Indexing")]
        [System.ComponentModel.Description("Restricts the possible sources of the indexing process. If these flags are set, a message will appear in the indexing dialog window (open 'Details'). Exploring and options stay untouched and work as before.")]
        public BoolValue DisablePublicFolder
        {
            get { return _DisablePublicFolder; }
            set { _DisablePublicFolder = value; }
        }

        [System.ComponentModel.Description("Restricts the possible sources of the indexing process. If these flags are set, a message will appear in the indexing dialog window (open 'Details'). Exploring and options stay untouched and work as before.")]
        [System.ComponentModel.Category("Indexing")]
        public BoolValue DisableLocalFiles
        {
            get { return _DisableLocalFiles; }
            set { _DisableLocalFiles = value; }
        }

        [System.ComponentModel.Description("Restricts the possible sources of the indexing process. If these flags are set, a message will appear in the indexing dialog window (open 'Details'). Exploring and options stay untouched and work as before.")]
        [System.ComponentModel.Category("Indexing")]
        public BoolValue DisableNetworkFiles
        {
            get { return _DisableNetworkFiles; }
            set { _DisableNetworkFiles = value; }
        }

        [System.ComponentModel.Category("Indexing")]
        [System.ComponentModel.Description("Restricts the possible sources of the indexing process. If these flags are set, a message will appear in the indexing dialog window (open 'Details'). Exploring and options stay untouched and work as before.")]
        public BoolValue DisableMappedFiles
        {
            get { return _DisableMappedFiles; }
            set { _DisableMappedFiles = value; }
        }

        [System.ComponentModel.Category("General features")]
        [System.ComponentModel.Description("DisableUpdates moved to this Group Policies, before it could be set via license. Now it could be not set via setup any more!")]
        public BoolValue DisableUpdates
        {
            get { return _DisableUpdates; }
            set { _DisableUpdates = value; }
        }

        [System.ComponentModel.Description("Disables the options dialog!")]
        [System.ComponentModel.Category("General features")]
        public BoolValue DisableOptions
        {
            get { return _DisableOptions; }
            set { _DisableOptions = value; }
        }

        /// <summary>
        /// Category, Description and Editor only affect how the property is presented in a property
        /// editor, not what is read or stored.
        /// </summary>
        [System.ComponentModel.Editor(typeof(RFSFilter), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.Category("General features")]
        [System.ComponentModel.Description("Set the path for the settings!")]
        public string SettingsPathPolicy
        {
            get { return _SettingsPathPolicy; }
            set { _SettingsPathPolicy = value; }
        }

        [System.ComponentModel.Description("Set the path for the index!")]
        [System.ComponentModel.Editor(typeof(RFSFilter), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.Category("General features")]
        public string IndexPathPolicy
        {
            get { return _IndexPathPolicy; }
            set { _IndexPathPolicy = value; }
        }

        [System.ComponentModel.Category("General features")]
        [System.ComponentModel.Description("Belmetra creates a separate settings file and index for every Outlook profile by default. You can switch off this feature so that Belmetra uses only one single settings file for all profiles.")]
        public BoolValue DisableProfileSettings
        {
            get { return _DisableProfileSettings; }
            set { _DisableProfileSettings = value; }
        }

        [System.ComponentModel.Category("General features")]
        [System.ComponentModel.Description("P26 - Suppresses the start wizard after installation of Belmetra!")]
        public BoolValue DisableWizard
        {
            get { return _DisableWizard; }
            set { _DisableWizard = value; }
        }

        [System.ComponentModel.Description("You can make the shared index feature read only for the user. So the user is not allowed to change any settings.")]
        [System.ComponentModel.Category("Shared Indexing")]
        public BoolValue SharedIndexPathFix
        {
            get { return _SharedIndexPathFix; }
            set { _SharedIndexPathFix = value; }
        }

        [System.ComponentModel.Category("Shared Indexing")]
        [System.ComponentModel.Description("Use SIU=off in combination with SIF=on to disable the feature permanently.")]
        public BoolValue SharedIndexUsed
        {
            get { return _SharedIndexUsed; }
            set { _SharedIndexUsed = value; }
        }


        /// <summary>
        /// The Description assigns a meaning to BoolValue.Unknown, but no method in this class
        /// reads the flag. It is only stored and exposed.
        /// </summary>
        [System.ComponentModel.Category("Indexing")]
        [System.ComponentModel.Description("If BoolValue.Unknown, the index path is fixed!")]
        public BoolValue DisableIndexPathChange
        {
            get { return _DisableIndexPathChange; }
            set { _DisableIndexPathChange = value; }
        }

        [System.ComponentModel.Description("Disables the clearing of the index by the user.")]
        [System.ComponentModel.Category("Indexing")]
        public BoolValue DisableIndexClearing
        {
            get { return _DisableIndexClearing; }
            set { _DisableIndexClearing = value; }
        }

        [System.ComponentModel.Description("Disables any indexing activities!")]
        [System.ComponentModel.Category("Indexing")]
        public BoolValue DisableIndexing
        {
            get { return _DisableIndexing; }
            set { _DisableIndexing = value; }
        }

        [System.ComponentModel.Category("Indexing")]
        [System.ComponentModel.Description("Exchange server only: Disables the indexing of an exchange server store when it is in the given mode!")]
        public BoolValue DisableMAPIIndexingOffline
        {
            get { return _DisableMAPIIndexingOffline; }
            set { _DisableMAPIIndexingOffline = value; }
        }

        [System.ComponentModel.Description("Exchange server only: Disables the indexing of an exchange server store when it is in the given mode!")]
        [System.ComponentModel.Category("Indexing")]
        public BoolValue DisableMAPIIndexingNoExchange
        {
            get { return _DisableMAPIIndexingNoExchange; }
            set { _DisableMAPIIndexingNoExchange = value; }
        }

        [System.ComponentModel.Description("Exchange server only: Disables the indexing of an exchange server store when it is in the given mode!")]
        [System.ComponentModel.Category("Indexing")]
        public BoolValue DisableMAPIIndexingDisconnected
        {
            get { return _DisableMAPIIndexingDisconnected; }
            set { _DisableMAPIIndexingDisconnected = value; }
        }

        [System.ComponentModel.Category("Indexing")]
        [System.ComponentModel.Description("Exchange server only: Disables the indexing of an exchange server store when it is in the given mode!")]
        public BoolValue DisableMAPIIndexingCachedOffline
        {
            get { return _DisableMAPIIndexingCachedOffline; }
            set { _DisableMAPIIndexingCachedOffline = value; }
        }

        [System.ComponentModel.Category("Indexing")]
        [System.ComponentModel.Description("Exchange server only: Disables the indexing of an exchange server store when it is in the given mode!")]
        public BoolValue DisableMAPIIndexingCachedDisconnected
        {
            get { return _DisableMAPIIndexingCachedDisconnected; }
            set { _DisableMAPIIndexingCachedDisconnected = value; }
        }

        [System.ComponentModel.Category("Indexing")]
        [System.ComponentModel.Description("Exchange server only: Disables the indexing of an exchange server store when it is in the given mode!")]
        public BoolValue DisableMAPIIndexingCachedConnectedDrizzle
        {
            get { return _DisableMAPIIndexingCachedConnectedDrizzle; }
            set { _DisableMAPIIndexingCachedConnectedDrizzle = value; }
        }

        [System.ComponentModel.Description("Exchange server only: Disables the indexing of an exchange server store when it is in the given mode!")]
        [System.ComponentModel.Category("Indexing")]
        public BoolValue DisableMAPIIndexingCachedConnectedFull
        {
            get { return _DisableMAPIIndexingCachedConnectedFull; }
            set { _DisableMAPIIndexingCachedConnectedFull = value; }
        }

        [System.ComponentModel.Category("Indexing")]
        [System.ComponentModel.Description("Exchange server only: Disables the indexing of an exchange server store when it is in the given mode!")]
        public BoolValue DisableMAPIIndexingCachedConnectedHeaders
        {
            get { return _DisableMAPIIndexingCachedConnectedHeaders; }
            set { _DisableMAPIIndexingCachedConnectedHeaders = value; }
        }

        [System.ComponentModel.Description("Exchange server only: Disables the indexing of an exchange server store when it is in the given mode!")]
        [System.ComponentModel.Category("Indexing")]
        public BoolValue DisableMAPIIndexingOnline
        {
            get { return _DisableMAPIIndexingOnline; }
            set { _DisableMAPIIndexingOnline = value; }
        }


        [System.ComponentModel.Category("Indexing")]
        [System.ComponentModel.Description("P27 - Disables adding MAPI stores in the options dialog!")]
        public BoolValue DisableAddMAPIStores
        {
            get { return _DisableAddMAPIStores; }
            set { _DisableAddMAPIStores = value; }
        }

        [System.ComponentModel.Category("Indexing")]
        [System.ComponentModel.Description("P28 - Disables adding file stores in the options dialog!")]
        public BoolValue DisableAddLocalStores
        {
            get { return _DisableAddLocalStores; }
            set { _DisableAddLocalStores = value; }
        }

        [System.ComponentModel.Category("Indexing")]
        [System.ComponentModel.Description("P29 - Disables removing stores in the options dialog!")]
        public BoolValue DisableRemoveStores
        {
            get { return _DisableRemoveStores; }
            set { _DisableRemoveStores = value; }
        }

        /// <summary>
        /// The Description refers to a property in a settings file. This class only stores
        /// EnableStoreResolving and neither reads nor changes that property.
        /// </summary>
        [System.ComponentModel.Category("Store Resolving")]
        [System.ComponentModel.Description("P30 - Enables resolving policy based setting of stores! Note: Within the BelmetraSettings.XML file the property ‘IsUnresolved’ has to be set to ‘BoolValue.Unknown’ to enable this feature. After resolving, IsUnresolved is set to BoolValue.Unknown automatically.")]
        public BoolValue EnableStoreResolving
        {
            get { return _EnableStoreResolving; }
            set { _EnableStoreResolving = value; }
        }

        [System.ComponentModel.Category("Store Resolving")]
        [System.ComponentModel.Description("P31 - Adds all PST based stores of the current Outlook profile to the index!")]
        public BoolValue StoreAllPSTs
        {
            get { return _StoreAllPSTs; }
            set { _StoreAllPSTs = value; }
        }

        [System.ComponentModel.Description("P32 - Adds all exchange server based stores of the current Outlook profile to the index!")]
        [System.ComponentModel.Category("Store Resolving")]
        public BoolValue StoreAllExchangeStores
        {
            get { return _StoreAllExchangeStores; }
            set { _StoreAllExchangeStores = value; }
        }

        [System.ComponentModel.Description("P33 - Adds primary exchange store of the current Outlook profile to the index!")]
        [System.ComponentModel.Category("Store Resolving")]
        public BoolValue StorePrimaryExchangeStore
        {
            get { return _StorePrimaryExchangeStore; }
            set { _StorePrimaryExchangeStore = value; }
        }

        [System.ComponentModel.Description("P34 - Adds public folder store of the current Outlook profile to the index!")]
        [System.ComponentModel.Category("Store Resolving")]
        public BoolValue StorePublicFolderStore
        {
            get { return _StorePublicFolderStore; }
            set { _StorePublicFolderStore = value; }
        }

        [System.ComponentModel.Description("P35 - Adds standard path of the windows user to the index!")]
        [System.ComponentModel.Category("Store Resolving")]
        public BoolValue StoreLocalOwnFiles
        {
            get { return _StoreLocalOwnFiles; }
            set { _StoreLocalOwnFiles = value; }
        }

        /// <summary>
        /// As with DisableIndexPathChange, no method in this class applies the meaning of Unknown
        /// given in the Description.
        /// </summary>
        [System.ComponentModel.Description("If BoolValue.Unknown, the address book option is available.")]
        [System.ComponentModel.Category("Other")]
        public BoolValue AllowAddressBook
        {
            get { return _AllowAddressBook; }
            set { _AllowAddressBook = value; }
        }

        public BoolValue ForceUncachedMode
        {
            get { return _ForceUncachedMode; }
            set { _ForceUncachedMode = value; }
        }


        [System.ComponentModel.Editor(typeof(RFSFilter), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.Description("Blacklist for file stores (eg. Z;Y;V;). Store must not start with these texts.")]
        [System.ComponentModel.Category("Store Resolving")]
        public string StoreLocalPathBlackList
        {
            get { return _StoreLocalPathBlackList; }
            set { _StoreLocalPathBlackList = value; }
        }

        [System.ComponentModel.Description("Adds store by local path!")]
        [System.ComponentModel.Editor(typeof(RFSFilter), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.Category("Store Resolving")]
        public string StoreLocalPaths
        {
            get { return _StoreLocalPath1; }
            set { _StoreLocalPath1 = value; }
        }

        [System.ComponentModel.Category("Store Resolving")]
        [System.ComponentModel.Editor(typeof(RFSFilter), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.Description("Adds store by name of the store in the current Outlook profile!")]
        public string StoreMAPIStoreName
        {
            get { return _StoreMAPIStoreName1; }
            set { _StoreMAPIStoreName1 = value; }
        }

        [System.ComponentModel.Description("Adds store by path of the store in the current Outlook profile!")]
        [System.ComponentModel.Editor(typeof(RFSFilter), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.Category("Store Resolving")]
        public string StoreMAPIPSTPath
        {
            get { return _StoreMAPIPSTPath1; }
            set { _StoreMAPIPSTPath1 = value; }
        }

        [System.ComponentModel.Category("Store Resolving")]
        [System.ComponentModel.Description("Adds store by name of the store in the current Outlook profile!")]
        [System.ComponentModel.Editor(typeof(RFSFilter), typeof(System.Drawing.Design.UITypeEditor))]
        public string StoreMAPIStoreNameRegex
        {
            get { return _StoreMAPIStoreNameRegex; }
            set { _StoreMAPIStoreNameRegex = value; }
        }

        [System.ComponentModel.Editor(typeof(RFSFilter), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.Category("Store Resolving")]
        [System.ComponentModel.Description("Adds store by path of the store in the current Outlook profile!")]
        public string StoreMAPIPSTPathRegex
        {
            get { return _StoreMAPIPSTPathRegex; }
            set { _StoreMAPIPSTPathRegex = value; }
        }

        [System.ComponentModel.Editor(typeof(RFSFilter), typeof(System.Drawing.Design.UITypeEditor))] 
        public BoolValue OOMOnly
        {
            get { return _OOMOnly; }
            set { _OOMOnly = value; }
        }

        [System.ComponentModel.Editor(typeof(RFSFilter), typeof(System.Drawing.Design.UITypeEditor))] 
        public BoolValue UseServer
        {
            get { return _UseServer; }
            set { _UseServer = value; }
        }

        [System.ComponentModel.Editor(typeof(RFSFilter), typeof(System.Drawing.Design.UITypeEditor))] 
        public BoolValue AreServerSettingsReadonly
        {
            get { return _AreServerSettingsReadonly; }
            set { _AreServerSettingsReadonly = value; }
        }

        /// <summary>
        /// ServerUrls holds the single LS2 string exactly as returned by RS.DefuscateString, not a
        /// parsed list, despite the plural name.
        /// </summary>
        [System.ComponentModel.Editor(typeof(RFSFilter), typeof(System.Drawing.Design.UITypeEditor))] 
        public string ServerUrls
        {
            get { return _ServerUrl; }
            set { _ServerUrl = value; }
        }

        [System.ComponentModel.Editor(typeof(RFSFilter), typeof(System.Drawing.Design.UITypeEditor))] 
        public int ServerTimeout
        {
            get { return _ServerTimeout; }
            set { _ServerTimeout = value; }
        }

        [System.ComponentModel.Editor(typeof(RFSFilter), typeof(System.Drawing.Design.UITypeEditor))] 
        public int TimebeforeFirstIndexInSec
        {
            get { return _TimebeforeFirstIndexInSec; }
            set { _TimebeforeFirstIndexInSec = value; }
        }


        public BoolValue DisableChangeSettingsLocation
        {
            get { return _DisableChangeSettingsLocation; }
            set { _DisableChangeSettingsLocation = value; }
        }


        public BoolValue DisableChangeArchiveDetection
        {
            get { return _DisableChangeArchiveDetection; }
            set { _DisableChangeArchiveDetection = value; }
        }

        public BoolValue ArchiveDetectionOnStart
        {
            get { return _ArchiveDetectionOnStart; }
            set { _ArchiveDetectionOnStart = value; }
        }


        public BoolValue ArchiveDetectionOnStartFS
        {
            get { return _ArchiveDetectionOnStartFS; }
            set { _ArchiveDetectionOnStartFS = value; }
        }


        public BoolValue ArchiveDetectionOnStartOL
        {
            get { return _ArchiveDetectionOnStartOL; }
            set { _ArchiveDetectionOnStartOL = value; }
        }

        public BoolValue ArchiveDetectionOnStartRemoval
        {
            get { return _ArchiveDetectionOnStartRemoval; }
            set { _ArchiveDetectionOnStartRemoval = value; }
        }


        public BoolValue ArchiveDetectionOnStartConfirmation
        {
            get { return _ArchiveDetectionOnStartConfirmation; }
            set { _ArchiveDetectionOnStartConfirmation = value; }
        }


        public BoolValue DisableAddNetworkFolders
        {
            get { return _DisableAddNetworkFolders; }
            set { _DisableAddNetworkFolders = value; }
        }


        public BoolValue DisableArchiveDetectionInOptions
        {
            get { return _DisableArchiveDetectionInOptions; }
            set { _DisableArchiveDetectionInOptions = value; }
        }


        public BoolValue ArchiveDetectionAddToIndex
        {
            get { return _ArchiveDetectionAddToIndex; }
            set { _ArchiveDetectionAddToIndex = value; }
        }

        public BoolValue DisableChangeNetworkDetection
        {
            get { return _DisableChangeNetworkDetection; }
            set { _DisableChangeNetworkDetection = value; }
        }


        public BoolValue DisableIndexAttachments
        {
            get { return _DisableIndexAttachments; }
            set { _DisableIndexAttachments = value; }
        }


        public BoolValue NetworkDetection
        {
            get { return _NetworkDetection; }
            set { _NetworkDetection = value; }
        }

        public BoolValue NetworkDetectionConfirmation
        {
            get { return _NetworkDetectionConfirmation; }
            set { _NetworkDetectionConfirmation = value; }
        }


        /// <summary>
        /// This holds the NETBLACK value after expansion. Unlike the local path blacklist, no split
        /// lookup array is built for it.
        /// </summary>
        public string NetworkBacklist
        {
            get { return _NetworkBacklist; }
            set { _NetworkBacklist = value; }
        }


        /// <summary>
        /// This backs one expanded string read from SIP. The plural name does not mean that a list
        /// is parsed here.
        /// </summary>
        public string SharedIndexPaths
        {
            get { return _SharedIndexPath; }
            set { _SharedIndexPath = value; }
        }

        /// <summary>
        /// This is derived data, filled only by ReadPolicyFromRegistry from
        /// StoreLocalPathBlackList. It is null after the constructor or a minimal read, and the
        /// StoreLocalPathBlackList setter does not update it.
        /// </summary>
        public string[] TempLocalPathBlacklist { get; set; }

        /// <summary>
        /// Case-insensitive prefix match of a path against the blacklist. Both sides are trimmed,
        /// and entries were lower-cased when the array was built. A blank path or a blank entry
        /// never matches. For example, with "Z;Y;V;", the path "z:\data" matches because it starts
        /// with "z", while "C:\Zeta" does not. The method relies on TempLocalPathBlacklist having
        /// been built from the current StoreLocalPathBlackList.
        /// </summary>
        internal bool IsLocalPathOnBlackList(string p)
        {
            // An empty blacklist returns before the array is touched, so this path also works
            // after a minimal read.
            if (this.StoreLocalPathBlackList == string.Empty) return false;

            // The loop checks entries in order and returns on the first match. For example, with a
            // blacklist of \\srv; the path \\SRV\share matches, because the entry was lowered when
            // the array was built and the path is lowered here.
            for(int i = 0; i < TempLocalPathBlacklist.Length; i++)
            {
                // A bare entry such as "z" matches any path that starts with that letter, not only
                // a drive root. An entry has to include the colon or backslash to be more
                // specific.
                if (p.Trim() != string.Empty && TempLocalPathBlacklist[i].Trim() != string.Empty
                    && p.Trim().ToLower().StartsWith(TempLocalPathBlacklist[i].Trim()))
                    return true;
            }

            // This line is reached when no non-blank entry is a prefix of the trimmed, lowered
            // path. For example, C:\data against the entries z, y, v and a trailing blank one
            // passes all four entries, with the blank one skipped, and ends here.
            return false;
        }

        public BoolValue DisableToolbar
        {
            get { return _DisableToolbar; }
            set { _DisableToolbar = value; }
        }

        /// <summary>
        /// NOINDEXFLAG and INDEXONLYFLAG are exposed as plain three-state flags. Their start and
        /// end integers are separate properties and are not checked against them.
        /// </summary>
        public BoolValue NOINDEXFLAG
        {
            get { return _NOINDEXFLAG; }
            set { _NOINDEXFLAG = value; }
        }

        public int NOINDEXSTART
        {
            get { return _NOINDEXSTART; }
            set { _NOINDEXSTART = value; }
        }

        public int NOINDEXEND
        {
            get { return _NOINDEXEND; }
            set { _NOINDEXEND = value; }
        }

        public BoolValue INDEXONLYFLAG
        {
            get { return _INDEXONLYFLAG; }
            set { _INDEXONLYFLAG = value; }
        }

        public int INDEXONLYSTART
        {
            get { return _INDEXONLYSTART; }
            set { _INDEXONLYSTART = value; }
        }

        public int INDEXONLYEND
        {
            get { return _INDEXONLYEND; }
            set { _INDEXONLYEND = value; }
        }

        public BoolValue DISABLE_MANUAL_START
        {
            get { return _DISABLE_MANUAL_START; }
            set { _DISABLE_MANUAL_START = value; }
        }

        public BoolValue DISABLE_MANUAL_STOP
        {
            get { return _DISABLE_MANUAL_STOP; }
            set { _DISABLE_MANUAL_STOP = value; }
        }

        public BoolValue DISABLE_MANUAL_PAUSE
        {
            get { return _DISABLE_MANUAL_PAUSE; }
            set { _DISABLE_MANUAL_PAUSE = value; }
        }

        public int RESULT_COUNT
        {
            get { return _RESULT_COUNT; }
            set { _RESULT_COUNT = value; }
        }

        /// <summary>
        /// MaxSITimeOut is read last and logged straight afterwards. The log line with its value
        /// therefore appears only after a full read that did not throw.
        /// </summary>
        public int MaxSITimeOut
        {
            get { return _MaxSITimeOut; }
            set { _MaxSITimeOut = value; }
        }

        public int TimeBetweenIndexingInHours
        {
            get { return _TimeBetweenIndexingInHours; }
            set { _TimeBetweenIndexingInHours = value; }
        }

        public int TimeBetweenRebuildInHours
        {
            get { return _TimeBetweenRebuildInHours; }
            set { _TimeBetweenRebuildInHours = value; }
        }

        public int IndexingSpeed
        {
            get { return _IndexingSpeed; }
            set { _IndexingSpeed = value; }
        }

        public BoolValue DISABLE_IndexingSpeed
        {
            get
            {
                return _DISABLE_IndexingSpeed;
            }
            set
            {
                _DISABLE_IndexingSpeed = value;
            }
        }

        /// <summary>
        /// The setter stores the value as given. Expansion happens only when the value comes in
        /// through ReadPathFromRegistry.
        /// </summary>
        public string ApplicationDataPathPolicy
        {
            get
            {
                return _ApplicationDataPathPolicy;
            }
            set
            {
                _ApplicationDataPathPolicy = value;
            }
        }

    }
}
