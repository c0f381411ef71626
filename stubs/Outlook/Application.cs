// Stands in for Outlook's Application, NameSpace, Explorer, Selection and folders, as far as the
// program uses them (the interfaces of Belmetra/src/Microsoft/Office/Interop/Outlook/Outlook.cs).
// The program creates it with CreateObject("Outlook.Application"). It works on the mail stores of the
// Redemption stand-in (the folder named by MAPI_STORES), through that stand-in's RDOSession.
// What the user would have open or pick in Outlook is a setting: the file "explorer.txt" in the stores
// folder, lines "key=value" with paths "Store/Folder/Sub":
//   folder=Personal/Inbox        the explorer's current folder (default: the Inbox, else the first folder with mail)
//   select=0002-invoice.eml      a selected message of that folder, repeatable (default: its newest)
//   pick=Personal/Inbox/Projects the folder PickFolder returns ("pick=" cancels; no line: a dialog asks)
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.Office.Interop.Outlook;
using Redemption;

namespace OutlookStub
{
    [ProgId("Outlook.Application")]
    public class ApplicationStandIn : Microsoft.Office.Interop.Outlook.Application
    {
        internal readonly RDOSession Session = new RDOSession();

        /// <summary>Fails like an Outlook that cannot start when MAPI_STORES names no folder.</summary>
        public ApplicationStandIn()
        {
            Session.Logon();
        }

        public string Version => "16.0.0.0";
        public Explorer ActiveExplorer() => new ExplorerStandIn(this);
        public object ActiveWindow() => ActiveExplorer();
        public NameSpace GetNamespace(string Type) => new NameSpaceStandIn(this);

        /// <summary>Only mail items are created: a new message of the default store's Drafts folder.</summary>
        public object CreateItem(OlItemType ItemType) => new MailItemStandIn(Session, Session.GetDefaultFolder(rdoDefaultFolders.olFolderDrafts).Items.Add(), true);

        internal static string Root => Path.GetFullPath(Environment.GetEnvironmentVariable("MAPI_STORES") ?? ".");

        /// <summary>The values of one key of explorer.txt, in file order.</summary>
        internal static List<string> Setting(string key)
        {
            string file = Path.Combine(Root, "explorer.txt");
            return !File.Exists(file) ? new List<string>() : File.ReadAllLines(file).Where(l => l.StartsWith(key + "=")).Select(l => l.Substring(key.Length + 1).Trim()).ToList();
        }

        internal RDOFolder FolderAt(string path)
        {
            string[] parts = path.Split('/');
            RDOFolder folder = Session.Stores.Item(parts[0]).RootFolder;
            for (int i = 1; i < parts.Length; i++)
                folder = folder.Folders.Item(parts[i]);
            return folder;
        }

        /// <summary>The paths of all folders, stores first, depth first.</summary>
        internal List<string> FolderPaths()
        {
            var paths = new List<string>();
            void Add(RDOFolder folder, string path)
            {
                paths.Add(path);
                for (int i = 1; i <= folder.Folders.Count; i++)
                    Add(folder.Folders.Item(i), path + "/" + folder.Folders.Item(i).Name);
            }
            for (int i = 1; i <= Session.Stores.Count; i++)
                Add(Session.Stores.Item(i).RootFolder, Session.Stores.Item(i).Name);
            return paths;
        }
    }

    public class NameSpaceStandIn : NameSpace
    {
        readonly ApplicationStandIn _app;
        internal NameSpaceStandIn(ApplicationStandIn app) { _app = app; }

        public MAPIFolder PickFolder()
        {
            List<string> pick = ApplicationStandIn.Setting("pick");
            string path = pick.Count > 0 ? pick[0] : Ask("Select Folder", _app.FolderPaths(), false);
            return string.IsNullOrEmpty(path) ? null : new FolderStandIn(_app.FolderAt(path));
        }

        /// <summary>A choice from the list, or (editable) a text that starts as the first entry; null on cancel.</summary>
        internal static string Ask(string title, List<string> paths, bool editable)
        {
            using (var form = new Form { Text = title, Width = 360, Height = editable ? 90 : 420, StartPosition = FormStartPosition.CenterScreen })
            {
                var list = new ListBox { Dock = DockStyle.Fill };
                var text = new TextBox { Dock = DockStyle.Top, Text = paths[0] };
                list.Items.AddRange(paths.ToArray());
                var ok = new Button { Text = "OK", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
                form.Controls.Add(editable ? (Control)text : list);
                form.Controls.Add(ok);
                return form.ShowDialog() != DialogResult.OK ? null : editable ? text.Text : list.SelectedItem as string;
            }
        }

        /// <summary>Throws when there is no such message, as Outlook does.</summary>
        public object GetItemFromID(string EntryIDItem, object EntryIDStore) => new MailItemStandIn(_app.Session, _app.Session.GetMessageFromID(EntryIDItem, EntryIDStore), false);

        /// <summary>The stores' root folders.</summary>
        public Folders Folders => new FoldersStandIn(_app.Session);

        /// <summary>The stores are local folders.</summary>
        public OlExchangeConnectionMode ExchangeConnectionMode => OlExchangeConnectionMode.olNoExchange;
    }

    public class ExplorerStandIn : Explorer
    {
        readonly ApplicationStandIn _app;
        internal ExplorerStandIn(ApplicationStandIn app) { _app = app; }

        RDOFolder Current()
        {
            List<string> folder = ApplicationStandIn.Setting("folder");
            if (folder.Count > 0)
                return _app.FolderAt(folder[0]);
            RDOFolder inbox = _app.Session.GetDefaultFolder(rdoDefaultFolders.olFolderInbox);
            return inbox != null && inbox.Items.Count > 0 ? inbox : _app.FolderPaths().Select(_app.FolderAt).FirstOrDefault(f => f.Items.Count > 0);
        }

        public MAPIFolder CurrentFolder => new FolderStandIn(Current());

        /// <summary>The "select" messages of the current folder, else its newest one.</summary>
        public Selection Selection
        {
            get
            {
                var items = new List<object>();
                RDOFolder folder = Current();
                if (folder == null)
                    return new SelectionStandIn(items);
                RDOItems mails = folder.Items;
                List<string> select = ApplicationStandIn.Setting("select");
                if (select.Count > 0)
                {
                    // The stand-in lists a folder's messages in ordinal order of their file names.
                    string path = ApplicationStandIn.Setting("folder").FirstOrDefault() ?? _app.FolderPaths().First(p => _app.FolderAt(p).EntryID == folder.EntryID);
                    List<string> names = Directory.GetFiles(Path.Combine(ApplicationStandIn.Root, path), "*.eml")
                        .Select(Path.GetFileName).Where(n => !n.StartsWith(".")).OrderBy(n => n, StringComparer.Ordinal).ToList();
                    items.AddRange(select.Select(n => new MailItemStandIn(_app.Session, mails.Item(names.IndexOf(n) + 1), false)));
                }
                else if (mails.Count > 0)
                {
                    mails.Sort("ReceivedTime", true);
                    items.Add(new MailItemStandIn(_app.Session, mails.Item(1), false));
                }
                return new SelectionStandIn(items);
            }
        }

        /// <summary>There is no window to bring to the front: the call is only traced.</summary>
        public void Activate() => Trace.WriteLine("Explorer.Activate");
    }

    public class SelectionStandIn : Selection
    {
        readonly List<object> _items;
        internal SelectionStandIn(List<object> items) { _items = items; }
        public int Count => _items.Count;
        /// <summary>1-based, as in Outlook.</summary>
        public object this[object Index] => _items[Convert.ToInt32(Index) - 1];
        public IEnumerator GetEnumerator() => _items.GetEnumerator();
    }

    public class FolderStandIn : MAPIFolder
    {
        internal readonly RDOFolder Folder;
        internal FolderStandIn(RDOFolder folder) { Folder = folder; }
        public string EntryID => Folder.EntryID;
        public string StoreID => Folder.StoreID;
        public Folders Folders => new FoldersStandIn(Folder);
        public string Name { get => Folder.Name; set => throw new NotSupportedException("Folders are not renamed"); }
    }

    /// <summary>The sub-folders of a folder, or the root folders of the session's stores.</summary>
    public class FoldersStandIn : Folders
    {
        readonly List<RDOFolder> _folders = new List<RDOFolder>();
        internal FoldersStandIn(RDOFolder parent)
        {
            for (int i = 1; i <= parent.Folders.Count; i++)
                _folders.Add(parent.Folders.Item(i));
        }
        internal FoldersStandIn(RDOSession session)
        {
            for (int i = 1; i <= session.Stores.Count; i++)
                _folders.Add(session.Stores.Item(i).RootFolder);
        }
        public IEnumerator GetEnumerator() => _folders.Select(f => new FolderStandIn(f)).GetEnumerator();
    }
}
