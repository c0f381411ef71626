/*
 * Turns Redemption message events of Outlook stores into one MessageModified event and, through
 * WatchStores, into entries of the main change list. WatchStores creates one watcher per MAPI
 * store, guarded by a static list of store entry ids, and subscribes a handler that maps each
 * event reason to a change-list item type. Each watcher's constructor hooks four store events. The
 * handlers fill a StoreMessageModifiedEventArgs with message, folder and store ids and pass it to
 * OnMessageModified, which raises MessageModified when it has subscribers. Moves into the store's
 * Deleted Items folder are reported as deletions, using a cached folder entry id.
 */
using Belmetra.UITools;
using System;
using Belmetra;
using Redemption;

namespace Belmetra
{
    [System.Reflection.Obfuscation(StripAfterObfuscation = false, Exclude=true)]
    public class StoreWatcherRDO
    {
        /// <summary>
        /// Raised for each store change the handlers report; WatchStores subscribes one handler per
        /// watcher, and that handler writes into the main change list.
        /// </summary>
        public event EventHandler<StoreMessageModifiedEventArgs> MessageModified;
        /// <summary>
        /// Entry id of this store's Deleted Items folder, filled by IsDeletedFolder on its first
        /// successful lookup; it stays empty until then.
        /// </summary>
        string _deletedID = string.Empty;

        /// <summary>
        /// Store whose events this instance handles; its EntryID becomes the StoreId of the
        /// arguments that the handlers with extended parameters build.
        /// </summary>
        public Redemption.RDOStore _CurrentStore;

        /// <summary>
        /// Static, so store entry ids stay recorded across WatchStores calls and a store is wired
        /// only once in the process; this class only ever adds to the list.
        /// </summary>
        private static readonly System.Collections.Generic.List<string> _watchedStores = new System.Collections.Generic.List<string>();

        /// <summary>
        /// Wires the handlers below to the store's message events.
        /// </summary>
        public StoreWatcherRDO(Redemption.RDOStore store)
        {
            _CurrentStore = store;
            store.OnMessageCreatedEx += store_OnMessageCreatedEx;
            store.OnMessageModifiedEx += store_OnMessageModifiedEx;
            store.OnMessageDeletedEx += store_OnMessageDeletedEx;
            // Moved3 supplies both the old and the new entry id, which the change list needs to
            // drop the old entry and insert the new one.
            store.OnMessageMoved3 += store_OnMessageMoved3;
        }

        /// <summary>
        /// Watches each Outlook store of the settings once, unless the NoStoreWatcher file lies in
        /// the program folder or policy turns realtime Outlook indexing off. Every change becomes an
        /// entry of the main change list, which the next run takes in (IndexOutlookChanges); a move
        /// removes the old entry id and inserts the new one.
        /// </summary>
        public static void WatchStores(StoreSyncInfo root)
        {
            // Either opt-out stops all watching before any store is opened.
            if (System.IO.File.Exists(System.IO.Path.Combine(ApplicationBase._startupPath, MajorSettings.FILE_NOSTOREWATCHER)) || ApplicationBase.Ply.DisableRTIOutlook == BoolValue.True)
                return;
            foreach (StoreSyncInfo info in root.SubFolders)
            {
                // Non-MAPI stores are skipped, and the Contains check means a repeated call with
                // the same settings adds no second watcher.
                if (info.StoreType != StoreType.MAPI || _watchedStores.Contains(info.StoreEntryID))
                    continue;
                _watchedStores.Add(info.StoreEntryID);
                // The watcher is not kept in any field; the handler attached here is its only link
                // to the change list.
                new StoreWatcherRDO(ApplicationBase.RedemptionSessionCOM.GetStoreFromID(info.StoreEntryID, System.Reflection.Missing.Value)).MessageModified += delegate (object sender, StoreMessageModifiedEventArgs e)
                {
                    // Example: a message moved from folder A to folder B gives two items, first
                    // Remove of EntryOldId under A, then Insert of EntryId under B.
                    if (e.Reason == StoreMessageModifiedEventArgs.ModifiedType.Moved)
                        ApplicationBase.MainChangeList.AddToChangeList(new ChangeListItem(e.EntryOldId, e.StoreId, e.OldParentId, ChangeListItemType.Remove, e.Reason.ToString()));
                    // Reason maps to item type: Deleted gives Remove, Modified gives Modified, and
                    // every other reason (Created, Moved, Copied, NewMail) gives Insert. A null
                    // ParentId is stored as an empty string.
                    ApplicationBase.MainChangeList.AddToChangeList(new ChangeListItem(e.EntryId, e.StoreId, e.ParentId ?? string.Empty,
                        e.Reason == StoreMessageModifiedEventArgs.ModifiedType.Deleted ? ChangeListItemType.Remove : e.Reason == StoreMessageModifiedEventArgs.ModifiedType.Modified ? ChangeListItemType.Modified : ChangeListItemType.Insert, e.Reason.ToString()));
                };
            }
        }

        /// <summary>
        /// Builds a deletion with no parent folder id, so the resulting change-list entry gets an
        /// empty parent.
        /// </summary>
        private void store_OnMessageDeleted(string EntryID)
        {
            Log("RDO store - Message Deleted");
            var args = new Belmetra.StoreMessageModifiedEventArgs();
            args.EntryId = EntryID;
            args.Reason = StoreMessageModifiedEventArgs.ModifiedType.Deleted;
            args.StoreId = _CurrentStore.EntryID; 
            this.OnMessageModified(args);
        }

        void Log(string s="")
        {
        }

        /// <summary>
        /// Moved3 reports both the message's new entry id and the id it had before the move.
        /// </summary>
        private void store_OnMessageMoved3(string EntryID, string OldParentEntryId, string NewParentEntryID, string OldEntryID)
        {
            Log("RDO store - Message Moved 3");
            // A move into Deleted Items is reported as Deleted under the old entry id, so the
            // single Remove it yields in WatchStores targets the id already recorded, and no
            // Insert follows.
            if (IsDeletedFolder(NewParentEntryID))
            {
                Logger.LogToFile("OnMessageMoved3 from store_OnMessageMoved3 message to deleted: " + LogItem(EntryID, _CurrentStore.EntryID));
                var args = new Belmetra.StoreMessageModifiedEventArgs();
                args.EntryId = OldEntryID;
                args.ParentId = NewParentEntryID;
                args.OldParentId = OldParentEntryId;
                args.Reason = StoreMessageModifiedEventArgs.ModifiedType.Deleted;
                args.StoreId = _CurrentStore.EntryID;
                this.OnMessageModified(args);
                return;
            }
            if (_CurrentStore == null)
                return;

            // Moved carries EntryOldId and OldParentId so that WatchStores can remove the old
            // entry before inserting EntryId under NewParentEntryID.
            var args2 = new Belmetra.StoreMessageModifiedEventArgs();
            args2.EntryId = EntryID;       // new ID of message
            args2.ParentId = NewParentEntryID;  // folder that message moved into
            args2.OldParentId = OldParentEntryId;   // folder message moved from
            args2.Reason = StoreMessageModifiedEventArgs.ModifiedType.Moved;
            args2.StoreId = _CurrentStore.EntryID;
            args2.EntryOldId = OldEntryID;   // old ID of message	
            OnMessageModified(args2);
        }

        /// <summary>
        /// Carries only the new entry id, with no old id or parent folders, so a listener cannot
        /// tell from it which entry to remove.
        /// </summary>
        private void store_OnMessageMoved(string EntryID)
        {
            Log("RDO store - Message Moved");
            if (_CurrentStore == null)
                return;

            var args = new Belmetra.StoreMessageModifiedEventArgs();
            args.EntryId = EntryID;       // new ID of message
            args.Reason = StoreMessageModifiedEventArgs.ModifiedType.Moved;
            args.StoreId = _CurrentStore.EntryID;
            OnMessageModified(args);
        }

        /// <summary>
        /// Compares a folder id with the store's Deleted Items entry id, which is looked up through
        /// the connector session once and then cached in _deletedID.
        /// </summary>
        bool IsDeletedFolder(string id)
        {
            if (_deletedID == string.Empty)
            {
                Redemption.RDOStore store = null;
                Redemption.RDOFolder folder = null;
                try
                {
                    store = ApplicationBase.MyOutlookConnector.RedemptionSessionCOM.GetStoreFromID(_CurrentStore.EntryID, System.Reflection.Missing.Value);
                    folder = store.GetDefaultFolder(Redemption.rdoDefaultFolders.olFolderDeletedItems);
                    ComGuard.AssertNotNull(folder, "Should never get null folder");
                    _deletedID = folder.EntryID;
                }
                catch (Exception)
                {
                    // On any failure the COM objects are released and _deletedID stays empty, so
                    // the next call repeats the lookup.
                    ComGuard.ReleaseComObject(store, "RDO");
                    ComGuard.ReleaseComObject(folder, "RDO");
                }

            }
            return id == _deletedID;
        }
        /// <summary>
        /// Applies the same Deleted Items rule as store_OnMessageMoved3, but this event has no old
        /// entry id, so only EntryID is passed on.
        /// </summary>
        private void store_OnMessageMovedEx(string EntryID, string OldParentEntryId, string NewParentEntryID)
        {
            Log("RDO store - Message Moved Ex");
            if (_CurrentStore == null)
                return;
            if (IsDeletedFolder(NewParentEntryID))
            {
                var args2 = new Belmetra.StoreMessageModifiedEventArgs();
                args2.EntryId = EntryID;       // new ID of message
                args2.ParentId = NewParentEntryID;  // folder that message moved into
                args2.OldParentId = OldParentEntryId;   // folder message moved from
                args2.Reason = StoreMessageModifiedEventArgs.ModifiedType.Deleted;
                args2.StoreId = _CurrentStore.EntryID;
                this.OnMessageModified(args2);
                return;
            }

            var args = new Belmetra.StoreMessageModifiedEventArgs();
            args.EntryId = EntryID;       // new ID of message
            args.ParentId = NewParentEntryID;  // folder that message moved into
            args.OldParentId = OldParentEntryId;   // folder message moved from
            args.Reason = StoreMessageModifiedEventArgs.ModifiedType.Moved;
            args.StoreId = _CurrentStore.EntryID;
            OnMessageModified(args);
        }

        /// <summary>
        /// Reported as Modified, which WatchStores turns into a Modified change-list item for the
        /// message in ParentEntryID.
        /// </summary>
        private void store_OnMessageModifiedEx(string EnrtryID, string ParentEntryID)
        {
            Log("RDO store - Message modified Ex");
            if (_CurrentStore == null)
                return;

            var args = new Belmetra.StoreMessageModifiedEventArgs();
            args.EntryId = EnrtryID;       // ID of message
            args.ParentId = ParentEntryID;  // folder that holds the message
            args.Reason = StoreMessageModifiedEventArgs.ModifiedType.Modified;
            args.StoreId = _CurrentStore.EntryID;
            OnMessageModified(args);
        }

        private void store_OnMessageModified(string EntryID)
        {
            Log("RDO store - Message modified");
            if (_CurrentStore == null)
                return;

            var args = new Belmetra.StoreMessageModifiedEventArgs();
            args.EntryId = EntryID;       // ID of message
            args.Reason = StoreMessageModifiedEventArgs.ModifiedType.Modified;
            args.StoreId = _CurrentStore.EntryID;
            OnMessageModified(args);
        }

        /// <summary>
        /// Returns the store's display name for log text. A marker string is returned if the
        /// session finds no store, and Const.UnInitializedError if the lookup throws.
        /// </summary>
        public static string LogItemStore(string p)
        {
            var result = string.Empty;
            try
            {
                var store = ApplicationBase.MyOutlookConnector.RedemptionSessionCOM.GetStoreFromID(p, System.Reflection.Missing.Value);
                if (store == null)
                    return "<store notfound>";
                result = store.Name;
            }
            catch (Exception)
            {
                result = Const.UnInitializedError;
            }
            return result;
        }

        /// <summary>
        /// An empty storeID passes Missing as the store argument, so the session locates the folder
        /// by its entry id alone. A missing folder also returns the store-not-found marker.
        /// </summary>
        public static string LogItemFolder(string p, string storeID="")
        {
            var result = string.Empty;
            try
            {
                Redemption.RDOFolder folder = null;
                if (storeID != string.Empty)
                {
                    folder = ApplicationBase.MyOutlookConnector.RedemptionSessionCOM.GetFolderFromID(p, storeID, System.Reflection.Missing.Value);
                }
                else
                {
                    folder = ApplicationBase.MyOutlookConnector.RedemptionSessionCOM.GetFolderFromID(p, System.Reflection.Missing.Value, System.Reflection.Missing.Value);
                }

                if (folder == null)
                    return "<store notfound>";
                result = folder.Name;
            }
            catch (Exception)
            {
                result = Const.UnInitializedError;
            }
            return result;
        }

        /// <summary>
        /// Returns the subject of the message found through the Outlook object model. Items that
        /// are not a MailItem give an empty string, a missing item gives a marker, and any
        /// exception gives Const.UnInitializedError.
        /// </summary>
        public static string LogItem(string EntryID, string p)
        {
            object o = null;
            var result = string.Empty;
            try
            {
                o = OutlookConnector.GetMessageObjectFromOOM(EntryID, p, "LogItem()");
                if (o == null)
                    return "<item notfound>";

                if (o is Microsoft.Office.Interop.Outlook.MailItem)
                    result = (o as Microsoft.Office.Interop.Outlook.MailItem).Subject;
            }
            catch (Exception)
            {
                result = Const.UnInitializedError;
            }
            return result;

        }
        /// <summary>
        /// Deleted becomes a Remove item in WatchStores, using the parent folder that held the
        /// message.
        /// </summary>
        private void store_OnMessageDeletedEx(string EntryID, string ParentEntryID)
        {
            Log("RDO store - Message Deleted Ex");
            if (_CurrentStore == null)
                return;

            var args = new Belmetra.StoreMessageModifiedEventArgs();
            args.EntryId = EntryID;       // ID of message
            args.ParentId = ParentEntryID;  // folder that held the message
            args.Reason = StoreMessageModifiedEventArgs.ModifiedType.Deleted;
            args.StoreId = _CurrentStore.EntryID;
            OnMessageModified(args);
        }

        /// <summary>
        /// Created becomes an Insert item in WatchStores, placed under ParentEntryID.
        /// </summary>
        private void store_OnMessageCreatedEx(string EntryID, string ParentEntryID)
        {
            Log("RDO store - Message created Ex");
            if (_CurrentStore == null)
                return;

            var args = new Belmetra.StoreMessageModifiedEventArgs();
            args.EntryId = EntryID;       // ID of message
            args.ParentId = ParentEntryID;  // folder that holds the message
            args.Reason = StoreMessageModifiedEventArgs.ModifiedType.Created;
            args.StoreId = _CurrentStore.EntryID;
            OnMessageModified(args);
        }

        /// <summary>
        /// Reported as NewMail rather than Created, through the overload that sets only the entry
        /// id and the reason.
        /// </summary>
        private void store_OnMessageCreated(string EntryID)
        {
            Log("RDO store - Message Created");
            OnMessageModified(EntryID, StoreMessageModifiedEventArgs.ModifiedType.NewMail);
        }

        private void StoreWatcher_OnNewMail(string EntryID)
        {
            Log("RDO store - Message New Mail");
            OnMessageModified(EntryID, StoreMessageModifiedEventArgs.ModifiedType.NewMail);
        }

        /// <summary>
        /// Copied falls into the Insert branch of the WatchStores mapping, with no store or parent
        /// id set.
        /// </summary>
        private void StoreWatcher_OnMessageCopied(string EntryID)
        {
            Log("RDO store - Message Copied");
            OnMessageModified(EntryID, StoreMessageModifiedEventArgs.ModifiedType.Copied);
        }

        /// <summary>
        /// Builds arguments with only EntryId and Reason, so StoreId and ParentId stay unset; the
        /// arguments are created only when there is a subscriber.
        /// </summary>
        protected virtual void OnMessageModified(string entryId, StoreMessageModifiedEventArgs.ModifiedType reason)
        {
            Log("RDO store - Message message modified");
            if (MessageModified != null)
            {
                var arg = new StoreMessageModifiedEventArgs();
                arg.EntryId = entryId;
                arg.Reason = reason;
                MessageModified(this, arg);
            }
        }

        /// <summary>
        /// Passes the prepared arguments on unchanged; with no subscriber the event is dropped.
        /// </summary>
        protected virtual void OnMessageModified(StoreMessageModifiedEventArgs e)
        {
            Log("RDO store - Message modified re-raise");
            if (MessageModified != null)
                MessageModified(this, e);
        }
    }
}
