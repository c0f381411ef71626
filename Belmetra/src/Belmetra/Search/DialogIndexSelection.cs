/*
 * Lets the user choose which shared index folders a search uses. The caller passes the current
 * blocked list to SetBlockedIndexes, which fills the list from the settings and checks each path
 * not in it, then shows the dialog. When it closes with OK, the FormClosing handler rebuilds the
 * blocked list from the unchecked rows. The caller then reads BlockedIndexes, and searchAgain
 * tells it whether to run the search again.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace Belmetra.Search {
    /// <summary>
    /// The shared index folders of the settings, each checked when the search includes it;
    /// unchecked ones are blocked. "Search again" closes with OK and searches again.
    /// </summary>
    public class DialogIndexSelection : Form {
        CheckedListBox _list = new CheckedListBox();
        ArrayList _blocked = new ArrayList();
        /// <summary>
        /// Only the "search again" button sets it; both that button and the update button close
        /// with OK, so this is what tells them apart after ShowDialog returns.
        /// </summary>
        public bool searchAgain = false;

        public DialogIndexSelection() {
            Text = LanguageService.GetResourceString("DialogIndexSelectionCaption");
            ClientSize = new Size(440, 300);
            StartPosition = FormStartPosition.CenterParent;
            Label desc = new Label { Text = LanguageService.GetResourceString("DialogIndexSelectionDesc"), Location = new Point(8, 8), Size = new Size(424, 40) };
            _list.SetBounds(8, 52, 424, 208);
            _list.CheckOnClick = true;
            Button update = new Button { Text = LanguageService.GetResourceString("DialogIndexSelectionUpdate"), DialogResult = DialogResult.OK, Location = new Point(8, 268), Size = new Size(100, 24) };
            Button again = new Button { Text = LanguageService.GetResourceString("DialogIndexSelectionSearchAgain"), DialogResult = DialogResult.OK, Location = new Point(116, 268), Size = new Size(100, 24) };
            Button cancel = new Button { Text = LanguageService.GetResourceString("OptionsButtonCancel"), DialogResult = DialogResult.Cancel, Location = new Point(224, 268), Size = new Size(90, 24) };
            again.Click += delegate { searchAgain = true; };
            Controls.AddRange(new Control[] { desc, _list, update, again, cancel });
            CancelButton = cancel;
            FormClosing += delegate {
                // Cancel or closing the window in any other way keeps the blocked list as it was
                // passed in.
                if (DialogResult != DialogResult.OK) return;
                // The list is rebuilt only from the rows shown, so a blocked path that is no
                // longer among the settings' shared paths is dropped on OK.
                _blocked = new ArrayList();
                for (int i = 0; i < _list.Items.Count; i++)
                    if (!_list.GetItemChecked(i)) _blocked.Add(_list.Items[i]);
            };
        }

        public void SetBlockedIndexes(ArrayList blocked) {
            // A copy is taken so that the caller's list is not changed while the dialog runs.
            _blocked = new ArrayList(blocked);
            _list.Items.Clear();
            if (ApplicationBase.App.Settings.SharedIndexPaths != null)
                foreach (string p in ApplicationBase.App.Settings.SharedIndexPaths)
                    if (p != null && p.Trim() != "") _list.Items.Add(p, !_blocked.Contains(p));
        }

        public ArrayList BlockedIndexes {
            // Returns the dialog's own list, not a copy.
            get { return _blocked; }
        }
    }
}
