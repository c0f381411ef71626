using System;
using System.Collections;
using System.Reflection;
using Belmetra;

/// <summary>
/// What IndexerJob uses to read Outlook items: the item loop of one folder (the MAPIIterator over
/// the folder's items, newest first) and the reading of single changed items.
/// </summary>
public class MailExtractor : MAPIIterator
{
    private Redemption.RDOSession _session;
    private Redemption.RDOFolder _folder;
    private Redemption.RDOItems _items;
    private int _count;

    /// <summary>
    /// Number of items in the opened folder.
    /// </summary>
    public int ItemCount
    {
        get { return _count; }
    }

    /// <summary>
    /// Sets the session single changed items are read from.
    /// </summary>
    public void SetSession(Redemption.RDOSession session)
    {
        _session = session;
    }

    /// <summary>
    /// Opens a folder for the item loop; false when it cannot be opened.
    /// </summary>
    public bool OpenFolder(Redemption.RDOSession session, string folderEntryID, string storeEntryID, out int itemCount)
    {
        _session = session;
        itemCount = 0;
        try
        {
            _folder = session.GetFolderFromID(folderEntryID, storeEntryID, Missing.Value);
            _items = _folder.Items;
            itemCount = _count = _items.Count;
            return Init(_items, true);
        }
        catch (Exception e)
        {
            Logger.LogToFile("MailExtractor folder " + folderEntryID, e);
            return false;
        }
    }

    /// <summary>
    /// The documents of the next item of the opened folder, with its dates and keys.
    /// </summary>
    public ArrayList GetNextDocument(StoreSyncInfo folder, MajorSettings settings, out DateTime creationDate, out DateTime modificationDate, out DateTime sentDate,
        out string entryID, out string lid, out string conversationIndex, ArrayList profileAddresses, AddressBook addressBook)
    {
        return GetNextDocument(folder, settings, out creationDate, out modificationDate, out sentDate, out entryID, out lid, out conversationIndex,
            profileAddresses, addressBook, _session);
    }

    /// <summary>
    /// The documents of one changed item; its keys (location id, entry id, search key) go to the
    /// ref parameters.
    /// </summary>
    public ArrayList GetChangedItemDocuments(string entryID, string storeID, StoreSyncInfo folder, MajorSettings settings, ArrayList profileAddresses,
        ref string lid, ref string id, ref string searchKey)
    {
        Redemption.RDOMail mail = null;
        try
        {
            mail = _session.GetMessageFromID(entryID, storeID, Missing.Value);
            DateTime created, modified, sent;
            return MailIndexer.BuildMailDocuments(mail, folder, settings, out created, out modified, out sent, out lid, out id, out searchKey,
                profileAddresses, ApplicationBase.MyAddressBook, false);
        }
        finally
        {
            ComGuard.Release(mail, "MailExtractor");
        }
    }

    /// <summary>
    /// Releases the table, the items and the folder.
    /// </summary>
    public void Close()
    {
        Release();
        ComGuard.Release(_items, "MailExtractor");
        ComGuard.Release(_folder, "MailExtractor");
        _items = null;
        _folder = null;
    }
}
