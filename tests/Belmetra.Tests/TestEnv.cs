using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Belmetra;
using Microsoft.Win32;
using Xunit;

// The program keeps its state in statics (ApplicationBase, IndexerJob): the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Belmetra.Tests
{
    /// <summary>
    /// Starts the program once per test run as Belmetra.exe does (App.Start), over a copy of the
    /// sample mail store (MAPI_STORES) and a settings folder of its own (XDG_CONFIG_HOME), with the
    /// start-up wizard turned off by its policy (P26) so that nothing waits for a click. Mono's
    /// registry follows HOME, which .ci/run points at a folder of the test run's own.
    /// </summary>
    public static class TestEnv
    {
        static bool _started;
        public static string Root, Stores, Home;

        public static void Start()
        {
            // xUnit may run a test on another thread than the one before: a search dialog made there gets no
            // messages here (its search job reports through Invoke), so it goes and the next command makes it anew.
            foreach (SearchDialog d in Application.OpenForms.OfType<SearchDialog>().Where(f => f.InvokeRequired).ToList())
                d.Dispose();
            if (_started) return;
            _started = true;
            Root = Path.Combine(Path.GetTempPath(), "belmetra-tests-" + Guid.NewGuid().ToString("N").Substring(0, 8));
            Home = Path.Combine(Root, "home");
            Stores = Path.Combine(Root, "stores");
            Directory.CreateDirectory(Home);
            CopyDirectory(Path.Combine(RepositoryRoot(), "stubs", "Redemption", "SampleStores"), Stores);
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(Home, ".config"));
            Environment.SetEnvironmentVariable("MAPI_STORES", Stores);
            Registry.CurrentUser.CreateSubKey(@"Software\Melridor\L1").SetValue("P26", "1");

            Run();
        }

        static Belmetra.Desktop.App _app;

        /// <summary>Hands a command line to the desktop program, as a launch of Belmetra.exe does.</summary>
        public static void Run(params string[] args)
        {
            if (_app == null) _app = new Belmetra.Desktop.App();
            _app.Start(new System.Collections.ObjectModel.ReadOnlyCollection<string>(args));
        }

        /// <summary>Pumps the message loop until the condition holds (at most 30 seconds).</summary>
        public static bool WaitFor(Func<bool> condition)
        {
            DateTime end = DateTime.Now.AddSeconds(30);
            while (!condition() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return condition();
        }

        /// <summary>Puts the Outlook stores into the settings, as the wizard's store page does.</summary>
        public static void AddOutlookStores()
        {
            if (ApplicationBase.Settings.Root.IsMAPISStoreToIndex()) return;
            ApplicationBase.Settings.Root.AddSubFolderRange(StoreExplorerService.DiscoverOutlookStoresOOM(new Progress()));
        }

        /// <summary>Runs IndexerJob.StartIndexing as `indexupdateinstant` does and waits for its end.</summary>
        public static void IndexNow(bool rebuild = false)
        {
            // A run the program's index timer started would refuse this one and miss what the test just wrote.
            WaitFor(() => IndexerJob.GetProgressState() != IndexProgressState.Running);
            if (rebuild) IndexerJob.StartIndexing(false, true, true); else Run("indexupdateinstant");
            WaitFor(() => IndexerJob.GetProgressState() != IndexProgressState.Running);
        }

        public static string RepositoryRoot()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(dir, "stubs")))
                dir = Path.GetDirectoryName(dir.TrimEnd(Path.DirectorySeparatorChar));
            return dir;
        }

        static void CopyDirectory(string from, string to)
        {
            Directory.CreateDirectory(to);
            foreach (string f in Directory.GetFiles(from)) File.Copy(f, Path.Combine(to, Path.GetFileName(f)));
            foreach (string d in Directory.GetDirectories(from)) CopyDirectory(d, Path.Combine(to, Path.GetFileName(d)));
        }

        class Progress : ViewerCollectingProcess
        {
            public void AddTaskMessage(string p) { }
        }
    }
}
