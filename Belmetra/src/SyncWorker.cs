using System;
using Belmetra;

/// <summary>
/// Reads the stores to offer on FolderSyncForm, on the page's worker thread: the Outlook stores
/// (when Outlook is used) and the local folders. The view gets the new root first, then progress
/// text, then NotifyFromWorker when done, also after a failure.
/// </summary>
public sealed class SyncWorker : ViewerCollectingProcess
{
    private ISyncView _view;
    private bool _useOutlook;
    private bool _addLocal;

    /// <summary>
    /// The connector's session is opened by the page (EnsureOL) before the worker starts; the
    /// store lookups reach it through ApplicationBase.
    /// </summary>
    public SyncWorker(ISyncView view, bool useOutlook, bool addLocal, OutlookConnector connector)
    {
        _view = view;
        _useOutlook = useOutlook;
        _addLocal = addLocal;
    }

    public void Run()
    {
        try
        {
            StoreSyncInfo root = new StoreSyncInfo();
            _view.RootSyncInfo(root);
            if (_useOutlook)
            {
                root.AddSubFolderRange(StoreExplorerService.DiscoverOutlookStoresOOM(this));
            }
            if (_addLocal)
            {
                root.AddSubFolderRange(FolderCatalog.GetFolders());
            }
        }
        catch (Exception ex)
        {
            Logger.LogToFile("SyncWorker", ex);
        }
        _view.NotifyFromWorker();
    }

    public void AddTaskMessage(string p)
    {
        _view.SetStatus(p);
    }
}
