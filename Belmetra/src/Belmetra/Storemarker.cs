using System;

namespace Belmetra
{
    /// <summary>
    /// Indexing state of one store or folder, kept by IndexProperties (and saved with it) under the
    /// folder's id: the watermark of the last completed pass, the completion flags of the last run
    /// and the last messages of exploring and indexing.
    /// </summary>
    [Serializable]
    public class Storemarker
    {
        public string ID;
        public DateTime Watermark = DateTime.MinValue;
        public bool _completedPlainIndexOnLastRun;
        public bool _completedExploringOnLastRun;
        public string _OldPath = string.Empty;
        public string MessageIndexing = string.Empty;
        public string MessageExploring = string.Empty;

        public Storemarker(string id)
        {
            ID = id;
        }
    }
}
