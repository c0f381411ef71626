/*
 * These tests drive the program's licence checks, trial expiry, start-up wizard, Outlook reconnect
 * and installer class through the program's own entry points. Each test first calls TestEnv.Start
 * so that the program is running. WithTimer then answers the modal forms from UI timer ticks while
 * the body call waits in their loop. Each tick finds the expected form in Application.OpenForms,
 * fills it and posts a click. Shared program statics, settings and registry values that a test
 * changes are saved beforehand and put back in finally blocks, so that later tests see the state
 * they expect.
 */
using System;
using System.Collections;
using System.Configuration.Install;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Belmetra;
using Microsoft.Win32;
using Xunit;

namespace Belmetra.Tests
{
    /// <summary>
    /// Registration, trial expiry, the start-up wizard, Outlook reconnect and the installer class. The
    /// modal screens are worked from a UI timer while the program's call waits in their loop. The
    /// licence values written here are the program's own data (trial start, setup's user) and are
    /// removed again; no key is made and the licence service address (this machine) refuses.
    /// </summary>
    public class LicenceAndWizardTests
    {
        /// <summary>
        /// Registry subkey under HKEY_CURRENT_USER that holds the licence values these tests write
        /// and delete. TestEnv.Start writes its P26 value under the same path, so the key exists
        /// before any test opens it.
        /// </summary>
        const string LicenceKey = @"Software\Melridor\L1";

        /// <summary>Runs tick every 100 ms while body runs (and waits in a modal loop).</summary>
        static void WithTimer(Action tick, Action body)
        {
            // A Windows Forms timer raises Tick through the UI thread's message queue. That is why
            // it still fires while body sits inside a ShowDialog or MessageBox loop that pumps
            // messages.
            var timer = new Timer { Interval = 100 };
            // tick runs on every interval until body returns. Each test therefore guards its
            // actions with flags or step counters so that a form is filled or clicked once.
            timer.Tick += (s, e) => tick();
            timer.Start();
            // Disposing in finally stops the timer even when body throws, so no tick from this
            // test can act on forms opened by the next one.
            try { body(); } finally { timer.Dispose(); }
        }

        /// <summary>
        /// ToList copies the open forms before filtering, because ticks close forms while other
        /// code looks at the list. LastOrDefault picks the most recently opened visible form of
        /// that type. It returns null while none is shown, and the ticks read null as "not there
        /// yet".
        /// </summary>
        static T Open<T>() where T : Form => Application.OpenForms.Cast<Form>().ToList().OfType<T>().LastOrDefault(f => f.Visible);
        /// <summary>
        /// The message box is matched by the name of its form type, not by a type reference. Only a
        /// visible one counts.
        /// </summary>
        static Form MessageBoxShown() => Application.OpenForms.Cast<Form>().ToList().LastOrDefault(f => f.GetType().Name == "MessageBoxForm" && f.Visible);
        /// <summary>
        /// Find with searchAllChildren true also searches nested containers. Indexing [0] throws
        /// when no control of that name exists.
        /// </summary>
        static T Named<T>(Control parent, string name) where T : Control => (T)parent.Controls.Find(name, true)[0];
        /// <summary>Clicks after the tick has returned: Mono fires no tick while one is still running.</summary>
        static void Click(Control button) => button.BeginInvoke((Action)((IButtonControl)button).PerformClick);
        /// <summary>
        /// Reads a non-public instance field by name. If the name does not match, GetField returns
        /// null and the GetValue call throws.
        /// </summary>
        static T Field<T>(object o, string name) => (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);

        /// <summary>
        /// CreateSubKey opens the key, or creates it if it is missing. DeleteValue with
        /// throwOnMissingValue false ignores values that were never written, so this cleanup works
        /// after any of the tests.
        /// </summary>
        static void RemoveLicenceValues()
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(LicenceKey))
                foreach (string name in new[] { "A3", "B3", "C3", "D3", "E" })
                    key.DeleteValue(name, false);
            // Called once the values are gone, in the same order as the trial test, which calls it
            // right after writing A3.
            ApplicationBase.LSPR.LL();
        }

        [Fact]
        public void ActivateRegister_MadeUpNameIsRefusedAndSaysSo_BuyOpensTheBuyLink()
        {
            TestEnv.Start();
            // The buy address (a setting) names a program on this machine that notes it was opened.
            string buy = Path.Combine(TestEnv.Root, "buy"), opened = buy + ".opened", link = MajorSettings.CONST_WebLinkBuy;
            File.WriteAllText(buy, "#!/bin/sh\ntouch '" + opened + "'\n");
            // The script needs its execute bit before it can be started as a program. WaitForExit
            // makes sure chmod has finished first.
            System.Diagnostics.Process.Start("chmod", "755 " + buy).WaitForExit();
            // The setting is static and shared. The finally block below puts the old link back
            // even if the run throws.
            MajorSettings.CONST_WebLinkBuy = buy;
            string said = null;
            int step = 0;
            try
            {
                // The tick closes a message box first and returns, so no host control is touched
                // in that tick. Step 0 fills the form and clicks Load, and step 1 clicks buy.
                // After that the host is closed once the marker file appears, or after ++step
                // passes 100 (about 9.9 seconds of 100 ms ticks), which ends the Run call.
                WithTimer(() =>
                {
                    Form box = MessageBoxShown();
                    // ?? keeps the caption of the first box only, which is the refusal reported
                    // after Load.
                    if (box != null) { said = said ?? box.Text; box.Close(); return; }
                    HostForm host = Open<HostForm>();
                    if (host == null) return;
                    if (step == 0)
                    {
                        step = 1;
                        Named<TextBox>(host, "m_TEXTBOX_buyerName").Text = "Made Up Name";
                        Named<TextBox>(host, "m_TEXTBOX_buyerEmail").Text = "made.up@example.invalid";
                        Click(Named<Button>(host, "m_THEBUTTON_Load"));
                    }
                    else if (step == 1) { step = 2; Click(Named<Button>(host, "m_THEBUTTON_buy")); }
                    else if (File.Exists(opened) || ++step > 100) host.Close();
                }, () => TestEnv.Run("activateregister"));
            }
            finally { MajorSettings.CONST_WebLinkBuy = link; }

            // The refusal box carries the application name as its title.
            Assert.Equal(ApplicationBase.ApplicationName, said);
            Assert.False(ApplicationBase.LSPR.IsLicensed());
            Assert.True(File.Exists(opened));
        }

        [Fact]
        public void ExpiredTrial_RestrictsThePermissionsAndShowsTheTrialDialog()
        {
            TestEnv.Start();
            try
            {
                using (RegistryKey key = Registry.CurrentUser.CreateSubKey(LicenceKey))
                    key.SetValue("A3", DateTime.Now.AddDays(-30).Ticks.ToString());
                ApplicationBase.LSPR.LL();
                Assert.False(ApplicationBase.LSPR.HasFullPermissions());
                Assert.False(ApplicationBase.LSPR.IsAbleToTryFull());

                bool shown = false;
                WithTimer(() =>
                {
                    TrialDialog dialog = Open<TrialDialog>();
                    // Clicking buttonUse closes the dialog, which lets CheckExpiredProfessional
                    // return.
                    if (dialog != null) { shown = true; Click(Named<Button>(dialog, "buttonUse")); }
                }, () => ApplicationBase.CheckExpiredProfessional(true));
                Assert.True(shown);
            }
            finally { RemoveLicenceValues(); }
        }

        [Fact]
        public void RS23Register_MadeUpKey_ShowsRegistrationCompleteAndStoresNothing()
        {
            TestEnv.Start();
            // ok starts true, so the later False assertion can only pass if Register really
            // returned false.
            bool shown = false, ok = true;
            WithTimer(() =>
            {
                DialogRegistrationComplete dialog = Open<DialogRegistrationComplete>();
                if (dialog != null) { shown = true; dialog.Close(); }
            }, () => ok = RS23.Register("Made Up Name", "011000908023199-made-up"));

            Assert.True(shown);
            Assert.False(ok);
            // OpenSubKey returns null if the key is missing, but TestEnv.Start has already created
            // it, so this reads the value directly.
            Assert.Null(Registry.CurrentUser.OpenSubKey(LicenceKey).GetValue("B"));
        }

        [Fact]
        public void StartWizard_NextToFinish_StoresTheProfilesAddressAndTheChosenStoresAndStartsIndexing()
        {
            TestEnv.Start();
            MajorSettings settings = ApplicationBase.Settings;
            StoreSyncInfo root = settings.Root;
            string owners = settings.OwnerAddresses;
            OutlookConnector connector = ApplicationBase.MyOutlookConnector;
            try
            {
                // As on a first start: no session open yet, and the (empty) owner list already read.
                ApplicationBase.MyOutlookConnector = new OutlookConnector(ApplicationBase.BASENAME);
                settings.OwnerAddresses = "";
                settings.ApplyChanges();
                // Confirms the baseline: the address is not yet an owner before the wizard runs.
                Assert.False(settings.IsOwner("sam@example.com"));
                bool finished = false;
                // Taken before the wizard, so the indexing it starts must end at or after this
                // time.
                DateTime start = DateTime.Now;
                WithTimer(() =>
                {
                    Form box = MessageBoxShown();
                    if (box != null) { box.Close(); return; }
                    HostForm host = Open<HostForm>();
                    // Next is clicked only while it is enabled, so a page that is still loading is
                    // left alone until a later tick.
                    if (host == null || !host.NextButton.Enabled) return;
                    // On the store page, once it lists the stores, the user keeps the mail store only.
                    foreach (ListView list in host.Controls.OfType<FolderSyncForm>().Where(p => p.Visible).Select(p => Field<ListView>(p, "folderList")))
                    {
                        // Returning while the store list is still empty keeps the tick from
                        // clicking Next before store discovery has filled the page.
                        if (list.Items.Count == 0) return;
                        foreach (ListViewItem item in list.Items)
                            item.Checked = ((StoreSyncInfo)item.Tag).StoreType == StoreType.MAPI;
                    }
                    Click(host.NextButton);
                }, () => finished = HostForm.ShowStartWizard());
                // The wizard returns while the indexing it started may still be running, so the
                // timing assertion waits for the run to end.
                TestEnv.WaitFor(() => IndexerJob.GetProgressState() != IndexProgressState.Running);

                Assert.True(finished);
                Assert.True(ApplicationBase.IndexerProperties.LastRegularIndexingEnded >= start);
                Assert.Contains(settings.Root.SubFolders, s => s.StoreType == StoreType.MAPI && s.MarkedAsIndexPlainContent);
                Assert.DoesNotContain(settings.Root.SubFolders, s => s.StoreType == StoreType.LocalFolder && s.MarkedAsIndexPlainContent);
                // The address page showed the profile's address, and it counts as the owner's at once.
                Assert.True(settings.IsOwner("sam@example.com"));
            }
            finally
            {
                ApplicationBase.MyOutlookConnector = connector;
                settings.Root = root;
                settings.OwnerAddresses = owners;
                settings.ApplyChanges();
                TestEnv.IndexNow(); // the index again holds what the other tests put into the stores
            }
        }

        [Fact]
        public void StartWizard_Cancel_LeavesTheStoresAsTheyWere()
        {
            TestEnv.Start();
            // Joins each store's name with its flag, so any added, removed or re-marked store
            // changes the string.
            Func<string> stores = () => string.Join(";", ApplicationBase.Settings.Root.SubFolders.Select(s => s.StoreName + s.MarkedAsIndexPlainContent));
            string before = stores();
            bool finished = true;
            // The cancel click is posted on every tick that sees the host, until ShowStartWizard
            // returns false.
            WithTimer(() => { if (Open<HostForm>() is HostForm host) Click((Button)host.CancelButton); }, () => finished = HostForm.ShowStartWizard());

            Assert.False(finished);
            Assert.Equal(before, stores());
        }

        [Fact]
        public void StorePage_FreeEditionWithoutLicence_OffersNoOutlookStore()
        {
            TestEnv.Start();
            StoreSyncInfo root = ApplicationBase.Settings.Root;
            // The static edition flag is set to false again in finally, so other tests run as the
            // full edition.
            ApplicationBase.IsFreeByDesign = true;
            try
            {
                using (HostForm host = new HostForm())
                {
                    // The store page alone, inside an empty host, without the rest of the wizard.
                    host.Controls.Add(new FolderSyncForm(host));
                    host.Show();
                    // This is a reference comparison: the page assigns a new Root object once it
                    // has listed the stores, and WaitFor pumps messages for up to 30 seconds until
                    // that happens.
                    Assert.True(TestEnv.WaitFor(() => ApplicationBase.Settings.Root != root));
                    Assert.NotEmpty(ApplicationBase.Settings.Root.SubFolders);
                    Assert.DoesNotContain(ApplicationBase.Settings.Root.SubFolders, s => s.StoreType == StoreType.MAPI);
                }
            }
            finally
            {
                ApplicationBase.IsFreeByDesign = false;
                ApplicationBase.Settings.Root = root;
            }
        }

        [Fact]
        public void IndexUpdate_OutlookUnreachable_EndsTheRunWithItsMessage_AsksThenTheRetryFormReconnectsOnceItIsBack()
        {
            TestEnv.Start();
            TestEnv.AddOutlookStores();
            MajorSettings settings = ApplicationBase.Settings;
            OutlookOpenMode mode = settings.MyOutlookOpenMode;
            StoreSyncInfo root = settings.Root;
            OutlookConnector.UnconnectApplication();
            // Pointing MAPI_STORES at a folder that does not exist makes the Outlook stores
            // unreachable until the tick restores the variable.
            Environment.SetEnvironmentVariable("MAPI_STORES", TestEnv.Stores + "-gone");
            bool set = false, asked = false;
            int retried = 0;
            var captions = new System.Collections.Generic.List<string>();
            string said = null, noRedemption = Path.Combine(ApplicationBase._startupPath, MajorSettings.FILE_NOREDEMPTION);
            try
            {
                // Outlook not to be opened, with a store not watched yet: the run ends with the
                // program's Outlook message, and no error box.
                settings.MyOutlookOpenMode = OutlookOpenMode.OutlookOpenModeNever;
                // The deep copy lets the extra store be added without changing the saved root,
                // which is assigned back right after this step.
                settings.Root = root.CopyDeep();
                settings.Root.AddSubFolder(new StoreSyncInfo("", "not-watched-yet", "", "Archive", StoreType.MAPI, MAPIStoreKind.skUnknown));
                WithTimer(() => { if (MessageBoxShown() is Form box) { said = box.Text; box.Close(); } }, () => TestEnv.IndexNow());
                Assert.Null(said);
                Assert.Equal(IndexProgressState.Idle, IndexerJob.GetProgressState());
                // StartupError holds the program's Outlook message for a run that ended this way.
                Assert.NotEqual(string.Empty, IndexerJob.StartupError);
                settings.Root = root;

                // Options: the middle state of "Start Outlook before action" is Ask.
                WithTimer(() =>
                {
                    DialogOptions options = Open<DialogOptions>();
                    // The set flag makes sure only the first tick changes the option and clicks
                    // OK.
                    if (options != null && !set) { set = true; Field<CheckBox>(options, "_startOutlook").CheckState = CheckState.Indeterminate; Click((Control)options.AcceptButton); }
                }, () => TestEnv.Run("belmetraconfig"));
                Assert.Equal(OutlookOpenMode.OutlookOpenModeAsk, settings.MyOutlookOpenMode);

                WithTimer(() =>
                {
                    OutlookOpenDialog ask = Open<OutlookOpenDialog>();
                    if (ask != null && !asked) { asked = true; Click(Field<Button>(ask, "button1")); }
                    OutlookRetryForm retry = Open<OutlookRetryForm>();
                    // The first round fails (bar full, the button's retry state set last); Outlook comes back but
                    // its session can't be opened, so the second round fails too; then the user retries once more.
                    if (retry != null && retried < 2 && Field<ProgressBar>(retry, "progressBar1").Value == 110
                        && (string)Field<Button>(retry, "button1").Tag == LanguageService.GetResourceString("m00280"))
                    {
                        captions.Add(Field<Button>(retry, "button1").Text);
                        // The first retry restores the stores and creates the noRedemption marker
                        // file. The second retry deletes the marker, so the third round can
                        // connect.
                        if (retried++ == 0) { Environment.SetEnvironmentVariable("MAPI_STORES", TestEnv.Stores); File.WriteAllText(noRedemption, ""); }
                        else File.Delete(noRedemption);
                        Click(Field<Button>(retry, "button1"));
                    }
                }, () => TestEnv.IndexNow());

                Assert.True(asked);
                Assert.Equal(2, retried);
                // After a failed round the button offers the restart that its click starts.
                Assert.Equal(new[] { LanguageService.GetResourceString("m00276"), LanguageService.GetResourceString("m00276") }, captions);
                // The mode is read back from the settings file, not from memory, to show that the
                // Always choice was saved.
                Assert.Equal(OutlookOpenMode.OutlookOpenModeAlways, MajorSettings.LoadFromFile(ApplicationBase.GetSettingsPath()).MyOutlookOpenMode);
                Assert.True(OutlookConnector._IsOutlookConnected);
                Assert.Equal(string.Empty, IndexerJob.StartupError);
            }
            finally
            {
                settings.MyOutlookOpenMode = mode;
                settings.Root = root;
                // Saving restores the settings file that this test changed through the dialog and
                // the reconnect.
                settings.Save(ApplicationBase.GetSettingsPath());
                Environment.SetEnvironmentVariable("MAPI_STORES", TestEnv.Stores);
                File.Delete(noRedemption);
            }
        }

        [Fact]
        public void Installer_HandsTheSetupsUserAndKeyOn_AMadeUpKeyLicensesNothing()
        {
            TestEnv.Start();
            try
            {
                // The two strings become the installer context's parameters. Install then reads
                // the setup's user and key from them, with no real setup involved.
                var installer = new InstallerIn { Context = new InstallContext(null, new[] { "fe=made up name", "fb=made-up-key" }) };
                installer.Install(new Hashtable());

                // B3 holds the user name handed on by setup, which RemoveLicenceValues deletes
                // afterwards.
                Assert.Equal("made up name", Registry.CurrentUser.OpenSubKey(LicenceKey).GetValue("B3"));
                // Storing a made-up key is not enough to license the program.
                Assert.False(ApplicationBase.LSPR.IsLicensed());
            }
            finally { RemoveLicenceValues(); }
        }
    }
}
