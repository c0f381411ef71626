/*
 * Shows a message with a web page below it and a Close button that ends the dialog with OK. Set
 * puts the message into the label and points the browser at the given address.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Belmetra
{
    /// <summary>
    /// Tells the result of RS23.Register: the message, and the registration page (the address is
    /// a setting, MajorSettings.CONST_RegistrationOK) loaded below it.
    /// </summary>
    public class DialogRegistrationComplete : Form
    {
        private Label _message = new Label();
        private WebBrowser _browser = new WebBrowser();
        private Button _close = new Button();

        public DialogRegistrationComplete()
        {
            Text = ApplicationBase.ApplicationName;
            ClientSize = new Size(520, 360);
            StartPosition = FormStartPosition.CenterParent;
            _message.SetBounds(12, 12, 496, 48);
            _browser.SetBounds(12, 66, 496, 244);
            _close.SetBounds(398, 320, 110, 28);
            _close.Text = LanguageService.GetResourceString("RegisterButtonClose");
            _close.DialogResult = DialogResult.OK;
            AcceptButton = _close;
            Controls.AddRange(new Control[] { _message, _browser, _close });
        }

        public void Set(string url, string message)
        {
            _message.Text = message;
            try
            {
                // A null or malformed address makes the Uri constructor throw. The exception is
                // logged, and the message is still shown with an empty browser.
                _browser.Url = new Uri(url);
            }
            catch (Exception ex)
            {
                Logger.LogToFile("DialogRegistrationComplete", ex);
            }
        }
    }
}
