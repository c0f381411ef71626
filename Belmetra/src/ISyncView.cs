using Belmetra;

/// <summary>
/// The page that SyncWorker fills: it receives the new root, progress text, and the call at the
/// end (from the worker thread).
/// </summary>
public interface ISyncView
{
    StoreSyncInfo RootSyncInfo();
    void RootSyncInfo(StoreSyncInfo value);
    void SetStatus(string text);
    void NotifyFromWorker();
}
