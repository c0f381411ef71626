using System;
using System.Collections;
using System.Collections.Generic;
using Lucene.Net.Index;
using Lucene.Net.Search;

namespace Belmetra
{
    /// <summary>
    /// The index the search dialog reads (ApplicationBase.App.Index): the local index and, when
    /// shared indexes are on, every shared index folder of the settings that is not blocked.
    /// </summary>
    public class SearchIndex
    {
        IndexSearcher _searcher = null;
        IndexReader _reader = null;

        /// <summary>The searcher GetSearcher opened, or null.</summary>
        public IndexSearcher Searcher
        {
            get { return _searcher; }
        }

        public void CloseSearcher()
        {
            lock (this)
            {
                try
                {
                    if (_reader != null) _reader.Dispose();
                }
                catch (Exception ex)
                {
                    Logger.LogToFile("CloseSearcher", ex);
                }
                _reader = null;
                _searcher = null;
            }
        }

        /// <summary>
        /// Opens the searcher. When a shared index cannot be opened, nothing is opened and its
        /// folder name and path come back in pathShortname and pathLongname (else both are "").
        /// </summary>
        public void GetSearcher(string path, bool shared, ArrayList blocked, out string pathShortname, out string pathLongname)
        {
            pathShortname = "";
            pathLongname = "";
            CloseSearcher();
            List<IndexReader> readers = new List<IndexReader>();
            try
            {
                readers.Add(Lucene_Core.GetNewIndexReader(path, true));
            }
            catch (Exception ex)
            {
                Logger.LogToFile("Open index " + path, ex);
            }
            if (shared && ApplicationBase.App.Settings.SharedIndexPaths != null)
            {
                foreach (string p in ApplicationBase.App.Settings.SharedIndexPaths)
                {
                    if (p == null || p.Trim() == "" || (blocked != null && blocked.Contains(p))) continue;
                    try
                    {
                        readers.Add(Lucene_Core.GetNewIndexReader(p, true));
                    }
                    catch (Exception ex)
                    {
                        Logger.LogToFile("Open shared index " + p, ex);
                        pathShortname = System.IO.Path.GetFileName(p.TrimEnd('\\', '/'));
                        pathLongname = p;
                        foreach (IndexReader r in readers) r.Dispose();
                        return;
                    }
                }
            }
            if (readers.Count == 0) return;
            lock (this)
            {
                _reader = readers.Count == 1 ? readers[0] : new MultiReader(readers.ToArray(), true);
                _searcher = new IndexSearcher(_reader);
            }
        }

        /// <summary>The index state text for the status bar and the number of documents.</summary>
        public bool IsIndexOk(string path, out string state, out int count)
        {
            return PathHasher.TryGetIndexStats(path, out state, out count);
        }
    }
}
