/*
 * Runs the desktop commands through TestEnv.Run while timers made by OnForm act on the dialogs
 * those commands open. Controls are found by their localized captions with the recursive Find. Web
 * and version addresses are settings, swapped for Page scripts or a VersionServer, and Started
 * polls started.txt to see which of them ran. NewDraft picks out the draft a command writes and
 * removes it. Facts that change ApplicationBase, MajorSettings or the registry restore them in
 * finally, since that state is static and shared with the other facts.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Belmetra;
using Microsoft.Win32;
using Xunit;

namespace Belmetra.Tests
{
    /// <summary>
    /// Options, about, help, updates, report and tell-a-friend, run as Belmetra.exe runs them. A modal
    /// dialog is driven from a timer started before the command; web addresses are settings, pointed
    /// here at scripts of this machine that note that they were started.
    /// </summary>
    public class OptionsAndHelpTests
    {
        /// <summary>Runs one step per timer tick on the first open form that matches.</summary>
        static Timer OnForm(Func<Form, bool> match, params Action<Form>[] steps)
        {
            // i indexes the next step. A tick that finds no matching form runs nothing, so each
            // step waits for its form to appear.
            int i = 0;
            Timer t = new Timer { Interval = 300 };
            t.Tick += delegate
            {
                Form f = Application.OpenForms.Cast<Form>().FirstOrDefault(match);
                if (f == null) return;
                // One step per tick, so a later step sees the form after the message loop has
                // processed the earlier step's changes.
                steps[i++](f);
                // The timer ends itself after the last step. The caller's using also disposes it,
                // which stops it if the form never came or not all steps ran.
                if (i == steps.Length) t.Dispose();
            };
            t.Start();
            return t;
        }

        static T Find<T>(Control c, Func<T, bool> match) where T : Control
        {
            // Searches depth first in control order: a child that is a T and matches is taken,
            // else its own children are searched. FirstOrDefault stops at the first hit and gives
            // null when nothing matches, so Find<TabControl>(f, c => true) returns the first tab
            // control.
            return c.Controls.Cast<Control>().Select(x => x as T != null && match((T)x) ? (T)x : Find(x, match)).FirstOrDefault(x => x != null);
        }

        /// <summary>An executable that appends its own path to started.txt when started.</summary>
        static string Page(string name)
        {
            string path = Path.Combine(TestEnv.Root, name);
            // $0 is the script's own path, so started.txt gains one line for each script that ran.
            // >> appends, so lines from earlier facts stay.
            File.WriteAllText(path, "#!/bin/sh\necho \"$0\" >> \"" + Path.Combine(TestEnv.Root, "started.txt") + "\"\n");
            // chmod is waited for, so the script is executable before its path is handed out.
            Process.Start("chmod", "+x \"" + path + "\"").WaitForExit();
            return path;
        }

        static bool Started(string page)
        {
            // Passes once started.txt exists and contains the name. Page puts the name into the
            // file name, so it appears in the path the script wrote.
            return TestEnv.WaitFor(() => File.Exists(Path.Combine(TestEnv.Root, "started.txt")) && File.ReadAllText(Path.Combine(TestEnv.Root, "started.txt")).Contains(page));
        }

        static string NewDraft(Action job)
        {
            string drafts = Path.Combine(TestEnv.Stores, "Personal", "Drafts");
            // Files present before the job are noted, so the one the job adds can be told apart.
            string[] before = Directory.Exists(drafts) ? Directory.GetFiles(drafts) : new string[0];
            job();
            // Single fails unless the job added exactly one file. GetFiles here also needs the
            // Drafts folder to exist after the job.
            string draft = Directory.GetFiles(drafts).Except(before).Single();
            string text = File.ReadAllText(draft);
            // The next index run would take in the draft and the log it carries (words of other tests' searches).
            File.Delete(draft);
            return text;
        }

        [Fact]
        public void BelmetraConfig_ChangedOptionIsSavedToTheSettingsFile()
        {
            TestEnv.Start();
            bool before = ApplicationBase.Settings.IndexCategories;
            // The settings file lies in the same folder as the log, the settings root that
            // HubTests checks.
            string file = Path.Combine(Path.GetDirectoryName(ApplicationBase.GetLogPath()), MajorSettings.BELMETRA_SETTINGS_BIN);
            try
            {
                // The timer is made before the command so it can act on the modal options dialog.
                // The accept click ends that dialog and lets TestEnv.Run return.
                using (OnForm(f => f is DialogOptions, f =>
                {
                    // Set to the opposite of the loaded value, so the fact holds whichever value
                    // it starts with.
                    Find<CheckBox>(f, c => c.Text == LanguageService.GetResourceString("OptionsCheckBoxCategories")).Checked = !before;
                    ((Button)f.AcceptButton).PerformClick();
                }))
                    TestEnv.Run("belmetraconfig");

                // Reloaded from the file, so only a value written to disk passes, not the one held
                // in memory.
                Assert.Equal(!before, MajorSettings.LoadFromFile(file).IndexCategories);
            }
            finally
            {
                ApplicationBase.Settings.IndexCategories = before;
                // Memory and file both get the old value back for later facts.
                ApplicationBase.Settings.Save(file);
            }
        }

        [Fact]
        public void BelmetraConfig_UntickedTrayIconGoesAtOnce()
        {
            TestEnv.Start();
            // The icon must exist first, or the null check after the dialog would prove nothing.
            Assert.NotNull(ApplicationBase.MainInvisibleDialog.NotifyIcon);
            try
            {
                using (OnForm(f => f is DialogOptions, f =>
                {
                    Find<CheckBox>(f, c => c.Text == LanguageService.GetResourceString("OptionsCheckBoxSystray")).Checked = false;
                    ((Button)f.AcceptButton).PerformClick();
                }))
                    TestEnv.Run("belmetraconfig");

                Assert.Null(ApplicationBase.MainInvisibleDialog.NotifyIcon);
            }
            finally
            {
                ApplicationBase.Settings.ShowNotifyIcon = true;
                ApplicationBase.Settings.Save(ApplicationBase.GetSettingsPath());
                // Setting and file get the icon back, and InitNotifyIcon(true) makes the icon
                // again for later facts.
                ApplicationBase.MainInvisibleDialog.InitNotifyIcon(true);
            }
        }

        [Fact]
        public void BelmetraConfig_AddressBookPage_TurnsTheBookOnExportsAndClearsIt()
        {
            TestEnv.Start();
            bool use = ApplicationBase.Settings.UseAddressBook;
            string export = Path.Combine(TestEnv.Root, "addresses.txt");
            Func<string, string> txt = LanguageService.GetResourceString;
            // The current entries are kept so finally can put them, and the file, back after the
            // clear below.
            AddressBookItem[] entries = ApplicationBase.MyAddressBook.Entries;
            // An entry the export must contain.
            ApplicationBase.MyAddressBook.AddItem(new AddressBookItem("Ibis Keeper", "ibis.keeper@example.org"));
            BoolValue allow = ApplicationBase.Ply.AllowAddressBook;
            try
            {
                // Without the policy the indexer fills no book: the page is greyed.
                bool offered = true;
                using (OnForm(f => f is DialogOptions, f =>
                {
                    // Only the enabled state is read; Close ends the dialog without its accept
                    // button.
                    offered = Find<CheckBox>(f, c => c.Text == txt("OptionscheckBoxUseAdressbook")).Enabled;
                    f.Close();
                }))
                    TestEnv.Run("belmetraconfig");
                Assert.False(offered);

                ApplicationBase.Ply.AllowAddressBook = BoolValue.True;
                // All three timers run at once. The export-file test confines this timer to the
                // dialog before the export is written, and the third timer to the same dialog
                // after it.
                using (OnForm(f => f is DialogOptions && !File.Exists(export), f =>
                {
                    Find<TabControl>(f, c => true).SelectedIndex = 2;
                    Find<CheckBox>(f, c => c.Text == txt("OptionscheckBoxUseAdressbook")).Checked = true;
                    // BeginInvoke lets this tick return and the timer dispose itself before the
                    // export's modal file dialog opens. A direct click would open that dialog
                    // inside the tick while this timer was still running.
                    f.BeginInvoke((Action)Find<Button>(f, c => c.Text == txt("OptionsAddressBookExport")).PerformClick);
                }))
                using (OnForm(f => f.GetType().Name == "DialogForm", f =>
                {
                    // The editable DropDown combo box takes the export path.
                    Find<ComboBox>(f, c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = export;
                    f.BeginInvoke((Action)((Button)f.AcceptButton).PerformClick);
                }))
                using (OnForm(f => f is DialogOptions && File.Exists(export), f =>
                {
                    // Runs only once the export file exists: clear the book, then accept to save
                    // and close.
                    Find<Button>(f, c => c.Text == txt("OptionsAddressbookClear")).PerformClick();
                    ((Button)f.AcceptButton).PerformClick();
                }))
                    TestEnv.Run("belmetraconfig");

                Assert.True(ApplicationBase.Settings.UseAddressBook);
                Assert.Contains("ibis.keeper@example.org", File.ReadAllText(export));
                // The stored book is empty after the clear, while the export made earlier still
                // holds the entry.
                Assert.Empty(AddressBook.LoadFromFile(ApplicationBase.GetAddressBookPath()).Entries);
            }
            finally
            {
                // Policy, setting, entries and both files go back to how they were for later
                // facts.
                ApplicationBase.Ply.AllowAddressBook = allow;
                ApplicationBase.Settings.UseAddressBook = use;
                ApplicationBase.Settings.Save(ApplicationBase.GetSettingsPath());
                ApplicationBase.MyAddressBook.Entries = entries;
                ApplicationBase.MyAddressBook.SaveToFile(ApplicationBase.GetAddressBookPath());
            }
        }

        [Fact]
        public void BelmetraConfig_IndexPageShowsTheIndexedStoresChecked()
        {
            TestEnv.Start();
            TestEnv.AddOutlookStores();
            int[] images = null;
            using (OnForm(f => f is DialogOptions,
                f => Find<TabControl>(f, c => true).SelectedIndex = 3,
                f =>
                {
                    // Collects the state image index of each store node under the first root. The
                    // tab is chosen on one tick and the tree is read on the next.
                    images = Find<CheckableTreeView>(f, c => true).Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.StateImageIndex).ToArray();
                    ((Button)f.CancelButton).PerformClick();
                }))
                TestEnv.Run("belmetraconfig");

            Assert.NotEmpty(images);
            // There must be at least one store, and every store must show image 1, the state the
            // fact's name calls checked.
            Assert.All(images, i => Assert.Equal(1, i));
        }

        [Fact]
        public void BelmetraConfig_PolicyP15_OpensNoOptions()
        {
            TestEnv.Start();
            RegistryKey key = Registry.CurrentUser.CreateSubKey(@"Software\Melridor\L1");
            bool shown = false;
            // The timer only records whether an options dialog appears; under the policy none
            // should.
            using (OnForm(f => f is DialogOptions, f => { shown = true; f.Close(); }))
            try
            {
                key.SetValue("P15", "1");
                // The registry value takes effect once ApplicationBase.Ply is read again. finally
                // does the same after removing the value.
                ApplicationBase.Ply = Policy.ReadPolicyFromRegistry();

                // Called directly; it must answer Cancel without showing the dialog.
                Assert.Equal(DialogResult.Cancel, ApplicationBase.ShowOptionsDialog(true, false, false));
                Assert.False(shown);
            }
            finally
            {
                key.DeleteValue("P15");
                ApplicationBase.Ply = Policy.ReadPolicyFromRegistry();
            }
        }

        [Fact]
        public void ActivateAbout_ShowsNameVersionAndLicence()
        {
            TestEnv.Start();
            string text = null;
            using (OnForm(f => f is DialogAbout, f =>
            {
                text = Find<TextBox>(f, c => true).Text;
                ((Button)f.AcceptButton).PerformClick();
            }))
                TestEnv.Run("activateabout");

            Assert.Contains(ApplicationBase.ApplicationName, text);
            Assert.Contains(ApplicationBase.PRODUCTVERSION, text);
            Assert.Contains(ApplicationBase.LSPR.GetLicenseOverview(), text);
        }

        [Fact]
        public void ActivateUserManualAndDownload_OpenTheAddressesOfTheSettings()
        {
            TestEnv.Start();
            string manual = MajorSettings.CONST_WebLinkHelpSyntax, support = MajorSettings.CONST_WebLinkSupport;
            try
            {
                // The help and support addresses become Page scripts, so opening them runs the
                // script and leaves a line in started.txt.
                MajorSettings.CONST_WebLinkHelpSyntax = Page("manual-page");
                MajorSettings.CONST_WebLinkSupport = Page("support-page");

                TestEnv.Run("activateusermanual");
                TestEnv.Run("activatedownload");

                Assert.True(Started("manual-page"));
                Assert.True(Started("support-page"));
            }
            finally
            {
                MajorSettings.CONST_WebLinkHelpSyntax = manual;
                MajorSettings.CONST_WebLinkSupport = support;
            }
        }

        [Fact]
        public void ActivatePatch_OffersTheUpdaterForANewerVersion_AndSaysSoForTheSameAnOlderOrNoVersion()
        {
            TestEnv.Start();
            string versions = MajorSettings.CONST_VERSION_URI, updater = MajorSettings.CONST_WebLinkUpdater;
            Func<string, string> txt = LanguageService.GetResourceString;
            var said = new System.Collections.Generic.List<string>();
            try
            {
                MajorSettings.CONST_WebLinkUpdater = Page("updater-page");
                // Four answers: one version the expected messages treat as newer than
                // PRODUCTVERSION, PRODUCTVERSION itself, an older one, and a text that is no
                // version.
                foreach (string answer in new[] { "3.0.2.0", ApplicationBase.PRODUCTVERSION, "2.9.0.0", "<html>moved</html>" })
                    using (UpdateServer.VersionServer server = new UpdateServer.VersionServer(answer))
                    {
                        // Each server takes a free loopback port, so its Uri differs on every
                        // pass.
                        MajorSettings.CONST_VERSION_URI = server.Uri;
                        using (OnForm(f => f.GetType().Name == "MessageBoxForm", f =>
                        {
                            // The shown text is read from the message form's private field
                            // msgbox_text.
                            said.Add((string)f.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(f));
                            // Yes answers every message. For the update offer, it starts the
                            // updater Page script checked below.
                            f.DialogResult = DialogResult.Yes;
                        }))
                            TestEnv.Run("activatepatch");
                        // Each run must fetch the version page exactly once.
                        Assert.Equal(1, server.Requests);
                    }

                Assert.True(Started("updater-page"));
                // Messages in answer order: the update offer formatted with the new and the
                // running version, then the texts for the same, the older and the unreadable
                // answer.
                Assert.Equal(new[] { string.Format(txt("ApplicationUpdate"), "3.0.2.0", ApplicationBase.PRODUCTVERSION), txt("RunningCurrentVersion"),
                    txt("RunningInternalVersion"), txt("WizzardVersionCanceled") }, said);
            }
            finally
            {
                MajorSettings.CONST_VERSION_URI = versions;
                MajorSettings.CONST_WebLinkUpdater = updater;
            }
        }

        [Fact]
        public void ActivateReport_PutsADraftWithTheLogIntoDrafts()
        {
            TestEnv.Start();

            string draft = NewDraft(() => TestEnv.Run("activatereport"));

            Assert.Contains("Subject: " + ApplicationBase.ApplicationNameSetup + " User Report", draft);
            // filename=Belmetra.log is the attachment header, so the log travels in the draft.
            Assert.Contains("filename=Belmetra.log", draft);
        }

        [Fact]
        public void ActivateTaf_PutsTheTellAFriendDraftIntoDrafts()
        {
            TestEnv.Start();

            string draft = NewDraft(() => TestEnv.Run("activatetaf"));

            Assert.Contains("Subject: " + LanguageService.GetResourceString("CONST_TellAFriendSubject"), draft);
        }
    }
}
