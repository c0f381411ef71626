/*
 * Tests the indexer end to end on mail stores kept as folders of .eml files. Start prepares the
 * environment and its Outlook stores, NewMail drops a message into the "Personal" store, a run
 * goes through TestEnv.IndexNow, a command, a tray item or a dialog button, and Hits then counts
 * matching documents in the index. Tests that change ApplicationBase settings or policy values
 * save them first and put them back in a finally block, so later tests see the old values.
 * WithModal lets a test act on a modal dialog while the call that opened it is still blocked.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Belmetra;
using Xunit;

namespace Belmetra.Tests
{
    /// <summary>The indexer's jobs (IndexerJob and what it runs through) as the program starts them.</summary>
    public class IndexerTests
    {
        /// <summary>Documents whose field (by default the searchable text MailIndexer writes) holds the word.</summary>
        static int Hits(string word, int field = -2120218766)
        {
            // A fresh searcher on each call sees what the latest run committed; its reader is
            // disposed in finally so no open reader stays behind between runs.
            var searcher = Lucene_Core.GetNewIndexSearcher(ApplicationBase.Settings.GetIndexReaderPath());
            // A TermQuery is not analysed, so the word must be given in the form the index holds.
            // TotalHits counts every match, even beyond the 100 documents returned.
            try { return searcher.Search(new Lucene.Net.Search.TermQuery(new Lucene.Net.Index.Term(ResourceStrings.Get(field), word)), 100).TotalHits; }
            finally { searcher.IndexReader.Dispose(); }
        }

        /// <summary>
        /// The file name comes from the word, so writing the same word twice into one folder
        /// overwrites the earlier mail. The path is returned so a test can delete the file later.
        /// </summary>
        static string NewMail(string word, string folder = "Inbox")
        {
            string path = Path.Combine(TestEnv.Stores, "Personal", folder, word + ".eml");
            // Subject and body both carry the word, but one mail is one document, so a single
            // indexed mail gives Hits == 1.
            File.WriteAllText(path, "From: Dora Vance <dora@example.com>\r\nTo: Sam Owner <sam@example.com>\r\nSubject: About " + word
                + "\r\nDate: Fri, 08 Mar 2024 09:00:00 +0000\r\nContent-Type: text/plain\r\n\r\nA note on " + word + ".\r\n");
            return path;
        }

        static void Start()
        {
            TestEnv.Start();
            TestEnv.AddOutlookStores();
        }

        /// <summary>Runs the modal form the action opens, does the work on it once it shows, then closes it.</summary>
        static void WithModal<T>(Action open, Action<T> work) where T : Form
        {
            // This is a Windows Forms timer, so its ticks run on the UI thread's message loop. A
            // modal dialog keeps that loop running, so the tick still fires while open() is
            // blocked.
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += delegate
            {
                T form = Application.OpenForms.OfType<T>().FirstOrDefault();
                // Ticks before the dialog has appeared do nothing and wait for the next one, 100
                // ms later.
                if (form == null) return;
                // Stopping first keeps later ticks from re-entering while work is still running.
                timer.Stop();
                // Closing in finally ends the modal loop, so open() returns even when work throws.
                try { work(form); } finally { form.Close(); }
            };
            timer.Start();
            try { open(); } finally { timer.Dispose(); }
        }

        static Button ButtonOf(Form form, string textKey)
        {
            // Buttons are found by their text in the current language, and only among the form's
            // direct controls. First throws when no button matches.
            return form.Controls.OfType<Button>().First(b => b.Text == LanguageService.GetResourceString(textKey));
        }

        [Fact]
        public void IndexUpdateInstant_TakesInANewStoreMailOnTheNextRun_AndOnlyOnce()
        {
            Start();
            TestEnv.IndexNow();
            NewMail("marmoset");

            TestEnv.IndexNow();
            Assert.Equal(1, Hits("marmoset"));

            // A third run with nothing new must not add a duplicate document for the same mail.
            TestEnv.IndexNow();
            Assert.Equal(1, Hits("marmoset"));
        }

        [Fact]
        public void IndexUpdateInstant_UpdatesAChangedLocalFile_AndDropsADeletedOne()
        {
            Start();
            // The random suffix gives each run a folder of its own.
            string dir = Path.Combine(TestEnv.Root, "docs-" + Guid.NewGuid().ToString("N").Substring(0, 6));
            Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, "a.txt"), "quokka");
            File.WriteAllText(Path.Combine(dir, "b.html"), "<html><head><style>p { color: fuchsia }</style></head><body><p>wombat</p></body></html>");
            // An extension that is only the tail of a listed one ("doc") is not indexed.
            File.WriteAllText(Path.Combine(dir, "ocelot.c"), "int main;");
            File.WriteAllText(Path.Combine(dir, "c.eml"), "From: Dora Vance <dora@example.com>\r\nTo: Nell Quist <nell@example.org>\r\nSubject: Tapir\r\n\r\ntapir\r\n");
            // The local stores are added to the settings root and removed again in finally, so
            // later tests do not index this folder.
            System.Collections.ArrayList stores = StoreSyncInfo.CreateLocalStores(dir);
            ApplicationBase.Settings.Root.AddSubFolderRange(stores);
            try
            {
                TestEnv.IndexNow();
                Assert.Equal(1, Hits("quokka"));
                Assert.Equal(1, Hits("wombat"));
                Assert.Equal(0, Hits("fuchsia"));
                Assert.Equal(0, Hits("ocelot", -2120066699));
                // A mail file's recipient fields hold its To, not its sender.
                Assert.Equal(1, Hits("nell@example.org", -2120074219));
                Assert.Equal(1, Hits("quist", -2120074190));
                // Both files are removed before the second run, but the test makes no assertion
                // about their documents.
                File.Delete(Path.Combine(dir, "ocelot.c"));
                File.Delete(Path.Combine(dir, "c.eml"));

                File.Delete(Path.Combine(dir, "a.txt"));
                File.WriteAllText(Path.Combine(dir, "b.html"), "<html><body>numbat</body></html>");
                // Moving the write time a minute ahead makes the rewritten file's time differ from
                // the one the first run saw.
                File.SetLastWriteTime(Path.Combine(dir, "b.html"), DateTime.Now.AddMinutes(1));
                TestEnv.IndexNow();

                Assert.Equal(0, Hits("quokka"));
                Assert.Equal(0, Hits("wombat"));
                Assert.Equal(1, Hits("numbat"));
            }
            finally
            {
                foreach (StoreSyncInfo store in stores)
                    ApplicationBase.Settings.Root.RemoveArchive(store);
            }
        }

        [Fact]
        public void StoreChangesThroughRedemption_ReachTheIndexOnTheNextRun()
        {
            Start();
            NewMail("pangolin");
            TestEnv.IndexNow();
            Assert.Equal(1, Hits("pangolin"));
            // The stub matches store names ignoring case, against the sub-folders of MAPI_STORES
            // and the added stores.
            Redemption.RDOStore store = ApplicationBase.RedemptionSessionCOM.Stores.Item("Personal");
            Redemption.RDOFolder inbox = store.GetDefaultFolder(Redemption.rdoDefaultFolders.olFolderInbox);

            // Deleted as Outlook deletes (moved to Deleted Items), and a new mail saved through Redemption.
            var mail = Enumerable.Range(1, inbox.Items.Count).Select(i => inbox.Items.Item(i)).First(m => m.Subject == "About pangolin");
            // The mail file moves into Deleted Items, and the store's move event is raised.
            mail.Move(store.GetDefaultFolder(Redemption.rdoDefaultFolders.olFolderDeletedItems));
            var added = inbox.Items.Add();
            added.Subject = "Tapir sighting";
            added.Body = "A tapir crossed the road.";
            added.Save();
            // The store events have reached the change list before any run, so the next run has
            // changes to work on.
            Assert.NotEmpty(ApplicationBase.MainChangeList.Items);

            TestEnv.IndexNow();
            // The moved mail's file still exists under Deleted Items, yet its word must no longer
            // be found.
            Assert.Equal(0, Hits("pangolin"));
            Assert.Equal(1, Hits("tapir"));
        }

        [Fact]
        public void AddressBook_TakesInTheSenderOfAChangedMail_AndIsWritten_AndARunWithNoChangeLeavesIt()
        {
            Start();
            TestEnv.IndexNow();
            bool use = ApplicationBase.Settings.UseAddressBook;
            BoolValue allow = ApplicationBase.Ply.AllowAddressBook;
            ApplicationBase.Settings.UseAddressBook = true;
            ApplicationBase.Ply.AllowAddressBook = BoolValue.True;
            try
            {
                Redemption.RDOMail mail = ApplicationBase.RedemptionSessionCOM.Stores.Item("Personal").GetDefaultFolder(Redemption.rdoDefaultFolders.olFolderInbox).Items.Add();
                mail.Subject = "Ibis";
                mail.Body = "Write to ibis.keeper@example.org about the ibis. Copy keeper@example.org in.";
                mail.Save();
                TestEnv.IndexNow();
                // A second run with no change must leave the address book file exactly as the
                // first run wrote it.
                string written = File.ReadAllText(ApplicationBase.GetAddressBookPath());
                TestEnv.IndexNow();
                Assert.Equal(written, File.ReadAllText(ApplicationBase.GetAddressBookPath()));
            }
            finally
            {
                ApplicationBase.Settings.UseAddressBook = use;
                ApplicationBase.Ply.AllowAddressBook = allow;
            }

            // These checks come after the settings are restored; the in-memory address book still
            // holds what the run added.
            Assert.NotNull(ApplicationBase.MyAddressBook.GetItem("ibis.keeper@example.org"));
            // An address inside another is a contact of its own; English text with ". " is no German.
            Assert.Equal("keeper@example.org", ApplicationBase.MyAddressBook.GetItem("keeper@example.org").Addresses);
            Assert.Equal(string.Empty, ApplicationBase.MyAddressBook.GetItem("ibis.keeper@example.org").Language);
            // Loading the file again shows that the contact was written to disk, not only kept in
            // memory.
            Assert.NotNull(AddressBook.LoadFromFile(ApplicationBase.GetAddressBookPath()).GetItem("ibis.keeper@example.org"));
        }

        [Fact]
        public void IndexEditor_StartsPausesAndStopsARun()
        {
            Start();
            TestEnv.IndexNow();
            // Mails of its own give the run work; it is paused once it has taken in the first
            // (a pause before the run has begun is undone by the run's start).
            for (int i = 0; i < 10; i++)
                NewMail("kinkajou" + i);
            // The results are captured inside the dialog work and checked only after the modal
            // closes, so a failed assertion is raised on the test's own thread.
            bool wasRunning = false, wasPaused = false;
            WithModal<DialogIndexer>(() => TestEnv.Run("indexeditor"), dialog =>
            {
                ButtonOf(dialog, "IndexerToolStripButtonStartText").PerformClick();
                wasRunning = IndexerJob.GetProgressState() == IndexProgressState.Running;
                // Waiting for the first processed mail makes the pause land on a run already under
                // way.
                TestEnv.WaitFor(() => IndexerJob.GetProcessedCount() > 0);
                ButtonOf(dialog, "IndexerToolStripButtonPauseText").PerformClick();
                wasPaused = IndexerJob.IsPaused();
                ButtonOf(dialog, "IndexerToolStripButtonStopText").PerformClick();
                TestEnv.WaitFor(() => IndexerJob.GetProgressState() == IndexProgressState.Idle);
            });

            Assert.True(wasRunning);
            Assert.True(wasPaused);
            Assert.Equal(IndexProgressState.Idle, IndexerJob.GetProgressState());
            Assert.False(IndexerJob.IsPaused());
            // A run ended by Stop is recorded as not having finished without a cancel.
            Assert.False(ApplicationBase.IndexerProperties.LatestRunWithoutCancel);
        }

        [Fact]
        public void TrayIndexer_RebuildDropsAMailRemovedBehindTheIndexersBack()
        {
            Start();
            // The file is deleted directly, not through Redemption, so no store event is raised
            // and only the rebuild can notice it.
            string file = NewMail("okapi");
            TestEnv.IndexNow();
            Assert.Equal(1, Hits("okapi"));
            File.Delete(file);

            ToolStripItem indexer = ApplicationBase.MainInvisibleDialog.NotifyIcon.ContextMenuStrip.Items[0];
            WithModal<DialogIndexer>(() => indexer.PerformClick(), dialog =>
            {
                ButtonOf(dialog, "IndexerToolStripButtonRebuildText").PerformClick();
                TestEnv.WaitFor(() => IndexerJob.GetProgressState() == IndexProgressState.Idle);
            });

            Assert.Equal(0, Hits("okapi"));
            // After the rebuild the other mails are still found, so the rebuild indexed the store
            // again rather than only emptying the index.
            Assert.True(Hits("invoice") > 0);
        }

        [Fact]
        public void TraySearch_OpensTheSearchDialogWithTheTextBoxWords()
        {
            Start();
            NewMail("ocelot");
            TestEnv.IndexNow();
            ToolStripItemCollection menu = ApplicationBase.MainInvisibleDialog.NotifyIcon.ContextMenuStrip.Items;
            // Item 4 of the tray menu holds the search words, and item 3 starts the search.
            menu[4].Text = "ocelot";
            menu[3].PerformClick();

            SearchDialog dialog = Application.OpenForms.OfType<SearchDialog>().FirstOrDefault();
            Assert.NotNull(dialog);
            var searching = typeof(SearchDialog).GetField("_searching", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static);
            // The search runs on a thread of its own; the static _searching flag, read by
            // reflection, shows when it has ended.
            Assert.True(TestEnv.WaitFor(() => !(bool)searching.GetValue(null)));
            Assert.Equal(1, dialog.GetListviewSizeCrossThreading());
        }

        [Fact]
        public void DisableIndexingPolicy_StopsARunFromStarting()
        {
            Start();
            TestEnv.IndexNow();
            NewMail("axolotl");
            BoolValue disable = ApplicationBase.Ply.DisableIndexing;
            ApplicationBase.Ply.DisableIndexing = BoolValue.True;
            try
            {
                TestEnv.Run("indexupdateinstant");
                Assert.Equal(IndexProgressState.Idle, IndexerJob.GetProgressState());
            }
            finally
            {
                ApplicationBase.Ply.DisableIndexing = disable;
            }
            // Even after the policy is restored no run has happened since, so the mail is still
            // missing from the index.
            Assert.Equal(0, Hits("axolotl"));
        }

        [Fact]
        public void DeleteThenAdd_ByHexKeys_AsTheFolderRunDoes_KeepsEveryDocumentOfAMergedIndex()
        {
            Start();
            string dir = Path.Combine(TestEnv.Root, "keys-" + Guid.NewGuid().ToString("N").Substring(0, 6));
            // The shared writer and reader are disposed first, so the loop starts on a fresh
            // writer for this folder.
            PathHasher.DisposeWriterAndReader();
            var random = new Random(17);
            // The Random is seeded with 17, so each run uses the same sequence of keys.
            string Hex(int length) => string.Concat(Enumerable.Range(0, length).Select(_ => "0123456789ABCDEF"[random.Next(16)]));
            const int count = 400;
            for (int i = 0; i < count; i++)
            {
                // Next(51) returns 0 to 50, so each key has 40 to 90 hex digits.
                string entryKey = Hex(40 + random.Next(51)), searchKey = Hex(40 + random.Next(51));
                // Each add is preceded by deletes on both key fields, the order the folder run
                // uses. With random keys, a delete should hit no earlier document.
                PathHasher.DeleteDocumentsByTerm(dir, ResourceStrings.Get(-2120059844), entryKey);
                PathHasher.DeleteDocumentsByTerm(dir, ResourceStrings.Get(-2120059896), searchKey);
                var doc = new Lucene.Net.Documents.Document();
                doc.Add(new Lucene.Net.Documents.Field(ResourceStrings.Get(-2120059844), entryKey, Lucene.Net.Documents.Field.Store.YES, Lucene.Net.Documents.Field.Index.NOT_ANALYZED));
                doc.Add(new Lucene.Net.Documents.Field(ResourceStrings.Get(-2120059896), searchKey, Lucene.Net.Documents.Field.Store.YES, Lucene.Net.Documents.Field.Index.NOT_ANALYZED_NO_NORMS));
                doc.Add(new Lucene.Net.Documents.Field(ResourceStrings.Get(-2120218766), "item " + i, Lucene.Net.Documents.Field.Store.NO, Lucene.Net.Documents.Field.Index.ANALYZED));
                PathHasher.AddDocument(dir, doc);
            }
            // Disposing commits the writer, so the reader opened next sees every added document.
            PathHasher.DisposeWriterAndReader();
            // NumDocs leaves out deleted documents, so 400 means no delete removed an earlier add,
            // even after merges.
            using (var reader = Lucene_Core.GetNewIndexReader(dir, true))
                Assert.Equal(count, reader.NumDocs);
        }
    }
}
