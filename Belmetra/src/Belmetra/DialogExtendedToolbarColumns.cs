/*
 * Lets the user switch the twelve fields of the extended search bar on and off. SetSettings fills
 * a checked list with one localized entry per flag, in a fixed order. Clicking OK runs Store,
 * which reads the check states back into the settings by the same positions, and the caller then
 * reads Settings. Cancel closes without Store, so no flag is written.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Belmetra
{
    /// <summary>Chooses the fields of the extended search bar: one check box per field, OK and Cancel.</summary>
    public class DialogExtendedToolbarColumns : Form
    {
        ExtendedToolbarSettings _settings = new ExtendedToolbarSettings();
        CheckedListBox _list = new CheckedListBox();
        /// <summary>
        /// Resource keys for the list labels. Their order must match Flags and the indices 0 to 11
        /// in Store, or a label would stand against the wrong flag.
        /// </summary>
        static readonly string[] _keys = { "ETBDate", "ETBFolder", "ETBAttachment", "ETBCategory", "ETBTo", "ETBFrom", "ETBStore", "ETBName", "ETBFilename", "ETBSubject", "SearchLVColumnExtension", "SearchLVColumnLocation" };

        public DialogExtendedToolbarColumns()
        {
            Text = LanguageService.GetResourceString("CaptionDialogExtendedToolbarColumns");
            ClientSize = new Size(260, 320);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            StartPosition = FormStartPosition.CenterParent;
            _list.SetBounds(4, 4, 252, 276);
            _list.CheckOnClick = true;
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(4, 288) };
            Button cancel = new Button { Text = LanguageService.GetResourceString("OptionsButtonCancel"), DialogResult = DialogResult.Cancel, Location = new Point(84, 288) };
            // Store runs in the OK click handler, before the button's dialog result closes the
            // form.
            ok.Click += delegate { Store(); };
            Controls.AddRange(new Control[] { _list, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
        }

        bool[] Flags()
        {
            ExtendedToolbarSettings s = _settings;
            return new bool[] { s.FlagDate, s.FlagMailFolder, s.FlagAttachment, s.FlagCategory, s.FlagTo, s.FlagFrom, s.FlagStore, s.FlagName, s.FlagFilename, s.FlagSubject, s.FlagExtension, s.FlagLocation };
        }

        /// <summary>
        /// Must be called before the dialog is shown, because Store reads items 0 to 11, which
        /// exist only after this method fills the list.
        /// </summary>
        public void SetSettings(ExtendedToolbarSettings settings)
        {
            _settings = settings;
            _list.Items.Clear();
            bool[] flags = Flags();
            for (int i = 0; i < flags.Length; i++)
                _list.Items.Add(LanguageService.GetResourceString(_keys[i]), flags[i]);
        }

        void Store()
        {
            ExtendedToolbarSettings s = _settings;
            s.FlagDate = _list.GetItemChecked(0); s.FlagMailFolder = _list.GetItemChecked(1); s.FlagAttachment = _list.GetItemChecked(2);
            s.FlagCategory = _list.GetItemChecked(3); s.FlagTo = _list.GetItemChecked(4); s.FlagFrom = _list.GetItemChecked(5);
            s.FlagStore = _list.GetItemChecked(6); s.FlagName = _list.GetItemChecked(7); s.FlagFilename = _list.GetItemChecked(8);
            s.FlagSubject = _list.GetItemChecked(9); s.FlagExtension = _list.GetItemChecked(10); s.FlagLocation = _list.GetItemChecked(11);
        }

        public ExtendedToolbarSettings Settings
        {
            get { return _settings; }
        }
    }
}
