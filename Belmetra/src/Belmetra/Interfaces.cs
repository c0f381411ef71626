/*
 * Defines serializable records used to track changes: short kind codes, a change entry that points
 * either at a file path or at an Outlook item, and a date interval that can be widened. Two
 * ChangeListItem entries are treated as the same target by SameTarget; AddValues then copies
 * Outlook identifiers into whichever fields are still blank. DateInterval uses DateTime.MinValue
 * to mean "not set" and grows to cover each interval passed to Add.
 */
using System;
using System.Windows.Forms;
using System.IO;
using DevExpress.XtraPdfViewer;
using DevExpress.XtraRichEdit;
using System.Reflection;
using DevExpress.XtraSpreadsheet;
using System.Management;


namespace Belmetra
{
    [Serializable]
    [Obfuscation(StripAfterObfuscation = false, Exclude = true)]
    public class BaseKindConsts
    {
        public const string FILE = "f";
        public const string OUTLOOK = "o";
        public const string FILEATTACHMENT = "fa";
        public const string EMBEDDEDOUTLOOKATTACHMENT = "eo";
    }
    [Serializable]
    [Obfuscation(StripAfterObfuscation = false, Exclude = true)]
    public class ChangeListItem
    {
        /// <summary>
        /// Builds an Outlook-sourced entry and stamps Fired with the local time of construction;
        /// FilePath keeps its empty default.
        /// </summary>
        public ChangeListItem(string pEntryID, string pStoreID, string pFolderID, ChangeListItemType pType, string desc, string subject = "")
        {
            this.EntryID = pEntryID;
            this.StoreID = pStoreID;
            this.FolderID = pFolderID;
            this.ItemType = pType;
            this._source = ChangeListItemSoure.Outlook;
            this.Desc = desc;
            _itemSubject = subject;
            _fired = DateTime.Now;
        }

        /// <summary>
        /// Builds a file-sourced entry; EntryID, StoreID and FolderID keep their empty defaults,
        /// and Fired is set to the local time.
        /// </summary>
        public ChangeListItem(ChangeListItemType pType, string path)
        {
            this.ItemType = pType;
            this._source = ChangeListItemSoure.File;
            this._FilePath = path;
            _fired = DateTime.Now;
        }

        private ChangeListItemSoure _source;
        public ChangeListItemSoure ItemSource
        {
            get { return this._source; }
            set { this._source = value; }
        }

        private ChangeListItemType _type;
        public ChangeListItemType ItemType
        {
            get { return this._type; }
            set { this._type = value; }
        }

        private string _FilePath = string.Empty;
        public string FilePath
        {
            get { return this._FilePath; }
            set { this._FilePath = value; }
        }

        private string _entryID = string.Empty;
        public string EntryID
        {
            get { return this._entryID; }
            set { this._entryID = value; }
        }

        private string _Desc = string.Empty;
        public string Desc
        {
            get { return this._Desc; }
            set { this._Desc = value; }
        }

        private string _StoreID = string.Empty;
        public string StoreID
        {
            get { return this._StoreID; }
            set { this._StoreID = value; }
        }

        private string _folderID = string.Empty;
        public string FolderID
        {
            get { return this._folderID; }
            set { this._folderID = value; }
        }
        
        private string _folderCOMID = string.Empty;
        public string FolderExchangeCOMID
        {
            get { return this._folderCOMID; }
            set { this._folderCOMID = value; }
        }

        private string _folderName = string.Empty;
        public string FolderName
        {
            get { return this._folderName; }
            set { this._folderName = value; }
        }
        
        private string _itemSubject = string.Empty;
        public string ItemSubjectDEBUG
        {
            get { return this._itemSubject; }
            set { this._itemSubject = value; }
        }

        private DateTime _fired = DateTime.MinValue;
        public DateTime Fired
        {
            get { return this._fired; }
            set { this._fired = value; }
        }

        /// <summary>
        /// Entries with different sources never match. File entries compare FilePath with
        /// case-sensitive ordinal string equality, and Outlook entries compare only EntryID, so
        /// StoreID and FolderID are ignored. Any other source value returns false even when both
        /// entries share it.
        /// </summary>
        internal bool SameTarget(ChangeListItem ch)
        {
            if (ch.ItemSource != this.ItemSource) return false;

            if (this.ItemSource == ChangeListItemSoure.File)
            {
                return this._FilePath == ch._FilePath;
            }
            else if (this.ItemSource == ChangeListItemSoure.Outlook)
            {
                return this.EntryID == ch.EntryID;
            }
            else
                return false;
        }

        /// <summary>
        /// Fills only fields for which Support.GetContent returns an empty string, so values
        /// already present are kept and the first non-blank value wins. FilePath, Desc, FolderName
        /// and Fired are never copied.
        /// </summary>
        internal void AddValues(ChangeListItem ch)
        {
            if (Support.GetContent(this.FolderID) == string.Empty)
                this.FolderID = ch.FolderID;
            if (Support.GetContent(this.StoreID) == string.Empty)
                this.StoreID = ch.StoreID;
            if (Support.GetContent(this.EntryID) == string.Empty)
                this.EntryID = ch.EntryID;
            if (Support.GetContent(this._folderCOMID) == string.Empty)
                this._folderCOMID = ch._folderCOMID;
        }

    }

    [Serializable]
    [Obfuscation(StripAfterObfuscation = false, Exclude = true)]
    public class DateInterval
    {
        /// <summary>
        /// DateTime.MinValue marks an unset bound; Add and GetTS both depend on this sentinel.
        /// </summary>
        public DateTime start = DateTime.MinValue;
        public DateTime end = DateTime.MinValue;

        public DateInterval()
        {
        }


        /// <summary>
        /// Widens this interval to cover di. Starting from an unset interval, adding 9:00–10:00
        /// gives 9:00–10:00; adding 8:00–9:30 then gives 8:00–10:00. An unset di.start never moves
        /// start earlier, and an unset di.end cannot raise end because MinValue is the smallest
        /// DateTime.
        /// </summary>
        public void Add(DateInterval di)
        {
            if (start == DateTime.MinValue) start = di.start;
            if (end == DateTime.MinValue) end = di.end;

            if (di.start != DateTime.MinValue && start > di.start) start = di.start;
            if (end < di.end) end = di.end;
        }

        /// <summary>
        /// Returns a zero span when either bound is unset, otherwise end minus start; 8:00–10:00
        /// gives two hours.
        /// </summary>
        public TimeSpan GetTS()
        {
            if (start == DateTime.MinValue || end == DateTime.MinValue)
                return new TimeSpan(0);

            return end - start;
        }
    }



}
