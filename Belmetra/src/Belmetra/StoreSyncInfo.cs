/*
 * Holds one node of a tree of index settings: the root, stores and folders, each of which is a
 * mail store folder or a local directory. Each node keeps a marked-for-indexing flag, optional
 * index-location templates and an ArrayList of child nodes. Factory methods build top-level
 * stores, and AddSubFolder re-sorts the children after every insert, so child indexes shift as
 * nodes are added. Recursive helpers walk the tree to compare, prune, copy, search and decide
 * whether a file is excluded. SaveToFile writes the whole tree with BinaryFormatter. Before
 * GetNewUnmarkedStores, RefreshOldMarkedStatus must be called to take a snapshot of the flags.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using Belmetra.Annotations;
using Belmetra.lookandfeel;
using Native2;
using SecurityManager;
using Message = System.Windows.Forms.Message;
using Native2.Err;
using Redemption;
using Microsoft.VisualBasic;
using Support2;

namespace Belmetra
{
    /// <summary>
    /// This class represents a store or folder of the index configuration tree
    /// </summary>
    [Serializable]
    [Obfuscation(StripAfterObfuscation=false,Exclude=true)]
	public class StoreSyncInfo
	{
		#region Fields
        /// <summary>
        /// Not serialized. BinaryFormatter does not run field initializers when it deserializes, so
        /// after loading, these cache fields are null or default, not empty strings.
        /// </summary>
        [NonSerialized] public StoreSyncInfo _cachedMostSpecificParent;
        [NonSerialized] public string _cachedCmpleteParentFolderIDlist = string.Empty;
        public string _cachedNodeDesc = string.Empty;
        
		private MAPIStoreKind _StoreMAPIKind;
		private StoreType _storeType = StoreType.Unknown; 
		private StoreLevel _storeLevel = StoreLevel.Unknown;
		private String _FolderEntryID = String.Empty; 
		private String _IndexLocation = String.Empty; 
		private String _StoreEntryID = String.Empty;
		private String _PSTPath = String.Empty; 
		private String _Path = String.Empty;
		private String _UNCPSTPath = String.Empty;
		private String _StoreNameX = String.Empty;
		private String _FolderName = String.Empty;
		/// <summary>
		/// Snapshot of _IsIndexed taken by RefreshOldMarkedStatus. It is not serialized, so it is
		/// false after loading until a refresh runs.
		/// </summary>
		[NonSerialized] public bool _oldMarked;
		/// <summary>
		/// Child nodes, kept sorted by StoreSyncInfoComparer through AddSubFolder and
		/// AddSubFolderRange. ArrayList.Remove and Contains use Equals, which is reference equality
		/// here because Equals is not overridden.
		/// </summary>
		public ArrayList _SubFolders = new ArrayList();
		/// <summary>
		/// Shared by MarkedAsIndexPlainContent and IsIndexed. It defaults to true, so a node built
		/// without setting it counts as marked.
		/// </summary>
		private bool _IsIndexed = true;

		public LServerSettings _BelmetraServerSettings = new LServerSettings();
		public string _SharedIndexPath = string.Empty;

		#endregion
		#region Constructor
		public StoreSyncInfo(StoreLevel l)
		{
			StoreLevel = l;
		}

		public StoreSyncInfo()
		{
		}

		/// <summary>
		/// Builds a mail store folder node. The level stays Unknown until the caller sets it.
		/// </summary>
		public StoreSyncInfo(string folderID, string storeEntryID, string folderName, string storeName, 
			StoreType st, MAPIStoreKind storeMAPIKind)
		{		
			_StoreEntryID = storeEntryID;
			_FolderEntryID = folderID;
			_FolderName = folderName;
			_StoreNameX = storeName;
			_storeType = st;
			_StoreMAPIKind = storeMAPIKind;
		}
		public StoreSyncInfo(string storeName, string folderName, string localPath, StoreType st)
		{
			// CreateLocalStore later overwrites this with the UNC form of the path.
			Path = localPath;
			_storeType = st;
			_FolderName = folderName;
			_StoreNameX = storeName;
		}

		/// <summary>
		/// Copies each node's current flag into _oldMarked across the whole subtree, so a later
		/// GetNewUnmarkedStores can see which flags were switched off since then.
		/// </summary>
		public void RefreshOldMarkedStatus()
		{
			_oldMarked = _IsIndexed;
			for (int i = 0; i < SubFolderCount(); i++)
			{
				StoreSyncInfo sub = GetSubFolder(i);
				sub.RefreshOldMarkedStatus();
			}
		}
		/// <summary>
		/// Pre-order walk that collects every node that was marked at the last snapshot and is
		/// unmarked now. Nodes that were switched on, or that never changed, are left out.
		/// </summary>
		public List<StoreSyncInfo> GetNewUnmarkedStores()
		{
			List<StoreSyncInfo> unmarked = new List<StoreSyncInfo>();
			if (_oldMarked &&
				!_IsIndexed)
			{
				unmarked.Add(this);
			}
			for (int i = 0; i < SubFolderCount(); i++)
			{
				StoreSyncInfo sub = GetSubFolder(i);
				List<StoreSyncInfo> subRes = sub.GetNewUnmarkedStores();
				unmarked.AddRange(subRes);
			}
			return unmarked;
		}

		/// <summary>
		/// Builds a sort key from a type code, then a MAPI kind code, then the tree description.
		/// For example, a LocalFolder whose kind is skPstUnicode gives "7." + "1" + description.
		/// Kinds not tested here keep "9.".
		/// </summary>
		public string GetSortname()
		{
			string prefix = "9.";
			if (StoreType == StoreType.BelmetraServer)
			{
				prefix = "2.";
			}
			if (StoreType == StoreType.SharedIndex)
			{
				prefix = "3.";
			}
			if (StoreType == StoreType.MAPIStore)
			{
				prefix = "A";
			}
			if (StoreType == StoreType.Unknown)
			{
				prefix = "8.";
			}
			if (StoreType == StoreType.LocalFolder)
			{
				prefix = "7.";
			}
			string sortPrefix = "9.";
			if (StoreMAPIKind == MAPIStoreKind.skPrimaryExchangeMailbox)
			{
				sortPrefix = "A";
			}
			if (StoreMAPIKind == MAPIStoreKind.skDelegateExchangeMailbox)
			{
				sortPrefix = "8.";
			}
			if (StoreMAPIKind == MAPIStoreKind.skPublicFolders)
			{
				sortPrefix = "7.";
			}
			if (StoreMAPIKind == MAPIStoreKind.skPstAnsi)
			{
				sortPrefix = "C";
			}
			if (StoreMAPIKind == MAPIStoreKind.skPstUnicode)
			{
				sortPrefix = "1";
			}
			return prefix + sortPrefix + GetTreeNodeDescription();
		}
        
		/// <summary>
		/// Top-level node for a server connection, marked for indexing, with level Store.
		/// </summary>
		internal static StoreSyncInfo CreateBelmetraServerStore(LServerSettings lServerSettings)
		{
			return new StoreSyncInfo
			{
				MarkedAsIndexPlainContent = true,
				_BelmetraServerSettings = lServerSettings,
				StoreType = StoreType.BelmetraServer,
				StoreLevel = StoreLevel.Store
			};
		}

		internal static StoreSyncInfo CreateSharedIndexStore(string path)
		{
			return new StoreSyncInfo
			{
				MarkedAsIndexPlainContent = true,
				_SharedIndexPath = path,
				StoreType = StoreType.SharedIndex,
				StoreLevel = StoreLevel.Store
			};
		}

		/// <summary>
		/// The node and folder names both come from DirectoryInfo.Name, so "C:\Docs\Mail" yields
		/// "Mail". Path is then replaced with Support.GetUNCPath2's result, and the node starts
		/// unmarked.
		/// </summary>
		public static StoreSyncInfo CreateLocalStore(string path)
		{
			var di = new DirectoryInfo(path);
			return new StoreSyncInfo(di.Name, di.Name, path, StoreType.LocalFolder)
			{
				StoreLevel = StoreLevel.Store,
				Path = Support.GetUNCPath2(path),
				MarkedAsIndexPlainContent = false
			};
		}

		/// <summary>
		/// Splits on ';' and trims each part. An empty part, as in "a;;b", reaches new
		/// DirectoryInfo("") and throws ArgumentException. Each store created here is marked, which
		/// overrides the false set by CreateLocalStore.
		/// </summary>
		public static ArrayList CreateLocalStores(string paths)
		{
			var ret = new ArrayList();
			foreach (var path in paths.Split(';'))
			{
				var i = CreateLocalStore(path.Trim());
				i.MarkedAsIndexPlainContent = true;
				ret.Add(i);
			}
			return ret;
		}

		/// <summary>
		/// Root returns "Root" at once. Server and shared-index nodes return their own label.
		/// Otherwise the folder name is used, or the Path for a Store-level node. A non-empty
		/// IndexLocation appends a suffix, so "\\srv\docs" becomes "\\srv\docs (Store has custom
		/// index-location enabled)".
		/// </summary>
		public string GetTreeNodeDescription()
		{
            string ret = FolderName;
			if (StoreLevel == StoreLevel.Root)
			{
				return "Root";
			}
            
			if (StoreType == StoreType.BelmetraServer)
			{
				// Creates missing settings lazily, so reading the description can change the node.
				if (_BelmetraServerSettings == null)
				{
					_BelmetraServerSettings = new LServerSettings();
				}
				return "LServer " + _BelmetraServerSettings.LsUrl + "   (SharedAccount)";
			}
			if (StoreType == StoreType.SharedIndex)
			{
				return "SharedIndex " + _SharedIndexPath + "   (SharedAccount)";
			}
            if (StoreLevel == StoreLevel.Store && Path != string.Empty)
			{
                ret = Path;
			}
			if (IndexLocation != string.Empty)
			{
                ret += " (Store has custom index-location enabled)";
			}
            return ret;
		}

        public bool IsRoot
        {
            get { return _storeLevel == StoreLevel.Root; }
        }
		#endregion
		#region Properties

		public MAPIStoreKind StoreMAPIKind
		{
			get
			{
                return _StoreMAPIKind;
			}
			set
			{
				_StoreMAPIKind = value;
			}
		}
		public StoreType StoreType
		{
			get
			{
				return _storeType;
			}
			set
			{
				_storeType = value;
			}
		}
		public StoreLevel StoreLevel
		{
			get
			{
				return _storeLevel;
			}
			set
			{
				_storeLevel = value;
			}
		}
		public string FolderEntryID
		{
			get
			{
				return _FolderEntryID;
			}
			set
			{
				_FolderEntryID = value;
			}
		}
		public string IndexLocation
		{
			get
			{
				return _IndexLocation;
			}
			set
			{
				_IndexLocation = value;
			}
		}
		public string StoreEntryID
		{
			get
			{
				return _StoreEntryID;
			}
			set
			{
				_StoreEntryID = value;
			}
		}
		public String PSTPath
		{
			get
			{
				return _PSTPath;
			}
			set
			{
				_PSTPath = value;
			}
		}
		public String Path
		{
			get
			{
				return _Path;
			}
			set
			{
				_Path = value;
			}
		}
		public String UNCPSTPath
		{
			get
			{
				return _UNCPSTPath;
			}
			set
			{
				_UNCPSTPath = value;
			}
		}
		public String StoreName
		{
			get
			{
				return _StoreNameX;
			}
			set
			{
				_StoreNameX = value;
			}
		}
		public String FolderName
		{
			get
			{
				return _FolderName;
			}
			set
			{
				_FolderName = value;
			}
		}

		public bool MarkedAsIndexPlainContent
		{
			get
			{
				return _IsIndexed;
			}
			set
			{
				_IsIndexed = value;
			}
		}
		// Older names of MarkedAsIndexPlainContent and Path.
		public bool IsIndexed { get { return _IsIndexed; } set { _IsIndexed = value; } }
		public string LocalPath { get { return Path; } }
		/// <summary>
		/// The getter copies the list into a new array on every call, and GetSubFolder goes through
		/// this getter. The setter copies the references from value into the existing list and
		/// throws ArgumentNullException if value is null.
		/// </summary>
		public StoreSyncInfo[] SubFolders
		{
			get
			{
				if ( _SubFolders == null)
				{
					return null;
				}
			    return (StoreSyncInfo[])_SubFolders.ToArray(typeof(StoreSyncInfo));
			}
            set
            {
                if (_SubFolders == null)
                {
                    _SubFolders = new ArrayList();
                }
                _SubFolders.Clear();
                _SubFolders.AddRange(value);
            }
		}
		#endregion
		/// <summary>
		/// Checks only direct children. A child matches on equal StoreEntryID, on equal non-empty
		/// PSTPath or on equal non-empty Path.
		/// </summary>
		public bool Contains(StoreSyncInfo f)
		{
			for (int i = 0; i < _SubFolders.Count; i++)
			{
				StoreSyncInfo sub = (StoreSyncInfo)_SubFolders[i];
				if (f.StoreEntryID == sub.StoreEntryID ||
					(f.PSTPath == sub.PSTPath && f.PSTPath != String.Empty) ||
					(f.Path == sub.Path && f.Path != String.Empty))
				{

					return true;
				}
			}
			return false;
		}


		/// <summary>
		/// Returns the first direct child with this StoreEntryID, or null. Deeper levels are not
		/// searched.
		/// </summary>
		public StoreSyncInfo GetStoreByID(string storeID)
		{
			for (int i = 0; i < _SubFolders.Count; i++)
			{
				StoreSyncInfo sub = (StoreSyncInfo)_SubFolders[i];
				if (sub.StoreEntryID == storeID)
					return sub;
			}

			return null;
		}

		/// <summary>
		/// Depth-first pre-order search that includes this node and returns the first node whose
		/// FolderEntryID equals p.
		/// </summary>
		internal StoreSyncInfo GetFolderByFolderID_Recursive(string p)
		{
			if (FolderEntryID == p)
			{
				return this;
			}
			for (int i = 0; i < _SubFolders.Count; i++)
			{
				StoreSyncInfo sub = (StoreSyncInfo)_SubFolders[i];
				StoreSyncInfo nd = sub.GetFolderByFolderID_Recursive(p);
				if (nd != null)
				{
					return nd;
				}
			}
			return null;
		}

		public void AddSubFolder(StoreSyncInfo f)
		{
			_SubFolders.Add(f);
			// Re-sorts after each insert, so a subfolder's index can change when another is added.
			_SubFolders.Sort(new StoreSyncInfoComparer());
		}
		/// <summary>
		/// Removes by reference, and only from the direct children.
		/// </summary>
		public void RemoveArchive(StoreSyncInfo f)
		{
			_SubFolders.Remove(f);
		}
		public int SubFolderCount()
		{
			return _SubFolders.Count;
		}
		public void AddSubFolderRange(ArrayList folders)
		{
			_SubFolders.AddRange(folders);
			_SubFolders.Sort(new StoreSyncInfoComparer());
		}

		public void ClearSubFolders()
		{
			_SubFolders.Clear();
		}

		/// <summary>
		/// Afterwards this node's list holds the same child objects as f, not copies, although the
		/// two lists are separate.
		/// </summary>
		public void SetSubFolders(StoreSyncInfo f)
		{
			SubFolders = f.SubFolders;
		}

		public StoreSyncInfo GetSubFolder(int i)
		{
			return SubFolders[i];
		}

		/// <summary>
		/// Root returns ApplicationBase.ROOTMARKERID. A MAPIStore gives its FolderEntryID and a
		/// LocalFolder the UNC form of Path. Every other type gives "Default". A null result is
		/// logged but still returned.
		/// </summary>
		public string GetFolderID()
		{
			string folderID = "Default";

			if (StoreLevel == StoreLevel.Root)
			{
				return ApplicationBase.ROOTMARKERID;
			}
			if (_storeType == StoreType.MAPIStore)
			{
				folderID = _FolderEntryID;
			}
			if (_storeType == StoreType.LocalFolder)
			{
				folderID = Support.GetUNCPath2(Path);
			}

			if (folderID == null)
			{
				Logger.LogToFile("Find com folder was not ok !!! " + FolderName);
			}
			return folderID;
		}
		/// <summary>
		/// Copies the settings but not the children, the cached fields or _oldMarked. The server
		/// settings are duplicated through Copy(), and a null source gets a fresh LServerSettings.
		/// </summary>
		internal StoreSyncInfo CopyPlain()
		{
			var copyInfo = new StoreSyncInfo();
			copyInfo._BelmetraServerSettings = new LServerSettings();
			if (_BelmetraServerSettings != null)
			{
				copyInfo._BelmetraServerSettings = _BelmetraServerSettings.Copy();
			}
			copyInfo._SharedIndexPath = _SharedIndexPath;
			copyInfo._IndexLocation = _IndexLocation;
			copyInfo._StoreMAPIKind = _StoreMAPIKind;
			copyInfo._storeType = _storeType;
			copyInfo._FolderEntryID = _FolderEntryID;
			copyInfo._StoreEntryID = _StoreEntryID;
			copyInfo.StoreName = StoreName;
			copyInfo._FolderName = _FolderName;
			copyInfo._storeLevel = _storeLevel;
			copyInfo._PSTPath = _PSTPath;
			copyInfo._Path = _Path;
			copyInfo._UNCPSTPath = _UNCPSTPath;
			copyInfo._IsIndexed = _IsIndexed;

			return copyInfo;
		}

		/// <summary>
		/// Rebuilds the subtree with copies. Children go in through AddSubFolder, so the copy is
		/// sorted by the comparer too.
		/// </summary>
		internal StoreSyncInfo CopyDeep()
		{
			StoreSyncInfo ret = CopyPlain();
			for (int i = 0; i < SubFolderCount(); i++)
			{
				StoreSyncInfo sub = GetSubFolder(i);
				StoreSyncInfo nsub = sub.CopyDeep();
				ret.AddSubFolder(nsub);
			}
			return ret;
		}

		//cuts all subfolders that have the same index status as the parent	and dont have any index-path set
		public void CutTreeRecursive()
		{
            // Post-order: children are pruned first, so the checks below see subtrees that have
            // already been reduced.
            for (int i = 0; i < SubFolderCount(); i++)
			{
			    StoreSyncInfo sub = GetSubFolder(i);
			    sub.CutTreeRecursive();
            }

		    bool indexed = MarkedAsIndexPlainContent;
			bool samesub = IsAllSubFolderSame(indexed);
			bool hasIndex = HasIndexPathDeep();

			// Drops every child when all descendants share this node's flag and no node in the
			// subtree, this one included, has an IndexLocation. For example, a marked folder with
			// only marked, path-free descendants becomes a leaf. The root is never pruned.
			if (samesub && !hasIndex && !IsRoot)
			{
				ClearSubFolders();
				return;
			}


		}

		public int GetStateIndex()
		{
			if (MarkedAsIndexPlainContent)
			{
				return 1;
			}
			return 0;
		}

		/// <summary>
		/// Matches FolderEntryID against direct children only.
		/// </summary>
		public bool IsExistingByEntryID(string p)
		{
			for (int i = 0; i < _SubFolders.Count; i++)
			{
				StoreSyncInfo sub = GetSubFolder(i);
				if ((sub._FolderEntryID) == p)
				{
					return true;
				}
			}
			return false;
		}
		/// <summary>
		/// Matches case-insensitively by substring in either direction, so a parent or a child path
		/// of an existing node counts as existing. The check recurses through the whole subtree,
		/// and nodes with an empty Path are skipped.
		/// </summary>
		public bool IsExistingByFolderpath(string path)
		{
			if (path.ToLower().Contains(Path.ToLower()) &&
				Path != String.Empty)
			{
				return true;
			}
			if (Path.ToLower().Contains(path.ToLower()) &&
				Path != String.Empty)
			{
				return true;
			}
			for (int i = 0; i < _SubFolders.Count; i++)
			{
				StoreSyncInfo sub = GetSubFolder(i);
				bool rec = sub.IsExistingByFolderpath(path);
				if (rec)
				{
					return true;
				}
			}
			return false;
		}

		public override string ToString()
		{
			return FolderName + " -:- " + Path + " -:- " + PSTPath + " -:- " + _StoreMAPIKind + _IsIndexed + " -:- " + _oldMarked;
		}

		/// <summary>
		/// Compares only the marked flags and child counts, pairing children by index. This relies
		/// on both trees being sorted the same way. Server and shared-index nodes count as equal
		/// even when cmpInfo is null.
		/// </summary>
		public bool SameStructure(StoreSyncInfo cmpInfo)
		{
			if (StoreType == StoreType.SharedIndex ||
			    StoreType == StoreType.BelmetraServer)
			{
				return true;
			}
		    if(cmpInfo == null)
			{
				return false;
			}
    		if (MarkedAsIndexPlainContent != cmpInfo.MarkedAsIndexPlainContent)
			{
				return false;
			}
			if (_SubFolders.Count != cmpInfo._SubFolders.Count)
			{
				return false;
			}
			for (int i = 0; i < _SubFolders.Count; i++)
			{
				StoreSyncInfo my = GetSubFolder(i);
				StoreSyncInfo their = cmpInfo.GetSubFolder(i);
				bool same = my.SameStructure(their);
				if (!same)
				{
					return false;
				}
			}
			return true;
		}
		/// <summary>
		/// Gives the Path for a local folder and a text summary for a mail store. Other types give
		/// an empty string.
		/// </summary>
		public string GetStoreOverview()
		{
			string path = String.Empty;
			if (StoreType == StoreType.LocalFolder)
			{
				path = Path;
			}
			if (StoreType == StoreType.MAPIStore)
			{
				path = "To Exchange: " + StoreName + "; Folder: " + FolderName + " -:- " + StoreMAPIKind;
			}

			return path;
		}

        /// <summary>
        /// Looks at descendants only, not this node. A node without children returns true.
        /// </summary>
        public bool IsAllSubFolderSame(bool indexed)
        {
            for (int i = 0; i < _SubFolders.Count; i++)
            {
                var sub = GetSubFolder(i);
                if (sub.MarkedAsIndexPlainContent != indexed)
                {
                    return false;
                }
                if (!sub.IsAllSubFolderSame(indexed))
                {
                    return false;
                }
            }
            return true;
        }

	    /// <summary>
	    /// True if this node or any descendant has a non-empty IndexLocation.
	    /// </summary>
	    internal bool HasIndexPathDeep()
		{
			if (IndexLocation != String.Empty)
			{
				return true;
			}
			for (int i = 0; i < _SubFolders.Count; i++)
			{
				StoreSyncInfo sub = GetSubFolder(i);
				if (sub.HasIndexPathDeep())
				{
					return true;
				}
			}
			return false;
		}
		/// <summary>
		/// Sets the flag on every descendant but leaves this node unchanged.
		/// </summary>
		internal void SetChildrenIndexedFlagRecursive(bool isIndexed)
		{
			for (int i = 0; i < _SubFolders.Count; i++)
			{
				StoreSyncInfo sub = GetSubFolder(i);
				sub.MarkedAsIndexPlainContent = isIndexed;
				sub.SetChildrenIndexedFlagRecursive(isIndexed);
			}
		}

		/// <summary>
		/// Placeholders are replaced case-sensitively and the whole result is lowercased. For
		/// example, "{Path}\idx" with Path "C:\Mail" becomes "c:\mail\idx".
		/// </summary>
		internal string ParseText(string p)
		{
			string ret = p;
			ret = ret.Replace("{FolderName}", FolderName);
			ret = ret.Replace("{StoreName}", StoreName);
			ret = ret.Replace("{StoreKind}", StoreMAPIKind.ToString());
			ret = ret.Replace("{Path}", Path);
			ret = ret.Replace("{PSTPath}", PSTPath);
			return ret.ToLower();
		}

	    public string GetIndexLocationPath()
	    {
	        return ParseText(IndexLocation);
	    }

		internal ArrayList GetIndexLocations()
		{
			ArrayList ret = new ArrayList();
			GetIndexLocationsRecursive(ref ret);

			return ret;
		}

		/// <summary>
		/// Pre-order walk that adds each non-empty expanded location once. Duplicates are filtered
		/// through Support.ListContainsString.
		/// </summary>
		private void GetIndexLocationsRecursive(ref ArrayList locations)
		{
			string path = GetIndexLocationPath();
			if (path != String.Empty && !Support.ListContainsString(locations, path))
			{
				locations.Add(path);
			}

			for (int i = 0; i < _SubFolders.Count; i++)
			{
				StoreSyncInfo sub = GetSubFolder(i);
				sub.GetIndexLocationsRecursive(ref locations);
			}
		}
		/// <summary>
		/// A MAPI folder counts as new when no direct child has its FolderEntryID. A local folder
		/// counts as new when no path in the whole subtree overlaps its own. Other store types are
		/// never returned.
		/// </summary>
		internal ArrayList FindNewStores(ArrayList newFolders)
		{
			ArrayList ret = new ArrayList();

			for (int j = 0; j < newFolders.Count; j++)
			{
				StoreSyncInfo nf = (StoreSyncInfo)newFolders[j];
				if (nf.StoreType == StoreType.MAPIStore && !IsExistingByEntryID(nf.FolderEntryID))
				{
					ret.Add(nf);
				}
				if (nf.StoreType == StoreType.LocalFolder && !IsExistingByFolderpath(nf.Path))
				{
					ret.Add(nf);
				}
			}
			return ret;
		}

		/// <summary>
		/// Returns each direct child with no counterpart in newFolders. A MAPI child needs a
		/// matching StoreEntryID. A local child counts as found as soon as newFolders has any
		/// entry. If newFolders is empty, every child is returned.
		/// </summary>
		internal ArrayList FindRemovedStores(ArrayList newFolders)
		{
			ArrayList ret = new ArrayList();
			for (int i = 0; i < _SubFolders.Count; i++)
			{
				var sf = (StoreSyncInfo)_SubFolders[i];
				
				Logger.LogToFile("FindAdded@sf " + sf + " -:- " + sf.StoreEntryID);
			    var foundOldMarker = false;
				for (int j = 0; j < newFolders.Count; j++)
				{
					var nf = (StoreSyncInfo)newFolders[j];

                    Logger.LogToFile("FindAdded@nf " + nf + " -:- " + nf.StoreEntryID);
					if (sf.StoreType == StoreType.MAPIStore && nf.StoreEntryID == sf.StoreEntryID)
					{
					    Logger.LogToFile("Found @sf!!!");
						foundOldMarker = true;
						break;
					}
					if (sf.StoreType == StoreType.LocalFolder)
					{
						foundOldMarker=true;
						break;
					}
				}
				if (!foundOldMarker)
				{
					ret.Add(sf);
					Logger.LogToFile("not found any @ newfolder");
				}
			}
			return ret;
		}

		/// <summary>
		/// Returns the node whose direct children hold this exact instance, searching depth-first.
		/// If nothing is found, or info is null, the result is null.
		/// </summary>
		public StoreSyncInfo GetParent_Recursive(StoreSyncInfo info)
		{
			if (info == null)
			{
				return null;
			}
			if (_SubFolders.Contains(info))
			{
				return this;
			}
			for (int i = 0; i < _SubFolders.Count; i++)
			{
				StoreSyncInfo sin = (StoreSyncInfo)_SubFolders[i];
				StoreSyncInfo rec = sin.GetParent_Recursive(info);
				if (rec != null)
				{
					return rec;
				}
			}
			return null;
		}


        /// <summary>
        /// Returns the path from this node down to info, joined with backslashes and without this
        /// node's own name. For example, with child "Inbox" holding "Work", the result is
        /// "Inbox\Work". Empty means not found.
        /// </summary>
        public string GetFullPath(StoreSyncInfo info)
        {
            if (info == null)
            {
                return string.Empty;
            }
            if (info == this)
            {
                return FolderName;
            }
            if (_SubFolders.Contains(info))
            {
                return info.FolderName;
            }
            for (int i = 0; i < _SubFolders.Count; i++)
            {
                var s = (StoreSyncInfo)_SubFolders[i];
                var res = s.GetFullPath(info);
                if (res != string.Empty)
                {
                    return s.FolderName + "\\" + res;
                }
            }

            return string.Empty;
        }


        /// <summary>
        /// The caller must pass a lowercased path, since it is compared with lowercased Paths. A
        /// path outside this node is excluded. A path under it takes the flag of the deepest
        /// matching local subfolder.
        /// </summary>
        internal bool IsFilePathExcluded(string uncfilepath)
		{
			if (uncfilepath == Path.ToLower())
			{
				//is this folder not indexed. then this file is explicitely excluded
				return !MarkedAsIndexPlainContent;
			}
			if (IsUnderPath(uncfilepath, Path.ToLower()))
			{
				bool found = false;

				//search through all subfolders for the file-path
				for (int i = 0; i < _SubFolders.Count; i++)
				{
					StoreSyncInfo sf = (StoreSyncInfo)_SubFolders[i];
					// Only local-folder children take part. The first child whose Path equals or
					// contains the file decides the result.
					if (sf.StoreType == StoreType.LocalFolder)
					{
						if (uncfilepath == sf.Path.ToLower())
						{
							//is this subfolder not indexed. then the file is expilictely excluded

							return !sf.MarkedAsIndexPlainContent;
						}
						if (IsUnderPath(uncfilepath, sf.Path.ToLower()))
						{
							//rekursive call with current store as base
							return sf.IsFilePathExcluded(uncfilepath);
						}
					}
				}
				// No subfolder covers the file, so this node's own flag decides.
				if (!found)
				{
					//File is not directly mentioned in any store:  we take the parent folders marked state
					return !MarkedAsIndexPlainContent;
				}
			}

			return true;
		}

		/// <summary>
		/// Prefix test that respects directory boundaries. With base "c:\data", "c:\data\x" passes
		/// because the next character is '\', while "c:\data2\x" fails on '2'. An empty base
		/// matches every path.
		/// </summary>
		private static bool IsUnderPath(string filePath, string basePath)
		{
			if (!filePath.StartsWith(basePath))
			{
				return false;
			}
			if (basePath.Length == 0 || basePath.Length == filePath.Length ||
				basePath.EndsWith("\\") || basePath.EndsWith("/"))
			{
				return true;
			}
			char next = filePath[basePath.Length];
			return next == '\\' || next == '/';
		}

		/// <summary>
		/// FileMode.Create truncates any existing file. Serializing this node writes the whole
		/// subtree through _SubFolders, but the NonSerialized fields are left out. Any exception is
		/// logged and gives false.
		/// </summary>
		internal bool SaveToFile(string path)
		{
			try
			{
				IFormatter formatter = new BinaryFormatter();
                formatter.Binder = new SettingsTypeBinder();
                
				using (Stream stream =
					  new FileStream(path,
					  FileMode.Create, FileAccess.Write, FileShare.None))
				{
					formatter.Serialize(stream, this);
				}
				return true;
				
			}
			catch (Exception ex)
			{
				Logger.LogToFile("StoreSyncInfo: Serialize error", ex);
			}
            return false;
		}

		/// <summary>
		/// Only direct children of MAPIStore type are checked. Such a child counts if it is marked
		/// or still has any subfolders.
		/// </summary>
		internal bool IsMAPISStoreToIndex()
		{
			for (int i = 0; i < _SubFolders.Count; i++)
			{
				var info = _SubFolders[i] as StoreSyncInfo;
				if (info.StoreType == StoreType.MAPIStore)
				{
					if (info.MarkedAsIndexPlainContent ||
						info.SubFolderCount() > 0)
					{
						return true;
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Looks in the tree first. If the folder is not there, it opens the folder through
		/// Redemption and repeats the search with each parent's EntryID going up the folder
		/// hierarchy. The first ancestor found in the tree is returned. Null comes back when no
		/// ancestor is known, the folder cannot be opened or an exception occurs.
		/// </summary>
		public StoreSyncInfo GetFirstExistingSyncInfoFormFolderID_Recursive(string storeID, string folderEntryID)
		{
			var search = GetFolderByFolderID_Recursive(folderEntryID);
			if (search != null)
			{
				return search;
			}

			RDOFolder currentFolder = null;
			RDOFolder parentFolder = null;
			try
			{
				currentFolder = OutlookConnector.GetFolderFromIDRDO(ApplicationBase.MyOutlookConnector.RedemptionSessionCOM, folderEntryID, storeID);
				if (currentFolder == null)
				{
					return null;
				}
				if (currentFolder.Parent != null)
				{
					parentFolder = currentFolder.Parent;
					ComGuard.ReleaseLater(parentFolder, "parentfolder");
					StoreSyncInfo parVal = GetFirstExistingSyncInfoFormFolderID_Recursive(storeID, parentFolder.EntryID);
					if (parVal != null)
					{
						return parVal;
					}
				}

			}
			catch (Exception ex)
			{
				if (ApplicationBase.RTI_DEBUG_FLAG)
				{
					Logger.LogToFile("MainApplication.MyOutlookConnector.GetFolderFromIDRDO:" + storeID, ex);
				}
				return null;
			}
            finally
			{
				// Each level of the recursion releases its own folder COM objects before it
				// returns.
				ComGuard.ReleaseIfSet(parentFolder, "parentfolder");
			    parentFolder = null;
                ComGuard.ReleaseIfSet(currentFolder, "parentfolder");
			    currentFolder = null;
			}
			return null;
		}
		/// <summary>
		/// Logs the subtree with two spaces of indent for each level. Each node's full path is
		/// computed again from root.
		/// </summary>
		internal void LogPaths(StoreSyncInfo root, int stage =1)
		{
			string text = "";
			for (int j = 0; j < stage; j++)
			{
				text += "  ";
			}
			Logger.LogToFile(text+FolderName + " -:- " + _SubFolders.Count + " -:- " + root.GetFullPath(this) + "  FLDid: " + FolderEntryID +
				"  STDid: " + StoreEntryID);
			for (int i = 0; i < _SubFolders.Count; i++)
			{
				StoreSyncInfo sf = (StoreSyncInfo)_SubFolders[i];
				sf.LogPaths(root, stage + 1);
			}
		}

		/// <summary>
		/// Checks only direct children. It returns those children of rootToCompare whose
		/// GetFolderID matches no direct child of this node. For example, if rootToCompare holds
		/// children A and B and this node holds only A, the result is B.
		/// </summary>
		internal List<StoreSyncInfo> CheckRemovedArchives(StoreSyncInfo rootToCompare)
		{
			List<StoreSyncInfo> ret = new List<StoreSyncInfo>();

			for (int j = 0; j < rootToCompare.SubFolders.Length; j++)
			{
				var n = rootToCompare.SubFolders[j];
				bool found = false;
				for (int i = 0; i < _SubFolders.Count; i++)
				{
					StoreSyncInfo my = (StoreSyncInfo)_SubFolders[i];
					if (n.GetFolderID() == my.GetFolderID())
					{
						found = true;
						break;
					}
				}
				if (!found)
				{
					ret.Add(n);
				}
			}
			return ret;
		}

	}
}
