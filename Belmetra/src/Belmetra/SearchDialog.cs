/*
 * Declares the state of a Windows Forms search dialog that also implements SearchJobViewer:
 * control fields for a main menu, context menus, toolbars, a status bar, a split container with a
 * preview panel, and a tab control whose pages each hold a MyVirtualListView with column headers.
 * Instance fields track the active search: the current SearchInfo and SearchTab, a Lucene query,
 * tooltip items, the selected list row, a worker thread and a ListViewItem array with an integer
 * offset. Three static bool flags are shared by all instances of the class. The only method here,
 * Dispose, releases the components container on an explicit dispose and then defers to the Form
 * base so the window and its child controls are torn down.
 */
using System.Windows.Forms;
using Lucene.Net.Analysis.Standard;
using Lucene.Net.Documents;
using Lucene.Net.Index;
using MSOutlook = Microsoft.Office.Interop.Outlook;


using Outlook = Microsoft.Office.Interop.Outlook;
using System.Threading;

namespace Belmetra
{
    /// <summary>
    /// Central class to manage search
    /// </summary>
    public partial class SearchDialog : Form, SearchJobViewer
    {
        #region members

        /// <summary>
        /// Has an explicit initializer of zero, which matches the int default; it is an instance
        /// field, so each dialog starts from zero.
        /// </summary>
        int _lastLimit = 0;
        /// <summary>
        /// A const is a compile-time constant, so its value is copied into every place that uses it
        /// rather than read from the field at run time.
        /// </summary>
        private const int MAPI_BEST_ACCESS = 16;
        /// <summary>
        /// Starts at TabName.FREE, so any code comparing against this field before a tab has been
        /// recorded sees that value rather than an enum default.
        /// </summary>
        private TabName _lastTabName = TabName.FREE;
        /// <summary>
        /// Container for designer-created components; it may stay null, which is why Dispose checks
        /// it before disposing.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The context menu and the items, submenus and separators that follow are plain control
        /// fields; each is null until it is created and added to the form.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemFromTo;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemFrom;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemTo;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemmoreLike;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItembetween;
        private System.Windows.Forms.ImageList imageListSystemIcons;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemmoveToFolder;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemCategorize;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemDelete;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemcreateReport;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemcorrespondenceWithSender;
        /// <summary>
        /// Tab control with its image list and first page; the page image list is a separate field
        /// from the one used for system icons above.
        /// </summary>
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.ImageList imageListForTabs;
        private System.Windows.Forms.TabPage tabPage1;
        /// <summary>
        /// Main toolbar: a combo box, a search button, back and forward navigation buttons and
        /// buttons whose names refer to conversation, day, week, month, summary and find-more
        /// actions.
        /// </summary>
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripComboBox toolStripComboBox1;
        private System.Windows.Forms.ToolStripButton toolStripButtonSearch;
        private System.Windows.Forms.ToolStripButton toolStripButtonBack;
        private System.Windows.Forms.ToolStripButton toolStripButtonForward;
        private System.Windows.Forms.ToolStripButton toolStripButtonConversation;
        private System.Windows.Forms.ToolStripButton toolStripButtonDay;
        private System.Windows.Forms.ToolStripButton toolStripButtonFindMore;
        private System.Windows.Forms.ToolStripButton toolStripButtonWeek;
        private System.Windows.Forms.ToolStripButton toolStripButtonMonth;
        private System.Windows.Forms.ToolStripButton toolStripButtonSummary;
        private System.Windows.Forms.ImageList imageListPersonList;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemGoToUnderlyingItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparatorOpenRelatedOutlookItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemcopyToFolder;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemResearchInclude;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemIncludeSameDay;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemIncludeSameWeek;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemIncludeSameMonth;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemIncludeSameSender;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemIncludeSameFolder;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemIncludeSameStore;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemResearchHidingSameFolder;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemResearchHidingSameStore;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemResearchHidingSameSender;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemIncludeSameSubject;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemResearchHiding;
        private System.Windows.Forms.ToolStripMenuItem xxxToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemResearchHidingSameSubject;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemSetAsRead;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemSetUnread;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemIncludeOnlyUnread;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemReply;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemReplyToAll;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemForwardMail;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemopenUnderlyingLocalFolder;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator13;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemColumns;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator15;
        private System.Windows.Forms.ToolStripButton toolStripButtonIndexSelect;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparatorSI;
        /// <summary>
        /// Status bar and its labels; each label is a separate ToolStripStatusLabel, so they can be
        /// updated independently.
        /// </summary>
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelMain;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelIndex;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelSharedIndex;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelSelected;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelShownItems;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelSearchAssistent;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemOpenPSt;
        /// <summary>
        /// Main menu strip with history, view, favorites, help and related items; the separators
        /// named SeparatorHistory and SeparatorFavorites have their own fields, unlike most
        /// separators, which are numbered.
        /// </summary>
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem MenuItemHistory;
        private System.Windows.Forms.ToolStripMenuItem MenuItemback;
        private System.Windows.Forms.ToolStripMenuItem MenuItemforward;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem extractAddressesToolStripMenuItem;
        /// <summary>
        /// Second toolbar with show/hide-details and clear buttons, paired with its own context
        /// menu on the following lines.
        /// </summary>
        private System.Windows.Forms.ToolStrip toolStripExtended;
        private System.Windows.Forms.ToolStripButton toolStripButtonShowDetails;
        private System.Windows.Forms.ToolStripButton toolStripButtonHideDetails;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator17;
        private System.Windows.Forms.ToolStripButton toolStripButtonClear2;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripExtended;
        private System.Windows.Forms.ToolStripMenuItem chooseSearchFieldsToolStripMenuItem;
        /// <summary>
        /// Preview panel of type PreviewPanelRTF together with the split container; the View menu
        /// items that follow carry names for off, right border, bottom and popup placements.
        /// </summary>
        private Belmetra.Search.PreviewPanelRTF previewPanel1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.ToolStripMenuItem MenuItemView;
        private System.Windows.Forms.ToolStripMenuItem MenuItempreview;
        private System.Windows.Forms.ToolStripMenuItem MenuItemoff;
        private System.Windows.Forms.ToolStripMenuItem MenuItemrightBorder;
        private System.Windows.Forms.ToolStripMenuItem MenuItembottom;
        private System.Windows.Forms.ToolStripMenuItem MenuItempopup;
        private System.Windows.Forms.ToolStripMenuItem MenuItemshowPreviewOnMotion;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem MenuItemextendedSearchFields;
        private System.Windows.Forms.ToolStripMenuItem MenuItemcustomizeSearchFields;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem MenuItemcustomizeColumns;
        private System.Windows.Forms.ToolStripMenuItem MenuItemfavorites;
        private System.Windows.Forms.ToolStripMenuItem MenuItemmanageFavorites;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.ToolStripMenuItem MenuItemclearHistory;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator12;
        private System.Windows.Forms.ToolStripSeparator SeparatorHistory;
        private System.Windows.Forms.ToolStripMenuItem MenuItemtoday;
        private System.Windows.Forms.ToolStripMenuItem MenuItemthisWeek;
        private System.Windows.Forms.ToolStripMenuItem MenuItemthisMonth;
        private System.Windows.Forms.ToolStripSeparator SeparatorFavorites;
        private System.Windows.Forms.ToolStripMenuItem addToFavoritesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem MenuItemimagePreview;
        private System.Windows.Forms.ToolStripMenuItem MenuItemimagePreviewOff;
        private System.Windows.Forms.ToolStripMenuItem MenuItemimagePreviewCenter;
        private System.Windows.Forms.ToolStripMenuItem MenuItemimagePreviewZoom;
        private System.Windows.Forms.ToolStripMenuItem MenuItemIndexer;
        private System.Windows.Forms.ToolStripMenuItem MenuItemOptions;
        private System.Windows.Forms.ToolStripMenuItem userGuideToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem onlineSupportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sendReportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tellFriendsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem updateToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator16;
        private System.Windows.Forms.ToolStripMenuItem buyToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator14;
        private System.Windows.Forms.ToolStripMenuItem switchToBelmetraFreeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tryBelmetraProfessionalToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator18;
        private System.Windows.Forms.ToolStripButton toolStripButtonStats;
        /// <summary>
        /// Two panels, one named for the main view and one for analytics, sit alongside the tab
        /// control declared below.
        /// </summary>
        private System.Windows.Forms.Panel panelMain;
        private System.Windows.Forms.Panel panelAnalytics;
        /// <summary>
        /// Tab control whose pages (days, months, years, day of week, total) each hold a
        /// MyVirtualListView and its own set of ColumnHeader fields.
        /// </summary>
        private System.Windows.Forms.TabControl tabControlOverall;
        private System.Windows.Forms.TabPage tabPageDays;
        private MyVirtualListView listViewDays;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader10;
        private System.Windows.Forms.ColumnHeader columnHeader11;
        private System.Windows.Forms.ColumnHeader columnHeader12;
        private System.Windows.Forms.TabPage tabPageMonths;
        private MyVirtualListView listViewMonths;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.TabPage tabPageYears;
        private MyVirtualListView listViewYears;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.ColumnHeader columnHeader8;
        private System.Windows.Forms.ColumnHeader columnHeader9;
        private System.Windows.Forms.TabPage tabPageDayOfWeek;
        private MyVirtualListView listViewDayOfWeek;
        private System.Windows.Forms.ColumnHeader columnHeader13;
        private System.Windows.Forms.ColumnHeader columnHeader14;
        private System.Windows.Forms.ColumnHeader columnHeader15;
        /// <summary>
        /// Actions and Edit menu items whose names mirror the context-menu commands declared
        /// earlier (move, copy, delete, categorize, reply, reply to all, forward).
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemActions;
        private System.Windows.Forms.ToolStripMenuItem editToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem moveToFolderToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem copyToFolderToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem categorizeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem replyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem replyToAllToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem forwardToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator22;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator23;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator24;
        private System.Windows.Forms.ToolStripMenuItem showSharedSourcesToolStripMenuItem;
        private System.Windows.Forms.TabPage tabPageTotal;
        private MyVirtualListView listViewTotal;
        private System.Windows.Forms.ColumnHeader columnHeader16;
        private System.Windows.Forms.ColumnHeader columnHeader17;
        private System.Windows.Forms.ColumnHeader columnHeader18;
        /// <summary>
        /// Status label and View-menu items for empty items, bars and text, followed by menu items
        /// for starting search and analytics and for correspondence, find-more and summarize.
        /// </summary>
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelDisplayedItems;
        private System.Windows.Forms.ToolStripMenuItem showEmptyItemsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem showBarsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem showTextToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator20;
        private System.Windows.Forms.ToolStripMenuItem startSearchToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem startAnalyticsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem showCorrespondenceToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem findMoreToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem summarizeToolStripMenuItem;

        /// <summary>
        /// Static, so it is initialized once and keeps its value across every SearchDialog created
        /// in the same application domain; closing one dialog does not reset it.
        /// </summary>
        private static bool _expiredShown = false;

        /// <summary>
        /// Both start null, so any reader must treat a dialog with no search run yet as having
        /// neither a SearchInfo nor a SearchTab.
        /// </summary>
        private SearchInfo _currentSearch = null;
        private SearchTab _currentSearchTab = null;
        /// <summary>
        /// An array of ListViewItem paired with an int that has no initializer and therefore starts
        /// at 0; the array itself starts null, so it must be created before any element is read.
        /// </summary>
        private System.Windows.Forms.ListViewItem[] _cache;
        int _firstCachedItem;
        /// <summary>
        /// Lucene query of the current search, referenced by full name because only the analysis,
        /// document and index namespaces are imported; null until a query is assigned.
        /// </summary>
        private Lucene.Net.Search.Query _currentQuery = null;

        /// <summary>
        /// Two separate tooltip-related ViewerItem references, both null on creation; keeping both
        /// allows the current item to be compared with the last one shown.
        /// </summary>
        ViewerItem _currentToolTipItem = null;
        ViewerItem _lastToolTipViewerItem = null;

        /// <summary>
        /// No initializer, so the tooltip stays null until it is constructed.
        /// </summary>
        System.Windows.Forms.ToolTip toolTip1;

        /// <summary>
        /// Last selected ListViewItem, null when nothing has been recorded.
        /// </summary>
        private System.Windows.Forms.ListViewItem _selectedLVI = null;
        /// <summary>
        /// Controls of the extended toolbar: the customize and date buttons, a date text box and,
        /// for mail folder, attachment, category, from, to, store, subject, name, filename,
        /// extension and location, a ToolStripTextBox, most with a matching ToolStripLabel; despite
        /// the ComboBox in many names, those fields are declared as ToolStripTextBox.
        /// </summary>
        private System.Windows.Forms.ToolStripButton extendedtoolStripButtonCustomize;
        private System.Windows.Forms.ToolStripTextBox extendedtoolStripTextBoxDate;
        private System.Windows.Forms.ToolStripLabel extendedtoolStripLabelMailfolder;
        private System.Windows.Forms.ToolStripTextBox extendedtoolStripComboBoxFolder;
        private System.Windows.Forms.ToolStripLabel extendedtoolStripLabelArchive;
        private System.Windows.Forms.ToolStripLabel extendedtoolStripLabelAttachment;
        private System.Windows.Forms.ToolStripTextBox extendedtoolStripComboBoxAttachment;
        private System.Windows.Forms.ToolStripButton extendedtoolStripButtonDate;
        private System.Windows.Forms.ToolStripLabel extendedtoolStripLabelCategories;
        private System.Windows.Forms.ToolStripTextBox extendedtoolStripComboBoxCategory;
        private System.Windows.Forms.ToolStripLabel extendedtoolStripLabelFrom;
        private System.Windows.Forms.ToolStripTextBox extendedtoolStripComboBoxFrom;
        private System.Windows.Forms.ToolStripLabel extendedtoolStripLabelTo;
        private System.Windows.Forms.ToolStripTextBox extendedtoolStripComboBoxTo;
        private System.Windows.Forms.ToolStripTextBox extendedtoolStripComboBoxStore;
        private System.Windows.Forms.ToolStripLabel extendedtoolStripLabelSubject;
        private System.Windows.Forms.ToolStripTextBox extendedtoolStripComboBoxSubject;
        private System.Windows.Forms.ToolStripLabel extendedtoolStripLabelName;
        private System.Windows.Forms.ToolStripTextBox extendedtoolStripComboBoxName;
        private System.Windows.Forms.ToolStripLabel extendedtoolStripLabelFilename;
        private System.Windows.Forms.ToolStripTextBox extendedtoolStripComboBoxFilename;
        private System.Windows.Forms.ToolStripLabel extendedtoolStripLabelExtension;
        private System.Windows.Forms.ToolStripTextBox extendedtoolStripComboBoxExtension;
        private System.Windows.Forms.ToolStripLabel extendedtoolStripLabelLocation;
        private System.Windows.Forms.ToolStripTextBox extendedtoolStripComboBoxLocation;

        /// <summary>
        /// Static flag, so one value is seen by every SearchDialog in the application domain rather
        /// than one per window.
        /// </summary>
        private static bool _searching = false;
        #endregion

        /// <summary>
        /// Standard Dispose pattern: when disposing is false the call comes from the finalizer, and
        /// managed objects such as the components container must not be touched then because they
        /// may already have been finalized.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The null check covers a form whose designer created no container; without it Dispose
            // would throw a NullReferenceException.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Called on both paths and after the container is released, so the Form base can
            // destroy its window handle and dispose its child controls last.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Reference to a worker Thread, null until one is assigned; System.Threading is also
        /// imported, so the full name is not required here.
        /// </summary>
        private System.Threading.Thread _myThread = null;

        /// <summary>
        /// Starts false, so a new dialog treats its previous search as a normal one, not analytics,
        /// until set otherwise.
        /// </summary>
        private bool _lastSearchWasAnalytics = false;

        /// <summary>
        /// Static and initialized only once, so after it is set to true it stays true for every
        /// later SearchDialog in the same application domain until the process ends.
        /// </summary>
        private static bool _oneTimePerSession = false;
    }
}
