using System;
using System.Collections;
using System.Threading;
using Microsoft.Win32;
using Microsoft.Office.Interop.Outlook;
using Belmetra;

namespace Belmetra
{
	/// <summary>
	/// Contains the full indexer status
	/// </summary>
	public class IndexerDataObject
	{
		private object _myJob; // IndexerJob is static: the job itself is not an object
		/// <summary>
		/// The event starts signaled; resetting it blocks threads waiting on it, for example while
		/// paused.
		/// </summary>
		[NonSerialized()]public ManualResetEvent _locker = new ManualResetEvent(true);
		private DateTime _IndexingStarted;
		/// <summary>
		/// Counts only items created in this job; ExistingItems holds the ones already in the
		/// index.
		/// </summary>
		private int _ItemsIndexed; // items created since the job was started
		private int _ExistingItems;
		private int _totalItems;
		private int _foldersCount;
		private int _currentFolderIndex;
		private string _currentFolderArchiveID = "";
		/// <summary>
		/// Progress state and the pause flag are marked non-serialized and so are not meant to be
		/// persisted.
		/// </summary>
		[NonSerialized()]private IndexProgressState	_IndexProgressState;
		[NonSerialized()]private bool _isPaused;
		/// <summary>
		/// Starts at None until the indexer sets a phase.
		/// </summary>
		private IndexPhase	 _IndexPhase = IndexPhase.None;
		private IndexerError	_IndexerError;
		/// <summary>
		/// Starts empty rather than null, but the setter can replace it with null.
		/// </summary>
		private ArrayList	_TempChangeList = new ArrayList();

		public IndexerDataObject() 
		{
			
		}
		
		public object MyJob
		{
			get 
			{
				return _myJob;
			}
			set 
			{
				_myJob = value;
			}
		}

		
		public ManualResetEvent Locker
		{
			get 
			{
				return _locker;
			}
			set 
			{
				_locker = value;
			}
		}

		/// <summary>
		/// When started
		/// </summary>
		public DateTime IndexingStarted
		{
			get 
			{
				return _IndexingStarted;
			}
			set 
			{
				_IndexingStarted = value;
			}
		}
		/// <summary>
		/// Text Items indexed since job was started
		/// </summary>
		public int ItemsIndexed
		{
			get 
			{
				return _ItemsIndexed;
			}
			set 
			{
				_ItemsIndexed = value;
			}
		}
		/// <summary>
		/// How many old items there exists in the index
		/// </summary>
		public int ExistingItems
		{
			get 
			{
				return _ExistingItems;
			}
			set 
			{
				_ExistingItems = value;
			}
		}
		/// <summary>
		/// Total number of text items to index (starts at 0 and counts up)
		/// </summary>
		public int TotalItemsToIndex
		{
			get 
			{
				return _totalItems;
			}
			set 
			{
				_totalItems = value;
			}
		}

		public int FoldersCount
		{
			get 
			{
				return _foldersCount;
			}
			set 
			{
				_foldersCount = value;
			}
		}
		public int CurrentFolderIndex
		{
			get 
			{
				return _currentFolderIndex;
			}
			set 
			{
				_currentFolderIndex = value;
			}
		}

		public string CurrentFolderArchiveID
		{
			get 
			{
				return _currentFolderArchiveID;
			}
			set 
			{
				_currentFolderArchiveID = value;
			}
		}

		public IndexProgressState IndexProgressState
		{
			get 
			{
				return _IndexProgressState;
			}
			set 
			{
				_IndexProgressState = value;
			}
		}

		public bool IsPaused
		{
			get 
			{
				return _isPaused;
			}
			set 
			{
				_isPaused = value;
			}
		}

		public IndexPhase IndexPhase
		{
			get 
			{
				return _IndexPhase;
			}
			set 
			{
				_IndexPhase = value;
			}
		}

		public IndexerError IndexerError
		{
			get 
			{
				return _IndexerError;
			}
			set 
			{
				_IndexerError = value;
			}
		}

		public ArrayList TempChangeList
		{
			get 
			{
				return _TempChangeList;
			}
			set 
			{
				_TempChangeList = value;
			}
		}
	}
}
