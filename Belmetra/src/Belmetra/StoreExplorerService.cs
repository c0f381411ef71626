using System;
using System.Collections;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace Belmetra
{
    /// <summary>
    /// Finds the stores of the Outlook profile for the wizard and the options screen.
    /// </summary>
    public static class StoreExplorerService
    {
        /// <summary>
        /// One store node per top-level folder of the Outlook session (OOM); kind and PST path come
        /// from Redemption when it can open the store. Progress goes to the viewer.
        /// </summary>
        public static ArrayList DiscoverOutlookStoresOOM(ViewerCollectingProcess viewer)
        {
            ArrayList stores = new ArrayList();
            foreach (Outlook.MAPIFolder folder in ApplicationBase.OutlookNamespaceCOM.Folders)
            {
                viewer.AddTaskMessage(LanguageService.GetResourceString("OptionsOpening") + folder.Name);
                StoreSyncInfo info = new StoreSyncInfo(folder.EntryID, folder.StoreID, folder.Name, folder.Name, StoreType.MAPIStore, MAPIStoreKind.skUnknown);
                info.StoreLevel = StoreLevel.Store;
                try
                {
                    MAPIStoreKind kind;
                    string pst, uncPst;
                    Support.GetMAPIStoreProperties(ApplicationBase.RedemptionSessionCOM.GetStoreFromID(folder.StoreID, System.Reflection.Missing.Value), out kind, out pst, out uncPst);
                    info.StoreMAPIKind = kind;
                    info.PSTPath = pst;
                    info.UNCPSTPath = uncPst;
                }
                catch (Exception ex)
                {
                    Logger.LogToFile(LanguageService.GetResourceString("OptionsErrorStore") + folder.Name, ex);
                }
                stores.Add(info);
            }
            return stores;
        }

        public static StoreSyncInfo CreateLocalStore(string path)
        {
            return StoreSyncInfo.CreateLocalStore(path);
        }
    }
}
