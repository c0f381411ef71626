using System;
using Lucene.Net.Analysis;
using Lucene.Net.Analysis.Standard;
using Lucene.Net.Index;
using Lucene.Net.QueryParsers.Classic;
using Lucene.Net.Search;
using Lucene.Net.Store;
using Lucene.Net.Util;

/// <summary>
/// Opens the Lucene.Net 4.8 index of a folder for PathHasher: writer, reader, searcher, analyzer and query parser.
/// ClassicAnalyzer tokenizes words and e-mail addresses as the index always did (4.8's StandardAnalyzer splits addresses).
/// </summary>
public static class Lucene_Core
{
    /// <summary>Most hits one search returns (the same limit as PathHasher's own searches).</summary>
    public const int MaxHits = 100000;

    public static Analyzer GetAnalyzer()
    {
        return new ClassicAnalyzer(LuceneVersion.LUCENE_48);
    }

    /// <summary>
    /// create = true empties the index; false appends to it (creating it when the folder holds none).
    /// A writer that cannot get the write lock is recorded in Lucene.LuceneGlobalSettings for the status overview.
    /// </summary>
    public static IndexWriter GetNewWriter(string indexDir, Analyzer analyzer, bool create)
    {
        try
        {
            return new IndexWriter(FSDirectory.Open(indexDir), new IndexWriterConfig(LuceneVersion.LUCENE_48, analyzer) { OpenMode = create ? OpenMode.CREATE : OpenMode.CREATE_OR_APPEND });
        }
        catch (LockObtainFailedException ex)
        {
            Lucene.LuceneGlobalSettings.LOCKErrorAlreadyOccured = true;
            Lucene.LuceneGlobalSettings.LOG_ERROR = DateTime.Now + " " + indexDir + ": " + ex.Message;
            throw;
        }
    }

    /// <summary>readOnly is the 3.0 flag; every 4.8 reader is read-only (deletes go through a writer).</summary>
    public static IndexReader GetNewIndexReader(string indexDir, bool readOnly)
    {
        return DirectoryReader.Open(FSDirectory.Open(indexDir));
    }

    /// <summary>The searcher owns its reader: dispose searcher.IndexReader to close it.</summary>
    public static IndexSearcher GetNewIndexSearcher(string indexDir, bool readOnly = true)
    {
        return new IndexSearcher(GetNewIndexReader(indexDir, readOnly));
    }

    public static QueryParser GetNewQueryParser(string field, Analyzer analyzer)
    {
        return new QueryParser(LuceneVersion.LUCENE_48, field, analyzer);
    }
}

namespace Lucene
{
    /// <summary>The index lock error, shown by SystemProperties' overview; Lucene_Core.GetNewWriter sets it.</summary>
    public static class LuceneGlobalSettings
    {
        public static bool LOCKErrorAlreadyOccured = false;
        public static string LOG_ERROR = string.Empty;
    }
}
