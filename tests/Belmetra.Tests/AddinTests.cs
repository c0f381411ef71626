/*
 * Drives the add-in module through its own controls from xunit facts. Module() prepares the test
 * environment and starts one shared module. Control<T> pulls a named private control out of that
 * module by reflection. Each fact fires a control's action, then polls with TestEnv.WaitFor on the
 * search dialog found among the open forms. Policy facts write a registry value, start a second
 * module to see its effect, and restore the value and any shared state in finally, because later
 * facts reuse the shared module and ApplicationBase.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AddinExpress.MSO;
using AddinExpress.OL;
using Belmetra;
using Microsoft.Win32;
using Xunit;

namespace Belmetra.Tests
{
    /// <summary>
    /// The Outlook add-in as its host joins it: AddinModule gets the Outlook Application, its start-up
    /// events are raised, and its ribbon, command-bar, shortcut and search-bar controls are clicked.
    /// One module is started for all tests (ApplicationBase is shared with the desktop program).
    /// </summary>
    public class AddinTests
    {
        /// <summary>
        /// Created by the first call to Module and reused by every later fact. The policy facts
        /// start extra modules and put HostToolbar back to this one when a new module replaces it.
        /// </summary>
        static AddinModule _module;

        static AddinModule Module()
        {
            // TestEnv.Start and AddOutlookStores run on every call, on both sides of the one-time
            // start, so each fact gets them whether or not it is the first.
            TestEnv.Start();
            if (_module == null)
                _module = Started(new AddinModule());
            TestEnv.AddOutlookStores();
            return _module;
        }

        static AddinModule Started(AddinModule m)
        {
            // Initialize is raised before startup complete. It gets a fresh Outlook Application
            // made by late-bound CreateObject, and the host version text 16.0.0.0.
            m.RaiseAddinInitialize(Microsoft.VisualBasic.Interaction.CreateObject("Outlook.Application"), "16.0.0.0");
            m.RaiseAddinStartupComplete();
            return m;
        }

        static T Control<T>(string field, AddinModule m = null)
        {
            // Reads a private instance field of AddinModule by name, from the given module or else
            // the shared one. A name with no such field makes GetField return null, so the fact
            // fails with a NullReferenceException rather than an assertion.
            return (T)typeof(AddinModule).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(m ?? Module());
        }

        static SearchDialog Dialog()
        {
            return Application.OpenForms.OfType<SearchDialog>().FirstOrDefault();
        }

        /// <summary>Closes the search dialog, so that the next click has to open one.</summary>
        static void NoDialog()
        {
            // ToList copies the forms first, since disposing a form takes it out of
            // Application.OpenForms while the loop runs.
            foreach (SearchDialog d in Application.OpenForms.OfType<SearchDialog>().ToList())
                d.Dispose();
        }

        static bool Results(string title)
        {
            // Polls until a dialog exists whose caption contains the title and whose list has at
            // least one row. Every caption contains the empty string, so Results("") waits for any
            // dialog with rows.
            return TestEnv.WaitFor(() => Dialog() != null && Dialog().Text.Contains(title) && Dialog().GetListviewSizeCrossThreading() > 0);
        }

        /// <summary>Clicks, closes the modal screen the click opens and returns its type name.</summary>
        static string ModalScreen(Action click)
        {
            string shown = null;
            // The Windows Forms timer ticks on this thread, so its handler runs inside the modal
            // dialog's message loop while click() is still blocked waiting for that dialog.
            using (Timer t = new Timer { Interval = 300 })
            {
                // LastOrDefault picks the most recently opened modal form. Closing it ends the
                // modal loop so that click() returns.
                t.Tick += (s, e) => { Form f = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Modal); if (f != null) { shown = f.GetType().Name; f.Close(); } };
                t.Start();
                click();
            }
            // Stays null when no modal form appeared during the click.
            return shown;
        }

        static void SetPolicy(string name, string value)
        {
            // CreateSubKey opens the per-user key or creates it. A null value removes the entry,
            // and the false argument keeps a missing entry from throwing.
            RegistryKey k = Registry.CurrentUser.CreateSubKey(@"Software\Melridor\L1");
            if (value == null) k.DeleteValue(name, false); else k.SetValue(name, value);
        }

        [Fact]
        public void StartUp_JoinsTheHubAndShowsTheSearchBar()
        {
            AddinModule m = Module();

            // The started module must have become the application's host toolbar.
            Assert.Same(m, ApplicationBase.HostToolbar);
            ADXOlFormsCollectionItem bar = Control<ADXOlFormsCollectionItem>("_adxOlFormsCollectionItem1");
            Assert.True(bar.Enabled);
            // FormInstances(0) is the first instance of the search bar form, which must already
            // exist after start-up.
            Assert.IsType<ADXOlForm1>(bar.FormInstances(0));
        }

        [Fact]
        public void RibbonSearchBox_RunsTheSearchInTheSearchDialog()
        {
            Module();
            TestEnv.IndexNow();

            Control<ADXRibbonComboBox>("adxRibbonComboBox1").PerformChange("invoice");

            Assert.True(Results("invoice"));
            // Three rows: the invoice mail, its reply and its attachment, the same three the
            // Analytics fact counts.
            Assert.Equal(3, Dialog().GetListviewSizeCrossThreading());
        }

        [Fact]
        public void SearchBar_SearchesAndKeepsTheSearchInItsHistory()
        {
            Module();
            TestEnv.IndexNow();
            ADXOlForm1 form = (ADXOlForm1)Control<ADXOlFormsCollectionItem>("_adxOlFormsCollectionItem1").FormInstances(0);
            form.Show();
            // Single throws unless the form's first container holds exactly one ComboBox, and
            // likewise exactly one Button below, so any change in that layout fails here.
            ComboBox box = form.Controls[0].Controls.OfType<ComboBox>().Single();

            box.Text = "kestrel";
            form.Controls[0].Controls.OfType<Button>().Single().PerformClick();

            Assert.True(Results("kestrel"));
            Assert.Contains("kestrel", box.Items.Cast<string>());
            // Hidden again so the search bar form is not left shown for later facts.
            form.Hide();
        }

        [Fact]
        public void Analytics_AnalysesTheRibbonBoxText()
        {
            Module();
            TestEnv.IndexNow();
            // The text is set directly rather than through PerformChange. The Analytics button
            // then works on that text.
            Control<ADXRibbonComboBox>("adxRibbonComboBox1").Text = "invoice";

            Control<ADXRibbonButton>("adxRibbonButtonAnalytics").PerformClick();

            // The invoice mail, its reply and its attachment.
            Assert.True(TestEnv.WaitFor(() => Dialog() != null && Dialog().Statistic.TableDays.Values.Cast<StatItem>().Sum(i => i.Total) == 3));

            // Run again, the total counts the three once, as the other tables do.
            Control<ADXRibbonButton>("adxRibbonButtonAnalytics").PerformClick();
            // Both tables must sum to 3 after the second run. Totals added onto the first run's
            // would give 6, and the wait would keep polling until it times out.
            Assert.True(TestEnv.WaitFor(() => Dialog().Statistic.TableDays.Values.Cast<StatItem>().Sum(i => i.Total) == 3
                && Dialog().Statistic.TableTotal.Values.Cast<StatItem>().Sum(i => i.Total) == 3));
        }

        [Fact]
        public void DayAndWeek_SearchTheirDateRanges()
        {
            Module();

            Control<ADXRibbonButton>("adxRibbonButtonDay").PerformClick();
            // The caption is compared with the localized resource text, so the fact holds in
            // whichever language LanguageService serves.
            Assert.True(TestEnv.WaitFor(() => Dialog() != null && Dialog().Text.Contains(LanguageService.GetResourceString("SearchInfoDescToday"))));

            Control<ADXRibbonButton>("adxRibbonButtonWeek").PerformClick();
            Assert.True(TestEnv.WaitFor(() => Dialog().Text.Contains(LanguageService.GetResourceString("SearchInfoDescWeek"))));
        }

        [Fact]
        public void ConversationAndMore_SearchAroundTheSelectedMail()
        {
            Module();
            TestEnv.IndexNow();
            // The mail selected in Outlook is named (else it is the newest, which other tests add).
            string explorer = Path.Combine(TestEnv.Stores, "explorer.txt");
            // One key=value per line: the folder and the mail to treat as selected.
            File.WriteAllText(explorer, "folder=Personal/Inbox\nselect=0002-invoice.eml\n");
            try
            {
                // Each button must open its own dialog, so any open one is closed first.
                NoDialog();
                Control<ADXRibbonButton>("adxRibbonButtonConversation").PerformClick();
                Assert.True(Results(""));

                NoDialog();
                Control<ADXRibbonButton>("adxRibbonButtonMore").PerformClick();
                Assert.True(Results(""));
            }
            finally
            {
                // Emptied in finally so that later facts run with no named selection.
                File.WriteAllText(explorer, "");
            }
        }

        [Fact]
        public void OptionsAboutAndRegister_OpenTheirScreens()
        {
            Module();

            // Each button's PerformClick is passed as the action. The expected names are the types
            // of the modal forms the buttons open.
            Assert.Equal("DialogOptions", ModalScreen(Control<ADXRibbonButton>("adxRibbonButtonOptions").PerformClick));
            Assert.Equal("DialogAbout", ModalScreen(Control<ADXRibbonButton>("adxRibbonButtonAbout").PerformClick));
            Assert.Equal("HostForm", ModalScreen(Control<ADXRibbonButton>("adxRibbonButtonBuy").PerformClick));
        }

        [Fact]
        public void SendReportAndTellAFriend_WriteDraftMails()
        {
            Module();
            string drafts = Path.Combine(TestEnv.Stores, "Personal", "Drafts");
            // Drafts may not exist until a mail is first written there, so a missing folder counts
            // as empty.
            Func<string[]> files = () => Directory.Exists(drafts) ? Directory.GetFiles(drafts, "*.eml") : new string[0];
            string[] before = files();

            Control<ADXRibbonButton>("adxRibbonButtonSendReport").PerformClick();
            Control<ADXRibbonButton>("adxRibbonButtonTellAFriend").PerformClick();

            // Except leaves only the files the two clicks wrote, one draft each.
            string[] written = files().Except(before).ToArray();
            Assert.Equal(2, written.Length);
            // Other tests count the mails of the store.
            foreach (string f in written) File.Delete(f);
        }

        [Fact]
        public void Shortcuts_FromTheSettingsTexts_OpenTheSearchDialogAndTheSelectedFolder()
        {
            AddinModule m = Module();
            TestEnv.IndexNow();
            ((IHBelmetraHostToolbar)m).SetShortcut("Ctrl+F", "Ctrl+K", "(None)");

            NoDialog();
            // PerformAction fires the shortcut's action directly. Because NoDialog closed any
            // earlier dialog, a dialog must now exist.
            Control<ADXKeyboardShortcut>("adxKeyboardShortcutOpenSearchdialog").PerformAction();
            Assert.NotNull(Dialog());

            Control<ADXKeyboardShortcut>("adxKeyboardShortcutSelectedFolder").PerformAction();
            Assert.True(Results("inbox"));
        }

        [Fact]
        public void NoneShortcutText_LeavesTheShortcutOff()
        {
            AddinModule m = Module();

            ((IHBelmetraHostToolbar)m).SetShortcut("(None)", "", "(None)");

            // (None) and an empty text leave these shortcuts unset, so shortcut handling is off
            // and each shortcut checked below is disabled.
            Assert.False(m.HandleShortcuts);
            Assert.False(Control<ADXKeyboardShortcut>("adxKeyboardShortcutOpenSearchdialog").Enabled);
            Assert.False(Control<ADXKeyboardShortcut>("adxKeyboardShortcutCorrespondence").Enabled);
        }

        [Fact]
        public void EmptyCommandBarText_StartsNoSearch()
        {
            Module();
            NoDialog();

            Control<ADXCommandBarComboBox>("adxCommandBarComboBox2").PerformChange("");

            // DoEvents runs any messages the change posted before the check, so a dialog opened
            // through the message queue would be seen.
            Application.DoEvents();
            Assert.Null(Dialog());
        }

        [Fact]
        public void PolicyP36_DisablesTheAddin()
        {
            AddinModule shared = Module();
            SetPolicy("P36", "1");
            try
            {
                AddinModule m = Started(new AddinModule());

                // The disabled module creates no ribbon controls and does not take HostToolbar
                // from the shared module.
                Assert.Empty(m.GetContainer().Components.OfType<ADXRibbonControl>());
                Assert.Same(shared, ApplicationBase.HostToolbar);
            }
            finally
            {
                SetPolicy("P36", null);
                // _disabled is static, so it would outlast this fact and reach every module made
                // later. It is set back to false by reflection.
                typeof(AddinModule).GetField("_disabled", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, false);
            }
        }

        [Fact]
        public void PolicyP51_HidesTheSearchBar()
        {
            AddinModule shared = Module();
            SetPolicy("P51", "1");
            try
            {
                AddinModule m = Started(new AddinModule());

                // Unlike under P36, the new module still takes over as host; only its search bar
                // is disabled.
                Assert.Same(m, ApplicationBase.HostToolbar);
                Assert.False(Control<ADXOlFormsCollectionItem>("_adxOlFormsCollectionItem1", m).Enabled);
            }
            finally
            {
                SetPolicy("P51", null);
                // The policy is read again once the value is gone, so ApplicationBase.Ply no
                // longer holds P51 for later facts. HostToolbar goes back to the shared module
                // that the new one replaced.
                ApplicationBase.Ply = Policy.ReadPolicyFromRegistry();
                ApplicationBase.HostToolbar = shared;
            }
        }
    }
}
