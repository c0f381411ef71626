/*
 * Callback contracts through which search and collecting work report to a viewer: status text,
 * statistics, result items, list-view handling and job completion. The CrossThreading suffix marks
 * methods meant to be called from threads other than the UI thread, and each implementation
 * decides how to marshal those calls.
 */
namespace Belmetra { 
    public interface SearchJobViewer {

        void SetSearchTextCrossThreading(string p);
        void StatusCrossThreading(string p);
        void ShowIndexStateCrossThreading(string p);
        void ShowShownItemsCrossThreading(string p);
        void ShowSharedIndexOverviewCrossThreading();

        void AddItemToStat(ViewerItem vi);

        void ShowFuzzyCrossThreading();
        void ShowSearchAssistentCrossThreading(bool on);

        void JobFinishedCrossThreading();
        void JobFinishedStatsCrossThreading();

        void AddItemToTabPages(ViewerItem vi);

        void UpdateCurrentListViewSizeCrossThreading();
        void ListViewEnsureVisibleCrossThreading(int p);
        void UpdateSearchTabResultsCrossThreading();
        /// <summary>
        /// This is the only member here that returns a value; it reports the list view's size to
        /// the caller.
        /// </summary>
        int GetListviewSizeCrossThreading();
        void ClearListviewCrossThreading();

        /// <summary>
        /// Takes a parsed Lucene.Net query object rather than raw text.
        /// </summary>
        void SetCurrentQuery(Lucene.Net.Search.Query query);

        void ShowShownStatusDisplayedElementsCrossThreading(string p);

    }

    /// <summary>
    /// A narrower contract that exposes only task-message reporting.
    /// </summary>
    public interface ViewerCollectingProcess {

        void AddTaskMessage(string p);
    }
}
