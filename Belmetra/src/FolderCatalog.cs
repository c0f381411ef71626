using System;
using System.Collections;
using Belmetra;

/// <summary>
/// The stores offered without a mail client (free build, no licence): the user's documents folder,
/// marked for indexing.
/// </summary>
public static class FolderCatalog
{
    public static ArrayList GetFolders()
    {
        return StoreSyncInfo.CreateLocalStores(Environment.GetFolderPath(Environment.SpecialFolder.Personal));
    }
}
