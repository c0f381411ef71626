/*
 * Declares the plain int enumerations shared across the program: logging, item tabs, keyboard
 * shortcuts, indexing phase and errors, licensing, store kinds and levels, panel modes, statistics
 * sorting, change-list items, Exchange connection modes and UI language. Except where a member is
 * given an explicit value, each member takes its position counted from zero. So default(T), the
 * value of an unset field, is always the first declared member, and inserting or reordering
 * members changes the number behind every later name wherever a value is stored or compared as an
 * integer.
 */
using System;
using System.Windows.Forms;
using System.Reflection;
using System.IO;
using System.Diagnostics;
using Belmetra.Export;

namespace Belmetra
{
    [Serializable]
    [Obfuscation(Exclude=true,StripAfterObfuscation=false)]
    public enum LogLevel
    {
        None,
        Standard,
        Full,
        Debug
    }

    /// <summary>
    /// LogType and LogLevel both have a member named Debug, each with value 3; qualify it with the
    /// enum name when both are in scope.
    /// </summary>
    [Serializable]
    [Obfuscation(Exclude=true,StripAfterObfuscation=false)]
    public enum LogType
    {
        Message,
        Error,
        Warning,
        Debug
    }

    [Serializable]
    [Obfuscation(Exclude=true,StripAfterObfuscation=false)]
    public enum TabName
    {
        /// <summary>
        /// All is 0, so an unset TabName reads as All rather than Unknown; the item kinds run from
        /// Mails 1 to Tasks 9, then Unknown 10 and FREE 11.
        /// </summary>
        All ,
        Mails,
        Contacts,
        Meetings,
        Appointments,
        Files,
        Attachments,
        Notes,
        Journal,
        Tasks,
        Unknown,
        FREE
    }


    /// <summary>
    /// Four modifier groups of 25 letters each; every group lists A to Z without E. Values run
    /// Ctrl_A 1 to Ctrl_Z 25, Alt_A 26 to 50, Shift_A 51 to 75 and Ctrl_Shift_A 76 to 100, with
    /// Ctrl_Escape at 101, so adding a letter inside a group shifts every later value by one.
    /// </summary>
    [Obfuscation(Exclude=true,StripAfterObfuscation=false)]
    public enum ShortCutKey
    {
        /// <summary>
        /// None is 0, so a shortcut setting that was never assigned means no shortcut.
        /// </summary>
        None,

        Ctrl_A,
        Ctrl_B,
        Ctrl_C,
        Ctrl_D,
        Ctrl_F,
        Ctrl_G,
        Ctrl_H,
        Ctrl_I,
        Ctrl_J,
        Ctrl_K,
        Ctrl_L,
        Ctrl_M,
        Ctrl_N,
        Ctrl_O,
        Ctrl_P,
        Ctrl_Q,
        Ctrl_R,
        Ctrl_S,
        Ctrl_T,
        Ctrl_U,
        Ctrl_V,
        Ctrl_W,
        Ctrl_X,
        Ctrl_Y,
        Ctrl_Z,

        Alt_A,
        Alt_B,
        Alt_C,
        Alt_D,
        Alt_F,
        Alt_G,
        Alt_H,
        Alt_I,
        Alt_J,
        Alt_K,
        Alt_L,
        Alt_M,
        Alt_N,
        Alt_O,
        Alt_P,
        Alt_Q,
        Alt_R,
        Alt_S,
        Alt_T,
        Alt_U,
        Alt_V,
        Alt_W,
        Alt_X,
        Alt_Y,
        Alt_Z,

        Shift_A,
        Shift_B,
        Shift_C,
        Shift_D,
        Shift_F,
        Shift_G,
        Shift_H,
        Shift_I,
        Shift_J,
        Shift_K,
        Shift_L,
        Shift_M,
        Shift_N,
        Shift_O,
        Shift_P,
        Shift_Q,
        Shift_R,
        Shift_S,
        Shift_T,
        Shift_U,
        Shift_V,
        Shift_W,
        Shift_X,
        Shift_Y,
        Shift_Z,

        Ctrl_Shift_A,
        Ctrl_Shift_B,
        Ctrl_Shift_C,
        Ctrl_Shift_D,
        Ctrl_Shift_F,
        Ctrl_Shift_G,
        Ctrl_Shift_H,
        Ctrl_Shift_I,
        Ctrl_Shift_J,
        Ctrl_Shift_K,
        Ctrl_Shift_L,
        Ctrl_Shift_M,
        Ctrl_Shift_N,
        Ctrl_Shift_O,
        Ctrl_Shift_P,
        Ctrl_Shift_Q,
        Ctrl_Shift_R,
        Ctrl_Shift_S,
        Ctrl_Shift_T,
        Ctrl_Shift_U,
        Ctrl_Shift_V,
        Ctrl_Shift_W,
        Ctrl_Shift_X,
        Ctrl_Shift_Y,
        Ctrl_Shift_Z,

        Ctrl_Escape
    }

    [Serializable]
    [Obfuscation(Exclude=true,StripAfterObfuscation=false)]
    public enum IndexPhase
    {
        /// <summary>
        /// Exploring is 0 and None is 4, so an unset IndexPhase reads as Exploring, not None.
        /// </summary>
        Exploring,
        IndexingFull,
        IndexingRealtimeMAPI,
        IndexingRealtimeFS,
        None
    }

    [Serializable]
    [Obfuscation(Exclude=true,StripAfterObfuscation=false)]
    public enum TSType
    {
        Seconds,
        Minutes,
        Hours,
        Days,
        Unknown
    }

    [Serializable]
    public enum LicenseState23
    {
        /// <summary>
        /// Full is 0 and therefore the default; a check for an unlicensed state must test None (3)
        /// explicitly.
        /// </summary>
        Full,
        Trial,
        Error,
        None,
        Beta
    }

    [Obfuscation(Exclude=true,StripAfterObfuscation=false)]
    public enum LicenseEdition
    {
        None,
        Standard,
        Business,
        Enterprise
    }


    [Serializable]
    [Obfuscation(Exclude = true, StripAfterObfuscation = false)]
    public enum PreviewMode
    {
        Original,
        Preview,
        OriginalEdit
    }


    [Serializable]
    [Obfuscation(Exclude=true,StripAfterObfuscation=false)]
    public enum StoreType
    {
        /// <summary>
        /// MAPI is 0 and LocalFolder 1. The aliases below reuse those values, so a switch cannot
        /// carry case labels for both an alias and its target, and ToString of 0 may return MAPI,
        /// MAPIStore or EntryId.
        /// </summary>
        MAPI,
        LocalFolder,
        Unknown,
        BelmetraServer,
        SharedIndex,
        // Other names of the same kinds, used by some files.
        MAPIStore = MAPI, Local = LocalFolder, EntryId = MAPI
    }

    [Serializable]
    [Obfuscation(Exclude=true,StripAfterObfuscation=false)]
    public enum StoreLevel
    {
        Root,
        Store,
        Folder,
        Unknown
    }

    [Serializable]
    [Obfuscation(Exclude=true,StripAfterObfuscation=false)]
    public enum StoreState
    {
        Yes,
        No,
        Subfolders
    }

    [Serializable]
    [Obfuscation(Exclude=true,StripAfterObfuscation=false)]
    public enum DetailsPanelMode
    {
        Off,
        Right,
        Bottom,
        Popup
    }

    [Serializable]
    [Obfuscation(Exclude=true,StripAfterObfuscation=false)]
    public enum ImagePanelMode
    {
        Off,
        Zoom,
        Center
    }

    [Serializable]
    [Obfuscation(Exclude=true,StripAfterObfuscation=false)]
    public enum FolderState
    {
        /// <summary>
        /// no is 0, so a folder whose state was never set counts as not included.
        /// </summary>
        no,
        partly,
        full
    }

    [Serializable]
    [Obfuscation(Exclude=true,StripAfterObfuscation=false)]
    public enum StatSortType
    {
        DayOfWeek,
        Date,
        /// <summary>
        /// Unknown sits at 2 between Date and Year, so the values do not run in unit order.
        /// </summary>
        Unknown,
        Year,
        Month,
        Day,
        Sent,
        Received,
        Total,
        File,
        Appointment,
        Task
    }

    [Serializable]
    public enum IndexInfoType
    {
        Local,
        Shared,
        Server
    }

    [Serializable]
    [Obfuscation(Exclude=true,StripAfterObfuscation=false)]
    public enum IndexProgressState
    {
        Idle,
        Running
    }

    [Serializable]
    [Obfuscation(Exclude=true,StripAfterObfuscation=false)]
    public enum IndexerError
    {
        None,
        Warning,
        Fatal
    }

    public enum ShareType
    {
        /// <summary>
        /// Unlike the other enums here, every value is explicit.
        /// </summary>
        Disk     = 0x00000000,
        Printer  = 0x00000001,
        Device   = 0x00000002,
        IPC      = 0x00000003,
        /// <summary>
        /// 0x80000000 exceeds int.MaxValue, so unchecked makes it the int -2147483648; it uses only
        /// the top bit, which none of the other four values sets.
        /// </summary>
        Special  = unchecked((int)0x80000000)
    }

    
    [Serializable]
    [Obfuscation(Exclude=true,StripAfterObfuscation=false)]
    public enum TimeChoice
    {
        Everytime,
        Today,
        ThisWeek,
        ThisMonth,
        ThisYear,
        Custom
    }

    [Serializable]
    [Obfuscation(Exclude=true,StripAfterObfuscation=false)]
    public enum ChangeListItemSoure
    {
        Unknown,
        File,
        Outlook
    }

    [Serializable]
    [Obfuscation(Exclude=true,StripAfterObfuscation=false)]
    public enum ChangeListItemType
    {
        Unknown,
        Remove,
        Insert,
        Modified
    }

    /// <summary>
    /// Values run 0 to 9 in this order, not the 0 to 800 of OlExchangeConnectionMode, so converting
    /// between the two must go by name: casting olOffline (100) here yields a value with no member.
    /// </summary>
    [Serializable]
    [Obfuscation(Exclude=true,StripAfterObfuscation=false)]
    public enum MAPIExchangeMode
    {
        olOffline,
        olNoExchange,
        olDisconnected,
        olCachedOffline,
        olCachedDisconnected,
        olCachedConnectedDrizzle,
        olCachedConnectedFull,
        olCachedConnectedHeaders,
        olOnline,
        Unknown
    }

    [Serializable]
    [Obfuscation(Exclude = true, StripAfterObfuscation = false)]
    public enum BoolValue
    {
        /// <summary>
        /// True is 0, so an unset BoolValue reads as True, not Unknown; test Unknown explicitly.
        /// </summary>
        True,
        False,
        Unknown
    }

    [Serializable]
    [Obfuscation(Exclude = true, StripAfterObfuscation = false)]
    public enum OutlookOpenMode
    {
        OutlookOpenModeAsk,
        OutlookOpenModeNever,
        OutlookOpenModeAlways
    }
    
    [Serializable]
    [Obfuscation(Exclude = true, StripAfterObfuscation = false)]
    public enum LanguageCode
    {
        English,
        Deutsch,
        /// <summary>
        /// System is 2, between Deutsch and French, so the values are not just a list of languages.
        /// </summary>
        System,
        French
    }

    [Serializable]
    [Obfuscation(Exclude = true, StripAfterObfuscation = false)]
    public enum MAPIStoreKind
    {
        /// <summary>
        /// skUnknown is 0 and the default for an unset store kind.
        /// </summary>
        skUnknown,
        skPstAnsi,
        skPstUnicode,
        skPrimaryExchangeMailbox,
        skDelegateExchangeMailbox,
        skPublicFolders,
        skBCM,
        skCalendar
    }
}
