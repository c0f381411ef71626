using System;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using Lucene.Net.Analysis;
using Lucene.Net.Analysis.Standard;
using Lucene.Net.Documents;
using Lucene.Net.Index;
using Lucene.Net.QueryParsers;
using Lucene.Net.Search;
using Lucene.Net.Store;
using Lucene.Net.Util;
using Microsoft.Office.Interop.Outlook;
using Redemption;
using Application = Microsoft.Office.Interop.Outlook.Application;
using ArrayList = System.Collections.ArrayList;
using Exception = System.Exception;
using FSDirectory = Lucene.Net.Store.FSDirectory;
using IndexReader = Lucene.Net.Index.IndexReader;
using Path = System.IO.Path;
using StopAnalyzer = Lucene.Net.Analysis.Standard.StandardAnalyzer;
using RS = VBAuswertung.RegistryHelper;
using static Belmetra.Support;

namespace Belmetra
{
    public partial class SearchDialog : Form, SearchJobViewer
    {

        /// <summary>
        /// Runs a date-limited search over the time span of the analytics rows selected in lv. Each
        /// row's Tag must be a StatItem. Their intervals are merged in a DateInterval, turned into
        /// date filter text, and StartSearch runs with history enabled. The method does nothing
        /// when lv is null or more than 100 rows are selected, and any exception is only logged.
        /// </summary>
        private void ActionAnalyticsShowBetween(ListView lv)
        {
            if (lv == null)
            {
                return;
            }
            try
            {
                StatItem sel = new StatItem();
                DateInterval di = new DateInterval();
                // Exactly 100 selected rows are still processed; the 101st ends the method before
                // any search.
                if (lv.SelectedItems.Count > 100) {
                    return;
                }
                for (int i = 0; i < lv.SelectedItems.Count; i++)
                {
                    // A Tag that is not a StatItem throws InvalidCastException here; the catch
                    // below only logs it, so no search starts.
                    StatItem stats = (StatItem)lv.SelectedItems[i].Tag;
                    sel.Add(stats);
                    // di collects each row's interval; its start and end fields are read below as
                    // the overall span of all selected rows.
                    di.Add(stats.GetInterval());

                }
                // This reuses the current search object itself, so the date filter set below also
                // changes _currentSearch. A fresh SearchInfo is created only when no search has
                // run yet.
                SearchInfo sInfo = _currentSearch;
                if (sInfo == null)
                {
                    sInfo = new SearchInfo();
                }
                // "all" is the text StartAnalytics assigns to an empty query. It is cleared here
                // so the follow-up search uses the date filter and any other field filters without
                // that placeholder word.
                if (sInfo.Searchtext.Trim() == "all")
                {
                    sInfo.Searchtext = "";
                }
                // Support.GetDateInterval converts the merged start and end into the text form
                // kept in TextDate, the same field the extended toolbar date box shows.
                sInfo.TextDate = Support.GetDateInterval(di.start, di.end);
                StartSearch(sInfo, true);              
            }
            catch (Exception ex)
            {
                Logger.Debug("analytics sel",ex);
            }
        }

        /// <summary>
        /// Switch the panel to search mode. (should be called from Main Thread)
        /// </summary>
        public void SetPanelSearch()
        {
            // panelMain is rebuilt only when it holds anything other than exactly splitContainer1,
            // so repeated calls leave the layout alone. For example, a panel holding both
            // splitContainer1 and panelAnalytics has Count 2, so it is cleared and splitContainer1
            // is added back alone.
            Logger.Debug("Set to search");
            if (panelMain.Controls.Count>1 || (!panelMain.Controls.Contains(splitContainer1)))
            {
                panelMain.Controls.Clear();
                panelMain.Controls.Add(splitContainer1);
                splitContainer1.Dock = DockStyle.Fill;
            }
        }

        /// <summary>
        /// Switch the panel to analytics mode. (should be called from Main Thread)
        /// </summary>
        public void SetPanelAnalytics()
        {
            // Same rule as SetPanelSearch with panelAnalytics; the two methods together keep a
            // single docked child in panelMain.
            Logger.Debug("Set to analytics");
            if (panelMain.Controls.Count > 1 || (!panelMain.Controls.Contains(panelAnalytics)))
            {
                panelMain.Controls.Clear();
                panelMain.Controls.Add(panelAnalytics);
                panelAnalytics.Dock = DockStyle.Fill;
            }
        }

        /// <summary>
        /// Repeats a run the same way as the last started one. If StartAnalytics ran last, it is
        /// used and addToHistory is ignored. Otherwise StartSearch gets both arguments.
        /// </summary>
        private void RepeatSearch(SearchInfo si,bool addToHistory)
        {
            if (_lastSearchWasAnalytics)
            {
                StartAnalytics(si);
                return;
            }
            StartSearch(si,addToHistory);        
        }

        

        /// <summary>
        /// Starts the search scan with the specified search info.
        /// The search runs in a seperate thread
        /// </summary>
        /// <param name="sInfo"></param>
        /// <param name="addToHistory"></param>
        public void StartSearch(SearchInfo sInfo, bool addToHistory)
        {
            // The flag is reset before the null check, so even a call with null makes RepeatSearch
            // take the search path afterwards.
            _lastSearchWasAnalytics = false;
            if (sInfo == null)
            {
                return;
            }
            // InitialLicenseCheck acts only on its first call. CheckTrial runs on every start but
            // reports an expired trial only once.
            InitialLicenseCheck();           
            CheckTrial();  
            ClearAnalyticsPanel();
            SetPanelSearch();
            
            // Remembers the tab that was active, so the new results open in the same tab after
            // ClearHits.
            if (_currentSearchTab!=null)
            {
                _lastTabName = _currentSearchTab.Name;
            }

            bool setIndex = false;
            // The shared index is used only when LSPR reports full permissions. Otherwise
            // SetUseSharedIndex receives false whatever the settings say.
            if (ApplicationBase.LSPR.HasFullPermissions())
            {
                setIndex = ApplicationBase.App.Settings.UseSharedIndex;
            }
            SetUseSharedIndex(setIndex);
                       
            CheckDialog();

            //is this a favorite
            SearchInfo favSearch = sInfo;
            // A favorite stored under the same search text replaces the given SearchInfo
            // completely. From here on its fields, not the caller's, drive the header, toolbar,
            // history and job.
            SearchInfo favSearch2 = ApplicationBase.App.SearchFavorites.GetFavorite(sInfo.Searchtext);
            if (favSearch2!=null)
            {
                Logger.LogToFile("Replace with favorite");
                favSearch = favSearch2;
            }

            SetHeader(favSearch,false);
            SetLVSizes();
            UpdateButtonStates();

            // The running job is stopped before the listviews, preview and status are cleared, so
            // the previous thread is aborted before the views are reset for the new run.
            StopSearchJob();

            ShowSelectedItems("");

            // Only a SearchInfo with ShowSearchfield set copies its text and every extended filter
            // into the toolbar. Otherwise only the main box is blanked, and the extended boxes
            // keep their previous text.
            if (favSearch.ShowSearchfield)
            {
                toolStripComboBox1.Text = favSearch.Searchtext;
                // An extended search switches the extended toolbar on first, so the filter boxes
                // filled below are visible.
                if (favSearch.IsExtended())
                {
                    ApplicationBase.SearchDialogSettings.ExtendedToolbarSettings.On = true;
                    UpdateExtendedToolbar();
                }
                extendedtoolStripTextBoxDate.Text = favSearch.TextDate;
                extendedtoolStripComboBoxFolder.Text = favSearch.TextMailFolder;
                extendedtoolStripComboBoxAttachment.Text = favSearch.TextAttachment;
                extendedtoolStripComboBoxCategory.Text = favSearch.TextCategory;
                extendedtoolStripComboBoxSubject.Text = favSearch.TextSubject;
                extendedtoolStripComboBoxFilename.Text = favSearch.TextFilename;
                extendedtoolStripComboBoxName.Text = favSearch.TextName;
                extendedtoolStripComboBoxFrom.Text = favSearch.TextFrom;
                extendedtoolStripComboBoxTo.Text = favSearch.TextTo;
                extendedtoolStripComboBoxStore.Text = favSearch.TextStore;
                extendedtoolStripComboBoxExtension.Text = favSearch.TextExtension;
            }
            else
            {
                toolStripComboBox1.Text = "";
            }
            if (favSearch.Searchtext!="")
            {
                // Selecting the restored text lets the user replace it by simply typing.
                toolStripComboBox1.SelectAll();
            }

            //tabs
            MarkTab(TabName.All);
            MarkTab(_lastTabName);

            ClearHits(); //Clear Listviews


            
            // The result tab is reset to date order, ascending. UpdateColumnHeaderImages shows
            // that sort on the column header.
            _currentSearchTab = GetSearchTab(_lastTabName);
            _currentSearchTab.CurrentAscending = true;
            _currentSearchTab.CurrentViewerItemProperty = ViewerItemProperty.Date;
            _currentSearch = favSearch;
            UpdateColumnHeaderImages(ViewerItemProperty.Date);
            
            ShowIndexState();
            // The searcher is closed so the GetSearcher call below reopens it with the current
            // index path, shared flag and blocked index list.
            ApplicationBase.App.Index.CloseSearcher();

            bool shared = ApplicationBase.App.Settings.UseSharedIndex;
            if (shared)
            {
                Status(LanguageService.GetResourceString("DialogSearchConnecting"));
            }
            string pathShortname = "";
            string pathLongname = "";
            // GetSearcher reports through pathShortname and pathLongname. In shared mode, a
            // non-empty pathLongname is treated as a failed connection to that index.
            ApplicationBase.App.Index.GetSearcher(ApplicationBase.App.Settings.GetIndexReaderPath(),shared, BlockedIndexes, out pathShortname,out pathLongname);

            if (shared && pathLongname!="")
            {
               // Yes adds the failing path to the blocked indexes, shows the shared index overview
               // and calls ReSearch. No clears the status bar and shows the failure in the shared
               // index label. Both branches return without starting a job from this call.
               if (DialogResult.Yes == MessageBox.Show(string.Format(LanguageService.GetResourceString("DialogIndexConnectionFailedText"), pathShortname), LanguageService.GetResourceString("DialogIndexConnectionFailedCaption"), MessageBoxButtons.YesNo))
               {
                   AddBlockedIndex(pathLongname);
                   ShowSharedIndexOverview();
                   ReSearch();
                   return;
               }
               else
               {
                   ClearStatusBar();
                   ShowSharedIndexState(LanguageService.GetResourceString("DialogIndexConnectionFailedState"));
                   return;
               }
            }


            Status(LanguageService.GetResourceString("SearchSearching"));
            // History, the history menu and the combo box list are updated only when addToHistory
            // is true. The toolbar search box is updated only for searches that show the search
            // field.
            if (addToHistory)
            {

                if (ApplicationBase.App.SearchHistory != null)
                {
                    ApplicationBase.App.SearchHistory.AddKey(favSearch);
                }
                UpdateMenuHistory();
                if (favSearch.ShowSearchfield)
                {
                    ApplicationBase.App.UpdateToolbarSearchBox();
                    AddToComboBox(favSearch.Searchtext);
                }
            }
            // Forgets the selected row and empties the preview, so nothing from the previous
            // result stays on screen.
            _selectedLVI = null;
            this.previewPanel1.ClearPanel();

            UpdateButtonStates();

            // An empty combined search string stops here with a status message, after the views
            // have already been cleared. StartAnalytics instead substitutes "all" and continues.
            if (favSearch.GetSearchString().Trim() == "")
            {
                Status(LanguageService.GetResourceString("SearchStringEmpty"));
                return;

            }

            // The job runs without analysis. Its hits arrive through the CrossThreading callbacks,
            // and JobFinishedCrossThreading ends it on the UI thread.
            StartSearchJob(favSearch, false);


        }

        /// <summary>
        /// Before search actions which should be called at first session start
        /// because the time for licensestateproxy is to less then
        /// </summary>
        private void InitialLicenseCheck()
        {
            // Once _oneTimePerSession is set, every later call returns at once, so the logging and
            // the LL retry happen at most once per dialog instance.
            if (_oneTimePerSession)
            {
                return;
            }
            bool fullAccess = ApplicationBase.LSPR.HasFullPermissions();
            if (!fullAccess)
            {
                Logger.LogToFile("No lic: " + ApplicationBase.LSPR.GetLicenseOverview());
                Logger.LogToFile("INIT: " + ApplicationBase._initialized);

                // Without full permissions, LL is called and permissions are queried again. A
                // second failure is only logged, and the caller continues with its search.
                ApplicationBase.LSPR.LL();
                fullAccess = ApplicationBase.LSPR.HasFullPermissions();
                if (!fullAccess)
                {
                    Logger.LogToFile("No lic: " + ApplicationBase.LSPR.GetLicenseOverview());
                }      
            }
            // The flag is set whether or not permissions were obtained, so this method never
            // retries.
            _oneTimePerSession = true;
        }

        private void CheckTrial() 
        {
            bool expiredFirstScan = false;
            // The expiry is logged on every call. CheckExpiredProfessional is called only while
            // _expiredShown is still false, and then with true.
            bool expired = ApplicationBase.LSPR.IsTrialExpired();
            if (expired)
            {
                Logger.LogToFile("trialexpired");
            }
            if (expired && !_expiredShown)
            {
                if (!_expiredShown)
                {
                    expiredFirstScan = true;
                }
                // Setting _expiredShown stops later calls here, and the 31-day rule in
                // StartAnalytics can set it too, which suppresses the call completely.
                _expiredShown = true;
                ApplicationBase.CheckExpiredProfessional(expiredFirstScan);
            }
        }

        /// <summary>
        /// Starts the search scan with the specified search info.
        /// The search runs in a seperate thread
        /// </summary>
        /// <param name="sInfo"></param>
        public void StartAnalytics(SearchInfo sInfo)
        {
            // The flag is set before the null check, so RepeatSearch takes the analytics path even
            // after a call with null.
            _lastSearchWasAnalytics = true;
            if (sInfo == null)
            {
                return;
            }
            Logger.LogToFile("Start analytics");
            InitialLicenseCheck();   
            CheckTrial();         

            // When the DisableAnalytics policy value is true, a message box is shown and the
            // method returns before any panel, statistic or job is touched.
            if (RS.isTrue(ApplicationBase.Ply.DisableAnalytics))
            {
                MessageBox.Show("Analytics disabled by Group Policy!");
                Logger.Debug("Analytics disabled by gpo");
                return;
            }

            // Statistic is emptied before the panel switch, so the new run does not mix with
            // results of the previous analytics run.
            this.Statistic.Clear();
            ClearAnalyticsPanel();
            SetPanelAnalytics();

            bool setIndex = false;
            if (ApplicationBase.LSPR.HasFullPermissions())
            {
                setIndex = ApplicationBase.App.Settings.UseSharedIndex;
            }
            SetUseSharedIndex(setIndex);

            CheckDialog();

            //is this a favorite
            SearchInfo favSearch = sInfo;
            SearchInfo favSearch2 = ApplicationBase.App.SearchFavorites.GetFavorite(sInfo.Searchtext);
            if (favSearch2 != null)
            {
                Logger.LogToFile("Replace with favorite");
                favSearch = favSearch2;
            }

            // The previous job is aborted before the header is set and the searcher is reopened.
            StopSearchJob(); //stop it at first

            ShowSelectedItems("");

            SetHeader(favSearch,true);
            // Unlike InitialLicenseCheck, this check runs on every analytics start. LL is called
            // again each time permissions are missing, and a failure is only logged.
            bool fullAccess = ApplicationBase.LSPR.HasFullPermissions();
            if (!fullAccess)
            {
                Logger.LogToFile("No lic: " + ApplicationBase.LSPR.GetLicenseOverview());
                Logger.LogToFile("INIT: " + ApplicationBase._initialized);
                ApplicationBase.LSPR.LL();
                fullAccess = ApplicationBase.LSPR.HasFullPermissions();
                if (!fullAccess)
                {
                    Logger.LogToFile("No lic: " + ApplicationBase.LSPR.GetLicenseOverview());
                }
            }
            // An unset StartTrial, DateTime.MinValue, is skipped. Otherwise a trial started more
            // than 31 days ago marks the expiry as already shown. For example, a trial started 40
            // days ago gives a limit 9 days in the past, so _expiredShown becomes true and
            // CheckTrial stays silent afterwards.
            if (ApplicationBase.LSPR.License.StartTrial != DateTime.MinValue &&
                    ApplicationBase.LSPR.License.StartTrial.AddDays(31) < DateTime.Now)
                {
                    _expiredShown = true;
                }
            ApplicationBase.App.Index.CloseSearcher();

            bool shared = ApplicationBase.App.Settings.UseSharedIndex;
            if (shared)
            {
                Status(LanguageService.GetResourceString("DialogSearchConnecting"));
            }
            string pathShortname = "";
            string pathLongname = "";
            ApplicationBase.App.Index.GetSearcher(ApplicationBase.App.Settings.GetIndexReaderPath(), shared, BlockedIndexes, out pathShortname, out pathLongname);

            // Same connection failure handling as StartSearch: Yes blocks the index and
            // re-searches, No only updates the status. No analytics job starts from this call in
            // either case.
            if (shared && pathLongname != "")
            {
                if (DialogResult.Yes == MessageBox.Show(string.Format(LanguageService.GetResourceString("DialogIndexConnectionFailedText"), pathShortname), LanguageService.GetResourceString("DialogIndexConnectionFailedCaption"), MessageBoxButtons.YesNo))
                {
                    AddBlockedIndex(pathLongname);
                    ShowSharedIndexOverview();
                    ReSearch();
                    return;
                }
                else
                {
                    ClearStatusBar();
                    ShowSharedIndexState(LanguageService.GetResourceString("DialogIndexConnectionFailedState"));
                    return;
                }
            }
            // An empty query is given the text "all" so analytics still starts. This changes
            // favSearch itself, which is either the caller's object or the stored favorite.
            if (favSearch.GetSearchString().Trim() == "")
            {
                favSearch.Searchtext = "all";
            }
            StartAnalyticsJob(favSearch);

        }
        /// <summary>
        /// Gets called when the search job has finished. 
        /// </summary>
        public void JobSearchFinishedStats()
        {
            // Reached on the UI thread through JobFinishedStatsCrossThreading. The job is stopped
            // first, then the analytics columns are built and the data filled in.
            Logger.LogToFile("JobFinished Stats");
            this.StopSearchJob();            
            UpdateColumnsAnalytics();
            this.UpdateDataAnalytics();
        }

        private void StartSearchJob(SearchInfo searchInfo,bool analysis)
        {
            // _searching is set before the thread exists. It goes back to false here only if
            // creating or starting the thread throws; otherwise StopSearchJob resets it.
            _searching = true;
            try
            {
                Logger.LogToFile("Start search Job()");

                // StopSearchJob takes the same lock. Filling the shared _myViewerJob and replacing
                // _myThread therefore does not interleave with aborting the thread. The single job
                // object is reused, and its fields are overwritten for every run.
                lock (this)
                {
                    _myViewerJob._viewer = this;
                    _myViewerJob._createanalysis = analysis;
                    _myViewerJob._searchInfo = searchInfo;
                    // The thread runs _myViewerJob.Start, which receives this dialog as its viewer
                    // and calls back through the SearchJobViewer methods.
                    _myThread = new Thread(_myViewerJob.Start);                   
                    _myThread.Start();
                }
            }
            catch (Exception ex)
            {

                Logger.Debug("searchjob ", ex);
                _searching = false;
            }
           
        }

        private void StopSearchJob()
        {
            // Called before every new run and from both finish handlers. The searcher is closed
            // before the thread is aborted, and exceptions from either step are only logged.
            Logger.LogToFile("Stop search Job ");
            _searching = false;
            try
            {
                ApplicationBase.App.Index.CloseSearcher();
                if (_myThread != null)
                {
                    lock (this)
                    {
                        _myThread.Abort();

                        // Nulling the field after Abort means a second StopSearchJob call finds no
                        // thread and only closes the searcher.
                        _myThread = null;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Debug("Stop search Job ", ex);
            }
        }
        /// <summary>
        /// Gets called when the search job has finished. 
        /// </summary>
        public void JobSearchFinished()
        {
            // Reached on the UI thread through JobFinishedCrossThreading. It stops the job and
            // then refreshes listview sizes, button states and the selected count.
            Logger.LogToFile("JobFinished ");
            this.StopSearchJob();
            SetLVSizes();
            UpdateButtonStates();
            ShowSelectedItems("");
        }


        /// <summary>
        /// As the search job runs in another thread, the ui has to be updated
        /// with the invoke message.
        /// Calls this.SearchTabResults()
        /// </summary>
        public void UpdateSearchTabResultsCrossThreading()
        {

            // Control.Invoke is synchronous, so the job thread waits until every tab count has
            // been updated on the UI thread.
            this.Invoke(new UpdateSearchTabResultsDelegate(this.UpdateSearchTabResults));

        }
        /// <summary>
        /// As the search job runs in another thread, the ui has to be updated
        /// with the invoke message.
        /// Calls this.JobSearchFinished()
        /// </summary>

        public void JobFinishedCrossThreading()
        {

            // JobSearchFinished has the same parameterless void shape as UpdateSearchTabResults,
            // so the same delegate type can wrap it.
            this.Invoke(new UpdateSearchTabResultsDelegate(this.JobSearchFinished));

        }
        /// <summary>
        /// As the search job runs in another thread, the ui has to be updated
        /// with the invoke message.
        /// Calls this.Status()
        /// </summary>
        /// <param name="p"></param>
        public void StatusCrossThreading(string p)
        {
            // Invoke on statusStrip1 runs Status on the thread that owns the strip, passing p as
            // its single argument.
            this.statusStrip1.Invoke(new StatusDelegate(this.Status), p);
        }
        /// <summary>
        /// As the search job runs in another thread, the ui has to be updated
        /// with the invoke message.
        /// Calls this.SetSearchText()
        /// </summary>
        /// <param name="p"></param>
        public void SetSearchTextCrossThreading(string p)
        {

            // Routed through toolStrip1 because the combo box being set lives on that strip.
            this.toolStrip1.Invoke(new SetSearchTextDelegate(this.SetSearchText), p);
        }
        /// <summary>
        /// As the search job runs in another thread, the ui has to be updated
        /// with the invoke message.
        /// Calls this.ShowIndexState()
        /// </summary>
        /// <param name="p"></param>
        public void ShowIndexStateCrossThreading(string p)
        {

            // Calls the overload taking a string, which puts p directly into the index label; the
            // parameterless overload queries the index instead.
            this.statusStrip1.Invoke(new ShowIndexStateDelegate(this.ShowIndexState), p);
        }
        /// <summary>
        /// As the search job runs in another thread, the ui has to be updated
        /// with the invoke message.
        /// Calls this.ShowShownItems()
        /// </summary>
        /// <param name="p"></param>
        public void ShowShownItemsCrossThreading(string p)
        {

            // Passes p unchanged into the shown items label on the UI thread.
            this.statusStrip1.Invoke(new ShowShownItemsDelegate(this.ShowShownItems), p);
        }
        /// <summary>
        /// As the search job runs in another thread, the ui has to be updated
        /// with the invoke message.
        /// Calls this.ShowSharedIndexOverview()
        /// </summary>
        public void ShowSharedIndexOverviewCrossThreading()
        {

            // The overview is built and shown on the thread owning statusStrip1 while the job
            // thread waits.
            this.statusStrip1.Invoke(new ShowSharedIndexOverviewDelegate(this.ShowSharedIndexOverview));
        }

        public void ShowFuzzyCrossThreading()
        {
        }
        

        /// <summary>
        /// As the search job runs in another thread, the ui has to be updated
        /// with the invoke message.
        /// Calls this.UpdateCurrentListViewSize()
        /// </summary>
        public void UpdateCurrentListViewSizeCrossThreading()
        {

            // The job thread waits while VirtualListSize is set to the current tab's item count.
            this.Invoke(new SetListViewSizeDelegate(this.UpdateCurrentListViewSize));

        }
        /// <summary>
        /// As the search job runs in another thread, the ui has to be updated
        /// with the invoke message.
        /// Calls this.ListViewEnsureVisible()
        /// </summary>
        /// <param name="p"></param>
        public void ListViewEnsureVisibleCrossThreading(int p)
        {

            // p is the row index passed to ListView.EnsureVisible on the UI thread.
            this.Invoke(new ListViewEnsureVisibleDelegate(this.ListViewEnsureVisible), p);

        }
        /// <summary>
        /// As the search job runs in another thread, the ui has to be updated
        /// with the invoke message.
        /// Calls this.GetListviewSize()
        /// </summary>
        /// <returns></returns>
        public int GetListviewSizeCrossThreading()
        {

            // Invoke returns the delegate's result as object, and it is unboxed to int. An
            // exception thrown by GetListviewSize comes back to the job thread through Invoke.
            return (int)this.Invoke(new GetListviewSizeDelegate(this.GetListviewSize));

        }
        /// <summary>
        /// As the search job runs in another thread, the ui has to be updated
        /// with the invoke message.
        /// Calls this.ClearListview()
        /// </summary>
        public void ClearListviewCrossThreading()
        {

            // Clears the current tab's listview items on the UI thread; an exception is not caught
            // here.
            this.Invoke(new ClearListviewDelegate(this.ClearListview));

        }

        public void ShowSearchAssistentCrossThreading(bool on)
        {
            // true shows the assistant status text and false clears it, on the thread owning
            // statusStrip1.
            this.statusStrip1.Invoke(new ShowSearchAssistentDelegate(this.ShowSearchAssistent),on);
        }

        //thismethod crosses threads
        /// <summary>
        /// Gets called when the search job has finished. 
        /// </summary>
        public void JobFinishedStatsCrossThreading()
        {
            // Analytics counterpart of JobFinishedCrossThreading, reusing the same parameterless
            // delegate type.
            this.Invoke(new UpdateSearchTabResultsDelegate(this.JobSearchFinishedStats));
        }


        /// <summary>
        /// As the search job runs in another thread, the ui has to be updated
        /// with the invoke message.
        /// Calls this.ShowStatusDisplayedElements()
        /// </summary>
        /// <param name="p"></param>
        public void ShowShownStatusDisplayedElementsCrossThreading(string p)
        {

            // Puts the displayed elements text into its status label on the UI thread; no
            // exception handling wraps it.
            this.statusStrip1.Invoke(new ShowStatusDisplayedElementsDelegate(this.ShowStatusDisplayedElements), p);
        }
        #region Crossthreads
        /// <summary>
        /// Each label setter below catches and logs any exception under "X", so a failed status
        /// update never reaches the job thread.
        /// </summary>
        private void Status(string s)
        {
            try
            {
                this.toolStripStatusLabelMain.Text = s;
            }
            catch (Exception ex)
            {
                Logger.Debug("X", ex);
            }

        }
        /// <summary>
        /// Shows the current index state in the statusbar.
        /// </summary>
        private void ShowIndexState(string p)
        {
            try
            {
                this.toolStripStatusLabelIndex.Text = p;
            }
            catch (Exception ex)
            {
                Logger.Debug("X", ex);
            }

        }

        /// <summary>
        /// IsIndexOk returns the text shown in the index label through pathLongname. Its count
        /// output is not used here.
        /// </summary>
        private void ShowIndexState()
        {
            try
            {
            
                string pathLongname = "";
                int count = 0;
                ApplicationBase.App.Index.IsIndexOk(ApplicationBase.App.Settings.GetIndexReaderPath(), out pathLongname,out count);
                this.ShowIndexState(pathLongname );
            }
            catch (Exception ex)
            {
                Logger.Debug("X", ex);
            }

        }

        /// <summary>
        /// Shows the current shared index state in the statusbar.
        /// </summary>
        private void ShowSharedIndexState(string p)
        {
            try
            {
                // Also called directly by StartSearch and StartAnalytics when the user declines to
                // block a failing shared index.
                this.toolStripStatusLabelSharedIndex.Text = (p);
            }
            catch (Exception ex)
            {
                Logger.Debug("X", ex);
            }

        }
        private void ShowShownItems(string s)
        {
            try
            {
                this.toolStripStatusLabelShownItems.Text = s;
            }
            catch (Exception ex)
            {
                Logger.Debug("X", ex);
            }

        }
        private void ShowSelectedItems(string s)
        {

            try
            {
                this.toolStripStatusLabelSelected.Text = s;
            }
            catch (Exception ex)
            {
                Logger.Debug("X", ex);
            }


        }
        /// <summary>
        /// Updates the current listview sizes.
        /// </summary>
        private void UpdateCurrentListViewSize()
        {
            // VirtualListSize tells the virtual listview how many rows to request, here the
            // current tab's Viewitems count. With no current tab, the NullReferenceException is
            // caught and logged.
            try
            {


                ListView lv = _currentSearchTab.GetListview();
                lv.VirtualListSize = _currentSearchTab.Viewitems.Count;
            }
            catch (Exception ex)
            {
                Logger.Debug("X", ex);
            }

        }
        /// <summary>
        /// Makes sure that the specified index is visible in the tree
        /// </summary>
        /// <param name="p"></param>
        private void ListViewEnsureVisible(int p)
        {
            try
            {

                ListView lv = this.GetCurrentSearchListView();
                // An index outside the list throws ArgumentOutOfRangeException, which is caught
                // and logged.
                lv.EnsureVisible(p);
            }
            catch (Exception ex)
            {
                Logger.Debug("X", ex);
            }

        }
        /// <summary>
        /// Sets the current search query object.
        /// </summary>
        /// <param name="query"></param>
        public void SetCurrentQuery(Query query)
        {
            // Stores the query object in _currentQuery so the dialog can use it after the job has
            // built it.
            _currentQuery = query;

        }
        /// <summary>
        /// Gets the listview size of the current tab.
        /// </summary>
        /// <returns></returns>
        private int GetListviewSize()
        {
            // Unlike the label setters, this has no catch, so a missing listview throws to the
            // caller, through Invoke when called from the job.
            ListView lv = this.GetCurrentSearchListView();
            return lv.VirtualListSize;

        }
        /// <summary>
        /// Clears the current listview.
        /// </summary>
        private void ClearListview()
        {

            ListView lv = this.GetCurrentSearchListView();
            lv.Items.Clear();

        }
        private void ShowSearchAssistent(bool on)
        {
            if (on)
            {
                this.toolStripStatusLabelSearchAssistent.Text = LanguageService.GetResourceString("SearchAssistentStatus");
            }
            else
            {
                this.toolStripStatusLabelSearchAssistent.Text = "";
            }
        }


        /// <summary>
        /// Sets the text of the search ui element.
        /// </summary>
        /// <param name="p"></param>
        public void SetSearchText(string p)
        {
            try
            {
                this.toolStripComboBox1.Text = p;
            }
            catch (Exception ex)
            {
                Logger.Debug("X", ex);
            }

        }
        /// <summary>
        /// Updates the search tab results count.
        /// </summary>
        private void UpdateSearchTabResults()
        {
            // Sets each tab's count from its own Viewitems, so every tab label shows its count,
            // not just the current one.
            for (int i = 0; i < _searchTabs.Count; i++)
            {

                SearchTab curr = (SearchTab)_searchTabs[i];
                this.SetTabResultCount(curr, curr.Viewitems.Count);

            }

        }
        /// <summary>
        /// Updates the displyed elements in the statusbar.
        /// </summary>
        /// <param name="t"></param>
        private void ShowStatusDisplayedElements(string t)
        {

            // No catch here; an exception surfaces through Invoke in the calling thread.
            this.toolStripStatusLabelDisplayedItems.Text = t;

        }
        #endregion


        #region OutlookFunctions

        /// <summary>
        /// Opens the item read-only through Redemption and saves it as .msg in the temp folder,
        /// named from the cleaned subject. Returns "" when opening fails. If only SaveAs throws,
        /// the already built path is still returned.
        /// </summary>
        private string SaveOutlookItem(string EntryID, string StoreEntryID)
        {
            string path ="";
            RDOMail mail = null;
            try
            {
                mail = ApplicationBase.RedemptionSessionCOM.GetMessageFromID(EntryID, StoreEntryID, RDO_OPEN_OPTIONS.olReadOnlyItem);
                // Every COM object obtained here is registered with COMSupport and released in the
                // finally block, whatever the outcome.
                COMSupport.AddCOMObjectToRelease(mail);
                // GetTempPath ends with a separator. For example, a temp folder C:\Temp\ and a
                // cleaned subject Report give C:\Temp\Report.msg; the same subject gives the same
                // path, so SaveAs writes to the same file.
                path = System.IO.Path.GetTempPath() + Support.GetValidString(Support.GetContent(mail.Subject)) + ".msg";
                mail.SaveAs(path,OlSaveAsType.olMSG);
                Logger.LogToFile("Saved to " + path);
            }
            catch ( Exception ex)
            {
                Logger.LogToFile("Saving Outlook item", ex);
            }
            finally
            {
                COMSupport.ReleaseCOM(mail);
                mail = null;

            }


            return path;
        }
        /// <summary>
        /// Saves the Outlook item as msg file in the drag and drop path of the user
        /// </summary>
        /// <param name="EntryID"></param>
        /// <param name="StoreEntryID"></param>
        /// <returns></returns>
        private string SaveOutlookItemOOM(string EntryID, string StoreEntryID)
        {
           
            // Same idea through the Outlook object model, saving into the drag and drop folder.
            // Seven item types are checked, each with its own SaveAs. Any other type leaves path
            // "", and errors are logged and return what path held.
            object oItem = null;
            string path = "";
            try
            {
                oItem = ApplicationBase.OutlookNamespaceCOM.GetItemFromID(EntryID, StoreEntryID);              
                COMSupport.AddCOMObjectToRelease(oItem);
                if (oItem is MailItem)
                {
                    MailItem mailItem = (MailItem)oItem;
                    // Support.ClearFilename strips the subject to a usable file name, and the .msg
                    // extension is appended after it.
                    path = ApplicationBase.App.Settings.GetDragAndDropPath() + "\\" + Support.ClearFilename(mailItem.Subject) + ".msg";
                    mailItem.SaveAs(path, OlSaveAsType.olMSG);
                }
                if (oItem is ContactItem)
                {
                    ContactItem contactItem = (ContactItem)oItem;
                    path = ApplicationBase.App.Settings.GetDragAndDropPath() + "\\" + Support.ClearFilename(contactItem.Subject) + ".msg";
                    contactItem.SaveAs(path, OlSaveAsType.olMSG);
                }
                if (oItem is JournalItem)
                {
                    JournalItem journalItem = (JournalItem)oItem;
                    path = ApplicationBase.App.Settings.GetDragAndDropPath() + "\\" + Support.ClearFilename(journalItem.Subject) + ".msg";
                    journalItem.SaveAs(path, OlSaveAsType.olMSG);
                }
                if (oItem is NoteItem)
                {
                    NoteItem noteItem = (NoteItem)oItem;
                    path = ApplicationBase.App.Settings.GetDragAndDropPath() + "\\" + Support.ClearFilename(noteItem.Subject) + ".msg";
                    noteItem.SaveAs(path, OlSaveAsType.olMSG);
                }
                if (oItem is MeetingItem)
                {
                    MeetingItem meetingItem = (MeetingItem)oItem;
                    path = ApplicationBase.App.Settings.GetDragAndDropPath() + "\\" + Support.ClearFilename(meetingItem.Subject) + ".msg";
                    meetingItem.SaveAs(path, OlSaveAsType.olMSG);
                }
                if (oItem is AppointmentItem)
                {
                    AppointmentItem appItem = (AppointmentItem)oItem;
                    path = ApplicationBase.App.Settings.GetDragAndDropPath() + "\\" + Support.ClearFilename(appItem.Subject) + ".msg";
                    appItem.SaveAs(path, OlSaveAsType.olMSG);
                }
                if (oItem is TaskItem)
                {
                    TaskItem taskItem = (TaskItem)oItem;
                    path = ApplicationBase.App.Settings.GetDragAndDropPath() + "\\" + Support.ClearFilename(taskItem.Subject) + ".msg";
                    taskItem.SaveAs(path, OlSaveAsType.olMSG);
                }
              

            }
            catch (Exception ex)
            {
                Logger.LogToFile("Saving Outlook item", ex);
            }
            finally
            {
                // Released in finally so the item is freed even when a type check or SaveAs
                // throws.
                COMSupport.ReleaseCOM(oItem);
                oItem = null;
            }
            return path;
        }

        /// <summary>
        /// Opens the underlying outlook item (email, calendar item or contact) of the viewer item
        /// </summary>
        /// <param name="vi"></param>
        private void OpenUnderlyingItem(ViewerItem vi)
        {
            // Outlook items, calendar items and contacts all open through the same OpenOutlook
            // fallback chain.
            this.OpenOutlook(vi);
        }


        /// <summary>
        /// Starts the viewer item with the referenced filetype.
        /// </summary>
        /// <param name="viewerItem"></param>
        private void OpenItem(ViewerItem viewerItem)
        {
            if (viewerItem == null)
            {
                // A null row reference shows a status hint instead of throwing.
                Status("Could not find reference! Please try again!");
                return;
            }
            //file
            if (viewerItem.ItemKind == "f")
            {
                try
                {

                    // Process.Start on a file path opens it with the associated program. A failure
                    // is logged and shown with the exception message.
                    Process.Start(viewerItem.path);

                }
                catch (Exception ex)
                {
                    Logger.LogToFile("Opening " + viewerItem.path + " failed: ", ex);
                    MessageBox.Show("Opening " + viewerItem.path + " failed: " + ex.Message);
                }
            }
            //outlook
            if (viewerItem.ItemKind == "o")
            {
                this.OpenOutlook(viewerItem);

            }
            //file in email
            if (viewerItem.ItemKind == "fa")
            {
                // The attachment is saved to the attachment folder first. The fresh empty list
                // means no number prefix is added, and an empty result path means nothing is
                // started.
                string path = this.SaveAttachmentToLocalFile(viewerItem, new ArrayList());
                try
                {
                    if (path != "")
                    {
                        Process.Start(path);
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Opening Attachment failed: " + path, ex.Message);
                }


            }
            if (viewerItem.ItemKind == "eo")
            {
                // Items of kind "eo" are opened as embedded messages. Kinds matching none of the
                // four checks do nothing.
                this.OpenEmbeddedAttachment(viewerItem);
            }



        }

        /// <summary>
        /// Walks the parent mail's attachments and stops at the first one whose file name matches
        /// case-insensitively or whose position equals AttachmentIndex. Only if that attachment's
        /// Type is 5 is its EmbeddedMsg displayed. Errors at each level are logged, and COM objects
        /// are released innermost first.
        /// </summary>
        private void OpenEmbeddedAttachment(ViewerItem viewerItem)
        {
            RDOMail mail = null;
            RDOAttachments attachments = null;
            try
            {
                mail = ApplicationBase.RedemptionSessionCOM.GetMessageFromID(viewerItem.EntryID, viewerItem.StoreEntryID, RDO_OPEN_OPTIONS.olReadOnlyItem);
                COMSupport.AddCOMObjectToRelease(mail);
                attachments = mail.Attachments;
                COMSupport.AddCOMObjectToRelease(attachments);
                string fn = viewerItem.filename.ToLower();

                // The loop runs from 1 to Count inclusive, the indexing used by
                // mail.Attachments[i] below.
                for (int i = 1; i <= attachments.Count; i++)
                {
                    RDOAttachment att = null;
                    try
                    {
                        att = mail.Attachments[i];
                        COMSupport.AddCOMObjectToRelease(att);
                        string at = att.FileName.ToLower();

                        // Either test selects. With AttachmentIndex 3 and no name match, the third
                        // attachment is used, but a name match at position 1 is found first and
                        // wins.
                        if (fn == at || i == viewerItem.AttachmentIndex)
                        {
                            if ((int)att.Type == 5)
                            {
                                RDOMail rdoMail = null;
                                try
                                {
                                    rdoMail = att.EmbeddedMsg;
                                    COMSupport.AddCOMObjectToRelease(rdoMail);
                                    if (rdoMail != null)
                                    {
                                        rdoMail.Display();
                                    }
                                }
                                catch (Exception ex)
                                {
                                    Logger.LogToFile("att2", ex);

                                }
                                finally
                                {
                                    COMSupport.ReleaseCOM(rdoMail);
                                    rdoMail = null;

                                }
                            }
                            // The loop ends at the first selected attachment even when its type is
                            // not 5, so no later attachment is tried.
                            break;
                        }
                    }
                    catch (Exception ex)
                    {
                        Logger.LogToFile("embedded: ", ex);
                    }
                    finally
                    {
                        COMSupport.ReleaseCOM(att);
                        att = null;
                    }

                }
            }
            catch (Exception ex)
            {
                Logger.LogToFile("Opening embedded Attachment", ex);
            }
            finally
            {
                COMSupport.ReleaseCOM(attachments);
                attachments = null;

                COMSupport.ReleaseCOM(mail);
                mail = null;
            }

        }

        /// <summary>
        /// Finds the attachment whose file name equals the file name part of vi.path, ignoring
        /// case, and saves it into the attachment folder. Returns the saved path, or "" when
        /// nothing matches or opening the mail fails.
        /// </summary>
        private string SaveAttachmentToLocalFile(ViewerItem vi, ArrayList existingFilenames)
        {
            string path = "";
            RDOMail mail = null;
            RDOAttachments attachments = null;
            try
            {

                mail = ApplicationBase.RedemptionSessionCOM.GetMessageFromID(vi.EntryID, vi.StoreEntryID, RDO_OPEN_OPTIONS.olReadOnlyItem);
                COMSupport.AddCOMObjectToRelease(mail);
                attachments = mail.Attachments;
                COMSupport.AddCOMObjectToRelease(attachments);


                string fn = Path.GetFileName(vi.path).ToLower();

                for (int i = 1; i <= attachments.Count; i++)
                {
                    RDOAttachment att = null;
                    try
                    {
                        att = mail.Attachments[i];
                        COMSupport.AddCOMObjectToRelease(att);
                        string at = att.FileName.ToLower();

                        if (fn == at)
                        {

                            // A name already in existingFilenames gets the list's current count as
                            // prefix. For example, with two entries including a.pdf the file is
                            // saved as 2.a.pdf; this method does not add names to the list.
                            if (Support.ListContainsString(existingFilenames, at))
                            {
                                at = existingFilenames.Count.ToString() + "." + at;
                            }
                            path = ApplicationBase.App.Settings.GetAttachmentPath() + "\\" + at;
                            att.SaveAsFile(path);
                            break;
                        }
                    }
                    catch (Exception ex)
                    {
                        Logger.LogToFile("SaveAsFile: " + path, ex);
                    }
                    finally
                    {
                        COMSupport.ReleaseCOM(att);
                        att = null;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.LogToFile("Opening Attachment", ex);
                path = "";
            }
            finally
            {
                COMSupport.ReleaseCOM(attachments);
                attachments = null;

                COMSupport.ReleaseCOM(mail);
                mail = null;
            }

            return path;
        }



        /// <summary>
        /// Opens the outlook mail specified by its ids.
        /// </summary>
        /// <param name="vi"></param>
        private void OpenOutlook(ViewerItem vi)
        {
            // Tries the object model, then Redemption, then each configured external store. The
            // error message appears only after all three fail.
            bool opened = false;

            opened = this.OpenOutlookCOM(vi.EntryID, vi.StoreEntryID);
            if (!opened)
            {
                opened= this.OpenOutlookRDO(vi.EntryID, vi.StoreEntryID);
                if (!opened)
                {
                    opened = this.OpenOutlookExternalPST(vi.EntryID);
                    if (!opened)
                    {
                        MessageBox.Show(LanguageService.GetResourceString("LookeeProblemOpeningOutlookItem"));
                    }
                }
               
            }

        }

        /// <summary>
        /// Tries to open the item in the configured pst files that are not 
        /// added to outlook by belmetra.
        /// </summary>
        /// <param name="entryID"></param>
        /// <returns></returns>
        private bool OpenOutlookExternalPST(string entryID)
        {
            // Each configured store's StoreEntryID is paired with the item's EntryID and tried
            // with COM, then RDO. The first success returns true; with no subfolders the result is
            // false.
            for (int i = 0; i < ApplicationBase.App.Settings.Root.SubFolderCount(); i++)
            {
                StoreSyncInfo ssi = ApplicationBase.App.Settings.Root.GetSubFolder(i);
                if( OpenOutlookCOM(entryID,ssi.StoreEntryID)){
                    return true;
                }
                if (OpenOutlookRDO(entryID, ssi.StoreEntryID))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Opens the outlok mail item by the given Id with RDO system.
        /// </summary>
        /// <param name="EntryID"></param>
        /// <param name="StoreEntryID"></param>
        private bool OpenOutlookRDO(string EntryID, string StoreEntryID)
        {
            // Returns true only when Display returns without throwing. A failure is logged with
            // both IDs, and the mail object is released in either case.
            bool done = false;
            RDOMail mail = null;
            try
            {
                mail = ApplicationBase.RedemptionSessionCOM.GetMessageFromID(EntryID, StoreEntryID, RDO_OPEN_OPTIONS.olReadOnlyItem);
                COMSupport.AddCOMObjectToRelease(mail);
                mail.Display();
                done = true ;
            }
            catch (Exception ex)
            {
                Logger.LogToFile("Open Outlook item RDO:" + EntryID + " " + StoreEntryID, ex);
            }
            finally
            {
                COMSupport.ReleaseCOM(mail);
                mail = null;
            }
            return done;
        }
        #endregion


    }
}
