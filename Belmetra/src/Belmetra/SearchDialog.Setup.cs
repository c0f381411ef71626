/*
 * Builds the search dialog and holds the state and behaviour its partial parts share: the result
 * tabs, the menus and the window settings. Each tab has a virtual ListView whose rows are built
 * when needed from the tab's Viewitems. One row cache, _cache starting at _firstCachedItem, serves
 * only the current tab and is dropped whenever the rows are sorted or their count changes. Window
 * bounds, the splitter and the column widths come from ApplicationBase.SearchDialogSettings at
 * load and go back there when the dialog is left or hidden. Outlook items are found through
 * Outlook's namespace by entry id and store id, then shown, deleted or moved.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Office.Interop.Outlook;
using Exception = System.Exception;

namespace Belmetra
{
    /// <summary>
    /// Main part of the search dialog: constructor, the state the other parts share, the result
    /// list views and the handlers the designer wires.
    /// </summary>
    public partial class SearchDialog : Form, SearchJobViewer
    {
        #region delegates (the search job reports from its own thread)
        private delegate void UpdateSearchTabResultsDelegate();
        private delegate void StatusDelegate(string s);
        private delegate void SetSearchTextDelegate(string s);
        private delegate void ShowIndexStateDelegate(string s);
        private delegate void ShowShownItemsDelegate(string s);
        private delegate void ShowSharedIndexOverviewDelegate();
        private delegate void SetListViewSizeDelegate();
        private delegate void ListViewEnsureVisibleDelegate(int i);
        private delegate int GetListviewSizeDelegate();
        private delegate void ClearListviewDelegate();
        private delegate void ShowSearchAssistentDelegate(bool on);
        private delegate void ShowStatusDisplayedElementsDelegate(string s);
        #endregion

        #region members
        /// <summary>The result tabs (SearchTab), in the order CreateTabs builds them.</summary>
        private ArrayList _searchTabs = new ArrayList();
        /// <summary>The menu items UpdateMenuFavorites and UpdateMenuHistory added.</summary>
        private ArrayList _favItems = new ArrayList();
        private ArrayList _historyItems = new ArrayList();
        /// <summary>
        /// The search job bound to this dialog.
        /// </summary>
        private SearchJob _myViewerJob = new SearchJob();
        private string _cachedAllInvolvedPersonsStr = "";
        /// <summary>
        /// Today.AddDays(1) is the midnight after today, so the range runs from the same day a
        /// month earlier and takes in all of today.
        /// </summary>
        private DateTime _lastMin = DateTime.Today.AddMonths(-1);
        private DateTime _lastMax = DateTime.Today.AddDays(1);
        /// <summary>The analytics of the last analytics search.</summary>
        public Statistic Statistic = new Statistic();
        /// <summary>Shared index folders left out of the search (strings).</summary>
        public ArrayList BlockedIndexes = new ArrayList();
        #endregion

        public SearchDialog()
        {
            // InitializeComponent creates the designer's controls, which every later step uses.
            InitializeComponent();
            InitExtendedToolbar();
            // A new tooltip owned by components is disposed together with the form; it starts
            // inactive.
            toolTip1 = new ToolTip(components);
            toolTip1.Active = false;
            CreateTabs();
            // CreateTabs must run first, because this walks _searchTabs to give every tab's list
            // view its columns.
            foreach (SearchTab tab in _searchTabs) SetListViewBySettings(tab);
            InitMenu();
            UpdateContextMenu();
            UpdateExtendedContextMenu();
            InitAnalytics();
            UpdateSearchHistory();
            UpdateMenu();
            ShowSharedIndexOverview();
        }

        private void SearchDialog_Load(object sender, EventArgs e)
        {
            try
            {
                // Any failure is logged, so the dialog still opens with the designer's size and
                // layout.
                ApplySettings(ApplicationBase.SearchDialogSettings);
                UpdateExtendedToolbar();
                SetPreviewMode();
            }
            catch (Exception ex)
            {
                Logger.LogToFile("Search dialog load", ex);
            }
        }

        /// <summary>Keeps the window and column settings when the dialog is left.</summary>
        private void SearchDialog_Leave(object sender, EventArgs e)
        {
            StoreSettings();
        }

        private void menuStrip1_Leave(object sender, EventArgs e)
        {
        }

        private void contextMenuStripExtended_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            UpdateExtendedContextMenu();
        }

        /// <summary>Hides the dialog; it is shown again by the next search from outside.</summary>
        public void HideMe()
        {
            StoreSettings();
            Hide();
        }

        private void StoreSettings()
        {
            SearchDialogSettings s = ApplicationBase.SearchDialogSettings;
            // Without settings nothing is kept.
            if (s == null) return;
            // Only the current tab's column widths are kept here.
            if (_currentSearchTab != null) SetSettingsByListview(_currentSearchTab);
            s.Maximized = WindowState == FormWindowState.Maximized;
            // Bounds are kept only in the normal state, so the size of a maximized or minimized
            // window never replaces the restored one.
            if (WindowState == FormWindowState.Normal) s.Bounds = Bounds;
            // The splitter position is kept only while the second panel is shown.
            if (!splitContainer1.Panel2Collapsed) s.SplitterSize = splitContainer1.SplitterDistance;
        }

        /// <summary>Window size and position of the settings; an empty rectangle keeps the standard ones.</summary>
        private void ApplySettings(SearchDialogSettings s)
        {
            if (s == null) return;
            // A rectangle with no width or height falls back to 1100 by 700, centered on the
            // screen.
            if (s.Bounds.Width > 0 && s.Bounds.Height > 0)
            {
                // Manual is needed, or the start position would move the window away from the
                // stored location.
                StartPosition = FormStartPosition.Manual;
                Bounds = s.Bounds;
            }
            else
            {
                Size = new Size(1100, 700);
                StartPosition = FormStartPosition.CenterScreen;
            }
            // The window is maximized only after the bounds are set, so it restores to the stored
            // bounds.
            WindowState = s.Maximized ? FormWindowState.Maximized : FormWindowState.Normal;
        }

        /// <summary>The title shows the search (its description when it has one).</summary>
        private void SetHeader(SearchInfo si, bool analytics)
        {
            // An empty description falls back to the search string; when both are empty the title
            // has no " - " part.
            string s = si.Description != "" ? si.Description : si.GetSearchString();
            Text = LanguageService.GetResourceString("SearchMainTitle") + (s != "" ? " - " + s : "");
        }

        #region result list views
        private ListView GetCurrentSearchListView()
        {
            if (_currentSearchTab == null) return null;
            return _currentSearchTab.GetListview();
        }

        private ListViewItem GetSelectedListViewItem()
        {
            ListView lv = GetCurrentSearchListView();
            if (lv == null || lv.SelectedIndices.Count == 0) return null;
            // Only the first selected row is returned, even when more are selected.
            return lv.Items[lv.SelectedIndices[0]];
        }

        /// <summary>A virtual list view for one tab; its rows come from the tab's hits.</summary>
        private ListView CreateListView()
        {
            ListView lv = new ListView();
            lv.Dock = DockStyle.Fill;
            lv.View = View.Details;
            lv.FullRowSelect = true;
            lv.HideSelection = false;
            // In virtual mode the list holds no items itself: RetrieveVirtualItem supplies each
            // row, and SetLVSizes sets how many there are.
            lv.VirtualMode = true;
            lv.VirtualListSize = 0;
            lv.ContextMenuStrip = contextMenuStrip1;
            lv.RetrieveVirtualItem += new RetrieveVirtualItemEventHandler(listView_RetrieveVirtualItem);
            lv.CacheVirtualItems += new CacheVirtualItemsEventHandler(listView_CacheVirtualItems);
            lv.ColumnClick += new ColumnClickEventHandler(listView_ColumnClick);
            lv.DoubleClick += delegate { OpenSelectedItem(); };
            lv.KeyDown += new KeyEventHandler(listView1_KeyDown);
            lv.SelectedIndexChanged += new EventHandler(listView1_SelectedIndexChanged);
            lv.VirtualItemsSelectionRangeChanged += new ListViewVirtualItemsSelectionRangeChangedEventHandler(listView1_VirtualItemsSelectionRangeChanged);
            lv.MouseMove += new MouseEventHandler(listView_MouseMove);
            lv.MouseLeave += new EventHandler(listView1_MouseLeave);
            lv.MouseEnter += new EventHandler(listView1_MouseEnter);
            lv.ItemDrag += new ItemDragEventHandler(listView_ItemDrag);
            return lv;
        }

        private SearchTab GetTabOfListView(object lv)
        {
            // A list view sits on a tab page whose Tag is its SearchTab; a list view without a
            // parent has no tab.
            Control page = ((Control)lv).Parent;
            return page == null ? null : page.Tag as SearchTab;
        }

        private void listView_RetrieveVirtualItem(object sender, RetrieveVirtualItemEventArgs e)
        {
            SearchTab tab = GetTabOfListView(sender);
            // The cache is used only for the current tab and only for indices inside it: with
            // _firstCachedItem 100 and 30 cached rows it serves rows 100 to 129.
            if (tab == _currentSearchTab && _cache != null && e.ItemIndex >= _firstCachedItem && e.ItemIndex < _firstCachedItem + _cache.Length)
            {
                e.Item = _cache[e.ItemIndex - _firstCachedItem];
                return;
            }
            // Any other row is built afresh on every request.
            e.Item = CreateListViewItem(tab, e.ItemIndex);
        }

        private void listView_CacheVirtualItems(object sender, CacheVirtualItemsEventArgs e)
        {
            SearchTab tab = GetTabOfListView(sender);
            if (tab != _currentSearchTab) return;
            // EndIndex is inclusive, so a request for rows 100 to 129 needs 30 rows; a request
            // that the cache already covers keeps it.
            if (_cache != null && e.StartIndex >= _firstCachedItem && e.EndIndex < _firstCachedItem + _cache.Length) return;
            _firstCachedItem = e.StartIndex;
            _cache = new ListViewItem[e.EndIndex - e.StartIndex + 1];
            for (int i = 0; i < _cache.Length; i++) _cache[i] = CreateListViewItem(tab, e.StartIndex + i);
        }

        /// <summary>The row of a hit: one cell per column of the tab's settings, the hit in Tag.</summary>
        private ListViewItem CreateListViewItem(SearchTab tab, int index)
        {
            // An index past the end of Viewitems gets an empty item, so a list size that is ahead
            // of the hits still yields a row.
            ViewerItem vi = index < tab.Viewitems.Count ? (ViewerItem)tab.Viewitems[index] : new ViewerItem();
            ListViewItem lvi = new ListViewItem();
            lvi.Tag = vi;
            for (int i = 0; i < tab.Settings.Columns.Count; i++)
            {
                string text = vi.GetProperty(((ColumnInfo)tab.Settings.Columns[i]).Property);
                // The first column is the item's own text and the others are subitems, in the same
                // order as the columns SetListViewBySettings adds.
                if (i == 0) lvi.Text = text; else lvi.SubItems.Add(text);
            }
            // Hits that may not be shown are drawn in gray.
            if (!vi.AllowDisplay) lvi.ForeColor = Color.Gray;
            return lvi;
        }

        /// <summary>Sorts the tab's hits by the clicked column; a second click reverses the order.</summary>
        private void listView_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            SearchTab tab = GetTabOfListView(sender);
            ListView lv = (ListView)sender;
            // No sorting while _searching is set, so the rows are not reordered during a running
            // search.
            if (tab == null || _searching) return;
            ViewerItemProperty p = (ViewerItemProperty)lv.Columns[e.Column].Tag;
            // Clicking the sorted column flips the direction and any other column starts
            // ascending: Date gives ascending, Date again descending, then Subject ascending.
            tab.CurrentAscending = tab.CurrentViewerItemProperty == p ? !tab.CurrentAscending : true;
            tab.CurrentViewerItemProperty = p;
            bool asc = tab.CurrentAscending;
            tab.Viewitems.Sort(new ViewerItemComparer(p, asc));
            // The cached rows and the selected indices belong to the old order, so both are
            // dropped before the list repaints.
            _cache = null;
            lv.SelectedIndices.Clear();
            lv.Invalidate();
            UpdateColumnHeaderImages(p);
        }

        private class ViewerItemComparer : IComparer
        {
            ViewerItemProperty _p;
            bool _asc;

            public ViewerItemComparer(ViewerItemProperty p, bool asc)
            {
                _p = p;
                _asc = asc;
            }

            public int Compare(object x, object y)
            {
                ViewerItem a = (ViewerItem)x, b = (ViewerItem)y;
                // Dates are compared when either hit has one, so a hit without a date (MinValue)
                // comes first in ascending order; otherwise the texts are compared in the current
                // culture, ignoring case.
                int r = a.GetDate(_p) != DateTime.MinValue || b.GetDate(_p) != DateTime.MinValue
                    ? a.GetDate(_p).CompareTo(b.GetDate(_p))
                    : string.Compare(a.GetProperty(_p), b.GetProperty(_p), StringComparison.CurrentCultureIgnoreCase);
                return _asc ? r : -r;
            }
        }

        /// <summary>Marks the sorted column of the current tab with an arrow.</summary>
        private void UpdateColumnHeaderImages(ViewerItemProperty p)
        {
            ListView lv = GetCurrentSearchListView();
            if (lv == null) return;
            foreach (ColumnHeader ch in lv.Columns)
            {
                ViewerItemProperty cp = (ViewerItemProperty)ch.Tag;
                // The sorted column gets ▲ when ascending and ▼ when descending; every other
                // column gets back its plain name, which removes the arrow of an earlier sort.
                ch.Text = ColumnInfo.GetColumnName(cp) + (cp == p ? (_currentSearchTab.CurrentAscending ? " \u25B2" : " \u25BC") : "");
            }
        }

        /// <summary>Rebuilds the columns of the tab's list view from its settings.</summary>
        private void SetListViewBySettings(SearchTab tab)
        {
            ListView lv = tab.GetListview();
            if (lv == null) return;
            // BeginUpdate keeps the list from repainting once for every column added.
            lv.BeginUpdate();
            lv.Columns.Clear();
            foreach (ColumnInfo col in tab.Settings.Columns)
            {
                ColumnHeader ch = lv.Columns.Add(col.Name, col.Width);
                // The property in Tag is what sorting and the header arrows read back.
                ch.Tag = col.Property;
            }
            lv.EndUpdate();
            lv.Invalidate();
        }

        /// <summary>Keeps the column widths the user dragged in the tab's settings.</summary>
        private void SetSettingsByListview(SearchTab tab)
        {
            ListView lv = tab.GetListview();
            if (lv == null) return;
            // The loop stops at the shorter of the two column lists, so a mismatch in count does
            // not throw.
            for (int i = 0; i < lv.Columns.Count && i < tab.Settings.Columns.Count; i++)
                ((ColumnInfo)tab.Settings.Columns[i]).Width = lv.Columns[i].Width;
        }

        /// <summary>Sets every list view to its tab's hit count and the tab captions.</summary>
        private void SetLVSizes()
        {
            // The cache is dropped because every row count may change.
            _cache = null;
            for (int i = 0; i < _searchTabs.Count; i++)
            {
                SearchTab tab = (SearchTab)_searchTabs[i];
                ListView lv = tab.GetListview();
                // Setting the size makes the list ask for rows 0 to count minus 1 through
                // RetrieveVirtualItem.
                lv.VirtualListSize = tab.Viewitems.Count;
                SetTabResultCount(tab, tab.Viewitems.Count);
            }
        }

        /// <summary>A marked tab stays in the tab control when ClearHits empties the tabs.</summary>
        private void MarkTab(TabName name)
        {
            SearchTab tab = GetSearchTab(name);
            // A name with no tab is ignored.
            if (tab != null) tab.Marked = true;
        }

        /// <summary>Drags the selected hits out as files (mails are saved as .msg first).</summary>
        private void listView_ItemDrag(object sender, ItemDragEventArgs e)
        {
            string[] files = SaveSelectedItems();
            // No drag starts when nothing could be saved.
            if (files.Length > 0)
                DoDragDrop(new DataObject(DataFormats.FileDrop, files), DragDropEffects.Copy);
        }
        #endregion

        private void AddBlockedIndex(string path)
        {
            // A path is listed once at most.
            if (!BlockedIndexes.Contains(path)) BlockedIndexes.Add(path);
        }

        #region Outlook items
        /// <summary>Shows the item in Outlook; false when Outlook cannot get it.</summary>
        private bool OpenOutlookCOM(string entryID, string storeEntryID)
        {
            try
            {
                object item = ApplicationBase.OutlookNamespaceCOM.GetItemFromID(entryID, storeEntryID);
                // An item Outlook does not return gives false.
                if (item == null) return false;
                new MyCOMObject(item).Display(false);
                return true;
            }
            catch (Exception ex)
            {
                Logger.LogToFile("Open Outlook item COM:" + entryID + " " + storeEntryID, ex);
            }
            return false;
        }

        private void DeleteOutlookItem(string entryID, string storeEntryID)
        {
            // Errors are not caught here, so they reach the caller; the wrapper is disposed after
            // the delete.
            using (MyCOMObject item = new MyCOMObject(ApplicationBase.OutlookNamespaceCOM.GetItemFromID(entryID, storeEntryID)))
            {
                item.Delete();
            }
        }

        /// <summary>Moves the item to the folder, or moves a copy of it when copy is set.</summary>
        private void MoveOutlookItem(string entryID, string storeEntryID, MAPIFolder folder, bool copy)
        {
            object item = ApplicationBase.OutlookNamespaceCOM.GetItemFromID(entryID, storeEntryID);
            if (copy)
                item = item.GetType().InvokeMember("Copy", BindingFlags.InvokeMethod | BindingFlags.Public | BindingFlags.Instance, null, item, null);
            item.GetType().InvokeMember("Move", BindingFlags.InvokeMethod | BindingFlags.Public | BindingFlags.Instance, null, item, new object[] { folder });
            COMSupport.ReleaseCOM(item);
        }
        #endregion

        #region handlers the designer wires
        private void toolStripButtonStats_Click(object sender, EventArgs e)
        {
            StartAnalytics(GetExtendedSearchInfo());
        }

        private void toolStripButtonIndexSelect_Click(object sender, EventArgs e)
        {
            OpenIndexSelectionDialog();
        }

        private void toolStripButtonClear2_Click(object sender, EventArgs e)
        {
            // Every text box on the extended toolbar is emptied; other items are left as they are.
            foreach (ToolStripItem item in toolStripExtended.Items)
                if (item is ToolStripTextBox) item.Text = "";
        }

        private void toolStripStatusLabelSearchAssistent_Click(object sender, EventArgs e)
        {
            Support.VisitLink(MajorSettings.CONST_WebLinkHelpSyntax);
        }

        private void toolStripStatusLabelDisplayedItems_Click(object sender, EventArgs e)
        {
            ActionDialogShownItems();
        }

        private void openPSTToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ListViewItem lvi = GetSelectedListViewItem();
            if (lvi == null) return;
            ViewerItem vi = (ViewerItem)lvi.Tag;
            // The hit opens only after its PST file could be opened; otherwise a message names the
            // file's path.
            if (TryOpenPST(vi.pstPath))
                OpenItem(vi);
            else
                MessageBox.Show(string.Format(LanguageService.GetResourceString("SearchOpenPSTFailed"), vi.pstPath), ApplicationBase.ApplicationName);
        }

        private void showTextToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Each of these toggles flips one analytics setting, then redraws the analytics and
            // the menu check marks.
            ApplicationBase.SearchDialogSettings.AnalyticsSettings.ShowText = !ApplicationBase.SearchDialogSettings.AnalyticsSettings.ShowText;
            UpdateDataAnalytics();
            UpdateMenuState();
        }

        private void showBarsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ApplicationBase.SearchDialogSettings.AnalyticsSettings.ShowGraphics = !ApplicationBase.SearchDialogSettings.AnalyticsSettings.ShowGraphics;
            UpdateDataAnalytics();
            UpdateMenuState();
        }

        private void showEmptyItemsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ApplicationBase.SearchDialogSettings.AnalyticsSettings.RemoveEmptyStatItems = !ApplicationBase.SearchDialogSettings.AnalyticsSettings.RemoveEmptyStatItems;
            UpdateDataAnalytics();
            UpdateMenuState();
        }

        private void userGuideToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ApplicationBase.ActionHelp(false);
        }

        private void onlineSupportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ApplicationBase.ActionOnlineSupport(false);
        }

        private void sendReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ApplicationBase.SendReport(false);
        }

        private void tellFriendsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ApplicationBase.SendTellAFriend(false);
        }

        private void updateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ApplicationBase.StartUpdating(false);
        }

        private void buyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ApplicationBase.ActionRegister(false);
        }

        /// <summary>
        /// This entry and the "try" entry below run the same action as "buy".
        /// </summary>
        private void switchToBelmetraFreeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ApplicationBase.ActionRegister(false);
        }

        private void tryBelmetraProfessionalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ApplicationBase.ActionRegister(false);
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ApplicationBase.ShowAbout(false);
        }
        #endregion
    }
}
