using System.Linq;
using System.Windows.Forms;
using Belmetra;
using Xunit;

namespace Belmetra.Tests
{
    /// <summary>The desktop program's commands, run as Belmetra.exe runs them (App.Start).</summary>
    public class DesktopJobsTests
    {
        static SearchDialog Dialog()
        {
            return Application.OpenForms.OfType<SearchDialog>().FirstOrDefault();
        }

        [Fact]
        public void IndexUpdateInstant_ThenActivateSearch_ListsTheMatchingMails()
        {
            TestEnv.Start();
            TestEnv.AddOutlookStores();
            TestEnv.IndexNow();

            TestEnv.Run("activatesearch", "invoice");

            // The search job runs in a thread of its own: the list counts once it has ended.
            var searching = typeof(SearchDialog).GetField("_searching", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static);
            Assert.NotNull(Dialog());
            Assert.True(TestEnv.WaitFor(() => !(bool)searching.GetValue(null)));
            // The invoice mail, the reply to it and the invoice's text attachment.
            Assert.Equal(3, Dialog().GetListviewSizeCrossThreading());
        }
    }
}
