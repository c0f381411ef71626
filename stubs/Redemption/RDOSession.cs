// Stands in for the Redemption MAPI library (session, stores and their message events, folders, item lists, MAPITable).
// The mail stores are folders on disk: the folder named by the environment variable MAPI_STORES holds
// one sub-folder per store, its sub-folders (nested) are the mail folders, each .eml file is a message.
// Ids are derived from the paths (see Ids), so they stay the same across runs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;

namespace Redemption
{
    public enum rdoDefaultFolders { olFolderDeletedItems = 3, olFolderOutbox = 4, olFolderSentMail = 5, olFolderInbox = 6, olFolderCalendar = 9, olFolderContacts = 10, olFolderJournal = 11, olFolderNotes = 12, olFolderTasks = 13, olFolderDrafts = 16, olFolderJunk = 23 }
    public enum RDO_OPEN_OPTIONS { olReadOnlyItem = 0x10 }
    public enum TxStoreKind { skUnknown, skPstAnsi, skPstUnicode, skPrimaryExchangeMailbox, skDelegateExchangeMailbox, skPublicFolders, skBCM }

    /// <summary>Ids: 8 hex digits of SHA-1 over the text, then the hex of the text itself, where the text is
    /// kind ('S' store, 'F' folder, 'M' message) + ':' + store folder (its name below MAPI_STORES, else its
    /// full path) + NUL + path inside the store ('/'-separated). So an id is stable and leads back to its file.</summary>
    internal static class Ids
    {
        internal static string Root { get { string r = Environment.GetEnvironmentVariable("MAPI_STORES"); return string.IsNullOrEmpty(r) ? "" : Trim(Path.GetFullPath(r)); } }
        internal static string Trim(string p) => p.Length > 1 ? p.TrimEnd('/', '\\') : p;
        internal static string Hex(byte[] b) => BitConverter.ToString(b).Replace("-", "");
        internal static string Hash(string s) { using (var sha = SHA1.Create()) return Hex(sha.ComputeHash(Encoding.UTF8.GetBytes(s ?? ""))); }
        internal static string Full(string store, string sub) => sub == "" ? store : Path.Combine(store, sub.Replace('/', Path.DirectorySeparatorChar));
        internal static string Join(string sub, string name) => sub == "" ? name : sub + "/" + name;
        internal static string ParentSub(string sub) => sub.LastIndexOf('/') < 0 ? "" : sub.Substring(0, sub.LastIndexOf('/'));

        internal static string Make(char kind, string store, string sub)
        {
            string rel = Path.GetDirectoryName(store) == Root ? Path.GetFileName(store) : store;
            string text = kind + ":" + rel + "\0" + sub;
            return Hash(text).Substring(0, 8) + Hex(Encoding.UTF8.GetBytes(text));
        }

        internal static bool Parse(string id, char kind, out string store, out string sub)
        {
            store = sub = null;
            try
            {
                byte[] b = new byte[(id.Length - 8) / 2];
                for (int i = 0; i < b.Length; i++) b[i] = Convert.ToByte(id.Substring(8 + 2 * i, 2), 16);
                string text = Encoding.UTF8.GetString(b);
                int nul = text.IndexOf('\0');
                if (text[0] != kind || text[1] != ':' || nul < 0 || Hash(text).Substring(0, 8) != id.Substring(0, 8).ToUpperInvariant()) return false;
                store = Path.Combine(Root, text.Substring(2, nul - 2));
                sub = text.Substring(nul + 1);
                return true;
            }
            catch (Exception) { return false; }
        }

        /// <summary>Names of the sub-folders or .eml files of a folder, in ordinal order; names starting with '.' are skipped.</summary>
        internal static List<string> List(string dir, bool folders)
        {
            if (!Directory.Exists(dir)) return new List<string>();
            var names = (folders ? Directory.GetDirectories(dir) : Directory.GetFiles(dir, "*.eml")).Select(Path.GetFileName).Where(n => !n.StartsWith(".")).ToList();
            names.Sort(StringComparer.Ordinal);
            return names;
        }

        internal static string FreeName(string dir, string name)
        {
            string stem = Path.GetFileNameWithoutExtension(name), result = name;
            for (int n = 2; File.Exists(Path.Combine(dir, result)); n++) result = stem + "-" + n + ".eml";
            return result;
        }

        internal static COMException NotFound() => new COMException("MAPI_E_NOT_FOUND", unchecked((int)0x8004010F));
    }

    public interface IRDOSession
    {
        RDOMail GetMessageFromID(string EntryIDItem, object EntryIDStore = null, object Flags = null);
        RDOFolder GetFolderFromID(string EntryIDFolder, object EntryIDStore = null, object Flags = null);
        RDOStore GetStoreFromID(string EntryIDStore, object Flags = null);
        RDOStores Stores { get; }
    }

    public class RDOSession : IRDOSession
    {
        internal readonly List<string> Added = new List<string>();
        public bool LoggedOn { get; private set; }
        public object MAPIOBJECT { get; set; }

        /// <summary>Fails (COMException) when MAPI_STORES names no folder; the arguments are ignored.</summary>
        public void Logon(object ProfileName = null, object Password = null, object ShowDialog = null, object NewSession = null, object ParentWindowHandle = null, object NoMailbox = null)
        {
            if (!Directory.Exists(Ids.Root)) throw new COMException("MAPI_STORES names no folder of mail stores", unchecked((int)0x80040111));
            LoggedOn = true;
        }

        public void Logoff() => LoggedOn = false;
        public RDOStores Stores => new RDOStores(this);
        public RDOStore DefaultStore => Stores.Count > 0 ? Stores.Item(1) : null;
        public RDOFolder GetDefaultFolder(rdoDefaultFolders FolderType) => DefaultStore?.GetDefaultFolder(FolderType);

        /// <summary>The owner of the default store: the sender of the first mail in its Sent Items, or null.</summary>
        public RDOAddressEntry CurrentUser
        {
            get
            {
                RDOItems sent = GetDefaultFolder(rdoDefaultFolders.olFolderSentMail)?.Items;
                return sent == null || sent.Count == 0 ? null : new RDOAddressEntry(sent.Item(1).SentOnBehalfOfName, sent.Item(1).SentOnBehalfOfEmailAddress);
            }
        }

        /// <summary>The store hint is not needed: every id names its store.</summary>
        public RDOMail GetMessageFromID(string EntryIDItem, object EntryIDStore = null, object Flags = null)
            => Ids.Parse(EntryIDItem, 'M', out string store, out string sub) && File.Exists(Ids.Full(store, sub)) ? RDOMail.Open(store, sub) : throw Ids.NotFound();

        public RDOFolder GetFolderFromID(string EntryIDFolder, object EntryIDStore = null, object Flags = null)
            => Ids.Parse(EntryIDFolder, 'F', out string store, out string sub) && Directory.Exists(Ids.Full(store, sub)) ? new RDOFolder(store, sub) : throw Ids.NotFound();

        public RDOStore GetStoreFromID(string EntryIDStore, object Flags = null)
            => Ids.Parse(EntryIDStore, 'S', out string store, out _) && Directory.Exists(store) ? new RDOPstStore(store) : throw Ids.NotFound();
    }

    public class RDOAddressEntry
    {
        internal RDOAddressEntry(string name, string address) { Name = name; Address = address; }
        public string Name { get; }
        public string Address { get; }
        public string SMTPAddress => Address;
    }

    /// <summary>The stores: the sub-folders of MAPI_STORES in ordinal order, then the ones added with AddPSTStore.</summary>
    public class RDOStores
    {
        readonly RDOSession _session;
        readonly List<string> _dirs;
        internal RDOStores(RDOSession session)
        {
            _session = session;
            string root = Ids.Root;
            _dirs = Ids.List(root, true).Select(n => Path.Combine(root, n)).Concat(session.Added).ToList();
        }

        public int Count => _dirs.Count;
        /// <summary>1-based index, or a store name.</summary>
        public RDOStore Item(object Index) => new RDOPstStore(Index is string name ? _dirs.First(d => string.Equals(Path.GetFileName(d), name, StringComparison.OrdinalIgnoreCase)) : _dirs[Convert.ToInt32(Index) - 1]);

        /// <summary>Opens (or creates) a folder as a further store; a real .pst file cannot be read.</summary>
        public RDOPstStore AddPSTStore(string Path, object Format = null, object DisplayName = null)
        {
            if (File.Exists(Path)) throw new NotSupportedException("Only a folder of .eml files can be opened as a store: " + Path);
            string dir = Ids.Trim(System.IO.Path.GetFullPath(Path));
            Directory.CreateDirectory(dir);
            if (!_dirs.Contains(dir)) _session.Added.Add(dir);
            return new RDOPstStore(dir);
        }
    }

    public class RDOStore
    {
        internal readonly string Dir;
        internal RDOStore(string dir) { Dir = dir; }

        /// <summary>Store events: raised when a message of the store is saved, deleted or moved through this library,
        /// to the handlers added on any RDOStore object of the same store folder.</summary>
        public event Action<string, string> OnMessageCreatedEx { add { On("C", value, true); } remove { On("C", value, false); } }
        public event Action<string, string> OnMessageModifiedEx { add { On("U", value, true); } remove { On("U", value, false); } }
        public event Action<string, string> OnMessageDeletedEx { add { On("D", value, true); } remove { On("D", value, false); } }
        /// <summary>(EntryID, OldParentEntryID, NewParentEntryID, OldEntryID)</summary>
        public event Action<string, string, string, string> OnMessageMoved3 { add { On("M", value, true); } remove { On("M", value, false); } }
        static readonly Dictionary<string, Delegate> Handlers = new Dictionary<string, Delegate>();
        void On(string kind, Delegate d, bool add) { lock (Handlers) { Handlers.TryGetValue(Dir + kind, out Delegate old); Handlers[Dir + kind] = add ? Delegate.Combine(old, d) : Delegate.Remove(old, d); } }
        internal static void Raise(string dir, string kind, params object[] args) { Delegate d; lock (Handlers) Handlers.TryGetValue(dir + kind, out d); d?.DynamicInvoke(args); }
        public string EntryID => Ids.Make('S', Dir, "");
        public string Name => Path.GetFileName(Dir);
        public TxStoreKind StoreKind => TxStoreKind.skPstUnicode;
        public RDOFolder RootFolder => new RDOFolder(Dir, "");

        /// <summary>The folder of that name below the store; it need not exist yet (then it is empty).</summary>
        public RDOFolder GetDefaultFolder(rdoDefaultFolders FolderType)
        {
            string[] names = { "Deleted Items", "Outbox", "Sent Items", "Inbox", "", "", "Calendar", "Contacts", "Journal", "Notes", "Tasks", "", "", "Drafts" };
            return new RDOFolder(Dir, FolderType == rdoDefaultFolders.olFolderJunk ? "Junk E-mail" : names[(int)FolderType - 3]);
        }
    }

    public class RDOPstStore : RDOStore
    {
        internal RDOPstStore(string dir) : base(dir) { }
        public string PstPath => Dir;
    }

    public class RDOFolder
    {
        internal readonly string StoreDir, Sub;
        internal RDOFolder(string storeDir, string sub) { StoreDir = storeDir; Sub = sub; }
        internal string FullPath => Ids.Full(StoreDir, Sub);
        public string EntryID => Ids.Make('F', StoreDir, Sub);
        public string StoreID => Ids.Make('S', StoreDir, "");
        /// <summary>The store's root folder bears the store's name.</summary>
        public string Name => Sub == "" ? Path.GetFileName(StoreDir) : Sub.Substring(Sub.LastIndexOf('/') + 1);
        /// <summary>Top-level folders have the root folder as parent; the root folder has none (null).</summary>
        public RDOFolder Parent => Sub == "" ? null : new RDOFolder(StoreDir, Ids.ParentSub(Sub));
        public RDOStore Store => new RDOPstStore(StoreDir);
        public RDOFolders Folders => new RDOFolders(this);
        public RDOItems Items => new RDOItems(this);
    }

    public class RDOFolders
    {
        readonly RDOFolder _parent;
        readonly List<string> _names;
        internal RDOFolders(RDOFolder parent) { _parent = parent; _names = Ids.List(parent.FullPath, true); }
        public int Count => _names.Count;
        /// <summary>1-based index, or a folder name.</summary>
        public RDOFolder Item(object Index) => new RDOFolder(_parent.StoreDir, Ids.Join(_parent.Sub, Index is string name ? _names.First(n => string.Equals(n, name, StringComparison.OrdinalIgnoreCase)) : _names[Convert.ToInt32(Index) - 1]));
    }

    /// <summary>The messages of a folder, 1-based, in file name order until sorted.</summary>
    public class RDOItems
    {
        readonly RDOFolder _folder;
        List<string> _subs;
        internal RDOItems(RDOFolder folder) { _folder = folder; _subs = Ids.List(folder.FullPath, false).Select(n => Ids.Join(folder.Sub, n)).ToList(); }
        public int Count => _subs.Count;
        public RDOMail Item(int Index) => RDOMail.Open(_folder.StoreDir, _subs[Index - 1]);
        internal List<RDOMail> All() => _subs.Select(s => RDOMail.Open(_folder.StoreDir, s)).ToList();

        /// <summary>Sorts by an RDOMail property name ("LastModificationTime" or "[LastModificationTime]").</summary>
        public void Sort(object Columns, object Descending = null) => _subs = SortBy(All(), Columns, Descending).Select(m => m.Sub).ToList();

        internal static List<RDOMail> SortBy(List<RDOMail> mails, object column, object descending)
        {
            var sorted = mails.OrderBy(m => m.GetProperty(column.ToString()), Comparer<object>.Default);
            return (descending is bool d && d ? sorted.Reverse() : sorted).ToList();
        }

        /// <summary>A new, unsaved item of this folder; Save() writes it as a new .eml file.</summary>
        public RDOMail Add(object Type = null) => RDOMail.New(_folder, Type as string);
    }

    /// <summary>A table over the messages of Item (an RDOItems or RDOFolder). Columns are RDOMail property
    /// names (comma-separated string or array); GetRow gives their values (unknown names: null) as object[],
    /// one row a call, null at the end.</summary>
    public class MAPITable
    {
        object _item;
        string[] _columns = new string[0];
        List<RDOMail> _rows;
        int _pos;

        public object Item { get => _item; set { _item = value; _rows = null; _pos = 0; } }
        public object Columns
        {
            get => string.Join(",", _columns);
            set => _columns = (value is string s ? s.Split(',') : ((IEnumerable)value).Cast<object>().Select(o => o.ToString())).Select(c => c.Trim()).ToArray();
        }
        List<RDOMail> Rows => _rows ?? (_rows = (_item as RDOItems ?? (_item as RDOFolder)?.Items)?.All() ?? new List<RDOMail>());
        public int RowCount => Rows.Count;
        public void Sort(object Columns, object Descending = null) { _rows = RDOItems.SortBy(Rows, Columns, Descending); _pos = 0; }
        public void GoToFirst() => _pos = 0;
        public object GetRow()
        {
            if (_pos >= Rows.Count) return null;
            RDOMail mail = Rows[_pos++];
            return _columns.Select(c => mail.GetProperty(c)).ToArray();
        }
    }
}
