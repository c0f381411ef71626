using System;
using System.IO;
using System.Linq;
using Belmetra;

/// <summary>
/// Watchdog view of an index folder (PathHasher.CheckRemoteIndex): the index answers when it opens and its
/// indexer wrote to it within the allowed overtime; procInfoString then describes it.
/// </summary>
internal class IndexWorker
{
    internal string procInfoString = String.Empty;

    internal bool GetMalfunctionStats(string a_IndexDIR, TimeSpan a_OVertime)
    {
        try
        {
            DateTime lLastWrite = new DirectoryInfo(a_IndexDIR).GetFiles().Max(f => f.LastWriteTime);
            string lDesc;
            int lDocs;
            if (DateTime.Now - lLastWrite > a_OVertime || !PathHasher.TryGetIndexStats(a_IndexDIR, out lDesc, out lDocs))
            {
                return false;
            }
            procInfoString = lDesc + " (" + lLastWrite.ToString() + ")";
            return true;
        }
        catch (Exception ex)
        {
            Logger.LogToFile("GetMalfunctionStats", ex);
            return false;
        }
    }
}
