/*
 * Maintains a Lucene full-text index through one static writer, reader and searcher that are
 * opened lazily and kept between calls. EnsureWriter and EnsureReader open these handles only when
 * the fields are null. Adding, deleting, merging and repair methods dispose the handles and set
 * them to null at set points, so the next call reopens them. Write paths retry up to three times
 * with short sleeps and rethrow the last failure. Count and stats helpers open their own readers,
 * and a per-store summary reports how many server stores pass a plain-content access test.
 */
using System;
using System.Collections.Generic;
using Lucene.Net.Search;
using Lucene.Net.QueryParsers;
using Lucene.Net.Index;
using System.Security.AccessControl;
using System.IO;
using Lucene.Net.Analysis;
using Belmetra;

public static class PathHasher
{
    /// <summary>
    /// Last summary built by GetIndexedSourcesSummary, stored so it can be returned again without
    /// scanning the stores.
    /// </summary>
    static String mCheckString = String.Empty;
    /// <summary>
    /// Searcher opened lazily over the configured index path and shared by CountTermMatches and
    /// SearchContents until CloseSearcher disposes its reader.
    /// </summary>
    static IndexSearcher mSearcher = null;
    /// <summary>
    /// Shared writer: opened by EnsureWriter when null, and disposed and nulled by AddDocument, the
    /// delete methods, DisposeWriterAndReader and RemoveFromIndex so the next user reopens it.
    /// </summary>
    private static IndexWriter mWriter = null;
    /// <summary>
    /// Shared reader opened by EnsureReader; only DisposeWriterAndReader closes and clears it.
    /// </summary>
    private static IndexReader mReader = null;
    /// <summary>
    /// Set from the document just before each add attempt, so after a failed add it holds the
    /// document that was being written.
    /// </summary>
    internal static string lastDocumentOverview = String.Empty;
    /// <summary>
    /// Counts adds since the last successful periodic writer disposal; reset to 0 only when that
    /// disposal does not throw.
    /// </summary>
    internal static int documentsSinceWriterReset = 0;
    internal static int totalDocumentsAdded = 0;
    /// <summary>
    /// Incremented on every add and never reset in this class, so the writer is dropped only on the
    /// add where it equals exactly 10.
    /// </summary>
    internal static int writesSinceWriterClose = 0;
    public static string logBuffer = String.Empty;

    /// <summary>
    /// Skips the text when the buffer already ends with it, so the same operation logged twice in a
    /// row is stored once. For example, "OPTIMIZE:" followed by "OPTIMIZE:" leaves a single
    /// "OPTIMIZE:". Once the buffer reaches 1000 characters it is emptied completely rather than
    /// trimmed.
    /// </summary>
    public static void AppendLog(String a_Op)
    {
        if (!(logBuffer.EndsWith(a_Op)))
        {
            logBuffer += a_Op;
        }

        if (logBuffer.Length < 1000)
        {
            return;
        }

        ClearLog();
    }

    internal static void ClearLog()
    {
        logBuffer = String.Empty;
    }


    #region "Initialization And Cleanup Methods"

    /// <summary>
    /// Opens a writer only when none is held. If GetNewWriter returns null, the failure is logged
    /// but not thrown, so callers that then use mWriter get a NullReferenceException. Their retry
    /// loops catch it and try again. Exceptions from opening are logged and rethrown.
    /// </summary>
    internal static void EnsureWriter(string IndxDir)
    {
        try
        {
            if (mWriter == null)
            {
                AppendLog("OPENSEARCHIDX:");

                mWriter = Lucene_Core.GetNewWriter(IndxDir, Lucene_Core.GetAnalyzer(), false);
            }

            if (mWriter == null)
            {
                AppendLog("OPENSEARCHIDXFAILED");

                Belmetra.Logger.LogToFile("Can not open Search Index For Writing, Could be a locking issue");
            }
        }
        catch (Exception ex)
        {
            Belmetra.Logger.LogToFile("LoadSearchIndexMgr", ex);
            throw ex;
        }
    }

    /// <summary>
    /// Same lazy pattern as EnsureWriter for the shared reader. openAnyway is passed to
    /// GetNewIndexReader: OpenReader passes true and DeleteDocumentsFromReader passes false. A null
    /// result is only recorded in the log buffer.
    /// </summary>
    internal static void EnsureReader(string theIndexDir, bool openAnyway)
    {
        try
        {
            if (mReader == null)
            {

                AppendLog("OPENSEARCHIDXFORUPDATE");
                mReader = Lucene_Core.GetNewIndexReader(theIndexDir, openAnyway);
            }
            if (mReader == null)
            {
                AppendLog("OPENSEARCHIDXFAILED");
            }
        }
        catch (Exception ex)
        {
            Belmetra.Logger.LogToFile("LoadSearchIndexReadMgr", ex);
            throw ex;
        }
    }
    #endregion

    /// <summary>
    /// Returns the shared reader itself. If a caller disposes it, mReader still holds the disposed
    /// instance until DisposeWriterAndReader clears it.
    /// </summary>
    public static IndexReader OpenReader(string a_theIndexDir)
    {
        EnsureReader(a_theIndexDir, true);
        return mReader;
    }


    /// <summary>
    /// Reads the file's ACL, adds one allow or deny rule for the account, and writes the whole ACL
    /// back. The file must exist and be readable for its security descriptor.
    /// </summary>
    public static void GrantFileAccess(string fileName, string account,
      FileSystemRights rights, AccessControlType controlType)
    {
        FileSecurity fSecurity = File.GetAccessControl(fileName);
        fSecurity.AddAccessRule(new FileSystemAccessRule(account, rights, controlType));
        File.SetAccessControl(fileName, fSecurity);
    }

    /// <summary>
    /// Same read-modify-write as GrantFileAccess, but removes the rule that matches account, rights
    /// and control type.
    /// </summary>
    public static void RevokeFileAccess(string fileName, string account,
       FileSystemRights rights, AccessControlType controlType)
    {
        FileSecurity fSecurity = File.GetAccessControl(fileName);
        fSecurity.RemoveAccessRule(new FileSystemAccessRule(account, rights, controlType));
        File.SetAccessControl(fileName, fSecurity);
    }

    #region "Database Modification Methods"
    /// <summary>
    /// When the global no-add flag is set, true is returned before the counters move and nothing is
    /// written. A null document returns false, also without touching the counters.
    /// </summary>
    internal static bool AddDocument(string IndexDIR, Lucene.Net.Documents.Document doc)
    {
        if (Belmetra.ApplicationBase.CONST_FLAG_NOADDDOCUMENT)
        {
            return true;
        }

        if (doc == null)
        {
            return false;
        }

        writesSinceWriterClose++;
        documentsSinceWriterReset++;
        totalDocumentsAdded++;

        // Disposing the writer here commits what it holds, and the loop below reopens it through
        // EnsureWriter.
        if (writesSinceWriterClose == 10)
        {
            try
            {
                mWriter?.Dispose();
            }
            catch (System.Exception) { }
            finally
            {
                mWriter = null;
            }
        }

        // Runs on the 2001st document since the last reset. If Dispose throws, the counter is not
        // reset and the block runs again on the next add.
        if (documentsSinceWriterReset >= 2001)
        {
            Logger.LogToFile("Intermediate lucene.Optimize()");
            Belmetra.ApplicationBase.ClearAllParserEXEs();
            try
            {
                mWriter?.Dispose();
                documentsSinceWriterReset = 0;
            }
            catch (System.Exception ex)
            {
                Belmetra.Logger.LogToFile("AddDocument.Optimize(1) returned: ", ex);
            }
            finally
            {
                mWriter = null;
            }

            // Checked only inside the 2001 block, so the pause happens at a multiple of 2001. With
            // successful resets, the block runs at totals 2001, 4002 and so on, and the tenth run
            // at 20010 is the first to reach 20001. That run collects garbage twice around a
            // 10-second sleep.
            if (totalDocumentsAdded >= 20001)
            {
                Logger.LogToFile("Intermediate garbage Collection");
                GC.Collect();
                Support.Sleep(10000);
                GC.Collect();
                totalDocumentsAdded = 0;
                Logger.LogToFile("Intermediate garbage Collection finished.");
            }
        }

        // Each attempt calls EnsureWriter again, so a writer that failed to open or was just
        // disposed is retried. There is a 200 ms pause between attempts, and the third failure is
        // logged and rethrown.
        const int iMaximumTries = 3;
        for (int i = 0; i < iMaximumTries; i++)
        {
            try
            {
                EnsureWriter(IndexDIR);
                lastDocumentOverview = Belmetra.ApplicationBase.GetDocumentOverview(doc);

                mWriter.AddDocument(doc);
                return true;
            }
            catch (Exception ex)
            {
                if (i >= iMaximumTries - 1)
                {
                    Logger.LogToFile("AddDocument(2) returned: ", ex);
                    throw ex;
                }
                Support.Sleep(200);
            }
        }

        return false;
    }

    /// <summary>
    /// Rejects a null field, and null, blank or one-character text, returning 0. For example, "a"
    /// or "  " never reaches the index.
    /// </summary>
    public static int DeleteDocumentsByTerm(string IndexDIR, string FieldNameToSearch, string WhatToSearch)
    {
        if (FieldNameToSearch == null)
        {
            return 0;
        }
        if (WhatToSearch == null)
        {
            return 0;
        }
        if (WhatToSearch.Trim() == String.Empty)
        {
            return 0;
        }
        if (WhatToSearch.Length < 2)
        {
            return 0;
        }

        const int iMaximumTries = 3;
        for (int i = 0; i < iMaximumTries; i++)
        {
            try
            {
                EnsureWriter(IndexDIR);

                int numDeleted = 0;

                // Now delete the document
                mWriter.DeleteDocuments(new Term(FieldNameToSearch, WhatToSearch));
                mWriter.Dispose();
                mWriter = null;
                return numDeleted;
            }
            catch (Exception ex)
            {
                Logger.LogToFile("DeleteData", ex);
                Logger.LogToFile("DATABASE DATA Deletion problem: " + "WhatToSearch");

                if (i >= iMaximumTries - 1)
                {
                    throw ex;
                }
                // Waits 500 ms between attempts, and rethrows on the third failure.
                Support.Sleep(500);
            }
        }

        return 0;
    }

    /// <summary>
    /// Uses the same guards as DeleteDocumentsByTerm, but counts matches on the shared reader
    /// before deleting through the shared writer.
    /// </summary>
    public static int DeleteDocumentsFromReader(string IndexDIR, string FieldNameToSearch, string WhatToSearch)
    {
        if (FieldNameToSearch == null)
        {
            return 0;
        }
        if (WhatToSearch == null)
        {
            return 0;
        }
        if (WhatToSearch.Trim() == String.Empty)
        {
            return 0;
        }
        if (WhatToSearch.Length < 2)
        {
            return 0;
        }

        const int iMaximumTries = 3;
        for (int i = 0; i < iMaximumTries; i++)
        {
            try
            {
                EnsureReader(IndexDIR, false);

                int numDeleted = 0;

                // Lets delete them (Lucene 4.8 readers are read-only: the reader counts, the writer deletes)
                int deletedCount = new IndexSearcher(mReader).Search(new TermQuery(new Term(FieldNameToSearch, WhatToSearch)), 1).TotalHits;
                // The writer is left open here, so the deletion is committed only when a later
                // step disposes mWriter.
                EnsureWriter(IndexDIR); mWriter.DeleteDocuments(new Term(FieldNameToSearch, WhatToSearch));
                Logger.LogToFile("Deleted " + deletedCount + " from index for " + WhatToSearch);
                return numDeleted;
            }
            catch (Exception ex)
            {
                Logger.LogToFile("DeleteData", ex);
                Logger.LogToFile("DATABASE DATA Deletion problem: " + "WhatToSearch");
                if (i >= iMaximumTries - 1)
                {
                    throw ex;
                }
                Support.Sleep(500);
            }
        }

        return 0;
    }

    /// <summary>
    /// Each handle is disposed in its own try, so a failing writer disposal still lets the reader
    /// be closed. Both fields are nulled in finally even when Dispose throws.
    /// </summary>
    internal static void DisposeWriterAndReader()
    {
        int cnt = 0;
        try
        {
            mWriter?.Dispose();
            cnt++;
        }
        catch (System.Exception ex)
        {
            Logger.LogToFile("CloseIndexMgrs(2) retuend: ", ex);
        }
        finally
        {
            mWriter = null;
        }
        try
        {
            mReader?.Dispose();
            cnt++;
        }
        catch (System.Exception ex)
        {
            Logger.LogToFile("CloseIndexMgrs(3) retuend: ", ex);
        }
        finally
        {
            mReader = null;
        }
    }

    /// <summary>
    /// ForceMerge(1) merges the index down to a single segment on the shared writer, which stays
    /// open afterwards. A failed attempt logs, waits 500 ms and retries. The break after the try
    /// ends the loop on success.
    /// </summary>
    public static void OptimizeIndex(string a_sIndexStorageFolder)
    {
        AppendLog($"OPTIMIZE:");

        const int iMaximumTries = 3;
        for (int i = 0; i < iMaximumTries; i++)
        {
            try
            {
                EnsureWriter(a_sIndexStorageFolder);
                mWriter.ForceMerge(1);
            }
            catch (Exception ex)
            {
                Logger.LogToFile("Optimize", ex);
                if (i >= iMaximumTries - 1)
                {
                    throw ex;
                }
                Support.Sleep(500);
                continue;
            }
            break;
        }
    }

    /// <summary>
    /// Closes the shared writer and reader first so they are not held while the index is reopened.
    /// It then opens and immediately disposes a writer with the last GetNewWriter argument true,
    /// unlike the false used elsewhere, adding nothing. Failures at either step are only logged,
    /// and the repaired message is written regardless.
    /// </summary>
    internal static void RecreateIndex(string indexDiectory)
    {
        AppendLog("Repair:");

        DisposeWriterAndReader();

        try
        {
            using (IndexWriter lIndexWriter = Lucene_Core.GetNewWriter(indexDiectory, Lucene_Core.GetAnalyzer(), true))
            {
            }
        }
        catch (Exception ex)
        {
            Logger.LogToFile("RepairIndex: Delete all docs error: " + ex.Message);
        }

        try
        {
            using (IndexWriter lIndexWriter = Lucene_Core.GetNewWriter(indexDiectory, Lucene_Core.GetAnalyzer(), true))
            {
            }
        }
        catch (Exception ex)
        {
            Logger.LogToFile("RepairIndex: Commit error: " + ex.Message);
        }

        Logger.WriteIndxerLog("INDEX REPAIRED! Please run Optimize or Rebuild Index.");
    }

    /// <summary>
    /// Opens its own directory and reader, independent of the shared fields. On success it fills
    /// the localized total and returns true. On any exception it returns false with the localized
    /// failure text and numDocs left at 0.
    /// </summary>
    public static bool TryGetIndexStats(string indexDIR, out string sIndexDesc, out int numDocs)
    {
        AppendLog("GetIndexStats");
        numDocs = 0;
        sIndexDesc = String.Empty;

        bool bRET = false;

        try
        {
            var directory = new Lucene.Net.Store.SimpleFSDirectory(new DirectoryInfo(indexDIR));
            var searcher = new IndexSearcher(DirectoryReader.Open(directory));

            var topDocs = searcher.Search(new MatchAllDocsQuery(), 32767); // Use 32767 if you run below code. : https://issues.apache.org/jira/browse/LUCENE-6299
            var TotalHits = topDocs.TotalHits;

            numDocs = TotalHits;
            sIndexDesc = string.Format(LanguageService.GetResourceString("INTERCEPT_IDX_STATTOTALDOCS"), TotalHits.ToString());

            searcher.IndexReader.Dispose();
            directory.Dispose();
            bRET = true;
        }
        catch (Exception)
        {
            sIndexDesc = LanguageService.GetResourceString("INTERCEPT_IDX_STATFAILED");
            bRET = false;
        }
        return bRET;
    }
    #endregion

    #region "Methods for SmartBelmetraWatchdog"

    /// <summary>
    /// Delegates to IndexWorker.GetMalfunctionStats with the index path and allowed overtime. On
    /// success the worker's process info string is returned; otherwise a localized watchdog-off
    /// message is returned, and both outcomes are logged.
    /// </summary>
    public static void CheckRemoteIndex(string a_IndexDIR, TimeSpan a_OVertime, out string a_ResString)
    {
        a_ResString = string.Empty;

        IndexWorker lWorker = new IndexWorker();

        if (lWorker.GetMalfunctionStats(a_IndexDIR, a_OVertime))
        {
            Logger.LogToFile("Indexwatchdog status okay - " + a_IndexDIR);
            a_ResString = lWorker.procInfoString;
        }
        else
        {
            a_ResString = LanguageService.GetResourceString("INTERCEPT_LOGGING_ERR_WATCHDOGOFF");
            Logger.LogToFile("Could not receive any data from indexwatchdog - " + a_IndexDIR);
        }
    }
    #endregion

    /// <summary>
    /// Releases the shared handles before probing, then opens a separate reader and reads NumDocs
    /// as a test. Any exception along the way makes the result false.
    /// </summary>
    public static bool IsIndexValid(String theIndexDir)
    {
        DisposeWriterAndReader();
        IndexReader cReader = null;

        try
        {
            cReader = Lucene_Core.GetNewIndexReader(theIndexDir, true);
            _ = cReader.NumDocs;
            cReader.Dispose();
            return true;
        }
        catch (System.Exception)
        {
            Logger.LogToFile("ExistsIndex grounded @" + theIndexDir);
        }
        finally
        {
            cReader = null;
        }

        return false;
    }

    /// <summary>
    /// Builds a new searcher for each call and disposes its reader in finally, so nothing stays
    /// open. A null searcher or any exception gives 0, with the exception message passed to
    /// LogDeep.
    /// </summary>
    internal static int CountMatchingDocuments(string theIndexDir, string theLooked, string theSearchFor)
    {
        try
        {
            IndexSearcher searcher = Lucene_Core.GetNewIndexSearcher(theIndexDir);
            if (searcher != null)
            {
                try
                {
                    Query query = new TermQuery(new Term(theLooked, theSearchFor));
                    TopDocs hits = searcher.Search(query, Lucene_Core.MaxHits);
                    return hits.TotalHits;
                }
                finally
                {
                    searcher.IndexReader.Dispose();
                }
            }
        } catch (Exception ex) { Logger.LogDeep(ex.Message ?? String.Empty, true); }

        return 0;
    }

    /// <summary>
    /// Reuses the cached mSearcher, opening it on first use, so counts reflect the index as it was
    /// when that searcher was opened, until CloseSearcher runs. Every error is swallowed and
    /// reported as 0.
    /// </summary>
    internal static int CountTermMatches(string theLooked, string theSearchFor)
    {
        try
        {
            if (mSearcher == null)
            {
                mSearcher = Lucene_Core.GetNewIndexSearcher(ApplicationBase.Settings.GetIndexReaderPath(), true);
            }
            TopDocs hits = mSearcher.Search(new TermQuery(new Term(theLooked, theSearchFor)), Lucene_Core.MaxHits);
            return hits.TotalHits;
        }
        catch (Exception)
        {
        }
        return 0;
    }

    /// <summary>
    /// Returns 0 when TryGetIndexStats fails, because numDocs is left at its initial value; the
    /// description text is discarded.
    /// </summary>
    internal static int GetDocumentCount(string theIndexDir)
    {
        int docCount = 0;
        string garbage = String.Empty;
        TryGetIndexStats(theIndexDir, out garbage, out docCount);

        return docCount;
    }


    /// <summary>
    /// Joins length, creation ticks and last-write ticks with slashes, for example "1024/500/700".
    /// A change in size or in either timestamp yields a different string.
    /// </summary>
    internal static string GetFileSignature(FileInfo FileInfo)
    {
        return FileInfo.Length.ToString() + "/" + FileInfo.CreationTime.Ticks.ToString() + "/" + FileInfo.LastWriteTime.Ticks.ToString();
    }

    internal static string AppendIndexSuffix(string theUrl)
    {
        return theUrl + Support.CONST_RECORD_RT_FILES;
    }

    // The folder document's key: IndexerJob deletes it by AppendIndexSuffix(folder.Path) before adding it again.
    internal static string ComputeHash(string thePath) { return AppendIndexSuffix(thePath); }

    /// <summary>
    /// Disposing the reader releases the searcher's index files. The field is cleared even if
    /// Dispose throws, so the next search opens a fresh searcher.
    /// </summary>
    internal static void CloseSearcher()
    {
        try
        {
            mSearcher?.IndexReader.Dispose();
        }
        catch (System.Exception) { }
        mSearcher = null;
    }


    /// <summary>
    /// quick check to determine whether autoarchiving is active
    /// for at least one mailbox
    /// </summary>
    /// <param name="a_Cached"></param>
    /// <returns></returns>
    internal static string GetIndexedSourcesSummary(bool a_Cached)
    {
        if (!a_Cached && mCheckString != String.Empty)
        {
            return mCheckString;
        }

        // cntPossible counts BelmetraServer stores and cntActive counts those that pass the access
        // test; the text below is chosen from these two counts.
        int cntActive = 0;
        int cntPossible = 0;
        try
        {
            for (int i = 0; i < ApplicationBase.Settings.Root.SubFolders.Length; i++)
            {
                // Only BelmetraServer stores count as possible. A store counts as active only when
                // it is marked for plain content and the access test passes. An error in one store
                // is logged and the loop moves on.
                if (ApplicationBase.Settings.Root.SubFolders[i].StoreType == StoreType.BelmetraServer)
                {
                    cntPossible++;
                    try
                    {
                        String lIfNot = string.Empty;
                        bool lRet = false;

                        if (ApplicationBase.Settings.Root.SubFolders[i].MarkedAsIndexPlainContent == true)
                        {
                            lRet = ServerBackendFolder.TestPlainContentAccess(ApplicationBase.Settings.Root.SubFolders[i]._BelmetraServerSettings, out lIfNot);
                            if (lRet == true)
                            {
                                cntActive++;
                            }
                        }

                        if (ApplicationBase.Settings.Root.SubFolders[i]._BelmetraServerSettings != null)
                        {
                            // lIfNot stays empty when the store is not marked for plain content,
                            // so the log line then ends after the colon.
                            Logger.LogToFile("AutoArchiving record for " + ApplicationBase.Settings.Root.SubFolders[i]._BelmetraServerSettings.LsUrl + ": " + lIfNot);
                        }

                    }
                    catch (Exception ex)
                    {
                        Logger.LogToFile("Lookpll", ex);
                    }
                }
            }
        }
        catch (Exception ex)
        {
            Logger.LogToFile("GetIndexedSourcesSummary", ex);
        }

        String lRes = String.Empty;
        // generate description
        if (cntActive == 0)
            lRes = "INTERCEPT_AUTOARCHIVE_OFF";
        else if (cntPossible <= 1 && cntActive == cntPossible)
            lRes = "INTERCEPT_AUTOARCHIVE_ON";
        else if (cntActive == cntPossible)
            lRes = cntActive.ToString() + "INTERCEPT_AUTOARCHIVE_FORMORE";
        else
            lRes = cntActive.ToString() + "INTERCEPT_AUTOARCHIVE_FORSOME" + cntPossible + "INTERCEPT_AUTOARCHIVE_FORMORE";

        mCheckString = lRes;

        return lRes;
    }

    /// <summary>
    /// Searches the cached searcher, which is opened on first use, and returns the content field of
    /// each hit in score order, capped at MaxHits. There is no try block, so parse or search errors
    /// reach the caller.
    /// </summary>
    internal static List<string> SearchContents(String a_PlainContent, bool a_CompleteTextIndex)
    {
        List<String> resultsList = new List<String>();
        if (mSearcher == null)
        {
            mSearcher = Lucene_Core.GetNewIndexSearcher(ApplicationBase.Settings.GetIndexReaderPath(), true);
        }

        if (!a_CompleteTextIndex)
        {
            // Exact match on the absolute-path field, so the value must equal the stored term.
            TopDocs hits = mSearcher.Search(new TermQuery(new Term(Support.INDX_FLD_ABSPATH, a_PlainContent)), Lucene_Core.MaxHits);
            for (int i = 0; i < hits.ScoreDocs.Length; i++)
            {
                ScoreDoc match = hits.ScoreDocs[i];
                Lucene.Net.Documents.Document doc = mSearcher.Doc(match.Doc);
                String item = Support.GetContent(doc.GetField(Belmetra.Support.INDX_FLD_CONTENT).GetStringValue());
                resultsList.Add(item);
            }
        }
        else
        {
            // search all parts of the documet
            Lucene.Net.Analysis.Analyzer analyzer = Lucene_Core.GetAnalyzer();
            Lucene.Net.QueryParsers.Classic.QueryParser searchParser = Lucene_Core.GetNewQueryParser(Belmetra.Support.INDX_FLD_CONTENT, analyzer);
            // Leading wildcards are allowed and a trailing "*" is appended, so the parsed query
            // also matches terms that begin with the searchable text.
            searchParser.AllowLeadingWildcard = true;
            Query query = searchParser.Parse(Support.GetSearchableContent(a_PlainContent, String.Empty) + "*");

            // Execute search
            TopDocs hits = mSearcher.Search(query, Lucene_Core.MaxHits);
            for (int i = 0; i < hits.ScoreDocs.Length; i++)
            {
                ScoreDoc match = hits.ScoreDocs[i];
                Lucene.Net.Documents.Document doc = mSearcher.Doc(match.Doc);
                String item = Support.GetContent(doc.GetField(Belmetra.Support.INDX_FLD_CONTENT).GetStringValue());
                resultsList.Add(item);
            }

        }
        return resultsList;
    }



    /// <summary>
    /// Mirrors SearchContents: exact path-term deletion, or deletion by the same prefix query on
    /// the content field. Index stats are read before and after, but neither result is returned.
    /// </summary>
    internal static void RemoveFromIndex(String a_PlainContent, bool a_CompleteTextIndex)
    {
        String resultDescription = String.Empty;
        int resultCount = 0;
        TryGetIndexStats(ApplicationBase.Settings.GetIndexReaderPath(), out resultDescription, out resultCount);

        if (!a_CompleteTextIndex)
        {
            int lRet = DeleteDocumentsByTerm(ApplicationBase.Settings.GetIndexReaderPath(), Belmetra.Support.INDX_FLD_ABSPATH,
                a_PlainContent);
            // Closes both shared handles after the delete, so later readers and writers are opened
            // against the committed index.
            DisposeWriterAndReader();
        }
        else
        {
            // delete all parts of the documet

            Lucene.Net.Analysis.Analyzer analyzer = Lucene_Core.GetAnalyzer();
            Lucene.Net.QueryParsers.Classic.QueryParser searchParser = Lucene_Core.GetNewQueryParser(Belmetra.Support.INDX_FLD_CONTENT, analyzer);
            searchParser.AllowLeadingWildcard = true;
            Query query = searchParser.Parse(Support.GetSearchableContent(a_PlainContent, String.Empty) + "*");

            // delete hits:
            EnsureWriter(ApplicationBase.Settings.GetIndexReaderPath());
            // Deletes every document matching the parsed query. Disposing the writer commits the
            // deletion, and nulling the field forces a reopen on the next use.
            mWriter.DeleteDocuments(query);
            mWriter.Dispose();
            mWriter = null;
        }

        resultDescription = String.Empty;
        resultCount = 0;
        TryGetIndexStats(ApplicationBase.Settings.GetIndexReaderPath(), out resultDescription, out resultCount);
    }


    /// <summary>
    /// Deletes by the normalized path and by the normalized UNC form of the same location, so a
    /// document indexed under either spelling is removed. The two returned counts are added
    /// together.
    /// </summary>
    internal static int DeletePathDocuments(String theURL)
    {
        int resultCount = 0;
        resultCount += DeleteDocumentsByTerm(ApplicationBase.Settings.GetIndexReaderPath(), Support.INDX_FLD_UFSPATH,
            Belmetra.Support.GetNormPathForIndex(theURL));
        resultCount += DeleteDocumentsByTerm(ApplicationBase.Settings.GetIndexReaderPath(), Support.INDX_FLD_UFSPATH,
            Belmetra.Support.GetNormPathForIndex(Support.GetUNCPath(theURL)));
        return resultCount;
    }

    /// <summary>
    /// Acts only on MAPI stores and uses its own writer rather than mWriter, deleting every
    /// document tagged with the store's entry ID. Each failure is logged and followed by a 500 ms
    /// wait. After the third failure the loop ends without throwing.
    /// </summary>
    internal static void DeleteStoreEntry(StoreSyncInfo storeSyncInfo, string theIndexPath)
    {
        if (storeSyncInfo.StoreType == StoreType.MAPI)
        {
            const int iMaximumTries = 3;
            for (int i = 0; i < iMaximumTries; i++)
            {
                try
                {
                    IndexWriter IndxRead = Lucene_Core.GetNewWriter(theIndexPath, Lucene_Core.GetAnalyzer(), false);
                    IndxRead.DeleteDocuments(new Term(Support.INDX_FLD_ONLINESTORE_ENTRYID, storeSyncInfo.StoreEntryID));

                    IndxRead.Dispose();
                    IndxRead = null;
                }
                catch (Exception ex)
                {
                    Logger.LogToFile("DeleteIndexContentForStoreEntry", ex);
                    Logger.LogToFile("DATABASE DATA Deletion problem: " + "WhatToSearch");
                    Support.Sleep(500);
                    continue;
                }
                break;
            }
        }
    }
}
