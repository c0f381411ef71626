/*
 * Hosts an Outlook add-in module that builds a legacy explorer command bar, a ribbon tab with a
 * search box and buttons, three keyboard shortcuts and an optional search-bar form region. Every
 * click, box change and shortcut is routed to a static action on ApplicationBase, with DESKTOPMODE
 * passed along. Start-up runs in two host-driven phases. AddinInitialize calls Init, which reads
 * two registry policy flags from HKCU and then HKLM. AddinStartupComplete then calls StartUp,
 * which registers this module as ApplicationBase.HostToolbar before initialising ApplicationBase.
 * In the other direction, ApplicationBase calls back through the IHBelmetraHostToolbar members to
 * change captions, search text, shortcuts and visibility, and a static flag lets the shared
 * teardown in Shutdown run only once.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using AddinExpress.MSO;
using AddinExpress.OL;
using Belmetra;
using GalveTia;
using System.Collections.Generic;
using System.Reflection;
using Microsoft.Win32;
using Outlook = Microsoft.Office.Interop.Outlook;


namespace Belmetra
{
    /// <summary>
    /// Add-in entry point for the Outlook host. It builds the command bar, the ribbon tab, the
    /// keyboard shortcuts and the search-bar form region. Through IHBelmetraHostToolbar it lets
    /// ApplicationBase drive labels, search text, visibility and shortcuts.
    /// </summary>
    [Guid("1946EFD8-19F2-48DD-BC19-C071C2CB5264"),
    ProgId("Belmetra.AddinModule"),
    System.Reflection.Obfuscation(Exclude = true, StripAfterObfuscation = false)]
    public class AddinModule : ADXAddinModule, IHBelmetraHostToolbar
    {
        /// <summary>
        /// Legacy explorer command bar that holds the search box, the action buttons and the Help
        /// popup. StartUp hides it on ribbon hosts, Init disposes it when the add-in is disabled by
        /// policy, and SetVisible toggles both its Visible and Enabled.
        /// </summary>
        private ADXOlExplorerCommandBar adxCommandBar1;
        private ADXCommandBarButton adxCommandBarButtonSearch;
        /// <summary>
        /// Command-bar search box. Its text feeds the Search and Analytics buttons and its own
        /// Change handler, and its item list is the search history that SetSearchBox replaces and
        /// AddSearchBox extends.
        /// </summary>
        private ADXCommandBarComboBox adxCommandBarComboBox2;
        private ADXCommandBarButton adxCommandBarButtonIndexer;
        private ADXCommandBarButton adxCommandBarButtonOptions;
        private ADXCommandBarPopup adxCommandBarPopup2;
        private ADXCommandBarButton adxCommandBarButtonHelp;
        private ADXCommandBarButton adxCommandBarButtonRegister;
        private ADXCommandBarButton adxCommandBarButtonSendReport;
        private ADXCommandBarButton adxCommandBarButtonTellAFriend;
        private ADXCommandBarButton adxCommandBarButtonAbout;
        private ADXCommandBarButton adxCommandBarButtonCorrespondence;
        private ADXCommandBarButton adxCommandBarButtonMoreLike;
        private ImageList imageList1;
        private ADXCommandBarButton adxCommandBarButtonUpdates;
        /// <summary>
        /// Its Action event is bound to adxKeyboardShortcut1_Action_2 in InitializeComponent, and
        /// SetShortcut is what later gives it a key.
        /// </summary>
        private ADXKeyboardShortcut adxKeyboardShortcutOpenSearchdialog;
        private ADXCommandBarButton adxCommandBarButtonToday;
        private ADXCommandBarButton adxCommandBarButtonWeek;
        private ADXCommandBarButton adxCommandBarButtonOnlineSupport;
        private ADXKeyboardShortcut adxKeyboardShortcutSelectedFolder;
        private ADXKeyboardShortcut adxKeyboardShortcutCorrespondence;
        private ADXCommandBarButton adxCommandBarButtonAnalytics;
        private ADXRibbonTab adxRibbonTab1;
        private ADXRibbonGroup adxRibbonGroup1;
        /// <summary>
        /// Ribbon search box. StartSearchRibbon and the ribbon Analytics button read its text, and
        /// SetSearchBox and AddSearchBox write it.
        /// </summary>
        private ADXRibbonComboBox adxRibbonComboBox1;
        private ADXRibbonBox adxRibbonBox1;
        private ADXRibbonButton adxRibbonButtonSearch;
        private ADXRibbonMenu adxRibbonMenu1;
        private ADXRibbonButton adxRibbonButtonOnlineHelp;
        private ADXRibbonButton adxRibbonButtonUpdates;
        private ADXRibbonButton adxRibbonButtonSendReport;
        private ADXRibbonButton adxRibbonButtonTellAFriend;
        private ADXRibbonButton adxRibbonButtonBuy;
        private ADXRibbonButton adxRibbonButtonAbout;
        private ADXRibbonButtonGroup adxRibbonButtonGroup1;
        private ADXRibbonButton adxRibbonButtonAnalytics;
        private ADXRibbonButton adxRibbonButtonConversation;
        private ADXRibbonButton adxRibbonButtonMore;
        private ADXRibbonButton adxRibbonButtonDay;
        private ADXRibbonButton adxRibbonButtonWeek;
        private ADXRibbonButton adxRibbonButtonIndexer;
        private ADXRibbonButton adxRibbonButtonOptions;
        private ADXRibbonButton adxRibbonButtonUserGuide;
        private ImageList imageList8;
        /// <summary>
        /// Container that owns the designer components. GetContainer hands the same instance to the
        /// forms manager and the forms item, and Init removes the disposed tab and bar from it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Its Quit event leads into Shutdown, and the static guard there keeps a second call from
        /// repeating the teardown.
        /// </summary>
        private ADXOutlookAppEvents _adxOutlookEvents;
        /// <summary>
        /// Folder of the add-in assembly. The constructor sets it, and it is later passed to
        /// ReadUseToolbar and to ApplicationBase.Init.
        /// </summary>
        private string _addinDir = "";

        /// <summary>
        /// Label texts for the search-bar forms. They start as English defaults,
        /// SetButtonDescriptions replaces them, and SetToolbarLabels pushes them to each open form.
        /// </summary>
        private string _descPerson = "Person";
        private string _descSubject = "Subject";

        /// <summary>
        /// Builds the designer components, hooks the host Quit event, neutralises the shortcuts and
        /// then decides whether the search-bar form region is created at all.
        /// </summary>
        public AddinModule()
        {
            // Called before InitializeComponent creates any control, because visual styles only
            // apply to controls created after this call.
            Application.EnableVisualStyles();

            this.InitializeComponent();

            // Created after InitializeComponent so that components already exists and also owns
            // this events object.
            this._adxOutlookEvents = new ADXOutlookAppEvents(this.components);
            this._adxOutlookEvents.Quit += new EventHandler(this.adxOutlookEvents_Quit);

            // Shortcut handling is switched on, but the three shortcuts are disabled and their
            // designer texts (Ctrl+F, Ctrl+K, Ctrl+X) are cleared. This way no key is captured
            // until SetShortcut supplies the configured ones.
            this.HandleShortcuts = true;

            this.adxKeyboardShortcutOpenSearchdialog.Enabled = false;
            this.adxKeyboardShortcutOpenSearchdialog.ShortcutText = "";

            this.adxKeyboardShortcutCorrespondence.Enabled = false;
            this.adxKeyboardShortcutCorrespondence.ShortcutText = "";

            this.adxKeyboardShortcutSelectedFolder.Enabled = false;
            this.adxKeyboardShortcutSelectedFolder.ShortcutText = "";


            // The indexer buttons are hidden on both surfaces. SetButtonDescriptions still updates
            // their captions.
            adxCommandBarButtonIndexer.Visible = false;
            adxRibbonButtonIndexer.Visible = false;

            Uri addinUri = new Uri(this.GetType().Assembly.CodeBase);
            _addinDir = System.IO.Path.GetDirectoryName(addinUri.LocalPath);

            ApplicationBase.LogToFile("constructing addin..................." + _addinDir);

            string s = "";
            // s receives the host version string. On 64-bit hosts whose version starts with "15",
            // InitToolbar is skipped.
            bool isX64 = ApplicationBase.Is64BitOutlook(out s);
            // For example, a 64-bit host that reports "15.0" returns here, while "16.0" on the
            // same host goes on to the toolbar check below.
            if (isX64 && s.StartsWith("15"))
            {
                Logger.LogToFile("disable searchbar (x64 on ol2013 adx bug..)");
                // After this return _adxOlFormsManager1 and _adxOlFormsCollectionItem1 stay null.
                // ShowToolbar, HideToolbar and the label and search-text setters then fail inside
                // their own try blocks and do nothing.
                return;
            }

            // A false result also skips InitToolbar, with the same null-field outcome as the early
            // return above.
            bool us = ApplicationBase.ReadUseToolbar(_addinDir);
            if (us == false)
            {
                // disable toolbar, dont create
                Logger.LogToFile("disabled searchbar (by notoolbar.bin)");
                return;
            }


            // Reached only when both checks above pass. Every other path leaves the two forms
            // fields unset.
            InitToolbar();
        }

        /// <summary>
        /// The as cast yields null instead of throwing if HostApplication is not an Outlook
        /// application object. ShowToolbar and StartUp both read it.
        /// </summary>
        public Outlook._Application OutlookApp
        {
            get { return this.HostApplication as Outlook._Application; }
        }

        /// <summary>
        /// Called from AddinStartupComplete, once the host application object is available to
        /// OutlookApp.
        /// </summary>
        private void StartUp()
        {
            // Set by Init during AddinInitialize. When it is true, ApplicationBase is never given
            // HostToolbar and never initialised, so its callbacks into this module do not start.
            if (AddinModule._disabled)
                return;
            try
            {
                ApplicationBase.LogToFile("start up...................");
                ApplicationBase.LogToFile("OL Version: " + this.HostVersion);

                // Hosts with major version 14 to 17 show the ribbon, so the legacy command bar is
                // hidden for them. Older hosts keep the command bar.
                if (this.HostVersion.StartsWith("14") || this.HostVersion.StartsWith("15")
                    || this.HostVersion.StartsWith("16") || this.HostVersion.StartsWith("17"))
                {
                    ApplicationBase.LogToFile("Hide commandbar for ribbon");

                    adxCommandBar1.UseForRibbon = false;
                    adxCommandBar1.Visible = false;
                    adxCommandBar1.UseForRibbon = false;
                }

                // HostToolbar must be set before Init so that ApplicationBase can call back into
                // this module during its own start-up.
                ApplicationBase.HostToolbar = this;

                ApplicationBase.Init((Microsoft.Office.Interop.Outlook._Application)(object)OutlookApp, this._addinDir);
            }
            catch (Exception exc)
            {
                // Start-up errors are only logged, and Outlook keeps running with the add-in half
                // initialised.
                ApplicationBase.LogToFile("[ad6] Init", exc);
            }
        }
        static AddinModule()
        {
        }



        /// <summary>
        /// ComRegisterFunction makes COM registration, for example by regasm, call this method with
        /// the module type. The work is handed to the library's ADXRegister.
        /// </summary>
        [ComRegisterFunction]
        public static void AddinRegister(Type t)
        {
            ADXAddinModule.ADXRegister(t);
        }

        /// <summary>
        /// Counterpart that COM unregistration calls. It hands the type to ADXUnregister.
        /// </summary>
        [ComUnregisterFunction]
        public static void AddinUnregister(Type t)
        {
            ADXAddinModule.ADXUnregister(t);
        }

        /// <summary>
        /// Only delegates to the base class.
        /// </summary>
        public override void UninstallControls()
        {
            base.UninstallControls();
        }





        /// <summary>
        /// Static, so the value is shared by every instance of the module in the process.
        /// </summary>
        static bool _disabled;



        /// <summary>
        /// Runs from AddinInitialize, which comes before AddinStartupComplete. Setting _disabled
        /// here is what makes StartUp bail out later. The two policies are checked independently,
        /// so a disabled add-in also runs the toolbar check.
        /// </summary>
        private void Init()
        {
            // Logged before the try, so the line appears even when the policy reads fail.
            ApplicationBase.LogToFile("Addin Start Initialize...");

            try
            {
                // A registry value of "1" under the add-in key disables the add-in. Any other
                // value, or none at all, leaves it running.
                if (IsAddinDisabledByPolicy())
                {
                    ApplicationBase.LogToFile("Addin Disabled by policy!");

                    // STOP WORKING
                    _disabled = true;
                    // The tab and the bar are disposed and then removed from components. This
                    // keeps disposal of the container from touching them a second time.
                    adxRibbonTab1.Dispose();
                    adxCommandBar1.Dispose();
                    components.Remove(adxCommandBar1);
                    components.Remove(adxRibbonTab1);
                    // If the constructor returned early, the forms item was never created.
                    // HideToolbar swallows the resulting exception.
                    HideToolbar();
                }

                // Also runs after the add-in was disabled above. The repeated HideToolbar only
                // sets Enabled to false inside its own try, so calling it twice does no harm.
                if (IsToolbarDisabledByPolicy())
                {
                    // hide
                    HideToolbar();
                }

            }
            catch (Exception exc)
            {
                ApplicationBase.LogToFile("[ad7] Addin Disabled by policy!", exc);
            }
        }

        /// <summary>
        /// Both are constructed with the module's container through GetContainer. The constructor's
        /// early returns and InitToolbar's catch are the paths that leave them unset.
        /// </summary>
        private ADXOlFormsManager _adxOlFormsManager1;
        private ADXOlFormsCollectionItem _adxOlFormsCollectionItem1;

        /// <summary>
        /// Calls StartUp first and logs visibility afterwards. The logged value therefore reflects
        /// any hiding StartUp did for ribbon hosts.
        /// </summary>
        private void AddinModule_AddinStartupComplete(object sender, EventArgs e)
        {
            ApplicationBase.LogToFile("Addin Startup Complete!");

            StartUp();

            try
            {
                // Kept in its own try so that a failure reading the bar after StartUp does not
                // escape the host start-up event.
                ApplicationBase.LogToFile("VISIBLE: " + adxCommandBar1.Visible.ToString());
            }
            catch (Exception exc)
            {
                ApplicationBase.LogToFile("[ad8] VISIBLE error ", exc);
            }
        }

        /// <summary>
        /// Host errors are logged and also shown to the user in a message box.
        /// </summary>
        private void AddinModule_OnError(ADXErrorEventArgs e)
        {
            ApplicationBase.LogToFile("Addin error" + e.ADXError.Message + " " + e.ADXError.InnerException);
            MessageBox.Show("Belmetra error: " + e.ADXError.Message + " " + e.ADXError.InnerException);
        }

        private void AddinModule_AddinInitialize(object sender, EventArgs e)
        {
            Init();
        }

        /// <summary>
        /// Builds the search-bar form region on top of each explorer. It starts disabled and
        /// becomes visible only through ShowToolbar. ExplorerLayout is set after the item is added
        /// to the manager.
        /// </summary>
        private void InitToolbar()
        {
            try
            {
                // toolbar
                this._adxOlFormsManager1 = new ADXOlFormsManager(this.GetContainer());
                this._adxOlFormsCollectionItem1 = new ADXOlFormsCollectionItem(this.GetContainer());
                // SetOwner ties the manager to this add-in module before any item is added to it.
                this._adxOlFormsManager1.SetOwner((object)this);
                this._adxOlFormsCollectionItem1.Enabled = false;
                // olAnyItem offers the region for explorers that show folders of any item type,
                // not only mail folders.
                this._adxOlFormsCollectionItem1.ExplorerItemTypes = AddinExpress.OL.ADXOlExplorerItemTypes.olAnyItem;
                // The manager creates forms from this class name. SetSearchBoxToolbar and
                // SetToolbarLabels cast each instance back to ADXOlForm1, so the name and those
                // casts must match.
                this._adxOlFormsCollectionItem1.FormClassName = "Belmetra.ADXOlForm1";
                this._adxOlFormsCollectionItem1.IsHiddenStateAllowed = true;
                this._adxOlFormsCollectionItem1.RegionBorder = AddinExpress.OL.ADXRegionBorderStyle.None;
                this._adxOlFormsCollectionItem1.Splitter = AddinExpress.OL.ADXOlSplitterBehavior.Standard;
                this._adxOlFormsCollectionItem1.UseOfficeThemeForBackground = true;
                this._adxOlFormsManager1.Items.Add(_adxOlFormsCollectionItem1);
                this._adxOlFormsCollectionItem1.ExplorerLayout = AddinExpress.OL.ADXOlExplorerLayout.TopSubpane;
            }
            catch (Exception ex)
            {
                // A failure here can leave one or both fields null or partly configured. The
                // toolbar methods then fail inside their own try blocks.
                Logger.LogToFile("init toolbar", ex);
            }
        }

        /// <summary>
        /// Enables the region and, on the first show only, attaches it to the active explorer, then
        /// refreshes the labels. Any exception is swallowed, so a missing forms item makes this a
        /// silent no-op.
        /// </summary>
        public void ShowToolbar()
        {
            try
            {
                this._adxOlFormsCollectionItem1.Enabled = true;
                this._adxOlFormsCollectionItem1.ExplorerLayout = AddinExpress.OL.ADXOlExplorerLayout.TopSubpane;

                // ApplyTo is called once, on the explorer that is active at the first show. Later
                // calls only re-enable the item and refresh the labels.
                if (_applied == false)
                {
                    _applied = true;
                    // _applied is set before ApplyTo runs, so even if ActiveExplorer or ApplyTo
                    // throws, ApplyTo is not repeated on later shows.
                    Outlook.Explorer explorer = OutlookApp.ActiveExplorer();
                    _adxOlFormsCollectionItem1.ApplyTo(explorer);
                }
                // Runs after enabling, so forms that this show brings up also receive the stored
                // person and subject labels.
                SetToolbarLabels();
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Only clears Enabled. _applied is kept, so a later ShowToolbar re-enables the item
        /// without calling ApplyTo again.
        /// </summary>
        public void HideToolbar()
        {
            try
            {
                this._adxOlFormsCollectionItem1.Enabled = false;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Maps a single flag onto ShowToolbar or HideToolbar, and so inherits their swallowed
        /// exceptions.
        /// </summary>
        public void SetToolbar(bool visible)
        {
            if (visible)
            {
                ShowToolbar();
            }
            else
            {
                HideToolbar();
            }
        }


        /// <summary>
        /// Pushes the whole search history to every open search-bar form. With no forms the count
        /// is 0 and the loop does nothing. With the forms item null, reading the count throws and
        /// the catch takes it.
        /// </summary>
        private void SetSearchBoxToolbar(string[] keys)
        {
            try
            {

                // One form instance can exist per explorer, so every instance gets the same text.
                for (int iF = 0; iF < this._adxOlFormsCollectionItem1.FormInstanceCount; iF++)
                {
                    ADXOlForm1 form1 = (ADXOlForm1)this._adxOlFormsCollectionItem1.FormInstances(iF);
                    form1.SetSearchText(keys);
                }
            }
            catch (Exception exp)
            {
                ApplicationBase.NoLog(exp);
            }
        }

        /// <summary>
        /// Called from ShowToolbar and from SetButtonDescriptions, so new label texts reach forms
        /// that are open at either moment.
        /// </summary>
        private void SetToolbarLabels()
        {
            try
            {

                for (int iF = 0; iF < this._adxOlFormsCollectionItem1.FormInstanceCount; iF++)
                {
                    ADXOlForm1 form1 = (ADXOlForm1)this._adxOlFormsCollectionItem1.FormInstances(iF);
                    // Uses the stored _descPerson and _descSubject, so forms created before
                    // SetButtonDescriptions show "Person" and "Subject".
                    form1.SetLabels(_descPerson, _descSubject);
                }
            }
            catch (Exception exp)
            {
                ApplicationBase.NoLog(exp);
            }
        }

        /// <summary>
        /// Any read failure counts as not disabled, so a broken registry never switches the add-in
        /// off.
        /// </summary>
        private bool IsAddinDisabledByPolicy()
        {
            try
            {
                // Value name looked up under the add-in's registry key. A missing value comes back
                // as "", and DefuscateBool("", false) gives false, so the add-in stays enabled.
                string n36 = "P36";
                bool b36 = AddinModule.DefuscateBool(GetValueRegistry(n36), false);
                return b36;
            }
            catch (Exception)
            {
            }
            return false;
        }

        /// <summary>
        /// As above, failures leave the toolbar enabled.
        /// </summary>
        private bool IsToolbarDisabledByPolicy()
        {
            try
            {
                // Same lookup with a second value name. For example, a value of "1" in HKCU, or in
                // HKLM when HKCU is blank, hides the toolbar.
                string n51 = "P51";
                bool b51 = AddinModule.DefuscateBool(GetValueRegistry(n51), false);
                return b51;

            }
            catch (Exception)
            {
            }
            return false;
        }

        /// <summary>
        /// Turns a registry string into a flag. Null always gives false, whatever the default is.
        /// An empty or whitespace-only string gives defaultvalue. Only "1", after trimming, gives
        /// true. For example, " 1 " gives true, while "true" and "2" give false.
        /// </summary>
        internal static bool DefuscateBool(string p, bool defaultvalue)
        {
            // GetValueRegistry never returns null, so calls fed from it never reach this branch.
            if (p == null)
                return false;

            if (p.Trim() == "")
                return defaultvalue;

            if (p.Trim() == "1")
                return true;

            return false;
        }

        /// <summary>
        /// Reads a policy value from HKCU first and falls back to HKLM only when the HKCU result is
        /// blank. A user-level "0" therefore overrides a machine-level "1", but a blank user value
        /// does not. A null key returns "" without touching the registry.
        /// </summary>
        internal static string GetValueRegistry(string key)
        {
            if (key == null)
                return "";
            string val = AddinModule.GetValueRegistry(Microsoft.Win32.Registry.CurrentUser, key);
            // Trim makes a whitespace-only user value such as "  " fall through to HKLM as well.
            if (val.Trim() == "")
                val = AddinModule.GetValueRegistry(Microsoft.Win32.Registry.LocalMachine, key);
            return val;
        }

        /// <summary>
        /// Never throws. A missing subkey, a missing value, or any failure returns "". A value that
        /// is not a string makes the cast fail, and that also ends in "", so only string values
        /// count.
        /// </summary>
        internal static string GetValueRegistry(Microsoft.Win32.RegistryKey rk, string key)
        {
            try
            {
                // Both hives are searched under this same relative subkey path.
                string addinRegistryEntry = @"Software\Melridor\L1";
                // OpenSubKey with only a name opens the key read-only, and null means the subkey
                // is absent in this hive.
                Microsoft.Win32.RegistryKey addinRegConfig = rk.OpenSubKey(addinRegistryEntry);
                if (addinRegConfig != null)
                {
                    object obj = addinRegConfig.GetValue(key);
                    if (obj == null)
                        return "";
                    
                    string val = (string)obj;
                    return val;
                }
            }
            catch (Exception)
            {
            }
            return "";
        }


        /// <summary>
        /// Only logs. All teardown happens in Shutdown.
        /// </summary>
        private void AddinModule_AddinFinalize(object sender, EventArgs e)
        {
            ApplicationBase.LogToFile("Addin Finalize...");
        }



        private void AddinModule_AddinBeginShutdown(object sender, EventArgs e)
        {
            Shutdown();
        }

        /// <summary>
        /// Shutdown can be reached from AddinBeginShutdown, from the host Quit event and from
        /// SetVisible(false). This flag makes every call after the first a no-op. It is set even
        /// when ShutDownCommon throws, so a failed shutdown is not retried.
        /// </summary>
        static bool _isShutdown;
        /// <summary>
        /// Passed unchanged to every ApplicationBase action. Nothing shown assigns it anything but
        /// false, so Shutdown takes the ShutDownCommon branch.
        /// </summary>
        private static bool DESKTOPMODE = false;

        private void Shutdown()
        {
            // The log line comes before the guard, so repeated shutdown calls still appear in the
            // log.
            ApplicationBase.LogToFile("Begin Shutdown...");

            if (_isShutdown) return;

            if (DESKTOPMODE == true)
            {
                ApplicationBase.LogToFile("DESKTOP MODE");
                // Checks for the process by name, and only when it is running asks ApplicationBase
                // to send a disconnect.
                if (Support.IsProcessRunning("belmetradesktop", false))
                {
                    Logger.LogToFile("call disconnect");
                    ApplicationBase.CallLDS("disconnect");
                }
            }
            else
            {
                try
                {
                    ApplicationBase.ShutDownCommon(false);
                    ApplicationBase.LogToFile("App shut down OK!");
                }
                catch (Exception exc)
                {
                    ApplicationBase.LogToFile("[ad1] ShutDownCommon ", exc);
                }
            }
        
            _isShutdown = true;
        }

        /// <summary>
        /// An empty box opens the search dialog with an empty string.
        /// </summary>
        private void adxCommandBarButton4_Click(object sender)
        {            
            string searchtext = "";
            // The text is passed as it stands, without trimming, so a box holding only spaces
            // still sends that as the search text.
            if (adxCommandBarComboBox2.Text != "")
            {
                searchtext = adxCommandBarComboBox2.Text;
            }
            ApplicationBase.ShowSearchDialog(searchtext, DESKTOPMODE);
        }

        private void adxCommandBarButton5_Click(object sender)
        {
            ApplicationBase.ShowIndexerDialog(DESKTOPMODE);
        }

        /// <summary>
        /// Same call and arguments as the ribbon Options button, so both surfaces open the dialog
        /// in the same way.
        /// </summary>
        private void adxCommandBarButton6_Click(object sender)
        {
            ApplicationBase.ShowOptionsDialog(true, false, DESKTOPMODE);
        }

        /// <summary>
        /// The text is captured and the box cleared before the dialog opens. Entering the same text
        /// again therefore still counts as a change. Empty text opens nothing.
        /// </summary>
        private void adxCommandBarComboBox2_Change(object sender)
        {
            string searchtext = "";
            try
            {
                if (adxCommandBarComboBox2.Text != "")
                {
                    searchtext = adxCommandBarComboBox2.Text;
                    adxCommandBarComboBox2.Clear();
                }
            }
            catch (Exception exc)
            {
                ApplicationBase.LogToFile("[ad2] ComboBox2_Change", exc);
            }

            try
            {
                // Kept in a separate try so that a failure while clearing the box does not stop
                // the search.
                if (searchtext != "")
                    ApplicationBase.ShowSearchDialog(searchtext, DESKTOPMODE);
            }
            catch (Exception exc)
            {
                ApplicationBase.LogToFile("[ad3] ComboBox2_Change", exc);
            }
        }

        /// <summary>
        /// Each command-bar button below has a ribbon twin further down that calls the same
        /// ApplicationBase action with DESKTOPMODE. Unlike the box handlers, these calls are not
        /// wrapped in a try.
        /// </summary>
        private void adxCommandBarButtonAbout_Click_1(object sender)
        {
            ApplicationBase.ShowAbout(DESKTOPMODE);
        }

        private void adxCommandBarButtonSendReport_Click(object sender)
        {
            ApplicationBase.SendReport(DESKTOPMODE);
        }

        private void adxCommandBarButtonTellAFriend_Click(object sender)
        {
            ApplicationBase.SendTellAFriend(DESKTOPMODE);
        }

        private void adxCommandBarButtonCorrespondence_Click(object sender)
        {
            ApplicationBase.ActionCorrespondenceToSelectedMail(DESKTOPMODE);
        }

        private void adxCommandBarButtonMoreLike_Click(object sender)
        {
            ApplicationBase.ActionMoreLikeThisToSelectedMail(DESKTOPMODE);
        }

        private void adxCommandBarButtonRegister_Click(object sender)
        {
            ApplicationBase.ActionRegister(DESKTOPMODE);
        }

        private void adxCommandBarButtonHelp_Click(object sender)
        {
            ApplicationBase.ActionHelp(DESKTOPMODE);
        }

        private void adxCommandBarButtonUpdates_Click(object sender)
        {
            ApplicationBase.StartUpdating(DESKTOPMODE);
        }

        /// <summary>
        /// Uses the ShowSearchDialog overload that takes no search text.
        /// </summary>
        private void adxKeyboardShortcut1_Action(object sender)
        {
            ApplicationBase.ShowSearchDialog(DESKTOPMODE);
        }

        private void adxCommandBarButtonOnlineSupport_Click(object sender)
        {
            ApplicationBase.ActionOnlineSupport(DESKTOPMODE);
        }

        #region IHBelmetraHostToolbar Members

        /// <summary>
        /// Hiding the bar also runs Shutdown, because ApplicationBase signals the hide when the
        /// user unloads. Showing it again does not undo that shutdown.
        /// </summary>
        void IHBelmetraHostToolbar.SetVisible(bool visible)
        {
            try
            {
                if (!visible)
                {
                    ApplicationBase.LogToFile("Set unvisible");
                    // Visible and Enabled are switched together, so the bar is neither shown nor
                    // clickable, and on show both are restored.
                    this.adxCommandBar1.Visible = false;
                    this.adxCommandBar1.Enabled = false;

                    // is signaled beforeunload user!
                    Shutdown();
                }
                else
                {
                    ApplicationBase.LogToFile("Set visible");
                    this.adxCommandBar1.Visible = true;
                    this.adxCommandBar1.Enabled = true;
                }
            }
            catch (Exception exp)
            {
                ApplicationBase.NoLog(exp);
            }
        }

        /// <summary>
        /// Replaces the command-bar history list and puts keys[0] into the ribbon box. The ribbon
        /// text is left alone when it differs from keys[0] only in case, for example "Report"
        /// against "report". An empty array leaves it unchanged, and a null array ends in the catch
        /// blocks.
        /// </summary>
        void IHBelmetraHostToolbar.SetSearchBox(string[] keys)
        {
            // Forms get the array before the two try blocks below. A failure on the command bar or
            // ribbon therefore still leaves the forms updated.
            SetSearchBoxToolbar(keys);
            try
            {
                // Clear followed by AddRange makes the list exactly equal to keys, in order. For
                // example, {"invoice","report"} gives those two items and nothing else.
                this.adxCommandBarComboBox2.Items.Clear();
                this.adxCommandBarComboBox2.Items.AddRange(keys);
            }
            catch (Exception exp)
            {
                ApplicationBase.NoLog(exp);
            }
            try
            {
                if (keys.Length > 0 && keys[0].ToLower() != adxRibbonComboBox1.Text.ToLower())
                {
                    adxRibbonComboBox1.Text = keys[0];
                }
            }
            catch (Exception exp)
            {
                ApplicationBase.NoLog(exp);
            }
        }

        /// <summary>
        /// Appends to the command-bar list without removing duplicates, and overwrites the ribbon
        /// text with s.
        /// </summary>
        void IHBelmetraHostToolbar.AddSearchBox(string s)
        {
            try
            {
                this.adxCommandBarComboBox2.Items.Add(s);
            }
            catch (Exception exp)
            {
                ApplicationBase.NoLog(exp);
            }
            try
            {
                // Overwrites unconditionally, unlike the case-insensitive check in SetSearchBox.
                // Adding "Report" while the box shows "report" still replaces the text.
                this.adxRibbonComboBox1.Text = s;
            }
            catch (Exception exp)
            {
                ApplicationBase.NoLog(exp);
            }
        }

        /// <summary>
        /// Applies localized captions and tooltips to both the ribbon and the command bar. The
        /// Analytics ribbon button always keeps the fixed English text.
        /// </summary>
        void IHBelmetraHostToolbar.SetButtonDescriptions(
            string descToobarPerson,
            string descToolbarSubject,
            string captionSearch, string tooltipSearch,
            string captionTextbox, string tooltipTextbox,
            string captionOptions, string tooltipOptions,
            string captionIndexer, string tooltipIndexer,
            string captionHelp, string tooltipHelp,
            string captionConversation, string tooltipConversation,
            string captionFindMore, string tooltipFindMore,
            string captionRegister, string tooltipRegister,
            string captionTellFriend, string tooltipTellFriend,
            string captionAbout, string tooltipAbout,
            string captionUpdate, string tooltipUpdate,
            string captionSendReport, string tooltipSendReport,
            string captionToday, string tooltipToday,
            string captionWeek, string tooltipWeek,
            string captionUnread, string tooltipUnread,
            string captionOnlineSupport, string tooltipOnlineSupport,
            string captionUserGuide, string tooltipUserGuide,
            string captionTryProfessional, string tooltipTryProfessional,
            string captionSwitchToFree, string tooltipSwitchToFree
            )
        {
            // Stored first, so that SetToolbarLabels, called next, and every later ShowToolbar use
            // the new texts.
            _descPerson = descToobarPerson;
            _descSubject = descToolbarSubject;

            // Pushes the new person and subject labels to forms that are already open. ShowToolbar
            // repeats this for later ones.
            SetToolbarLabels();

            this.adxRibbonButtonAbout.Caption = captionAbout;
            this.adxRibbonButtonAbout.SuperTip = tooltipAbout;

            this.adxRibbonButtonAnalytics.Caption = "Analytics";
            this.adxRibbonButtonAnalytics.SuperTip = "Analytics";

            // The ribbon Buy button takes the register texts, matching the command-bar Register
            // button. Both call ActionRegister.
            this.adxRibbonButtonBuy.Caption = captionRegister;
            this.adxRibbonButtonBuy.SuperTip = tooltipRegister;

            this.adxRibbonButtonConversation.Caption = captionConversation;
            this.adxRibbonButtonConversation.SuperTip = tooltipConversation;

            this.adxRibbonButtonDay.Caption = captionToday;
            this.adxRibbonButtonDay.SuperTip = tooltipToday;

            this.adxRibbonButtonIndexer.Caption = captionIndexer;
            this.adxRibbonButtonIndexer.SuperTip = tooltipIndexer;

            this.adxRibbonButtonMore.Caption = captionFindMore;
            this.adxRibbonButtonMore.SuperTip = tooltipFindMore;

            // The ribbon Online Help button takes the online-support texts and calls
            // ActionOnlineSupport, like the command-bar Online Support button.
            this.adxRibbonButtonOnlineHelp.Caption = captionOnlineSupport;
            this.adxRibbonButtonOnlineHelp.SuperTip = tooltipOnlineSupport;

            this.adxRibbonButtonOptions.Caption = captionOptions;
            this.adxRibbonButtonOptions.SuperTip = tooltipOptions;

            this.adxRibbonButtonSearch.Caption = captionSearch;
            this.adxRibbonButtonSearch.SuperTip = tooltipSearch;

            this.adxRibbonButtonSendReport.Caption = captionSendReport;
            this.adxRibbonButtonSendReport.SuperTip = tooltipSendReport;

            this.adxRibbonButtonTellAFriend.Caption = captionTellFriend;
            this.adxRibbonButtonTellAFriend.SuperTip = tooltipTellFriend;

            this.adxRibbonButtonUpdates.Caption = captionUpdate;
            this.adxRibbonButtonUpdates.SuperTip = tooltipUpdate;

            this.adxRibbonButtonUserGuide.Caption = captionUserGuide;
            this.adxRibbonButtonUserGuide.SuperTip = tooltipUserGuide;

            this.adxRibbonButtonWeek.Caption = captionWeek;
            this.adxRibbonButtonWeek.SuperTip = tooltipWeek;

            // The ribbon Help menu and the command-bar Help popup both take captionHelp. The Help
            // buttons inside them take the user-guide texts.
            this.adxRibbonMenu1.Caption = captionHelp;
            this.adxCommandBarButtonOptions.Caption = captionOptions;
            this.adxCommandBarButtonOptions.TooltipText = tooltipOptions;

            // COMMAND BAR

            this.adxCommandBarButtonSearch.Caption = captionSearch;
            this.adxCommandBarButtonSearch.TooltipText = tooltipSearch;

            this.adxCommandBarComboBox2.TooltipText = tooltipTextbox;

            // The final command-bar caption for Options and Indexer is empty, so only the icon
            // shows.
            this.adxCommandBarButtonOptions.Caption = "";
            this.adxCommandBarButtonOptions.TooltipText = tooltipOptions;
            this.adxCommandBarButtonIndexer.Caption = "";
            this.adxCommandBarButtonIndexer.TooltipText = tooltipIndexer;
            this.adxCommandBarButtonCorrespondence.Caption = captionConversation;
            this.adxCommandBarButtonCorrespondence.TooltipText = tooltipConversation;
            this.adxCommandBarButtonMoreLike.Caption = captionFindMore;
            this.adxCommandBarButtonMoreLike.TooltipText = tooltipFindMore;
            this.adxCommandBarButtonToday.Caption = captionToday;
            this.adxCommandBarButtonToday.TooltipText = tooltipToday;

            this.adxCommandBarButtonWeek.Caption = captionWeek;
            this.adxCommandBarButtonWeek.TooltipText = tooltipWeek;

            this.adxCommandBarPopup2.Caption = captionHelp;
            this.adxCommandBarButtonOnlineSupport.Caption = captionOnlineSupport;
            this.adxCommandBarButtonOnlineSupport.TooltipText = tooltipOnlineSupport;
            // The command-bar Help button takes the user-guide texts, like the ribbon User Guide
            // button, and both call ActionHelp.
            this.adxCommandBarButtonHelp.Caption = captionUserGuide;
            this.adxCommandBarButtonHelp.TooltipText = tooltipUserGuide;

            this.adxCommandBarButtonRegister.Caption = captionRegister;
            this.adxCommandBarButtonRegister.TooltipText = tooltipRegister;
            this.adxCommandBarButtonTellAFriend.TooltipText = tooltipTellFriend;
            adxCommandBarButtonTellAFriend.Caption = captionTellFriend;
            this.adxCommandBarButtonAbout.Caption = captionAbout;
            this.adxCommandBarButtonAbout.TooltipText = tooltipAbout;
            this.adxCommandBarButtonUpdates.Caption = captionUpdate;
            this.adxCommandBarButtonUpdates.TooltipText = tooltipUpdate;
            this.adxCommandBarButtonSendReport.Caption = captionSendReport;
            this.adxCommandBarButtonSendReport.TooltipText = tooltipSendReport;

            // An empty register caption hides the command-bar register button. The ribbon Buy
            // button stays visible.
            this.adxCommandBarButtonRegister.Visible = captionRegister != "";
        }

        /// <summary>
        /// "(None)" and "" both mean no shortcut. HandleShortcuts stays on only while at least one
        /// of the three is set. A disabled shortcut keeps its previous ShortcutText.
        /// </summary>
        void IHBelmetraHostToolbar.SetShortcut(string shortCutTextOpenDialog, string shortCutTextSelectedFolder, string shortCutTextCorrespondence)
        {
            // The raw values are logged before normalisation, inside angle brackets, so an empty
            // value shows as <>.
            ApplicationBase.LogToFile("Open Dialog Set Shortcut <" + shortCutTextOpenDialog + ">");
            ApplicationBase.LogToFile("Selected Folder Set Shortcut  <" + shortCutTextSelectedFolder + ">");
            ApplicationBase.LogToFile("Correspondence Set Shortcut <" + shortCutTextCorrespondence + ">");
            try
            {
                string s1 = shortCutTextOpenDialog;
                // Only the exact string "(None)" is mapped to empty. Any other text, including "",
                // is kept as given.
                if (s1 == "(None)")
                    s1 = "";
                string s2 = shortCutTextSelectedFolder;
                if (s2 == "(None)")
                    s2 = "";
                string s3 = shortCutTextCorrespondence;
                if (s3 == "(None)")
                    s3 = "";

                // Trace: ("Ctrl+F", "(None)", "") gives s1+s2+s3 = "Ctrl+F". HandleShortcuts is
                // on, only the open-dialog shortcut is enabled with Ctrl+F, and the other two are
                // disabled.
                if ((s1 + s2 + s3) != "")
                {
                    this.HandleShortcuts = true;
                }
                else
                {
                    this.HandleShortcuts = false;
                }

                if (s1 != "")
                {

                    this.adxKeyboardShortcutOpenSearchdialog.Enabled = true;
                    this.adxKeyboardShortcutOpenSearchdialog.ShortcutText = s1;
                }
                else
                {
                    this.adxKeyboardShortcutOpenSearchdialog.Enabled = false;
                }

                if (s2 != "")
                {
                    this.adxKeyboardShortcutSelectedFolder.Enabled = true;
                    this.adxKeyboardShortcutSelectedFolder.ShortcutText = s2;
                }
                else
                {
                    this.adxKeyboardShortcutSelectedFolder.Enabled = false;
                }

                if (s3 != "")
                {
                    this.adxKeyboardShortcutCorrespondence.Enabled = true;
                    this.adxKeyboardShortcutCorrespondence.ShortcutText = s3;
                }
                else
                {
                    this.adxKeyboardShortcutCorrespondence.Enabled = false;
                }
            }
            catch (Exception exc)
            {
                ApplicationBase.LogToFile("[ad4] Shortcuts", exc);
            }
        }

        #endregion

        /// <summary>
        /// Bound to the open-dialog shortcut in InitializeComponent. It logs the key press and then
        /// calls ActionShortCut1.
        /// </summary>
        private void adxKeyboardShortcut1_Action_2(object sender)
        {
            ApplicationBase.LogToFile("Shortcut pressed!");
            ApplicationBase.ActionShortCut1(DESKTOPMODE);
        }

        private void adxCommandBarButtonWeek_Click(object sender)
        {
            ApplicationBase.ActionShowThisWeek(DESKTOPMODE);
        }

        private void adxCommandBarButtonToday_Click(object sender)
        {
            ApplicationBase.ActionShowToday(DESKTOPMODE);
        }

        /// <summary>
        /// Turns any object into text without throwing. Null gives "", and anything else gives its
        /// ToString, so 42 gives "42".
        /// </summary>
        private string GetContent(object obj)
        {
            if (obj == null)
                return "";

            return obj.ToString();
        }

        /// <summary>
        /// Bound to the selected-folder shortcut. The correspondence shortcut handler below follows
        /// the same pattern.
        /// </summary>
        private void adxKeyboardShortcut2_Action(object sender)
        {
            ApplicationBase.LogToFile("Shortcut 2 pressed!");
            ApplicationBase.ActionShortCutSelectedFolder(DESKTOPMODE);
        }

        private void adxKeyboardShortcutCorrespondence_Action(object sender)
        {
            ApplicationBase.LogToFile("Shortcut 3 pressed!");
            ApplicationBase.ActionShortCutCorrespondence(DESKTOPMODE);
        }

        /// <summary>
        /// Reads the command-bar box. Its ribbon twin, adxRibbonButton2_OnClick, reads the ribbon
        /// box instead, so each surface analyses its own text.
        /// </summary>
        private void adxCommandBarButtonAnalytics_Click(object sender)
        {
            string searchtext = "";
            if (adxCommandBarComboBox2.Text != "")
            {
                searchtext = adxCommandBarComboBox2.Text;
            }
            ApplicationBase.ActionAnalytics(searchtext, DESKTOPMODE);
        }

        /// <summary>
        /// Fired by the host application on quit. If AddinBeginShutdown already ran, the guard in
        /// Shutdown reduces this call to a log line.
        /// </summary>
        private void adxOutlookEvents_Quit(object sender, EventArgs e)
        {
            Shutdown();
        }

        /// <summary>
        /// Per module instance. ShowToolbar sets it once, and nothing shown resets it.
        /// </summary>
        private bool _applied;

        /// <summary>
        /// Every change of the ribbon box opens the search dialog, including a change to empty
        /// text.
        /// </summary>
        private void adxRibbonComboBox1_OnChange(object sender, AddinExpress.MSO.IRibbonControl Control, string text)
        {
            StartSearchRibbon();
        }

        /// <summary>
        /// Reads the ribbon box text at call time and passes it unchanged, so an empty box opens
        /// the dialog with "". Failures are logged with the [ad5] tag.
        /// </summary>
        private void StartSearchRibbon()
        {
            string searchtext = adxRibbonComboBox1.Text;
            try
            {
                ApplicationBase.ShowSearchDialog(searchtext, DESKTOPMODE);
            }
            catch (Exception exc)
            {
                ApplicationBase.LogToFile("[ad5] ComboBox2_Change", exc);
            }
        }

        /// <summary>
        /// Handler for the ribbon Search button. It shares StartSearchRibbon with the box change,
        /// so both use the same text and error handling.
        /// </summary>
        private void adxRibbonButton1_OnClick(object sender, AddinExpress.MSO.IRibbonControl control, bool pressed)
        {
            StartSearchRibbon();
        }

        /// <summary>
        /// Ribbon handlers are numbered, and the OnClick wiring in InitializeComponent shows which
        /// button each serves. For example, adxRibbonButton10_OnClick is the About button.
        /// </summary>
        private void adxRibbonButton10_OnClick(object sender, AddinExpress.MSO.IRibbonControl control, bool pressed)
        {
            ApplicationBase.ShowAbout(DESKTOPMODE);
        }

        private void adxRibbonButton11_OnClick(object sender, AddinExpress.MSO.IRibbonControl control, bool pressed)
        {
            ApplicationBase.ActionOnlineSupport(DESKTOPMODE);
        }

        private void adxRibbonButton12_OnClick(object sender, AddinExpress.MSO.IRibbonControl control, bool pressed)
        {
            ApplicationBase.StartUpdating(DESKTOPMODE);
        }

        private void adxRibbonButton13_OnClick(object sender, AddinExpress.MSO.IRibbonControl control, bool pressed)
        {
            ApplicationBase.SendReport(DESKTOPMODE);
        }

        private void adxRibbonButton14_OnClick(object sender, AddinExpress.MSO.IRibbonControl control, bool pressed)
        {
            ApplicationBase.SendTellAFriend(DESKTOPMODE);
        }

        private void adxRibbonButton15_OnClick(object sender, AddinExpress.MSO.IRibbonControl control, bool pressed)
        {
            ApplicationBase.ActionRegister(DESKTOPMODE);
        }

        /// <summary>
        /// Handler for the ribbon Analytics button. The ribbon text is passed without an empty
        /// check, and exceptions are not caught here.
        /// </summary>
        private void adxRibbonButton2_OnClick(object sender, AddinExpress.MSO.IRibbonControl control, bool pressed)
        {
            string searchtext = adxRibbonComboBox1.Text;
            ApplicationBase.ActionAnalytics(searchtext, DESKTOPMODE);
        }

        private void adxRibbonButton3_OnClick(object sender, AddinExpress.MSO.IRibbonControl control, bool pressed)
        {
            ApplicationBase.ShowOptionsDialog(true, false, DESKTOPMODE);
        }

        private void adxRibbonButton4_OnClick(object sender, AddinExpress.MSO.IRibbonControl control, bool pressed)
        {
            ApplicationBase.ActionCorrespondenceToSelectedMail(DESKTOPMODE);
        }

        private void adxRibbonButton5_OnClick(object sender, AddinExpress.MSO.IRibbonControl control, bool pressed)
        {
            ApplicationBase.ShowIndexerDialog(DESKTOPMODE);
        }

        private void adxRibbonButton6_OnClick(object sender, AddinExpress.MSO.IRibbonControl control, bool pressed)
        {
            ApplicationBase.ActionShowToday(DESKTOPMODE);
        }

        private void adxRibbonButton7_OnClick(object sender, AddinExpress.MSO.IRibbonControl control, bool pressed)
        {
            ApplicationBase.ActionShowThisWeek(DESKTOPMODE);
        }


        /// <summary>
        /// Handler for the ribbon More button. Like the command-bar Find more button, it calls
        /// ActionMoreLikeThisToSelectedMail.
        /// </summary>
        private void adxRibbonButton9_OnClick(object sender, AddinExpress.MSO.IRibbonControl control, bool pressed)
        {
            ApplicationBase.ActionMoreLikeThisToSelectedMail(DESKTOPMODE);
        }

        private void adxRibbonButtonUserGuide_OnClick(object sender, AddinExpress.MSO.IRibbonControl control, bool pressed)
        {
            ApplicationBase.ActionHelp(DESKTOPMODE);
        }

        /// <summary>
        /// Designer-style setup. It creates every control in the shared container, builds the trees
        /// command bar to buttons and Help popup, and ribbon tab to group to box and button group
        /// to Help menu, then attaches all handlers. Image numbers index imageList1 for the command
        /// bar and imageList8 for the ribbon, so Image = 14 on the command-bar Search button picks
        /// entry 14 of imageList1. The shortcut texts set here are cleared again by the
        /// constructor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddinModule));
            this.adxCommandBar1 = new AddinExpress.MSO.ADXOlExplorerCommandBar(this.components);
            this.adxCommandBarButtonSearch = new AddinExpress.MSO.ADXCommandBarButton(this.components);
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.adxCommandBarComboBox2 = new AddinExpress.MSO.ADXCommandBarComboBox(this.components);
            this.adxCommandBarButtonAnalytics = new AddinExpress.MSO.ADXCommandBarButton(this.components);
            this.adxCommandBarButtonCorrespondence = new AddinExpress.MSO.ADXCommandBarButton(this.components);
            this.adxCommandBarButtonMoreLike = new AddinExpress.MSO.ADXCommandBarButton(this.components);
            this.adxCommandBarButtonToday = new AddinExpress.MSO.ADXCommandBarButton(this.components);
            this.adxCommandBarButtonWeek = new AddinExpress.MSO.ADXCommandBarButton(this.components);
            this.adxCommandBarButtonIndexer = new AddinExpress.MSO.ADXCommandBarButton(this.components);
            this.adxCommandBarButtonOptions = new AddinExpress.MSO.ADXCommandBarButton(this.components);
            this.adxCommandBarPopup2 = new AddinExpress.MSO.ADXCommandBarPopup(this.components);
            this.adxCommandBarButtonHelp = new AddinExpress.MSO.ADXCommandBarButton(this.components);
            this.adxCommandBarButtonOnlineSupport = new AddinExpress.MSO.ADXCommandBarButton(this.components);
            this.adxCommandBarButtonSendReport = new AddinExpress.MSO.ADXCommandBarButton(this.components);
            this.adxCommandBarButtonTellAFriend = new AddinExpress.MSO.ADXCommandBarButton(this.components);
            this.adxCommandBarButtonUpdates = new AddinExpress.MSO.ADXCommandBarButton(this.components);
            this.adxCommandBarButtonRegister = new AddinExpress.MSO.ADXCommandBarButton(this.components);
            this.adxCommandBarButtonAbout = new AddinExpress.MSO.ADXCommandBarButton(this.components);
            this.adxKeyboardShortcutOpenSearchdialog = new AddinExpress.MSO.ADXKeyboardShortcut(this.components);
            this.adxKeyboardShortcutSelectedFolder = new AddinExpress.MSO.ADXKeyboardShortcut(this.components);
            this.adxKeyboardShortcutCorrespondence = new AddinExpress.MSO.ADXKeyboardShortcut(this.components);
            this.adxRibbonTab1 = new AddinExpress.MSO.ADXRibbonTab(this.components);
            this.adxRibbonGroup1 = new AddinExpress.MSO.ADXRibbonGroup(this.components);
            this.adxRibbonBox1 = new AddinExpress.MSO.ADXRibbonBox(this.components);
            this.adxRibbonButtonSearch = new AddinExpress.MSO.ADXRibbonButton(this.components);
            this.imageList8 = new System.Windows.Forms.ImageList(this.components);
            this.adxRibbonComboBox1 = new AddinExpress.MSO.ADXRibbonComboBox(this.components);
            this.adxRibbonButtonGroup1 = new AddinExpress.MSO.ADXRibbonButtonGroup(this.components);
            this.adxRibbonButtonAnalytics = new AddinExpress.MSO.ADXRibbonButton(this.components);
            this.adxRibbonButtonConversation = new AddinExpress.MSO.ADXRibbonButton(this.components);
            this.adxRibbonButtonMore = new AddinExpress.MSO.ADXRibbonButton(this.components);
            this.adxRibbonButtonDay = new AddinExpress.MSO.ADXRibbonButton(this.components);
            this.adxRibbonButtonWeek = new AddinExpress.MSO.ADXRibbonButton(this.components);
            this.adxRibbonButtonIndexer = new AddinExpress.MSO.ADXRibbonButton(this.components);
            this.adxRibbonButtonOptions = new AddinExpress.MSO.ADXRibbonButton(this.components);
            this.adxRibbonMenu1 = new AddinExpress.MSO.ADXRibbonMenu(this.components);
            this.adxRibbonButtonUserGuide = new AddinExpress.MSO.ADXRibbonButton(this.components);
            this.adxRibbonButtonOnlineHelp = new AddinExpress.MSO.ADXRibbonButton(this.components);
            this.adxRibbonButtonUpdates = new AddinExpress.MSO.ADXRibbonButton(this.components);
            this.adxRibbonButtonSendReport = new AddinExpress.MSO.ADXRibbonButton(this.components);
            this.adxRibbonButtonTellAFriend = new AddinExpress.MSO.ADXRibbonButton(this.components);
            this.adxRibbonButtonBuy = new AddinExpress.MSO.ADXRibbonButton(this.components);
            this.adxRibbonButtonAbout = new AddinExpress.MSO.ADXRibbonButton(this.components);
            // 
            // adxCommandBar1
            // 
            this.adxCommandBar1.CommandBarName = "Melridor Belmetra";
            this.adxCommandBar1.CommandBarTag = "cf550ea6-316e-457a-a8f0-e1745db80da0";
            this.adxCommandBar1.Controls.Add(this.adxCommandBarButtonSearch);
            this.adxCommandBar1.Controls.Add(this.adxCommandBarComboBox2);
            this.adxCommandBar1.Controls.Add(this.adxCommandBarButtonAnalytics);
            this.adxCommandBar1.Controls.Add(this.adxCommandBarButtonCorrespondence);
            this.adxCommandBar1.Controls.Add(this.adxCommandBarButtonMoreLike);
            this.adxCommandBar1.Controls.Add(this.adxCommandBarButtonToday);
            this.adxCommandBar1.Controls.Add(this.adxCommandBarButtonWeek);
            this.adxCommandBar1.Controls.Add(this.adxCommandBarButtonIndexer);
            this.adxCommandBar1.Controls.Add(this.adxCommandBarButtonOptions);
            this.adxCommandBar1.Controls.Add(this.adxCommandBarPopup2);
            this.adxCommandBar1.Description = "Belmetra Professional Email Search";
            this.adxCommandBar1.ItemTypes = AddinExpress.MSO.ADXOlExplorerItemTypes.olAnyItem;
            this.adxCommandBar1.Protection = AddinExpress.MSO.ADXMsoBarProtection.msoBarNoCustomize;
            this.adxCommandBar1.Temporary = true;
            this.adxCommandBar1.UpdateCounter = 71;
            // 
            // adxCommandBarButtonSearch
            // 
            this.adxCommandBarButtonSearch.Caption = "Belmetra";
            this.adxCommandBarButtonSearch.ControlTag = "0d5ef732-8865-483f-a43e-449a106b01a8";
            this.adxCommandBarButtonSearch.Image = 14;
            this.adxCommandBarButtonSearch.ImageList = this.imageList1;
            this.adxCommandBarButtonSearch.ImageTransparentColor = System.Drawing.Color.White;
            this.adxCommandBarButtonSearch.Style = AddinExpress.MSO.ADXMsoButtonStyle.msoButtonIconAndCaption;
            this.adxCommandBarButtonSearch.Temporary = true;
            this.adxCommandBarButtonSearch.TooltipText = "Opens the search dialog!";
            this.adxCommandBarButtonSearch.UpdateCounter = 81;
            this.adxCommandBarButtonSearch.Click += new AddinExpress.MSO.ADXClick_EventHandler(this.adxCommandBarButton4_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "belmetra2010_15 ico-overview.ico");
            this.imageList1.Images.SetKeyName(1, "belmetra2010_14 ico-datenbank.ico");
            this.imageList1.Images.SetKeyName(2, "belmetra2010_13 ico-vor.ico");
            this.imageList1.Images.SetKeyName(3, "belmetra2010_12 ico-zurück.ico");
            this.imageList1.Images.SetKeyName(4, "belmetra2010_11 ico-show.ico");
            this.imageList1.Images.SetKeyName(5, "belmetra2010_10 ico-hide.ico");
            this.imageList1.Images.SetKeyName(6, "belmetra2010_09 ico-monat.ico");
            this.imageList1.Images.SetKeyName(7, "belmetra2010_08 ico-woche.ico");
            this.imageList1.Images.SetKeyName(8, "belmetra2010_07 ico-tag.ico");
            this.imageList1.Images.SetKeyName(9, "belmetra2010_06 ico-summary.ico");
            this.imageList1.Images.SetKeyName(10, "belmetra2010_05 ico-options.ico");
            this.imageList1.Images.SetKeyName(11, "belmetra2010_04 ico-indexer.ico");
            this.imageList1.Images.SetKeyName(12, "belmetra2010_03 ico-more.ico");
            this.imageList1.Images.SetKeyName(13, "belmetra2010_02 ico-conversation.ico");
            this.imageList1.Images.SetKeyName(14, "belmetra2010_01 ico-belmetra.ico");
            // 
            // adxCommandBarComboBox2
            // 
            this.adxCommandBarComboBox2.ControlTag = "714a268c-eb0b-4c2e-b253-6643f65802a9";
            this.adxCommandBarComboBox2.DropDownWidth = 300;
            this.adxCommandBarComboBox2.Temporary = true;
            this.adxCommandBarComboBox2.TooltipText = "Type in your search text and press return";
            this.adxCommandBarComboBox2.UpdateCounter = 18;
            this.adxCommandBarComboBox2.Width = 180;
            this.adxCommandBarComboBox2.Change += new AddinExpress.MSO.ADXChange_EventHandler(this.adxCommandBarComboBox2_Change);
            // 
            // adxCommandBarButtonAnalytics
            // 
            this.adxCommandBarButtonAnalytics.Caption = "Analytics";
            this.adxCommandBarButtonAnalytics.ControlTag = "34926729-9958-4dec-b337-19c24b63441b";
            this.adxCommandBarButtonAnalytics.Image = 0;
            this.adxCommandBarButtonAnalytics.ImageList = this.imageList1;
            this.adxCommandBarButtonAnalytics.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxCommandBarButtonAnalytics.Style = AddinExpress.MSO.ADXMsoButtonStyle.msoButtonIcon;
            this.adxCommandBarButtonAnalytics.Temporary = true;
            this.adxCommandBarButtonAnalytics.TooltipText = "Belmetra Analytics";
            this.adxCommandBarButtonAnalytics.UpdateCounter = 10;
            this.adxCommandBarButtonAnalytics.Click += new AddinExpress.MSO.ADXClick_EventHandler(this.adxCommandBarButtonAnalytics_Click);
            // 
            // adxCommandBarButtonCorrespondence
            // 
            this.adxCommandBarButtonCorrespondence.Caption = "Conversation";
            this.adxCommandBarButtonCorrespondence.ControlTag = "36337182-14ba-4876-a03f-8e491659d41e";
            this.adxCommandBarButtonCorrespondence.Image = 13;
            this.adxCommandBarButtonCorrespondence.ImageList = this.imageList1;
            this.adxCommandBarButtonCorrespondence.ImageTransparentColor = System.Drawing.Color.White;
            this.adxCommandBarButtonCorrespondence.Style = AddinExpress.MSO.ADXMsoButtonStyle.msoButtonIcon;
            this.adxCommandBarButtonCorrespondence.Temporary = true;
            this.adxCommandBarButtonCorrespondence.TooltipText = "See correspondence to selected mails or contacts!";
            this.adxCommandBarButtonCorrespondence.UpdateCounter = 45;
            this.adxCommandBarButtonCorrespondence.Click += new AddinExpress.MSO.ADXClick_EventHandler(this.adxCommandBarButtonCorrespondence_Click);
            // 
            // adxCommandBarButtonMoreLike
            // 
            this.adxCommandBarButtonMoreLike.Caption = "Find more";
            this.adxCommandBarButtonMoreLike.ControlTag = "34eeac66-0fbb-48ec-9200-6d45c2c60ad3";
            this.adxCommandBarButtonMoreLike.Image = 12;
            this.adxCommandBarButtonMoreLike.ImageList = this.imageList1;
            this.adxCommandBarButtonMoreLike.ImageTransparentColor = System.Drawing.Color.White;
            this.adxCommandBarButtonMoreLike.Style = AddinExpress.MSO.ADXMsoButtonStyle.msoButtonIcon;
            this.adxCommandBarButtonMoreLike.Temporary = true;
            this.adxCommandBarButtonMoreLike.TooltipText = "Find more like the selected mail!";
            this.adxCommandBarButtonMoreLike.UpdateCounter = 42;
            this.adxCommandBarButtonMoreLike.Click += new AddinExpress.MSO.ADXClick_EventHandler(this.adxCommandBarButtonMoreLike_Click);
            // 
            // adxCommandBarButtonToday
            // 
            this.adxCommandBarButtonToday.BeginGroup = true;
            this.adxCommandBarButtonToday.Caption = "Today";
            this.adxCommandBarButtonToday.ControlTag = "25f208dc-ed0c-414b-beff-c765c9c9da4e";
            this.adxCommandBarButtonToday.Image = 8;
            this.adxCommandBarButtonToday.ImageList = this.imageList1;
            this.adxCommandBarButtonToday.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxCommandBarButtonToday.Style = AddinExpress.MSO.ADXMsoButtonStyle.msoButtonIcon;
            this.adxCommandBarButtonToday.Temporary = true;
            this.adxCommandBarButtonToday.UpdateCounter = 13;
            this.adxCommandBarButtonToday.Click += new AddinExpress.MSO.ADXClick_EventHandler(this.adxCommandBarButtonToday_Click);
            // 
            // adxCommandBarButtonWeek
            // 
            this.adxCommandBarButtonWeek.Caption = "Week";
            this.adxCommandBarButtonWeek.ControlTag = "82dca127-604e-497d-8c00-d1f47c27e1ec";
            this.adxCommandBarButtonWeek.Image = 7;
            this.adxCommandBarButtonWeek.ImageList = this.imageList1;
            this.adxCommandBarButtonWeek.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxCommandBarButtonWeek.Style = AddinExpress.MSO.ADXMsoButtonStyle.msoButtonIcon;
            this.adxCommandBarButtonWeek.Temporary = true;
            this.adxCommandBarButtonWeek.UpdateCounter = 14;
            this.adxCommandBarButtonWeek.Click += new AddinExpress.MSO.ADXClick_EventHandler(this.adxCommandBarButtonWeek_Click);
            // 
            // adxCommandBarButtonIndexer
            // 
            this.adxCommandBarButtonIndexer.BeginGroup = true;
            this.adxCommandBarButtonIndexer.ControlTag = "5fdb796a-6489-40f9-b8b7-d8b11fd7c513";
            this.adxCommandBarButtonIndexer.Image = 11;
            this.adxCommandBarButtonIndexer.ImageList = this.imageList1;
            this.adxCommandBarButtonIndexer.ImageTransparentColor = System.Drawing.Color.White;
            this.adxCommandBarButtonIndexer.Style = AddinExpress.MSO.ADXMsoButtonStyle.msoButtonIconAndCaption;
            this.adxCommandBarButtonIndexer.Temporary = true;
            this.adxCommandBarButtonIndexer.TooltipText = "Show the indexer state";
            this.adxCommandBarButtonIndexer.UpdateCounter = 44;
            this.adxCommandBarButtonIndexer.Click += new AddinExpress.MSO.ADXClick_EventHandler(this.adxCommandBarButton5_Click);
            // 
            // adxCommandBarButtonOptions
            // 
            this.adxCommandBarButtonOptions.ControlTag = "509e88b5-f5cc-4000-a882-1f7de7e3778a";
            this.adxCommandBarButtonOptions.Image = 10;
            this.adxCommandBarButtonOptions.ImageList = this.imageList1;
            this.adxCommandBarButtonOptions.ImageTransparentColor = System.Drawing.Color.White;
            this.adxCommandBarButtonOptions.Style = AddinExpress.MSO.ADXMsoButtonStyle.msoButtonIconAndCaption;
            this.adxCommandBarButtonOptions.Temporary = true;
            this.adxCommandBarButtonOptions.TooltipText = "Change options and settings!";
            this.adxCommandBarButtonOptions.UpdateCounter = 45;
            this.adxCommandBarButtonOptions.Click += new AddinExpress.MSO.ADXClick_EventHandler(this.adxCommandBarButton6_Click);
            // 
            // adxCommandBarPopup2
            // 
            this.adxCommandBarPopup2.BeginGroup = true;
            this.adxCommandBarPopup2.Caption = "Help";
            this.adxCommandBarPopup2.Controls.Add(this.adxCommandBarButtonHelp);
            this.adxCommandBarPopup2.Controls.Add(this.adxCommandBarButtonOnlineSupport);
            this.adxCommandBarPopup2.Controls.Add(this.adxCommandBarButtonSendReport);
            this.adxCommandBarPopup2.Controls.Add(this.adxCommandBarButtonTellAFriend);
            this.adxCommandBarPopup2.Controls.Add(this.adxCommandBarButtonUpdates);
            this.adxCommandBarPopup2.Controls.Add(this.adxCommandBarButtonRegister);
            this.adxCommandBarPopup2.Controls.Add(this.adxCommandBarButtonAbout);
            this.adxCommandBarPopup2.ControlTag = "1d9dee92-9bcd-4f56-a582-fbbdb77d237f";
            this.adxCommandBarPopup2.Temporary = true;
            this.adxCommandBarPopup2.UpdateCounter = 4;
            // 
            // adxCommandBarButtonHelp
            // 
            this.adxCommandBarButtonHelp.Caption = "Help";
            this.adxCommandBarButtonHelp.ControlTag = "e85ba24d-7662-4651-bbfa-2a187920e6c9";
            this.adxCommandBarButtonHelp.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxCommandBarButtonHelp.Temporary = true;
            this.adxCommandBarButtonHelp.UpdateCounter = 10;
            this.adxCommandBarButtonHelp.Click += new AddinExpress.MSO.ADXClick_EventHandler(this.adxCommandBarButtonHelp_Click);
            // 
            // adxCommandBarButtonOnlineSupport
            // 
            this.adxCommandBarButtonOnlineSupport.Caption = "Online Support";
            this.adxCommandBarButtonOnlineSupport.ControlTag = "ef823ea4-bdcd-4ee0-b14d-355856948052";
            this.adxCommandBarButtonOnlineSupport.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxCommandBarButtonOnlineSupport.Temporary = true;
            this.adxCommandBarButtonOnlineSupport.UpdateCounter = 4;
            this.adxCommandBarButtonOnlineSupport.Click += new AddinExpress.MSO.ADXClick_EventHandler(this.adxCommandBarButtonOnlineSupport_Click);
            // 
            // adxCommandBarButtonSendReport
            // 
            this.adxCommandBarButtonSendReport.Caption = "Send Report";
            this.adxCommandBarButtonSendReport.ControlTag = "250b1838-3f94-4e2c-b69c-849638f008b5";
            this.adxCommandBarButtonSendReport.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxCommandBarButtonSendReport.Temporary = true;
            this.adxCommandBarButtonSendReport.UpdateCounter = 8;
            this.adxCommandBarButtonSendReport.Click += new AddinExpress.MSO.ADXClick_EventHandler(this.adxCommandBarButtonSendReport_Click);
            // 
            // adxCommandBarButtonTellAFriend
            // 
            this.adxCommandBarButtonTellAFriend.Caption = "Tell a Friend...";
            this.adxCommandBarButtonTellAFriend.ControlTag = "40b5b849-d601-4b18-a2ce-8c9906f64da3";
            this.adxCommandBarButtonTellAFriend.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxCommandBarButtonTellAFriend.Temporary = true;
            this.adxCommandBarButtonTellAFriend.UpdateCounter = 9;
            this.adxCommandBarButtonTellAFriend.Click += new AddinExpress.MSO.ADXClick_EventHandler(this.adxCommandBarButtonTellAFriend_Click);
            // 
            // adxCommandBarButtonUpdates
            // 
            this.adxCommandBarButtonUpdates.Caption = "Check for Updates...";
            this.adxCommandBarButtonUpdates.ControlTag = "6512f14b-dd2c-4675-8621-694b028da065";
            this.adxCommandBarButtonUpdates.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxCommandBarButtonUpdates.Temporary = true;
            this.adxCommandBarButtonUpdates.UpdateCounter = 4;
            this.adxCommandBarButtonUpdates.Click += new AddinExpress.MSO.ADXClick_EventHandler(this.adxCommandBarButtonUpdates_Click);
            // 
            // adxCommandBarButtonRegister
            // 
            this.adxCommandBarButtonRegister.BeginGroup = true;
            this.adxCommandBarButtonRegister.Caption = "Register";
            this.adxCommandBarButtonRegister.ControlTag = "5e081343-2ead-4804-920f-93068e4ceff3";
            this.adxCommandBarButtonRegister.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxCommandBarButtonRegister.Temporary = true;
            this.adxCommandBarButtonRegister.UpdateCounter = 7;
            this.adxCommandBarButtonRegister.Click += new AddinExpress.MSO.ADXClick_EventHandler(this.adxCommandBarButtonRegister_Click);
            // 
            // adxCommandBarButtonAbout
            // 
            this.adxCommandBarButtonAbout.BeginGroup = true;
            this.adxCommandBarButtonAbout.Caption = "About";
            this.adxCommandBarButtonAbout.ControlTag = "d4b3c870-61b2-4ff9-8e4d-6c98bfac61c2";
            this.adxCommandBarButtonAbout.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxCommandBarButtonAbout.Temporary = true;
            this.adxCommandBarButtonAbout.UpdateCounter = 10;
            this.adxCommandBarButtonAbout.Click += new AddinExpress.MSO.ADXClick_EventHandler(this.adxCommandBarButtonAbout_Click_1);
            // 
            // adxKeyboardShortcutOpenSearchdialog
            // 
            this.adxKeyboardShortcutOpenSearchdialog.ShortcutText = "Ctrl+F";
            this.adxKeyboardShortcutOpenSearchdialog.Action += new AddinExpress.MSO.ADXAction_EventHandler(this.adxKeyboardShortcut1_Action_2);
            // 
            // adxKeyboardShortcutSelectedFolder
            // 
            this.adxKeyboardShortcutSelectedFolder.ShortcutText = "Ctrl+K";
            this.adxKeyboardShortcutSelectedFolder.Action += new AddinExpress.MSO.ADXAction_EventHandler(this.adxKeyboardShortcut2_Action);
            // 
            // adxKeyboardShortcutCorrespondence
            // 
            this.adxKeyboardShortcutCorrespondence.ShortcutText = "Ctrl+X";
            this.adxKeyboardShortcutCorrespondence.Action += new AddinExpress.MSO.ADXAction_EventHandler(this.adxKeyboardShortcutCorrespondence_Action);
            // 
            // adxRibbonTab1
            // 
            this.adxRibbonTab1.Caption = "Belmetra";
            this.adxRibbonTab1.Controls.Add(this.adxRibbonGroup1);
            this.adxRibbonTab1.Id = "adxRibbonTab_d0edaf8779174889ac9af5c638451f46";
            this.adxRibbonTab1.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
            this.adxRibbonTab1.Shared = true;
            // 
            // adxRibbonGroup1
            // 
            this.adxRibbonGroup1.Caption = "Belmetra Professional Email Search";
            this.adxRibbonGroup1.Controls.Add(this.adxRibbonBox1);
            this.adxRibbonGroup1.Controls.Add(this.adxRibbonButtonGroup1);
            this.adxRibbonGroup1.Id = "adxRibbonGroup_01c1eac1015949008b923682bbb19e72";
            this.adxRibbonGroup1.Image = 6;
            this.adxRibbonGroup1.ImageList = this.imageList8;
            this.adxRibbonGroup1.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxRibbonGroup1.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
            this.adxRibbonGroup1.Shared = true;
            // 
            // adxRibbonBox1
            // 
            this.adxRibbonBox1.Controls.Add(this.adxRibbonButtonSearch);
            this.adxRibbonBox1.Controls.Add(this.adxRibbonComboBox1);
            this.adxRibbonBox1.Id = "adxRibbonBox_15108ecfdd9440b29debde2238c59392";
            this.adxRibbonBox1.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
            // 
            // adxRibbonButtonSearch
            // 
            this.adxRibbonButtonSearch.Caption = "Search";
            this.adxRibbonButtonSearch.Id = "adxRibbonButton_61975e5646ab4c998204ae80a47d756a";
            this.adxRibbonButtonSearch.Image = 6;
            this.adxRibbonButtonSearch.ImageList = this.imageList8;
            this.adxRibbonButtonSearch.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxRibbonButtonSearch.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
            this.adxRibbonButtonSearch.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.adxRibbonButton1_OnClick);
            // 
            // imageList8
            // 
            this.imageList8.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList8.ImageStream")));
            this.imageList8.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList8.Images.SetKeyName(0, "icon_back.ico");
            this.imageList8.Images.SetKeyName(1, "icon_conversation.ico");
            this.imageList8.Images.SetKeyName(2, "icon_database.ico");
            this.imageList8.Images.SetKeyName(3, "icon_hide.ico");
            this.imageList8.Images.SetKeyName(4, "icon_index.ico");
            this.imageList8.Images.SetKeyName(5, "icon_index_orange.ico");
            this.imageList8.Images.SetKeyName(6, "icon_belmetra.ico");
            this.imageList8.Images.SetKeyName(7, "icon_month.ico");
            this.imageList8.Images.SetKeyName(8, "icon_more.ico");
            this.imageList8.Images.SetKeyName(9, "icon_options.ico");
            this.imageList8.Images.SetKeyName(10, "icon_overview.ico");
            this.imageList8.Images.SetKeyName(11, "icon_show.ico");
            this.imageList8.Images.SetKeyName(12, "icon_summary.ico");
            this.imageList8.Images.SetKeyName(13, "icon_vor.ico");
            this.imageList8.Images.SetKeyName(14, "icon_week.ico");
            this.imageList8.Images.SetKeyName(15, "icon_year.ico");
            // 
            // adxRibbonComboBox1
            // 
            this.adxRibbonComboBox1.Caption = "Search";
            this.adxRibbonComboBox1.Id = "adxRibbonComboBox_63d40c2f7548428f81cc4901e1744af7";
            this.adxRibbonComboBox1.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxRibbonComboBox1.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
            this.adxRibbonComboBox1.ShowCaption = false;
            this.adxRibbonComboBox1.SizeString = "a very regular search";
            this.adxRibbonComboBox1.OnChange += new AddinExpress.MSO.ADXRibbonOnActionChange_EventHandler(this.adxRibbonComboBox1_OnChange);
            // 
            // adxRibbonButtonGroup1
            // 
            this.adxRibbonButtonGroup1.Controls.Add(this.adxRibbonButtonAnalytics);
            this.adxRibbonButtonGroup1.Controls.Add(this.adxRibbonButtonConversation);
            this.adxRibbonButtonGroup1.Controls.Add(this.adxRibbonButtonMore);
            this.adxRibbonButtonGroup1.Controls.Add(this.adxRibbonButtonDay);
            this.adxRibbonButtonGroup1.Controls.Add(this.adxRibbonButtonWeek);
            this.adxRibbonButtonGroup1.Controls.Add(this.adxRibbonButtonIndexer);
            this.adxRibbonButtonGroup1.Controls.Add(this.adxRibbonButtonOptions);
            this.adxRibbonButtonGroup1.Controls.Add(this.adxRibbonMenu1);
            this.adxRibbonButtonGroup1.Id = "adxRibbonButtonGroup_baab9ebd236c4726853218fcf893e1b7";
            this.adxRibbonButtonGroup1.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
            // 
            // adxRibbonButtonAnalytics
            // 
            this.adxRibbonButtonAnalytics.Caption = "Analytics";
            this.adxRibbonButtonAnalytics.Id = "adxRibbonButton_860837837bab4bc9a7fd5b226e490627";
            this.adxRibbonButtonAnalytics.Image = 10;
            this.adxRibbonButtonAnalytics.ImageList = this.imageList8;
            this.adxRibbonButtonAnalytics.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxRibbonButtonAnalytics.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
            this.adxRibbonButtonAnalytics.ShowCaption = false;
            this.adxRibbonButtonAnalytics.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.adxRibbonButton2_OnClick);
            // 
            // adxRibbonButtonConversation
            // 
            this.adxRibbonButtonConversation.Caption = "Conversation";
            this.adxRibbonButtonConversation.Id = "adxRibbonButton_913fb3389e6c4f539c37913fa861adba";
            this.adxRibbonButtonConversation.Image = 1;
            this.adxRibbonButtonConversation.ImageList = this.imageList8;
            this.adxRibbonButtonConversation.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxRibbonButtonConversation.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
            this.adxRibbonButtonConversation.ShowCaption = false;
            this.adxRibbonButtonConversation.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.adxRibbonButton4_OnClick);
            // 
            // adxRibbonButtonMore
            // 
            this.adxRibbonButtonMore.Caption = "More";
            this.adxRibbonButtonMore.Id = "adxRibbonButton_260c28d62b984584bbbfcb415eb26c1a";
            this.adxRibbonButtonMore.Image = 8;
            this.adxRibbonButtonMore.ImageList = this.imageList8;
            this.adxRibbonButtonMore.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxRibbonButtonMore.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
            this.adxRibbonButtonMore.ShowCaption = false;
            this.adxRibbonButtonMore.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.adxRibbonButton9_OnClick);
            // 
            // adxRibbonButtonDay
            // 
            this.adxRibbonButtonDay.Caption = "Day";
            this.adxRibbonButtonDay.Id = "adxRibbonButton_f88df4b388ad4dce97ff756f71b67889";
            this.adxRibbonButtonDay.Image = 15;
            this.adxRibbonButtonDay.ImageList = this.imageList8;
            this.adxRibbonButtonDay.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxRibbonButtonDay.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
            this.adxRibbonButtonDay.ShowCaption = false;
            this.adxRibbonButtonDay.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.adxRibbonButton6_OnClick);
            // 
            // adxRibbonButtonWeek
            // 
            this.adxRibbonButtonWeek.Caption = "Week";
            this.adxRibbonButtonWeek.Id = "adxRibbonButton_55205b71cd2a457c9f8ca86303cf208b";
            this.adxRibbonButtonWeek.Image = 14;
            this.adxRibbonButtonWeek.ImageList = this.imageList8;
            this.adxRibbonButtonWeek.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxRibbonButtonWeek.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
            this.adxRibbonButtonWeek.ShowCaption = false;
            this.adxRibbonButtonWeek.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.adxRibbonButton7_OnClick);
            // 
            // adxRibbonButtonIndexer
            // 
            this.adxRibbonButtonIndexer.Caption = "Indexer";
            this.adxRibbonButtonIndexer.Id = "adxRibbonButton_f4da1af16392413fb308505b29d026ee";
            this.adxRibbonButtonIndexer.Image = 4;
            this.adxRibbonButtonIndexer.ImageList = this.imageList8;
            this.adxRibbonButtonIndexer.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxRibbonButtonIndexer.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
            this.adxRibbonButtonIndexer.ShowCaption = false;
            this.adxRibbonButtonIndexer.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.adxRibbonButton5_OnClick);
            // 
            // adxRibbonButtonOptions
            // 
            this.adxRibbonButtonOptions.Caption = "Options";
            this.adxRibbonButtonOptions.Id = "adxRibbonButton_c876ee43a9b3436eb7b46bdadfdeee30";
            this.adxRibbonButtonOptions.Image = 9;
            this.adxRibbonButtonOptions.ImageList = this.imageList8;
            this.adxRibbonButtonOptions.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxRibbonButtonOptions.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
            this.adxRibbonButtonOptions.ShowCaption = false;
            this.adxRibbonButtonOptions.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.adxRibbonButton3_OnClick);
            // 
            // adxRibbonMenu1
            // 
            this.adxRibbonMenu1.Caption = "Help";
            this.adxRibbonMenu1.Controls.Add(this.adxRibbonButtonUserGuide);
            this.adxRibbonMenu1.Controls.Add(this.adxRibbonButtonOnlineHelp);
            this.adxRibbonMenu1.Controls.Add(this.adxRibbonButtonUpdates);
            this.adxRibbonMenu1.Controls.Add(this.adxRibbonButtonSendReport);
            this.adxRibbonMenu1.Controls.Add(this.adxRibbonButtonTellAFriend);
            this.adxRibbonMenu1.Controls.Add(this.adxRibbonButtonBuy);
            this.adxRibbonMenu1.Controls.Add(this.adxRibbonButtonAbout);
            this.adxRibbonMenu1.Id = "adxRibbonMenu_118f639345ba4cc6a2303e25cb709d4c";
            this.adxRibbonMenu1.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxRibbonMenu1.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
            // 
            // adxRibbonButtonUserGuide
            // 
            this.adxRibbonButtonUserGuide.Caption = "User Guide";
            this.adxRibbonButtonUserGuide.Id = "adxRibbonButton_20e29bd32df54b81871a559a095c2768";
            this.adxRibbonButtonUserGuide.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxRibbonButtonUserGuide.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
            this.adxRibbonButtonUserGuide.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.adxRibbonButtonUserGuide_OnClick);
            // 
            // adxRibbonButtonOnlineHelp
            // 
            this.adxRibbonButtonOnlineHelp.Caption = "Online Help";
            this.adxRibbonButtonOnlineHelp.Id = "adxRibbonButton_d8600302dfa4410e9001b90a7c23071f";
            this.adxRibbonButtonOnlineHelp.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxRibbonButtonOnlineHelp.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
            this.adxRibbonButtonOnlineHelp.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.adxRibbonButton11_OnClick);
            // 
            // adxRibbonButtonUpdates
            // 
            this.adxRibbonButtonUpdates.Caption = "Check for Updates...";
            this.adxRibbonButtonUpdates.Id = "adxRibbonButton_a7c150d8bfad4d6b9662feca98b44ac8";
            this.adxRibbonButtonUpdates.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxRibbonButtonUpdates.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
            this.adxRibbonButtonUpdates.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.adxRibbonButton12_OnClick);
            // 
            // adxRibbonButtonSendReport
            // 
            this.adxRibbonButtonSendReport.Caption = "Send Report...";
            this.adxRibbonButtonSendReport.Id = "adxRibbonButton_e020af343e00427ca37108b057ee6226";
            this.adxRibbonButtonSendReport.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxRibbonButtonSendReport.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
            this.adxRibbonButtonSendReport.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.adxRibbonButton13_OnClick);
            // 
            // adxRibbonButtonTellAFriend
            // 
            this.adxRibbonButtonTellAFriend.Caption = "Tell a Friend...";
            this.adxRibbonButtonTellAFriend.Id = "adxRibbonButton_0a71a72a587e405d9a8ee9bcfd3776c1";
            this.adxRibbonButtonTellAFriend.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxRibbonButtonTellAFriend.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
            this.adxRibbonButtonTellAFriend.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.adxRibbonButton14_OnClick);
            // 
            // adxRibbonButtonBuy
            // 
            this.adxRibbonButtonBuy.Caption = "Buy and register...";
            this.adxRibbonButtonBuy.Id = "adxRibbonButton_31538317f7904a92b2b1ae984cccd04d";
            this.adxRibbonButtonBuy.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxRibbonButtonBuy.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
            this.adxRibbonButtonBuy.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.adxRibbonButton15_OnClick);
            // 
            // adxRibbonButtonAbout
            // 
            this.adxRibbonButtonAbout.Caption = "About";
            this.adxRibbonButtonAbout.Id = "adxRibbonButton_613c350786dc4f3c826e2e1f0b65fc7c";
            this.adxRibbonButtonAbout.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxRibbonButtonAbout.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
            this.adxRibbonButtonAbout.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.adxRibbonButton10_OnClick);
            // 
            // AddinModule
            // 
            this.AddinName = "Belmetra";
            this.Description = "Belmetra";
            this.DisplayAlerts = false;
            this.HandleShortcuts = true;
            this.RegisterForAllUsers = true;
            this.SupportedApps = AddinExpress.MSO.ADXOfficeHostApp.ohaOutlook;
            this.AddinInitialize += new AddinExpress.MSO.ADXEvents_EventHandler(this.AddinModule_AddinInitialize);
            this.AddinStartupComplete += new AddinExpress.MSO.ADXEvents_EventHandler(this.AddinModule_AddinStartupComplete);
            this.AddinFinalize += new AddinExpress.MSO.ADXEvents_EventHandler(this.AddinModule_AddinFinalize);
            this.AddinBeginShutdown += new AddinExpress.MSO.ADXEvents_EventHandler(this.AddinModule_AddinBeginShutdown);
            this.OnError += new AddinExpress.MSO.ADXError_EventHandler(this.AddinModule_OnError);

        }

        /// <summary>
        /// Creates the container on demand, so InitToolbar also works if it runs before
        /// InitializeComponent has set components.
        /// </summary>
        public override System.ComponentModel.IContainer GetContainer()
        {
            // Once created, the same container is returned on every call. The forms manager and
            // forms item are therefore disposed along with the designer components.
            if (this.components == null)
                this.components = new System.ComponentModel.Container();
            return this.components;
        }


    }
}
