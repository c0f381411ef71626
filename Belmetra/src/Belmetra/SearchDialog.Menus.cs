/*
 * Drives the search dialog's main menu and its result-list context menu. Menu captions are
 * localized once in InitMenu, and UpdateMenuState recomputes check marks, enabled flags and
 * visibility from ApplicationBase.SearchDialogSettings, the licence flags and the current list
 * selection each time the menu strip activates. The History and Favorites drop-downs are rebuilt
 * from ApplicationBase.App collections, and generated entries are tracked in _historyItems and
 * _favItems so that the next rebuild can remove them. The context menu's Opened handler fills
 * _cachedAllInvolvedPersonsStr, which the correspondence handlers read later, so those handlers
 * depend on the menu having opened first. Most click handlers forward to Action* methods or
 * StartSearch, or change a setting and then refresh the preview, the toolbar or the menu state.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Diagnostics;
using Microsoft.Office.Interop.Outlook;
using Microsoft.VisualBasic;
using Outlook = Microsoft.Office.Interop.Outlook;
using System.Resources;

using ICSharpCode.SharpZipLib.Zip;

using Belmetra.Search;

using Belmetra.Analyze;
using Belmetra.Indexer;
using Lucene.Net.Analysis;
using Lucene.Net.Documents;
using Lucene.Net.Index;
using Lucene.Net.QueryParsers;
using Lucene.Net.Search;
using Lucene.Net.Store;


namespace Belmetra
{
    public partial class SearchDialog : Form, SearchJobViewer
    {

        /// <summary>
        /// Sets each menu caption from its resource key. userGuideToolStripMenuItem is assigned
        /// twice, so the later key, tbcaptionUserGuide, is the caption that stays. UpdateMenuState
        /// may later overwrite buyToolStripMenuItem's caption.
        /// </summary>
        private void InitMenu()
        {
            editToolStripMenuItem.Text = LanguageService.GetResourceString("editToolStripMenuItem");
            toolStripMenuItemActions.Text = LanguageService.GetResourceString("actionsToolStripMenuItem");
            moveToFolderToolStripMenuItem.Text = LanguageService.GetResourceString("moveToFolderToolStripMenuItem");
            copyToFolderToolStripMenuItem.Text = LanguageService.GetResourceString("copyToFolderToolStripMenuItem");
            deleteToolStripMenuItem.Text = LanguageService.GetResourceString("deleteToolStripMenuItem");
            categorizeToolStripMenuItem.Text = LanguageService.GetResourceString("categorizeToolStripMenuItem");
            replyToolStripMenuItem.Text = LanguageService.GetResourceString("replyToolStripMenuItem");
            replyToAllToolStripMenuItem.Text = LanguageService.GetResourceString("replyToAllToolStripMenuItem");
            forwardToolStripMenuItem.Text = LanguageService.GetResourceString("forwardToolStripMenuItem");
            summarizeToolStripMenuItem.Text = LanguageService.GetResourceString("summarizeToolStripMenuItem");
            startSearchToolStripMenuItem.Text = LanguageService.GetResourceString("startSearchToolStripMenuItem");
            showCorrespondenceToolStripMenuItem.Text = LanguageService.GetResourceString("showCorrespondenceToolStripMenuItem");
            findMoreToolStripMenuItem.Text = LanguageService.GetResourceString("findMoreToolStripMenuItem");
            showSharedSourcesToolStripMenuItem.Text = LanguageService.GetResourceString("showSharedSourcesToolStripMenuItem");
            startAnalyticsToolStripMenuItem.Text = LanguageService.GetResourceString("startAnalyticsToolStripMenuItem");

            showTextToolStripMenuItem.Text = LanguageService.GetResourceString("showTextToolStripMenuItem");
            showBarsToolStripMenuItem.Text = LanguageService.GetResourceString("showBarsToolStripMenuItem");
            showEmptyItemsToolStripMenuItem.Text = LanguageService.GetResourceString("showEmptyItemsToolStripMenuItem");


            MenuItemclearHistory.Text = LanguageService.GetResourceString("OptionsButtonClearHistory");
            MenuItemOptions.Text = LanguageService.GetResourceString("SearchMenuItemOptions");
            MenuItemIndexer.Text = LanguageService.GetResourceString("SearchMenuItemIndexer");
            MenuItemHistory.Text = LanguageService.GetResourceString("SearchToolbarHistory");
            MenuItemfavorites.Text = LanguageService.GetResourceString("SearchToolbarFavorites");
            addToFavoritesToolStripMenuItem.Text = LanguageService.GetResourceString("SearchToolbaraddToFavorites");
            MenuItemmanageFavorites.Text = LanguageService.GetResourceString("SearchToolbarmanageFavorites");
            MenuItemforward.Text = LanguageService.GetResourceString("SearchToolbarForwardText");
            MenuItemback.Text = LanguageService.GetResourceString("SearchToolbarBackText");
            MenuItemtoday.Text = LanguageService.GetResourceString("SearchToolbarDayText");
            MenuItemthisWeek.Text = LanguageService.GetResourceString("SearchToolbarWeekText");
            MenuItemthisMonth.Text = LanguageService.GetResourceString("SearchToolbarMonthText");
            MenuItemView.Text = LanguageService.GetResourceString("SearchMenuView");
            MenuItempreview.Text = LanguageService.GetResourceString("SearchMenuPreview");
            MenuItemshowPreviewOnMotion.Text = LanguageService.GetResourceString("SearchMenuPreviewOnMotion");
            MenuItembottom.Text = LanguageService.GetResourceString("SearchMenubottom");
            MenuItemoff.Text = LanguageService.GetResourceString("SearchMenuoff");
            MenuItemrightBorder.Text = LanguageService.GetResourceString("SearchMenurightBorder");
            MenuItempopup.Text = LanguageService.GetResourceString("SearchMenupopup");
            MenuItemimagePreview.Text = LanguageService.GetResourceString("SearchMenuItemimagePreview");
            MenuItemimagePreviewOff.Text = LanguageService.GetResourceString("SearchMenuItemimagePreviewOff");
            MenuItemimagePreviewZoom.Text = LanguageService.GetResourceString("SearchMenuItemimagePreviewZoom");
            MenuItemimagePreviewCenter.Text = LanguageService.GetResourceString("SearchMenuItemimagePreviewCenter");
            MenuItemextendedSearchFields.Text = LanguageService.GetResourceString("SearchMenuextendedSearchFields");
            MenuItemcustomizeColumns.Text = LanguageService.GetResourceString("SearchMenucustomizeColumns");
            MenuItemcustomizeSearchFields.Text = LanguageService.GetResourceString("SearchMenucustomizeSearchFields");
            userGuideToolStripMenuItem.Text = LanguageService.GetResourceString("tbcaptionHelp");
            buyToolStripMenuItem.Text = LanguageService.GetResourceString("tbcaptionRegister");
            tellFriendsToolStripMenuItem.Text = LanguageService.GetResourceString("tbcaptionTellFriend");
            aboutToolStripMenuItem.Text = LanguageService.GetResourceString("tbcaptionAbout");
            updateToolStripMenuItem.Text = LanguageService.GetResourceString("tbcaptionUpdate");
            sendReportToolStripMenuItem.Text = LanguageService.GetResourceString("tbcaptionSendReport");
            onlineSupportToolStripMenuItem.Text = LanguageService.GetResourceString("tbcaptionOnlineSupport");
            userGuideToolStripMenuItem.Text = LanguageService.GetResourceString("tbcaptionUserGuide");
            tryBelmetraProfessionalToolStripMenuItem.Text = LanguageService.GetResourceString("SearchMenuTryBelmetraProfessional");
            switchToBelmetraFreeToolStripMenuItem.Text = LanguageService.GetResourceString("SearchMenuSwitchToBelmetraFree");
        }

        /// <summary>
        /// Runs as the menu strip activates, so check marks and enabled flags are recomputed from
        /// the current settings and selection just before the user sees them. Handlers that change
        /// settings therefore don't strictly need to refresh the menu themselves.
        /// </summary>
        private void menuStrip1_MenuActivate(object sender, EventArgs e)
        {
            UpdateMenuState();
        }
        /// <summary>
        /// Rebuilds the two dynamic drop-downs and then the static item states. Each of the three
        /// steps reads shared application state independently.
        /// </summary>
        private void UpdateMenu()
        {
            UpdateMenuHistory();
            UpdateMenuFavorites();
            UpdateMenuState();
        }
        /// <summary>
        /// Everything below reads ApplicationBase.SearchDialogSettings. Any exception is logged at
        /// debug level and swallowed, so a failure part-way leaves the earlier items updated and
        /// the later ones unchanged.
        /// </summary>
        private void UpdateMenuState()
        {
            Logger.Debug("update menu State");
            try
            {

                // Loads settings on demand. Without this, every following property access would
                // dereference null and jump straight to the catch block.
                if (ApplicationBase.SearchDialogSettings == null)
                {
                    Logger.LogToFile("update menu State: not settings!");
                    ApplicationBase.App.LoadSearchDialogSettings();
                }
                // Replaces the register caption set by InitMenu. Nothing here restores the
                // original caption when FreeBySetup is false.
                if (ApplicationBase.LSPR.FreeBySetup)
                {
                    buyToolStripMenuItem.Text = LanguageService.GetResourceString("tbcaptionRegisterRunAsFree");
                }
                // Licence state decides whether the trial and downgrade entries appear at all, not
                // just whether they are enabled.
                tryBelmetraProfessionalToolStripMenuItem.Visible = ApplicationBase.LSPR.IsAbleToTryFull();
                switchToBelmetraFreeToolStripMenuItem.Visible = ApplicationBase.LSPR.IsAbleToSwitchToFree();

                // Both preview sub-options start enabled and are switched off only in Off and
                // Popup modes. As a result they stay usable for the Right and Bottom panel
                // positions.
                MenuItemshowPreviewOnMotion.Checked = ApplicationBase.SearchDialogSettings.MouseOverPreview;
                MenuItemshowPreviewOnMotion.Enabled = true;
                MenuItemimagePreview.Enabled = true;
                if (ApplicationBase.SearchDialogSettings.DetailsPanel == DetailsPanelMode.Off || ApplicationBase.SearchDialogSettings.DetailsPanel == DetailsPanelMode.Popup)
                {
                    MenuItemshowPreviewOnMotion.Enabled = false;
                    MenuItemimagePreview.Enabled = false;
                }

                // Each item compares the same DetailsPanel value against a different mode, so at
                // most one of the four is checked, like a radio group.
                MenuItemrightBorder.Checked = (ApplicationBase.SearchDialogSettings.DetailsPanel == DetailsPanelMode.Right);
                MenuItembottom.Checked = (ApplicationBase.SearchDialogSettings.DetailsPanel == DetailsPanelMode.Bottom);
                MenuItemoff.Checked = (ApplicationBase.SearchDialogSettings.DetailsPanel == DetailsPanelMode.Off);
                MenuItempopup.Checked = (ApplicationBase.SearchDialogSettings.DetailsPanel == DetailsPanelMode.Popup);

                MenuItemextendedSearchFields.Checked = ApplicationBase.SearchDialogSettings.ExtendedToolbarSettings.On;

                // The image-preview items follow the same single-value pattern, using
                // DetailsImagePanel.
                MenuItemimagePreviewCenter.Checked = (ApplicationBase.SearchDialogSettings.DetailsImagePanel == ImagePanelMode.Center);
                MenuItemimagePreviewZoom.Checked = (ApplicationBase.SearchDialogSettings.DetailsImagePanel == ImagePanelMode.Zoom);
                MenuItemimagePreviewOff.Checked = (ApplicationBase.SearchDialogSettings.DetailsImagePanel == ImagePanelMode.Off);

                // Bulk actions need at least one selected row, while reply, forward, show
                // correspondence and find more need exactly one. For example, with three rows
                // selected, move, copy, delete, categorize, reply-to-all and summarize are
                // enabled, and the four single-item actions are disabled.
                ListView lvi = GetCurrentSearchListView();
                if (lvi!=null) 
                {
                    moveToFolderToolStripMenuItem.Enabled = (lvi.SelectedIndices.Count > 0);
                    copyToFolderToolStripMenuItem.Enabled = (lvi.SelectedIndices.Count > 0);
                    deleteToolStripMenuItem.Enabled = (lvi.SelectedIndices.Count > 0);
                    categorizeToolStripMenuItem.Enabled = (lvi.SelectedIndices.Count > 0);
                    replyToolStripMenuItem.Enabled = (lvi.SelectedIndices.Count == 1);
                    replyToAllToolStripMenuItem.Enabled = (lvi.SelectedIndices.Count > 0);
                    forwardToolStripMenuItem.Enabled = (lvi.SelectedIndices.Count == 1);
                    summarizeToolStripMenuItem.Enabled = (lvi.SelectedIndices.Count > 0);
                    showCorrespondenceToolStripMenuItem.Enabled = (lvi.SelectedIndices.Count == 1);
                    findMoreToolStripMenuItem.Enabled = (lvi.SelectedIndices.Count == 1);
                }
                else
                {
                    // With no current result list, every selection-dependent action is disabled.
                    moveToFolderToolStripMenuItem.Enabled = false;
                    copyToFolderToolStripMenuItem.Enabled = false;
                    deleteToolStripMenuItem.Enabled = false;
                    categorizeToolStripMenuItem.Enabled = false;
                    replyToolStripMenuItem.Enabled = false;
                    replyToAllToolStripMenuItem.Enabled = false;
                    forwardToolStripMenuItem.Enabled = false;
                    summarizeToolStripMenuItem.Enabled = false;
                    showCorrespondenceToolStripMenuItem.Enabled = false;
                    findMoreToolStripMenuItem.Enabled = false;
                }

               
                // These three analytics options are plain toggles mirrored from AnalyticsSettings.
                showTextToolStripMenuItem.Checked = ApplicationBase.SearchDialogSettings.AnalyticsSettings.ShowText;
                showBarsToolStripMenuItem.Checked = ApplicationBase.SearchDialogSettings.AnalyticsSettings.ShowGraphics;
                // The setting stores the inverse, RemoveEmptyStatItems, so "show empty items" is
                // checked when removal is off.
                showEmptyItemsToolStripMenuItem.Checked = !ApplicationBase.SearchDialogSettings.AnalyticsSettings.RemoveEmptyStatItems;
                Logger.Debug("menuStrip1_MenuActivate finished");
            }
            catch (Exception ex)
            {
                Logger.Debug("update menu State", ex);
            }
        }
        /// <summary>
        /// Only items previously generated by this method, as recorded in _favItems, are removed.
        /// Static entries in the Favorites drop-down, such as add, manage and the separator, stay
        /// in place.
        /// </summary>
        private void UpdateMenuFavorites()
        { 
            for(int i=0;i<_favItems.Count;i++) 
            {
                ToolStripMenuItem tsmi = _favItems[i] as ToolStripMenuItem;
                // Detaches the handler before dropping the item, so the discarded item no longer
                // holds a delegate to this form.
                tsmi.Click -= new System.EventHandler(this.MenuItemFavoritesItem_Click);
                MenuItemfavorites.DropDownItems.Remove(tsmi);                     
            }
            _favItems.Clear();    
            
            // Adds one entry per favorite key, in key order. The SearchInfo is stored in Tag for
            // MenuItemFavoritesItem_Click to read back.
            for (int i = 0; i < ApplicationBase.App.SearchFavorites.Keys.Count; i++)
            {
                SearchInfo searchInfo=(SearchInfo)(ApplicationBase.App.SearchFavorites.Keys[i]);
                ToolStripMenuItem tsmi = new System.Windows.Forms.ToolStripMenuItem();
                // Name comes from the current tick count, so entries created in the same tick can
                // share a Name. Items are found again through _favItems, never by Name.
                tsmi.Name = "MenuItemFavoritesItem_" + DateTime.Now.Ticks.ToString();
                tsmi.Size = new System.Drawing.Size(159, 22);
                tsmi.Text = searchInfo.GetFavoriteString();
                tsmi.Tag = (object)searchInfo;
                tsmi.Click += new System.EventHandler(this.MenuItemFavoritesItem_Click);
                MenuItemfavorites.DropDownItems.Add(tsmi);
                _favItems.Add(tsmi);
            }
            // The separator is shown only when at least one favorite entry follows it.
            SeparatorFavorites.Visible = false;
            if (ApplicationBase.App.SearchFavorites.Keys.Count > 0)
            {
                SeparatorFavorites.Visible = true;
            }
        }


        /// <summary>
        /// Follows the same remove-then-rebuild pattern as UpdateMenuFavorites, using _historyItems
        /// and the SearchHistory keys.
        /// </summary>
        private void UpdateMenuHistory()
        {
            for (int i = 0; i < _historyItems.Count; i++)
            {
                ToolStripMenuItem tsmi = _historyItems[i] as ToolStripMenuItem;
                tsmi.Click -= new System.EventHandler(this.MenuItemhistoryItem_Click);
                MenuItemHistory.DropDownItems.Remove(tsmi);
            }
            _historyItems.Clear();

            for (int i = 0; i < ApplicationBase.App.SearchHistory.Keys.Count; i++)
            {
                // The break fires only once i exceeds 20, so indices 0 through 20 are added. With
                // 30 history entries, the menu shows 21 of them.
                if (i > 20)
                {
                    break;
                }
                SearchInfo searchInfo = (SearchInfo)(ApplicationBase.App.SearchHistory.Keys[i]);
                ToolStripMenuItem tsmi = new System.Windows.Forms.ToolStripMenuItem();
                tsmi.Name = "MenuItemhistoryItem_" + DateTime.Now.Ticks.ToString(); 
                tsmi.Size = new System.Drawing.Size(159, 22);
                // History entries use GetSearchString as their caption, whereas favorites use
                // GetFavoriteString.
                tsmi.Text = searchInfo.GetSearchString();
                tsmi.Tag = (object)searchInfo;
                tsmi.Click += new System.EventHandler(this.MenuItemhistoryItem_Click);                            
                MenuItemHistory.DropDownItems.Add(tsmi);
                _historyItems.Add(tsmi);
            }
            // The separator depends on the full history count, not on how many entries were added.
            SeparatorHistory.Visible = false;
            if (ApplicationBase.App.SearchHistory.Keys.Count > 0) 
            {
                SeparatorHistory.Visible = true;
            }
        }

        /// <summary>
        /// Recomputes the context menu every time it opens, based on the selection in the current
        /// result list. All items are reset first so that visibility left over from a previous
        /// opening does not carry over.
        /// </summary>
        private void contextMenuStrip1_Opened(object sender, EventArgs e)
        {
            ListView lvi = GetCurrentSearchListView();

            
            extractAddressesToolStripMenuItem.Visible = false;

            toolStripSeparatorOpenRelatedOutlookItem.Visible = false;
            toolStripMenuItemGoToUnderlyingItem.Visible = false;
           
            toolStripSeparatorOpenRelatedOutlookItem.Visible = false;
            toolStripMenuItemopenUnderlyingLocalFolder.Visible = false;
            toolStripMenuItemOpenPSt.Visible = false;

            
            // Each kind of selected row, whether a local file, an attachment or a PST, can reveal
            // its own "open" entry. All three share one separator, which shows if any of them
            // applies.
            if (isSelectedLocalFile(lvi.SelectedIndices))
            {
                toolStripSeparatorOpenRelatedOutlookItem.Visible = true;
                toolStripMenuItemopenUnderlyingLocalFolder.Visible = true;
            }
            if (isSelectedAttachment(lvi.SelectedIndices)) 
            {
                toolStripSeparatorOpenRelatedOutlookItem.Visible = true;
                toolStripMenuItemGoToUnderlyingItem.Visible = true;
            }

            if (hasSelectedPST(lvi.SelectedIndices))
            {
                toolStripMenuItemOpenPSt.Visible = true;
                toolStripSeparatorOpenRelatedOutlookItem.Visible = true;
            }

            // Caches the selection's involved persons, joined by ';', for the correspondence click
            // handlers. Those handlers use this value even if the selection changes while the menu
            // is open. A shorter description of the same list is built for the captions.
            _cachedAllInvolvedPersonsStr = GetAllInvolvedPersons(";");
            string aiReceivers = SearchSupport.GetCorrespondenceDesc(_cachedAllInvolvedPersonsStr);

            if (lvi.SelectedIndices.Count >= 1)
            {
                extractAddressesToolStripMenuItem.Visible = true;
            }

          
            // Enabling thresholds follow. Research, sender correspondence, from/to, forward, move,
            // copy, delete and report need one or more rows, "between" needs at least two, and
            // categorize, reply and reply-to-all need exactly one.
            if (lvi.SelectedIndices.Count > 0)
            {
                toolStripMenuItemResearchInclude.Enabled = true;
                toolStripMenuItemResearchHiding.Enabled = true;
            }
            else
            {
                toolStripMenuItemResearchInclude.Enabled = false;
                toolStripMenuItemResearchHiding.Enabled = false;
            }
            if (lvi.SelectedIndices.Count > 0)
            {
                toolStripMenuItemcorrespondenceWithSender.Enabled = true;
            }
            else
            {
                toolStripMenuItemcorrespondenceWithSender.Enabled = false;
            }


            if (lvi.SelectedIndices.Count >= 2)
            {
                toolStripMenuItembetween.Enabled = true;
            }
            else
            {
                toolStripMenuItembetween.Enabled = false;
            }

            if (lvi.SelectedIndices.Count > 0)
            {
                toolStripMenuItemFromTo.Enabled = true;
                 toolStripMenuItemTo.Enabled = true;
                toolStripMenuItemFrom.Enabled = true;
            }
            else
            {
                toolStripMenuItemFromTo.Enabled = false;
                toolStripMenuItemTo.Enabled = false;
                toolStripMenuItemFrom.Enabled = false;
                // With no selection the captions drop the receiver description and show only the
                // resource text. The tooltips below still append the cached persons string.
                aiReceivers = "";
            }

            // Captions carry the short description, while tooltips carry the full cached list of
            // addresses.
            toolStripMenuItemFromTo.Text = LanguageService.GetResourceString("SearchContextMenuCorrespondenceWith") + aiReceivers;
            toolStripMenuItemTo.Text = LanguageService.GetResourceString("SearchContextMenuCorrespondenceTo") + aiReceivers;
            toolStripMenuItemFrom.Text = LanguageService.GetResourceString("SearchContextMenuCorrespondenceFrom") +aiReceivers;

            toolStripMenuItemFromTo.ToolTipText = LanguageService.GetResourceString("SearchContextMenuCorrespondenceWith") + _cachedAllInvolvedPersonsStr;
            toolStripMenuItemTo.ToolTipText = LanguageService.GetResourceString("SearchContextMenuCorrespondenceTo") + _cachedAllInvolvedPersonsStr;
            toolStripMenuItemFrom.ToolTipText = LanguageService.GetResourceString("SearchContextMenuCorrespondenceFrom") + _cachedAllInvolvedPersonsStr;


            if (lvi.SelectedIndices.Count == 1)
            {
                toolStripMenuItemCategorize.Enabled = true;
            }
            else
            {
                toolStripMenuItemCategorize.Enabled = false;
            }
            if (lvi.SelectedIndices.Count == 1)
            {
                toolStripMenuItemReply.Enabled = true;
                toolStripMenuItemReplyToAll.Enabled = true;
            }
            else
            {
                toolStripMenuItemReply.Enabled = false;
                toolStripMenuItemReplyToAll.Enabled = false;
            }
            if (lvi.SelectedIndices.Count > 0)
            {
                toolStripMenuItemForwardMail.Enabled = true;
            }
            else
            {
                toolStripMenuItemForwardMail.Enabled = false;
            }

            if (lvi.SelectedIndices.Count > 0)
            {
                toolStripMenuItemmoveToFolder.Enabled = true;
            }
            else
            {
                toolStripMenuItemmoveToFolder.Enabled = false;
            }
            if (lvi.SelectedIndices.Count > 0)
            {
                toolStripMenuItemDelete.Enabled = true;
            }
            else
            {
                toolStripMenuItemDelete.Enabled = false;
            }

            if (lvi.SelectedIndices.Count > 0)
            {
                toolStripMenuItemcopyToFolder.Enabled = true;
            }
            else
            {
                toolStripMenuItemcopyToFolder.Enabled = false;
            }


            if (lvi.SelectedIndices.Count > 0)
            {
                toolStripMenuItemcreateReport.Enabled = true;
            }
            else
            {
                toolStripMenuItemcreateReport.Enabled = false;
            }


            // When IsAllowed rejects the list, every top-level context item is disabled,
            // overriding all of the enabling above. Nested drop-down items are not visited
            // individually.
            if (!IsAllowed(lvi))
            {
                for (int i = 0; i < contextMenuStrip1.Items.Count;i++)
                {
                    contextMenuStrip1.Items[i].Enabled = false;
                }
            }           
        }

        private void toolStripButtonCustomize_Click(object sender, EventArgs e)
        {
            CustomizeSearchFields();
        }

        private void backToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            ActionBack();
        }

        /// <summary>
        /// Toggles the extended search toolbar. UpdateMenuState then runs so the menu check mark
        /// matches the new setting right away.
        /// </summary>
        private void extendedSearchFieldsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ApplicationBase.SearchDialogSettings.ExtendedToolbarSettings.On = !ApplicationBase.SearchDialogSettings.ExtendedToolbarSettings.On;
                
            UpdateExtendedToolbar();
            UpdateMenuState();
        }

        private void customizeSearchFieldsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CustomizeSearchFields();
        }

        private void customizeColumnsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ActionCustomizeColumns();
        }


        private void helpToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void MenuItemforward_Click(object sender, EventArgs e)
        {
            ActionForward();
        }

        private void toolStripMenuItemColumns_Click(object sender, EventArgs e)
        {
            ActionCustomizeColumns();

        }

        /// <summary>
        /// Does nothing when no row is selected. Otherwise the row's Tag, read as a ViewerItem, is
        /// handed to OpenUnderlyingItem.
        /// </summary>
        private void toolStripMenuItemGoToUnderlyingItemT_Click(object sender, EventArgs e)
        {

            ListViewItem lvi = GetSelectedListViewItem();
            if (lvi == null)
            {
                return;
            }

            ViewerItem vi = lvi.Tag as ViewerItem;

            OpenUnderlyingItem(vi);       
        }

        private void betweenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ActionBetween();
        }

        private void historyToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Clears history only on Yes; both No and Cancel leave it untouched. The toolbar search
        /// box and the History drop-down are refreshed after clearing so that neither still shows
        /// old entries.
        /// </summary>
        private void MenuItemclearHistory_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(LanguageService.GetResourceString("OptionsClearHistoryConfirm"), ApplicationBase.ApplicationName,MessageBoxButtons.YesNoCancel ) == DialogResult.Yes)
            {
                ApplicationBase.App.SearchHistory.Clear();
                ApplicationBase.App.UpdateToolbarSearchBox();
                UpdateMenuHistory();
            }
        }
        /// <summary>
        /// Tag holds the SearchInfo stored by UpdateMenuHistory. The same instance is passed to
        /// StartSearch, not a copy.
        /// </summary>
        private void MenuItemhistoryItem_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem tsmi = (ToolStripMenuItem)(sender);
            SearchInfo si = ((SearchInfo)(tsmi.Tag));
            StartSearch(si, true);
        }

        /// <summary>
        /// Reads the SearchInfo that UpdateMenuFavorites put in Tag and reruns that search.
        /// </summary>
        private void MenuItemFavoritesItem_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem tsmi = (ToolStripMenuItem)(sender); ;
            SearchInfo si = ((SearchInfo)(tsmi.Tag));
            StartSearch(si, true);
        }

        private void MenuItemtoday_Click(object sender, EventArgs e)
        {
            ActionToday();
        }

        private void MenuItemthisWeek_Click(object sender, EventArgs e)
        {
            ActionThisWeek();
        }

        private void MenuItemthisMonth_Click(object sender, EventArgs e)
        {
            ActionThisMonth();
        }

        /// <summary>
        /// Works on a copy of the current extended search, so the name and short key entered in the
        /// dialog are set only on the copy. If the dialog is cancelled, nothing is added and the
        /// menu is left as it was.
        /// </summary>
        private void addToFavoritesToolStripMenuItem_Click_1(object sender, EventArgs e)
        {

            DialogAddFavorite da = new DialogAddFavorite();
            SearchInfo si = GetExtendedSearchInfo();
            SearchInfo copySi = si.Copy();
            da.SearchInfo = copySi;
            if (da.ShowDialog() == DialogResult.OK)
            {
                copySi.Name = da.SIName;
                copySi.ShortKey = da.SIShortKey;

                ApplicationBase.App.SearchFavorites.AddKey(copySi);
                UpdateMenuFavorites();
            }
        }

        /// <summary>
        /// The manager edits a copy of the favorites, which replaces the application's collection
        /// only on OK, so Cancel discards every edit. The menu is rebuilt in both cases.
        /// </summary>
        private void MenuItemmanageFavorites_Click(object sender, EventArgs e)
        {

            DialogFavoritesManager df = new DialogFavoritesManager();
            df.SearchFavorites = ApplicationBase.App.SearchFavorites.Copy();
            df.UpdateContent();
            if (df.ShowDialog() == DialogResult.OK)
            {
                ApplicationBase.App.SearchFavorites = df.SearchFavorites;
            }
            UpdateMenuFavorites();
        }


        /// <summary>
        /// All three correspondence handlers use the persons string cached when the context menu
        /// opened. They differ only in the two flags passed: true, true here, true, false for
        /// "from" and false, true for "to".
        /// </summary>
        private void toolStripMenuItemCorrespondence_Click(object sender, EventArgs e)
        {
            ActionShowConversation(_cachedAllInvolvedPersonsStr, true, true);    
        }

        private void fromToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ActionShowConversation(_cachedAllInvolvedPersonsStr, true, false);
        }
        private void toToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ActionShowConversation(_cachedAllInvolvedPersonsStr, false, true);
        }


      

        /// <summary>
        /// Unlike the handlers above, this takes no cached persons string.
        /// </summary>
        private void correspondenceWithSenderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ActionConversationWithSender();
        }

        private void backToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ActionBack();
        }

        private void forwardToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ActionForward();
        }

       
        private void moreLikeThisToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ActionFindMore();
        }

        /// <summary>
        /// Move and copy share one method. The flag is false for move and true for copy, as in
        /// toolStripMenuItemcopyToFolder_Click.
        /// </summary>
        private void moveToFolderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ActionMoveOutlookItemsToFolder(false);         
        }

      

        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ActionDeleteOutlookItems();
        }

        private void categorizeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ActionCategorize();
        }

        /// <summary>
        /// Both buttons start a new search from the raw text of the search combo box.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            StartSearch(new SearchInfo(toolStripComboBox1.Text), true);
        }

        private void button2_Click(object sender, EventArgs e)
        {
            StartSearch(new SearchInfo(toolStripComboBox1.Text), true);
        }

        private void toolStripMenuItemcopyToFolder_Click(object sender, EventArgs e)
        {
            ActionMoveOutlookItemsToFolder(true);
        }

        private void createReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ActionSummary();
        }

        /// <summary>
        /// Each panel-position handler stores the mode and calls SetPreviewMode to apply it. The
        /// menu check marks follow on the next MenuActivate.
        /// </summary>
        private void offToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ApplicationBase.SearchDialogSettings.DetailsPanel = DetailsPanelMode.Off;
            SetPreviewMode();
        }

        private void rightBorderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ApplicationBase.SearchDialogSettings.DetailsPanel = DetailsPanelMode.Right;
            SetPreviewMode();
        }

        private void bottomToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ApplicationBase.SearchDialogSettings.DetailsPanel = DetailsPanelMode.Bottom;
            SetPreviewMode();
        }

        private void popupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ApplicationBase.SearchDialogSettings.DetailsPanel = DetailsPanelMode.Popup;
            SetPreviewMode();
        }

        /// <summary>
        /// Only flips the stored flag and refreshes the menu. SetPreviewMode is not called here.
        /// </summary>
        private void showPreviewOnMouseMoveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ApplicationBase.SearchDialogSettings.MouseOverPreview = !ApplicationBase.SearchDialogSettings.MouseOverPreview;
            UpdateMenuState();
        }

        /// <summary>
        /// The image-preview modes apply the layout and also refresh the menu check marks
        /// immediately.
        /// </summary>
        private void MenuItemimagePreviewOff_Click(object sender, EventArgs e)
        {
            ApplicationBase.SearchDialogSettings.DetailsImagePanel = ImagePanelMode.Off;
            SetPreviewMode();
            UpdateMenuState();
        }

        private void MenuItemimagePreviewCenter_Click(object sender, EventArgs e)
        {
            ApplicationBase.SearchDialogSettings.DetailsImagePanel = ImagePanelMode.Center;
            SetPreviewMode();
            UpdateMenuState();
        }

        private void MenuItemimagePreviewZoom_Click(object sender, EventArgs e)
        {
            ApplicationBase.SearchDialogSettings.DetailsImagePanel = ImagePanelMode.Zoom;
            SetPreviewMode();
            UpdateMenuState();
        }

        /// <summary>
        /// These toolbar buttons duplicate menu commands and call the same Action* methods.
        /// </summary>
        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            ActionBack();
        }

        private void toolStripButton3_Click(object sender, EventArgs e)
        {
            ActionForward();
        }

        private void toolStripButtonConversation_Click(object sender, EventArgs e)
        {
            ActionConversation();
        }

        private void toolStripButtonFindMore_Click(object sender, EventArgs e)
        {
            ActionFindMore();
        }

        private void toolStripButtonDay_Click(object sender, EventArgs e)
        {
            ActionToday();
        }

        private void toolStripButtonWeek_Click(object sender, EventArgs e)
        {
            ActionThisWeek();
        }

        private void toolStripButtonMonth_Click(object sender, EventArgs e)
        {
            ActionThisMonth();
        }

        private void toolStripButton1_Click_1(object sender, EventArgs e)
        {
            ActionSummary();
        }

        /// <summary>
        /// Each include/hide pair passes a ViewerItemProperty together with its field name to
        /// SearchWithSame or SearchWithoutSame.
        /// </summary>
        private void toolStripMenuItemIncludeSameSender_Click(object sender, EventArgs e)
        {
            SearchWithSame(ViewerItemProperty.From, "from");
        }

        private void toolStripMenuItemIncludeSameFolder_Click(object sender, EventArgs e)
        {
            SearchWithSame(ViewerItemProperty.Folder,"folder");
        }



        private void toolStripMenuItemIncludeSameStore_Click(object sender, EventArgs e)
        {
            SearchWithSame(ViewerItemProperty.Store, "store");
        }

        private void toolStripMenuItemIncludeSameSubject_Click(object sender, EventArgs e)
        {
            SearchWithSame(ViewerItemProperty.Subject, "subject");
        }

        /// <summary>
        /// The hiding variants call SearchWithoutSame with the same property and field pairs used
        /// by the include variants.
        /// </summary>
        private void toolStripMenuItemResearchHidingSameFolder_Click(object sender, EventArgs e)
        {
            SearchWithoutSame(ViewerItemProperty.Folder, "folder");
        }

        private void toolStripMenuItemResearchHidingSameSubject_Click(object sender, EventArgs e)
        {
            SearchWithoutSame(ViewerItemProperty.Subject, "subject");
        }

        private void toolStripMenuItemResearchHidingSameStore_Click(object sender, EventArgs e)
        {
            SearchWithoutSame(ViewerItemProperty.Store, "store");
        }

        private void toolStripMenuItemResearchHidingSameSender_Click(object sender, EventArgs e)
        {
            SearchWithoutSame(ViewerItemProperty.From, "from");
        }

        /// <summary>
        /// Narrows the current combo-box query with a date clause. For example, "budget" becomes
        /// "budget AND " followed by the same-day clause. The existing text is used as is, and a
        /// new search is started.
        /// </summary>
        private void toolStripMenuItemIncludeSameDay_Click(object sender, EventArgs e)
        {           
            string dateCol = GetQuerySameDay();
            string query = toolStripComboBox1.Text + " AND " + dateCol;

            StartSearch(new SearchInfo(query), true);
        }

        /// <summary>
        /// Same pattern as the same-day handler, using the clause from GetQuerySameWeek.
        /// </summary>
        private void toolStripMenuItemIncludeSameWeek_Click(object sender, EventArgs e)
        {
            string dateCol = GetQuerySameWeek();
            string query = toolStripComboBox1.Text + " AND " + dateCol;

            StartSearch(new SearchInfo(query), true);
        }

        /// <summary>
        /// Same pattern again, using the clause from GetQuerySameMonth.
        /// </summary>
        private void toolStripMenuItemIncludeSameMonth_Click(object sender, EventArgs e)
        {

            string dateCol = GetQuerySameMonth();
            string query = toolStripComboBox1.Text + " AND " + dateCol;

            StartSearch(new SearchInfo(query), true);
        }

        private void toolStripButtonToday_Click(object sender, EventArgs e)
        {
            ActionToday();
        }

        private void toolStripMenuItemReply_Click(object sender, EventArgs e)
        {
           ActionReply();
        }

        private void toolStripMenuItemReplyToAll_Click(object sender, EventArgs e)
        {
            ActionReplyToAll();
        }

        private void toolStripMenuItemForwardMail_Click(object sender, EventArgs e)
        {
            ActionForwardMail();
        }

    

        private void openUnderlyingLocalFolderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ActionOpenUnderlyingFolder();
        }

        /// <summary>
        /// Opens the help page whose address is held in MajorSettings.CONST_WebLinkHelpSyntax.
        /// </summary>
        private void toolStripButtonHelp_Click(object sender, EventArgs e)
        {
            Support.VisitLink(MajorSettings.CONST_WebLinkHelpSyntax);
        }

        private void toolStripButtonUnread_Click(object sender, EventArgs e)
        {
            ActionShowUnread();
        }

        /// <summary>
        /// Indexer and options dialogs are owned by the application object, not by this form.
        /// </summary>
        private void indexerToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            ApplicationBase.App.ShowIndexerDialog();
        }
        private void optionsToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            ApplicationBase.App.ShowOptionsDialog(true);
        }

        /// <summary>
        /// Forwards to ActionExtractAddresses. The menu item is shown only when at least one row is
        /// selected.
        /// </summary>
        private void extractAddressesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ActionExtractAddresses();
        }

        /// <summary>
        /// Sets the extended toolbar explicitly instead of toggling it. The menu check mark catches
        /// up on the next MenuActivate.
        /// </summary>
        private void toolStripButtonShowDetails_Click(object sender, EventArgs e)
        {
            ApplicationBase.SearchDialogSettings.ExtendedToolbarSettings.On = true;
            UpdateExtendedToolbar();
        }

        /// <summary>
        /// The hide button mirrors the show button, switching the extended toolbar off and relaying
        /// it out.
        /// </summary>
        private void toolStripButtonHideDetails_Click(object sender, EventArgs e)
        {
            ApplicationBase.SearchDialogSettings.ExtendedToolbarSettings.On = false;
            UpdateExtendedToolbar();
        }

        /// <summary>
        /// Searches with the full extended field set, unlike button1 and button2, which use only
        /// the combo-box text.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            SearchInfo si = GetExtendedSearchInfo();
            StartSearch(si, true);
        }
    }
}
