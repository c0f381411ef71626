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

            Assert.True(TestEnv.WaitFor(() => Dialog() != null && Dialog().GetListviewSizeCrossThreading() > 0));
            // The invoice mail, the reply to it and the invoice's text attachment.
            Assert.Equal(3, Dialog().GetListviewSizeCrossThreading());
        }
    }
}
