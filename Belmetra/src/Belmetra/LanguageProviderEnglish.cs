/*
 * Fills an English key-to-text table for the program's user interface. All of it happens in the
 * constructor, one SetTerm call per key, and GetLanguageCode reports English as the language of
 * that text. Each key is stored exactly as written, dots and odd spellings included, so renaming a
 * key here changes which string reaches its text. Many values are composite format strings with
 * numbered placeholders that whoever formats them must fill in index order. Many also hold CRLF
 * pairs that split a message into lines and blank lines.
 */
using System;

namespace Belmetra
{
    /// <summary>
    /// Derives from LanguageProvider and declares no fields of its own. All of its text goes
    /// through SetTerm, and only GetLanguageCode and the constructor are defined here.
    /// </summary>
    public class LanguageProviderEnglish : LanguageProvider
    {
        /// <summary>
        /// Returns a fixed enum value and reads no state, so the answer does not depend on whether
        /// the constructor's SetTerm calls have run yet.
        /// </summary>
        public override LanguageCode GetLanguageCode()
        {
            return LanguageCode.English;
        }

        /// <summary>
        /// Builds the whole English table in one pass. C# runs the base class's field initializers
        /// and constructor before this body, so the base part of the object is set up before the
        /// first SetTerm call. Every key is a literal, and the only value built from another member
        /// is the edition name joined in below. Nothing is read from files or resources here, so
        /// new text needs a new SetTerm line in this body.
        /// </summary>
        public LanguageProviderEnglish()
        {
            // The trailing colon belongs to the stored value, so a label showing this text needs
            // no punctuation added after it.
            SetTerm("labelMappingTable", "Mapping table:");

            // {0} takes the blacklisted network text, and the CRLF pairs set it on its own line
            // between blank lines. With Home as the argument, the third line of the message is
            // just Home. The wording binds Yes to cancelling indexing and No to indexing anyway,
            // so the code reading the dialog result must treat Yes as the cancel choice for the
            // text to be true.
            SetTerm("MessageNetworkDetectionConfirmation", "The currently active network is on the Belmetra blacklist:\r\n\r\n{0}\r\n\r\nThis network might be too slow for indexing!\r\n\r\nYes: Cancel indexing!\r\nNo: Start indexing anyway!");

            // No placeholders, so this text can be shown without formatting. The doubled CRLF sets
            // the closing question apart from the warning above it.
            SetTerm("ActionSetSettingsAsGlobal", "ATTENTION: You are about to change the settings path! This action has a deep impact on your Belmetra installation! For further information please read the manual! Please restart Outlook after this action!\r\n\r\nAre you sure you want to proceed?");

            // This text and the per-profile text two lines below describe the two choices of one
            // setting. Only the per-profile value says it is the default, and it says so purely in
            // its wording.
            SetTerm("buttonSettingsOneGlobal", "One single settings file for all profiles");
            SetTerm("groupBoxSettings", "Settings File");
            SetTerm("buttonSettingsPerProfile", "One settings file per profile (default)");
            SetTerm("SettingsLocation", "Settings location: ");
            // Ends with a colon because the network list is shown after it. The parenthesised
            // phrase is part of the value.
            SetTerm("checkBoxNetworkBlacklist", "Do not index if one of these (slow) networks is active (network blacklist):");
            SetTerm("buttonShowNetworks", "Choose networks...");
            SetTerm("checkBoxNetworkConfirmation", "Confirmation dialog before indexing if a slow network is active");
            SetTerm("groupBoxNetworkDetection", "Network detection (slow networks)");
            // {0} takes the detected networks between blank lines. Here Yes means adding them to
            // the blacklist, the opposite sense from the confirmation text above, where Yes
            // cancels indexing.
            SetTerm("OptionsDetectedNetworks", "The following networks have been detected:\r\n\r\n{0}\r\n\r\nPress Yes to add them to blacklist!");
            // Plain message with no placeholder, for the case where detection finds nothing new.
            SetTerm("DiscoverNoFound", "No new Outlook archives found!");
            SetTerm("linkLabelDiscoverOutlook", "Detect new Outlook archives...");
            // Two placeholders: {0} is the number of new stores and {1} is their list. Arguments
            // must come in that order. For example, 3 and a three-line list give "Belmetra has
            // detected 3 new Outlook stores:" followed by the list.
            SetTerm("DialogDiscoveryConfimation", "Belmetra has detected {0} new Outlook stores:\r\n\r\n{1}\r\nDo you want to add them to your Belmetra index now?");
            SetTerm("groupBoxDiscovery", "Automatic Outlook archive detection");
            SetTerm("checkBoxDiscoverAtStart", "Detect new Outlook archives when Outlook starts");
            // Caption of a checkbox. The spelling inside the value is what gets displayed, so
            // editing it changes only what the user reads, not any key.
            SetTerm("checkBoxDiscoveryShowDialog", "Show confimation dialog");
            SetTerm("checkBoxDiscoveryIndex", "Add new archives to indexing by default");
            // The MoreResults keys belong to one display-limit dialog: the label, the explanation,
            // the repeat button and the title. Keys such as MoreResultsBUttonSearchAgain and
            // MoreResultsTitel stay as written, because the key strings are what identify each
            // text.
            SetTerm("MoreResultslabelNumHead", "Display limit (for the next search):");
            SetTerm("MoreResultsText", "Currently not all results are displayed! You can increase the display limit and search again. Please use the options to change the limit permanently.");
            SetTerm("MoreResultsBUttonSearchAgain", "Search again");
            SetTerm("MoreResultsTitel", "Displayed results");
            SetTerm("SearchJobMore", "Display more results?");
            // SearchEmpty further down holds a different wording for an empty search text under
            // its own key. The two values are independent, so changing one leaves the other as it
            // is.
            SetTerm("SearchStringEmpty", "Please enter a search text!");

            // The Stats text and its tooltip hold the same words under two keys, so each can be
            // changed without touching the other.
            SetTerm("summarizeToolStripMenuItem", "Summarize");
            SetTerm("SearchToolbarStats", "Belmetra Analytics");
            SetTerm("SearchToolbarStatsTooltip", "Belmetra Analytics");

            // Keys ending in ToolStripMenuItem use control-style names and hold menu captions. A
            // trailing ellipsis, as on Categorize... and Restrict displayed results..., follows
            // the usual menu convention for entries that open a further dialog.
            SetTerm("editToolStripMenuItem", "Edit");
            SetTerm("actionsToolStripMenuItem", "Actions");
            SetTerm("moveToFolderToolStripMenuItem", "Move to folder");
            SetTerm("copyToFolderToolStripMenuItem", "Copy to folder");
            SetTerm("deleteToolStripMenuItem", "Delete");
            SetTerm("categorizeToolStripMenuItem", "Categorize...");
            SetTerm("replyToolStripMenuItem", "Reply");
            SetTerm("replyToAllToolStripMenuItem", "Reply to all");
            SetTerm("forwardToolStripMenuItem", "Forward");
            SetTerm("startSearchToolStripMenuItem", "Start Search");
            SetTerm("showCorrespondenceToolStripMenuItem", "Show Correspondence");
            SetTerm("findMoreToolStripMenuItem", "Find more");
            SetTerm("showSharedSourcesToolStripMenuItem", "Show Shared Index...");
            SetTerm("startAnalyticsToolStripMenuItem", "Start Analytics");
            SetTerm("showTextToolStripMenuItem", "Analytics display as text");
            SetTerm("showBarsToolStripMenuItem", "Analytics display as graphic");
            SetTerm("showEmptyItemsToolStripMenuItem", "Analytics show empty items");
            SetTerm("restrictToolStripMenuItem", "Restrict displayed results...");
            // The SD terms are bare labels for time units and item kinds, with no placeholders,
            // spaces or punctuation, so they can stand alone as headers.
            SetTerm("SDYear", "Year");
            SetTerm("SDMonth", "Month");
            SetTerm("SDDay", "Day");
            SetTerm("SDDayOfWeek", "Day of Week");
            SetTerm("SDTotal", "Total");
            SetTerm("SDReceived", "Received");
            SetTerm("SDSent", "Sent");
            SetTerm("SDFiles", "Files");
            SetTerm("SDAppointment", "Appointments");
            SetTerm("SDTasks", "Tasks");
            // Starts and ends with a space and has no placeholder, so any number shown with it is
            // joined around it rather than formatted into it.
            SetTerm("StatSelTimeSpan", " Days: ");
            // Three placeholders in order total, sent, received. Arguments 10, 4 and 6 give
            // "Total: 10 Sent: 4 Received: 6". Nothing here checks that the numbers add up.
            SetTerm("StatSelectionOverview", "Total: {0} Sent: {1} Received: {2}");
            // Each weekday is keyed by its own English name, so key and value are equal here. They
            // are still separate strings: a lookup goes by the key, and editing the value leaves
            // the key as it is.
            SetTerm("Monday", "Monday");
            SetTerm("Tuesday", "Tuesday");
            SetTerm("Wednesday", "Wednesday");
            SetTerm("Thursday", "Thursday");
            SetTerm("Friday", "Friday");
            SetTerm("Saturday", "Saturday");
            SetTerm("Sunday", "Sunday");
            SetTerm("StatsTPDayOfWeek", "Days of week");
            SetTerm("StatstabPageDays", "Days");
            SetTerm("StatstabPageMonths", "Months");
            SetTerm("StatstabPageYears", "Years");
            SetTerm("StattabPageOverall", "Overview");
            // This value and the next one end in a colon and a space, and the one after ends in a
            // bare space. Each is a leading fragment whose number or duration comes from outside
            // the text.
            SetTerm("SearchJobDisplayedItems", "Displayed items: ");
            SetTerm("SearchJobDisplayedItemsStats", "Analysed items: ");
            SetTerm("SearchJobStatsDone", "Analytics created in ");
            SetTerm("SearchStartStats", "Start creating Analytics...");

            // The trailing space is part of the value, so whatever follows it in the display is
            // already separated from "visit".
            SetTerm("RegisterSEMoreInfo", "For more information and test licenses visit ");
            // The edition name is taken from MajorSettings.BELMETRA_SE and joined in when this
            // provider is constructed. The stored text therefore holds the value that constant has
            // at that moment.
            SetTerm("RegisterTitleServerEdition", "Register " + (MajorSettings.BELMETRA_SE));
            // Reads the same constant as the title above in the same constructor run, so the two
            // texts match on every instance.
            SetTerm("RegisterLabelHeadingServerEdition", "Register " + (MajorSettings.BELMETRA_SE));
            // Unlike the two edition texts above, this heading has its product name and edition
            // written into the literal and does not read MajorSettings.
            SetTerm("RegisterLabelHeading", "Register Belmetra 2010 Professional");
            SetTerm("DialogLocationText", "Index Location Path");
            // The percent-wrapped names are plain text listed for the user. They contain no
            // braces, so String.Format leaves them unchanged if this value is ever formatted.
            SetTerm("DialogLocationLabelDesc", "Location path as template. You can use %name%, %storename%, %storetype%, %path%, %pstpath%, %localpath%");
            // The OptionsgroupBoxService, Optionsbutton and OptionscolumnHeader keys below label
            // one options page: group frames, buttons and list columns. Values ending in "..."
            // follow the convention of opening another dialog.
            SetTerm("OptionsgroupBoxServiceConnect", "Connect to Outlook");
            SetTerm("OptionsgroupBoxServiceLocations", "Index Locations");
            SetTerm("OptionsbuttonServiceAddAsSharedIndex", "Add folder to shared index...");
            SetTerm("OptionsbuttonServiceAddSubsAsSharedIndex", "Add all folders on same level...");
            SetTerm("OptionsbuttonServiceChangeLocation", "Change location...");
            SetTerm("OptionsbuttonServiceExportList", "Export location list...");
            SetTerm("OptionsbuttonServiceRemoveLocation", "Remove folder");
            SetTerm("OptionsbuttonServiceSetCurrent", "Set to current profile");
            SetTerm("OptionsbuttonServiceUpdate", "Update");
            SetTerm("OptionslabelServiceOLPassword", "Profile password:");
            SetTerm("OptionslabelServiceOutlookProfile", "Outlook profile:");
            SetTerm("OptionscolumnHeaderServiceIndexPath", "Index Path");
            SetTerm("OptionscolumnHeaderServiceLocationTemplate", "Index location (template)");
            SetTerm("OptionscolumnHeaderServiceSourcePath", "Source path");
            SetTerm("OptionscolumnHeaderServiceState", "State");
            SetTerm("OptionscheckBoxServiceStartOutlook", "Start Outlook before action");
            SetTerm("OptionscheckBoxServiceCloseOutlook", "Close Outlook after action");
            SetTerm("SearchLVColumnLocation", "Location");
            // Trial texts follow. The wording assumes the caller has already decided that a trial
            // is not allowed; nothing in this class makes that decision.
            SetTerm("TryProfessionalNotPossible", "Sorry, trial period is not possible! Seems you already had a trial period before!");
            SetTerm("WizzardDiscoverFree", "Belmetra is going to index the following sources:");
            // {0} takes the name of the primary archive, shown in parentheses. With work.pst as
            // the argument, the text reads "primary PST archive (work.pst)".
            SetTerm("TextShowRestrictionDialog", "This version can open your primary PST archive ({0}) and local files! Switch to Belmetra Professional to get full access!");
            // The trial length appears as the number 14 only as text, here and in
            // WizzardIndexerTryProf two lines below. No value in this class links them, so a
            // changed trial length needs both texts edited by hand.
            SetTerm("TryProfessionalSuccess", "Successfully switched to Belmetra Professional (Trial)! Now you can try Belmetra Professional for 14 days!");
            SetTerm("SwitchFreeSuccess", "Successfully switched to Belmetra Free! Please note: Belmetra Free is not for commercial use!!");
            SetTerm("WizzardIndexerTryProf", "Try Belmetra Professional for 14 days (free)!");
            SetTerm("WizzardIndexerFreeFreeRestriction", "Belmetra Free indexes your personal Outlook Archive (PST) and your personal files! More Email Archives, Exchange Server and network files can be indexed by Belmetra Professional!");
            // {0} takes the name of the version the user can go on with. It sits in the middle of
            // a sentence, so the argument must read naturally after "continue to use".
            SetTerm("TrialLabel", "Thank you for trying Belmetra Professional! Your evaluation period has expired! You can continue to use {0} or buy a valid license of Belmetra Professional. Belmetra Professional offers you unlimited use of all Belmetra functions!");
            SetTerm("TrialButtonUseFree", "Use Free Version...");
            SetTerm("TrialButtonUseUnregistered", "Use unregistered Version...");
            SetTerm("tbcaptionRegisterRunAsFree", "Buy Belmetra Professional");
            SetTerm("SearchMenuTryBelmetraProfessional", "Try Belmetra Professional for free!");
            SetTerm("SearchMenuSwitchToBelmetraFree", "Switch to Belmetra Free!");
            SetTerm("SearchMenuItemOptions", "Options");
            SetTerm("SearchMenuItemIndexer", "Indexer");
            SetTerm("TrialLinkUpgrade", "Do you own a license of Belmetra 2? You might check out our upgrade specials! Click here!");
            SetTerm("RegisterButtonUpgrade", "I own a License of Belmetra 2 and would like to upgrade!");
            // Off, Zoom and Center are the choices under the Image preview entry. SearchMenuoff
            // further down holds the same word Off under a separate key.
            SetTerm("SearchMenuItemimagePreview", "Image preview");
            SetTerm("SearchMenuItemimagePreviewOff", "Off");
            SetTerm("SearchMenuItemimagePreviewZoom", "Zoom");
            SetTerm("SearchMenuItemimagePreviewCenter", "Center");
            SetTerm("Remove", "Remove");
            SetTerm("RemoveAll", "Remove all");
            // The Favorites keys cover the list page and the add dialog. Name, Short Key and Query
            // appear twice, as column headers and as field labels with colons, under separate
            // keys.
            SetTerm("FavoritesLabelFavorites", "Favorites:");
            SetTerm("FavoritesColName", "Name");
            SetTerm("FavoritesColShortKey", "Short Key");
            SetTerm("FavoritesColQuery", "Query");
            SetTerm("FavoritesUp", "Up");
            SetTerm("FavoritesDown", "Down");
            SetTerm("FavoritesTitel", "Organize Favorites");
            SetTerm("FavoritesEdit", "Edit...");
            SetTerm("FavoritesAddTitel", "Add Favorite");
            SetTerm("FavoritesAddName", "Name:");
            SetTerm("FavoritesAddShortKey", "Short key:");
            SetTerm("FavoritesAddQuery", "Query:");
            SetTerm("SearchToolbarHistory", "History");
            SetTerm("SearchToolbarFavorites", "Favorites");
            SetTerm("SearchToolbaraddToFavorites", "Add to Favorites...");
            SetTerm("SearchToolbarmanageFavorites", "Organize Favorites...");
            SetTerm("SearchMenuView", "View");
            SetTerm("SearchMenuPreview", "Preview");
            SetTerm("SearchMenuPreviewOnMotion", "Preview on Motion");
            SetTerm("SearchMenubottom", "Bottom");
            SetTerm("SearchMenuoff", "Off");
            SetTerm("SearchMenurightBorder", "Right");
            SetTerm("SearchMenupopup", "As Popup");
            SetTerm("SearchMenuextendedSearchFields", "Show extended Search Fields");
            SetTerm("SearchMenucustomizeColumns", "Customize Columns...");
            SetTerm("SearchMenucustomizeSearchFields", "Customize extended Search Fields");
            // Short button captions for the address book page. The "..." on Export marks the one
            // that opens a further dialog.
            SetTerm("OptionsAddressbookShow", "Show");
            SetTerm("OptionsAddressbookClear", "Clear");
            SetTerm("OptionsAddressBookExport", "Export...");
            SetTerm("OptionscheckBoxUseAdressbook", "Extract Email addresses while indexing and create Belmetra Address Book");
            SetTerm("OptionscheckBoxIndexOLBooks", "Index all Outlook Address Books");
            SetTerm("OptionsTabAddressbook", "Address Book");
            SetTerm("ETBCustomize", "Customize...");
            SetTerm("ETBToolTipextendedtoolStripCustomize", "Customize extended search fields...");
            SetTerm("OptionscheckBoxShowPreview", "Show Preview");
            // The message refers the user to the log file and carries no placeholder for the
            // failure details.
            SetTerm("SearchNoMove", "Item(s) could not be moved. Please see log file!");
            SetTerm("WizzardVersionDiscover", "Checking for latest version...");
            // The wizard navigation captions keep the angle brackets inside the value as arrow
            // marks, so "< Back" and "Next >" must keep their spaces and brackets to look like the
            // usual wizard buttons.
            SetTerm("WIZCancel", "Cancel");
            SetTerm("WIZBack", "< Back");
            SetTerm("WIZNext", "Next >");
            SetTerm("WIZFinish", "Finish");
            SetTerm("WizzardVersionCanceled", "Connection to Belmetra Update Service canceled!");
            SetTerm("WizzardRegisterSubtitle", "Use your existing registration key to register Belmetra or buy your key directly from www.product-home.example!");
            SetTerm("WizzardRegisterTitle", "Your Registration Data");
            SetTerm("WizzardVersionNoConnection", "Could not receive latest Version via internet! Please check your internet connection and try again!");
            // {0} takes the latest version number reported by the update check. For example, 3.1
            // gives "The latest Version is: 3.1."
            SetTerm("WizzardVersionOutOfDate", "Your Belmetra installation is out of date! The latest Version is: {0}. Press UPDATE to close the Wizard and install install the newest version! (Highly recommended!)");
            SetTerm("WizzardVersionUpdateNow", "Update now (Recommended)!");
            SetTerm("WizzardVersionLatestVersionInstalled", "You are installing the latest Version! No update required!");
            // A two-part message separated by a blank line. Yes answers the closing question, so
            // Yes means going on without updating.
            SetTerm("WizzardVersionNeedsUpdate", "The version you are about to install is out of date! Only the current version gives you the best Belmetra experience!\r\n\r\nAre you sure you want to proceed without updating? (NOT recommended!)");
            SetTerm("WizzardVersionLabelText", "Belmetra is checking for new updates at www.product-home.example!");
            SetTerm("WizzardVersionButtonStart", "Start");
            SetTerm("WizzardVersionSubtitle", "Install the latest update of Belmetra.");
            SetTerm("WizzardVersionTitle", "Update Belmetra");
            SetTerm("CONST_TellAFriendSubject", "I can find things in my Outlook again: With Belmetra!");
            // {0} takes the friend's name after "Dear". The space before the first CRLF is part of
            // the value, so the greeting line ends with a trailing space.
            SetTerm("CONST_TellAFriendBody", "Dear {0} \r\nI was just searching for an email of yours with my new Outlook tool called Belmetra! \r\nIt offers lightspeed search for emails, contact, appointments and local files!\r\nHave a look for yourself!\r\n\r\nYou can download the trial version here: http://www.product-home.example\r\n\r\n\r\n\r\nBest Regards\r\n");
            // {0} sits between two rows of asterisks with no line break after it. Unless the
            // inserted text ends with CRLF, the second row of asterisks follows on the same line
            // as the last line of that text.
            SetTerm("CONST_ErrorReportBody", "Belmetra for Outlook - Product Report**********************************************\r\n<<Please add your comment here.>>\r\n\r\n<<Your name here.>>\r\n\r\n\r\n**********************************************\r\n{0}**********************************************\r\n\r\nPlease note:\r\nThis mail or attached files may contain personal information about your software and hardware.\r\nFeel free to review or delete any information included in this message before you send it to us!\r\nThank you for your contribution! Your Belmetra Team\r\n");

            // The key combination appears only in the caption. Changing the shortcut itself leaves
            // this text stating Ctrl-F.
            SetTerm("OptionscheckBoxEnableShortcutWithinDialog", "Enable shortcut (Ctrl-F) within search dialog");

            // "*-wildcard" names the asterisk the search is repeated with. The hyphen joins the
            // symbol and the word in one token.
            SetTerm("OptionscheckBoxUseWildcard", "Repeat search with *-wildcard when no search result");

            SetTerm("SearchLVColumnExtension", "File Extension");

            // The key spelling DiabledByPolicy stays as written, because this literal string is
            // how the text is identified.
            SetTerm("DiabledByPolicy", "Action disabled by group policy!");

            SetTerm("OptionscheckBoxOnlyIndexawaketime", "Start indexing only during:");

            SetTerm("OptionsCheckBoxAttachments", "Index Attachments");

            SetTerm("tbcaptionUserGuide", "Belmetra User Guide");
            SetTerm("tbtooltipUserGuide", "Shows the Belmetra User Guide");
            SetTerm("SearchLVColumnFirstname", "First name");
            SetTerm("SearchLVColumnPhone", "Phone");

            // The dots are part of the key string and carry no meaning of their own. The key
            // differs from any key without dots, and must be passed with the same spelling, Seach
            // included.
            SetTerm("Dialog.Seach.ActionNotPossible", "Sorry, this action is not possible with the selected item!");

            // These ten tooltips and the ten ETB labels further down describe the same ten search
            // fields. Eight suffixes repeat the label's name, while Mailfolder and Archive
            // correspond by wording to ETBFolder and ETBStore.
            SetTerm("ETBToolTipextendedtoolStripDate", "Click on the button DATE and choose a range of date for your search query");
            SetTerm("ETBToolTipextendedtoolStripMailfolder", "Type in the name of the folder in which you want to search");
            SetTerm("ETBToolTipextendedtoolStripArchive", "Type in the name of the Outlook store in which you want to search");
            SetTerm("ETBToolTipextendedtoolStripAttachment", "Type in the name of the file type (e.g.: doc) in which you want to search");
            SetTerm("ETBToolTipextendedtoolStripFilename", "Type in a search word which is a part of a file name");
            SetTerm("ETBToolTipextendedtoolStripName", "Type in a first or last name in order to search in your Outlook contacts");
            SetTerm("ETBToolTipextendedtoolStripSubject", "Type in a search word which is a part of the Subject of an email");
            SetTerm("ETBToolTipextendedtoolStripFrom", "Type in the alias or the email address of the sender");
            SetTerm("ETBToolTipextendedtoolStripTo", "Type in the alias or the email address of the receiver");
            SetTerm("ETBToolTipextendedtoolStripCategory", "Type in the name of the Outlook category in which you want to search");

            // Both date labels end in a colon, unlike DialogDateStart further down, which holds
            // the bare word Start under a separate key.
            SetTerm("DialogDateLabelStart", "Start:");
            SetTerm("DialogDateLabelEnd", "End:");

            // Ctrl-X and Ctrl-K appear only inside the captions below. A different shortcut would
            // leave these texts naming the old keys.
            SetTerm("OptionsCheckboxShortcut", "Open Search Dialog on Shortcut");
            SetTerm("OptionscheckBoxShortcutCorrespondence", "Show correspondence on shortcut (Ctrl-X)");
            SetTerm("OptionsCheckBoxShortcutShowFolder", "Show selected folder on shortcut (Ctrl-K)");
            SetTerm("SearchDialogSearchFields", "Add/remove search fields...");
            SetTerm("CaptionDialogExtendedToolbarColumns", "Extended search fields");
            SetTerm("SearchDialogClear", "Clear");
            // The On and Off tooltips read as a pair, showing and hiding the same fields, and sit
            // under two keys so the text can follow the current state.
            SetTerm("SearchDialogTooltipDetailsOn", "Show extended search fields");
            SetTerm("SearchDialogTooltipDetailsOff", "Hide extended search fields");
            // Short ETB field labels with no punctuation. Their wording matches the tooltips
            // above, as noted there.
            SetTerm("ETBDate", "Date");
            SetTerm("ETBFolder", "Folder");
            SetTerm("ETBStore", "Store");
            SetTerm("ETBAttachment", "Attachment");
            SetTerm("ETBCategory", "Category");
            SetTerm("ETBTo", "To");
            SetTerm("ETBFrom", "From");
            SetTerm("ETBSubject", "Subject");
            SetTerm("ETBName", "Name");
            SetTerm("ETBFilename", "Filename");
            SetTerm("DialogDateCancel", "Cancel");
            SetTerm("DialogDateOK", "OK");
            SetTerm("DialogDateStart", "Start");
            SetTerm("DialogDateText", "Restrict date range");
            // {0} takes a day count. For example, 30 gives "Search restricted to 30 days."
            SetTerm("DialogDatePeriodDays", "Search restricted to {0} days.");
            SetTerm("SearchToolbarextractAddressesToolStripMenuItemText", "Extract Email addresses");
            SetTerm("SearchToolbarextractAddressesToolStripMenuItemTooltip", "Extracts Email addresses of selected items");

            // The doubled CRLF splits a short caption line from the longer explanation that
            // follows it.
            SetTerm("OptionsbuttonUseSharedIndex", "Use Shared Index Feature.\r\n\r\nWith the shared index feature you can use multiple external index sources additionally to your regular local index. Please see documentation for further information about using and creating shared indexes.");

            SetTerm("tbcaptionOnlineSupport", "Online Support");
            SetTerm("tbtooltipOnlineSupport", "Go to online support website!");
            SetTerm("SearchToolbarOpenPST", "Open PST File");
            // {0} takes the PST file that failed to open, placed at the end after the colon.
            SetTerm("SearchOpenPSTFailed", "Belmetra could not open the PST File: {0}");
            SetTerm("SearchLVColumnPSTPath", "PST Path");
            // The UNC column captions come in pairs with the plain path columns above and below,
            // each under its own key.
            SetTerm("SearchLVColumnPSTPathUNC", "PST Path UNC");
            SetTerm("SearchLVColumnLocalPathUNC", "Local Path UNC");

            SetTerm("DialogOptionsBrowserStartMessage", "Please press the Start button to begin..");
            SetTerm("OptionsBrowseDialogTitle", "Add Outlook Stores");
            // "Gray colored stores" describes how already-contained stores look in the list. The
            // text only states it; this class does not colour anything.
            SetTerm("OptionsBrowseDialogLabel", "To add Outlook stores to the index, please press the start button. Check all stores you want to add. Gray colored stores are already contained.");
            SetTerm("OptionsBrowseDialogButtonAccect", "Add stores");
            SetTerm("OptionsBrowseDialogButtonCancel", "Cancel");
            SetTerm("OptionsBrowseDialogButtonSelectAll", "Select all");
            SetTerm("OptionsBrowseDialogButtonUnselectAll", "Unselect all");
            SetTerm("OptionsBrowseDialogButtonStart", "Start");
            SetTerm("OptionsbuttonBrowseOutlook", "Add multiple folders...");

            SetTerm("OptionsIndexerButtonStart", "Start");
            SetTerm("OptionsIndexerButtonCancel", "Cancel");

            SetTerm("WizzardDiscoveryDone", "Done.");
            SetTerm("WizzardDiscover", "Discovering your Outlook Profile...");

            // The key says General while the stored text is AddOn. The value is what the tab
            // shows, so only the value decides the caption.
            SetTerm("OptionsTabPageGeneral", "AddOn");
            SetTerm("OptionsOptimizationDone", "Optimization was successful!");

            SetTerm("OptionsOptimizationFailed", "Optimization was not successful! Please see log file!");

            SetTerm("OptionsbuttonOptimize", "Optimize Index");

            SetTerm("OptionscheckBoxOptimize", "Always optimize index");

            SetTerm("DialogIndexSelectionUpdate", "Update");

            SetTerm("DialogIndexSelectionSearchAgain", "Search again");

            SetTerm("SearchAssistentStatus", "Missing Results? Click here.");

            // This text and the next differ in placeholder count. One count gives "5 shared index
            // sources", while 2 and 3 in the Full form give "2/3 shared index sources", with
            // arguments taken in index order.
            SetTerm("SearchSharedIndexOverviewNoBlocked", "{0} shared index sources");
            SetTerm("SearchSharedIndexOverviewFull", "{0}/{1} shared index sources");

            SetTerm("DialogIndexConnectionFailedState", "Connection to shared index failed!");
            // The unit, seconds, is stated only in the caption text, and the trailing colon leads
            // into the value field.
            SetTerm("OptionslabelSITimeOut", "Max. accepted timeout for connection to index (in sec.):");

            SetTerm("ErrorIndexConnectionBroken", "Index doesn't exist or is damaged!");

            SetTerm("ErrorIndexConnectionTimeout", "Index connection timeout! Check network!");

            SetTerm("OptionsButtonSIUpdate", "Update");
            SetTerm("OptionsButtonSIAdd", "Add index...");
            SetTerm("OptionsTabpageSharedIndex", "Shared Index");
            SetTerm("DialogSearchConnecting", "Connecting to shared index sources...");

            // {0} takes the connection error details between blank lines. Yes answers the closing
            // question, which excludes the index and restarts the search.
            SetTerm("DialogIndexConnectionFailedText", "Sorry, an problem occured while connecting to an shared index. Details:\r\n\r\n{0}\r\n\r\nDo you want to exclude this index from search and restart now?");
            SetTerm("DialogIndexConnectionFailedCaption", "No connection to shared index");

            SetTerm("SearchToolbarIndexSelectText", "Shared Index Overview");
            SetTerm("SearchToolbarIndexSelectTooltip", "Shared Index Overview - Include/Exclude index sources for search");

            SetTerm("DialogIndexSelectionDesc", "Additional (shared) Index locations included in search. To exclude an index please uncheck it and start the search again.");
            SetTerm("DialogIndexSelectionCaption", "Shared Index Overview");

            SetTerm("SearchLVColumnIndexSource", "Index Source");
            SetTerm("OptionsGroupboxIndexContent", "Content of (local) index");
            SetTerm("ApplicationMessageSharedIndexNoPath", "No Shared Index in use!");
            SetTerm("OptionsGroupboxSI", "Shared Index Locations");
            // In a regular C# literal each doubled backslash becomes one, so the user sees the
            // example path with single backslashes.
            SetTerm("OptionsSIPath", "Paths to shared index (e.g. C:\\myindex\\Reading):");
            SetTerm("OptionsButtonSIRemove", "Remove");
            // No placeholder, so the missing path is not named in this message.
            SetTerm("ApplicationMessageSharedIndexNotExists", "The shared index doesn't exist or is damaged. Please check the path agian or see your administrator!");
            // {0} takes the item count of the shared index. For example, 1500 gives "Shared Index
            // contains 1500 items."
            SetTerm("ApplicationMessageSharedIndexContains", "Shared Index contains {0} items.");

            SetTerm("OptionsSIPathChangeText", "Browse...");
            SetTerm("OptionsCheckBoxCategories", "Index Outlook Categories");
            SetTerm("SearchLVColumnCategories", "Categories");
            SetTerm("OptionscheckBoxOOMOnly", "Use pure OOM methods for indexing");
            SetTerm("IndexingSkipped", "Folder skipped (see Policies)");

            SetTerm("SearchLVColumnConversationIndex", "Conversation Index");
            SetTerm("SearchLVColumnEntryID", "Entry ID");
            SetTerm("SearchLVColumnSentitivity", "Sensitivity");

            // DialogRebuild.Text and DialogRebuild.Label are separate keys that share a prefix
            // before the dot. The dots belong to the key strings and must be kept when they are
            // looked up.
            SetTerm("DialogRebuild.Text", "Reset Index?");
            SetTerm("DialogRebuild.Label", "Belmetra is going to reset the index and rebuild it now! That ensures your index is always up to date. Do you want to reset the Belmetra index now?");
            SetTerm("IndexerOverviewTimeSinceLastRebuild", "Last time index was created: ");
            // A dotted key in the same style as the DialogRebuild keys above. Its caption speaks
            // of cleaning the index while the keys speak of a rebuild, and the wording, not the
            // key, is what the user reads.
            SetTerm("Options.CheckBox.AskBeforeRebuild", "Always ask before cleaning index");
            SetTerm("OptionscheckBoxRebuild", "Clear index automatically, every:");

            SetTerm("SearchLVColumnIndexDate", "Indexed");
            SetTerm("SearchLVColumnLID", "Belmetra ID");
            SetTerm("SearchLVColumnModificationDate", "Modified");
            SetTerm("SearchLVColumnCreationDate", "Created");
            SetTerm("CaptionDialogColumns", "Select Columns");
            SetTerm("SearchToolbarColumns", "Customize Columns...");
            SetTerm("Preview.Name", "Name");
            SetTerm("Preview.Path", "Path");
            SetTerm("Preview.From", "From");
            SetTerm("Preview.To", "To");
            SetTerm("RunningCurrentVersion", "Latest version is installed. No update required!");
            SetTerm("RunningInternalVersion", "Internal version is installed. No update required!");

            // {0} takes the newly installed version number. The many CRLF pairs lay out paragraphs
            // and a signature, so removing one merges lines in the shown message.
            SetTerm("DialogNewVersionInstalledLabel", "Belmetra was updated successfully. You are now running version {0}.\r\n\r\nPlease use the Belmetra auto-update feature to keep your installation up to date.\r\n\r\nYour existing settings are out of date! Belmetra needs to reset the settings due to major internal changes! Please review these settings!\r\nGood news: There are some new very useful features which will help you to use Belmetra better than ever!\r\n\r\n\r\n\r\nEnjoy!\r\nThe Belmetra Team");
            SetTerm("OptionsButtonResetSearchDialog", "Reset dialog");
            // Arguments run as message first and store second here. MsgOnMsgStoreError on the next
            // line takes them the other way round, store as {0} and message as {1}, so the two
            // texts cannot be formatted with the same argument order.
            SetTerm("MsgOnCriticalError", "General Warning (Critical)! An Outlook store has caused an error! That may result in problems to detect moved/deleted items in the index!\r\nMessage: {0}\r\nStore: {1}");
            SetTerm("MsgOnMsgStoreError", "General Store Warning! An Outlook store has caused an error! That may result in problems to detect moved/deleted items in the index!\r\nStore: {0}\r\nMessage: {1}");
            // Single placeholder for the message. There is no store argument in this variant.
            SetTerm("MsgOnClientError", "General Client Warning! Outlook has caused an error! That may result in problems to detect moved/deleted items in the index!\r\nMessage: {0}");
            SetTerm("OptionsCheckBoxShowGeneralWarnings", "Show general warnings");
            // The leading space separates this fragment from the count placed before it. The same
            // applies to the other fragments below that start with a space.
            SetTerm("IndexerJobFilesRemoved", " items removed");
            SetTerm("ApplySettings", "Settings have changed! Apply before leaving?");
            SetTerm("SearchLVColumnPath", "Path");
            SetTerm("SearchToolbarOpenUnderlyingLocalFolder", "Open parent file folder");
            SetTerm("SearchToolbarHelpText", "Online help for search syntax");
            SetTerm("SearchToolbarHelpTooltip", "Online help for search syntax");
            SetTerm("SearchToolbarReplyText", "Reply");
            SetTerm("SearchToolbarReplyToAllText", "Reply To All");
            SetTerm("SearchToolbarForwardMailText", "Forward Mail");
            SetTerm("TrialButtonBuy", "Buy Belmetra");
            SetTerm("DialogProxySettingsText", "Please edit your personal Proxy Settings here. Password data is not stored due to security reasons.\r\n\r\nFor further infomation please visit our website or read the FAQs!");
            SetTerm("OptionsButtonCustomProxySettings", "Settings...");
            SetTerm("OptionscheckBoxAskForCustomProxySettings", "Ask for Custom Proxy Settings when Updating");
            SetTerm("UpdatesDisabled", "Updates disabled by organization policy settings!");
            SetTerm("IndexerDeleteExistingIndex", "Do you want to clear the existing index?");
            SetTerm("AlreadyRegistered", "Belmetra is already registered! Thank you!");
            SetTerm("WizardPressStartWhenRootExisting", "There are already stores added. These settings are overwritten by this action! Do you want to proceed anyway?");
            SetTerm("OptionsRemoveFolder", "You are about to remove a store from Belmetra! The store's items stay in the Belmetra archive! You can remove these elements from the index by pressing the 'reset' button first! Proceed?");
            SetTerm("OptionsSelectFolderFirst", "Please select a folder or store!");
            SetTerm("OptionsButtonResetStoreTooltip", "Removes a single folder or store from the index (without the need to clear the whole index). Please read the manual for further information.");
            SetTerm("OptionsButtonResetAllStoresTooltip", "Clears the whole index for a complete rebuild.");
            // {0} takes the number of removed items. For example, 12 gives "12 items were removed
            // from the index!".
            SetTerm("OptionResetRemovedItems", "{0} items were removed from the index! Please start the indexer to refresh the index!");
            SetTerm("OptionResetStore", "You are going to clear all items of this store/folder and its subfolders from the index! Proceed?");
            SetTerm("OptionsButtonResetStore", "Reset Folder Index");
            SetTerm("OptionsButtonResetAllStores", "Reset Index");
            // A two-line warning split by one CRLF. It has no question and no placeholder, so it
            // reads as an OK-only message.
            SetTerm("StartupIndexOutofDate", "The new Belmetra version requires a reset of your index!\r\nIf you want to save your existing index, please do this now BEFORE pressing OK!");
            SetTerm("SearchLVColumnDueDate", "Due Date");
            SetTerm("SearchLVColumnSend", "Sent");
            SetTerm("SearchLVColumnReceived", "Received");
            SetTerm("SearchLVColumnSize", "Size");
            SetTerm("SearchLVColumnStarttime", "Start");
            SetTerm("SearchLVColumnName", "Name");
            SetTerm("SearchLVColumnCompany", "Company");
            SetTerm("SearchLVColumnBirthday", "Birthday");
            SetTerm("SearchLVColumnFilename", "File");
            SetTerm("OptionsGroupLanguage", "Language");
            SetTerm("OptionslableLanguage", "Language (Outlook restart required):");
            SetTerm("OptionsPreventOverflow", "Automatic cache cleanup to minimize memory usage");
            SetTerm("QuitWizard", "Are you sure you want to quit the wizard?");
            // {0} takes a duration already turned into text. With "3 days", the result is "3 days
            // ago".
            SetTerm("OptionsMarkerDesc", "{0} ago");
            SetTerm("OptionsClearIndex", "Clear Index");
            SetTerm("IndexerButtonNewIndexTooltip", "Refreshes selected stores in the existing index!");
            SetTerm("IndexerButtonStartTooltip", "Start indexing new items!");
            SetTerm("IndexerButtonStopTooltip", "Stop the Indexer!");
            // The one-hour pause limit appears as text in this tooltip and again in IndexerPaused
            // further down. Nothing here ties it to a stored duration.
            SetTerm("IndexerButtonPauseTooltip", "Pause the indexer! After max. 1 hour the process will be resumed again automatically!");
            SetTerm("IndexerButtonHideTooltip", "Hide this dialog (Indexer keeps running in the background)!");
            SetTerm("IndexerButtonDetailsTooltip", "Show or hide details!");
            SetTerm("AreYouSure", "Are you sure?");
            // Three placeholders on three lines split by CRLF: last index, indexed count and
            // skipped count. Arguments "yesterday", 900 and 4 give "Last index: yesterday",
            // "Indexed Items: 900" and "Skipped Items: 4" on separate lines.
            SetTerm("LongDesc", "Last index: {0}\r\nIndexed Items: {1}\r\nSkipped Items: {2}");
            SetTerm("NotIndexed", "Not indexed");
            SetTerm("IndexerRunning", "Indexer is running! Please stop indexer first!");
            SetTerm("SearchInfoDescToday", "Today");
            SetTerm("SearchInfoDescMonth", "This Month");
            SetTerm("SearchInfoDescWeek", "This Week");
            SetTerm("SearchInfoDescUnread", "Unread E-Mails");
            // These two values end in a space so that a name or subject can follow directly. There
            // is no placeholder for it.
            SetTerm("SearchInfoDescConversation", "Conversation of ");
            SetTerm("SearchInfoDescFindmorelike", "Find more like ");
            SetTerm("LookeeProblemOpeningOutlookItem", "Belmetra has a problem opening Outlook item! Please ensure that your index is up to date!");
            // The leading space lets a count sit directly in front of it, as in "3 selected".
            SetTerm("SearchSelected", " selected");
            SetTerm("tbcaptionToday", "Today");
            SetTerm("tbtooltipToday", "Shows all elements new today!");
            SetTerm("tbcaptionWeek", "Week");
            SetTerm("tbtooltipWeek", "Shows all elements new in this week!");
            SetTerm("tbcaptionUnread", "Unread");
            SetTerm("tbtooltipUnread", "Shows all unread mails!");
            // The quoted option name inside the text must match the caption of
            // OptionscheckBoxReadUnreadSupport for the instruction to be followed. The two texts
            // are separate strings with no link between them.
            SetTerm("ActivateReadUnreadSupport", "To enable this feature please activate 'Read/Unread-Support' in the options dialog and perform a new index!");
            SetTerm("SearchtoolStripMenuItemSetAsRead", "Set as Read");
            SetTerm("SearchtoolStripMenuItemSetAsReadToolTip", "Set selected Mails as read (in Outlook!)");
            SetTerm("SearchtoolStripMenuItemSetUnread", "Set as Unread");
            SetTerm("SearchtoolStripMenuItemSetUnreadToolTip", "Set selected Mails as unread (in Outlook!)");
            SetTerm("SearchtoolStripMenuItemIncludeOnlyUnread", "Unread Mails");
            SetTerm("SearchtoolStripMenuItemIncludeOnlyUnreadToolTip", "Unread Mails");
            SetTerm("OptionscheckBoxReadUnreadSupport", "Show Read/Unread state of E-Mails in search dialog");
            SetTerm("OptionsgroupBoxReadUnreadSupport", "Display E-Mail States");

            // The same caption appears under OptionsRebuild further down. The two keys are
            // independent, so editing one leaves the other unchanged.
            SetTerm("OptionscheckBoxRebuildIntervall", "Refresh index (slow) every:");
            SetTerm("OptionscheckBoxNoRebuildDuringWorktime", "Not during working time");
            SetTerm("OptionscheckBoxQuickIndexIntervall", "Index items automatically, every:");
            SetTerm("OptionscheckBoxNoQuickindexDuringWorktime", "Don't perform index from:");
            SetTerm("OptionscheckBoxQuickindexOnNewElements", "Index new/modified items! Min. count:");
            // {0} takes the directory and {1} the error text, on separate lines, and the closing
            // "Retry?" makes Yes mean trying again. ErrorDeleting on the next line has the same
            // layout.
            SetTerm("ErrorCreate", "The Directory {0} could not be created:\r\n{1}\r\nRetry?");
            SetTerm("ErrorDeleting", "The Directory {0} could not be deleted:\r\n{1}\r\nRetry?");

            // Three placeholders: the source directory, the target directory and the error text,
            // in that order. Arguments A, B and "access denied" give "The Directory A could not be
            // moved to B:" with the error on the following line.
            SetTerm("ErrorMoving", "The Directory {0} could not be moved to {1}:\r\n{2}\r\nRetry?");
            SetTerm("RegistrationCompleteWRONG", "Wrong key! Belmetra is NOT registered! Please receive your key on the Belmetra website!");
            SetTerm("RegistrationCompleteOK", "Valid key! Belmetra is now registered! Thank you for using Belmetra!");
            SetTerm("RegisterLabelEmail", "Registered User/Organization (see Invoice):");
            SetTerm("RegisterLabelKey", "Registration Key:");
            SetTerm("RegisterLabelNoKey", "Do you want to get a license of Belmetra 2010?");
            SetTerm("RegisterLabelInfo", "Please enter your registration information below and click the Register button!");
            SetTerm("RegisterButtonBuy", "I am a new Belmetra customer!");
            SetTerm("RegisterButtonLost", "I lost my license key!");
            SetTerm("RegisterButtonRegister", "Register");
            SetTerm("RegisterButtonClose", "Close");
            SetTerm("RegisterTitle", "Register Belmetra");
            SetTerm("OptionsLabelPreviewCharacters", "Maximum size of preview (characters)! Reduce this to save disk space!");
            // {0} takes the number of stores or folders. For example, 4 gives "Going to index 4
            // stores or folders!".
            SetTerm("WizzardIndexStoreCount", "Going to index {0} stores or folders!");
            SetTerm("WizzardIndexerButtonStart", "Start");
            SetTerm("WizzardIndexerButtonCancel", "Cancel");
            SetTerm("WizzardIndexerButtonAddStore", "More Options...");
            SetTerm("WizzardIndexerButtonAccept", "Accept");
            // The text tells the user to press 'Options...', while the button caption set two
            // lines above for WizzardIndexerButtonAddStore is "More Options...". The two values
            // are separate strings and are not checked against each other.
            SetTerm("WizzardIndexerChooseText", "Please press 'Start' to explore available Outlook Stores. Please check the stores you want to index automatically. Press 'Options...' to add stores manually.");
            SetTerm("WizzardIndexerNoStoresSure", "You have not checked at least one store to be indexed! Are you sure?");

            SetTerm("IndexerButtonHide", "Hide");

            SetTerm("IndexerOverviewTimeSinceLastIndex", "Start of last index process: ");

            SetTerm("OverviewIndexerRunning", "Indexer running! No stats available during indexing progress!");
            SetTerm("IndexerButtonRefresh", "Refresh");
            SetTerm("IndexerTabPageOverview", "Overview");
            SetTerm("IndexerTabPageProgress", "Progress");
            // {0} takes the item count and {1} a duration text. Arguments 1200 and "3 days" give
            // "Index contains 1200 items. Last index started 3 days ago!".
            SetTerm("IndexerOverviewIdle", "Index contains {0} items. Last index started {1} ago!");
            // {0} is the current folder number and {1} the total. For example, 7 and 40 give
            // "Exploring 7 of 40 Folders".
            SetTerm("IndexerOverviewRunningExploring", "Exploring {0} of {1} Folders");
            SetTerm("IndexerOverviewRunningIndexing", " new items indexed...");
            SetTerm("IndexerOverviewFatalError", "An Error occured! Please see details!");
            SetTerm("IndexerOverviewCriticalError", " (Please see details!)");
            // Leading space and no placeholder, so a number written directly before it reads, for
            // example, "5 days".
            SetTerm("Days", " days");
            SetTerm("SearchToolbarResearchInclude", "Repeat search including only...");
            SetTerm("SearchToolbarResearchIncludeToolTipText", "Perform this search again, including only items like the selected item!");
            SetTerm("SearchToolbarResearchHiding", "Repeat search hiding...");
            SetTerm("SearchToolbarResearchHidingToolTipText", "Perform this search again, hiding all items like the selected item!");

            SetTerm("SearchToolbarResearchSameDay", "Same Day");
            SetTerm("SearchToolbarResearchSameWeek", "Same Week");
            SetTerm("SearchToolbarResearchSameMonth", "Same Month");
            SetTerm("SearchToolbarResearchSameFolder", "Same Folder");
            SetTerm("SearchToolbarResearchSameSender", "Same Sender");
            SetTerm("SearchToolbarResearchSameStore", "Same Store");
            SetTerm("SearchToolbarResearchSameSubject", "Same Subject");

            SetTerm("IndexerResuming", "Resuming..");
            // Ends in a colon and a space so that a time can follow directly.
            SetTerm("IndexerResumedAt", "Resumed at: ");
            SetTerm("IndexerPause", "Paused!");
            SetTerm("IndexerPaused", "Paused! After 1 hour the process is resumed automatically!");
            SetTerm("IndexDescriptionQuickindex", "Indexer running...");
            SetTerm("IndexerToolStripButtonStartText", "Start");
            SetTerm("IndexerToolStripButtonStopText", "Stop");
            SetTerm("IndexerToolStripButtonRebuildText", "Refresh");
            SetTerm("IndexerToolStripButtonPauseText", "Pause");
            SetTerm("IndexerToolStripButtonHideDetailsText", "Details");
            SetTerm("IndexerToolStripButtonResumeText", "Resume");
            // {0} takes the finish time and {1} the duration text. IndexerQuickindexFinished on
            // the next line takes the same arguments in the same order.
            SetTerm("IndexerRebuildFinished", "Refresh finished successfully at {0}. Duration: {1}.");
            SetTerm("IndexerQuickindexFinished", "Indexer finished successfully at {0}. Duration: {1}.");
            // Both start texts end in a space, ready for a time to follow directly.
            SetTerm("IndexerStartedRebuild", "Index refresh started at ");
            SetTerm("IndexerStartedQuickindex", "Indexer started at ");
            // No space before "min", so 5 gives "Remaining time: 5min". The value is expected in
            // minutes.
            SetTerm("IndexerRunningWithTime", "Index running. Remaining time: {0}min");
            SetTerm("IndexerIndexedItemsShort", "Indexed {0} items!");
            SetTerm("OptionsShowMessageWhenOutlookClosing", "Show warning when Outlook is closed while indexing");
            SetTerm("QuitOutlookText", "You are about to close Outlook! Belmetra is currently indexing your Outlook data!\r\n\r\nNote: Please restart the indexer next time you open Outlook to keep your index up-to-date! Or leave this dialog open until the indexing process has completed.");
            SetTerm("QuitOutlook", "Close Outlook");
            SetTerm("OptionsGroupBoxProxy", "Proxy Settings");
            SetTerm("OptionsGroupSearchWindows", "Search Dialog Settings");
            SetTerm("OptionsCheckBoxSearchWindows", "Open new search dialogs for every search request");
            SetTerm("OptionsCheckBoxProxy", "Use Default Proxy Settings");
            SetTerm("SearchToolbarCopyToFolderText", "Copy items to Folder...");
            SetTerm("SearchToolbarCopyToFolderTooltip", "Copy selected items to Outlook folder");
            // {0} takes the item count and {1} the target folder, with a note after a blank line.
            // The move text on the next line uses the same order, and the delete text takes only
            // the count.
            SetTerm("SearchContextMessageCopy", "Do you want to copy {0} Outlook items to folder: {1}?\r\n\r\nPlease note: Copied files stay in index until a index refresh is performed!");
            SetTerm("SearchContextMessageMove", "Do you want to move {0} Outlook items to folder: {1}?\r\n\r\nPlease note: Moved files stay in index until a index refresh is performed!");
            SetTerm("SearchContextMessageDelete", "Do you want to delete {0} selected Outlook items?\r\n\r\nPlease note: Deleted items stay in index until a refresh is performed!");
            SetTerm("SearchToolbarShowUnderlyingItemText", "Open underlying Outlook Item");
            SetTerm("SearchToolbarShowUnderlyingItemTooltip", "Open Outlook item which contains the selected attachment");
            SetTerm("NotifyIndexerStarted", "Belmetra started a refresh of your search index!");
            SetTerm("IndexerIndexerRunning", "Indexer running!");
            SetTerm("SearchTabJournal", "Journal");
            SetTerm("SearchToolbarMoveToFolderText", "Move to Folder");
            SetTerm("SearchToolbarMoveToFolderTooltip", "Move to Folder");
            SetTerm("SearchToolbarDeleteText", "Delete item");
            SetTerm("SearchToolbarDeleteTooltip", "Delete item");
            SetTerm("SearchToolbarCategorizeText", "Categorize");
            SetTerm("SearchToolbarCategorizeTooltip", "Categorize");
            // These three end in a space, so a contact name follows directly, as in "Mails from "
            // plus a name.
            SetTerm("SearchContextMenuCorrespondenceWith", "Conversation with ");
            SetTerm("SearchContextMenuCorrespondenceTo", "Mails to ");
            SetTerm("SearchContextMenuCorrespondenceFrom", "Mails from ");
            SetTerm("SearchToolbarBetweenText", "Timespan Between");
            SetTerm("SearchToolbarBetweenTooltip", "Show all messages in timespan between selected mails");
            SetTerm("UpdaterPressStart", "Please press 'Start' to get the latest update!");

            SetTerm("ApplicationVersionTooOldProceed", "CAUTION:\r\nYour are running Belmetra this an older Version of Outlook! Belmetra is designed to run with Outlook 2003 or higher!\r\n\r\nDo you want to abort configuration (recommended)?");

            // {0} takes the new update version. The steps are indented with two spaces after each
            // CRLF, so they show as an indented list in the message.
            SetTerm("UpdaterReinstallationRequired", "Attention: We are constantly making Belmetra better! The new Update {0} requires a reinstallation of Belmetra!\r\n\r\nPlease follow the following steps (that takes about 2 Minutes:)\r\n  - Close Outlook\r\n  - Uninstall the current installation\r\n  - Download the lastest Version of Belmetra here: www.product-home.example\r\n  - Install the new version\r\n  - Restart Outlook\r\n\r\n\r\nThank you! Your Belmetra Team");

            SetTerm("ApplicationActionConversation", "This action shows the conversation with a selected contact or mail!\r\n\r\nPlease select a mail item or a contact item first!");

            SetTerm("ApplicationActionFindMore", "This actions shows you all mails that are related to a selected mail!\r\n\r\nPlease select a mail item first!");

            SetTerm("ApplicationAutoIndexingOff", "Auto Indexing off!");

            SetTerm("ApplicationCheckingIndexerState", "Checking indexer state...");

            SetTerm("ApplicationIndexingInProgress", "Indexing in progress...");

            SetTerm("ApplicationMessageIndexContains", "Index contains {0} items.");

            SetTerm("ApplicationMessageIndexingTimerStarted", "Indexing timer started..");

            SetTerm("ApplicationMessageIndexNotExists", "The index doesn't exist or is damaged. Please refresh it!");
            // Yes answers the closing question, so Yes means starting the indexer now.
            SetTerm("ApplicationMessagePerformCompleteIndex", "Please perform indexing to make sure new stores and folders are available for searching!\r\n\r\nDo you want to start the indexer now?");
            // The next-run labels end in a space or in "Today, ", leaving the time to be added
            // after them.
            SetTerm("ApplicationNextIndex", "Next Index: ");
            SetTerm("ApplicationNextRebuild", "Refresh: ");
            SetTerm("ApplicationNextRebuildToday", "Refresh: Today, ");

            SetTerm("ApplicationSleepTime", "Index sleep time: No indexing!");
            SetTerm("ApplicationNotAwaketime", "Out of indexing schedule: No indexing!");

            // {0} takes the new version and {1} the installed one, in that order. For example, 3.2
            // and 3.1 give "version 3.2 is available" and "the older version 3.1".
            SetTerm("ApplicationUpdate", "The new Belmetra version {0} is available!\r\nYour are currently running the older version {1}!\r\n\r\nUpdate takes just a minute.\r\nDo you want to install the latest Version now?");

            SetTerm("IndexerCheckboxRebuild", "Refresh index!");
            SetTerm("IndexerColumnMessage", "Message");
            SetTerm("IndexerColumnProgress", "Progress");
            SetTerm("IndexerColumnTask", "Task");
            SetTerm("IndexerCompletingIndex", "Completing Index..");
            SetTerm("IndexerContextIndexer", "Indexer");
            SetTerm("IndexerContextOptions", "Options");
            SetTerm("IndexerContextSearch", "Search");
            SetTerm("IndexerCreatingNewIndex", "Creating new index..");
            // Ends in a colon and a space so that an error text can follow directly.
            SetTerm("IndexerErrorWhileIndexing", "Error while indexing: ");
            SetTerm("IndexerErrorWhileIndexingSendReport", "Error while indexing, please see report!");
            // {0} takes the item count and {1} the duration. The second sentence follows on a new
            // line after CRLF.
            SetTerm("IndexerIndexedItems", "Indexed {0} items. Indexing took {1}.\r\nBelmetra is ready to search now!");
            SetTerm("IndexerIndexingCanceled", "Indexing canceled!");
            SetTerm("IndexerIndexingCanceledUser", "Indexing canceled by user!");
            SetTerm("IndexerJobExploringFolders", "Exploring folders...");
            // The fragments from here to IndexerJobFoldersFound start with a space, so a count
            // goes directly in front of each one.
            SetTerm("IndexerJobFilesIndexed", " items indexed");
            SetTerm("IndexerJobFilesSkipped", " items skipped");
            SetTerm("IndexerJobFoldersFound", " folders found");
            // {0} takes the finished folder count and {1} the total. For example, 3 and 10 give "3
            // of 10 folders indexed".
            SetTerm("IndexerJobFoldersIndexed", "{0} of {1} folders indexed");
            SetTerm("IndexerJobIndexing", "Indexing...");
            // This value and IndexerJobOpening and IndexerJobStore below end in a space, so a name
            // follows directly after each one.
            SetTerm("IndexerJobIndexingFolder", "Indexing ");
            SetTerm("IndexerJobNewItems", " items indexed");
            // {0} takes the item count and {1} the minutes left, with no space before "min". For
            // example, 250 and 4 give "250 items indexed. Time remaining: 4min".
            SetTerm("IndexerJobNewItemsIndexTimeRemaining", "{0} items indexed. Time remaining: {1}min");
            SetTerm("IndexerJobOpenFolders", "Open Folders..");
            SetTerm("IndexerJobOpening", "Opening ");
            SetTerm("IndexerJobStore", "Store ");
            SetTerm("IndexerJobWarning", "Warning: ");
            SetTerm("IndexerLabelFolderProgress", "Default");
            SetTerm("IndexerNewItemsIndexed", "items indexed");
            SetTerm("IndexerNoHelpFile", "No help file available at: ");
            SetTerm("IndexerOptimizingIndex", "Optimizing Index..");
            // No leading space, so a number written just before it gives text such as "42%
            // indexed". A percent sign is literal text in String.Format as well.
            SetTerm("IndexerPercentIndexed", "% indexed");
            SetTerm("IndexerStoppedIndexing", "Stopped indexing by user!");
            SetTerm("IndexerUpdatingSettings", "Updating Settings..");
            // Generic button captions. No, Yes, Cancel and OK are spread across this table under
            // bare keys, apart from the dialog-specific keys for similar buttons.
            SetTerm("No", "No");
            SetTerm("OptionsAlreadyIncluded", "Choosen store is already included!");
            SetTerm("OptionsButtonAddLocal", "Add Local Folder...");
            SetTerm("OptionsButtonAddOutlook", "Add Outlook Store...");
            SetTerm("OptionsButtonApply", "Apply");
            SetTerm("OptionsButtonCancel", "Cancel");
            SetTerm("OptionsButtonChangeColor", "Change Text Color...");
            SetTerm("OptionsButtonChangePath", "Change...");
            SetTerm("OptionsButtonClearHistory", "Clear History");
            SetTerm("OptionsButtonClearLog", "Clear Log File");
            // The Options button captions run alphabetically by key from here. A "..." suffix
            // marks the buttons that open a further dialog.
            SetTerm("OptionsButtonExtentions", "Check Extensions");
            SetTerm("OptionsButtonRemove", "Remove");
            SetTerm("OptionsButtonRestore", "Restore Defaults");
            SetTerm("OptionsButtonShowLog", "Show Log File");
            SetTerm("OptionsCheckBoxBallon", "Show Balloon pop up Information");
            SetTerm("OptionsCheckBoxCheckForUpdates", "Check for Updates");
            SetTerm("OptionsCheckBoxDeleteAttachmentAfterIndexing", "Delete Attachments After Indexing");
            SetTerm("OptionsCheckBoxRemoveAttachments", "Remove Attachments after Indexing");
            SetTerm("OptionsCheckBoxSearchHistory", "Use search history to store your search queries");
            SetTerm("OptionsCheckBoxSkip", "Skip encrypted items (avoids Security Dialog)");
            SetTerm("OptionsCheckBoxSleepMode", "Sleep mode:");
            SetTerm("OptionsCheckBoxSystray", "Show Belmetra Icon in System tray");
            SetTerm("OptionsCheckBoxUpdate", "Update Index automatically");
            SetTerm("OptionsClearHistoryConfirm", "Do you really want to clear the search history?");
            SetTerm("OptionsCloseFolder", "Choosen folder or a parent folder is already included!");
            SetTerm("OptionsDeleteLogConfirm", "Do you really want to delete your logging file?");
            SetTerm("OptionsErrorGetNewStore", "Error GetNewStore: ");
            SetTerm("OptionsErrorStore", "Error on opening store: ");
            SetTerm("OptionsGroupBoxAutomaticIndex", "Automatic Indexing");
            SetTerm("OptionsGroupBoxDataStore", "Data storage");
            SetTerm("OptionsGroupBoxFiles", "Advanced index options");
            SetTerm("OptionsGroupBoxGeneral", "General Settings");
            SetTerm("OptionsGroupBoxHighlight", "Highlighting");
            SetTerm("OptionsGroupBoxHistory", "Search Query History");
            SetTerm("OptionsGroupBoxLogging", "Logging");
            SetTerm("OptionsGroupBoxRestriction", "Restriction");
            SetTerm("OptionsGroupBoxSystem", "System Performance and Indexing Speed");
            SetTerm("OptionsHighlightColorText", "Color for highlighting yourself:");
            SetTerm("OptionsIndexPath", "Local index data path");
            SetTerm("OptionsIndexPathStatus", "Index status");
            SetTerm("OptionsIndexPatterns", "Index files with extensions:");
            SetTerm("OptionsIndexQuick", "Index items every:");
            // The minimum intervals, 5 minutes and 1 day, exist only as words in these texts. A
            // changed limit needs a matching edit here.
            SetTerm("OptionsInvervalQuickTooLarge", "The Quickindex interval is larger than the refresh interval! That doesn't make sense!");
            SetTerm("OptionsInvervalQuickTooSmall", "Inverval for indexer too small! Minimum: 5 Minutes!");
            SetTerm("OptionsInvervalRebuildTooSmall", "Inverval for refresh index too small! Minimum: 1 Day!");
            SetTerm("OptionsLogFileLevel", "Log File Detail Level:");
            SetTerm("OptionsMainTitle", "Belmetra Options");
            // Ends in a space so that the limit value can follow on the same line.
            SetTerm("OptionsMaximumResult", "Maximum results to return on each search: ");
            // "Working time from: " and the bare "to" on the next key frame two time fields,
            // reading as "Working time from: 08:00 to 17:00" when the times sit between and after
            // them.
            SetTerm("OptionsNoIndexFrom", "Working time from: ");
            SetTerm("OptionsNoIndexTo", "to");
            SetTerm("OptionsOnlyRoots", "You can only add root stores to the index! To add the selected folder to the index, please add the parent store!");
            SetTerm("OptionsOpen", "Open...");
            SetTerm("OptionsOpening", "Opening ");
            SetTerm("OptionsOwnAddress", "Your Email Addresses and Aliases of yourself:");
            SetTerm("OptionsPatterns", "Patterns:");
            // The example shows the pattern form shown to the user: wildcards separated by a
            // semicolon and a space.
            SetTerm("OptionsPatternsWrong", "Format is *.txt; *.msg");
            SetTerm("OptionsRebuild", "Refresh index (slow) every:");
            SetTerm("OptionsResetConfirm", "Do you really want to reset your settings?");
            SetTerm("OptionsSpeedDesc", "Regulate the speed of the indexer. A fast indexer will use more of the system's resources while indexing. IMPORTANT: You can change speed even DURING indexing!");
            SetTerm("OptionsSpeedFast", "Fast");
            SetTerm("OptionsSpeedSlow", "Slow");
            SetTerm("OptionsStatus", "Status");
            SetTerm("OptionsStoresAndFolders", "Stores/folders in local index (+ time since last indexing):");
            SetTerm("OptionsTabPageSystem", "System");
            SetTerm("OptionsTabPageIndex", "Indexer");
            SetTerm("OptionsTabPageIndexDetails", "Index Details");
            SetTerm("OptionsTabPageSearching", "Searching");
            SetTerm("SearchEmpty", "Search string is empty! Please type in your search text!");
            SetTerm("SearchJobDisplayTime", "Display time: ");
            SetTerm("SearchJobIndexingInProgress", "Indexing in progress! Items currently indexed: ");
            SetTerm("SearchJobIndexIsEmpty", "Index is empty or damaged! Please run the indexer first!");
            SetTerm("SearchJobIndexNotUptodate", "No search results! Is your index up-to-date?");
            // Spaces at both ends make this a middle fragment, with a count before it and a
            // location or time after it.
            SetTerm("SearchJobItemsFoundIn", " items found in ");
            SetTerm("SearchJobNoSearchResults", "No search results!");
            SetTerm("SearchJobSearchFailed", "Search failed, please check search query syntax!");
            SetTerm("SearchJobSearchingFailed", "Searching failed! Please send us a report!");
            SetTerm("SearchJobSearchQueryCannot", "Search query cannot be parsed!");
            SetTerm("SearchLVColumnDate", "Date");
            SetTerm("SearchLVColumnFolder", "Folder");
            SetTerm("SearchLVColumnFrom", "From");
            SetTerm("SearchLVColumnStore", "Store");
            SetTerm("SearchLVColumnSubject", "Subject");
            SetTerm("SearchLVColumnTo", "To");
            SetTerm("SearchLVColumnType", "Type");
            SetTerm("SearchMainTitle", "Belmetra Search");
            SetTerm("SearchSearching", "Searching...");
            SetTerm("SearchTabAll", "Everything");
            SetTerm("SearchTabAppointments", "Appointments");
            SetTerm("SearchTabAttachments", "Attachments");
            SetTerm("SearchTabContacts", "Contacts");
            SetTerm("SearchTabFiles", "Files");
            SetTerm("SearchTabMails", "Mails");
            SetTerm("SearchTabMeetings", "Meetings");
            SetTerm("SearchTabNotes", "Notes");
            SetTerm("SearchTabTasks", "Tasks");
            SetTerm("SearchToolbarBackText", "Back");
            // The shortcut appears only inside the tooltip text. The caption on the previous key
            // carries no shortcut.
            SetTerm("SearchToolbarBackTooltip", "Back (Ctrl-Z)");
            // The leading space belongs to the stored tooltip value.
            SetTerm("SearchToolbarComboboxTooltip", " Type and your search and press ENTER");
            SetTerm("SearchToolbarConversationText", "Conversation");
            SetTerm("SearchToolbarConversationTooltip", "Conversation");
            SetTerm("SearchToolbarDayText", "Day");
            SetTerm("SearchToolbarDayTooltip", "Day");
            SetTerm("SearchToolbarFindeMoreText", "Find More");
            SetTerm("SearchToolbarFindMoreTooltip", "Find More");
            SetTerm("SearchToolbarForwardText", "Forward");
            SetTerm("SearchToolbarForwardTooltip", "Forward");
            SetTerm("SearchToolbarMonthText", "Month");
            SetTerm("SearchToolbarMonthTooltip", "Month");
            SetTerm("SearchToolbarSearchText", "Search");
            SetTerm("SearchToolbarSearchTooltip", "Start Search");
            SetTerm("SearchToolbarSummaryText", "Summarize");
            SetTerm("SearchToolbarSummaryTooltip", "Summarize");
            SetTerm("SearchToolbarWeekText", "Week");
            SetTerm("SearchToolbarWeekTooltip", "Week");
            SetTerm("tbcaptionAbout", "About");
            SetTerm("tbcaptionConversation", "Conversation");
            SetTerm("tbcaptionFindMore", "Find More");
            SetTerm("tbcaptionHelp", "Help");
            SetTerm("tbcaptionIndexer", "Indexer");
            SetTerm("tbcaptionOptions", "Options");
            SetTerm("tbcaptionRegister", "Buy and register");
            SetTerm("tbcaptionSearch", "Belmetra");
            SetTerm("tbcaptionSendReport", "Send Report...");
            SetTerm("tbcaptionTellFriend", "Tell a Friend...");
            SetTerm("tbcaptionTextbox", "Text");
            SetTerm("tbcaptionUpdate", "Check for Updates...");
            SetTerm("tbtooltipAbout", "About Belmetra");
            SetTerm("tbtooltipConversation", "See conversation with sender or contact!");
            SetTerm("tbtooltipFindMore", "Find more like the selected mail!");
            SetTerm("tbtooltipHelp", "Help");
            SetTerm("tbtooltipIndexer", "Show the indexer state!");
            SetTerm("tbtooltipOptions", "Change options and settings!");
            SetTerm("tbtooltipRegister", "Buy and register your license!");
            SetTerm("tbtooltipSearch", "Start Belmetra Search");
            SetTerm("tbtooltipSendReport", "Send Report");
            SetTerm("tbtooltipTellFriend", "Tell a friend about Belmetra");
            SetTerm("tbtooltipTextbox", "Type in your search and press ENTER");
            SetTerm("tbtooltipUpdate", "Check for latest Update");
            // {0} takes the installed version. For example, 3.2 gives "already uptodate (Version
            // 3.2)!".
            SetTerm("UpdaterAlreadyUptodate", "Belmetra is already uptodate (Version {0})!");
            SetTerm("UpdaterCancelingUpdate", "Canceling update...");
            SetTerm("DontShowMessageAgain", "Don't show this message again!");
            // This value and UpdatingToVersion below end in a space, so a file name or version
            // number follows directly.
            SetTerm("UpdaterDownloading", "Downloading ");
            SetTerm("UpdaterUpdateCanceled", "Update canceled!");
            SetTerm("UpdaterUpdateInProgress", "Update in progress! Please cancel update first and make sure the cancel process is finished!");
            SetTerm("UpdaterUpdateToVersionSuccessful", "Update to Version {0} was successful! Please restart Outlook to apply changes!");
            // Ends in a colon and a space so that the error text can be appended.
            SetTerm("UpdaterUpdatingFailed", "Updating failed: ");
            SetTerm("UpdatingToVersion", "Updating to Version ");
            SetTerm("WizzardCompleteCaption", "Need an Enterprise Solution?");
            // The lines are laid out as a list with two-space indents and plus signs after each
            // CRLF. The text has no placeholders, so it can be shown as it is.
            SetTerm("WizzardCompleteText", "Belmetra is Admin's Paradise:\r\n  + Shared Index: Share central index data in your organisation:\r\n  + Secure and accurate data for all users!\r\n  + Reduce traffic on servers and on the network!\r\n  + Save indexing time and space on client PCs!\r\n  + Combine public data with your personal data!\r\n  + Connect easy to a central index on a single click!\r\n  + Installation is done in minutes - NOT days ;)\r\n  + Use Group Policies (GPOs) to get the FULL control over clients!\r\n\r\nThe Result: The perfect solution for an enterprise wide search infrastructure!\r\n\r\nThanks again for installing our product!\r\n\r\nYour Belmetra Team");
            // Blank lines between the plus-sign points space out the welcome list. The final
            // paragraph follows after a doubled CRLF.
            SetTerm("WizzardFirstPageText", "Thank you for installing Belmetra! Belmetra will improve your productivity:\r\n\r\n   + Lightning fast search for email of your Outlook!\r\n\r\n   + Integrated Desktop Search for your local files!\r\n\r\n   + One-Click overview over correspondence with people and groups!\r\n\r\n   + Reduce time for organizing and filing your data!\r\n\r\nThis wizard will guide you through a quick introduction to Belmetra. It should be done in less than a minute..");
            SetTerm("WizzardIndexerButton", "Change Stores...");
            SetTerm("WizzardIndexerCheckbox", "Start indexing when finished (recommended)");
            // These wizard fragments end in ": " or a space, or start with a space as in " Outlook
            // stores found!", so a count or store name sits directly beside each one.
            SetTerm("WizzardIndexerMessageDiscovered", "Discovered: ");
            SetTerm("WizzardIndexerMessageDone", "Done.");
            SetTerm("WizzardIndexerMessageFailed", "Failed: ");
            SetTerm("WizzardIndexerMessageGoingToIndex", "Belmetra is going to index: ");
            SetTerm("WizzardIndexerMessageInitialCollecting", "Inital collecting Outlook Stores..");
            SetTerm("WizzardIndexerMessageNoOutlookStores", "No Outlook stores available! Please check out the manual for further help!");
            SetTerm("WizzardIndexerMessageOutlookStoresFound", " Outlook stores found!");
            SetTerm("WizzardIndexerMessageTotalFound", "Total found Outlook stores: ");
            SetTerm("WizzardIndexerSubtitle", "Belmetra automatically builds an index of your information in the background");
            SetTerm("WizzardIndexerText", "Before you can do your first search, Belmetra needs to index your mailbox. This might takes some time (depending on the size of your mailbox). After that, Belmetra keeps your index up-to-date automatically.");
            SetTerm("WizzardIndexerTitle", "Your Belmetra Index");
            SetTerm("WizzardInfo1Subtitle", "You can search for words, phrases, etc. - just enter them into the Belmetra Toolbar and press Enter!");
            SetTerm("WizzardInfo1Text", "Just type your search into Belmetra's toolbar and press Enter. Belmetra will search your entire mailbox and return matching mail messages, contacts, appointments, etc.\r\n\r\nUse the System Tray icon to search without opening the Outlook main window!");
            SetTerm("WizzardInfo1Title", "Lightning fast Searching");
            SetTerm("WizzardInfo2Subtitle", "Belmetra finds messages, tasks, contacts, appointments, attachments and files on your local hard disk!");
            SetTerm("WizzardInfo2Text", "Belmetra finds what you are looking for!\r\n\r\nWith Belmetra you find mails and files even if the are stored in different stores and PST-Files! Belmetra also indexes Exchange Servers and network drives!");
            SetTerm("WizzardInfo2Title", "Find what you need!");
            SetTerm("WizzardOwnAddressSubtitle", "Add highlighting colors to your mails! That makes it easy to retrace important situations!");
            // The parenthesised example in the text shows the user the form expected: a display
            // name, then an address, separated by a comma.
            SetTerm("WizzardOwnAddressText", "Add your own Email addresses and aliases in order to highlight your own mails (e.g. Albert Einstein, someone@mail.example):");
            SetTerm("WizzardOwnAddressTitle", "Bring Color to your correnspondences");
            SetTerm("WizzardWelcomeCaption", "Welcome to");
            // The bare Yes and Cancel keys here complete the generic button set begun with No
            // further up.
            SetTerm("Yes", "Yes");
            SetTerm("Cancel", "Cancel");

            // The last term set. After this line the constructor returns with the full English
            // table in place.
            SetTerm("OK", "OK");

        }
    }
}
