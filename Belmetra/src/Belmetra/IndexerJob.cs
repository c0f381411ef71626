/*
 * Runs indexing passes on a background worker and keeps every piece of run state in static fields.
 * StartIndexing checks policy and state, sets the progress state to Running and starts a
 * BackgroundWorker. Its OnDoWork handler calls RunIndexJob, which takes a snapshot of the main
 * change list, walks the configured folder tree through ExploreFolder (which calls IndexFolder,
 * and through it IndexMapiFolder or IndexLocalFolder), and then applies the queued Outlook and
 * file changes. FinishRun closes every run: it releases the index, saves markers and the change
 * list, and returns the state to Idle. Pause works through resumeEvent and WaitIfPaused.
 * Cancellation works through CheckCancellation, which throws an exception whose message every
 * catch compares before rethrowing it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Threading;
using System.Windows.Forms;

using Lucene.Net.Documents;
using Redemption;
using RS = VBAuswertung.RegistryHelper;

namespace Belmetra
{
    /// <summary>
    /// All state is static and shared by every run. StartIndexing refuses to start while the
    /// progress state is Running, so only one run uses it at a time.
    /// </summary>
    public static class IndexerJob
    {
        /// <summary>
        /// FinishRun sets this to zero at its start and raises it after each stage of its work, so
        /// the value tells how far the closing-down steps got.
        /// </summary>
        private static int stopStep = 0;

        /// <summary>
        /// The index document count that FinishRun read at the end of the previous run in this
        /// process. It starts at 0, so the first run never logs a drop.
        /// </summary>
        private static int lastDocumentCount = 0;

        /// <summary>
        /// -1 means the delay setting has not been read yet.
        /// </summary>
        private static int itemDelayMs = -1;

        /// <summary>
        /// Counts ApplyItemDelay calls since the delay setting was last read. It goes back to 0
        /// each time the setting is read again.
        /// </summary>
        private static int itemDelayCounter = 0;

        private static long baselineWorkingSet = 0;

        private static long baselineVirtualMemory = 0;

        private static int itemsSinceCheck = 0;

        /// <summary>
        /// Counts documents reported to CountProcessed since the last forced collection.
        /// RunIndexJob sets it to 0 at the start of each run, and CountProcessed resets it once it
        /// reaches 50.
        /// </summary>
        private static int itemsSinceCollect = 0;

        /// <summary>
        /// Counts documents since the last attachment cleanup and memory check in CountProcessed.
        /// RunIndexJob resets it at each run start. CountProcessed resets it only when AutoCleanup
        /// is on.
        /// </summary>
        private static int itemsSinceCleanup = 0;

        /// <summary>
        /// GetIndexStatusText reads this to choose the progress text. RunIndexJob sets IndexingFull
        /// first, then IndexingRealtimeMAPI (only when Redemption is available), then
        /// IndexingRealtimeFS. Nothing here sets it back to None after a run.
        /// </summary>
        public static IndexPhase CurrentPhase = IndexPhase.None;

        /// <summary>
        /// Set at the start of each run to the document count that TryGetIndexStats reports for the
        /// index, and left at 0 if no count is read.
        /// </summary>
        public static int IndexedDocumentCount = 0;

        /// <summary>
        /// The copy of the main change list that RunIndexJob takes before clearing that list.
        /// IndexOutlookChanges and IndexFileChanges read their entries from it. FinishRun appends
        /// it to the main list again only when the run was cancelled.
        /// </summary>
        private static MyChangeList pendingChanges = new MyChangeList();

        /// <summary>
        /// Holds the last text passed to SetStatus. ClearStatus raises its event without changing
        /// this field, so the old text stays readable here.
        /// </summary>
        public static string StatusMessage = String.Empty;

        /// <summary>
        /// Entry ids of junk and deleted-items folders, each followed by a separator, filled once
        /// by GetSpecialFolderIds. IsJunkFolder tests membership with Contains on the whole string.
        /// </summary>
        public static string SkipFolderIds = String.Empty;

        /// <summary>
        /// StartIndexing resets this at every start. FinishRun adds its value to the run overview
        /// only when it is not zero.
        /// </summary>
        private static int reportedIssueCount = 0;

        /// <summary>
        /// Cleared by StartIndexing. It is set when Outlook cannot be made ready or Redemption
        /// cannot be initialized. The run still goes on in both cases, and later steps test
        /// _cachedRDOAvailable instead.
        /// </summary>
        public static string StartupError = String.Empty;

        /// <summary>
        /// Documents counted through CountProcessed in the current run. StartIndexing and
        /// RunIndexJob both set it to 0. FinishRun uses it for the finished summary and the
        /// items-per-second log line.
        /// </summary>
        private static int processedCount = 0;

        /// <summary>
        /// True between a pause and the matching resume. WaitIfPaused reads it through IsPaused.
        /// Only SetPaused changes it, together with resumeEvent, so the flag and the event stay in
        /// step.
        /// </summary>
        private static bool paused = false;

        /// <summary>
        /// Set by StartIndexing. A realtime run skips folder exploration, stamps
        /// LastRTIndexingEnded instead of the regular end time, leaves the cancel flags in
        /// IndexerProperties unchanged and sends an empty summary.
        /// </summary>
        private static bool realtimeRun = false;

        /// <summary>
        /// When true, RunIndexJob clears the index with history before it reads anything from it.
        /// </summary>
        private static bool rebuildIndex = false;

        /// <summary>
        /// Records whether the current run was started by the user. StartIndexing sets it on every
        /// start.
        /// </summary>
        public static bool isManualRun = false;

        /// <summary>
        /// Starts signaled, so WaitIfPaused passes straight through until a pause resets it.
        /// </summary>
        private static ManualResetEvent resumeEvent = new ManualResetEvent(true);

        /// <summary>
        /// Set by RequestCancel and cleared at the start of RunIndexJob. While it is set,
        /// CheckCancellation throws. FinishRun reads it to decide between the stopped and finished
        /// outcomes and whether pendingChanges go back into the main list.
        /// </summary>
        public static bool CancelRequested = false;

        /// <summary>
        /// StopIndexing copies its dontDisconnect argument here. For a cancelled regular run,
        /// FinishRun stores it as canceledByShutdown, and GetIndexStatusText later uses that to
        /// choose the skip reason text.
        /// </summary>
        private static bool stopByShutdown = false;

        private static bool secondaryRun = false;

        /// <summary>
        /// Set when RunIndexJob starts its real work. FinishRun measures the duration and the
        /// items-per-second rate from it.
        /// </summary>
        private static DateTime runStartTime = DateTime.MinValue;

        /// <summary>
        /// Raised after each stage of RunIndexJob and logged when the run fails or is cancelled, so
        /// the log shows which stage was reached.
        /// </summary>
        private static int runStep = 0;

        private static int previousDocumentCount = 0;

        /// <summary>
        /// StartIndexing sets Running before the worker starts. FinishRun sets Idle at the end.
        /// GetIndexStatusText and StopIndexing use this value to decide what to do.
        /// </summary>
        private static IndexProgressState progressState = IndexProgressState.Idle;

        /// <summary>
        /// The thread running OnDoWork. WaitForThread joins this thread. When the worker itself
        /// calls WaitForThread, that join can only time out, so it acts as a timed sleep. The field
        /// keeps pointing at the old thread after the run ends.
        /// </summary>
        private static System.Threading.Thread workerThread = null;

        /// <summary>
        /// StartIndexing replaces this with a new BackgroundWorker on every start.
        /// OnWorkerCompleted disposes the finished one and sets the field to null if it still
        /// points to it. CheckCancellation and RequestCancel both go through this field.
        /// </summary>
        private static BackgroundWorker worker = new BackgroundWorker();

        /// <summary>
        /// The shared Outlook connector. Its Redemption session opens messages, folders and stores
        /// for every pass in this class. FinishRun disconnects Redemption at the end of each run.
        /// </summary>
        private static OutlookConnector connector =
            new OutlookConnector(global::ResourceStrings.Get(-2120052522));

        private static ArrayList memoryBallast = new ArrayList();

        /// <summary>
        /// Applies the queued Outlook entries of the change list to the index. For every entry
        /// inside the age window, its documents are first deleted by entry id. Insert and Modified
        /// entries are then extracted again through MailExtractor and added with a sort field.
        /// Folders are looked up through a FolderInfoList made for this call, so each folder is
        /// opened and its parent searched at most once per call. Cancellation is rethrown. Any
        /// other failure of the outer block makes the method return false, which RunIndexJob
        /// ignores.
        /// </summary>
        private static bool IndexOutlookChanges(StoreSyncInfo root, MyChangeList changes)
        {
            // Only the outer catch clears this flag. A failure inside the per-item catch leaves it
            // true.
            bool success = true;
            int documentCount = 0;
            int skippedCount = 0;
            int removedCount = 0;
            int processed = 0;
            int indexed = 0;

            // With realtime Outlook indexing off, this counts as success and the Outlook entries
            // are left untouched.
            if (GetSettings().RealtimeIndexingForOL == false)
            {
                Logger.LogToFile(global::ResourceStrings.Get(-2120045388));

                return true;
            }

            global::MailExtractor extractor = null;

            try
            {
                SetStatus(LanguageService.GetResourceString(global::ResourceStrings.Get(-2120045423)));

                // Every delete and add in this method goes to this one index reader path.
                string indexPath = GetSettings().GetIndexReaderPath();

                GetSettings().GetAttachmentPath();

                // One extractor serves the whole call. It works on the connector's Redemption
                // session and is closed in the finally block.
                extractor = new global::MailExtractor();

                extractor.SetSession(connector.RedemptionSessionCOM);

                // Counts entries inside the age window, starting at 1. The count goes into each
                // document's sort key, so documents keep the order of the change list.
                int itemNumber = 0;

                // The cache lives only for this call and is not saved, so the next call resolves
                // folders again.
                FolderInfoList folderCache = new FolderInfoList();

                // Entries are visited in list order. File entries are passed over here and handled
                // by IndexFileChanges from the same list.
                for (int index = 0; index < changes.Items.Count; index++)
                {
                    ChangeListItem changeListItem = changes.Items[index];
                    if (changeListItem.ItemSource == ChangeListItemSoure.Outlook)
                    {
                        // The cut-off counts positions in the whole change list, file entries
                        // included. Only Outlook entries at positions 0 to 200 are considered; the
                        // first Outlook entry beyond that ends the loop.
                        if (index > 200)
                        {
                            break;
                        }

                        TimeSpan age = DateTime.Now - changeListItem.Fired;
                        // Outlook changes older than three hours are skipped rather than indexed,
                        // while file changes use a twelve-hour window. Because the run began by
                        // clearing the main change list, skipped entries are not retried.
                        if (age.TotalHours <= 3.0)
                        {
                            // Counts every entry that passed the age test, including entries
                            // skipped later for their type, their folder or an empty extraction.
                            // This count is what the summary log reports as processed.
                            processed++;

                            // Pause, delay and cancellation are checked once per entry before any
                            // index work, so a pause or stop takes effect between items rather
                            // than in the middle of one.
                            WaitIfPaused();

                            ApplyItemDelay();

                            CheckCancellation();

                            itemNumber++;

                            try
                            {
                                int deletedCount = 0;

                                // Existing documents for this entry are deleted before the item
                                // type is checked. A Remove leaves nothing behind, and an Insert
                                // or Modified item that later fails or yields no documents also
                                // leaves no stale copy.
                                global::PathHasher.DeleteDocumentsByTerm(indexPath, global::ResourceStrings.Get(-2120059844), changeListItem.EntryID);

                                // A Remove ends here, because its documents were already deleted
                                // above by entry id. removedCount counts these entries.
                                if (changeListItem.ItemType == ChangeListItemType.Remove)
                                {
                                    removedCount++;

                                    continue;
                                }

                                // Any entry type other than Insert, Modified and Remove is dropped
                                // after the delete above, so it also loses its documents.
                                if (changeListItem.ItemType != ChangeListItemType.Insert &&
                                    changeListItem.ItemType != ChangeListItemType.Modified)
                                {
                                    continue;
                                }

                                // GetChangedItemDocuments fills these keys through ref parameters.
                                // Any key it leaves empty is still passed to a delete below,
                                // except the secondary key, which is checked first.
                                string primaryKey = string.Empty;

                                string entryKey = string.Empty;

                                string secondaryKey = string.Empty;

                                GetIndexerProperties().GetStoreMarker(changeListItem.FolderID);

                                StoreSyncInfo parentInfo = null;

                                // FindByEntryId gives null for an empty FolderID, so such entries
                                // go through ResolveMailStoreInfo every time.
                                StoreSyncInfo folderInfo = folderCache.FindByEntryId(changeListItem.FolderID);

                                if (folderInfo == null)
                                {
                                    // ResolveMailStoreInfo opens the message to learn its folder
                                    // and store. A null result means the message or its folder
                                    // could not be opened, and the entry is dropped without a log
                                    // line.
                                    folderInfo = ResolveMailStoreInfo(connector, changeListItem, folderCache);

                                    if (folderInfo == null)
                                    {
                                        continue;
                                    }

                                    // ResolveMailStoreInfo can hand back a folder that is already
                                    // cached, whose parent was resolved earlier. Otherwise the
                                    // parent is searched once and cached with the folder, so later
                                    // changes in the same folder skip the tree search.
                                    if (folderCache._hash.ContainsKey(folderInfo.FolderEntryID))
                                    {
                                        parentInfo = folderInfo._cachedMostSpecificParent;
                                    }
                                    else
                                    {
                                        // The search starts at the configured root and walks down
                                        // through the nodes whose entry id occurs in the folder's
                                        // ancestor id list, which BuildFolderPath produced.
                                        parentInfo = FindByParentIds(ApplicationBase.Settings.Root, folderInfo._cachedCmpleteParentFolderIDlist);

                                        folderInfo._cachedMostSpecificParent = parentInfo;

                                        folderCache._hash.Add(folderInfo.FolderEntryID, folderInfo);
                                    }
                                }
                                else
                                {
                                    parentInfo = folderInfo._cachedMostSpecificParent;
                                }

                                // Only items under a configured node that has a known store level
                                // and is marked for content indexing are indexed. Anything else is
                                // skipped silently.
                                if (parentInfo == null)
                                {
                                    continue;
                                }

                                if (parentInfo.StoreLevel == StoreLevel.Unknown || parentInfo.StoreLevel == StoreLevel.Root)
                                {
                                    continue;
                                }

                                if (!parentInfo.MarkedAsIndexPlainContent)
                                {
                                    continue;
                                }

                                // The profile addresses are taken from ApplicationBase's
                                // connector, while the Redemption session comes from this class's
                                // connector, which SetSession received above.
                                ArrayList documents = extractor.GetChangedItemDocuments(changeListItem.EntryID, changeListItem.StoreID, folderInfo, GetSettings(), ApplicationBase.MyOutlookConnector._cachedRDOProfileAddresses, ref primaryKey, ref entryKey, ref secondaryKey);

                                if (documents == null ||
                                    documents.Count == 0)
                                {
                                    // An item that yields no documents is logged only under the
                                    // debug flag. Its older documents were already deleted at the
                                    // start of the entry.
                                    if (ApplicationBase.RTI_DEBUG_FLAG)
                                    {
                                        Logger.LogToFile(global::ResourceStrings.Get(-2120045452) + changeListItem.EntryID);
                                    }

                                    continue;
                                }

                                // Older documents are deleted under every key the extractor
                                // reported before the new ones are added. Re-indexing an item
                                // therefore replaces its documents instead of duplicating them.
                                // The secondary key is used only when the extractor filled it.
                                deletedCount += global::PathHasher.DeleteDocumentsByTerm(indexPath, global::ResourceStrings.Get(-2120059692), primaryKey);

                                deletedCount += global::PathHasher.DeleteDocumentsByTerm(indexPath, global::ResourceStrings.Get(-2120059844), entryKey);

                                if (secondaryKey != string.Empty)
                                {
                                    deletedCount += global::PathHasher.DeleteDocumentsByTerm(indexPath, global::ResourceStrings.Get(-2120059896), secondaryKey);
                                }

                                removedCount += deletedCount;

                                int count = documents.Count;

                                documentCount += count;

                                // CountProcessed adds the document count, not 1, to the run total.
                                // It can also force a collection, or a cleanup pause when
                                // AutoCleanup is on.
                                CountProcessed(count, false);

                                // indexed counts change entries, while documentCount counts the
                                // documents they produced.
                                indexed++;

                                if (documents.Count > 0)
                                {
                                    for (int documentIndex = 0; documentIndex < documents.Count; documentIndex++)
                                    {
                                        Document document = documents[documentIndex] as Document;

                                        // The sort field is stored but not indexed. Its number
                                        // parts keep the documents of one change in item order and
                                        // then in document order.
                                        document.Add(new Field(global::ResourceStrings.Get(-2120045484),
                                                               BuildSortKey(global::ResourceStrings.Get(-2120045480) + changeListItem.Desc, itemNumber, documentIndex),
                                                               Field.Store.YES, Field.Index.NO));

                                        // Each document is written to the index at indexPath. The
                                        // writer and reader are released only after the whole
                                        // loop.
                                        global::PathHasher.AddDocument(indexPath, document);

                                        global::PathHasher.CountMatchingDocuments(indexPath, global::ResourceStrings.Get(-2120059692), primaryKey);
                                    }

                                    // Clearing and dropping the list releases the documents before
                                    // the collection that follows, which keeps memory flat over
                                    // long change lists.
                                    documents.Clear();

                                    documents = null;
                                }

                                // A collection runs after every indexed change, in addition to the
                                // one CountProcessed may trigger.
                                Support.CCollect();
                            }
                            catch (Exception e)
                            {
                                // Only the cancellation exception raised by CheckCancellation
                                // leaves the loop. Any other failure of a single item is dropped,
                                // and the next item is processed.
                                if (e.Message == global::ResourceStrings.Get(-2120045501))
                                {
                                    throw;
                                }
                            }
                        }
                    }
                }

                // Releases the index writer and reader once the loop has finished. The log line
                // after it reports the processed, indexed and skipped counts.
                global::PathHasher.DisposeWriterAndReader();

                Logger.LogToFile(global::ResourceStrings.Get(-2120045505) + processed + global::ResourceStrings.Get(-2120045540) + indexed + global::ResourceStrings.Get(-2120045565) + skippedCount);
            }
            catch (Exception ex)
            {
                // The outer failure text goes to the log only under the debug flag. For failures
                // other than cancellation, the full exception is logged after the check below.
                if (ApplicationBase.RTI_DEBUG_FLAG)
                {
                    Logger.LogToFile(global::ResourceStrings.Get(-2120045060) + ex.Message);
                }

                success = false;

                // Cancellation is rethrown after success is cleared. The finally block still saves
                // the indexer properties and clears the status.
                if (ex.Message == global::ResourceStrings.Get(-2120045501))
                {
                    throw;
                }

                Logger.LogToFile(global::ResourceStrings.Get(-2120045091), ex);
            }
            finally
            {
                try
                {
                    // The indexer properties are saved on every exit, including cancellation, so
                    // marker changes made before the failure are kept.
                    ApplicationBase.IndexerProperties.SaveToFile(GetSettings().GetIndexingPropertiesPath());

                    // The extractor can still be null here when the failure came before it was
                    // created, for example while reading the settings.
                    if (extractor != null)
                    {
                        extractor.Close();
                    }

                    Support.CCollect();
                }
                catch (Exception ex)
                {
                    if (ApplicationBase.RTI_DEBUG_FLAG)
                    {
                        Logger.LogToFile(global::ResourceStrings.Get(-2120045148) + ex.Message);
                    }
                }

                // Raises the empty location status even while a cancellation is propagating, so
                // the UI does not keep showing this phase.
                ClearStatus();
            }

            return success;
        }

        /// <summary>
        /// Builds the StoreSyncInfo for the folder that holds a changed message. It opens the
        /// message through GetMailItem and takes the message's parent folder. When the cache holds
        /// that folder with a non-empty path, the cached object is returned. Otherwise the store
        /// kind, PST paths, store and folder names and ids, the display path and the ancestor id
        /// list are filled in. Adding the result to the cache is left to IndexOutlookChanges.
        /// </summary>
        public static StoreSyncInfo ResolveMailStoreInfo(OutlookConnector outlookConnector, ChangeListItem changeListItem, FolderInfoList folderCache)
        {
            StoreSyncInfo storeSyncInfo = new StoreSyncInfo();

            RDOMail mail = null;

            RDOFolder folder = null;

            RDOStore store = null;

            try
            {
                mail = GetMailItem(outlookConnector, changeListItem);

                // Each COM object is tracked under the same label as soon as it is taken, and the
                // finally block releases it whether or not the method returns early.
                global::ComGuard.Track(mail, global::ResourceStrings.Get(-2120045179));

                // Returns null when the message or its folder cannot be opened. Any later
                // exception is swallowed, and the partly filled new info is returned, possibly
                // with an empty path.
                if (mail == null)
                {
                    return null;
                }

                folder = mail.Parent as RDOFolder;

                global::ComGuard.Track(folder, global::ResourceStrings.Get(-2120045179));

                if (folder == null)
                {
                    return null;
                }

                // A cached folder with an empty path is thrown out and resolved again. Only a
                // cached folder with a path is returned as is.
                if (folderCache._hash.ContainsKey(folder.EntryID))
                {
                    // When the cached entry has an empty path, storeSyncInfo keeps pointing at
                    // that cached object after it leaves the cache. The fields below therefore
                    // overwrite that same object instead of a fresh one.
                    storeSyncInfo = folderCache._hash[folder.EntryID] as StoreSyncInfo;

                    if (storeSyncInfo.Path == string.Empty)
                    {
                        folderCache._hash.Remove(folder.EntryID);
                    }
                    else
                    {
                        return storeSyncInfo;
                    }
                }

                store = mail.Store;

                global::ComGuard.Track(store, global::ResourceStrings.Get(-2120045179));

                MAPIStoreKind storeKind;

                string pstPath = string.Empty;

                string uncPstPath = string.Empty;

                // Reads the store kind and the two PST path forms through out parameters. Both
                // path variables start empty, so a store without them keeps empty strings.
                Support.GetMAPIStoreProperties(store, out storeKind, out pstPath, out uncPstPath);

                storeSyncInfo.StoreType = StoreType.MAPI;

                storeSyncInfo.StoreMAPIKind = storeKind;

                storeSyncInfo.UNCPSTPath = uncPstPath;

                storeSyncInfo.PSTPath = pstPath;

                storeSyncInfo.StoreName = store.Name;

                storeSyncInfo.StoreEntryID = store.EntryID;

                storeSyncInfo.FolderName = folder.Name;

                storeSyncInfo.FolderEntryID = folder.EntryID;

                string parentFolderIdList = string.Empty;

                // The ancestor id list from BuildFolderPath is kept on the info. FindByParentIds
                // later matches configured nodes against it.
                storeSyncInfo.Path = BuildFolderPath(folder, folderCache, out parentFolderIdList);

                storeSyncInfo._cachedCmpleteParentFolderIDlist = parentFolderIdList;
            }
            catch (Exception)
            {
            }
            finally
            {
                // COM objects are released in the reverse order of acquisition, whichever way the
                // method exits.
                global::ComGuard.Release(store, global::ResourceStrings.Get(-2120045179));

                store = null;

                global::ComGuard.Release(folder, global::ResourceStrings.Get(-2120045179));

                folder = null;

                global::ComGuard.Release(mail, global::ResourceStrings.Get(-2120045179));

                mail = null;
            }

            return storeSyncInfo;
        }

        /// <summary>
        /// Builds the display path by walking up the parent chain, stopping early at a cached
        /// ancestor. The id list holds this folder's entry id, a separator, the parent's list and
        /// another separator. FindByParentIds matches entries against it by substring. If reading a
        /// parent fails, the path falls back to the folder name alone.
        /// </summary>
        public static string BuildFolderPath(RDOFolder folder, FolderInfoList cachedFolderInfo, out string parentFolderIdList)
        {
            // The out value is set first, so the null return below hands back an empty list as
            // well as an empty path.
            parentFolderIdList = string.Empty;

            if (folder == null)
            {
                return string.Empty;
            }

            StoreSyncInfo cachedInfo;

            // A folder already in the cache supplies its stored path, plus its id list with one
            // more separator appended, and the walk stops here.
            if (cachedFolderInfo._hash.ContainsKey(folder.EntryID))
            {
                cachedInfo = (StoreSyncInfo)cachedFolderInfo._hash[folder.EntryID];

                parentFolderIdList = cachedInfo._cachedCmpleteParentFolderIDlist +
                                     global::ResourceStrings.Get(-2120079297);

                return cachedInfo.Path;
            }

            // The path starts as the folder's own name and is replaced below only when the parent
            // yields a non-empty path.
            string folderPath = folder.Name;

            // The folder's own id comes first, so the finished list runs from this folder upwards.
            // With the separator written s, a top folder C gives C s s (its id, s, the empty
            // parent list, s), and its child B gives B s followed by that, then one more s.
            parentFolderIdList = parentFolderIdList + folder.EntryID + global::ResourceStrings.Get(-2120079297);

            RDOFolder parentFolder = null;

            try
            {
                // When Parent yields null, the recursive call returns an empty path and an empty
                // list, so the chain ends at this folder.
                parentFolder = folder.Parent;

                global::ComGuard.Track(parentFolder, global::ResourceStrings.Get(-2120045185));

                string parentIdList = string.Empty;

                string parentPath = BuildFolderPath(parentFolder, cachedFolderInfo, out parentIdList);

                parentFolderIdList = parentFolderIdList + parentIdList + global::ResourceStrings.Get(-2120079297);

                // A parent with an empty path adds nothing, so the top of the chain contributes
                // only its own name.
                if (parentPath != string.Empty)
                {
                    // Joins the parent's path, a separator text and this folder's name, so a
                    // three-level chain gives three names joined by that text.
                    folderPath = parentPath + global::ResourceStrings.Get(-2120061196) + folder.Name;
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                // The parent COM object is released even when the recursion or a name read throws.
                global::ComGuard.Release(parentFolder, global::ResourceStrings.Get(-2120045185));

                parentFolder = null;
            }

            return folderPath;
        }

        /// <summary>
        /// Tries four lookups in turn: the Exchange COM folder id, the folder id, the store id, and
        /// finally the entry id alone. The first one that yields a message wins. Exceptions from
        /// each attempt are swallowed, and null is returned when all four fail.
        /// </summary>
        public static RDOMail GetMailItem(OutlookConnector outlookConnector, ChangeListItem changeListItem)
        {
            // Each attempt below calls GetMessageFromID with the same entry id and a different
            // second argument. Missing.Value leaves the optional arguments unset.
            RDOMail mail = null;

            try
            {
                // The first attempt passes the Exchange COM folder id that the change entry
                // recorded.
                mail = ((IRDOSession)outlookConnector._RedemptionSessionCOM).GetMessageFromID(changeListItem.EntryID, changeListItem.FolderExchangeCOMID, Missing.Value);

                if (mail != null)
                {
                    return mail;
                }
            }
            catch (Exception)
            {
            }

            try
            {
                mail = ((IRDOSession)outlookConnector._RedemptionSessionCOM).GetMessageFromID(changeListItem.EntryID, changeListItem.FolderID, Missing.Value);

                if (mail != null)
                {
                    return mail;
                }
            }
            catch (Exception)
            {
            }

            try
            {
                // The third attempt passes the store id, for entries whose folder hints did not
                // resolve.
                mail = ((IRDOSession)outlookConnector._RedemptionSessionCOM).GetMessageFromID(changeListItem.EntryID, changeListItem.StoreID, Missing.Value);

                if (mail != null)
                {
                    return mail;
                }
            }
            catch (Exception)
            {
            }

            try
            {
                // The last attempt passes the entry id alone, leaving the session to find the
                // message without a folder or store hint.
                mail = ((IRDOSession)outlookConnector._RedemptionSessionCOM).GetMessageFromID(changeListItem.EntryID, Missing.Value, Missing.Value);

                if (mail != null)
                {
                    return mail;
                }
            }
            catch (Exception)
            {
            }

            return null;
        }

        /// <summary>
        /// Walks one configured node of the folder tree. It copies the node and returns early for
        /// unmarked leaves, folders that policy disallows, the index folder itself and junk
        /// folders. Otherwise it indexes the folder's own items through IndexFolder (below depth
        /// 0), gathers subfolders through GetSubFolders and recurses into each one, adding every
        /// explored child to the copy. The out flag tells the parent whether this subtree counts as
        /// fully explored. A false flag makes the parent count this node as a failed subfolder.
        /// </summary>
        private static StoreSyncInfo ExploreFolder(string oldPath, StoreSyncInfo source, StoreSyncInfo parent, Storemarker parentMarker,
                                                   string storeLocationPath, int depth, out bool useCachedData)
        {
            // currentPath is the path handed to IndexFolder and down to the children. At store
            // level it restarts from the store's name.
            string currentPath = oldPath;

            useCachedData = false;

            // The copy collects the explored children. source keeps the configured subfolder list
            // that GetSubFolders reads.
            StoreSyncInfo folder = source.CopyPlain();

            // An unmarked folder with no configured subfolders is returned as a copy right away,
            // without a marker, log line or policy check. It counts as explored.
            if (source.MarkedAsIndexPlainContent == false && source.SubFolderCount() == 0)
            {
                useCachedData = true;

                return folder;
            }

            // completeFolder is used for the status text and becomes the next level's
            // storeLocationPath. At the root, where storeLocationPath is empty, it is just the
            // folder name.
            string completeFolder = folder.FolderName;

            try
            {
                if (storeLocationPath != string.Empty)
                {
                    // Path.Combine throws on characters that are invalid in paths. The catch joins
                    // the parts by hand, adding the separator only when the store path does not
                    // already end with it.
                    completeFolder = Path.Combine(storeLocationPath, folder.FolderName);
                }
            }
            catch (Exception)
            {
                if (storeLocationPath.EndsWith(global::ResourceStrings.Get(-2120067341)))
                {
                    completeFolder = storeLocationPath + folder.FolderName;
                }
                else
                {
                    completeFolder = storeLocationPath + global::ResourceStrings.Get(-2120067341) + folder.FolderName;
                }
            }

            bool allowPhysicalFolder = IsIndexingAllowed(source);

            if (allowPhysicalFolder == false)
            {
                Logger.LogToFile(global::ResourceStrings.Get(-2120045225) + source.FolderName);

                // For a folder that policy disallows, the original object is returned, not the
                // copy, and the flag stays false. The parent therefore counts this folder as a
                // failed subfolder.
                return source;
            }

            // The indent grows by one resource text per depth level. It is put in front of this
            // folder's log lines, so the log shows the tree shape.
            string indent = string.Empty;

            for (int level = 0; level < depth; level++)
            {
                indent += global::ResourceStrings.Get(-2120078620);
            }

            // The marker is looked up by folder id. If none exists, one is created under the
            // parent node, which is null at the root.
            Storemarker storemarker = GetIndexerProperties().GetStoreMarker(folder.GetFolderID());

            if (storemarker == null)
            {
                Logger.LogDeep(global::ResourceStrings.Get(-2120045263), true);

                storemarker = GetIndexerProperties().CreateStoreMarker(folder, parent, folder.FolderName);
            }

            // Writes one log line per folder with flags for content marking, plain indexing
            // completed last run, exploring completed last run, the watermark time and the
            // configured subfolder count.
            Logger.LogToFile(indent + folder.FolderName + global::ResourceStrings.Get(-2120073807) +
                             Support.DescBool(folder.MarkedAsIndexPlainContent, global::ResourceStrings.Get(-2120045268), string.Empty) + global::ResourceStrings.Get(-2120073807) +
                             Support.DescBool(storemarker._completedPlainIndexOnLastRun, global::ResourceStrings.Get(-2120045293), string.Empty) + global::ResourceStrings.Get(-2120073807) +
                             Support.DescBool(storemarker._completedExploringOnLastRun, global::ResourceStrings.Get(-2120045299), string.Empty) + global::ResourceStrings.Get(-2120073807) +
                             Support.DescBool(storemarker.Watermark != DateTime.MinValue, global::ResourceStrings.Get(-2120044802) + Support.GetMyTime(storemarker.Watermark), string.Empty) + global::ResourceStrings.Get(-2120073807) +
                             Support.DescBool(folder.SubFolders.Length > 0, global::ResourceStrings.Get(-2120044830) + folder.SubFolders.Length.ToString(), string.Empty));

            // Both messages are cleared first, so text from an earlier run does not stay when this
            // pass returns early.
            storemarker.MessageIndexing = string.Empty;

            storemarker.MessageExploring = string.Empty;

            // A folder whose path contains the index path is skipped, so the index files are not
            // fed back into the index. It is still reported as explored.
            if (source.Path.Contains(GetSettings().IndexPath))
            {
                useCachedData = true;

                storemarker.MessageExploring = global::ResourceStrings.Get(-2120044841);

                // The properties are saved here because this return comes before the try block
                // whose finally would record the exploring message.
                GetIndexerProperties().SaveToFile(GetSettings().GetIndexingPropertiesPath());

                return folder;
            }

            if (GetSettings().SkipJunkFolders &&
                folder.FolderEntryID != string.Empty &&
                IsJunkFolder(folder.FolderEntryID, folder.FolderName))
            {
                Logger.LogToFile(indent + global::ResourceStrings.Get(-2120044856) + folder.FolderName);

                storemarker.MessageExploring = global::ResourceStrings.Get(-2120044884);

                GetIndexerProperties().SaveToFile(GetSettings().GetIndexingPropertiesPath());

                return folder;
            }

            // These three values decide at the end whether the subtree counts as explored. They
            // also feed the summary and the detailed log.
            int failedSubFolders = 0;

            int errors = 0;

            ArrayList subFolders = new ArrayList();

            string lastError = string.Empty;

            try
            {
                // A store node starts a new path from its own name, so paths below it do not carry
                // the root's name.
                if (folder.StoreLevel == StoreLevel.Store)
                {
                    currentPath = folder.FolderName;
                }

                // BelmetraServer and SharedIndex stores are neither indexed nor explored here. The
                // out flag stays false for them.
                if (folder.StoreType != StoreType.BelmetraServer && folder.StoreType != StoreType.SharedIndex)
                {
                    // Depth 0 is the configured root, which is only explored, never indexed
                    // itself.
                    if (depth != 0)
                    {
                        SetStatus(LanguageService.GetResourceString(global::ResourceStrings.Get(-2120044921)) + global::ResourceStrings.Get(-2120077461) + Support.TrimInMiddle(completeFolder.Replace(global::ResourceStrings.Get(-2120044938), global::ResourceStrings.Get(-2120061196)), 100));

                        IndexFolder(currentPath, folder, storemarker, indent);
                    }

                    CheckCancellation();

                    // After a cancelled run, a folder whose subtree was fully explored then is not
                    // explored again. lastError is set to a note, so MessageExploring and the
                    // detailed log record why.
                    if (!GetIndexerProperties().LatestRunWithoutCancel && storemarker._completedExploringOnLastRun)
                    {
                        Logger.LogToFile(indent + global::ResourceStrings.Get(-2120044929));

                        useCachedData = true;

                        lastError = global::ResourceStrings.Get(-2120044993);
                    }
                    else
                    {
                        SetStatus(LanguageService.GetResourceString(global::ResourceStrings.Get(-2120045016)) + global::ResourceStrings.Get(-2120077461) + Support.TrimInMiddle(completeFolder.Replace(global::ResourceStrings.Get(-2120044938), global::ResourceStrings.Get(-2120061196)), 100));

                        // The flag is cleared before the subfolders are walked. A cancel part-way
                        // through therefore leaves it false, and the next run explores this folder
                        // again instead of trusting a half-finished result.
                        storemarker._completedExploringOnLastRun = false;

                        // GetSubFolders reports listing failures through errors and lastError.
                        // Either one is enough to keep this folder from being marked as explored.
                        subFolders = GetSubFolders(source, folder, indent, out errors, out lastError);

                        CheckCancellation();

                        for (int index = 0; index < subFolders.Count; index++)
                        {
                            StoreSyncInfo child = (StoreSyncInfo)subFolders[index];

                            // The per-item delay also applies between subfolders, so exploring a
                            // wide tree is throttled like indexing.
                            ApplyItemDelay();

                            CheckCancellation();

                            bool subFolderExplored = false;

                            // Each child is explored one level deeper. It gets source as its
                            // parent node, this folder's marker and completeFolder as its location
                            // path.
                            StoreSyncInfo exploredChild = ExploreFolder(currentPath, child, source, storemarker,
                                                                        completeFolder, depth + 1,
                                                                        out subFolderExplored);

                            if (subFolderExplored == false)
                            {
                                failedSubFolders++;
                            }

                            CheckCancellation();

                            // A child is added even when its exploration failed, so the returned
                            // tree still contains every visited subfolder.
                            folder.AddSubFolder(exploredChild);
                        }

                        CheckCancellation();

                        // The subtree counts as fully explored only if no child failed, no listing
                        // error was counted and no error text was set. Only then is the marker
                        // flagged for skipping after a later cancel.
                        if (failedSubFolders > 0 || errors > 0 || lastError != string.Empty)
                        {
                            useCachedData = false;
                        }
                        else
                        {
                            storemarker._completedExploringOnLastRun = true;

                            useCachedData = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure other than cancellation is recorded as the exploring message, the
                // subtree counts as not explored, and the copy is returned after the finally
                // block.
                lastError = ex.Message;

                useCachedData = false;

                Logger.LogToFile(indent + global::ResourceStrings.Get(-2120045032) + folder.FolderName +
                                 global::ResourceStrings.Get(-2120044557) + ex.Message);

                if (ex.Message == global::ResourceStrings.Get(-2120045501))
                {
                    throw;
                }
            }
            finally
            {
                // The finally block writes lastError into MessageExploring on every exit,
                // including cancellation, so the saved properties show why the folder stopped.
                storemarker.MessageExploring = lastError;

                // subFolderText goes to the detailed log, and foundText, built on the same
                // condition with a different resource text, goes to the main log.
                string subFolderText = Support.DescBool(subFolders.Count > 0,
                                                        global::ResourceStrings.Get(-2120044564) + subFolders.Count, string.Empty);

                string configuredText = Support.DescBool(source.SubFolderCount() > 0,
                                                         global::ResourceStrings.Get(-2120082568) + source.SubFolderCount().ToString(), string.Empty);

                string errorText = Support.DescBool(errors > 0,
                                                    global::ResourceStrings.Get(-2120044577) + errors.ToString(), string.Empty);

                string failedText = Support.DescBool(failedSubFolders > 0,
                                                     global::ResourceStrings.Get(-2120044622) + failedSubFolders.ToString(), string.Empty);

                string foundText = Support.DescBool(subFolders.Count > 0,
                                                    global::ResourceStrings.Get(-2120044649) + subFolders.Count, string.Empty);

                string summary = foundText + global::ResourceStrings.Get(-2120073807) + configuredText + global::ResourceStrings.Get(-2120073807) + errorText + global::ResourceStrings.Get(-2120073807) + failedText;

                // When every part is empty, the summary is replaced by a single resource text
                // instead of a line of separators.
                summary = Support.DescBool(summary.Trim() != string.Empty, summary, global::ResourceStrings.Get(-2120082409));

                Logger.LogToFile(indent + summary);

                string folderTitle = Support.DescBool(depth != 0,
                                                      global::ResourceStrings.Get(-2120079321) + folder.FolderName + global::ResourceStrings.Get(-2120079321), string.Empty);

                // The detailed indexer log gets a line for this folder only when a child failed, a
                // listing error was counted or an error text was set.
                if (errors > 0 || failedSubFolders > 0 ||
                    lastError != string.Empty)
                {
                    Logger.WriteDetailedIndexerLog(indent + folderTitle + global::ResourceStrings.Get(-2120073807) + subFolderText + global::ResourceStrings.Get(-2120073807) +
                                                   configuredText + global::ResourceStrings.Get(-2120073807) + errorText + global::ResourceStrings.Get(-2120073807) + failedText + global::ResourceStrings.Get(-2120073807) + lastError, true);
                }
            }

            // At depth 0 this copy is returned to RunIndexJob as the explored root.
            return folder;
        }

        /// <summary>
        /// Configured subfolders take precedence. Discovery from the store or disk happens only
        /// when none are configured and the folder is marked for content indexing.
        /// </summary>
        private static ArrayList GetSubFolders(StoreSyncInfo source, StoreSyncInfo folder, string indent, out int errors, out string lastError)
        {
            // Both out values are set before any early return.
            errors = 0;

            lastError = string.Empty;

            // Without Redemption, a MAPI folder yields no subfolders, and the error text makes the
            // parent count the exploration as incomplete.
            if (folder.StoreType == StoreType.MAPI && connector._cachedRDOAvailable == false)
            {
                lastError = LanguageService.GetResourceString(global::ResourceStrings.Get(-2120044671));

                return new ArrayList();
            }

            ArrayList subFolders = new ArrayList();

            if (source.SubFolderCount() > 0)
            {
                Logger.LogDeep(indent + global::ResourceStrings.Get(-2120044699) + source.SubFolderCount(), true);

                // A named folder that is marked for content gets its location status cleared
                // before the configured children are listed.
                if (folder.FolderName != string.Empty && folder.MarkedAsIndexPlainContent)
                {
                    ClearStatus();
                }

                // The configured subfolders are returned as the very objects that source holds.
                // The path and index location set below are therefore written into the
                // configuration tree itself.
                for (int index = 0; index < source.SubFolderCount(); index++)
                {
                    StoreSyncInfo subFolder = source.GetSubFolder(index);

                    CheckCancellation();

                    // A configured subfolder without a path inherits one built from its parent's
                    // path. It also inherits the parent's index location when it has none of its
                    // own.
                    if (subFolder.Path == string.Empty)
                    {
                        if (folder.Path == string.Empty)
                        {
                            subFolder.Path = subFolder.FolderName;
                        }
                        else
                        {
                            // Example: a parent path of Mail and a child named Sent give Mail, the
                            // separator text and Sent.
                            subFolder.Path = folder.Path + global::ResourceStrings.Get(-2120067341) + subFolder.FolderName;
                        }
                    }

                    if (subFolder.IndexLocation == string.Empty)
                    {
                        // A child without its own index location takes the one that
                        // GetIndexLocationPath returns for the parent.
                        subFolder.IndexLocation = folder.GetIndexLocationPath();
                    }

                    subFolders.Add(subFolder);
                }
            }
            else if (folder.MarkedAsIndexPlainContent)
            {
                Logger.LogDeep(indent + global::ResourceStrings.Get(-2120044710), true);

                if (folder.StoreType == StoreType.MAPI)
                {
                    RDOFolder mapiFolder = null;

                    RDOFolders mapiFolders = null;

                    try
                    {
                        // DoEvents runs around each COM call, so window messages are handled while
                        // the session works.
                        Support.DoEvents();

                        // Opens the folder by its folder and store entry ids. A failure here, or
                        // when reading Folders, reaches the outer catch and counts as one error.
                        mapiFolder = OutlookConnector.GetFolderFromIDRDO(connector.RedemptionSessionCOM,
                                                                         folder.FolderEntryID, folder.StoreEntryID);

                        Support.DoEvents();

                        mapiFolders = mapiFolder.Folders;

                        global::ComGuard.Track(mapiFolders, global::ResourceStrings.Get(-2120044738));

                        Logger.LogDeep(global::ResourceStrings.Get(-2120044758) + mapiFolders.Count, true);

                        for (int index = 0; index < mapiFolders.Count; index++)
                        {
                            CheckCancellation();

                            WaitIfPaused();

                            ApplyItemDelay();

                            RDOFolder childFolder = null;

                            string childName = string.Empty;

                            try
                            {
                                Support.DoEvents();

                                // RDOFolders.Item is one-based, hence index + 1.
                                childFolder = mapiFolders.Item(index + 1);

                                Support.DoEvents();

                                global::ComGuard.Track(childFolder, global::ResourceStrings.Get(-2120044738));

                                childName = childFolder.Name;

                                // The new info takes the child's entry id, store id and name,
                                // together with the parent's store name and store kind. Its type
                                // is MAPI.
                                StoreSyncInfo storeSyncInfo = new StoreSyncInfo(childFolder.EntryID,
                                                                                childFolder.StoreID,
                                                                                childName, folder.StoreName,
                                                                                StoreType.MAPI,
                                                                                folder.StoreMAPIKind);

                                // Discovered MAPI subfolders are always marked for content
                                // indexing. One already present under this folder is only
                                // re-marked, not added again.
                                storeSyncInfo.MarkedAsIndexPlainContent = true;

                                // Example: under a folder with path Mail, a child named Sent gets
                                // Mail, the separator text and Sent. Under a folder with no path,
                                // it gets just Sent.
                                storeSyncInfo.Path = childName;

                                if (folder.Path != string.Empty)
                                {
                                    storeSyncInfo.Path = folder.Path + global::ResourceStrings.Get(-2120067341) + childName;
                                }

                                // PST paths and the index location are taken from the parent, so
                                // discovered children index into the same place as their parent.
                                storeSyncInfo.UNCPSTPath = folder.UNCPSTPath;

                                storeSyncInfo.PSTPath = folder.PSTPath;

                                storeSyncInfo.IndexLocation = folder.GetIndexLocationPath();

                                // Looks among the subfolders of the folder passed in for one with
                                // the same non-blank entry id.
                                StoreSyncInfo existingInfo = FindSubFolder(folder, storeSyncInfo);

                                if (existingInfo == null)
                                {
                                    subFolders.Add(storeSyncInfo);
                                }
                                else
                                {
                                    existingInfo.MarkedAsIndexPlainContent = true;
                                }
                            }
                            catch (Exception ex)
                            {
                                if (ex.Message == global::ResourceStrings.Get(-2120045501))
                                {
                                    throw;
                                }

                                // A failure on one child adds to errors and is logged with its
                                // position and name. The loop then goes on with the next child.
                                errors++;

                                Logger.LogToFile(global::ResourceStrings.Get(-2120044798) + index + global::ResourceStrings.Get(-2120078142) + childName + global::ResourceStrings.Get(-2120078393));

                                Logger.LogToFile(global::ResourceStrings.Get(-2120048413), ex);
                            }
                            finally
                            {
                                // Each child folder is released in its own finally, so a failure
                                // on one child does not keep its COM object alive.
                                global::ComGuard.Release(childFolder, global::ResourceStrings.Get(-2120044738));

                                childFolder = null;
                            }
                        }
                    }
                    catch (Exception ex2)
                    {
                        if (ex2.Message == global::ResourceStrings.Get(-2120045501))
                        {
                            throw;
                        }

                        Logger.LogToFile(global::ResourceStrings.Get(-2120048442), ex2);

                        errors++;
                    }
                    finally
                    {
                        // The collection is released before the folder it came from, the reverse
                        // of the order they were taken in.
                        global::ComGuard.Release(mapiFolders, global::ResourceStrings.Get(-2120044738));

                        mapiFolders = null;

                        global::ComGuard.Release(mapiFolder, global::ResourceStrings.Get(-2120044738));

                        mapiFolder = null;
                    }
                }

                // For a local folder, only the immediate subdirectories are listed here. Deeper
                // levels are reached when ExploreFolder recurses into each child.
                if (folder.StoreType == StoreType.LocalFolder)
                {
                    try
                    {
                        DirectoryInfo directoryInfo = new DirectoryInfo(folder.Path);

                        DirectoryInfo[] directories = directoryInfo.GetDirectories();

                        for (int index = 0; index < directories.Length; index++)
                        {
                            string fullName = string.Empty;

                            try
                            {
                                WaitIfPaused();

                                ApplyItemDelay();

                                CheckCancellation();

                                fullName = directories[index].FullName;

                                string name = directories[index].Name;

                                // Local subdirectories whose lowercased name contains this
                                // resource text are left out.
                                if (!name.ToLower().Contains(global::ResourceStrings.Get(-2120048484)))
                                {
                                    // The new info takes the parent's store name, the directory's
                                    // name and its full name, with the LocalFolder type.
                                    StoreSyncInfo localInfo = new StoreSyncInfo(folder.StoreName, name,
                                                                                fullName, StoreType.LocalFolder);

                                    // The child's path is stored in the form that GetUNCPath2
                                    // returns, not as the raw full name.
                                    localInfo.Path = Support.GetUNCPath2(fullName);

                                    localInfo.IndexLocation = folder.GetIndexLocationPath();

                                    subFolders.Add(localInfo);
                                }
                            }
                            catch (Exception ex3)
                            {
                                if (ex3.Message == global::ResourceStrings.Get(-2120045501))
                                {
                                    throw;
                                }

                                errors++;

                                Logger.LogToFile(global::ResourceStrings.Get(-2120048509) + fullName + global::ResourceStrings.Get(-2120069738) + ex3.Message);
                            }
                        }
                    }
                    catch (UnauthorizedAccessException ex4)
                    {
                        // Denied access only records the message. It is not counted as an error
                        // and not logged, but the non-empty lastError still keeps the parent from
                        // being marked as explored.
                        lastError = ex4.Message;
                    }
                    catch (Exception ex)
                    {
                        if (ex.Message == global::ResourceStrings.Get(-2120045501))
                        {
                            throw;
                        }

                        Logger.LogToFile(global::ResourceStrings.Get(-2120048556) + folder.FolderName);

                        Logger.LogToFile(global::ResourceStrings.Get(-2120048580), ex);

                        // Other failures of the listing are logged and their message is kept as
                        // lastError.
                        lastError = ex.Message;
                    }
                }
            }

            return subFolders;
        }

        /// <summary>
        /// Treats a folder as junk when its id occurs in SkipFolderIds or its lowercased name
        /// matches one of several resource texts, by containment, by prefix or by equality.
        /// </summary>
        private static bool IsJunkFolder(string entryId, string folderName)
        {
            // An empty entry id is never treated as junk, even when the name would match.
            if (entryId == string.Empty)
            {
                return false;
            }

            // SkipFolderIds is one joined string, so the match is by substring.
            if (SkipFolderIds.Contains(entryId))
            {
                return true;
            }

            // Only the folder name is lowercased. The resource texts are compared as they are.
            if (folderName.ToLower().Contains(global::ResourceStrings.Get(-2120048636)) ||
                folderName.ToLower().StartsWith(global::ResourceStrings.Get(-2120048625)) ||
                folderName.ToLower() == global::ResourceStrings.Get(-2120048141) ||
                folderName.ToLower().Contains(global::ResourceStrings.Get(-2120048154)) ||
                folderName.ToLower().Contains(global::ResourceStrings.Get(-2120048172)))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Caps the number of items per folder in internal builds when certain tags are present.
        /// The tags select limits of 1, 10 and 100, and they are checked in that order. Example:
        /// with the first tag, IndexLocalFolder passes a zero-based index and stops at index 2,
        /// after two files, while IndexMapiFolder passes a one-based item number and stops at 2,
        /// after one item.
        /// </summary>
        private static bool IsDebugLimitReached(int count)
        {
            if (ApplicationBase.INTERNAL == false)
            {
                return false;
            }

            if (ApplicationBase.Tags.Contains(global::ResourceStrings.Get(-2120048165)) && count > 1)
            {
                return true;
            }

            if (ApplicationBase.Tags.Contains(global::ResourceStrings.Get(-2120048181)) && count > 10)
            {
                return true;
            }

            if (ApplicationBase.Tags.Contains(global::ResourceStrings.Get(-2120048197)) && count > 100)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Applies the queued file entries to the index. Each File entry no older than twelve hours
        /// is filtered by name prefix and extension and matched to a configured node by its path. A
        /// Remove entry or a missing file deletes that path's documents. Otherwise a new document
        /// is built, and it replaces the older documents for the recorded path. A cancellation
        /// rethrown from the loop is caught by the outer catch and only logged. The
        /// CheckCancellation that RunIndexJob calls right after this method raises it again.
        /// </summary>
        private static void IndexFileChanges(MyChangeList changes, StoreSyncInfo root)
        {
            int indexedCount = 0;

            int skippedCount = 0;

            // Returns when realtime file indexing is off, leaving file entries in pendingChanges
            // untouched.
            if (GetSettings().RealtimeIndexingForFiles == false)
            {
                Logger.LogToFile(global::ResourceStrings.Get(-2120048213));
                return;
            }

            Logger.LogToFile(global::ResourceStrings.Get(-2120048281));

            SetStatus(LanguageService.GetResourceString(global::ResourceStrings.Get(-2120048330)));

            int processed = 0;

            int added = 0;

            try
            {
                // The reader path receives every add. The attachment path is handed to document
                // creation for extracted content.
                string indexPath = GetSettings().GetIndexReaderPath();

                string attachmentPath = GetSettings().GetAttachmentPath();

                int fileNumber = 0;

                for (int index = 0; index < changes.Items.Count; index++)
                {
                    ChangeListItem changeListItem = changes.Items[index];
                    if (changeListItem.ItemSource == ChangeListItemSoure.File)
                    {
                        // Example: an entry fired 13 hours ago fails this test and is passed over.
                        // Because the main list was cleared at the run start, it is not seen again
                        // unless the run is cancelled.
                        TimeSpan age = DateTime.Now - changeListItem.Fired;
                        if (age.TotalHours <= 12.0)
                        {
                            processed++;

                            try
                            {
                                fileNumber++;

                                WaitIfPaused();

                                CheckCancellation();

                                ApplyItemDelay();

                                FileInfo fileInfo = null;

                                // The FileInfo is built from the recorded path without checking
                                // that the file exists. The existence test comes further down.
                                fileInfo = new FileInfo(changeListItem.FilePath);

                                // Files whose names begin with either prefix are skipped without
                                // being counted.
                                if (fileInfo.Name.StartsWith(global::ResourceStrings.Get(-2120068511)))
                                {
                                    continue;
                                }
                                if (fileInfo.Name.StartsWith(global::ResourceStrings.Get(-2120068503)))
                                {
                                    continue;
                                }

                                // A file whose extension the filter does not index counts as
                                // skipped, unlike the prefix cases above.
                                if (GetSettings().Filter.IsIndexable(fileInfo.Extension) != true)
                                {
                                    skippedCount++;

                                    continue;
                                }

                                string localPath = changeListItem.FilePath;

                                // The local form of the path is used for the existence test and
                                // the delete-only branch below.
                                localPath = Support.GetLocalPathFromUNC(localPath);

                                // The configured node is searched with the recorded path, not the
                                // local one, because configured paths are compared as stored.
                                StoreSyncInfo matchingInfo = FindByPath(ApplicationBase.Settings.Root, changeListItem.FilePath);

                                if (matchingInfo == null)
                                {
                                    continue;
                                }

                                if (matchingInfo.StoreLevel == StoreLevel.Unknown)
                                {
                                    continue;
                                }

                                if (!matchingInfo.MarkedAsIndexPlainContent)
                                {
                                    continue;
                                }

                                // The store name of the matched node is written into the file's
                                // document.
                                string storeName = matchingInfo.StoreName;

                                int deletedCount = 0;

                                // A Remove entry, or a file that no longer exists, removes
                                // documents by the local path. A re-add, further down, removes by
                                // the recorded path.
                                if (changeListItem.ItemType == ChangeListItemType.Remove || File.Exists(localPath) == false)
                                {
                                    deletedCount += global::PathHasher.DeletePathDocuments(localPath);

                                    continue;
                                }

                                // The three file times are read before the document is built and
                                // passed to it unchanged.
                                DateTime lastWriteTime = fileInfo.LastWriteTime;

                                DateTime creationTime = fileInfo.CreationTime;

                                DateTime lastAccessTime = fileInfo.LastAccessTime;

                                // The signature is passed in the third position as well as near
                                // the end of the argument list. IndexLocalFolder passes an empty
                                // string in that third position.
                                string fileSignature = global::PathHasher.GetFileSignature(fileInfo);

                                string path = string.Empty;

                                Document document = global::MailIndexer.CreateFileDocument(fileInfo.Name, fileInfo.Directory.FullName, fileSignature,
                                                                                           lastWriteTime, creationTime, lastAccessTime,
                                                                                           fileInfo.Extension, string.Empty, GetSettings().Filter,
                                                                                           out path,
                                                                                           indexPath, attachmentPath, GetSettings().MaximumCharactersPreview,
                                                                                           fileSignature, storeName);

                                if (document != null)
                                {
                                    // In the free edition, a file whose directory is allowed there
                                    // gets an extra field that is indexed but not analyzed and not
                                    // stored.
                                    if (ApplicationBase.IsFreeByDesign &&
                                        Support.IsAllowedInFree(fileInfo.Directory.FullName, true))
                                    {
                                        document.Add(new Field(global::ResourceStrings.Get(-2120063079),
                                                               global::ResourceStrings.Get(-2120048341), Field.Store.NO,
                                                               Field.Index.NOT_ANALYZED));
                                    }

                                    added++;

                                    // Older documents for the recorded path are removed only once
                                    // a new document exists. A file whose document cannot be built
                                    // therefore keeps its old entries.
                                    deletedCount += global::PathHasher.DeletePathDocuments(changeListItem.FilePath);

                                    global::PathHasher.AddDocument(indexPath, document);

                                    CountProcessed(1, false);

                                    indexedCount++;
                                }
                                else
                                {
                                    // A null document counts as skipped, and the file's earlier
                                    // documents stay in the index.
                                    skippedCount++;
                                }
                            }
                            catch (Exception ex)
                            {
                                if (ex.Message == global::ResourceStrings.Get(-2120045501))
                                {
                                    Logger.LogToFile(global::ResourceStrings.Get(-2120048355));
                                    throw;
                                }

                                Logger.LogToFile(global::ResourceStrings.Get(-2120048375), ex);

                                skippedCount++;
                            }
                        }
                    }
                }
            }
            catch (Exception ex2)
            {
                // A failure outside the per-file catch, such as reading the settings, ends the
                // loop. It is logged, and the summary below still runs.
                Logger.LogToFile(global::ResourceStrings.Get(-2120047904), ex2);
            }
            finally
            {
                // The writer and reader are released on every exit, including a failure in the
                // loop.
                global::PathHasher.DisposeWriterAndReader();
            }

            // The summary reports entries inside the age window, documents added and entries
            // skipped.
            Logger.LogToFile(global::ResourceStrings.Get(-2120047934) + processed + global::ResourceStrings.Get(-2120045540) + added + global::ResourceStrings.Get(-2120045565) + skippedCount);

            Support.CCollect();

            ClearStatus();
        }

        /// <summary>
        /// Returns the deepest configured node whose entry id occurs in the ancestor id list. Nodes
        /// of unknown or root level let the search pass through without matching. Example: a root
        /// node leads to store S, whose id is in the list, which leads to folder F, whose id is
        /// not. F returns null, so S is returned. When no store matches, the root returns itself,
        /// and IndexOutlookChanges then skips the entry because of its root level.
        /// </summary>
        private static StoreSyncInfo FindByParentIds(StoreSyncInfo syncInfo, string parentFolderIds)
        {
            if (syncInfo == null)
            {
                return null;
            }

            if ((parentFolderIds.Contains(syncInfo.FolderEntryID) && syncInfo.FolderEntryID != string.Empty) ||
                syncInfo.StoreLevel == StoreLevel.Unknown || syncInfo.StoreLevel == StoreLevel.Root)
            {
                for (int index = 0; index < syncInfo.SubFolders.Length; index++)
                {
                    StoreSyncInfo subFolder = syncInfo.SubFolders[index];

                    StoreSyncInfo match = FindByParentIds(subFolder, parentFolderIds);

                    if (match != null)
                    {
                        return match;
                    }
                }

                return syncInfo;
            }

            return null;
        }

        /// <summary>
        /// Returns the deepest configured node whose path is a case-insensitive prefix of the file
        /// path. Only unknown-level nodes pass through without a matching path. Example: with nodes
        /// for C:\Docs and C:\Docs\Work, a change to C:\Docs\Work\a.txt yields the Work node.
        /// </summary>
        private static StoreSyncInfo FindByPath(StoreSyncInfo syncInfo, string filePath)
        {
            if (syncInfo == null)
            {
                return null;
            }

            if ((filePath.ToLower().StartsWith(syncInfo.Path.ToLower()) && syncInfo.Path.ToLower() != string.Empty) ||
                syncInfo.StoreLevel == StoreLevel.Unknown)
            {
                for (int index = 0; index < syncInfo.SubFolders.Length; index++)
                {
                    StoreSyncInfo subFolder = syncInfo.SubFolders[index];

                    StoreSyncInfo match = FindByPath(subFolder, filePath);

                    if (match != null)
                    {
                        return match;
                    }
                }

                return syncInfo;
            }

            return null;
        }

        /// <summary>
        /// Indexes the items of one folder and records the outcome in its marker. It skips folders
        /// already completed in a run that was later cancelled, folders not marked for content, and
        /// MAPI folders when Redemption is missing. Otherwise it waits, runs IndexMapiFolder or
        /// IndexLocalFolder, and on success sets the completed flag, the watermark and the old
        /// path. The properties file is saved on every exit, so the markers survive a cancel or a
        /// crash.
        /// </summary>
        private static void IndexFolder(string oldPath, StoreSyncInfo folder, Storemarker storeMarker, string indent)
        {
            int found = 0;

            int indexed = 0;

            int total = 0;

            int failed = 0;

            string lastError = string.Empty;

            // Captured before any item is read. It becomes the new watermark when the pass
            // succeeds.
            DateTime startTime = DateTime.Now;

            // Stays false for store types that are neither MAPI nor local, so such folders are
            // marked completed without any item being read.
            bool hadErrors = false;

            Logger.WriteDetailedIndexerLog(
                indent + global::ResourceStrings.Get(-2120079321) + folder.FolderName +
                global::ResourceStrings.Get(-2120079321), false);

            // Cleared at the start, so an early return does not keep an old message.
            storeMarker.MessageIndexing = string.Empty;

            // A folder whose plain indexing completed during a run that was later cancelled is not
            // indexed again. This lets a cancelled regular run resume where it stopped instead of
            // starting over. After a run that finished without cancel, RunIndexJob has already
            // reset every marker to uncompleted, so this shortcut does not apply.
            bool alreadyCompleted = GetIndexerProperties().LatestRunWithoutCancel == false &&
                                    GetIndexerProperties().LastRegularIndexStartTime != DateTime.MinValue &&
                                    storeMarker._completedPlainIndexOnLastRun;
            if (alreadyCompleted)
            {
                Logger.LogToFile(indent + global::ResourceStrings.Get(-2120047963));

                Logger.WriteDetailedIndexerLog(global::ResourceStrings.Get(-2120048028), false);

                GetIndexerProperties().SaveToFile(GetSettings().GetIndexingPropertiesPath());

                return;
            }

            // An unmarked folder returns with its marker's flags and watermark left as they were.
            if (folder.MarkedAsIndexPlainContent == false)
            {
                Logger.WriteDetailedIndexerLog(global::ResourceStrings.Get(-2120048046), false);

                GetIndexerProperties().SaveToFile(GetSettings().GetIndexingPropertiesPath());

                return;
            }

            if (connector._cachedRDOAvailable == false &&
                folder.StoreType == StoreType.MAPI)
            {
                Logger.WriteDetailedIndexerLog(global::ResourceStrings.Get(-2120048050), false);

                // The missing-Redemption note is stored on the marker, so it shows in the saved
                // properties.
                storeMarker.MessageIndexing = global::ResourceStrings.Get(-2120048092);

                GetIndexerProperties().SaveToFile(GetSettings().GetIndexingPropertiesPath());

                return;
            }

            try
            {
                CheckCancellation();

                // WaitForThread joins workerThread. Called from the worker itself, Join returns
                // only after the timeout, so this works as a delay of that many milliseconds.
                WaitForThread(MajorSettings.CONST_IndexRecursiv_Delay);

                if (folder.StoreType == StoreType.MAPI)
                {
                    hadErrors = !IndexMapiFolder(folder, storeMarker, indent, out total, out found, out indexed, out failed,
                                                 out lastError);
                }

                if (folder.StoreType == StoreType.LocalFolder)
                {
                    hadErrors = !IndexLocalFolder(folder, storeMarker, indent, out total, out found, out indexed, out failed,
                                                  out lastError);
                }

                // The index writer and reader are released after each folder pass.
                global::PathHasher.DisposeWriterAndReader();

                if (hadErrors == false)
                {
                    storeMarker._completedPlainIndexOnLastRun = true;

                    // The watermark is the time this folder pass started, not the time it ended.
                    // Items that change while the pass is running are therefore newer than the
                    // watermark and get picked up next time.
                    storeMarker.Watermark = startTime;

                    // The folder's path is remembered, so IndexMapiFolder can see on a later pass
                    // that the path has changed and re-index the folder.
                    storeMarker._OldPath = folder.Path;
                }
                else
                {
                    // Any error clears the watermark, so the next pass over this folder goes
                    // through every item instead of stopping early.
                    storeMarker.Watermark = DateTime.MinValue;
                }

                Support.CCollect();
            }
            catch (Exception ex)
            {
                // A thrown failure also clears the watermark, so the next pass goes over the whole
                // folder again.
                storeMarker.Watermark = DateTime.MinValue;

                if (lastError != string.Empty)
                {
                    lastError = ex.Message;
                }

                Logger.WriteDetailedIndexerLog(global::ResourceStrings.Get(-2120048104) + ex.Message, false);

                if (ex.Message == global::ResourceStrings.Get(-2120045501))
                {
                    throw;
                }

                Logger.LogToFile(indent + global::ResourceStrings.Get(-2120047625) + folder.FolderName + global::ResourceStrings.Get(-2120073807) + ex.Message);
            }
            finally
            {
                // The finally block writes the error text into MessageIndexing on every exit and
                // saves the properties right after.
                storeMarker.MessageIndexing = lastError;

                GetIndexerProperties().SaveToFile(GetSettings().GetIndexingPropertiesPath());

                // The failed count appears only in the detailed log, and only when it is above
                // zero.
                string failedText = Support.DescBool(failed > 0, global::ResourceStrings.Get(-2120047634) + failed, string.Empty);

                // For local folders the indexed and found counts rise together, so the extra count
                // shows only for MAPI items that produced more than one document.
                string extraText = Support.DescBool(indexed - found > 0, global::ResourceStrings.Get(-2120047650) + (indexed - found).ToString(),
                                                    string.Empty);

                // Example: total 10 and found 10 gives the count text with 10. Total 10 and found
                // 4 gives 4 and 10 joined by a resource text. Found 0 gives the nothing-found
                // text.
                string countText = Support.DescBool(total == found, global::ResourceStrings.Get(-2120047669) + total.ToString(),
                                                    string.Empty);

                countText = Support.DescBool(total > found,
                                             global::ResourceStrings.Get(-2120047669) + found.ToString() +
                                             global::ResourceStrings.Get(-2120082568) + total.ToString(), countText);

                // The texts override each other in order: the count equals the total, then the
                // count is below the total, then nothing was found.
                countText = Support.DescBool(found == 0, global::ResourceStrings.Get(-2120082409), countText);

                Logger.LogToFile(
                    indent + global::ResourceStrings.Get(-2120047687) +
                    Support.DescBool(hadErrors, global::ResourceStrings.Get(-2120047702), string.Empty)
                    + global::ResourceStrings.Get(-2120073807) + countText + global::ResourceStrings.Get(-2120073807) + extraText);

                Logger.WriteDetailedIndexerLog(
                    global::ResourceStrings.Get(-2120073807) + countText + global::ResourceStrings.Get(-2120073807) + extraText + global::ResourceStrings.Get(-2120073807) + failedText + global::ResourceStrings.Get(-2120073807) + lastError + global::ResourceStrings.Get(-2120079358),
                    false);
            }
        }

        /// <summary>
        /// Indexes the files that lie directly in one local folder. It can add a folder document
        /// first, removes entries for files that are gone, and then indexes files in sorted order
        /// until it reaches one older than the watermark. Per-file failures only raise failedItems.
        /// The method returns false with an error text only when the outer block fails, for example
        /// when the directory cannot be listed.
        /// </summary>
        private static bool IndexLocalFolder(StoreSyncInfo folder, Storemarker storeMarker, string indent, out int totalItems,
                                             out int foundItems, out int indexedItems, out int failedItems,
                                             out string lastIndexingError)
        {
            lastIndexingError = string.Empty;

            string indexPath = GetSettings().GetIndexReaderPath();

            string attachmentPath = GetSettings().GetAttachmentPath();

            totalItems = 0;

            foundItems = 0;

            indexedItems = 0;

            failedItems = 0;

            try
            {
                // The watermark is read once, before any file is visited.
                DateTime watermark = storeMarker.Watermark;

                DirectoryInfo directoryInfo = new DirectoryInfo(folder.Path);

                bool allowedInFree = false;

                // Whether the folder is allowed in the free edition is worked out once, and every
                // document added from this folder uses that result.
                if (ApplicationBase.IsFreeByDesign && Support.IsAllowedInFree(folder.Path, false))
                {
                    allowedInFree = true;
                }

                // A document for the folder itself is built only when the filter allows folders to
                // be indexed.
                if (GetSettings().Filter.IsFolderIndexable())
                {
                    DateTime dirWriteTime = directoryInfo.LastWriteTime;

                    DateTime dirCreationTime = directoryInfo.CreationTime;

                    DateTime dirAccessTime = directoryInfo.LastAccessTime;

                    // The folder document gets the store name, the path and the directory's three
                    // times.
                    Document folderDocument = global::MailIndexer.CreateFolderDocument(folder.StoreName, folder.Path,
                                                                                       string.Empty, dirWriteTime, dirCreationTime, dirAccessTime,
                                                                                       indexPath);

                    if (folderDocument != null)
                    {
                        // The folder document is replaced, not added twice, by deleting under its
                        // path key first.
                        global::PathHasher.DeleteDocumentsByTerm(indexPath, global::ResourceStrings.Get(-2120047720), global::PathHasher.AppendIndexSuffix(folder.Path));

                        if (allowedInFree)
                        {
                            folderDocument.Add(new Field(global::ResourceStrings.Get(-2120063079),
                                                         global::ResourceStrings.Get(-2120048341), Field.Store.NO,
                                                         Field.Index.NOT_ANALYZED));
                        }

                        global::PathHasher.AddDocument(indexPath, folderDocument);
                    }
                }

                // After a cancelled run, a folder not completed then is removed from the index
                // before re-indexing, so partial results do not linger.
                if (GetIndexerProperties().LatestRunWithoutCancel == false &&
                    storeMarker._completedPlainIndexOnLastRun == false)
                {
                    // Clears the folder's entries from the index. The second argument is passed as
                    // false.
                    global::PathHasher.RemoveFromIndex(folder.Path, false);
                }

                // GetFiles lists only files directly in this folder. Subfolders are handled when
                // ExploreFolder recurses into them.
                FileInfo[] filesOnPath = directoryInfo.GetFiles();

                try
                {
                    // Indexed paths under this folder whose files no longer exist are deleted. The
                    // folder's own entry is kept. Any failure here is ignored, and indexing goes
                    // on.
                    List<string> indexedPaths = global::PathHasher.SearchContents(folder.Path, false);

                    for (int index = 0; index < indexedPaths.Count; index++)
                    {
                        if (File.Exists(indexedPaths[index]) == false && indexedPaths[index] != folder.Path)
                        {
                            global::PathHasher.DeletePathDocuments(indexedPaths[index]);
                        }
                    }
                }
                catch (Exception)
                {
                }

                // The sort sets the order in which files are visited, and so which files lie
                // beyond the watermark stop below.
                ArrayList files = new ArrayList(filesOnPath);

                files.Sort(new FileInfoSorter());

                // totalItems counts every listed file, including files later passed over for their
                // prefix or extension, or left behind by a stop.
                totalItems = files.Count;

                for (int index = 0; index < files.Count; index++)
                {
                    try
                    {
                        CheckCancellation();

                        WaitIfPaused();

                        ApplyItemDelay();

                        // The index is zero-based here, so a debug limit admits one more file than
                        // it admits MAPI items.
                        if (IsDebugLimitReached(index))
                        {
                            break;
                        }

                        FileInfo fileInfo = files[index] as FileInfo;

                        string fullName = fileInfo.FullName;

                        if (fileInfo.Name.StartsWith(global::ResourceStrings.Get(-2120068511)))
                        {
                            continue;
                        }
                        if (fileInfo.Name.StartsWith(global::ResourceStrings.Get(-2120068503)))
                        {
                            continue;
                        }

                        // A file with this lowercased name raises an exception that the per-file
                        // catch counts as a failed item.
                        if (fileInfo.Name.ToLower() == global::ResourceStrings.Get(-2120047741))
                        {
                            throw new Exception(global::ResourceStrings.Get(-2120047750));
                        }

                        // Both values are read before any document is built, so they hold the
                        // write time from before indexing.
                        DateTime originalWriteTime = fileInfo.LastWriteTime;

                        DateTime lastWriteTime = fileInfo.LastWriteTime;

                        DateTime creationTime = fileInfo.CreationTime;

                        DateTime lastAccessTime = fileInfo.LastAccessTime;

                        // Stops the whole folder at the first file whose last write time is older
                        // than the watermark, so later files in the FileInfoComparer order are not
                        // examined. When either the watermark or the file time is
                        // DateTime.MinValue, the check is skipped and the file is indexed.
                        if (watermark > lastWriteTime && watermark > DateTime.MinValue && lastWriteTime > DateTime.MinValue)
                        {
                            break;
                        }

                        // The signature is computed for every file that reaches this point, before
                        // the extension filter is applied.
                        string fileSignature = global::PathHasher.GetFileSignature(fileInfo);

                        string path = string.Empty;

                        // A file with a filtered extension is counted neither as found nor as
                        // failed.
                        if (GetSettings().Filter.IsIndexable(fileInfo.Extension))
                        {
                            Document document = null;

                            document = global::MailIndexer.CreateFileDocument(fileInfo.Name, folder.Path, string.Empty,
                                                                              lastWriteTime, creationTime, lastAccessTime,
                                                                              fileInfo.Extension, string.Empty, GetSettings().Filter,
                                                                              out path,
                                                                              indexPath, attachmentPath,
                                                                              GetSettings().MaximumCharactersPreview,
                                                                              fileSignature, folder.StoreName);

                            if (allowedInFree && document != null)
                            {
                                document.Add(new Field(global::ResourceStrings.Get(-2120063079),
                                                       global::ResourceStrings.Get(-2120048341), Field.Store.NO,
                                                       Field.Index.NOT_ANALYZED));
                            }

                            // If building the document changed the file's last write time, the
                            // value read before indexing is written back. This keeps the file from
                            // looking modified on the next pass. Failures to restore it are
                            // ignored.
                            DateTime lastModified = File.GetLastWriteTime(fileInfo.FullName);

                            if (lastModified != lastWriteTime)
                            {
                                try
                                {
                                    File.SetLastWriteTime(fileInfo.FullName, originalWriteTime);
                                }
                                catch (Exception)
                                {
                                }
                            }

                            if (document == null)
                            {
                                // A null document counts as failed, and the file's earlier
                                // documents stay in the index.
                                failedItems = failedItems + 1;
                            }
                            else
                            {
                                int deletedCount = 0;

                                // The file's old documents under its full path are deleted before
                                // the new one is added, so re-indexing does not duplicate it.
                                deletedCount += global::PathHasher.DeletePathDocuments(fullName);

                                // Documents with the same file signature are removed only for
                                // non-empty files that have a creation time. This replaces a copy
                                // that was indexed under another path.
                                if (fileInfo.Length > 0 && creationTime > DateTime.MinValue)
                                {
                                    deletedCount += global::PathHasher.DeleteDocumentsByTerm(indexPath, global::ResourceStrings.Get(-2120047720), fileSignature);
                                }

                                // Only a successful add counts. For local files, found and indexed
                                // therefore always rise together.
                                if (global::PathHasher.AddDocument(indexPath, document))
                                {
                                    indexedItems = indexedItems + 1;

                                    foundItems = foundItems + 1;

                                    CountProcessed(1, false);
                                }
                                else
                                {
                                    failedItems = failedItems + 1;
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        Logger.LogToFile(global::ResourceStrings.Get(-2120047787), ex);

                        // Memory and stack exhaustion are rethrown rather than counted as a failed
                        // file.
                        if (ex is StackOverflowException || ex is OutOfMemoryException)
                        {
                            throw;
                        }

                        if (ex.Message == global::ResourceStrings.Get(-2120045501))
                        {
                            Logger.LogToFile(global::ResourceStrings.Get(-2120047820));
                            throw;
                        }

                        // Any other failure counts against this one file, and the loop moves on to
                        // the next.
                        failedItems = failedItems + 1;
                    }
                }

                filesOnPath = null;
            }
            catch (Exception ex2)
            {
                // Out parameters write straight into IndexFolder's variables, so this message
                // reaches IndexFolder's finally block even when the exception is rethrown.
                lastIndexingError = ex2.Message;

                if (ex2.Message == global::ResourceStrings.Get(-2120045501))
                {
                    Logger.LogToFile(global::ResourceStrings.Get(-2120047855));
                    throw;
                }

                Logger.LogToFile(global::ResourceStrings.Get(-2120047362), ex2);

                return false;
            }

            return true;
        }

        /// <summary>
        /// Indexes the messages of one Outlook folder through MailExtractor. If the folder's path
        /// changed, or an earlier cancelled run did not complete it, its documents are deleted and
        /// the watermark is cleared. Items are then read with GetNextDocument until the extractor
        /// finishes, stopping at the first item older than the watermark. Each item's documents
        /// replace those under its entry and primary keys and get a sort field. The method returns
        /// false when Redemption is missing, the folder cannot be opened or the loop aborts for a
        /// reason other than cancellation.
        /// </summary>
        private static bool IndexMapiFolder(StoreSyncInfo folder, Storemarker storeMarker, string indent, out int totalItems,
                                            out int foundItems, out int indexedItems, out int failedItems,
                                            out string lastIndexingError)
        {
            lastIndexingError = string.Empty;

            string indexPath = GetSettings().GetIndexReaderPath();

            GetSettings().GetAttachmentPath();

            // When the folder's path differs from the path recorded at its last completed pass,
            // all of its documents are dropped and the watermark is cleared. Documents stored
            // under the old path are not kept.
            if (storeMarker._OldPath.Trim() != string.Empty && folder.Path != storeMarker._OldPath)
            {
                // path has changed, we need to reindex this folder
                Logger.LogToFile(global::ResourceStrings.Get(-2120047394) + folder.Path + global::ResourceStrings.Get(-2120047431) + storeMarker._OldPath);

                // All documents carrying this folder's entry id under the field key are deleted.
                global::PathHasher.DeleteDocumentsByTerm(GetSettings().GetIndexReaderPath(),
                                                         global::ResourceStrings.Get(-2120047442),
                                                         folder.FolderEntryID);

                storeMarker.Watermark = DateTime.MinValue;

                // The writer and reader are released right after the bulk delete, as in the
                // cancelled-run branch below.
                global::PathHasher.DisposeWriterAndReader();
            }

            // The counters are set after the path check, and the path branch does not touch them.
            totalItems = 0;

            foundItems = 0;

            indexedItems = 0;

            failedItems = 0;

            if (connector._cachedRDOAvailable == false)
            {
                lastIndexingError = LanguageService.GetResourceString(global::ResourceStrings.Get(-2120048092));

                return false;
            }

            // With this flag set, all document work is skipped and the folder still counts as a
            // success.
            if (ApplicationBase.CONST_FLAG_NOINDEXDOC)
            {
                return true;
            }

            // Only the first item that produces documents has its time and the watermark logged.
            bool firstItem = true;

            if (GetSettings().SkipJunkFolders &&
                folder.FolderEntryID != string.Empty &&
                IsJunkFolder(folder.FolderEntryID, folder.FolderName))
            {
                Logger.LogToFile(indent + global::ResourceStrings.Get(-2120044856) + folder.FolderName);

                lastIndexingError = LanguageService.GetResourceString(global::ResourceStrings.Get(-2120044884));

                // A skipped junk folder returns success, so IndexFolder marks it completed with
                // the skip note as its message.
                return true;
            }

            int itemCount = 0;

            global::MailExtractor extractor = new global::MailExtractor();

            // OpenFolder reports the folder's item count through itemCount. Later empty results
            // are compared with this count.
            if (extractor.OpenFolder(connector.RedemptionSessionCOM, folder.FolderEntryID, folder.StoreEntryID, out itemCount) == false)
            {
                Logger.LogToFile(indent + global::ResourceStrings.Get(-2120047459));

                lastIndexingError = LanguageService.GetResourceString(global::ResourceStrings.Get(-2120047499));

                return false;
            }
            try
            {
                CheckCancellation();

                // As in IndexLocalFolder: after a cancelled run, a folder not completed then is
                // emptied from the index and fully re-read.
                if (GetIndexerProperties().LatestRunWithoutCancel == false &&
                    storeMarker._completedPlainIndexOnLastRun == false)
                {
                    Logger.LogToFile(global::ResourceStrings.Get(-2120047529));

                    global::PathHasher.DeleteDocumentsByTerm(GetSettings().GetIndexReaderPath(),
                                                             global::ResourceStrings.Get(-2120047442),
                                                             folder.FolderEntryID);

                    global::PathHasher.DisposeWriterAndReader();

                    storeMarker.Watermark = DateTime.MinValue;
                }

                // The watermark is read after any clearing above, so a dropped folder is read in
                // full.
                DateTime watermark = storeMarker.Watermark;

                bool firstPass = true;

                int itemNumber = 0;

                totalItems = extractor.ItemCount;

                // The body runs at least once, even when the extractor reports its end before the
                // first read.
                while (!extractor.IsFinished() || firstPass)
                {
                    firstPass = false;

                    WaitIfPaused();

                    ApplyItemDelay();

                    CheckCancellation();

                    try
                    {
                        // Counts loop passes from 1, including passes whose item failed. It drives
                        // the debug limit, the sort key and the comparison with itemCount.
                        itemNumber++;

                        Logger.LogDeep(itemNumber.ToString(), false);

                        if (IsDebugLimitReached(itemNumber))
                        {
                            break;
                        }

                        DateTime modificationTime = DateTime.MinValue;

                        DateTime receivedTime = DateTime.MinValue;

                        DateTime creationTime = DateTime.MinValue;

                        string primaryKey = string.Empty;

                        string entryKey = string.Empty;

                        string secondaryKey = string.Empty;

                        Support.DoEvents();

                        // Returns the documents for the next item. The modification, received and
                        // creation times and the three keys come back through out parameters.
                        ArrayList documents = extractor.GetNextDocument(folder, GetSettings(), out modificationTime, out receivedTime, out creationTime, out entryKey,
                                                            out primaryKey, out secondaryKey,
                                                            ApplicationBase.MyOutlookConnector._cachedRDOProfileAddresses, null);

                        Support.DoEvents();

                        if (documents == null ||
                            documents.Count == 0)
                        {
                            // Empty results past the item count reported when the folder was
                            // opened are not failures. Within that count, a lost Redemption
                            // connection aborts the folder through the rethrow below, instead of
                            // failing every remaining item.
                            if (itemNumber <= itemCount && ApplicationBase.CONST_FLAG_NOINDEXDOC2 == false)
                            {
                                if (connector.IsRDOConnected() == false)
                                {
                                    throw new Exception(global::ResourceStrings.Get(-2120047560));
                                }

                                failedItems = failedItems + 1;
                            }
                        }
                        else
                        {
                            DateTime itemTime = DateTime.MinValue;

                            if (receivedTime.Year < 4000 && itemTime < receivedTime)
                            {
                                itemTime = receivedTime;
                            }

                            if (modificationTime.Year < 4000 && itemTime < modificationTime)
                            {
                                itemTime = modificationTime;
                            }

                            // The loop stops at the first item that is older than the watermark,
                            // so whatever follows it in the extractor's order is not visited. The
                            // item time is the later of the received and modified times; values in
                            // year 4000 or later are ignored. Example: received 10:00, modified
                            // 11:00, watermark 12:00 gives an item time of 11:00, which is older
                            // than the watermark, so the loop stops. With no watermark set, every
                            // item is visited.
                            if (watermark > DateTime.MinValue && itemTime > DateTime.MinValue && watermark > itemTime)
                            {
                                documents.Clear();

                                documents = null;

                                lastIndexingError = LanguageService.GetResourceString(global::ResourceStrings.Get(-2120047571)) + Support.GetMyTime(watermark);

                                break;
                            }

                            if (firstItem)
                            {
                                Logger.LogDeep(
                                    global::ResourceStrings.Get(-2120047603) + itemTime.ToShortTimeString() + global::ResourceStrings.Get(-2120073807) +
                                    watermark.ToShortTimeString(), true);
                            }

                            firstItem = false;

                            // foundItems counts items that produced documents. indexedItems counts
                            // documents added, so it can be higher, which is what IndexFolder's
                            // extra count shows.
                            foundItems = foundItems + 1;

                            int deletedCount = 0;

                            // Old documents are deleted by entry key and primary key. The
                            // secondary key is not used here, unlike in IndexOutlookChanges.
                            deletedCount += global::PathHasher.DeleteDocumentsByTerm(indexPath, global::ResourceStrings.Get(-2120059844), entryKey);

                            deletedCount += global::PathHasher.DeleteDocumentsByTerm(indexPath, global::ResourceStrings.Get(-2120059692), primaryKey);

                            int documentCount = documents.Count;

                            CountProcessed(documentCount, false);

                            for (int documentIndex = 0; documentIndex < documentCount; documentIndex++)
                            {
                                Document document = documents[documentIndex] as Document;

                                // The sort key here starts with a fixed resource text instead of a
                                // change description.
                                document.Add(new Field(
                                    global::ResourceStrings.Get(-2120045484),
                                    BuildSortKey(global::ResourceStrings.Get(-2120047106), itemNumber, documentIndex),
                                    Field.Store.YES, Field.Index.NO));

                                if (global::PathHasher.AddDocument(indexPath, document))
                                {
                                    indexedItems = indexedItems + 1;
                                }
                            }

                            documents.Clear();

                            documents = null;

                            Logger.LogDeep(global::ResourceStrings.Get(-2120082394), false);
                        }
                    }
                    catch (Exception ex)
                    {
                        if (ex.Message == global::ResourceStrings.Get(-2120045501))
                        {
                            Logger.LogToFile(global::ResourceStrings.Get(-2120047129));

                            throw;
                        }

                        if (ex is StackOverflowException || ex is OutOfMemoryException)
                        {
                            throw;
                        }

                        // The connection-lost exception ends the item loop. The outer catch turns
                        // it into a false return with the message as the last error.
                        if (ex.Message == global::ResourceStrings.Get(-2120047560))
                        {
                            Logger.LogToFile(global::ResourceStrings.Get(-2120047179));

                            throw;
                        }

                        // Any other failure counts against this one item and is logged, and the
                        // loop reads the next item.
                        failedItems = failedItems + 1;

                        Logger.LogToFile(global::ResourceStrings.Get(-2120047218), ex);
                    }
                }
            }
            catch (Exception ex2)
            {
                // As in IndexLocalFolder, the message reaches IndexFolder's variable through the
                // out parameter even when it is rethrown.
                lastIndexingError = ex2.Message;

                if (ex2.Message == global::ResourceStrings.Get(-2120045501))
                {
                    Logger.LogToFile(global::ResourceStrings.Get(-2120047250));

                    throw;
                }

                Logger.LogToFile(global::ResourceStrings.Get(-2120047300) + folder.FolderName, ex2);

                return false;
            }
            finally
            {
                // The extractor is closed on every exit from the try block, including
                // cancellation.
                extractor.Close();
            }

            return true;
        }

        public static int GetProcessedCount()
        {
            return processedCount;
        }

        public static void SetProcessedCount(int count)
        {
            processedCount = count;
        }

        public static bool IsPaused()
        {
            return paused;
        }

        /// <summary>
        /// Properties and settings are fetched from ApplicationBase on every call. Replacing
        /// ApplicationBase.IndexerProperties, as RunIndexJob does when it is null, is therefore
        /// seen at once.
        /// </summary>
        public static IndexProperties GetIndexerProperties()
        {
            return ApplicationBase.IndexerProperties;
        }

        public static MajorSettings GetSettings()
        {
            return ApplicationBase.Settings;
        }

        private static Policy GetPolicy()
        {
            return ApplicationBase.Ply;
        }

        public static IndexProgressState GetProgressState()
        {
            return progressState;
        }

        /// <summary>
        /// Each change of state is logged together with the new value.
        /// </summary>
        public static void SetProgressState(IndexProgressState value)
        {
            progressState = value;

            Logger.LogToFile(global::ResourceStrings.Get(-2120047356) + progressState);
        }

        /// <summary>
        /// The single entry point for regular, realtime and user runs. It returns quietly when the
        /// options dialog is open, during startup, when policy disables indexing or when a run is
        /// already going. A user start blocked by policy shows a message box instead. Otherwise it
        /// sets Running, resets the counters and flags, makes Outlook ready when a MAPI store is
        /// configured and starts a new BackgroundWorker.
        /// </summary>
        internal static void StartIndexing(bool indexRealtime, bool fromUser, bool rebuild)
        {
            // The policy block applies only to user starts. Scheduled and realtime starts ignore
            // it.
            if (fromUser && RS.AsBool(ApplicationBase.Ply.DISABLE_MANUAL_START))
            {
                MessageBox.Show(LanguageService.GetResourceString(global::ResourceStrings.Get(-2120046849)));

                return;
            }

            Logger.LogToFile(global::ResourceStrings.Get(-2120046869) +
                             Support.DescBool(rebuildIndex, global::ResourceStrings.Get(-2120046910), string.Empty)
                             + global::ResourceStrings.Get(-2120073807) +
                             Support.DescBool(realtimeRun, global::ResourceStrings.Get(-2120046927), string.Empty)
                             + global::ResourceStrings.Get(-2120073807) +
                             Support.DescBool(fromUser, global::ResourceStrings.Get(-2120046943), string.Empty));

            // Runs are not started while the options dialog is open or during startup. Both cases
            // write the same log line.
            if (ApplicationBase._optionsDialogOn)
            {
                Logger.LogToFile(global::ResourceStrings.Get(-2120046960));

                return;
            }

            if (ApplicationBase._initializing)
            {
                Logger.LogToFile(global::ResourceStrings.Get(-2120046960));

                return;
            }

            // Policy can disable every kind of run here, not only user starts.
            if (RS.isTrue(ApplicationBase.Ply.DisableIndexing))
            {
                Logger.LogToFile(global::ResourceStrings.Get(-2120046980));

                return;
            }

            if (GetProgressState() == IndexProgressState.Running)
            {
                Logger.LogToFile(global::ResourceStrings.Get(-2120047017));

                return;
            }

            StartupError = string.Empty;

            // Running is set before the worker starts, so a second call arriving meanwhile returns
            // at the Running check above.
            SetProgressState(IndexProgressState.Running);

            SetProcessedCount(0);

            realtimeRun = indexRealtime;

            rebuildIndex = rebuild;

            isManualRun = fromUser;

            reportedIssueCount = 0;

            // Outlook is made ready only when a MAPI store is configured. EnsureOL's second
            // argument is true for runs that are not realtime. A failure only sets StartupError,
            // and the run still starts.
            if (ApplicationBase.Settings.Root.IsMAPISStoreToIndex())
            {
                bool outlookReady = ApplicationBase.MyOutlookConnector.EnsureOL(null, indexRealtime == false,
                                                                                global::ResourceStrings.Get(-2120047026),
                                                                                false);

                Logger.LogToFile(global::ResourceStrings.Get(-2120047045) + outlookReady.ToString());

                if (outlookReady == false)
                {
                    StartupError = LanguageService.GetResourceString(global::ResourceStrings.Get(-2120047083));
                }
                else
                {
                    // Store watching starts only once Outlook is ready.
                    StoreWatcherRDO.WatchStores(ApplicationBase.Settings.Root);
                }
            }

            Logger.LogToFile(global::ResourceStrings.Get(-2120046594) + ApplicationBase.Tags);

            // Every run gets its own worker. The previous one is disposed by OnWorkerCompleted.
            worker = new BackgroundWorker();

            worker.DoWork += new DoWorkEventHandler(OnDoWork);

            worker.WorkerSupportsCancellation = true;

            worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(OnWorkerCompleted);

            // RunWorkerAsync returns at once, and RunIndexJob continues on the worker's thread.
            worker.RunWorkerAsync();

            Logger.LogToFile(global::ResourceStrings.Get(-2120046639));
        }

        /// <summary>
        /// Asks a running job to stop and returns at once. The worker notices at its next
        /// CheckCancellation, unwinds to RunIndexJob's catch and ends through FinishRun. Every
        /// exception in here is swallowed.
        /// </summary>
        internal static void StopIndexing(bool dontDisconnect, bool fromUser)
        {
            try
            {
                // A paused worker is blocked in WaitIfPaused. Resuming it first lets it reach the
                // next CheckCancellation and see the cancel.
                if (paused)
                {
                    // The resume goes through SetPaused with applyPolicy taken from fromUser.
                    SetPaused(false, false, fromUser);
                }

                Logger.LogToFile(global::ResourceStrings.Get(-2120046644) + Support.DescBool(stopByShutdown, global::ResourceStrings.Get(-2120046684), string.Empty)
                                 + global::ResourceStrings.Get(-2120073807) + Support.DescBool(fromUser, global::ResourceStrings.Get(-2120046943), string.Empty) + global::ResourceStrings.Get(-2120073807) +
                                 GetProgressState().ToString());

                // An idle job needs no stop, but a pause was already lifted above.
                if (GetProgressState() == IndexProgressState.Idle)
                {
                    return;
                }

                if (fromUser && RS.AsBool(ApplicationBase.Ply.DISABLE_MANUAL_STOP))
                {
                    MessageBox.Show(LanguageService.GetResourceString(global::ResourceStrings.Get(-2120046849)));

                    return;
                }

                SetStatus(LanguageService.GetResourceString(global::ResourceStrings.Get(-2120046677)));

                // The stop-pending notification goes out before the cancel request, so the UI can
                // show the stop while the worker unwinds.
                RaiseStateChanged(new global::StatusChangedEventArgs(global::StatusChangedEventArgs.StatusKind.IndexerStopPending));

                Logger.LogToFile(global::ResourceStrings.Get(-2120046720));

                // Stored before the cancel request so that FinishRun, running on the worker, reads
                // the shutdown reason for this stop. RunIndexJob clears it at the start of each
                // run.
                stopByShutdown = dontDisconnect;

                RequestCancel();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Each run creates its own worker, and this handler disposes it once the run has ended.
        /// </summary>
        private static void OnWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            Logger.LogToFile(global::ResourceStrings.Get(-2120046735));

            try
            {
                ((BackgroundWorker)sender).Dispose();
            }
            catch (Exception)
            {
            }

            // Clears the field only when it still points to this worker, so a newer run's worker
            // is left in place.
            if (worker == sender) worker = null;
        }

        private static void OnDoWork(object sender, DoWorkEventArgs e)
        {
            // Records the thread, so WaitForThread can join it.
            workerThread = System.Threading.Thread.CurrentThread;

            RunIndexJob();
        }

        /// <summary>
        /// Closes out every run on the worker thread. It disconnects Redemption, logs the document
        /// count, releases the index writer, reader and searcher, and stamps end times and, for
        /// regular runs, the cancel flags. It then builds the summary, cleans attachments, saves
        /// the address book, change list and properties, writes the overview logs, sets Idle and
        /// raises either a stopped or a finished notification.
        /// </summary>
        private static void FinishRun(bool explorationComplete)
        {
            stopStep = 0;

            stopStep++;

            try
            {
                // Redemption is disconnected first. A failure there does not stop the rest of the
                // close-out.
                connector.DisconnectRDO();
            }
            catch (Exception)
            {
            }

            string summary = string.Empty;

            try
            {
                Logger.LogToFile(global::ResourceStrings.Get(-2120046762) + Support.DescBool(stopByShutdown, global::ResourceStrings.Get(-2120046774), string.Empty) + global::ResourceStrings.Get(-2120073807) +
                                 Support.DescBool(CancelRequested, global::ResourceStrings.Get(-2120046791), string.Empty));

                string indexPath = string.Empty;

                int documentCount = 0;

                // A lower document count than at the end of the previous run in this process is
                // logged. The new count becomes the reference for the next run.
                global::PathHasher.TryGetIndexStats(GetSettings().GetIndexReaderPath(), out indexPath, out documentCount);

                Logger.LogToFile(global::ResourceStrings.Get(-2120046801) + documentCount);

                if (lastDocumentCount > documentCount)
                {
                    Logger.LogToFile(global::ResourceStrings.Get(-2120046838) + lastDocumentCount + global::ResourceStrings.Get(-2120050452) + documentCount);
                }

                lastDocumentCount = documentCount;

                stopStep++;

                global::PathHasher.DisposeWriterAndReader();

                // The next run's deletion check (SearchContents) must see this run's documents.
                global::PathHasher.CloseSearcher();

                stopStep++;

                if (realtimeRun)
                {
                    // A realtime run stamps only its own end time.
                    GetIndexerProperties().LastRTIndexingEnded = DateTime.Now;
                }
                else
                {
                    GetIndexerProperties().LastRegularIndexingEnded = DateTime.Now;

                    // LatestRunWithoutCancel and canceledByShutdown are updated only by regular
                    // runs, so a realtime run never changes the resume behaviour of the next
                    // regular run.
                    if (false == CancelRequested)
                    {
                        GetIndexerProperties().LatestRunWithoutCancel = true;
                    }
                    else
                    {
                        GetIndexerProperties().LatestRunWithoutCancel = false;

                        GetIndexerProperties().canceledByShutdown = stopByShutdown;
                    }
                }

                TimeSpan duration = DateTime.Now - runStartTime;

                string resourceString = LanguageService.GetResourceString(global::ResourceStrings.Get(-2120050480));

                int processed = GetProcessedCount();

                // The summary is the resource format filled with the processed count and the run
                // duration.
                summary = string.Format(resourceString, processed.ToString(), Support.ConvertTimeSpan(duration));

                stopStep++;

                if (CancelRequested)
                {
                    // Notes for cancellation, Lucene errors and index folder errors are appended
                    // one after another, each behind a separator text.
                    summary = summary + global::ResourceStrings.Get(-2120050486) + LanguageService.GetResourceString(global::ResourceStrings.Get(-2120050509));
                }

                if (GetIndexerProperties().LatestIndexerLucenceError)
                {
                    summary = summary + global::ResourceStrings.Get(-2120050486) + LanguageService.GetResourceString(global::ResourceStrings.Get(-2120050517));
                }

                if (GetIndexerProperties().LatestIndexerPysicalFolderError)
                {
                    summary = summary + global::ResourceStrings.Get(-2120050486) + LanguageService.GetResourceString(global::ResourceStrings.Get(-2120050545));
                }

                // Realtime runs send an empty summary with the finished event.
                if (realtimeRun)
                {
                    summary = string.Empty;
                }

                // Attachments are cleaned at the end of a run as well as at its start.
                ApplicationBase.CleanUpAttachments(GetSettings().GetAttachmentPath());

                // The address book is saved only when the setting is on and policy allows it.
                if (GetSettings().UseAddressBook &&
                    RS.isTrue(GetPolicy().AllowAddressBook))
                {
                    ApplicationBase.MyAddressBook.SaveToFile(ApplicationBase.GetAddressBookPath());
                }

                ApplicationBase.ClearAllParserEXEs();

                if (CancelRequested)
                {
                    // On cancel, the changes taken at the start are appended to the main list,
                    // which may already hold changes recorded during the run, so nothing is lost.
                    // The combined list is saved right after.
                    ApplicationBase.MainChangeList.AddList(pendingChanges);

                    Logger.LogToFile(global::ResourceStrings.Get(-2120050587) + pendingChanges.Items.Count);
                }

                // The change list is saved on every finish, cancelled or not, so changes recorded
                // during the run are kept.
                ApplicationBase.MainChangeList.SaveToFile(ApplicationBase.Settings.GetChangeListPath());

                Logger.LogToFile(global::ResourceStrings.Get(-2120050616) + ApplicationBase.MainChangeList.Items.Count);

                GetIndexerProperties().SaveToFile(GetSettings().GetIndexingPropertiesPath());

                Support.CCollect();

                // Releases COM objects that ComGuard still holds.
                global::ComGuard.ReleasePending();

                stopStep++;

                // Joins the properties' overview for this run kind with the issue count when that
                // count is not zero.
                string latestIndexingOverview = GetIndexerProperties().GetLatestIndexingOverview(realtimeRun, global::ResourceStrings.Get(-2120073807))
                                                + global::ResourceStrings.Get(-2120073807)
                                                + Support.DescBool(reportedIssueCount != 0, global::ResourceStrings.Get(-2120050643) + reportedIssueCount, string.Empty);

                Logger.WriteIndxerLog(latestIndexingOverview);

                Logger.WriteDetailedIndexerLog(latestIndexingOverview, true);

                TimeSpan elapsed = DateTime.Now - runStartTime;

                // Adding 0.1 s keeps the division defined for a run that ends at once. Example:
                // 500 items in 49.9 s gives 500 / 50.0 = 10 items per second.
                double itemsPerSecond = GetProcessedCount() * 1.0 / (elapsed.TotalSeconds + 0.1);

                Logger.LogToFile(global::ResourceStrings.Get(-2120050684) + itemsPerSecond.ToString(global::ResourceStrings.Get(-2120066910)) + global::ResourceStrings.Get(-2120050182) + GetProcessedCount().ToString() + global::ResourceStrings.Get(-2120050210) + elapsed.TotalMinutes.ToString(global::ResourceStrings.Get(-2120050230)) + global::ResourceStrings.Get(-2120050243));

                // Idle is set before the notifications are raised. A handler that checks the
                // state, or starts a new run, already sees Idle.
                SetProgressState(IndexProgressState.Idle);

                if (CancelRequested)
                {
                    RaiseStateChanged(new global::StatusChangedEventArgs(global::StatusChangedEventArgs.StatusKind.IndexerStopped));
                }
                else
                {
                    RaiseStateChanged(new global::StatusChangedEventArgs(global::StatusChangedEventArgs.StatusKind.IndexerFinished, summary));
                }

                // A pause left over from the run is lifted without a notification.
                SetPaused(false, false, false);

                stopStep++;

                SetStatus(string.Empty);
            }
            catch (Exception ex)
            {
                // The same failure is logged twice, once with the exception and once with only its
                // message.
                Logger.LogToFile(global::ResourceStrings.Get(-2120050272), ex);

                Logger.LogToFile(global::ResourceStrings.Get(-2120050272) + ex.Message);
            }

            // Repeated outside the try, so the state returns to Idle even when a step above
            // throws.
            SetProgressState(IndexProgressState.Idle);

            Logger.LogToFile(global::ResourceStrings.Get(-2120050284));
        }

        /// <summary>
        /// Runs one whole pass on the worker thread. It resets counters, rotates logs, optionally
        /// rebuilds the index, clears flags and checks that the index is valid. Then it connects
        /// Outlook, copies and clears the change list, reads index stats, collects special folder
        /// ids and resets markers, explores the tree on full runs, and applies Outlook and file
        /// changes. Any exception becomes a cancel request, and FinishRun runs afterwards in every
        /// case.
        /// </summary>
        public static void RunIndexJob()
        {
            runStep = 0;

            Logger.LogToFile(global::ResourceStrings.Get(-2120050300));

            bool explorationComplete = false;

            bool fullRun = realtimeRun == false;

            try
            {
                // The counters that PathHasher keeps are reset for the new run.
                global::PathHasher.documentsSinceWriterReset = 0;

                global::PathHasher.totalDocumentsAdded = 0;

                global::PathHasher.writesSinceWriterClose = 0;

                // Each log file is passed to ClearOrCopyFile with the same maximum size before the
                // run writes to it.
                ApplicationBase.ClearOrCopyFile(ApplicationBase.GetLogPath(), MajorSettings.CONST_MAX_LOG_SIZE);

                ApplicationBase.ClearOrCopyFile(ApplicationBase.GetIndexerLogPath(), MajorSettings.CONST_MAX_LOG_SIZE);

                ApplicationBase.ClearOrCopyFile(ApplicationBase.GetDetailedIndexLogPath(), MajorSettings.CONST_MAX_LOG_SIZE);

                ApplicationBase.ClearOrCopyFile(ApplicationBase.GetLogPathServer(), MajorSettings.CONST_MAX_LOG_SIZE);

                // A pause left from before is lifted without a notification.
                SetPaused(false, false, false);

                if (rebuildIndex)
                {
                    Logger.LogToFile(global::ResourceStrings.Get(-2120050312));

                    ApplicationBase.ClearIndexWithHistory(GetSettings(), false);

                    Logger.LogToFile(global::ResourceStrings.Get(-2120050351));
                }

                SetStatus(LanguageService.GetResourceString(global::ResourceStrings.Get(-2120050355)));

                RaiseStateChanged(new global::StatusChangedEventArgs(global::StatusChangedEventArgs.StatusKind.IndexerStatusPending, realtimeRun));

                // Both stop flags are cleared here, at the start of the worker's run.
                stopByShutdown = false;

                CancelRequested = false;

                ApplicationBase.CleanUpAttachments(GetSettings().GetAttachmentPath());

                runStep++;

                secondaryRun = false;

                CurrentPhase = IndexPhase.IndexingFull;

                runStep++;

                // A tag whose lowercased form contains a resource text clears the log at the run
                // start.
                if (ApplicationBase.Tags.ToLower().Contains(global::ResourceStrings.Get(-2120050373)))
                {
                    Logger.ClearLog();
                }

                Logger.LogToFile(global::ResourceStrings.Get(-2120050386) + Support.DescBool(fullRun, global::ResourceStrings.Get(-2120050427),
                                                                                             global::ResourceStrings.Get(-2120050421)));

                // A missing properties object is replaced by a new one before any marker is used.
                if (GetIndexerProperties() == null)
                {
                    Logger.LogToFile(global::ResourceStrings.Get(-2120049925));

                    ApplicationBase.IndexerProperties = new IndexProperties();
                }

                runStep++;

                Logger.LogToFile(GetIndexerProperties().GetOverview());

                Logger.LogToFile(global::ComGuard.GetOverview());

                runStep++;

                GetIndexerProperties().LatestIndexerLucenceError = false;

                GetIndexerProperties().LatestIndexerPysicalFolderError = false;

                GetIndexerProperties().LatestIndexerLuceneLOCKError = false;

                // The run counter in the properties goes up once per run.
                GetIndexerProperties().CurrentRun++;

                itemsSinceCollect = 0;

                itemsSinceCleanup = 0;

                runStep++;

                runStartTime = DateTime.Now;

                SetProcessedCount(0);

                if (realtimeRun == false)
                {
                    // Only regular runs stamp the start time. IndexFolder's resume shortcut needs
                    // it to be set.
                    GetIndexerProperties().LastRegularIndexStartTime = DateTime.Now;
                }

                runStep++;

                // An invalid index is checked before anything is read from it.
                if (!global::PathHasher.IsIndexValid(GetSettings().GetIndexReaderPath()))
                {
                    Logger.LogToFile(global::ResourceStrings.Get(-2120050000));

                    if (Support.IsPathAvailable(GetSettings().GetIndexReaderPath()))
                    {
                        Logger.LogToFile(global::ResourceStrings.Get(-2120050005));

                        ApplicationBase.ClearIndexWithHistory(GetSettings(), false);
                    }
                    else
                    {
                        Logger.LogToFile(global::ResourceStrings.Get(-2120050050));

                        GetIndexerProperties().LatestIndexerPysicalFolderError = true;

                        // An index path that is not reachable aborts the run through the catch
                        // below. A reachable but invalid index is cleared and the run continues.
                        throw new Exception(global::ResourceStrings.Get(-2120050100));
                    }
                }

                bool indexMapi = false;

                if (GetSettings().Root.IsMAPISStoreToIndex())
                {
                    indexMapi = true;

                    if (indexMapi)
                    {
                        // Connects to a running Outlook. Redemption is initialized only when that
                        // connection exists. A failed initialization sets StartupError, and the
                        // run goes on, with later steps testing _cachedRDOAvailable.
                        OutlookConnector.ConnectToExistingOutlookInstanceCT();

                        if (OutlookConnector._IsOutlookConnected &&
                            connector.InitRedemption(false, ApplicationBase._startupPath) == false)
                        {
                            StartupError = LanguageService.GetResourceString(global::ResourceStrings.Get(-2120047083));
                        }
                    }
                }

                // A new list is made each run, so the copy holds only what was queued at this
                // point.
                pendingChanges = new MyChangeList();

                pendingChanges.AddList(ApplicationBase.MainChangeList);

                string pendingMessage = global::ResourceStrings.Get(-2120050154);

                int pendingCount = ApplicationBase.MainChangeList.Items.Count;

                Logger.LogToFile(pendingMessage + pendingCount.ToString());

                // The main change list is emptied once its items have been copied into
                // pendingChanges. Changes recorded during the run land in the now-empty main list.
                // Items in pendingChanges return to the main list only if the run is cancelled, so
                // entries skipped for age are dropped.
                ApplicationBase.MainChangeList.Items.Clear();

                runStep++;

                IndexedDocumentCount = 0;

                string indexReaderName = string.Empty;

                int documentCount = 0;

                runStep++;

                // The index size and document count are logged before any change is applied.
                double indexSizeMb = GetFolderSizeMb(GetSettings().GetIndexReaderPath());

                Logger.LogToFile(global::ResourceStrings.Get(-2120050176) + indexSizeMb.ToString(global::ResourceStrings.Get(-2120049692)));

                global::PathHasher.TryGetIndexStats(GetSettings().GetIndexReaderPath(), out indexReaderName, out documentCount);

                Logger.LogToFile(global::ResourceStrings.Get(-2120049682) + documentCount);

                // An empty index records the time as the last automatic rebuild try.
                if (documentCount == 0)
                {
                    GetIndexerProperties().LastAutoRebuildTry = DateTime.Now;
                }

                IndexedDocumentCount = documentCount;

                runStep++;

                previousDocumentCount = documentCount;

                ClearStatus();

                if (ApplicationBase.Tags != string.Empty)
                {
                    Logger.LogToFile(global::ResourceStrings.Get(-2120049716) + ApplicationBase.Tags);
                }

                runStep++;

                StoreSyncInfo rootInfo = GetSettings().Root;

                // Special folder ids are collected once per process, when the list is still empty,
                // and reused by later runs.
                if (SkipFolderIds == string.Empty)
                {
                    // GetSpecialFolderIds opens each marked MAPI store, which is why the result is
                    // kept for later runs.
                    SkipFolderIds = GetSpecialFolderIds(rootInfo);
                }

                runStep++;

                // Two empty lines mark the start of a run in the detailed log.
                Logger.WriteDetailedIndexerLog(string.Empty, true);

                Logger.WriteDetailedIndexerLog(string.Empty, true);

                Logger.WriteDetailedIndexerLog(
                    Support.DescBool(fullRun, global::ResourceStrings.Get(-2120049743), global::ResourceStrings.Get(-2120049745))
                    + global::ResourceStrings.Get(-2120049785) + DateTime.Now.ToShortDateString()
                    + global::ResourceStrings.Get(-2120073807) + DateTime.Now.ToShortTimeString()
                    + global::ResourceStrings.Get(-2120049796) + documentCount, true);

                Logger.LogToFile(Support.DescBool(GetIndexerProperties().LatestRunWithoutCancel, global::ResourceStrings.Get(-2120049814), string.Empty));

                // Markers are reset only when the previous regular run finished without cancel.
                // After a cancelled run they keep their completed flags, and IndexFolder and
                // ExploreFolder skip folders already done.
                if (GetIndexerProperties().LatestRunWithoutCancel)
                {
                    GetIndexerProperties().SetAllMarkersUncompleted();
                }

                // A realtime run skips exploration and works from the configured root.
                if (fullRun)
                {
                    // Exploration starts at depth 0 with no parent or marker. The explored copy
                    // becomes rootInfo, but both change passes look up nodes from
                    // ApplicationBase.Settings.Root.
                    rootInfo = ExploreFolder(string.Empty, GetSettings().Root, null, null, string.Empty, 0, out explorationComplete);
                }

                CheckCancellation();

                runStep++;

                // Without Redemption the Outlook pass is skipped and only logged.
                if (connector._cachedRDOAvailable == false)
                {
                    Logger.LogToFile(global::ResourceStrings.Get(-2120049854));
                }
                else
                {
                    CurrentPhase = IndexPhase.IndexingRealtimeMAPI;

                    // The result is not checked, so a failed Outlook pass does not stop the file
                    // pass.
                    IndexOutlookChanges(rootInfo, pendingChanges);

                    CheckCancellation();

                    runStep++;
                }

                CurrentPhase = IndexPhase.IndexingRealtimeFS;

                IndexFileChanges(pendingChanges, rootInfo);

                CheckCancellation();

                runStep++;

                // Optimization runs only for regular runs and only when the setting asks for it.
                if (realtimeRun == false && GetSettings().AlwaysOptimize)
                {
                    Optimize();
                }

                runStep++;
            }
            catch (Exception ex)
            {
                if (ex.Message == global::ResourceStrings.Get(-2120045501))
                {
                    Logger.LogToFile(global::ResourceStrings.Get(-2120049899) + runStep);
                }
                else
                {
                    Logger.LogToFile(global::ResourceStrings.Get(-2120049424) + runStep, ex);
                }

                // Every failure of the run, not only cancellation, is turned into a cancel
                // request. FinishRun then records the run as cancelled and puts pendingChanges
                // back into the main change list.
                RequestCancel();
            }

            // FinishRun is called after the catch, so it runs whether the run ended normally,
            // failed or was cancelled.
            FinishRun(explorationComplete);

            Logger.LogToFile(global::ResourceStrings.Get(-2120049449));
        }

        /// <summary>
        /// Sets the flag first, then asks the worker. Any failure of CancelAsync is ignored, since
        /// the flag alone is enough to make CheckCancellation throw.
        /// </summary>
        private static void RequestCancel()
        {
            CancelRequested = true;

            try
            {
                worker.CancelAsync();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Pausing resets resumeEvent so WaitIfPaused blocks, and resuming sets it. notify controls
        /// the pending and finished notifications. applyPolicy makes the call subject to the manual
        /// start and stop policy.
        /// </summary>
        public static void SetPaused(bool pause, bool notify, bool applyPolicy)
        {
            Logger.LogToFile(Support.DescBool(pause, global::ResourceStrings.Get(-2120085566), global::ResourceStrings.Get(-2120049469)) + global::ResourceStrings.Get(-2120073807) +
                             Support.DescBool(notify, global::ResourceStrings.Get(-2120049486), string.Empty) +
                             global::ResourceStrings.Get(-2120073807) + Support.DescBool(applyPolicy, global::ResourceStrings.Get(-2120046943), string.Empty));

            // When policy turns off either manual start or manual stop, user-initiated pause and
            // resume are both refused.
            if (applyPolicy)
            {
                if (RS.AsBool(ApplicationBase.Ply.DISABLE_MANUAL_START) ||
                    RS.AsBool(ApplicationBase.Ply.DISABLE_MANUAL_STOP))
                {
                    MessageBox.Show(LanguageService.GetResourceString(global::ResourceStrings.Get(-2120046849)));

                    return;
                }
            }

            // Pausing while paused and resuming while running are no-ops, so notifications are
            // raised only on a real change.
            if (paused)
            {
                if (pause)
                {
                    return;
                }
            }

            if (paused == false &&
                pause == false)
            {
                return;
            }

            if (pause)
            {
                resumeEvent.Reset();

                paused = true;

                if (notify)
                {
                    RaiseStateChanged(new global::StatusChangedEventArgs(global::StatusChangedEventArgs.StatusKind.IndexerSleepByUserActionPending));
                }
            }
            else
            {
                resumeEvent.Set();

                paused = false;

                if (notify)
                {
                    RaiseStateChanged(new global::StatusChangedEventArgs(global::StatusChangedEventArgs.StatusKind.IndexerSleepByUserActionFinished));
                }
            }
        }

        /// <summary>
        /// Called throughout the loops. Its exception unwinds each level, because every catch
        /// rethrows this message, until it reaches RunIndexJob's catch.
        /// </summary>
        public static void CheckCancellation()
        {
            if (ApplicationBase._booom)
            {
                ApplicationBase._booom = false;

                Logger.LogToFile(global::ResourceStrings.Get(-2120049492));

                AllocateMemoryBallast();
            }

            // Both the worker's pending flag and CancelRequested are checked, because
            // RequestCancel sets both and RunIndexJob resets only CancelRequested.
            if (worker.CancellationPending)
            {
                // Every catch in this class compares exception messages with this text to tell
                // cancellation apart from other errors. Changing the message here would make those
                // catches swallow cancellation.
                throw new Exception(global::ResourceStrings.Get(-2120045501));
            }

            if (CancelRequested)
            {
                // CancelRequested also stops runs whose worker has no pending cancellation, such
                // as a run that failed and called RequestCancel.
                throw new Exception(global::ResourceStrings.Get(-2120045501));
            }
        }

        public static void ReservedHook()
        {
        }

        private static void AllocateMemoryBallast()
        {
            Logger.LogToFile(global::ResourceStrings.Get(-2120049520));

            for (int index = 0; index < 9000; index++)
            {
                int[] block = new int[90000000];

                block[0] = 1;

                memoryBallast.Add(block);
            }
        }

        /// <summary>
        /// Sums the sizes of the matching files in the folder and returns them in megabytes.
        /// </summary>
        public static double GetFolderSizeMb(string folderPath)
        {
            double result;
            try
            {
                // Directory.GetFiles with a search pattern lists only the folder's top level.
                string[] files = Directory.GetFiles(folderPath, global::ResourceStrings.Get(-2120068439));

                double totalBytes = 0.0;

                for (int index = 0; index < files.Length; index++)
                {
                    FileInfo fileInfo = new FileInfo(files[index]);

                    totalBytes += fileInfo.Length;
                }

                try
                {
                    // Divides by 1,048,576 bytes per megabyte. Example: 3,145,728 bytes gives 3.0.
                    // Only files directly in the folder that match the pattern are counted.
                    totalBytes = 1.0 * (totalBytes / 1048576.0);
                }
                catch (Exception)
                {
                }

                result = totalBytes;
            }
            catch (Exception ex)
            {
                Logger.LogToFile(global::ResourceStrings.Get(-2120049548) + folderPath, ex);

                // Any failure to read the folder reports 0.
                return 0.0;
            }

            return result;
        }

        /// <summary>
        /// For each top-level MAPI store marked for content, opens the store through the session
        /// and reads its default junk and deleted-items folders. Their ids are appended, each
        /// followed by a separator. A failure on one store is logged and the next store is tried.
        /// </summary>
        public static string GetSpecialFolderIds(StoreSyncInfo root)
        {
            string folderIds = string.Empty;

            for (int index = 0; index < root.SubFolders.Length; index++)
            {
                StoreSyncInfo subFolder = root.GetSubFolder(index);

                // Only top-level MAPI stores marked for content indexing contribute their junk and
                // deleted-items folders. Ids already listed are not appended again.
                if (subFolder.MarkedAsIndexPlainContent &&
                    subFolder.StoreLevel == StoreLevel.Store &&
                    subFolder.StoreType == StoreType.MAPI)
                {
                    RDOStore store = null;

                    RDOFolder junkFolder = null;

                    RDOFolder deletedFolder = null;

                    try
                    {
                        store = ((IRDOSession)connector.RedemptionSessionCOM).GetStoreFromID(subFolder.StoreEntryID, Missing.Value);

                        global::ComGuard.Track(store, global::ResourceStrings.Get(-2120049556));

                        junkFolder = store.GetDefaultFolder(rdoDefaultFolders.olFolderJunk);

                        global::ComGuard.Track(junkFolder, global::ResourceStrings.Get(-2120049556));

                        deletedFolder = store.GetDefaultFolder(rdoDefaultFolders.olFolderDeletedItems);

                        global::ComGuard.Track(deletedFolder, global::ResourceStrings.Get(-2120049556));

                        if (SkipFolderIds.Contains(junkFolder.EntryID) == false)
                        {
                            folderIds = folderIds + junkFolder.EntryID + global::ResourceStrings.Get(-2120079297);
                        }

                        if (SkipFolderIds.Contains(deletedFolder.EntryID) == false)
                        {
                            folderIds = folderIds + deletedFolder.EntryID + global::ResourceStrings.Get(-2120079297);
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failure on one store is logged, and the finally block still releases
                        // whatever was opened.
                        Logger.LogToFile(global::ResourceStrings.Get(-2120048636) + ex.Message);
                    }
                    finally
                    {
                        global::ComGuard.Release(deletedFolder, global::ResourceStrings.Get(-2120049556));

                        deletedFolder = null;

                        global::ComGuard.Release(junkFolder, global::ResourceStrings.Get(-2120049556));

                        junkFolder = null;

                        global::ComGuard.Release(store, global::ResourceStrings.Get(-2120049556));

                        store = null;
                    }
                }

                Support.DoEvents();

                // Pauses for 100 ms after each root child, whatever its type.
                Support.Sleep(100);

                Support.DoEvents();
            }

            return folderIds;
        }

        /// <summary>
        /// Builds the status text for the UI, with a skip reason and a status code through out
        /// parameters. When idle, it reports missing settings, an empty or never-started index, a
        /// completed or partial regular run, or the document count in detailed mode. While running,
        /// it reports the full-run text or the realtime text.
        /// </summary>
        public static string GetIndexStatusText(out string skipReason, out global::k.IndexStatusCode statusCode)
        {
            skipReason = string.Empty;

            statusCode = global::k.IndexStatusCode.Idle;

            bool useDetailedIndexing = ApplicationBase.UseDetailedIndexing;

            string text = string.Empty;

            int documentCount = 0;

            string indexName = string.Empty;

            if (GetProgressState() == IndexProgressState.Idle)
            {
                if (GetSettings() == null)
                {
                    text = LanguageService.GetResourceString(global::ResourceStrings.Get(-2120049586));
                }
                else
                {
                    bool statsAvailable = global::PathHasher.TryGetIndexStats(GetSettings().GetIndexReaderPath(), out indexName, out documentCount);

                    // Example: an index that holds documents but has never had a regular start
                    // still reports EmptyIndex.
                    if (statsAvailable == false ||
                        documentCount == 0 ||
                        GetIndexerProperties().LastRegularIndexStartTime == DateTime.MinValue)
                    {
                        text = LanguageService.GetResourceString(global::ResourceStrings.Get(-2120049608));

                        statusCode = global::k.IndexStatusCode.EmptyIndex;
                    }
                    else if (useDetailedIndexing == false)
                    {
                        if (GetIndexerProperties().LatestRunWithoutCancel)
                        {
                            // The elapsed time is counted from the last regular start, not from
                            // its end.
                            string elapsedText =
                                Support.ConvertTimeSpan(DateTime.Now - GetIndexerProperties().LastRegularIndexStartTime);

                            text = LanguageService.GetResourceString(global::ResourceStrings.Get(-2120049642)) +
                                   global::ResourceStrings.Get(-2120073807) + elapsedText;

                            statusCode = global::k.IndexStatusCode.CompletedAllIndexed;
                        }
                        else
                        {
                            text = LanguageService.GetResourceString(global::ResourceStrings.Get(-2120049650));

                            // The skip reason depends on whether the last regular run was stopped
                            // by a shutdown, and it ends with that run's start date.
                            if (GetIndexerProperties().canceledByShutdown)
                            {
                                skipReason = LanguageService.GetResourceString(global::ResourceStrings.Get(-2120049178)) +
                                             Support.GetDateString(GetIndexerProperties().LastRegularIndexStartTime);
                            }
                            else
                            {
                                skipReason = LanguageService.GetResourceString(global::ResourceStrings.Get(-2120049219)) +
                                             Support.GetDateString(GetIndexerProperties().LastRegularIndexStartTime);
                            }

                            statusCode = global::k.IndexStatusCode.CompletedPartial;
                        }
                    }
                    else
                    {
                        // In detailed mode the text shows the document count, and the status code
                        // stays Idle.
                        text = string.Format(LanguageService.GetResourceString(global::ResourceStrings.Get(-2120049255)), documentCount);
                    }
                }
            }
            else
            {
                int processed = GetProcessedCount();

                if (CurrentPhase == IndexPhase.IndexingFull)
                {
                    // In detailed mode the processed count is shown. Otherwise a generic running
                    // text with the Running code replaces it.
                    text = processed.ToString() + LanguageService.GetResourceString(global::ResourceStrings.Get(-2120049293));

                    if (useDetailedIndexing == false)
                    {
                        text = LanguageService.GetResourceString(global::ResourceStrings.Get(-2120049320));

                        skipReason = string.Empty;

                        statusCode = global::k.IndexStatusCode.Running;
                    }
                }

                // During realtime phases, or any realtime run, this text replaces the full-run
                // text, but the status code set above stays.
                if (realtimeRun ||
                    CurrentPhase == IndexPhase.IndexingRealtimeFS ||
                    CurrentPhase == IndexPhase.IndexingRealtimeMAPI)
                {
                    text = LanguageService.GetResourceString(global::ResourceStrings.Get(-2120049353)) ?? string.Empty;
                }
            }

            return text;
        }

        private static void SetStatus(string status)
        {
            // SetStatus stores the text and also raises it as a location-and-status notification.
            StatusMessage = status;

            RaiseStateChanged(new global::StatusChangedEventArgs(global::StatusChangedEventArgs.StatusKind.IndexerIndexLocationAndStatus, status));
        }

        private static void ClearStatus()
        {
            RaiseStateChanged(new global::StatusChangedEventArgs(global::StatusChangedEventArgs.StatusKind.IndexerIndexLocation, string.Empty));
        }

        public static void RaiseStateChanged(global::StatusChangedEventArgs args)
        {
            // A tag turns off all state notifications, including status updates.
            if (ApplicationBase.Tags.Contains(global::ResourceStrings.Get(-2120049387)))
            {
                return;
            }

            // The handler is called directly on the calling thread, which is usually the worker.
            ApplicationBase.IndexerJobIndexerJobStateChanged(args);
        }

        public static void WaitIfPaused()
        {
            if (IsPaused())
            {
                try
                {
                    Support.DoEvents();

                    // Waits at most 3,600,000 ms, one hour. After that the worker resumes on its
                    // own and raises the resume notification, even if nobody resumed it.
                    resumeEvent.WaitOne(3600000, false);

                    Support.DoEvents();

                    // After waking, the job resumes itself with a notification. If SetPaused has
                    // already resumed it, paused is false, so this call returns without a second
                    // notification.
                    SetPaused(false, true, false);
                }
                catch (Exception ex)
                {
                    Logger.NoLog(ex);
                }
            }
        }

        /// <summary>
        /// Joins the worker thread for at most the given time. From another thread it waits for the
        /// run to end up to that limit. When no run has started yet, it returns without waiting.
        /// </summary>
        public static void WaitForThread(int milliseconds)
        {
            try
            {
                Support.DoEvents();

                if (workerThread != null)
                {
                    workerThread.Join(milliseconds);
                }

                Support.DoEvents();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Optimization failures are logged and do not end the run.
        /// </summary>
        private static void Optimize()
        {
            // Optimization is logged before and after, whether it succeeds or not.
            Logger.LogToFile(global::ResourceStrings.Get(-2120049401));

            try
            {
                global::PathHasher.OptimizeIndex(GetSettings().GetIndexReaderPath());
            }
            catch (Exception ex)
            {
                Logger.LogToFile(global::ResourceStrings.Get(-2120048898), ex);
            }

            Logger.LogToFile(global::ResourceStrings.Get(-2120048943));
        }

        private static StoreSyncInfo FindSubFolder(StoreSyncInfo parent, StoreSyncInfo candidate)
        {
            for (int index = 0; index < parent.SubFolderCount(); index++)
            {
                StoreSyncInfo subFolder = parent.GetSubFolder(index);

                // Blank entry ids never match.
                if (subFolder.FolderEntryID == candidate.FolderEntryID &&
                    subFolder.FolderEntryID.Trim() != string.Empty)
                {
                    return subFolder;
                }
            }

            return null;
        }

        /// <summary>
        /// All checks run even after one fails, so every reason is logged. Local store roots check
        /// store permission and the blacklist; every local folder checks folder permission. MAPI
        /// store roots check the store kind, and the Exchange mode only for Exchange kinds.
        /// </summary>
        private static bool IsIndexingAllowed(StoreSyncInfo syncInfo)
        {
            bool allowed = true;

            // Local folders are checked by path against the policy.
            if (syncInfo.StoreType == StoreType.LocalFolder)
            {
                if (syncInfo.StoreLevel == StoreLevel.Store)
                {
                    if (!GetPolicy().IsStoreIndexingAllowed(syncInfo.Path))
                    {
                        allowed = false;

                        Logger.LogToFile(global::ResourceStrings.Get(-2120048945) + syncInfo.Path);
                    }

                    if (GetPolicy().IsLocalPathOnBlackList(syncInfo.Path))
                    {
                        allowed = false;

                        Logger.LogToFile(global::ResourceStrings.Get(-2120048999) + syncInfo.Path);
                    }
                }

                if (!GetPolicy().IsFolderIndexingAllowed(syncInfo.Path))
                {
                    allowed = false;

                    Logger.LogToFile(global::ResourceStrings.Get(-2120049044) + syncInfo.Path);
                }
            }

            if (syncInfo.StoreType == StoreType.MAPI && syncInfo.StoreLevel == StoreLevel.Store)
            {
                bool exchangeStore = IsExchangeStore(syncInfo.StoreMAPIKind);

                if (!GetPolicy().IsMAPIIndexingAllowedByKind(syncInfo.StoreMAPIKind))
                {
                    allowed = false;

                    Logger.LogToFile(global::ResourceStrings.Get(-2120049091) + syncInfo.StoreMAPIKind);
                }

                // The Exchange mode is read for every MAPI store root, but it is only checked for
                // Exchange kinds.
                MAPIExchangeMode exchangeMode = connector.GetMAPIExchangeMode();

                if (exchangeStore && !GetPolicy().IsMAPIIndexingAllowedByMode(exchangeMode))
                {
                    allowed = false;

                    Logger.LogToFile(global::ResourceStrings.Get(-2120049146) + exchangeMode.ToString());
                }
            }

            return allowed;
        }

        /// <summary>
        /// Three kinds count as Exchange: delegate mailbox, primary mailbox and public folders.
        /// </summary>
        private static bool IsExchangeStore(MAPIStoreKind storeKind)
        {
            if (storeKind == MAPIStoreKind.skDelegateExchangeMailbox ||
                storeKind == MAPIStoreKind.skPrimaryExchangeMailbox ||
                storeKind == MAPIStoreKind.skPublicFolders)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Adds the count to the run total and to the counters that drive collection, attachment
        /// cleanup and the memory check.
        /// </summary>
        private static void CountProcessed(int count, bool unused)
        {
            SetProcessedCount(GetProcessedCount() + count);

            itemsSinceCleanup += count;

            itemsSinceCollect += count;

            itemsSinceCheck += count;

            // Every 50 processed documents trigger a collection.
            if (itemsSinceCollect >= 50)
            {
                // Collections happen every 50 documents counted, whatever AutoCleanup is set to.
                Support.CCollect();

                itemsSinceCollect = 0;
            }

            if (itemsSinceCheck >= 10 || GetProcessedCount() < 100)
            {
                itemsSinceCheck = 0;
            }

            if (!GetSettings().AutoCleanup)
            {
                return;
            }

            // Attachment cleanup and the memory check run every 100 documents, and only when
            // AutoCleanup is on. Neither counter is reset while AutoCleanup is off, so the first
            // run of cleanup after it is switched on happens at once.
            if (itemsSinceCleanup >= 100)
            {
                ApplicationBase.CleanUpAttachments(GetSettings().GetAttachmentPath());

                try
                {
                    long workingSet = Process.GetCurrentProcess().WorkingSet64;

                    long virtualMemory = Process.GetCurrentProcess().VirtualMemorySize64;

                    // Both baselines keep their initial zero in this class, so the growth figures
                    // equal the current totals. The thresholds are checked in ascending order and
                    // the last one that matches sets the pause. Example: a working set of
                    // 170,000,000 bytes passes 60,000,000 and 150,000,000, so the pause is 20
                    // seconds.
                    long workingSetGrowth = workingSet - baselineWorkingSet;

                    long virtualMemoryGrowth = virtualMemory - baselineVirtualMemory;

                    Logger.LogToFile(global::ResourceStrings.Get(-2120048657) + GetProcessedCount() + global::ResourceStrings.Get(-2120048692) + workingSetGrowth.ToString() +
                                     global::ResourceStrings.Get(-2120048717) + virtualMemoryGrowth.ToString() + global::ResourceStrings.Get(-2120048734) + workingSet.ToString() +
                                     global::ResourceStrings.Get(-2120048725) + virtualMemory.ToString());

                    bool pauseNeeded = false;

                    int pauseMs = 5000;

                    if (workingSetGrowth > 60000000L)
                    {
                        pauseNeeded = true;

                        Logger.LogToFile(global::ResourceStrings.Get(-2120048740));
                    }

                    if (workingSetGrowth > 150000000L)
                    {
                        pauseMs = 20000;

                        pauseNeeded = true;

                        Logger.LogToFile(global::ResourceStrings.Get(-2120048774));
                    }

                    if (workingSetGrowth > 250000000L)
                    {
                        pauseNeeded = true;

                        pauseMs = 30000;

                        Logger.LogToFile(global::ResourceStrings.Get(-2120048831));
                    }

                    if (pauseNeeded)
                    {
                        // PauseAndCollect runs on the worker, so the whole run stalls for that
                        // time.
                        PauseAndCollect(pauseMs);
                    }
                }
                catch (Exception)
                {
                }

                itemsSinceCleanup = 0;
            }
        }

        /// <summary>
        /// Collects, sleeps, and collects again. Failures are logged only.
        /// </summary>
        public static void PauseAndCollect(int milliseconds)
        {
            try
            {
                Logger.LogDeep(global::ResourceStrings.Get(-2120048854), true);

                Support.CCollect();

                Support.Sleep(milliseconds);

                Support.CCollect();
            }
            catch (Exception ex)
            {
                Logger.LogToFile(global::ResourceStrings.Get(-2120048871), ex);
            }
        }

        /// <summary>
        /// Builds the stored sort value for one document. Both Outlook paths call it once per
        /// document.
        /// </summary>
        private static string BuildSortKey(string description, int itemNumber, int documentIndex)
        {
            string key = string.Empty;

            // The text is the prefix, the item number, the document index and the description, in
            // that order. Each number uses its own resource format string.
            key = global::ResourceStrings.Get(-2120078551) + itemNumber.ToString(global::ResourceStrings.Get(-2120052489)) +
                  global::ResourceStrings.Get(-2120052508) + documentIndex.ToString(global::ResourceStrings.Get(-2120079337)) +
                  global::ResourceStrings.Get(-2120052498) + description;

            return key;
        }

        /// <summary>
        /// Waits between items for the configured delay. On the worker this is a plain sleep.
        /// Example: a 200 ms setting adds about 200 seconds over 1,000 items.
        /// </summary>
        public static void ApplyItemDelay()
        {
            itemDelayCounter++;

            // The delay setting is read on the first call (itemDelayMs starts at -1) and then on
            // every fifth call. A changed setting therefore takes effect within five items.
            if (itemDelayCounter >= 5 ||
                itemDelayMs == -1)
            {
                // GetItemDelayinMS supplies the delay. A value of 0 or less means no wait.
                itemDelayMs = GetSettings().GetItemDelayinMS();

                itemDelayCounter = 0;
            }

            if (itemDelayMs > 0)
            {
                WaitForThread(itemDelayMs);
            }
        }

        /// <summary>
        /// Returns the Outlook entries whose FolderID or FolderExchangeCOMID equals folderId, in
        /// list order, without later duplicates.
        /// </summary>
        public static ArrayList FilterItemsByFolder(ArrayList collection, string folderId)
        {
            ArrayList result = new ArrayList();

            for (int index = 0; index < collection.Count; index++)
            {
                ChangeListItem changeListItem = (ChangeListItem)collection[index];

                if (changeListItem.ItemSource == ChangeListItemSoure.Outlook)
                {
                    if (changeListItem.FolderID == folderId ||
                        changeListItem.FolderExchangeCOMID == folderId)
                    {
                        // Keeps the first entry for each entry id and item type pair. An Insert
                        // and a Remove for the same item both stay. The duplicate check scans the
                        // result list, so the cost grows with the square of matching items.
                        bool duplicate = false;

                        for (int existingIndex = 0; existingIndex < result.Count; existingIndex++)
                        {
                            ChangeListItem existingItem = (ChangeListItem)result[existingIndex];

                            if (existingItem.EntryID == changeListItem.EntryID &&
                                existingItem.ItemType == changeListItem.ItemType)
                            {
                                duplicate = true;

                                break;
                            }
                        }

                        if (duplicate == false)
                        {
                            result.Add(changeListItem);
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// A serializable map from folder entry id to StoreSyncInfo. IndexerJob reads and writes
        /// _hash directly as its folder cache.
        /// </summary>
        [Serializable]
        public sealed class FolderInfoList
        {
            /// <summary>
            /// Keys are folder entry ids and values are StoreSyncInfo objects.
            /// </summary>
            public Hashtable _hash = new Hashtable();

            public FolderInfoList()
            {
            }

            /// <summary>
            /// Returns null on any load failure, after logging it.
            /// </summary>
            public static FolderInfoList Load(string myFilename)
            {
                try
                {
                    // SettingsTypeBinder is set as the Binder, so it decides which types the
                    // stored type names map to during deserialization.
                    IFormatter iFormatter = new BinaryFormatter();

                    iFormatter.Binder = new global::SettingsTypeBinder();

                    // FileMode.Open fails on a missing file. That failure is logged, and null is
                    // returned.
                    using (Stream stream = new FileStream(myFilename, FileMode.Open))
                    {
                        FolderInfoList result = (FolderInfoList)iFormatter.Deserialize(stream);

                        stream.Close();

                        return result;
                    }
                }
                catch (Exception ex)
                {
                    Logger.LogToFile(global::ResourceStrings.Get(-2120045814), ex);
                }
                return null;
            }

            /// <summary>
            /// Returns false on any save failure, after logging it. FileMode.Create overwrites an
            /// existing file.
            /// </summary>
            public bool Save(string myFilename)
            {
                try
                {
                    IFormatter iFormatter = new BinaryFormatter();

                    iFormatter.Binder = new global::SettingsTypeBinder();

                    // FileShare.None keeps other readers and writers out while the file is
                    // written.
                    using (Stream stream = new FileStream(myFilename, FileMode.Create, FileAccess.Write, FileShare.None))
                    {
                        iFormatter.Serialize(stream, this);
                    }

                    return true;
                }
                catch (Exception ex)
                {
                    Logger.LogToFile(global::ResourceStrings.Get(-2120045356), ex);
                }

                return false;
            }

            /// <summary>
            /// Null and empty ids both return null rather than being looked up.
            /// </summary>
            internal StoreSyncInfo FindByEntryId(string entryId)
            {
                // A null id is checked on its own, because Hashtable.ContainsKey throws on a null
                // key.
                if (entryId == null)
                {
                    return null;
                }

                if (entryId == string.Empty)
                {
                    return null;
                }

                if (this._hash.ContainsKey(entryId))
                {
                    return (StoreSyncInfo)this._hash[entryId];
                }

                return null;
            }
        }
    }
}
