/*
 * Manages the search dialog's result tabs, keyboard shortcuts, selection and the actions run on
 * selected results. CreateTabs builds one SearchTab per result kind, each tied to a TabPage whose
 * Tag points back to it. AddItemToTabPages fills the tabs' Viewitems, and SetTabResultCount and
 * AddTab show only tabs with hits, ordered by PositionInResults. Selecting a tab makes it
 * _currentSearchTab and sizes its list view from its item count. Item actions read each selected
 * row's ViewerItem from the row's Tag and reach Outlook through its entry and store IDs, while
 * ClearHits and ClearTabs reset all tabs between searches.
 */
namespace Belmetra
{
    using System;
    using System.IO;
    using System.ComponentModel;	
    using System.Collections.Generic;
    using System.Windows.Forms;
    using Microsoft.Office.Interop.Outlook;
    using Exception = System.Exception;
    using ComObject = MyCOMObject;

    public partial class SearchDialog : Form, SearchJobViewer
    {


        /// <summary>
        /// Loads the localized text and tooltips of the result context menu from LanguageService;
        /// any menu item not set here keeps the text it was created with.
        /// </summary>
        private void UpdateContextMenu()
        {

            extractAddressesToolStripMenuItem.Text = LanguageService.GetResourceString("SearchToolbarextractAddressesToolStripMenuItemText");
            extractAddressesToolStripMenuItem.ToolTipText = LanguageService.GetResourceString("SearchToolbarextractAddressesToolStripMenuItemTooltip");
            toolStripMenuItemOpenPSt.Text = LanguageService.GetResourceString("SearchToolbarOpenPST");
            toolStripMenuItemColumns.Text = LanguageService.GetResourceString("SearchToolbarColumns");
            toolStripMenuItemopenUnderlyingLocalFolder.Text = LanguageService.GetResourceString("SearchToolbarOpenUnderlyingLocalFolder");
            toolStripMenuItemReply.Text = LanguageService.GetResourceString("SearchToolbarReplyText");
            toolStripMenuItemReplyToAll.Text = LanguageService.GetResourceString("SearchToolbarReplyToAllText");
            toolStripMenuItemForwardMail.Text = LanguageService.GetResourceString("SearchToolbarForwardMailText");

            toolStripMenuItemSetAsRead.Text = LanguageService.GetResourceString("SearchtoolStripMenuItemSetAsRead");
            toolStripMenuItemSetAsRead.ToolTipText = LanguageService.GetResourceString("SearchtoolStripMenuItemSetAsReadToolTip");
            toolStripMenuItemSetUnread.Text = LanguageService.GetResourceString("SearchtoolStripMenuItemSetUnread");
            toolStripMenuItemSetUnread.ToolTipText = LanguageService.GetResourceString("SearchtoolStripMenuItemSetUnreadToolTip");
            toolStripMenuItemIncludeOnlyUnread.Text = LanguageService.GetResourceString("SearchtoolStripMenuItemIncludeOnlyUnread");
            toolStripMenuItemIncludeOnlyUnread.ToolTipText = LanguageService.GetResourceString("SearchtoolStripMenuItemIncludeOnlyUnreadToolTip");

            toolStripMenuItemResearchInclude.Text = LanguageService.GetResourceString("SearchToolbarResearchInclude");
            toolStripMenuItemResearchInclude.ToolTipText = LanguageService.GetResourceString("SearchToolbarResearchIncludeToolTipText");
            toolStripMenuItemResearchHiding.Text = LanguageService.GetResourceString("SearchToolbarResearchHiding");
            toolStripMenuItemResearchHiding.ToolTipText = LanguageService.GetResourceString("SearchToolbarResearchHidingToolTipText");

            toolStripMenuItemIncludeSameDay.Text = LanguageService.GetResourceString("SearchToolbarResearchSameDay");
            toolStripMenuItemIncludeSameWeek.Text = LanguageService.GetResourceString("SearchToolbarResearchSameWeek");
            toolStripMenuItemIncludeSameMonth.Text = LanguageService.GetResourceString("SearchToolbarResearchSameMonth");
            toolStripMenuItemIncludeSameFolder.Text = LanguageService.GetResourceString("SearchToolbarResearchSameFolder");
           // The include and hiding submenus reuse the same resource keys for folder, sender,
           // store and subject, so both branches show identical labels.
           toolStripMenuItemResearchHidingSameFolder.Text = LanguageService.GetResourceString("SearchToolbarResearchSameFolder");
            toolStripMenuItemIncludeSameSender.Text = LanguageService.GetResourceString("SearchToolbarResearchSameSender");
            toolStripMenuItemResearchHidingSameSender.Text = LanguageService.GetResourceString("SearchToolbarResearchSameSender");
            toolStripMenuItemResearchHidingSameStore.Text = LanguageService.GetResourceString("SearchToolbarResearchSameStore");
            toolStripMenuItemIncludeSameStore.Text = LanguageService.GetResourceString("SearchToolbarResearchSameStore");
            toolStripMenuItemResearchHidingSameSubject.Text = LanguageService.GetResourceString("SearchToolbarResearchSameSubject");
            toolStripMenuItemIncludeSameSubject.Text = LanguageService.GetResourceString("SearchToolbarResearchSameSubject");

            toolStripMenuItemcopyToFolder.Text = LanguageService.GetResourceString("SearchToolbarCopyToFolderText");
            toolStripMenuItemcopyToFolder.ToolTipText = LanguageService.GetResourceString("SearchToolbarCopyToFolderTooltip");
            toolStripMenuItemGoToUnderlyingItem.Text = LanguageService.GetResourceString("SearchToolbarShowUnderlyingItemText");
            toolStripMenuItemGoToUnderlyingItem.ToolTipText = LanguageService.GetResourceString("SearchToolbarShowUnderlyingItemTooltip");
            toolStripMenuItemcorrespondenceWithSender.Text = LanguageService.GetResourceString("SearchToolbarConversationText");
            toolStripMenuItemcorrespondenceWithSender.ToolTipText = LanguageService.GetResourceString("SearchToolbarConversationTooltip");
            toolStripMenuItemcreateReport.Text = LanguageService.GetResourceString("SearchToolbarSummaryText");
            toolStripMenuItemcreateReport.ToolTipText = LanguageService.GetResourceString("SearchToolbarSummaryTooltip");
            toolStripMenuItemmoreLike.Text = LanguageService.GetResourceString("SearchToolbarFindeMoreText");
            toolStripMenuItemmoreLike.ToolTipText = LanguageService.GetResourceString("SearchToolbarFindMoreTooltip");
            toolStripMenuItembetween.Text = LanguageService.GetResourceString("SearchToolbarBetweenText");
            toolStripMenuItembetween.ToolTipText = LanguageService.GetResourceString("SearchToolbarBetweenTooltip");
            
            toolStripMenuItemmoveToFolder.Text = LanguageService.GetResourceString("SearchToolbarMoveToFolderText");
            toolStripMenuItemmoveToFolder.ToolTipText = LanguageService.GetResourceString("SearchToolbarMoveToFolderTooltip");
            toolStripMenuItemDelete.Text = LanguageService.GetResourceString("SearchToolbarDeleteText");
            toolStripMenuItemDelete.ToolTipText = LanguageService.GetResourceString("SearchToolbarDeleteTooltip");
            toolStripMenuItemCategorize.Text = LanguageService.GetResourceString("SearchToolbarCategorizeText");
            toolStripMenuItemCategorize.ToolTipText = LanguageService.GetResourceString("SearchToolbarCategorizeTooltip");
 


        }



        /// <summary>
        /// Sets a tab's caption to its description plus the hit count and makes sure a tab with
        /// hits is shown; a count of 0 or less, such as the -1 passed when clearing, leaves just
        /// the description and neither adds nor removes the tab. For example, a description "Mails"
        /// with p = 12 gives "Mails (12)".
        /// </summary>
        private void SetTabResultCount(SearchTab tab, int p)
        {
            string s = tab.Description;
            if (p> 0) s += " (" + p.ToString() + ")";
            tab.TabPageControl.Text = s;
            if (p > 0) AddTab(tab.Name);
        }


        /// <summary>
        /// Rebuilds the visible tab strip from scratch, adding back only tabs whose Viewitems list
        /// is not empty, through AddTab so the position order is kept.
        /// </summary>
        private void ShowUsedTabs()
        {
            tabControl1.TabPages.Clear();
            for (int i = 0; i < _searchTabs.Count; i++)
            {
                SearchTab tab = (SearchTab)_searchTabs[i];
                if (tab.Viewitems.Count > 0)
                {
                    AddTab(tab.Name);
                }
            }
        }


        /// <summary>
        /// tries to insert the tab in a sorted order, sometimes with no effect (if a tab 
        /// with a higher index has been added first)
        /// </summary>
        /// <param name="tabName"></param>
        private void AddTab(TabName tabName)
        {
            // GetSearchTab returns null when no tab has this name, so the name must be one created
            // in CreateTabs.
            SearchTab tab = GetSearchTab(tabName);
            // Skips tabs already shown, so repeated calls for the same tab from SetTabResultCount
            // have no effect.
            if (tabControl1.TabPages.Contains(tab.TabPageControl)) return;

            bool added = false;
            // Scans the shown pages for the first one with a larger PositionInResults and inserts
            // before it. For example, with pages at positions 0 and 3 shown, a tab at position 2
            // is inserted at index 1; a tab at position 5 finds no larger one and is appended.
            for (int i = 0; i < tabControl1.TabPages.Count; i++)
            {
                // Every shown page's Tag must hold its SearchTab, which CreateTabs sets up.
                int minPosition = ((SearchTab)tabControl1.TabPages[i].Tag).PositionInResults;
                if (minPosition > tab.PositionInResults)
                {
                    tabControl1.TabPages.Insert(i, tab.TabPageControl);
                    added = true;
                    break;
                }
            }
            if (!added)
            {
                tabControl1.TabPages.Add(tab.TabPageControl);
            }
        }


        /// <summary>
        /// Linear lookup of the SearchTab with the given name; returns the first match, or null if
        /// none matches.
        /// </summary>
        private SearchTab GetSearchTab(TabName p)
        {
            for (int i = 0; i < _searchTabs.Count; i++)
            {
                SearchTab tab = (SearchTab)_searchTabs[i];
                if (tab.Name == p)
                {
                    return tab;
                }

            }
            return null;
        }


        /// <summary>
        /// Switches the dialog to the newly selected tab, resetting state that belongs to the
        /// previously shown tab.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {


            try
            {
                TabPage tabPage = tabControl1.SelectedTab;
                // SelectedTab is null when no page is shown, for example after the pages were
                // cleared.
                if (tabPage == null)
                {
                    return;
                }

                _currentSearchTab = (SearchTab)tabPage.Tag;

                // disable cache
                _cache = null;
                _cachedAllInvolvedPersonsStr = "";

                ListView lv = _currentSearchTab.GetListview();
                // Sizes the tab's list view to its current item count so it asks for exactly that
                // many rows.
                lv.VirtualListSize = _currentSearchTab.Viewitems.Count;

                UpdateButtonStates();

                // Hides the preview and forgets the selected row, since that row belonged to the
                // previous tab.
                previewPanel1.ShowPanel(false);
                _selectedLVI = null;

            }
            catch (Exception ex)
            {
                // Exceptions are only logged, so a failing tab switch leaves the dialog open in
                // whatever state it reached.
                Logger.LogToFile("select tab", ex);
            }

        }



        /// <summary>
        /// Form-level shortcuts: Escape hides the dialog, Ctrl+Z steps back in the search history,
        /// and Ctrl+F moves focus into the search box when the setting allows it.
        /// </summary>
        private void SearchDialog_KeyDown(object sender, KeyEventArgs e)
        {

            if (e.KeyCode == Keys.Escape)
            {
                HideMe();
            }


            // Ctrl Z 
            if (e.Control == true && e.KeyCode == Keys.Z)
            {
                // Calls ActionBack regardless of whether the history has a previous entry; the
                // toolbar Back button is disabled in that case, but this shortcut is not.
                ActionBack();
            }

            // CTRL F handling
            if (ApplicationBase.App.Settings.EnableShortcutInDialog == true && e.Control == true && e.KeyCode == Keys.F)
            {
                // Marks the key handled so Ctrl+F is not passed on to other handlers after the
                // search box takes focus.
                e.Handled = true;
                this.toolStripComboBox1.Select();
                this.toolStripComboBox1.Focus();

            }

        }

        /// <summary>
        /// List-view shortcuts: Return opens the selected item, Delete asks for confirmation and
        /// deletes the selected items, and Ctrl+A selects all rows up to the limit in SelectAll.
        /// </summary>
        private void listView1_KeyDown(object sender, KeyEventArgs e)
        {

            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                OpenSelectedItem();
            }

            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
                ActionDeleteOutlookItems();


            }

            if (e.KeyCode == Keys.A && e.Control)
            {
                e.Handled = true;
                this.SelectAll();
            }
        }


        /// <summary>
        /// Repairs a dialog that would otherwise be hard to use: a minimized window is restored,
        /// and one that is smaller than 100 pixels in either direction or placed at negative
        /// coordinates gets the standard size back.
        /// </summary>
        private void CheckDialog()
        {
            Logger.LogToFile("Search dialog: " + WindowState + " " + Bounds.ToString());
            if (this.WindowState == FormWindowState.Minimized)
            {
                this.WindowState = FormWindowState.Normal;
            }
            if (this.Bounds.Height < 100 || this.Bounds.Width < 100 || this.Bounds.X < 0 || this.Bounds.Y < 0)
            {
                Logger.LogToFile("Reset SearchDialogSettings WindowState");
                
                // Resets the stored settings first, then applies them and the preview mode so the
                // window and the settings match afterwards.
                ApplicationBase.SearchDialogSettings.SetStandardSize();
                ApplySettings(ApplicationBase.SearchDialogSettings);
                SetPreviewMode();
            }
        }

        /// <summary>
        /// Removes every page from the tab strip and empties every tab's items, resetting each
        /// caption to the plain description; unlike ClearHits it keeps the current search and the
        /// cache and leaves list view sizes alone.
        /// </summary>
        private void ClearTabs()
        {
            tabControl1.TabPages.Clear();
            for (int i = 0; i < _searchTabs.Count; i++)
            {
                SearchTab tab = (SearchTab)_searchTabs[i];
                tab.Viewitems.Clear();
                SetTabResultCount(tab, -1);

            }

        }

        /// <summary>
        /// Full reset before a new search: drops the cache and the current search, empties each
        /// tab's items and list view, and hides every tab that is not Marked.
        /// </summary>
        private void ClearHits()
        {
            _cache = null;
            _currentSearch = null;
            for (int i = 0; i < _searchTabs.Count; i++)
            {
                SearchTab tab = (SearchTab)_searchTabs[i];
                tab.Viewitems.Clear();
                SetTabResultCount(tab, -1);

                ListView listView = tab.GetListview();
                // Mono refuses Items.Clear on a virtual list view; there the visible rows come
                // from VirtualListSize alone, so setting it to zero clears them.
                if (!listView.VirtualMode) listView.Items.Clear();
                // Setting the virtual size to zero empties the list view in virtual mode as well.
                listView.VirtualListSize = 0;

                // A Marked tab stays visible through one clear only, because the flag is reset
                // right after this check.
                if (tab.Marked == false)
                {
                    tabControl1.TabPages.Remove(tab.TabPageControl);
                }
                tab.Marked = false;

            }

            // Clears the status bar as the last step, after all tabs are empty.
            ClearStatusBar();
        }

        /// <summary>
        /// Blanks the status texts and hides the search assistant, but refills the shared index
        /// label from current settings rather than blanking it.
        /// </summary>
        private void ClearStatusBar()
        {
            ShowSharedIndexOverview();
            Status("");
            ShowStatusDisplayedElements("");
            ShowSelectedItems("");
            ShowShownItems("");
            ShowSearchAssistent(false);
        }

        /// <summary>
        /// Runs the current search again; after ClearHits sets _currentSearch to null this does
        /// nothing.
        /// </summary>
        private void ReSearch()
        {
            if (_currentSearch == null)
            {
                return;
            }

            this.StartSearch(_currentSearch, false);
        }

        /// <summary>
        /// Builds the ten result tabs with positions 0 to 9 in the order they are added, so
        /// AddTab's sorting puts All first and Files last. Tabs are appended to _searchTabs, and
        /// All becomes the current tab.
        /// </summary>
        private void CreateTabs()
        {
            tabControl1.TabPages.Clear();
            int i = 0;
            SearchTab tab;
            // ALL
            tab = new SearchTab(TabName.All, LanguageService.GetResourceString("SearchTabAll"), "", 14, i++);
            _searchTabs.Add(tab);
            _currentSearchTab = tab;


            tab = new SearchTab(TabName.Mails, LanguageService.GetResourceString("SearchTabMails"), "mail", 5, i++);
            _searchTabs.Add(tab);


            tab = new SearchTab(TabName.Contacts, LanguageService.GetResourceString("SearchTabContacts"), "contact", 6, i++);
            _searchTabs.Add(tab);

            tab = new SearchTab(TabName.Tasks, LanguageService.GetResourceString("SearchTabTasks"), "task", 12, i++);
            _searchTabs.Add(tab);

            tab = new SearchTab(TabName.Meetings, LanguageService.GetResourceString("SearchTabMeetings"), "meeting", 8, i++);
            _searchTabs.Add(tab);

            tab = new SearchTab(TabName.Appointments, LanguageService.GetResourceString("SearchTabAppointments"), "appointment", 8, i++);
            _searchTabs.Add(tab);

            tab = new SearchTab(TabName.Notes, LanguageService.GetResourceString("SearchTabNotes"), "note", 9, i++);
            _searchTabs.Add(tab);

            tab = new SearchTab(TabName.Journal, LanguageService.GetResourceString("SearchTabJournal"), "journal", 13, i++);
            _searchTabs.Add(tab);

            tab = new SearchTab(TabName.Attachments, LanguageService.GetResourceString("SearchTabAttachments"), "attachment", 0, i++);
            _searchTabs.Add(tab);

            tab = new SearchTab(TabName.Files, LanguageService.GetResourceString("SearchTabFiles"), "file", 2, i++);
            _searchTabs.Add(tab);




            // Gives each tab its own page and new list view; the page's Tag points back to the tab
            // and the tab's TabPageControl points to the page, and the tab-switch handler and
            // AddTab depend on this two-way link.
            for (i = 0; i < _searchTabs.Count; i++)
            {
                tab = (SearchTab)_searchTabs[i];
                TabPage newPage = new TabPage();

                // Initialize objects.
                newPage.Text = tab.Description;

                ListView newListView = CreateListView();

                // Add controls
                newPage.Controls.Add(newListView);


                newPage.Tag = tab;
                tab.TabPageControl = newPage;
                tabControl1.TabPages.Add(newPage);
                newPage.ImageIndex = tab.ImageIndex;
            }
        }


        /// <summary>
        /// Enables or disables the shared index controls; the separator is made visible in both
        /// cases, while the status label is shown only when the shared index is enabled.
        /// </summary>
        public void SetUseSharedIndex(bool enableSI)
        {
            this.showSharedSourcesToolStripMenuItem.Enabled = enableSI;
            this.toolStripSeparatorSI.Visible = true;
            this.toolStripButtonIndexSelect.Enabled = enableSI;
            this.toolStripStatusLabelSharedIndex.Visible = enableSI;
        }

        public void FocusTextbox()
        {
            toolStripComboBox1.Focus();
        }


        private void ShowTrialDialog()
        {

            ApplicationBase.ShowExpiredDialog();

        }

        /// <summary>
        /// Puts a search string at the top of the search box list; strings already present and
        /// strings that are empty or only whitespace are ignored.
        /// </summary>
        public void AddToComboBox(string s)
        {

            if (this.toolStripComboBox1.Items.Contains(s)) return;
            if (s.Trim() == "") return;
            // Insert at 0 keeps the newest entry first; Add is used only when the list is empty,
            // which gives the same result.
            if (toolStripComboBox1.Items.Count > 0)
            {
                this.toolStripComboBox1.Items.Insert(0, s);
            }
            else
            {
                this.toolStripComboBox1.Items.Add(s);
            }

        }

        /// <summary>
        /// Replaces the search box list with the stored search history, in the order GetStringArray
        /// returns it; any error is passed to Logger.NoLog and leaves the list as far as it was
        /// filled.
        /// </summary>
        public void UpdateSearchHistory()
        {
            try
            {
                this.toolStripComboBox1.Items.Clear();
                string[] hist = ApplicationBase.App.SearchHistory.GetStringArray();
                for (int i = 0; i < hist.Length; i++)
                {
                    this.toolStripComboBox1.Items.Add(hist[i]);
                }
                Logger.NoLog("Set keys in search dialog: " + ApplicationBase.App.SearchHistory.Keys.Count.ToString());
            }
            catch (Exception ex)
            {
                Logger.NoLog(ex);
            }

        }

        /// <summary>
        /// Adds an item to the All tab and to tabs that accept it, but to at most two tabs in
        /// total: the loop stops once two tabs have taken the item. Since CreateTabs adds All
        /// first, an item lands in All and in the first other tab whose IsValidItemForTab accepts
        /// it.
        /// </summary>
        public void AddItemToTabPages(ViewerItem vi)
        {
            int nrValid = 0;
            for (int i = 0; i < _searchTabs.Count; i++)
            {
                SearchTab tab = (SearchTab)_searchTabs[i];
                if (tab.Name == TabName.All || tab.IsValidItemForTab(vi))
                {
                    tab.Viewitems.Add(vi);
                    nrValid++;
                }
                if (nrValid > 1) break;
            }

        }



        /// <summary>
        /// Entry point for searches started outside the dialog: wraps the text in a new SearchInfo,
        /// starts the search with true as the second argument, then focuses the search box.
        /// </summary>
        public void StartSearchFromOutside(string p)
        {
            StartSearch(new SearchInfo(p), true);
            toolStripComboBox1.Focus();
        }

        internal void StartAnalyticsFromOutside(string p)
        {
            StartAnalytics(new SearchInfo(p));
        }



        /// <summary>
        /// Lets the user change the columns of the current tab's list view.
        /// </summary>
        private void ActionCustomizeColumns()
        {
            DialogSimpleColumns dsc = new DialogSimpleColumns();

            // save current column settings

            SetSettingsByListview(_currentSearchTab);

            // The dialog edits a copy, so cancelling leaves the tab's settings untouched.
            dsc.TabSettings = _currentSearchTab.Settings.Copy();
            dsc.AvailableColumns = ColumnInfo.GetAvailableStandardColumns();
            dsc.MyUpdate();
            if (dsc.ShowDialog() == DialogResult.OK)
            {
                // On OK the cache is dropped before the new settings are applied, since cached
                // rows were built for the old columns.
                _cache = null;
                _currentSearchTab.Settings = dsc.TabSettings;
                this.SetListViewBySettings(_currentSearchTab);
            }
        }




        /// <summary>
        /// Steps back in the search history and reruns that search; ActionForward does the same in
        /// the other direction. Whether a step is possible is shown by the button states set in
        /// UpdateButtonStates.
        /// </summary>
        private void ActionBack()
        {
            SearchInfo si = ApplicationBase.App.SearchHistory.GetPrevKey();
            StartSearch(si, false);
        }

        private void ActionForward()
        {
            SearchInfo si = ApplicationBase.App.SearchHistory.GetNextKey();
            StartSearch(si, false);
        }


        /// <summary>
        /// Writes the given text to the shared index label in the status bar.
        /// </summary>
        private void ShowSharedIndexOverview(string msg)
        {
            this.toolStripStatusLabelSharedIndex.Text = msg;
        }


        /// <summary>
        /// Shows how many shared indexes are in use. For example, with 5 configured paths and 2
        /// blocked, the full format gets 3 and 5; with none blocked, the shorter format gets only
        /// 5. When the shared index is off, the label is blanked.
        /// </summary>
        private void ShowSharedIndexOverview()
        {
            if (ApplicationBase.App.Settings.UseSharedIndex == false)
            {

                // show nothing
                ShowSharedIndexOverview("");
                return;
            }

            int nrIndexes = ApplicationBase.App.Settings.SharedIndexPaths.Length;
            int nrBlocked = BlockedIndexes.Count;
            int nrActive = nrIndexes - nrBlocked;
            string msg = "";
            if (BlockedIndexes.Count == 0)
            {
                msg = string.Format(LanguageService.GetResourceString("SearchSharedIndexOverviewNoBlocked"), nrIndexes.ToString());
            }
            else
            {
                msg = string.Format(LanguageService.GetResourceString("SearchSharedIndexOverviewFull"), nrActive.ToString(), nrIndexes.ToString());
            }
            ShowSharedIndexOverview(msg);
        }


        private void ClearDragFiles()
        {
        }

        /// <summary>
        /// Builds a summary and its subject from GetSummary and opens it as a new Outlook mail; any
        /// failure is passed to Logger.NoLog without a message to the user.
        /// </summary>
        private void ActionSummary()
        {
            try
            {
                string subject;
                string b = GetSummary(out subject);
                Support.CreateMail(ApplicationBase.OutlookApplicationClass, "", "", subject, b);
            }
            catch (Exception ex)
            {
                Logger.NoLog(ex);
            }

        }


        /// <summary>
        /// Builds a date range query for the calendar day of d1. For example, 14.03 15:20 gives
        /// start 14.03 00:00 and end 15.03 00:00, written as "date:[start TO end]".
        /// </summary>
        private string GetQuerySameDay(DateTime d1)
        {
            DateTime start = d1;
            start = start.Subtract(start.TimeOfDay);
            DateTime end = start;
            end = end.Add(new TimeSpan(1,0,0,0));
            return "date:[" + Support.MyDateToShortString(start) + " TO " + Support.MyDateToShortString(end) + "]";
        }


        /// <summary>
        /// From the first of the month to the first of the next month; minutes and seconds are
        /// kept, the query takes the day only. For example, 14.03 15:20 gives 01.03 00:20 TO
        /// 01.04 00:20.
        /// </summary>
        private string GetQuerySameMonth(DateTime d1)
        {
            DateTime start = d1;
            start = start.Subtract(new TimeSpan(start.Day - 1, start.Hour, 0, 0));
            DateTime end = start;
            end = end.AddMonths(1);
            return "date:[" + Support.MyDateToShortString(start) + " TO " + Support.MyDateToShortString(end) + "]";
        }


        /// <summary>
        /// Builds a range that runs from about seven days before d1 up to d1 itself, not a calendar
        /// week. For example, 14.03 15:20:30 minus 7 days, 15 hours, 1 minute and 1 second gives
        /// 07.03 00:19:29 as start, and 14.03 15:20:30 as end.
        /// </summary>
        private string GetQuerySameWeek(DateTime d1)
        {
            DateTime start = d1;
            start = start.Subtract(new TimeSpan(7, start.Hour, 1,1));
            DateTime end = d1;
            return "date:[" + Support.MyDateToShortString(start) + " TO " + Support.MyDateToShortString(end) + "]";
        }

        /// <summary>
        /// Selects rows of the current tab's list view; it does nothing while a search runs or when
        /// there is no current tab or list view.
        /// </summary>
        private void SelectAll()
        {
            if (_searching)
            {
                return;
            }

            if (_currentSearchTab == null)
            {
                return;
            }

            ListView lv = _currentSearchTab.GetListview();
            if (lv == null)
            {
                return;
            }

            lv.SuspendLayout();
            // The break comes after the add, so at most indices 0 to 501 are selected, 502 rows; a
            // smaller list has all its rows selected.
            for (int i = 0; i < lv.VirtualListSize; i++)
            {
                lv.SelectedIndices.Add(i);
                if (i > 500) break;
            }


            lv.ResumeLayout();
            lv.Focus();
        }


        /// <summary>
        /// True only when exactly one row is selected and its ViewerItem is an attachment;
        /// hasSelectedPST and isSelectedLocalFile follow the same pattern with their own checks.
        /// </summary>
        private bool isSelectedAttachment(ListView.SelectedIndexCollection selectedIndexCollection)
        {
            if (selectedIndexCollection.Count == 0)
            {
                return false;
            }

            if (selectedIndexCollection.Count != 1)
            {
                return false;
            }


            ListView searchListView = GetCurrentSearchListView();
            // The row's Tag is expected to hold its ViewerItem.
            ListViewItem lvi = searchListView.Items[selectedIndexCollection[0]];
            ViewerItem v = (ViewerItem)lvi.Tag;

            return v.isAttachment();
        }

        /// <summary>
        /// only one item selected and it has the property "publicpst = true"
        /// </summary>
        /// <param name="selectedIndexCollection"></param>
        /// <returns></returns>
        private bool hasSelectedPST(ListView.SelectedIndexCollection selectedIndexCollection)
        {
            if (selectedIndexCollection.Count == 0)
            {
                return false;
            }

            if (selectedIndexCollection.Count != 1)
            {
                return false;
            }


            ListView searchListView = GetCurrentSearchListView();
            ListViewItem lvi = searchListView.Items[selectedIndexCollection[0]];
            ViewerItem v = (ViewerItem)lvi.Tag;

            return v.hasPST();
        }


        private bool isSelectedLocalFile(ListView.SelectedIndexCollection selectedIndexCollection)
        {
            if (selectedIndexCollection.Count == 0)
            {
                return false;
            }

            if (selectedIndexCollection.Count != 1)
            {
                return false;
            }


            ListView searchListView = GetCurrentSearchListView();
            ListViewItem lvi = searchListView.Items[selectedIndexCollection[0]];
            ViewerItem v = (ViewerItem)lvi.Tag;

            return v.isLocalFile();
        }

        /// <summary>
        /// Enables Conversation, Find More and Summary only while at least one row is selected;
        /// Day, Week and Month are always enabled; Back and Forward follow whether the search
        /// history can move in that direction.
        /// </summary>
        private void UpdateButtonStates()
        {
            ListView lv = GetCurrentSearchListView();
            if (lv == null)
            {
                return;
            }

            if (lv.SelectedIndices.Count > 0)
            {
                toolStripButtonConversation.Enabled = true;
            }
            else
            {
                toolStripButtonConversation.Enabled = false;
            }

            if (lv.SelectedIndices.Count > 0)
            {
                toolStripButtonFindMore.Enabled = true;
            }
            else
            {
                toolStripButtonFindMore.Enabled = false;
            }

            if (lv.SelectedIndices.Count > 0)
            {
                toolStripButtonSummary.Enabled = true;
            }
            else
            {
                toolStripButtonSummary.Enabled = false;
            }

            toolStripButtonDay.Enabled = true;
            toolStripButtonWeek.Enabled = true;
            toolStripButtonMonth.Enabled = true;

            if (ApplicationBase.App.SearchHistory.HasNext())
            {
                this.toolStripButtonForward.Enabled = true;
            }
            else
            {
                this.toolStripButtonForward.Enabled = false;
            }

            if (ApplicationBase.App.SearchHistory.HasPrev())
            {
                this.toolStripButtonBack.Enabled = true;
            }
            else
            {
                this.toolStripButtonBack.Enabled = false;
            }

        }

        /// <summary>
        /// Opens the single selected item; an item with AllowDisplay off is not opened, and the
        /// restriction dialog and the expiry check run instead.
        /// </summary>
        private void OpenSelectedItem()
        {
            ListViewItem lvi = GetSelectedListViewItem();

            if (lvi == null)
            {
                return;
            }

            ViewerItem v = (ViewerItem)lvi.Tag;
            if (v.AllowDisplay)
            {
                OpenItem(v);
            }
            else
            {
                ApplicationBase.ShowRestrictionDialog(ApplicationBase.PrimaryPSTStoreID);
                ApplicationBase.CheckExpiredProfessional(true);
            }
        }

        /// <summary>
        /// Deletes all selected items after a Yes/No confirmation showing their count.
        /// </summary>
        private void ActionDeleteOutlookItems()
        {
            ListView searchListView = GetCurrentSearchListView();
            if (searchListView.SelectedIndices.Count == 0)
            {
                return;
            }

            bool doDelete = false;
            // The try around the confirmation catches failures of the message box itself; doDelete
            // then stays false and nothing is deleted.
            try
            {
                if (MessageBox.Show(string.Format(LanguageService.GetResourceString("SearchContextMessageDelete"),
                        searchListView.SelectedIndices.Count.ToString()),
                        ApplicationBase.ApplicationName,
                        MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    doDelete = true;
                }
            }
            catch(Exception ex)
            {
                MessageBox.Show("Selected items could not been deleted: " + ex.Message);
                Logger.LogToFile("Delete", ex);
            }


            if (doDelete)
            {
                try
                {
                    // Deletes one item at a time by its entry and store IDs and shows progress as
                    // "Delete i of n". An exception ends the loop, so items before the failing one
                    // stay deleted and the rest are left in place.
                    for (int i = 0; i < searchListView.SelectedIndices.Count; i++)
                    {

                        ListViewItem lvi = searchListView.Items[searchListView.SelectedIndices[i]];
                        ViewerItem v = (ViewerItem)lvi.Tag;
                        this.Status("Delete " + (i + 1).ToString() + " of " + searchListView.SelectedIndices.Count.ToString());
                        DeleteOutlookItem(v.EntryID, v.StoreEntryID);
                    }
                    this.Status("Deleting was sucessful!");
                }
                catch(Exception ex)
                {
                    MessageBox.Show("Selected items could not been deleted: " + ex.Message);
                    Logger.NoLog(ex);
                }
            }
        }


        /// <summary>
        /// Moves the selected items to a folder the user picks, or copies them when copy is true.
        /// </summary>
        private void ActionMoveOutlookItemsToFolder(bool copy)
        {
            ListView searchListView = GetCurrentSearchListView();
            if (searchListView.SelectedIndices.Count == 0)
            {
                return;
            }

            bool doMove = false;

            MAPIFolder folder = null;

            try
            {

                // PickFolder gives null when the user cancels, and then nothing is moved.
                folder = ApplicationBase.OutlookNamespaceCOM.PickFolder();
                // The folder is released in the finally block, whether the action succeeds, fails
                // or is cancelled.
                COMSupport.AddCOMObjectToRelease(folder);
                if (folder != null)
                {
                    string msg = LanguageService.GetResourceString("SearchContextMessageMove");
                    // Only the confirmation text differs between move and copy; the same loop
                    // handles both through MoveOutlookItem.
                    if (copy)
                    {
                        msg = LanguageService.GetResourceString("SearchContextMessageCopy");
                    }

                    if (MessageBox.Show(string.Format(msg,
                           searchListView.SelectedIndices.Count.ToString(),
                           folder.Name),
                           ApplicationBase.ApplicationName,
                           MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        doMove = true;
                        // get target folder
                        string folderEntryID = folder.EntryID;
                        string storeEntryID = folder.StoreID;
                    }
                }

                if (doMove)
                {
                    // Works through the selected items in order; an exception stops the loop, so
                    // items handled before it stay moved or copied.
                    for (int i = 0; i < searchListView.SelectedIndices.Count; i++)
                    {

                        ListViewItem lvi = searchListView.Items[searchListView.SelectedIndices[i]];
                        ViewerItem v = (ViewerItem)lvi.Tag;
                        Status("Perform " + (i + 1).ToString() + " of " + searchListView.SelectedIndices.Count.ToString());
                        MoveOutlookItem(v.EntryID, v.StoreEntryID, folder, copy);
                    }
                    Status("Action was sucessful!");
                }

            }
            catch(Exception ex)
            {
                MessageBox.Show("Selected items could not been moved/copied: " + ex.Message);
                Logger.NoLog(ex);
            }
            finally
            {
                COMSupport.ReleaseCOM(folder);
                folder = null;
            }
        }


        /// <summary>
        /// Opens categorization for the single selected item; with zero or more than one selected
        /// it returns silently. Failures are logged and shown in the status bar rather than in a
        /// message box.
        /// </summary>
        private void ActionCategorize()
        {
            // Only possible if a mail is selected

            ListView searchListView = GetCurrentSearchListView();
            if (searchListView.SelectedIndices.Count != 1)
            {
                return;

            }

            ListViewItem lvi = searchListView.Items[searchListView.SelectedIndices[0]];
            ViewerItem v = (ViewerItem)lvi.Tag;

            try
            {
                // Looks up the Outlook item again by its entry and store IDs instead of keeping it
                // from the search.
                ComObject com = new ComObject(ApplicationBase.OutlookNamespaceCOM.GetItemFromID(v.EntryID, v.StoreEntryID));
                com.Categorize();
            }
            catch (Exception ex)
            {
                Logger.LogToFile("ActionCategorize", ex);
                this.Status(LanguageService.GetResourceString("Dialog.Seach.ActionNotPossible"));
            }




        }


        /// <summary>
        /// Replies to the single selected item; ActionReplyToAll works the same way with ReplyAll.
        /// Zero or several selected rows return silently, and a failed lookup or reply shows the
        /// "not possible" message.
        /// </summary>
        private void ActionReply()
        {
            //Only possible if a mail is selected

            ListView searchListView = GetCurrentSearchListView();
            if (searchListView.SelectedIndices.Count != 1)
            {
                return;

            }

            ListViewItem lvi = searchListView.Items[searchListView.SelectedIndices[0]];
            ViewerItem v = (ViewerItem)lvi.Tag;
            
            try
            {
                ComObject com = new ComObject(ApplicationBase.OutlookNamespaceCOM.GetItemFromID(v.EntryID, v.StoreEntryID));
                com.Reply();
            }
            catch(Exception ex)
            {
                Logger.LogToFile("Action Reply", ex);
                MessageBox.Show(LanguageService.GetResourceString("Dialog.Seach.ActionNotPossible"), ApplicationBase.ApplicationName);
            }




        }

        private void ActionReplyToAll()
        {
            //Only possible if a mail is selected

            ListView searchListView = GetCurrentSearchListView();
            if (searchListView.SelectedIndices.Count != 1)
            {
                return;

            }

            ListViewItem lvi = searchListView.Items[searchListView.SelectedIndices[0]];
            ViewerItem v = (ViewerItem)lvi.Tag;


            try
            {
                ComObject com = new ComObject(ApplicationBase.OutlookNamespaceCOM.GetItemFromID(v.EntryID, v.StoreEntryID));
                com.ReplyAll();
            }
            catch (Exception ex)
            {
                Logger.LogToFile("Action ReplyToAll", ex);
                MessageBox.Show(LanguageService.GetResourceString("Dialog.Seach.ActionNotPossible"), ApplicationBase.ApplicationName);
            }
        }

        /// <summary>
        /// A single selected item is forwarded directly; with more than one, Multiforward is used
        /// instead.
        /// </summary>
        private void ActionForwardMail()
        {
            // Possible if one or more (forward as newly addressed messages) mail is selected
            ListView searchListView = GetCurrentSearchListView();
            if (searchListView.SelectedIndices.Count == 0)
            {
                return;
            }

            if (searchListView.SelectedIndices.Count > 1)
            {
                Multiforward();
                return;
            }

            ListViewItem lvi = searchListView.Items[searchListView.SelectedIndices[0]];
            ViewerItem v = (ViewerItem)lvi.Tag;

            try
            {
                ComObject com = new ComObject(ApplicationBase.OutlookNamespaceCOM.GetItemFromID(v.EntryID, v.StoreEntryID));
                com.Forward();
            }
            catch (Exception ex)
            {
                Logger.LogToFile("Action Forward", ex);
                MessageBox.Show(LanguageService.GetResourceString("Dialog.Seach.ActionNotPossible"), ApplicationBase.ApplicationName);
            }
        }

        /// <summary>
        /// Forwards several items at once: SaveSelectedItems supplies file paths, each file is
        /// attached by value to one new mail, and the mail is then shown for the user to address.
        /// </summary>
        private void Multiforward()
        {
            string[] files = SaveSelectedItems();


            object objectForwardMail = null;
            try
            {
                objectForwardMail = ApplicationBase.OutlookApplicationClass.CreateItem(OlItemType.olMailItem);
                COMSupport.AddCOMObjectToRelease(objectForwardMail);
                Random r = new Random();
                string tmpDirectory = Path.GetTempFileName();
                MailItem msg = (MailItem)objectForwardMail;

                Attachments oAttachments = null;
                try
                {
                    oAttachments = msg.Attachments;
                    COMSupport.AddCOMObjectToRelease(oAttachments);
                    for (int i = 0; i < files.Length; i++)
                    {
                        FileInfo fi = new FileInfo(files[i]);


                        // Each file is attached by value with its file name as display name, and
                        // the attachment reference is released right away.
                        Attachment oAttachment = oAttachments.Add(files[i], OlAttachmentType.olByValue, 1, fi.Name);
                        COMSupport.AddCOMObjectToRelease(oAttachment);
                        COMSupport.ReleaseCOM(oAttachment);
                        oAttachment = null;
                    }
                }
                catch (Exception ex)
                {
                    // An attachment error ends the attaching loop, but the mail is still displayed
                    // with the attachments added so far.
                    Logger.LogToFile("send report", ex);
                }
                finally
                {
                    COMSupport.ReleaseCOM(oAttachments);
                    oAttachments = null;
                }

                // Display(false) shows the mail without blocking the dialog.
                msg.Display(false);
            }
            catch (Exception ex)
            {
                Logger.NoLog(ex);
            }
            finally
            {
                // The new mail's COM reference is released whether creating or showing it
                // succeeded or not.
                COMSupport.ReleaseCOM(objectForwardMail);
                objectForwardMail = null;
            }


        }
    }



}
