/*
 * Builds a fixed-size, centred About box: a read-only, scrolling text box that fills the form
 * shows the application name, the assembly version and the licence overview, and a bottom-docked
 * OK button closes it. The OK button is both the accept and the cancel button, so Enter and Escape
 * both end the dialog with OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Belmetra
{
    /// <summary>
    /// About screen (ApplicationBase.ShowAbout): product name, assembly version and the licence
    /// overview, with an OK button.
    /// </summary>
    public class DialogAbout : Form
    {
        public DialogAbout()
        {
            Text = LanguageService.GetResourceString("tbtooltipAbout");
            ClientSize = new Size(380, 200);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            TextBox info = new TextBox { Multiline = true, ReadOnly = true, Dock = DockStyle.Fill, ScrollBars = ScrollBars.Vertical };
            info.Text = ApplicationBase.ApplicationName + "\r\nVersion " + typeof(DialogAbout).Assembly.GetName().Version + "\r\n\r\n" + ApplicationBase.LSPR.GetLicenseOverview();
            Button ok = new Button { Text = LanguageService.GetResourceString("OK"), DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
            Controls.Add(info);
            Controls.Add(ok);
            AcceptButton = CancelButton = ok;
        }
    }
}
