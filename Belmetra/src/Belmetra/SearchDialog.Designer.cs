namespace Belmetra 
{
	using System.Security.Cryptography;
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Diagnostics;
	using System.Windows.Forms;
	using Microsoft.Win32;


	using MSOutlook = Microsoft.Office.Interop.Outlook;
	using Console = System.Console;
	using System.Collections.Generic;

	using Belmetra.Plugins;
	using Belmetra.PropertySet;
	using Belmetra.Filters;
	using Belmetra.Export;
	using Belmetra.ColumnSet;

	public partial class SearchDialog : System.Windows.Forms.Form, SearchJobViewer
	{
		#region other
        /// <summary>
        /// Dock order matters: controls are added fill-first, so panelMain fills only what the
        /// toolbars, status strip and menu leave over; reordering breaks layout.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SearchDialog));
            this.toolStripMenuItemResearchHidingSameSender = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemResearchHidingSameStore = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemResearchHidingSameFolder = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemGoToUnderlyingItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemOpenPSt = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemopenUnderlyingLocalFolder = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparatorOpenRelatedOutlookItem = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemcorrespondenceWithSender = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemFromTo = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemTo = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemFrom = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemmoreLike = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItembetween = new System.Windows.Forms.ToolStripMenuItem();
            this.extractAddressesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemResearchInclude = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemIncludeSameSender = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemIncludeSameSubject = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemIncludeSameStore = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemIncludeSameFolder = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemIncludeSameDay = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemIncludeSameWeek = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemIncludeSameMonth = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemIncludeOnlyUnread = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemResearchHiding = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemResearchHidingSameSubject = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemSetAsRead = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemSetUnread = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemcreateReport = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemmoveToFolder = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemcopyToFolder = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemCategorize = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemReply = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemReplyToAll = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemForwardMail = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemColumns = new System.Windows.Forms.ToolStripMenuItem();
            this.imageListSystemIcons = new System.Windows.Forms.ImageList(this.components);
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.imageListForTabs = new System.Windows.Forms.ImageList(this.components);
            this.imageListPersonList = new System.Windows.Forms.ImageList(this.components);
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonBack = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonForward = new System.Windows.Forms.ToolStripButton();
            this.toolStripComboBox1 = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripButtonSearch = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator17 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonStats = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonConversation = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonFindMore = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonSummary = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonHideDetails = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonShowDetails = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator15 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonDay = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonWeek = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonMonth = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparatorSI = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonIndexSelect = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonClear2 = new System.Windows.Forms.ToolStripButton();
            this.xxxToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabelMain = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelSearchAssistent = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelDisplayedItems = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelShownItems = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelIndex = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelSelected = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelSharedIndex = new System.Windows.Forms.ToolStripStatusLabel();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.editToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.moveToFolderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyToFolderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator22 = new System.Windows.Forms.ToolStripSeparator();
            this.categorizeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator23 = new System.Windows.Forms.ToolStripSeparator();
            this.replyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.replyToAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.forwardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemView = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItempreview = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemoff = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemrightBorder = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItembottom = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItempopup = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemimagePreview = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemimagePreviewOff = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemimagePreviewCenter = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemimagePreviewZoom = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemshowPreviewOnMotion = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuItemextendedSearchFields = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemcustomizeSearchFields = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuItemcustomizeColumns = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator24 = new System.Windows.Forms.ToolStripSeparator();
            this.showEmptyItemsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showBarsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showTextToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator20 = new System.Windows.Forms.ToolStripSeparator();
            this.showSharedSourcesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemActions = new System.Windows.Forms.ToolStripMenuItem();
            this.startSearchToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.startAnalyticsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showCorrespondenceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.findMoreToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.summarizeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemHistory = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemback = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemforward = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuItemclearHistory = new System.Windows.Forms.ToolStripMenuItem();
            this.SeparatorHistory = new System.Windows.Forms.ToolStripSeparator();
            this.MenuItemfavorites = new System.Windows.Forms.ToolStripMenuItem();
            this.addToFavoritesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemmanageFavorites = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuItemtoday = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemthisWeek = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemthisMonth = new System.Windows.Forms.ToolStripMenuItem();
            this.SeparatorFavorites = new System.Windows.Forms.ToolStripSeparator();
            this.MenuItemIndexer = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemOptions = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.userGuideToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.onlineSupportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sendReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator16 = new System.Windows.Forms.ToolStripSeparator();
            this.tellFriendsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.updateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
            this.buyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.switchToBelmetraFreeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tryBelmetraProfessionalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator18 = new System.Windows.Forms.ToolStripSeparator();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripExtended = new System.Windows.Forms.ToolStrip();
            this.contextMenuStripExtended = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.chooseSearchFieldsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.previewPanel1 = new Belmetra.Search.PreviewPanelRTF();
            this.panelMain = new System.Windows.Forms.Panel();
            this.panelAnalytics = new System.Windows.Forms.Panel();
            this.tabControlOverall = new System.Windows.Forms.TabControl();
            this.tabPageDays = new System.Windows.Forms.TabPage();
            this.listViewDays = new MyVirtualListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader12 = new System.Windows.Forms.ColumnHeader();
            this.tabPageMonths = new System.Windows.Forms.TabPage();
            this.listViewMonths = new MyVirtualListView();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.tabPageYears = new System.Windows.Forms.TabPage();
            this.listViewYears = new MyVirtualListView();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
            this.tabPageDayOfWeek = new System.Windows.Forms.TabPage();
            this.listViewDayOfWeek = new MyVirtualListView();
            this.columnHeader13 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader14 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader15 = new System.Windows.Forms.ColumnHeader();
            this.tabPageTotal = new System.Windows.Forms.TabPage();
            this.listViewTotal = new MyVirtualListView();
            this.columnHeader16 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader17 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader18 = new System.Windows.Forms.ColumnHeader();
            this.contextMenuStrip1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.contextMenuStripExtended.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.panelMain.SuspendLayout();
            this.panelAnalytics.SuspendLayout();
            this.tabControlOverall.SuspendLayout();
            this.tabPageDays.SuspendLayout();
            this.tabPageMonths.SuspendLayout();
            this.tabPageYears.SuspendLayout();
            this.tabPageDayOfWeek.SuspendLayout();
            this.tabPageTotal.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripMenuItemResearchHidingSameSender
            // 
            this.toolStripMenuItemResearchHidingSameSender.Name = "toolStripMenuItemResearchHidingSameSender";
            this.toolStripMenuItemResearchHidingSameSender.Size = new System.Drawing.Size(150, 22);
            this.toolStripMenuItemResearchHidingSameSender.Text = "Same Sender";
            this.toolStripMenuItemResearchHidingSameSender.Click += new System.EventHandler(this.toolStripMenuItemResearchHidingSameSender_Click);
            // 
            // toolStripMenuItemResearchHidingSameStore
            // 
            this.toolStripMenuItemResearchHidingSameStore.Name = "toolStripMenuItemResearchHidingSameStore";
            this.toolStripMenuItemResearchHidingSameStore.Size = new System.Drawing.Size(150, 22);
            this.toolStripMenuItemResearchHidingSameStore.Text = "Same Store";
            this.toolStripMenuItemResearchHidingSameStore.Click += new System.EventHandler(this.toolStripMenuItemResearchHidingSameStore_Click);
            // 
            // toolStripMenuItemResearchHidingSameFolder
            // 
            this.toolStripMenuItemResearchHidingSameFolder.Name = "toolStripMenuItemResearchHidingSameFolder";
            this.toolStripMenuItemResearchHidingSameFolder.Size = new System.Drawing.Size(150, 22);
            this.toolStripMenuItemResearchHidingSameFolder.Text = "Same Folder";
            this.toolStripMenuItemResearchHidingSameFolder.Click += new System.EventHandler(this.toolStripMenuItemResearchHidingSameFolder_Click);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemGoToUnderlyingItem,
            this.toolStripMenuItemOpenPSt,
            this.toolStripMenuItemopenUnderlyingLocalFolder,
            this.toolStripSeparatorOpenRelatedOutlookItem,
            this.toolStripMenuItemcorrespondenceWithSender,
            this.toolStripMenuItemFromTo,
            this.toolStripMenuItemTo,
            this.toolStripMenuItemFrom,
            this.toolStripMenuItemmoreLike,
            this.toolStripMenuItembetween,
            this.extractAddressesToolStripMenuItem,
            this.toolStripSeparator4,
            this.toolStripMenuItemResearchInclude,
            this.toolStripMenuItemResearchHiding,
            this.toolStripSeparator9,
            this.toolStripMenuItemSetAsRead,
            this.toolStripMenuItemSetUnread,
            this.toolStripSeparator3,
            this.toolStripMenuItemcreateReport,
            this.toolStripSeparator2,
            this.toolStripMenuItemmoveToFolder,
            this.toolStripMenuItemcopyToFolder,
            this.toolStripMenuItemDelete,
            this.toolStripMenuItemCategorize,
            this.toolStripSeparator11,
            this.toolStripMenuItemReply,
            this.toolStripMenuItemReplyToAll,
            this.toolStripMenuItemForwardMail,
            this.toolStripSeparator13,
            this.toolStripMenuItemColumns});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(225, 552);
            this.contextMenuStrip1.Opened += new System.EventHandler(this.contextMenuStrip1_Opened);
            // 
            // toolStripMenuItemGoToUnderlyingItem
            // 
            this.toolStripMenuItemGoToUnderlyingItem.Name = "toolStripMenuItemGoToUnderlyingItem";
            this.toolStripMenuItemGoToUnderlyingItem.Size = new System.Drawing.Size(224, 22);
            this.toolStripMenuItemGoToUnderlyingItem.Text = "Open related Outlook Item";
            this.toolStripMenuItemGoToUnderlyingItem.Click += new System.EventHandler(this.toolStripMenuItemGoToUnderlyingItemT_Click);
            // 
            // toolStripMenuItemOpenPSt
            // 
            this.toolStripMenuItemOpenPSt.Name = "toolStripMenuItemOpenPSt";
            this.toolStripMenuItemOpenPSt.Size = new System.Drawing.Size(224, 22);
            this.toolStripMenuItemOpenPSt.Text = "Open PST...";
            this.toolStripMenuItemOpenPSt.Click += new System.EventHandler(this.openPSTToolStripMenuItem_Click);
            // 
            // toolStripMenuItemopenUnderlyingLocalFolder
            // 
            this.toolStripMenuItemopenUnderlyingLocalFolder.Name = "toolStripMenuItemopenUnderlyingLocalFolder";
            this.toolStripMenuItemopenUnderlyingLocalFolder.Size = new System.Drawing.Size(224, 22);
            this.toolStripMenuItemopenUnderlyingLocalFolder.Text = "Open underlying Local Folder";
            this.toolStripMenuItemopenUnderlyingLocalFolder.Click += new System.EventHandler(this.openUnderlyingLocalFolderToolStripMenuItem_Click);
            // 
            // toolStripSeparatorOpenRelatedOutlookItem
            // 
            this.toolStripSeparatorOpenRelatedOutlookItem.Name = "toolStripSeparatorOpenRelatedOutlookItem";
            this.toolStripSeparatorOpenRelatedOutlookItem.Size = new System.Drawing.Size(221, 6);
            // 
            // toolStripMenuItemcorrespondenceWithSender
            // 
            this.toolStripMenuItemcorrespondenceWithSender.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItemcorrespondenceWithSender.Image")));
            this.toolStripMenuItemcorrespondenceWithSender.Name = "toolStripMenuItemcorrespondenceWithSender";
            this.toolStripMenuItemcorrespondenceWithSender.Size = new System.Drawing.Size(224, 22);
            this.toolStripMenuItemcorrespondenceWithSender.Text = "Conversation with Sender";
            this.toolStripMenuItemcorrespondenceWithSender.Click += new System.EventHandler(this.correspondenceWithSenderToolStripMenuItem_Click);
            // 
            // toolStripMenuItemFromTo
            // 
            this.toolStripMenuItemFromTo.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItemFromTo.Image")));
            this.toolStripMenuItemFromTo.Name = "toolStripMenuItemFromTo";
            this.toolStripMenuItemFromTo.Size = new System.Drawing.Size(224, 22);
            this.toolStripMenuItemFromTo.Text = "From / to ";
            this.toolStripMenuItemFromTo.Click += new System.EventHandler(this.toolStripMenuItemCorrespondence_Click);
            // 
            // toolStripMenuItemTo
            // 
            this.toolStripMenuItemTo.Name = "toolStripMenuItemTo";
            this.toolStripMenuItemTo.Size = new System.Drawing.Size(224, 22);
            this.toolStripMenuItemTo.Text = "to ";
            this.toolStripMenuItemTo.Click += new System.EventHandler(this.toToolStripMenuItem_Click);
            // 
            // toolStripMenuItemFrom
            // 
            this.toolStripMenuItemFrom.Name = "toolStripMenuItemFrom";
            this.toolStripMenuItemFrom.Size = new System.Drawing.Size(224, 22);
            this.toolStripMenuItemFrom.Text = "From ";
            this.toolStripMenuItemFrom.Click += new System.EventHandler(this.fromToolStripMenuItem_Click);
            // 
            // toolStripMenuItemmoreLike
            // 
            this.toolStripMenuItemmoreLike.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItemmoreLike.Image")));
            this.toolStripMenuItemmoreLike.Name = "toolStripMenuItemmoreLike";
            this.toolStripMenuItemmoreLike.Size = new System.Drawing.Size(224, 22);
            this.toolStripMenuItemmoreLike.Text = "Find more like this";
            this.toolStripMenuItemmoreLike.Click += new System.EventHandler(this.moreLikeThisToolStripMenuItem_Click);
            // 
            // toolStripMenuItembetween
            // 
            this.toolStripMenuItembetween.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItembetween.Image")));
            this.toolStripMenuItembetween.Name = "toolStripMenuItembetween";
            this.toolStripMenuItembetween.Size = new System.Drawing.Size(224, 22);
            this.toolStripMenuItembetween.Text = "Between";
            this.toolStripMenuItembetween.ToolTipText = "Shows all items within timespan of selected mail";
            this.toolStripMenuItembetween.Click += new System.EventHandler(this.betweenToolStripMenuItem_Click);
            // 
            // extractAddressesToolStripMenuItem
            // 
            this.extractAddressesToolStripMenuItem.Name = "extractAddressesToolStripMenuItem";
            this.extractAddressesToolStripMenuItem.Size = new System.Drawing.Size(224, 22);
            this.extractAddressesToolStripMenuItem.Text = "Extract addresses";
            this.extractAddressesToolStripMenuItem.Click += new System.EventHandler(this.extractAddressesToolStripMenuItem_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(221, 6);
            // 
            // toolStripMenuItemResearchInclude
            // 
            this.toolStripMenuItemResearchInclude.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemIncludeSameSender,
            this.toolStripMenuItemIncludeSameSubject,
            this.toolStripMenuItemIncludeSameStore,
            this.toolStripMenuItemIncludeSameFolder,
            this.toolStripSeparator7,
            this.toolStripMenuItemIncludeSameDay,
            this.toolStripMenuItemIncludeSameWeek,
            this.toolStripMenuItemIncludeSameMonth,
            this.toolStripSeparator8,
            this.toolStripMenuItemIncludeOnlyUnread});
            this.toolStripMenuItemResearchInclude.Name = "toolStripMenuItemResearchInclude";
            this.toolStripMenuItemResearchInclude.Size = new System.Drawing.Size(224, 22);
            this.toolStripMenuItemResearchInclude.Text = "Repeat search including only";
            // 
            // toolStripMenuItemIncludeSameSender
            // 
            this.toolStripMenuItemIncludeSameSender.Name = "toolStripMenuItemIncludeSameSender";
            this.toolStripMenuItemIncludeSameSender.Size = new System.Drawing.Size(150, 22);
            this.toolStripMenuItemIncludeSameSender.Text = "Same Sender";
            this.toolStripMenuItemIncludeSameSender.Click += new System.EventHandler(this.toolStripMenuItemIncludeSameSender_Click);
            // 
            // toolStripMenuItemIncludeSameSubject
            // 
            this.toolStripMenuItemIncludeSameSubject.Name = "toolStripMenuItemIncludeSameSubject";
            this.toolStripMenuItemIncludeSameSubject.Size = new System.Drawing.Size(150, 22);
            this.toolStripMenuItemIncludeSameSubject.Text = "Same Subject";
            this.toolStripMenuItemIncludeSameSubject.Click += new System.EventHandler(this.toolStripMenuItemIncludeSameSubject_Click);
            // 
            // toolStripMenuItemIncludeSameStore
            // 
            this.toolStripMenuItemIncludeSameStore.Name = "toolStripMenuItemIncludeSameStore";
            this.toolStripMenuItemIncludeSameStore.Size = new System.Drawing.Size(150, 22);
            this.toolStripMenuItemIncludeSameStore.Text = "Same Store";
            this.toolStripMenuItemIncludeSameStore.Click += new System.EventHandler(this.toolStripMenuItemIncludeSameStore_Click);
            // 
            // toolStripMenuItemIncludeSameFolder
            // 
            this.toolStripMenuItemIncludeSameFolder.Name = "toolStripMenuItemIncludeSameFolder";
            this.toolStripMenuItemIncludeSameFolder.Size = new System.Drawing.Size(150, 22);
            this.toolStripMenuItemIncludeSameFolder.Text = "Same Folder";
            this.toolStripMenuItemIncludeSameFolder.Click += new System.EventHandler(this.toolStripMenuItemIncludeSameFolder_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(147, 6);
            // 
            // toolStripMenuItemIncludeSameDay
            // 
            this.toolStripMenuItemIncludeSameDay.Name = "toolStripMenuItemIncludeSameDay";
            this.toolStripMenuItemIncludeSameDay.Size = new System.Drawing.Size(150, 22);
            this.toolStripMenuItemIncludeSameDay.Text = "Same Day";
            this.toolStripMenuItemIncludeSameDay.Click += new System.EventHandler(this.toolStripMenuItemIncludeSameDay_Click);
            // 
            // toolStripMenuItemIncludeSameWeek
            // 
            this.toolStripMenuItemIncludeSameWeek.Name = "toolStripMenuItemIncludeSameWeek";
            this.toolStripMenuItemIncludeSameWeek.Size = new System.Drawing.Size(150, 22);
            this.toolStripMenuItemIncludeSameWeek.Text = "Same Week";
            this.toolStripMenuItemIncludeSameWeek.Click += new System.EventHandler(this.toolStripMenuItemIncludeSameWeek_Click);
            // 
            // toolStripMenuItemIncludeSameMonth
            // 
            this.toolStripMenuItemIncludeSameMonth.Name = "toolStripMenuItemIncludeSameMonth";
            this.toolStripMenuItemIncludeSameMonth.Size = new System.Drawing.Size(150, 22);
            this.toolStripMenuItemIncludeSameMonth.Text = "Same Month";
            this.toolStripMenuItemIncludeSameMonth.Click += new System.EventHandler(this.toolStripMenuItemIncludeSameMonth_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(147, 6);
            this.toolStripSeparator8.Visible = false;
            // 
            // toolStripMenuItemIncludeOnlyUnread
            // 
            this.toolStripMenuItemIncludeOnlyUnread.Name = "toolStripMenuItemIncludeOnlyUnread";
            this.toolStripMenuItemIncludeOnlyUnread.Size = new System.Drawing.Size(150, 22);
            this.toolStripMenuItemIncludeOnlyUnread.Text = "Unread Items";
            this.toolStripMenuItemIncludeOnlyUnread.Visible = false;
            // 
            // toolStripMenuItemResearchHiding
            // 
            this.toolStripMenuItemResearchHiding.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemResearchHidingSameSender,
            this.toolStripMenuItemResearchHidingSameSubject,
            this.toolStripMenuItemResearchHidingSameStore,
            this.toolStripMenuItemResearchHidingSameFolder});
            this.toolStripMenuItemResearchHiding.Name = "toolStripMenuItemResearchHiding";
            this.toolStripMenuItemResearchHiding.Size = new System.Drawing.Size(224, 22);
            this.toolStripMenuItemResearchHiding.Text = "Re-Search hiding...";
            // 
            // toolStripMenuItemResearchHidingSameSubject
            // 
            this.toolStripMenuItemResearchHidingSameSubject.Name = "toolStripMenuItemResearchHidingSameSubject";
            this.toolStripMenuItemResearchHidingSameSubject.Size = new System.Drawing.Size(150, 22);
            this.toolStripMenuItemResearchHidingSameSubject.Text = "Same Subject";
            this.toolStripMenuItemResearchHidingSameSubject.Click += new System.EventHandler(this.toolStripMenuItemResearchHidingSameSubject_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(221, 6);
            // 
            // toolStripMenuItemSetAsRead
            // 
            this.toolStripMenuItemSetAsRead.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItemSetAsRead.Image")));
            this.toolStripMenuItemSetAsRead.Name = "toolStripMenuItemSetAsRead";
            this.toolStripMenuItemSetAsRead.Size = new System.Drawing.Size(224, 22);
            this.toolStripMenuItemSetAsRead.Text = "Set as Read";
            this.toolStripMenuItemSetAsRead.Visible = false;
            // 
            // toolStripMenuItemSetUnread
            // 
            this.toolStripMenuItemSetUnread.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItemSetUnread.Image")));
            this.toolStripMenuItemSetUnread.Name = "toolStripMenuItemSetUnread";
            this.toolStripMenuItemSetUnread.Size = new System.Drawing.Size(224, 22);
            this.toolStripMenuItemSetUnread.Text = "Set as Unread";
            this.toolStripMenuItemSetUnread.Visible = false;
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(221, 6);
            this.toolStripSeparator3.Visible = false;
            // 
            // toolStripMenuItemcreateReport
            // 
            this.toolStripMenuItemcreateReport.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItemcreateReport.Image")));
            this.toolStripMenuItemcreateReport.Name = "toolStripMenuItemcreateReport";
            this.toolStripMenuItemcreateReport.Size = new System.Drawing.Size(224, 22);
            this.toolStripMenuItemcreateReport.Text = "Summarize Conversation";
            this.toolStripMenuItemcreateReport.ToolTipText = "Create summary of selected items";
            this.toolStripMenuItemcreateReport.Click += new System.EventHandler(this.createReportToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(221, 6);
            // 
            // toolStripMenuItemmoveToFolder
            // 
            this.toolStripMenuItemmoveToFolder.Enabled = false;
            this.toolStripMenuItemmoveToFolder.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItemmoveToFolder.Image")));
            this.toolStripMenuItemmoveToFolder.Name = "toolStripMenuItemmoveToFolder";
            this.toolStripMenuItemmoveToFolder.Size = new System.Drawing.Size(224, 22);
            this.toolStripMenuItemmoveToFolder.Text = "Move to Folder";
            this.toolStripMenuItemmoveToFolder.Click += new System.EventHandler(this.moveToFolderToolStripMenuItem_Click);
            // 
            // toolStripMenuItemcopyToFolder
            // 
            this.toolStripMenuItemcopyToFolder.Name = "toolStripMenuItemcopyToFolder";
            this.toolStripMenuItemcopyToFolder.Size = new System.Drawing.Size(224, 22);
            this.toolStripMenuItemcopyToFolder.Text = "Copy to Folder";
            this.toolStripMenuItemcopyToFolder.Click += new System.EventHandler(this.toolStripMenuItemcopyToFolder_Click);
            // 
            // toolStripMenuItemDelete
            // 
            this.toolStripMenuItemDelete.Enabled = false;
            this.toolStripMenuItemDelete.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItemDelete.Image")));
            this.toolStripMenuItemDelete.Name = "toolStripMenuItemDelete";
            this.toolStripMenuItemDelete.Size = new System.Drawing.Size(224, 22);
            this.toolStripMenuItemDelete.Text = "Delete";
            this.toolStripMenuItemDelete.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
            // 
            // toolStripMenuItemCategorize
            // 
            this.toolStripMenuItemCategorize.Enabled = false;
            this.toolStripMenuItemCategorize.Name = "toolStripMenuItemCategorize";
            this.toolStripMenuItemCategorize.Size = new System.Drawing.Size(224, 22);
            this.toolStripMenuItemCategorize.Text = "Categorize";
            this.toolStripMenuItemCategorize.Click += new System.EventHandler(this.categorizeToolStripMenuItem_Click);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(221, 6);
            // 
            // toolStripMenuItemReply
            // 
            this.toolStripMenuItemReply.Name = "toolStripMenuItemReply";
            this.toolStripMenuItemReply.Size = new System.Drawing.Size(224, 22);
            this.toolStripMenuItemReply.Text = "Reply";
            this.toolStripMenuItemReply.Click += new System.EventHandler(this.toolStripMenuItemReply_Click);
            // 
            // toolStripMenuItemReplyToAll
            // 
            this.toolStripMenuItemReplyToAll.Name = "toolStripMenuItemReplyToAll";
            this.toolStripMenuItemReplyToAll.Size = new System.Drawing.Size(224, 22);
            this.toolStripMenuItemReplyToAll.Text = "Reply to All";
            this.toolStripMenuItemReplyToAll.Click += new System.EventHandler(this.toolStripMenuItemReplyToAll_Click);
            // 
            // toolStripMenuItemForwardMail
            // 
            this.toolStripMenuItemForwardMail.Name = "toolStripMenuItemForwardMail";
            this.toolStripMenuItemForwardMail.Size = new System.Drawing.Size(224, 22);
            this.toolStripMenuItemForwardMail.Text = "Forward";
            this.toolStripMenuItemForwardMail.Click += new System.EventHandler(this.toolStripMenuItemForwardMail_Click);
            // 
            // toolStripSeparator13
            // 
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            this.toolStripSeparator13.Size = new System.Drawing.Size(221, 6);
            // 
            // toolStripMenuItemColumns
            // 
            this.toolStripMenuItemColumns.Name = "toolStripMenuItemColumns";
            this.toolStripMenuItemColumns.Size = new System.Drawing.Size(224, 22);
            this.toolStripMenuItemColumns.Text = "Customize Columns..";
            this.toolStripMenuItemColumns.Click += new System.EventHandler(this.toolStripMenuItemColumns_Click);
            // 
            // imageListSystemIcons
            // 
            this.imageListSystemIcons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListSystemIcons.ImageStream")));
            this.imageListSystemIcons.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListSystemIcons.Images.SetKeyName(0, "");
            this.imageListSystemIcons.Images.SetKeyName(1, "");
            this.imageListSystemIcons.Images.SetKeyName(2, "");
            this.imageListSystemIcons.Images.SetKeyName(3, "");
            this.imageListSystemIcons.Images.SetKeyName(4, "");
            this.imageListSystemIcons.Images.SetKeyName(5, "down.ico");
            this.imageListSystemIcons.Images.SetKeyName(6, "up.ico");
            this.imageListSystemIcons.Images.SetKeyName(7, "none.ico");
            this.imageListSystemIcons.Images.SetKeyName(8, "note_belmetratab.bmp");
            this.imageListSystemIcons.Images.SetKeyName(9, "journal.ico");
            this.imageListSystemIcons.Images.SetKeyName(10, "readmail.PNG");
            this.imageListSystemIcons.Images.SetKeyName(11, "readmailattach.PNG");
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.ImageList = this.imageListForTabs;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.Padding = new System.Drawing.Point(6, 5);
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(427, 195);
            this.tabControl1.TabIndex = 1;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.Transparent;
            this.tabPage1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabPage1.ImageIndex = 12;
            this.tabPage1.Location = new System.Drawing.Point(4, 27);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(419, 164);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "tabPage1";
            // 
            // imageListForTabs
            // 
            this.imageListForTabs.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListForTabs.ImageStream")));
            this.imageListForTabs.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListForTabs.Images.SetKeyName(0, "");
            this.imageListForTabs.Images.SetKeyName(1, "");
            this.imageListForTabs.Images.SetKeyName(2, "");
            this.imageListForTabs.Images.SetKeyName(3, "belmetrahand005transbg.ico");
            this.imageListForTabs.Images.SetKeyName(4, "");
            this.imageListForTabs.Images.SetKeyName(5, "");
            this.imageListForTabs.Images.SetKeyName(6, "");
            this.imageListForTabs.Images.SetKeyName(7, "task_belmetratab.bmp");
            this.imageListForTabs.Images.SetKeyName(8, "calendar_belmetratab.bmp");
            this.imageListForTabs.Images.SetKeyName(9, "note_belmetratab.bmp");
            this.imageListForTabs.Images.SetKeyName(10, "task.PNG");
            this.imageListForTabs.Images.SetKeyName(11, "ff.ico");
            this.imageListForTabs.Images.SetKeyName(12, "task.ico");
            this.imageListForTabs.Images.SetKeyName(13, "journal.ico");
            this.imageListForTabs.Images.SetKeyName(14, "ff.PNG");
            // 
            // imageListPersonList
            // 
            this.imageListPersonList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListPersonList.ImageStream")));
            this.imageListPersonList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListPersonList.Images.SetKeyName(0, "contact.PNG");
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonBack,
            this.toolStripButtonForward,
            this.toolStripComboBox1,
            this.toolStripButtonSearch,
            this.toolStripSeparator17,
            this.toolStripButtonStats,
            this.toolStripButtonConversation,
            this.toolStripButtonFindMore,
            this.toolStripButtonSummary,
            this.toolStripSeparator5,
            this.toolStripButtonHideDetails,
            this.toolStripButtonShowDetails,
            this.toolStripSeparator15,
            this.toolStripButtonDay,
            this.toolStripButtonWeek,
            this.toolStripButtonMonth,
            this.toolStripSeparatorSI,
            this.toolStripButtonIndexSelect});
            this.toolStrip1.Location = new System.Drawing.Point(0, 24);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1076, 25);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.TabStop = true;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripButtonBack
            // 
            this.toolStripButtonBack.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonBack.Enabled = false;
            this.toolStripButtonBack.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonBack.Image")));
            this.toolStripButtonBack.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonBack.Name = "toolStripButtonBack";
            this.toolStripButtonBack.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonBack.Text = "Back";
            this.toolStripButtonBack.Click += new System.EventHandler(this.toolStripButton2_Click);
            // 
            // toolStripButtonForward
            // 
            this.toolStripButtonForward.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonForward.Enabled = false;
            this.toolStripButtonForward.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonForward.Image")));
            this.toolStripButtonForward.Name = "toolStripButtonForward";
            this.toolStripButtonForward.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonForward.Text = "Forward";
            this.toolStripButtonForward.Click += new System.EventHandler(this.toolStripButton3_Click);
            // 
            // toolStripComboBox1
            // 
            this.toolStripComboBox1.AutoToolTip = true;
            this.toolStripComboBox1.Name = "toolStripComboBox1";
            this.toolStripComboBox1.Size = new System.Drawing.Size(350, 25);
            this.toolStripComboBox1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.extended_KeyDown);
            this.toolStripComboBox1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.extended_KeyPress);
            // 
            // toolStripButtonSearch
            // 
            this.toolStripButtonSearch.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonSearch.Image")));
            this.toolStripButtonSearch.ImageTransparentColor = System.Drawing.Color.White;
            this.toolStripButtonSearch.Name = "toolStripButtonSearch";
            this.toolStripButtonSearch.Size = new System.Drawing.Size(60, 22);
            this.toolStripButtonSearch.Text = "Search";
            this.toolStripButtonSearch.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // toolStripSeparator17
            // 
            this.toolStripSeparator17.Name = "toolStripSeparator17";
            this.toolStripSeparator17.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButtonStats
            // 
            this.toolStripButtonStats.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonStats.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonStats.Image")));
            this.toolStripButtonStats.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonStats.Name = "toolStripButtonStats";
            this.toolStripButtonStats.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonStats.Text = "Belmetra Analytics";
            this.toolStripButtonStats.Click += new System.EventHandler(this.toolStripButtonStats_Click);
            // 
            // toolStripButtonConversation
            // 
            this.toolStripButtonConversation.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonConversation.Enabled = false;
            this.toolStripButtonConversation.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonConversation.Image")));
            this.toolStripButtonConversation.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonConversation.Name = "toolStripButtonConversation";
            this.toolStripButtonConversation.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonConversation.Text = "Conversation";
            this.toolStripButtonConversation.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolStripButtonConversation.ToolTipText = "Conversation with Sender";
            this.toolStripButtonConversation.Click += new System.EventHandler(this.toolStripButtonConversation_Click);
            // 
            // toolStripButtonFindMore
            // 
            this.toolStripButtonFindMore.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonFindMore.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonFindMore.Image")));
            this.toolStripButtonFindMore.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonFindMore.Name = "toolStripButtonFindMore";
            this.toolStripButtonFindMore.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonFindMore.Text = "Find more";
            this.toolStripButtonFindMore.ToolTipText = "Find more like this item!";
            this.toolStripButtonFindMore.Click += new System.EventHandler(this.toolStripButtonFindMore_Click);
            // 
            // toolStripButtonSummary
            // 
            this.toolStripButtonSummary.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonSummary.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonSummary.Image")));
            this.toolStripButtonSummary.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonSummary.Name = "toolStripButtonSummary";
            this.toolStripButtonSummary.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonSummary.Text = "Summarize";
            this.toolStripButtonSummary.ToolTipText = "Summarize selected items";
            this.toolStripButtonSummary.Click += new System.EventHandler(this.toolStripButton1_Click_1);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButtonHideDetails
            // 
            this.toolStripButtonHideDetails.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonHideDetails.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonHideDetails.Image")));
            this.toolStripButtonHideDetails.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonHideDetails.Name = "toolStripButtonHideDetails";
            this.toolStripButtonHideDetails.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonHideDetails.Text = "Hide Details";
            this.toolStripButtonHideDetails.Click += new System.EventHandler(this.toolStripButtonHideDetails_Click);
            // 
            // toolStripButtonShowDetails
            // 
            this.toolStripButtonShowDetails.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonShowDetails.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonShowDetails.Image")));
            this.toolStripButtonShowDetails.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonShowDetails.Name = "toolStripButtonShowDetails";
            this.toolStripButtonShowDetails.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonShowDetails.Text = "Show Details";
            this.toolStripButtonShowDetails.Click += new System.EventHandler(this.toolStripButtonShowDetails_Click);
            // 
            // toolStripSeparator15
            // 
            this.toolStripSeparator15.Name = "toolStripSeparator15";
            this.toolStripSeparator15.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButtonDay
            // 
            this.toolStripButtonDay.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonDay.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonDay.Image")));
            this.toolStripButtonDay.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonDay.Name = "toolStripButtonDay";
            this.toolStripButtonDay.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonDay.Text = "Same Day";
            this.toolStripButtonDay.Click += new System.EventHandler(this.toolStripButtonDay_Click);
            // 
            // toolStripButtonWeek
            // 
            this.toolStripButtonWeek.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonWeek.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonWeek.Image")));
            this.toolStripButtonWeek.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonWeek.Name = "toolStripButtonWeek";
            this.toolStripButtonWeek.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonWeek.Text = "Same week";
            this.toolStripButtonWeek.Click += new System.EventHandler(this.toolStripButtonWeek_Click);
            // 
            // toolStripButtonMonth
            // 
            this.toolStripButtonMonth.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonMonth.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonMonth.Image")));
            this.toolStripButtonMonth.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonMonth.Name = "toolStripButtonMonth";
            this.toolStripButtonMonth.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonMonth.Text = "Same month";
            this.toolStripButtonMonth.Click += new System.EventHandler(this.toolStripButtonMonth_Click);
            // 
            // toolStripSeparatorSI
            // 
            this.toolStripSeparatorSI.Name = "toolStripSeparatorSI";
            this.toolStripSeparatorSI.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButtonIndexSelect
            // 
            this.toolStripButtonIndexSelect.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonIndexSelect.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonIndexSelect.Image")));
            this.toolStripButtonIndexSelect.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonIndexSelect.Name = "toolStripButtonIndexSelect";
            this.toolStripButtonIndexSelect.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonIndexSelect.Text = "Shared Index Overview";
            this.toolStripButtonIndexSelect.Click += new System.EventHandler(this.toolStripButtonIndexSelect_Click);
            // 
            // toolStripButtonClear2
            // 
            this.toolStripButtonClear2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonClear2.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonClear2.Image")));
            this.toolStripButtonClear2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonClear2.Name = "toolStripButtonClear2";
            this.toolStripButtonClear2.Size = new System.Drawing.Size(36, 22);
            this.toolStripButtonClear2.Text = "Clear";
            this.toolStripButtonClear2.Click += new System.EventHandler(this.toolStripButtonClear2_Click);
            // 
            // xxxToolStripMenuItem
            // 
            this.xxxToolStripMenuItem.Name = "xxxToolStripMenuItem";
            this.xxxToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.xxxToolStripMenuItem.Text = "xxx";
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabelMain,
            this.toolStripStatusLabelSearchAssistent,
            this.toolStripStatusLabelDisplayedItems,
            this.toolStripStatusLabelShownItems,
            this.toolStripStatusLabelIndex,
            this.toolStripStatusLabelSelected,
            this.toolStripStatusLabelSharedIndex});
            this.statusStrip1.Location = new System.Drawing.Point(0, 510);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1076, 22);
            this.statusStrip1.TabIndex = 6;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabelMain
            // 
            this.toolStripStatusLabelMain.BackColor = System.Drawing.Color.Transparent;
            this.toolStripStatusLabelMain.Name = "toolStripStatusLabelMain";
            this.toolStripStatusLabelMain.Size = new System.Drawing.Size(29, 17);
            this.toolStripStatusLabelMain.Text = "Main";
            this.toolStripStatusLabelMain.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // toolStripStatusLabelSearchAssistent
            // 
            this.toolStripStatusLabelSearchAssistent.BackColor = System.Drawing.Color.Transparent;
            this.toolStripStatusLabelSearchAssistent.IsLink = true;
            this.toolStripStatusLabelSearchAssistent.Name = "toolStripStatusLabelSearchAssistent";
            this.toolStripStatusLabelSearchAssistent.Size = new System.Drawing.Size(605, 17);
            this.toolStripStatusLabelSearchAssistent.Spring = true;
            this.toolStripStatusLabelSearchAssistent.Text = "Find more?";
            this.toolStripStatusLabelSearchAssistent.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolStripStatusLabelSearchAssistent.Click += new System.EventHandler(this.toolStripStatusLabelSearchAssistent_Click);
            // 
            // toolStripStatusLabelDisplayedItems
            // 
            this.toolStripStatusLabelDisplayedItems.BackColor = System.Drawing.Color.Transparent;
            this.toolStripStatusLabelDisplayedItems.IsLink = true;
            this.toolStripStatusLabelDisplayedItems.Name = "toolStripStatusLabelDisplayedItems";
            this.toolStripStatusLabelDisplayedItems.Size = new System.Drawing.Size(175, 17);
            this.toolStripStatusLabelDisplayedItems.Text = "Not all results are displayed! More?";
            this.toolStripStatusLabelDisplayedItems.Click += new System.EventHandler(this.toolStripStatusLabelDisplayedItems_Click);
            // 
            // toolStripStatusLabelShownItems
            // 
            this.toolStripStatusLabelShownItems.BackColor = System.Drawing.Color.Transparent;
            this.toolStripStatusLabelShownItems.Name = "toolStripStatusLabelShownItems";
            this.toolStripStatusLabelShownItems.Size = new System.Drawing.Size(69, 17);
            this.toolStripStatusLabelShownItems.Text = "Shown Items";
            // 
            // toolStripStatusLabelIndex
            // 
            this.toolStripStatusLabelIndex.BackColor = System.Drawing.Color.Transparent;
            this.toolStripStatusLabelIndex.Name = "toolStripStatusLabelIndex";
            this.toolStripStatusLabelIndex.Overflow = System.Windows.Forms.ToolStripItemOverflow.Always;
            this.toolStripStatusLabelIndex.Size = new System.Drawing.Size(35, 17);
            this.toolStripStatusLabelIndex.Text = "Index";
            // 
            // toolStripStatusLabelSelected
            // 
            this.toolStripStatusLabelSelected.BackColor = System.Drawing.Color.Transparent;
            this.toolStripStatusLabelSelected.Name = "toolStripStatusLabelSelected";
            this.toolStripStatusLabelSelected.Size = new System.Drawing.Size(76, 17);
            this.toolStripStatusLabelSelected.Text = "Selected items";
            // 
            // toolStripStatusLabelSharedIndex
            // 
            this.toolStripStatusLabelSharedIndex.BackColor = System.Drawing.Color.Transparent;
            this.toolStripStatusLabelSharedIndex.IsLink = true;
            this.toolStripStatusLabelSharedIndex.Name = "toolStripStatusLabelSharedIndex";
            this.toolStripStatusLabelSharedIndex.Size = new System.Drawing.Size(72, 17);
            this.toolStripStatusLabelSharedIndex.Text = "Shared Index";
            this.toolStripStatusLabelSharedIndex.Click += new System.EventHandler(this.toolStripButtonIndexSelect_Click);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.editToolStripMenuItem,
            this.MenuItemView,
            this.toolStripMenuItemActions,
            this.MenuItemHistory,
            this.MenuItemfavorites,
            this.MenuItemIndexer,
            this.MenuItemOptions,
            this.helpToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1076, 24);
            this.menuStrip1.TabIndex = 7;
            this.menuStrip1.Text = "menuStrip1";
            this.menuStrip1.MenuActivate += new System.EventHandler(this.menuStrip1_MenuActivate);
            this.menuStrip1.Leave += new System.EventHandler(this.menuStrip1_Leave);
            // 
            // editToolStripMenuItem
            // 
            this.editToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.moveToFolderToolStripMenuItem,
            this.copyToFolderToolStripMenuItem,
            this.deleteToolStripMenuItem,
            this.toolStripSeparator22,
            this.categorizeToolStripMenuItem,
            this.toolStripSeparator23,
            this.replyToolStripMenuItem,
            this.replyToAllToolStripMenuItem,
            this.forwardToolStripMenuItem});
            this.editToolStripMenuItem.Name = "editToolStripMenuItem";
            this.editToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.editToolStripMenuItem.Text = "Edit";
            // 
            // moveToFolderToolStripMenuItem
            // 
            this.moveToFolderToolStripMenuItem.Name = "moveToFolderToolStripMenuItem";
            this.moveToFolderToolStripMenuItem.Size = new System.Drawing.Size(157, 22);
            this.moveToFolderToolStripMenuItem.Text = "Move to Folder";
            this.moveToFolderToolStripMenuItem.Click += new System.EventHandler(this.moveToFolderToolStripMenuItem_Click);
            // 
            // copyToFolderToolStripMenuItem
            // 
            this.copyToFolderToolStripMenuItem.Name = "copyToFolderToolStripMenuItem";
            this.copyToFolderToolStripMenuItem.Size = new System.Drawing.Size(157, 22);
            this.copyToFolderToolStripMenuItem.Text = "Copy to Folder";
            this.copyToFolderToolStripMenuItem.Click += new System.EventHandler(this.toolStripMenuItemcopyToFolder_Click);
            // 
            // deleteToolStripMenuItem
            // 
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.Size = new System.Drawing.Size(157, 22);
            this.deleteToolStripMenuItem.Text = "Delete";
            this.deleteToolStripMenuItem.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
            // 
            // toolStripSeparator22
            // 
            this.toolStripSeparator22.Name = "toolStripSeparator22";
            this.toolStripSeparator22.Size = new System.Drawing.Size(154, 6);
            // 
            // categorizeToolStripMenuItem
            // 
            this.categorizeToolStripMenuItem.Name = "categorizeToolStripMenuItem";
            this.categorizeToolStripMenuItem.Size = new System.Drawing.Size(157, 22);
            this.categorizeToolStripMenuItem.Text = "Categorize...";
            this.categorizeToolStripMenuItem.Click += new System.EventHandler(this.categorizeToolStripMenuItem_Click);
            // 
            // toolStripSeparator23
            // 
            this.toolStripSeparator23.Name = "toolStripSeparator23";
            this.toolStripSeparator23.Size = new System.Drawing.Size(154, 6);
            // 
            // replyToolStripMenuItem
            // 
            this.replyToolStripMenuItem.Name = "replyToolStripMenuItem";
            this.replyToolStripMenuItem.Size = new System.Drawing.Size(157, 22);
            this.replyToolStripMenuItem.Text = "Reply";
            this.replyToolStripMenuItem.Click += new System.EventHandler(this.toolStripMenuItemReply_Click);
            // 
            // replyToAllToolStripMenuItem
            // 
            this.replyToAllToolStripMenuItem.Name = "replyToAllToolStripMenuItem";
            this.replyToAllToolStripMenuItem.Size = new System.Drawing.Size(157, 22);
            this.replyToAllToolStripMenuItem.Text = "Reply to All";
            this.replyToAllToolStripMenuItem.Click += new System.EventHandler(this.toolStripMenuItemReplyToAll_Click);
            // 
            // forwardToolStripMenuItem
            // 
            this.forwardToolStripMenuItem.Name = "forwardToolStripMenuItem";
            this.forwardToolStripMenuItem.Size = new System.Drawing.Size(157, 22);
            this.forwardToolStripMenuItem.Text = "Forward";
            this.forwardToolStripMenuItem.Click += new System.EventHandler(this.toolStripMenuItemForwardMail_Click);
            // 
            // MenuItemView
            // 
            this.MenuItemView.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItempreview,
            this.MenuItemimagePreview,
            this.MenuItemshowPreviewOnMotion,
            this.toolStripSeparator6,
            this.MenuItemextendedSearchFields,
            this.MenuItemcustomizeSearchFields,
            this.toolStripSeparator1,
            this.MenuItemcustomizeColumns,
            this.toolStripSeparator24,
            this.showEmptyItemsToolStripMenuItem,
            this.showBarsToolStripMenuItem,
            this.showTextToolStripMenuItem,
            this.toolStripSeparator20,
            this.showSharedSourcesToolStripMenuItem});
            this.MenuItemView.Name = "MenuItemView";
            this.MenuItemView.Size = new System.Drawing.Size(41, 20);
            this.MenuItemView.Text = "View";
            // 
            // MenuItempreview
            // 
            this.MenuItempreview.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemoff,
            this.MenuItemrightBorder,
            this.MenuItembottom,
            this.MenuItempopup});
            this.MenuItempreview.Name = "MenuItempreview";
            this.MenuItempreview.Size = new System.Drawing.Size(260, 22);
            this.MenuItempreview.Text = "Preview";
            // 
            // MenuItemoff
            // 
            this.MenuItemoff.Name = "MenuItemoff";
            this.MenuItemoff.Size = new System.Drawing.Size(130, 22);
            this.MenuItemoff.Text = "Off";
            this.MenuItemoff.Click += new System.EventHandler(this.offToolStripMenuItem_Click);
            // 
            // MenuItemrightBorder
            // 
            this.MenuItemrightBorder.Name = "MenuItemrightBorder";
            this.MenuItemrightBorder.Size = new System.Drawing.Size(130, 22);
            this.MenuItemrightBorder.Text = "Right";
            this.MenuItemrightBorder.Click += new System.EventHandler(this.rightBorderToolStripMenuItem_Click);
            // 
            // MenuItembottom
            // 
            this.MenuItembottom.Name = "MenuItembottom";
            this.MenuItembottom.Size = new System.Drawing.Size(130, 22);
            this.MenuItembottom.Text = "Bottom";
            this.MenuItembottom.Click += new System.EventHandler(this.bottomToolStripMenuItem_Click);
            // 
            // MenuItempopup
            // 
            this.MenuItempopup.Name = "MenuItempopup";
            this.MenuItempopup.Size = new System.Drawing.Size(130, 22);
            this.MenuItempopup.Text = "As Popup";
            this.MenuItempopup.Click += new System.EventHandler(this.popupToolStripMenuItem_Click);
            // 
            // MenuItemimagePreview
            // 
            this.MenuItemimagePreview.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemimagePreviewOff,
            this.MenuItemimagePreviewCenter,
            this.MenuItemimagePreviewZoom});
            this.MenuItemimagePreview.Name = "MenuItemimagePreview";
            this.MenuItemimagePreview.Size = new System.Drawing.Size(260, 22);
            this.MenuItemimagePreview.Text = "Image Preview";
            // 
            // MenuItemimagePreviewOff
            // 
            this.MenuItemimagePreviewOff.Name = "MenuItemimagePreviewOff";
            this.MenuItemimagePreviewOff.Size = new System.Drawing.Size(118, 22);
            this.MenuItemimagePreviewOff.Text = "Off";
            this.MenuItemimagePreviewOff.Click += new System.EventHandler(this.MenuItemimagePreviewOff_Click);
            // 
            // MenuItemimagePreviewCenter
            // 
            this.MenuItemimagePreviewCenter.Name = "MenuItemimagePreviewCenter";
            this.MenuItemimagePreviewCenter.Size = new System.Drawing.Size(118, 22);
            this.MenuItemimagePreviewCenter.Text = "Center";
            this.MenuItemimagePreviewCenter.Click += new System.EventHandler(this.MenuItemimagePreviewCenter_Click);
            // 
            // MenuItemimagePreviewZoom
            // 
            this.MenuItemimagePreviewZoom.Name = "MenuItemimagePreviewZoom";
            this.MenuItemimagePreviewZoom.Size = new System.Drawing.Size(118, 22);
            this.MenuItemimagePreviewZoom.Text = "Zoom";
            this.MenuItemimagePreviewZoom.Click += new System.EventHandler(this.MenuItemimagePreviewZoom_Click);
            // 
            // MenuItemshowPreviewOnMotion
            // 
            this.MenuItemshowPreviewOnMotion.Name = "MenuItemshowPreviewOnMotion";
            this.MenuItemshowPreviewOnMotion.Size = new System.Drawing.Size(260, 22);
            this.MenuItemshowPreviewOnMotion.Text = "Preview on Motion";
            this.MenuItemshowPreviewOnMotion.Click += new System.EventHandler(this.showPreviewOnMouseMoveToolStripMenuItem_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(257, 6);
            // 
            // MenuItemextendedSearchFields
            // 
            this.MenuItemextendedSearchFields.Name = "MenuItemextendedSearchFields";
            this.MenuItemextendedSearchFields.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.E | System.Windows.Forms.Keys.Alt)));
            this.MenuItemextendedSearchFields.Size = new System.Drawing.Size(260, 22);
            this.MenuItemextendedSearchFields.Text = "Show Extended Search Fields";
            this.MenuItemextendedSearchFields.Click += new System.EventHandler(this.extendedSearchFieldsToolStripMenuItem_Click);
            // 
            // MenuItemcustomizeSearchFields
            // 
            this.MenuItemcustomizeSearchFields.Name = "MenuItemcustomizeSearchFields";
            this.MenuItemcustomizeSearchFields.Size = new System.Drawing.Size(260, 22);
            this.MenuItemcustomizeSearchFields.Text = "Customize Search Fields...";
            this.MenuItemcustomizeSearchFields.Click += new System.EventHandler(this.customizeSearchFieldsToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(257, 6);
            // 
            // MenuItemcustomizeColumns
            // 
            this.MenuItemcustomizeColumns.Name = "MenuItemcustomizeColumns";
            this.MenuItemcustomizeColumns.Size = new System.Drawing.Size(260, 22);
            this.MenuItemcustomizeColumns.Text = "Customize Columns...";
            this.MenuItemcustomizeColumns.Click += new System.EventHandler(this.customizeColumnsToolStripMenuItem_Click);
            // 
            // toolStripSeparator24
            // 
            this.toolStripSeparator24.Name = "toolStripSeparator24";
            this.toolStripSeparator24.Size = new System.Drawing.Size(257, 6);
            // 
            // showEmptyItemsToolStripMenuItem
            // 
            this.showEmptyItemsToolStripMenuItem.Name = "showEmptyItemsToolStripMenuItem";
            this.showEmptyItemsToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
            this.showEmptyItemsToolStripMenuItem.Text = "Show empty items";
            this.showEmptyItemsToolStripMenuItem.Click += new System.EventHandler(this.showEmptyItemsToolStripMenuItem_Click);
            // 
            // showBarsToolStripMenuItem
            // 
            this.showBarsToolStripMenuItem.Name = "showBarsToolStripMenuItem";
            this.showBarsToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
            this.showBarsToolStripMenuItem.Text = "Show Bars";
            this.showBarsToolStripMenuItem.Click += new System.EventHandler(this.showBarsToolStripMenuItem_Click);
            // 
            // showTextToolStripMenuItem
            // 
            this.showTextToolStripMenuItem.Name = "showTextToolStripMenuItem";
            this.showTextToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
            this.showTextToolStripMenuItem.Text = "Show Text";
            this.showTextToolStripMenuItem.Click += new System.EventHandler(this.showTextToolStripMenuItem_Click);
            // 
            // toolStripSeparator20
            // 
            this.toolStripSeparator20.Name = "toolStripSeparator20";
            this.toolStripSeparator20.Size = new System.Drawing.Size(257, 6);
            // 
            // showSharedSourcesToolStripMenuItem
            // 
            this.showSharedSourcesToolStripMenuItem.Name = "showSharedSourcesToolStripMenuItem";
            this.showSharedSourcesToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
            this.showSharedSourcesToolStripMenuItem.Text = "Show shared sources...";
            this.showSharedSourcesToolStripMenuItem.Click += new System.EventHandler(this.toolStripButtonIndexSelect_Click);
            // 
            // toolStripMenuItemActions
            // 
            this.toolStripMenuItemActions.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.startSearchToolStripMenuItem,
            this.startAnalyticsToolStripMenuItem,
            this.showCorrespondenceToolStripMenuItem,
            this.findMoreToolStripMenuItem,
            this.summarizeToolStripMenuItem});
            this.toolStripMenuItemActions.Name = "toolStripMenuItemActions";
            this.toolStripMenuItemActions.Size = new System.Drawing.Size(54, 20);
            this.toolStripMenuItemActions.Text = "Actions";
            // 
            // startSearchToolStripMenuItem
            // 
            this.startSearchToolStripMenuItem.Name = "startSearchToolStripMenuItem";
            this.startSearchToolStripMenuItem.Size = new System.Drawing.Size(193, 22);
            this.startSearchToolStripMenuItem.Text = "Start Search";
            this.startSearchToolStripMenuItem.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // startAnalyticsToolStripMenuItem
            // 
            this.startAnalyticsToolStripMenuItem.Name = "startAnalyticsToolStripMenuItem";
            this.startAnalyticsToolStripMenuItem.Size = new System.Drawing.Size(193, 22);
            this.startAnalyticsToolStripMenuItem.Text = "Start Analytics";
            this.startAnalyticsToolStripMenuItem.Click += new System.EventHandler(this.toolStripButtonStats_Click);
            // 
            // showCorrespondenceToolStripMenuItem
            // 
            this.showCorrespondenceToolStripMenuItem.Name = "showCorrespondenceToolStripMenuItem";
            this.showCorrespondenceToolStripMenuItem.Size = new System.Drawing.Size(193, 22);
            this.showCorrespondenceToolStripMenuItem.Text = "Show Correspondence";
            this.showCorrespondenceToolStripMenuItem.Click += new System.EventHandler(this.toolStripButtonConversation_Click);
            // 
            // findMoreToolStripMenuItem
            // 
            this.findMoreToolStripMenuItem.Name = "findMoreToolStripMenuItem";
            this.findMoreToolStripMenuItem.Size = new System.Drawing.Size(193, 22);
            this.findMoreToolStripMenuItem.Text = "Find More";
            this.findMoreToolStripMenuItem.Click += new System.EventHandler(this.toolStripButtonFindMore_Click);
            // 
            // summarizeToolStripMenuItem
            // 
            this.summarizeToolStripMenuItem.Name = "summarizeToolStripMenuItem";
            this.summarizeToolStripMenuItem.Size = new System.Drawing.Size(193, 22);
            this.summarizeToolStripMenuItem.Text = "Summarize";
            this.summarizeToolStripMenuItem.Click += new System.EventHandler(this.createReportToolStripMenuItem_Click);
            // 
            // MenuItemHistory
            // 
            this.MenuItemHistory.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemback,
            this.MenuItemforward,
            this.toolStripSeparator10,
            this.MenuItemclearHistory,
            this.SeparatorHistory});
            this.MenuItemHistory.Name = "MenuItemHistory";
            this.MenuItemHistory.Size = new System.Drawing.Size(53, 20);
            this.MenuItemHistory.Text = "History";
            // 
            // MenuItemback
            // 
            this.MenuItemback.Name = "MenuItemback";
            this.MenuItemback.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.B | System.Windows.Forms.Keys.Alt)));
            this.MenuItemback.Size = new System.Drawing.Size(159, 22);
            this.MenuItemback.Text = "Back";
            this.MenuItemback.Click += new System.EventHandler(this.backToolStripMenuItem_Click_1);
            // 
            // MenuItemforward
            // 
            this.MenuItemforward.Name = "MenuItemforward";
            this.MenuItemforward.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F | System.Windows.Forms.Keys.Alt)));
            this.MenuItemforward.Size = new System.Drawing.Size(159, 22);
            this.MenuItemforward.Text = "Forward";
            this.MenuItemforward.Click += new System.EventHandler(this.MenuItemforward_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(156, 6);
            // 
            // MenuItemclearHistory
            // 
            this.MenuItemclearHistory.Name = "MenuItemclearHistory";
            this.MenuItemclearHistory.Size = new System.Drawing.Size(159, 22);
            this.MenuItemclearHistory.Text = "Clear History";
            this.MenuItemclearHistory.Click += new System.EventHandler(this.MenuItemclearHistory_Click);
            // 
            // SeparatorHistory
            // 
            this.SeparatorHistory.Name = "SeparatorHistory";
            this.SeparatorHistory.Size = new System.Drawing.Size(156, 6);
            // 
            // MenuItemfavorites
            // 
            this.MenuItemfavorites.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addToFavoritesToolStripMenuItem,
            this.MenuItemmanageFavorites,
            this.toolStripSeparator12,
            this.MenuItemtoday,
            this.MenuItemthisWeek,
            this.MenuItemthisMonth,
            this.SeparatorFavorites});
            this.MenuItemfavorites.Name = "MenuItemfavorites";
            this.MenuItemfavorites.Size = new System.Drawing.Size(64, 20);
            this.MenuItemfavorites.Text = "Favorites";
            // 
            // addToFavoritesToolStripMenuItem
            // 
            this.addToFavoritesToolStripMenuItem.Name = "addToFavoritesToolStripMenuItem";
            this.addToFavoritesToolStripMenuItem.Size = new System.Drawing.Size(183, 22);
            this.addToFavoritesToolStripMenuItem.Text = "Add to Favorites...";
            this.addToFavoritesToolStripMenuItem.Click += new System.EventHandler(this.addToFavoritesToolStripMenuItem_Click_1);
            // 
            // MenuItemmanageFavorites
            // 
            this.MenuItemmanageFavorites.Name = "MenuItemmanageFavorites";
            this.MenuItemmanageFavorites.Size = new System.Drawing.Size(183, 22);
            this.MenuItemmanageFavorites.Text = "Manage Favorites...";
            this.MenuItemmanageFavorites.Click += new System.EventHandler(this.MenuItemmanageFavorites_Click);
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            this.toolStripSeparator12.Size = new System.Drawing.Size(180, 6);
            // 
            // MenuItemtoday
            // 
            this.MenuItemtoday.Name = "MenuItemtoday";
            this.MenuItemtoday.Size = new System.Drawing.Size(183, 22);
            this.MenuItemtoday.Text = "Today";
            this.MenuItemtoday.Click += new System.EventHandler(this.MenuItemtoday_Click);
            // 
            // MenuItemthisWeek
            // 
            this.MenuItemthisWeek.Name = "MenuItemthisWeek";
            this.MenuItemthisWeek.Size = new System.Drawing.Size(183, 22);
            this.MenuItemthisWeek.Text = "This Week";
            this.MenuItemthisWeek.Click += new System.EventHandler(this.MenuItemthisWeek_Click);
            // 
            // MenuItemthisMonth
            // 
            this.MenuItemthisMonth.Name = "MenuItemthisMonth";
            this.MenuItemthisMonth.Size = new System.Drawing.Size(183, 22);
            this.MenuItemthisMonth.Text = "This Month";
            this.MenuItemthisMonth.Click += new System.EventHandler(this.MenuItemthisMonth_Click);
            // 
            // SeparatorFavorites
            // 
            this.SeparatorFavorites.Name = "SeparatorFavorites";
            this.SeparatorFavorites.Size = new System.Drawing.Size(180, 6);
            // 
            // MenuItemIndexer
            // 
            this.MenuItemIndexer.Name = "MenuItemIndexer";
            this.MenuItemIndexer.Size = new System.Drawing.Size(57, 20);
            this.MenuItemIndexer.Text = "Indexer";
            this.MenuItemIndexer.Click += new System.EventHandler(this.indexerToolStripMenuItem_Click_1);
            // 
            // MenuItemOptions
            // 
            this.MenuItemOptions.Name = "MenuItemOptions";
            this.MenuItemOptions.Size = new System.Drawing.Size(56, 20);
            this.MenuItemOptions.Text = "Options";
            this.MenuItemOptions.Click += new System.EventHandler(this.optionsToolStripMenuItem_Click_1);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.userGuideToolStripMenuItem,
            this.onlineSupportToolStripMenuItem,
            this.sendReportToolStripMenuItem,
            this.toolStripSeparator16,
            this.tellFriendsToolStripMenuItem,
            this.updateToolStripMenuItem,
            this.toolStripSeparator14,
            this.buyToolStripMenuItem,
            this.switchToBelmetraFreeToolStripMenuItem,
            this.tryBelmetraProfessionalToolStripMenuItem,
            this.toolStripSeparator18,
            this.aboutToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(24, 20);
            this.helpToolStripMenuItem.Text = "?";
            this.helpToolStripMenuItem.Click += new System.EventHandler(this.helpToolStripMenuItem_Click);
            // 
            // userGuideToolStripMenuItem
            // 
            this.userGuideToolStripMenuItem.Name = "userGuideToolStripMenuItem";
            this.userGuideToolStripMenuItem.Size = new System.Drawing.Size(205, 22);
            this.userGuideToolStripMenuItem.Text = "User Guide";
            this.userGuideToolStripMenuItem.Click += new System.EventHandler(this.userGuideToolStripMenuItem_Click);
            // 
            // onlineSupportToolStripMenuItem
            // 
            this.onlineSupportToolStripMenuItem.Name = "onlineSupportToolStripMenuItem";
            this.onlineSupportToolStripMenuItem.Size = new System.Drawing.Size(205, 22);
            this.onlineSupportToolStripMenuItem.Text = "Online Support";
            this.onlineSupportToolStripMenuItem.Click += new System.EventHandler(this.onlineSupportToolStripMenuItem_Click);
            // 
            // sendReportToolStripMenuItem
            // 
            this.sendReportToolStripMenuItem.Name = "sendReportToolStripMenuItem";
            this.sendReportToolStripMenuItem.Size = new System.Drawing.Size(205, 22);
            this.sendReportToolStripMenuItem.Text = "Send Report";
            this.sendReportToolStripMenuItem.Click += new System.EventHandler(this.sendReportToolStripMenuItem_Click);
            // 
            // toolStripSeparator16
            // 
            this.toolStripSeparator16.Name = "toolStripSeparator16";
            this.toolStripSeparator16.Size = new System.Drawing.Size(202, 6);
            // 
            // tellFriendsToolStripMenuItem
            // 
            this.tellFriendsToolStripMenuItem.Name = "tellFriendsToolStripMenuItem";
            this.tellFriendsToolStripMenuItem.Size = new System.Drawing.Size(205, 22);
            this.tellFriendsToolStripMenuItem.Text = "Tell friends";
            this.tellFriendsToolStripMenuItem.Click += new System.EventHandler(this.tellFriendsToolStripMenuItem_Click);
            // 
            // updateToolStripMenuItem
            // 
            this.updateToolStripMenuItem.Name = "updateToolStripMenuItem";
            this.updateToolStripMenuItem.Size = new System.Drawing.Size(205, 22);
            this.updateToolStripMenuItem.Text = "Update";
            this.updateToolStripMenuItem.Click += new System.EventHandler(this.updateToolStripMenuItem_Click);
            // 
            // toolStripSeparator14
            // 
            this.toolStripSeparator14.Name = "toolStripSeparator14";
            this.toolStripSeparator14.Size = new System.Drawing.Size(202, 6);
            // 
            // buyToolStripMenuItem
            // 
            this.buyToolStripMenuItem.Name = "buyToolStripMenuItem";
            this.buyToolStripMenuItem.Size = new System.Drawing.Size(205, 22);
            this.buyToolStripMenuItem.Text = "Buy";
            this.buyToolStripMenuItem.Click += new System.EventHandler(this.buyToolStripMenuItem_Click);
            // 
            // switchToBelmetraFreeToolStripMenuItem
            // 
            this.switchToBelmetraFreeToolStripMenuItem.Name = "switchToBelmetraFreeToolStripMenuItem";
            this.switchToBelmetraFreeToolStripMenuItem.Size = new System.Drawing.Size(205, 22);
            this.switchToBelmetraFreeToolStripMenuItem.Text = "Switch To Belmetra Free";
            this.switchToBelmetraFreeToolStripMenuItem.Click += new System.EventHandler(this.switchToBelmetraFreeToolStripMenuItem_Click);
            // 
            // tryBelmetraProfessionalToolStripMenuItem
            // 
            this.tryBelmetraProfessionalToolStripMenuItem.Name = "tryBelmetraProfessionalToolStripMenuItem";
            this.tryBelmetraProfessionalToolStripMenuItem.Size = new System.Drawing.Size(205, 22);
            this.tryBelmetraProfessionalToolStripMenuItem.Text = "Try Belmetra Professional";
            this.tryBelmetraProfessionalToolStripMenuItem.Click += new System.EventHandler(this.tryBelmetraProfessionalToolStripMenuItem_Click);
            // 
            // toolStripSeparator18
            // 
            this.toolStripSeparator18.Name = "toolStripSeparator18";
            this.toolStripSeparator18.Size = new System.Drawing.Size(202, 6);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(205, 22);
            this.aboutToolStripMenuItem.Text = "About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // toolStripExtended
            // 
            this.toolStripExtended.ContextMenuStrip = this.contextMenuStripExtended;
            this.toolStripExtended.Location = new System.Drawing.Point(0, 49);
            this.toolStripExtended.Name = "toolStripExtended";
            this.toolStripExtended.Size = new System.Drawing.Size(1076, 25);
            this.toolStripExtended.TabIndex = 7;
            // 
            // contextMenuStripExtended
            // 
            this.contextMenuStripExtended.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.chooseSearchFieldsToolStripMenuItem});
            this.contextMenuStripExtended.Name = "contextMenuStripExtended";
            this.contextMenuStripExtended.Size = new System.Drawing.Size(197, 26);
            this.contextMenuStripExtended.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripExtended_Opening);
            // 
            // chooseSearchFieldsToolStripMenuItem
            // 
            this.chooseSearchFieldsToolStripMenuItem.Name = "chooseSearchFieldsToolStripMenuItem";
            this.chooseSearchFieldsToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
            this.chooseSearchFieldsToolStripMenuItem.Text = "Choose search fields...";
            this.chooseSearchFieldsToolStripMenuItem.Click += new System.EventHandler(this.chooseSearchFieldsToolStripMenuItem_Click);
            // 
            // splitContainer1
            // 
            this.splitContainer1.BackColor = System.Drawing.Color.Transparent;
            this.splitContainer1.Location = new System.Drawing.Point(649, 17);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.tabControl1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.previewPanel1);
            this.splitContainer1.Size = new System.Drawing.Size(427, 393);
            this.splitContainer1.SplitterDistance = 195;
            this.splitContainer1.TabIndex = 9;
            // 
            // previewPanel1
            // 
            this.previewPanel1.BackColor = System.Drawing.SystemColors.ControlDark;
            this.previewPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.previewPanel1.Location = new System.Drawing.Point(0, 0);
            this.previewPanel1.Name = "previewPanel1";
            this.previewPanel1.Size = new System.Drawing.Size(427, 194);
            this.previewPanel1.TabIndex = 3;
            // 
            // panelMain
            // 
            this.panelMain.Controls.Add(this.panelAnalytics);
            this.panelMain.Controls.Add(this.splitContainer1);
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMain.Location = new System.Drawing.Point(0, 74);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(1076, 436);
            this.panelMain.TabIndex = 10;
            // 
            // panelAnalytics
            // 
            this.panelAnalytics.Controls.Add(this.tabControlOverall);
            this.panelAnalytics.Location = new System.Drawing.Point(12, 3);
            this.panelAnalytics.Name = "panelAnalytics";
            this.panelAnalytics.Size = new System.Drawing.Size(615, 372);
            this.panelAnalytics.TabIndex = 10;
            // 
            // tabControlOverall
            // 
            this.tabControlOverall.Controls.Add(this.tabPageDays);
            this.tabControlOverall.Controls.Add(this.tabPageMonths);
            this.tabControlOverall.Controls.Add(this.tabPageYears);
            this.tabControlOverall.Controls.Add(this.tabPageDayOfWeek);
            this.tabControlOverall.Controls.Add(this.tabPageTotal);
            this.tabControlOverall.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlOverall.Location = new System.Drawing.Point(0, 0);
            this.tabControlOverall.Name = "tabControlOverall";
            this.tabControlOverall.SelectedIndex = 0;
            this.tabControlOverall.Size = new System.Drawing.Size(615, 372);
            this.tabControlOverall.TabIndex = 1;
            // 
            // tabPageDays
            // 
            this.tabPageDays.Controls.Add(this.listViewDays);
            this.tabPageDays.Location = new System.Drawing.Point(4, 22);
            this.tabPageDays.Name = "tabPageDays";
            this.tabPageDays.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageDays.Size = new System.Drawing.Size(607, 346);
            this.tabPageDays.TabIndex = 0;
            this.tabPageDays.Text = "Days";
            this.tabPageDays.UseVisualStyleBackColor = true;
            // 
            // listViewDays
            // 
            this.listViewDays.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader10,
            this.columnHeader11,
            this.columnHeader12});
            this.listViewDays.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewDays.FullRowSelect = true;
            this.listViewDays.Location = new System.Drawing.Point(3, 3);
            this.listViewDays.Name = "listViewDays";
            this.listViewDays.ShowGraphics = true;
            this.listViewDays.ShowText = true;
            this.listViewDays.Size = new System.Drawing.Size(601, 340);
            this.listViewDays.TabIndex = 0;
            this.listViewDays.UseCompatibleStateImageBehavior = false;
            this.listViewDays.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Width = 68;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Width = 43;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Width = 43;
            // 
            // columnHeader10
            // 
            this.columnHeader10.Width = 71;
            // 
            // columnHeader11
            // 
            this.columnHeader11.Width = 82;
            // 
            // columnHeader12
            // 
            this.columnHeader12.Width = 83;
            // 
            // tabPageMonths
            // 
            this.tabPageMonths.Controls.Add(this.listViewMonths);
            this.tabPageMonths.Location = new System.Drawing.Point(4, 22);
            this.tabPageMonths.Name = "tabPageMonths";
            this.tabPageMonths.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageMonths.Size = new System.Drawing.Size(607, 346);
            this.tabPageMonths.TabIndex = 1;
            this.tabPageMonths.Text = "Months";
            this.tabPageMonths.UseVisualStyleBackColor = true;
            // 
            // listViewMonths
            // 
            this.listViewMonths.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader4,
            this.columnHeader5,
            this.columnHeader6});
            this.listViewMonths.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewMonths.FullRowSelect = true;
            this.listViewMonths.Location = new System.Drawing.Point(3, 3);
            this.listViewMonths.Name = "listViewMonths";
            this.listViewMonths.ShowGraphics = true;
            this.listViewMonths.ShowText = true;
            this.listViewMonths.Size = new System.Drawing.Size(601, 340);
            this.listViewMonths.TabIndex = 1;
            this.listViewMonths.UseCompatibleStateImageBehavior = false;
            this.listViewMonths.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Width = 83;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Width = 200;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Width = 244;
            // 
            // tabPageYears
            // 
            this.tabPageYears.Controls.Add(this.listViewYears);
            this.tabPageYears.Location = new System.Drawing.Point(4, 22);
            this.tabPageYears.Name = "tabPageYears";
            this.tabPageYears.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageYears.Size = new System.Drawing.Size(607, 346);
            this.tabPageYears.TabIndex = 2;
            this.tabPageYears.Text = "Years";
            this.tabPageYears.UseVisualStyleBackColor = true;
            // 
            // listViewYears
            // 
            this.listViewYears.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader7,
            this.columnHeader8,
            this.columnHeader9});
            this.listViewYears.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewYears.FullRowSelect = true;
            this.listViewYears.Location = new System.Drawing.Point(3, 3);
            this.listViewYears.Name = "listViewYears";
            this.listViewYears.ShowGraphics = true;
            this.listViewYears.ShowText = true;
            this.listViewYears.Size = new System.Drawing.Size(601, 340);
            this.listViewYears.TabIndex = 1;
            this.listViewYears.UseCompatibleStateImageBehavior = false;
            this.listViewYears.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Width = 83;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Width = 200;
            // 
            // columnHeader9
            // 
            this.columnHeader9.Width = 244;
            // 
            // tabPageDayOfWeek
            // 
            this.tabPageDayOfWeek.Controls.Add(this.listViewDayOfWeek);
            this.tabPageDayOfWeek.Location = new System.Drawing.Point(4, 22);
            this.tabPageDayOfWeek.Name = "tabPageDayOfWeek";
            this.tabPageDayOfWeek.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageDayOfWeek.Size = new System.Drawing.Size(607, 346);
            this.tabPageDayOfWeek.TabIndex = 3;
            this.tabPageDayOfWeek.Text = "Day Of Week";
            this.tabPageDayOfWeek.UseVisualStyleBackColor = true;
            // 
            // listViewDayOfWeek
            // 
            this.listViewDayOfWeek.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader13,
            this.columnHeader14,
            this.columnHeader15});
            this.listViewDayOfWeek.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewDayOfWeek.FullRowSelect = true;
            this.listViewDayOfWeek.Location = new System.Drawing.Point(3, 3);
            this.listViewDayOfWeek.Name = "listViewDayOfWeek";
            this.listViewDayOfWeek.ShowGraphics = true;
            this.listViewDayOfWeek.ShowText = true;
            this.listViewDayOfWeek.Size = new System.Drawing.Size(601, 340);
            this.listViewDayOfWeek.TabIndex = 2;
            this.listViewDayOfWeek.UseCompatibleStateImageBehavior = false;
            this.listViewDayOfWeek.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader13
            // 
            this.columnHeader13.Width = 83;
            // 
            // columnHeader14
            // 
            this.columnHeader14.Width = 200;
            // 
            // columnHeader15
            // 
            this.columnHeader15.Width = 244;
            // 
            // tabPageTotal
            // 
            this.tabPageTotal.Controls.Add(this.listViewTotal);
            this.tabPageTotal.Location = new System.Drawing.Point(4, 22);
            this.tabPageTotal.Name = "tabPageTotal";
            this.tabPageTotal.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageTotal.Size = new System.Drawing.Size(607, 346);
            this.tabPageTotal.TabIndex = 4;
            this.tabPageTotal.Text = "Überblick";
            this.tabPageTotal.UseVisualStyleBackColor = true;
            // 
            // listViewTotal
            // 
            this.listViewTotal.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader16,
            this.columnHeader17,
            this.columnHeader18});
            this.listViewTotal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewTotal.FullRowSelect = true;
            this.listViewTotal.Location = new System.Drawing.Point(3, 3);
            this.listViewTotal.Name = "listViewTotal";
            this.listViewTotal.ShowGraphics = true;
            this.listViewTotal.ShowText = true;
            this.listViewTotal.Size = new System.Drawing.Size(601, 340);
            this.listViewTotal.TabIndex = 3;
            this.listViewTotal.UseCompatibleStateImageBehavior = false;
            this.listViewTotal.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader16
            // 
            this.columnHeader16.Width = 83;
            // 
            // columnHeader17
            // 
            this.columnHeader17.Width = 200;
            // 
            // columnHeader18
            // 
            this.columnHeader18.Width = 244;
            // 
            // SearchDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1076, 532);
            this.Controls.Add(this.panelMain);
            this.Controls.Add(this.toolStripExtended);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MainMenuStrip = this.menuStrip1;
            this.MinimumSize = new System.Drawing.Size(575, 356);
            this.Name = "SearchDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Belmetra Search";
            this.Load += new System.EventHandler(this.SearchDialog_Load);
            this.Activated += new System.EventHandler(this.SearchDialog_Activated);
            this.Leave += new System.EventHandler(this.SearchDialog_Leave);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SearchDialog_KeyDown);
            this.contextMenuStrip1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.contextMenuStripExtended.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.panelMain.ResumeLayout(false);
            this.panelAnalytics.ResumeLayout(false);
            this.tabControlOverall.ResumeLayout(false);
            this.tabPageDays.ResumeLayout(false);
            this.tabPageMonths.ResumeLayout(false);
            this.tabPageYears.ResumeLayout(false);
            this.tabPageDayOfWeek.ResumeLayout(false);
            this.tabPageTotal.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion
	}
}
