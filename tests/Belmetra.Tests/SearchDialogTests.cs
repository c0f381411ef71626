/*
 * Drives the running program's search dialog through reflection, reading its private fields and
 * invoking its handlers by name as its menus, toolbar buttons and key handlers would. Each test
 * compares the sorted subjects of the current tab with what the job should find. Ready writes a
 * mail dated now and a local text file once, adds them and the mail stores to the settings,
 * indexes, then opens the dialog through the program's command line. Hits runs an action, waits
 * until the dialog's _searching flag drops and returns the sorted subjects. Modal dialogs are
 * answered by a polling timer started before the click that opens them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Belmetra;
using Xunit;

namespace Belmetra.Tests
{
    /// <summary>
    /// The search dialog's jobs, each from its menu, toolbar or key handler (or the App command),
    /// over the sample store plus a mail of today and a local text file.
    /// </summary>
    public class SearchDialogTests
    {
        /// <summary>
        /// Flags for reaching private, public and static members by name; F, Call and P all pass
        /// them.
        /// </summary>
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
        /// <summary>
        /// Set on the first Ready so the files, settings and first indexing happen once per test
        /// run; the static persists because the tests run one at a time.
        /// </summary>
        static bool _ready;

        /// <summary>
        /// Re-read on every use because TestEnv.Start can dispose a dialog made on another thread,
        /// and the next command then makes a new one; null while none is open.
        /// </summary>
        static SearchDialog D { get { return Application.OpenForms.OfType<SearchDialog>().FirstOrDefault(); } }
        static T F<T>(string name) { return (T)typeof(SearchDialog).GetField(name, Any).GetValue(D); }
        /// <summary>
        /// The runtime types of the arguments select the method, so a ToolStripComboBox or ListView
        /// sender still matches a handler declared with an object sender; a null argument would
        /// throw at a.GetType().
        /// </summary>
        static object Call(string name, params object[] args) { return typeof(SearchDialog).GetMethod(name, Any, null, args.Select(a => a.GetType()).ToArray(), null).Invoke(D, args); }
        static void Click(string item) { F<ToolStripItem>(item).PerformClick(); }
        static string Mail(string name) { return Path.Combine(TestEnv.Stores, "Personal", name); }

        /// <summary>Indexes the store, a mail of today and a local folder once; opens the dialog.</summary>
        static void Ready()
        {
            // Called on every Ready, not only the first, because it also disposes a dialog left
            // behind by a test on another thread.
            TestEnv.Start();
            if (!_ready)
            {
                _ready = true;
                // The Date header is the current UTC time in RFC 1123 form ("r"), so this mail
                // falls inside both the today and the this-month quick ranges.
                File.WriteAllText(Mail(@"Inbox/0004-today.eml"), "From: Bob Krause <bob@example.org>\r\nTo: Sam Owner <sam@example.com>\r\nSubject: Kestrel budget today\r\nDate: "
                    + DateTime.UtcNow.ToString("r") + "\r\nMessage-ID: <today-0004@example.org>\r\n\r\nThe Kestrel budget needs your signature today.\r\n");
                // A folder of plain files outside the stores, indexed as a local store; its text
                // file is the third hit in Kestrel.
                string docs = Path.Combine(TestEnv.Root, "docs");
                Directory.CreateDirectory(docs);
                File.WriteAllText(Path.Combine(docs, "kestrel-notes.txt"), "Notes about the Kestrel budget.");
                // AddOutlookStores returns early when the stores are already in the settings, so a
                // second call adds nothing twice.
                TestEnv.AddOutlookStores();
                StoreSyncInfo local = StoreSyncInfo.CreateLocalStore(docs);
                // The file's text is marked for indexing; the full-text tests expect
                // kestrel-notes.txt among the hits for a word inside it.
                local.MarkedAsIndexPlainContent = true;
                ApplicationBase.Settings.Root.AddSubFolder(local);
                // The owner's address and name, which the correspondence expectations depend on
                // being known to the program.
                ApplicationBase.Settings.OwnerAddresses = "sam@example.com; Sam Owner";
                ApplicationBase.Settings.ApplyChanges();
                TestEnv.IndexNow();
                // An empty explorer.txt sets no folder, selection, pick or category; tests write
                // key=value lines into it and empty it again in their finally blocks.
                File.WriteAllText(Path.Combine(TestEnv.Stores, "explorer.txt"), "");
            }
            // Runs on every Ready so each test gets a visible dialog, even after the one before
            // was disposed.
            TestEnv.Run("activatesearch");
            Assert.True(TestEnv.WaitFor(() => D != null && D.Visible));
        }

        /// <summary>Runs the action and returns the subjects (file names for files) of the current tab's hits.</summary>
        static List<string> Hits(Action action)
        {
            action();
            // The search job reports through Invoke, so the DoEvents pumping inside WaitFor is
            // what lets _searching drop; the DoEvents after lets the list take its new items.
            Assert.True(TestEnv.WaitFor(() => !F<bool>("_searching")));
            Application.DoEvents();
            SearchTab tab = F<SearchTab>("_currentSearchTab");
            // Ordinal order puts capitals first: "Kestrel budget today", "Project Kestrel
            // kickoff", then "kestrel-notes.txt", as in Kestrel.
            return tab.Viewitems.Cast<ViewerItem>().Select(vi => vi.subject).OrderBy(s => s, StringComparer.Ordinal).ToList();
        }

        /// <summary>
        /// The text stays in the box afterwards, which is why tests that search by other fields
        /// first set it to empty.
        /// </summary>
        static List<string> Search(string text)
        {
            return Hits(() => { F<ToolStripComboBox>("toolStripComboBox1").Text = text; Click("toolStripButtonSearch"); });
        }

        /// <summary>Selects the hits of the current tab whose subject is one of these.</summary>
        static void Select(params string[] subjects)
        {
            // The list is virtual: rows come from lv.Items[i] up to VirtualListSize, and each
            // row's Tag holds its ViewerItem.
            ListView lv = F<SearchTab>("_currentSearchTab").GetListview();
            lv.SelectedIndices.Clear();
            for (int i = 0; i < lv.VirtualListSize; i++)
                if (subjects.Contains(((ViewerItem)lv.Items[i].Tag).subject)) lv.SelectedIndices.Add(i);
            // Lets selection handlers, such as the preview, run before the test looks at the
            // result.
            Application.DoEvents();
        }

        /// <summary>Acts on the next modal form of type T (a dialog or a message box) once it shows.</summary>
        static Timer WhenShown<T>(Action<T> act) where T : Form
        {
            // A WinForms timer ticks on this thread's message loop, so it fires while the modal
            // form's own loop runs, that is, while the click that opened it is still blocked.
            Timer t = new Timer { Interval = 50 };
            t.Tick += delegate
            {
                // The search dialog is excluded, so with T = Form the first other visible form is
                // taken, which is the dialog or message box just opened.
                T f = Application.OpenForms.OfType<T>().FirstOrDefault(x => x.Visible && !(x is SearchDialog));
                if (f == null) return;
                // Stopped before acting, so a later tick cannot act a second time on the same or a
                // following form.
                t.Stop();
                act(f);
            };
            t.Start();
            // Returned for a using block, which disposes the timer once the blocking click
            // returns.
            return t;
        }

        static Timer Answer(DialogResult answer)
        {
            // Setting DialogResult on a modal form closes it and makes ShowDialog return that
            // answer.
            return WhenShown<Form>(f => f.DialogResult = answer);
        }

        /// <summary>
        /// Expected hits for "kestrel": the mail of today, a sample mail and the local file, in
        /// ordinal order.
        /// </summary>
        static readonly string[] Kestrel = { "Kestrel budget today", "Project Kestrel kickoff", "kestrel-notes.txt" };
        /// <summary>
        /// Reads a private field of any object; used for controls inside the subdialogs.
        /// </summary>
        static T P<T>(object o, string name) { return (T)o.GetType().GetField(name, Any).GetValue(o); }

        [Fact]
        public void FullTextSearch_FromEnterInTheBox_AndTheToolbar()
        {
            Ready();
            // Enter in the main box goes through extended_KeyDown, the same handler the extended
            // fields use; the toolbar button is then checked with another word.
            Assert.Equal(Kestrel, Hits(() =>
            {
                F<ToolStripComboBox>("toolStripComboBox1").Text = "kestrel";
                Call("extended_KeyDown", F<ToolStripComboBox>("toolStripComboBox1"), new KeyEventArgs(Keys.Enter));
            }));
            Assert.Equal(new[] { "Lunch on Friday?" }, Search("lunch"));
        }

        [Fact]
        public void ExtendedFilters_ShowTheFieldsAndNarrowTheSearch()
        {
            Ready();
            Click("toolStripButtonShowDetails");
            Assert.True(F<ToolStrip>("toolStripExtended").Visible);
            Application.DoEvents();
            Assert.Equal(75, F<ToolStripTextBox>("extendedtoolStripComboBoxFrom").TextBox.Width);
            // Emptied so that only the From field filters; text left in the box would narrow the
            // hits further.
            F<ToolStripComboBox>("toolStripComboBox1").Text = "";
            F<ToolStripItem>("extendedtoolStripComboBoxFrom").Text = "alice";
            List<string> hits = Hits(() => Call("extended_KeyDown", F<ToolStripItem>("extendedtoolStripComboBoxFrom"), new KeyEventArgs(Keys.Enter)));
            // Cleared before the assert, so a failing assert does not leave the filter set for
            // later searches.
            F<ToolStripItem>("extendedtoolStripComboBoxFrom").Text = "";
            Assert.Equal(new[] { "Project Kestrel kickoff", "Welcome to the team" }, hits);
            // The recipients are stored as they are ("Sam Owner; Alice Berger"): a word of them finds the mail.
            F<ToolStripItem>("extendedtoolStripComboBoxTo").Text = "alice";
            hits = Hits(() => Click("toolStripButtonSearch"));
            F<ToolStripItem>("extendedtoolStripComboBoxTo").Text = "";
            Assert.Equal(new[] { "Lunch on Friday?" }, hits);

            // Customize fields: the store field is switched on in the dialog.
            using (WhenShown<DialogExtendedToolbarColumns>(d => { ((CheckedListBox)d.Controls[0]).SetItemChecked(6, true); ((Button)d.AcceptButton).PerformClick(); }))
                Click("MenuItemcustomizeSearchFields");
            // The store field shows only after the customize dialog is accepted with its item
            // ticked.
            Assert.True(F<ToolStripItem>("extendedtoolStripComboBoxStore").Visible);
            Click("toolStripButtonHideDetails");
            Assert.False(F<ToolStrip>("toolStripExtended").Visible);
            // The menu item shows the extended toolbar again, as the Show Details button does.
            Click("MenuItemextendedSearchFields");
            Assert.True(F<ToolStrip>("toolStripExtended").Visible);
            // Hidden at the end so that the next test starts without the extended fields.
            Click("toolStripButtonHideDetails");
        }

        [Fact]
        public void DateDialog_StartSearchesTheChosenDays()
        {
            Ready();
            Click("toolStripButtonShowDetails");
            // Emptied so that only the chosen days filter the search.
            F<ToolStripComboBox>("toolStripComboBox1").Text = "";
            List<string> hits;
            // Both pickers are set and the dialog answered Yes, which starts the search that Hits
            // waits for.
            using (WhenShown<Belmetra.Search.DialogDate>(d =>
            {
                P<DateTimePicker>(d, "dateTimePickerMin2").Value = new DateTime(2024, 3, 5);
                P<DateTimePicker>(d, "dateTimePickerMax2").Value = new DateTime(2024, 3, 6);
                d.DialogResult = DialogResult.Yes;
            }))
                hits = Hits(() => Click("extendedtoolStripButtonDate"));
            // Opened again, the dialog offers the range chosen before.
            DateTime[] shown = null;
            // Only the date parts are compared, so the time of day held by the pickers does not
            // matter.
            using (WhenShown<Belmetra.Search.DialogDate>(d => { shown = new[] { d.MinDate.Date, d.MaxDate.Date }; d.DialogResult = DialogResult.Cancel; }))
                Click("extendedtoolStripButtonDate");
            Assert.Equal(new[] { new DateTime(2024, 3, 5), new DateTime(2024, 3, 6) }, shown);
            // The date text is cleared and the toolbar hidden before the hits are asserted, so a
            // failing assert does not leave the range for later tests.
            F<ToolStripTextBox>("extendedtoolStripTextBoxDate").Text = "";
            Click("toolStripButtonHideDetails");
            Assert.Equal(new[] { "Invoice 2024-117", "Lunch on Friday?", "Re: Invoice 2024-117", "invoice-2024-117.txt" }, hits);
        }

        [Fact]
        public void QuickDates_TodayFromTheToolbar_MonthFromTheMenu()
        {
            Ready();
            // The mail written in Ready carries the current time, so it must be among today's
            // hits, and the lunch mail must not be.
            List<string> today = Hits(() => Click("toolStripButtonDay"));
            Assert.Contains("Kestrel budget today", today);
            Assert.DoesNotContain("Lunch on Friday?", today);

            // A mail of the first day of this month and one of the last day of the month before.
            DateTime first = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1, 12, 0, 0, DateTimeKind.Utc);
            // Noon UTC on the first of this month, and by AddDays(-1) noon on the last day of the
            // month before: one just inside the month range, one just outside it.
            OwnMail("0007-first.eml", "Dana Wren <dana@example.org>", "Sam Owner <sam@example.com>", "Osprey first of the month", first);
            OwnMail("0008-last.eml", "Dana Wren <dana@example.org>", "Sam Owner <sam@example.com>", "Osprey last of the month before", first.AddDays(-1));
            try
            {
                // IndexNow waits for any indexing already running, so the two new mails are surely
                // in the index.
                TestEnv.IndexNow();
                List<string> month = Hits(() => Click("MenuItemthisMonth"));
                Assert.Contains("Kestrel budget today", month);
                Assert.Contains("Osprey first of the month", month);
                Assert.DoesNotContain("Osprey last of the month before", month);
            }
            finally
            {
                File.Delete(Mail("Inbox/0007-first.eml"));
                File.Delete(Mail("Inbox/0008-last.eml"));
                // A rebuild drops the two deleted mails from the index for the tests that follow.
                TestEnv.IndexNow(true);
            }
        }

        [Fact]
        public void History_BackAndForward_ThenClear()
        {
            Ready();
            // Two searches put two entries in the history: Back returns to the lunch search and
            // Forward to the kestrel one.
            Search("lunch");
            Search("kestrel");
            Assert.Equal(new[] { "Lunch on Friday?" }, Hits(() => Click("toolStripButtonBack")));
            Assert.Equal(Kestrel, Hits(() => Click("MenuItemforward")));
            // Clearing asks for confirmation; the timer answers Yes.
            using (Answer(DialogResult.Yes))
                Click("MenuItemclearHistory");
            Assert.Empty(ApplicationBase.App.SearchHistory.Keys);
        }

        [Fact]
        public void Favourites_AddRunAndManage()
        {
            Ready();
            F<ToolStripComboBox>("toolStripComboBox1").Text = "lunch";
            // The favourite saves the box's text "lunch" under a name and the short key "lu", so
            // searching "lu" runs that favourite's query.
            using (WhenShown<Belmetra.Search.DialogAddFavorite>(d => { P<TextBox>(d, "textBoxName").Text = "Lunches"; P<TextBox>(d, "textBoxShortKey").Text = "lu"; d.DialogResult = DialogResult.OK; }))
                Click("addToFavoritesToolStripMenuItem");
            Assert.Equal(new[] { "Lunch on Friday?" }, Search("lu"));
            // Single fails unless exactly one favourite menu item exists.
            ToolStripItem fav = F<ArrayList>("_favItems").Cast<ToolStripItem>().Single();
            Assert.Equal(new[] { "Lunch on Friday?" }, Hits(() => fav.PerformClick()));

            // The first favourite is selected, the third button pressed and the manager accepted;
            // afterwards no favourites may remain.
            using (WhenShown<DialogFavoritesManager>(d => { ListView l = d.Controls.OfType<ListView>().Single(); l.Items[0].Selected = true; d.Controls.OfType<Button>().ElementAt(2).PerformClick(); ((Button)d.AcceptButton).PerformClick(); }))
                Click("MenuItemmanageFavorites");
            Assert.Empty(ApplicationBase.App.SearchFavorites.Keys);
        }

        [Fact]
        public void Columns_CustomizeAddsAColumn()
        {
            Ready();
            // Column choices last beyond this test, so the same three columns are toggled twice,
            // ending where they began.
            Search("invoice");
            Func<ViewerItemProperty[]> shown = () => F<SearchTab>("_currentSearchTab").GetListview().Columns.Cast<ColumnHeader>().Select(c => (ViewerItemProperty)c.Tag).ToArray();
            ViewerItemProperty[] before = shown();
            List<string> ticked = null;
            // Each time To, Size and Store are clicked: OK, then Cancel, then OK again (back as before).
            Action<DialogResult> customize = answer =>
            {
                using (WhenShown<DialogSimpleColumns>(d =>
                {
                    List<ListViewItem> items = d.Controls.OfType<ListView>().Single().Items.Cast<ListViewItem>().ToList();
                    // Read before toggling, so on the Cancel run it holds the state left by the
                    // first OK.
                    ticked = items.Where(i => i.Checked).Select(i => i.Text).OrderBy(t => t).ToList();
                    // Each of To, Size and Store is flipped by its display name; since the
                    // expected columns after the first OK include To and Size but not Store, the
                    // start state has Store on and the other two off.
                    foreach (ListViewItem i in items.Where(i => new[] { ViewerItemProperty.To, ViewerItemProperty.Size, ViewerItemProperty.Store }.Select(ColumnInfo.GetColumnName).Contains(i.Text)))
                        i.Checked = !i.Checked;
                    d.DialogResult = answer;
                }))
                    Click("MenuItemcustomizeColumns");
            };
            ViewerItemProperty[] after = { ViewerItemProperty.Subject, ViewerItemProperty.From, ViewerItemProperty.Date, ViewerItemProperty.Folder, ViewerItemProperty.To, ViewerItemProperty.Size };
            customize(DialogResult.OK);
            Assert.Equal(after, shown());
            customize(DialogResult.Cancel);
            // On the Cancel run the dialog still showed the first OK's columns, and Cancel leaves
            // the list unchanged.
            Assert.Equal(after.Select(ColumnInfo.GetColumnName).OrderBy(t => t), ticked);
            Assert.Equal(after, shown());
            customize(DialogResult.OK);
            // The second OK flips the three back, giving the columns from before.
            Assert.Equal(before, shown());
        }

        [Fact]
        public void Preview_RightShowsTheSelectedMailWithTheHitMarked()
        {
            Ready();
            Click("MenuItemrightBorder");
            Search("lunch");
            Select("Lunch on Friday?");
            // The preview is a RichTextBox inside the preview panel; Single fails if there is not
            // exactly one.
            RichTextBox text = F<Control>("previewPanel1").Controls.OfType<RichTextBox>().Single();
            Assert.Contains("Shall we meet for lunch", text.Text);
            // Selecting the five letters of the first "lunch on" reads their colour; the search
            // word must be shown in red.
            text.Select(text.Text.IndexOf("lunch on"), 5);
            Assert.Equal(System.Drawing.Color.Red, text.SelectionColor);
            Click("MenuItempopup");
            // In popup mode the split container's second panel is collapsed, and the preview text
            // moves into the list's tooltip instead.
            Assert.True(F<SplitContainer>("splitContainer1").Panel2Collapsed);
            Select("Lunch on Friday?");
            Assert.Contains("Shall we meet for lunch", F<ToolTip>("toolTip1").GetToolTip(F<SearchTab>("_currentSearchTab").GetListview()));
            // Switches to the bottom preview last, so that the popup mode is not left for later
            // tests.
            Click("MenuItembottom");
        }

        [Fact]
        public void OpenItem_EnterShowsTheMailInOutlook_AndSavesTheAttachmentToOpenIt()
        {
            Ready();
            var trace = new StringWriter();
            var listener = new TextWriterTraceListener(trace);
            // Catches what the mail stub writes to Trace when a mail is displayed.
            Trace.Listeners.Add(listener);
            Search("invoice");
            Select("Invoice 2024-117");
            // Enter in the list opens the selected item, here a mail.
            Call("listView1_KeyDown", F<SearchTab>("_currentSearchTab").GetListview(), new KeyEventArgs(Keys.Enter));
            Trace.Flush();
            Trace.Listeners.Remove(listener);
            Assert.Contains("MailItem.Display: Invoice 2024-117", trace.ToString());

            // Mono hands no document to a desktop opener: the message of the failed start is closed.
            Select("invoice-2024-117.txt");
            using (Answer(DialogResult.OK))
                Call("OpenSelectedItem");
            // The attachment is saved to the program's attachment path before the start is tried,
            // so its content can be checked even though the start fails.
            Assert.Contains("Office chairs", File.ReadAllText(Path.Combine(ApplicationBase.App.Settings.GetAttachmentPath(), "invoice-2024-117.txt")));
        }

        /// <summary>
        /// Without a Drafts folder there are no drafts, not an error.
        /// </summary>
        static string[] DraftFiles() { return Directory.Exists(Mail("Drafts")) ? Directory.GetFiles(Mail("Drafts")) : new string[0]; }
        static string[] Drafts() { return DraftFiles().Select(File.ReadAllText).ToArray(); }

        /// <summary>A mail of this test's own in the Inbox (the sample mails stay as the other tests find them).</summary>
        static void OwnMail(string file, string from, string to, string subject, DateTime? date = null)
        {
            // Without a date the mail gets a fixed past date, outside today and this month; the
            // body repeats the subject so a full-text search finds it.
            File.WriteAllText(Mail("Inbox/" + file), "From: " + from + "\r\nTo: " + to + "\r\nSubject: " + subject
                + "\r\nDate: " + (date == null ? "Sat, 04 Mar 2023 10:00:00 +0100" : date.Value.ToString("r")) + "\r\nMessage-ID: <" + file + "@example.org>\r\nContent-Type: text/plain\r\n\r\n" + subject + "\r\n");
        }

        [Fact]
        public void OutlookActions_ReplyForwardCategorizeMoveAndDelete_WriteTheStore()
        {
            Ready();
            // Two recipients besides the owner, so reply and reply-all give different drafts.
            OwnMail("0005-heron.eml", "Ezra Pike <ezra@example.org>", "Sam Owner <sam@example.com>, Cora Lind <cora@example.org>", "Heron count on Sunday?");
            OwnMail("0006-egret.eml", "Cora Lind <cora@example.org>", "Sam Owner <sam@example.com>", "Egret photos");
            // The target folder for the move; the pick line below chooses it.
            Directory.CreateDirectory(Mail("Inbox/Herons"));
            TestEnv.IndexNow();
            // pick chooses the folder the move goes to, category the one categorize applies, as
            // the assertions below show.
            File.WriteAllText(Path.Combine(TestEnv.Stores, "explorer.txt"), "pick=Personal/Inbox/Herons\ncategory=Food\n");
            // Drafts before the test, so only the drafts it makes are deleted in finally.
            string[] before = DraftFiles();
            try
            {
                Search("heron OR egret");
                Select("Heron count on Sunday?");
                // The menu is activated before its items are clicked, as a user opening it would
                // do.
                Call("menuStrip1_MenuActivate", D, EventArgs.Empty);
                foreach (string item in new[] { "replyToolStripMenuItem", "replyToAllToolStripMenuItem", "forwardToolStripMenuItem", "categorizeToolStripMenuItem" })
                    Click(item);
                // Reply addresses only the sender; reply-all also reaches the other recipient.
                Assert.Contains(Drafts(), m => m.Contains("Subject: RE: Heron count on Sunday?") && m.Contains("To: ezra@example.org\n"));
                Assert.Contains(Drafts(), m => m.Contains("Subject: RE: Heron count on Sunday?") && m.Contains("cora@example.org"));
                Assert.Contains(Drafts(), m => m.Contains("Subject: FW: Heron count on Sunday?"));
                // Categorize writes the chosen category into the mail file as a Keywords header.
                Assert.Contains("Keywords: Food", File.ReadAllText(Mail("Inbox/0005-heron.eml")));
                // The indexed forward draft leaves the original in the index.
                TestEnv.IndexNow();
                List<string> hits = Search("heron OR egret");
                Assert.Contains("Heron count on Sunday?", hits);
                Assert.Contains("FW: Heron count on Sunday?", hits);

                // Two mails forwarded as attachments of one new mail (the context menu's forward).
                Select("Heron count on Sunday?", "Egret photos");
                // The context menu's Opened handler runs first, as if the menu had opened, before
                // its forward item is clicked.
                Call("contextMenuStrip1_Opened", D, EventArgs.Empty);
                Click("toolStripMenuItemForwardMail");
                Assert.Contains(Drafts(), m => m.Contains("Egret photos") && m.Contains("Heron count on Sunday?") && m.Contains("Content-Disposition: attachment"));

                Select("Heron count on Sunday?");
                // Moving and deleting both ask first; Yes lets each go through.
                using (Answer(DialogResult.Yes))
                    Click("toolStripMenuItemmoveToFolder");
                Assert.True(File.Exists(Mail("Inbox/Herons/0005-heron.eml")));
                Select("Egret photos");
                using (Answer(DialogResult.Yes))
                    Call("listView1_KeyDown", F<SearchTab>("_currentSearchTab").GetListview(), new KeyEventArgs(Keys.Delete));
                Assert.True(File.Exists(Mail("Deleted Items/0006-egret.eml")));
            }
            finally
            {
                // Emptied first, so no pick or category stays set for other tests.
                File.WriteAllText(Path.Combine(TestEnv.Stores, "explorer.txt"), "");
                // Its drafts and mails go again, and the index is rebuilt without them.
                foreach (string f in DraftFiles().Except(before).Concat(new[] { "Inbox/0005-heron.eml", "Inbox/0006-egret.eml", "Inbox/Herons/0005-heron.eml", "Deleted Items/0006-egret.eml" }.Select(Mail)).Where(File.Exists))
                    File.Delete(f);
                TestEnv.IndexNow(true);
            }
        }

        [Fact]
        public void Correspondence_OfTheSelectedMail_FindsTheMailsOfItsPersons()
        {
            Ready();
            Search("kickoff");
            Select("Project Kestrel kickoff");
            // The kickoff mail's persons lead to three mails, itself among them.
            Assert.Equal(new[] { "Lunch on Friday?", "Project Kestrel kickoff", "Welcome to the team" }, Hits(() => Click("toolStripButtonConversation")));
        }

        [Fact]
        public void MoreLikeThis_FindsTheMailsOfTheSameSubject()
        {
            Ready();
            Search("invoice");
            Select("Re: Invoice 2024-117");
            // The reply and its original share the subject, so both are found.
            Assert.Equal(new[] { "Invoice 2024-117", "Re: Invoice 2024-117" }, Hits(() => Click("toolStripButtonFindMore")));
        }

        [Fact]
        public void AppCommands_ActOnOutlooksFolderAndSelection()
        {
            Ready();
            try
            {
                // folder and select give the current folder and the selected mail that the App
                // commands act on.
                File.WriteAllText(Path.Combine(TestEnv.Stores, "explorer.txt"), "folder=Personal/Inbox\nselect=0002-invoice.eml\n");
                Assert.Equal(new[] { "Invoice 2024-117", "Re: Invoice 2024-117" }, Hits(() => TestEnv.Run("activatemorelikethis")));
                // The sender and every recipient by address (the Cc Alice too), the owner left out.
                Assert.Equal(new[] { "Invoice 2024-117", "Lunch on Friday?", "Project Kestrel kickoff", "Re: Invoice 2024-117", "Welcome to the team" },
                    Hits(() => TestEnv.Run("activatecorrespondence")));
                File.WriteAllText(Path.Combine(TestEnv.Stores, "explorer.txt"), "folder=Personal/Inbox/Projects\n");
                // selectfolder limits the hits to that folder's mail.
                Assert.Equal(new[] { "Project Kestrel kickoff" }, Hits(() => TestEnv.Run("selectfolder")));
            }
            finally
            {
                File.WriteAllText(Path.Combine(TestEnv.Stores, "explorer.txt"), "");
            }
            // The extended search command also has to leave the dialog visible.
            TestEnv.Run("activatesearchex");
            Assert.True(D.Visible);
        }
    }
}
