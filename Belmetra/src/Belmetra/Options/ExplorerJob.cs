/*
 * Runs Outlook store discovery for a browse dialog and reports back to it. DoIndexing stores the
 * discovered stores in the dialog's shownStores, logs any exception, and then posts a completion
 * message and calls JobFinishedCrossThreading.
 */
using System;

namespace Belmetra.Options
{
    public class ExplorerJob
    {
        private DialogOptionsBrowseOutlook _dialog;
        public DialogOptionsBrowseOutlook Dialog
        {
            get { return _dialog; }
            set { _dialog = value; }
        }
        /// <summary>
        /// Ctor
        /// </summary>
        /// <param name="dialog"></param>
        public ExplorerJob(DialogOptionsBrowseOutlook dialog)
        {
            _dialog = dialog;
        }

        /// <summary>
        /// Discovers the Outlook stores and hands them to the dialog
        /// </summary>
        public void DoIndexing()
        {
            try
            {
                Dialog.shownStores = StoreExplorerService.DiscoverOutlookStoresOOM(Dialog);
            }
            catch (Exception ee)
            {
                Logger.LogToFile("DoInitExplore", ee);
            }
            // Runs after a logged failure too, so the dialog still hears that the job ended.
            Dialog.AddTaskMessage(LanguageService.GetResourceString("WizzardDiscoveryDone"));
            Dialog.JobFinishedCrossThreading();
        }
    }
}
