/*
 * Lets the user reorder and delete saved searches. After SearchFavorites is assigned,
 * UpdateContent must be called to show it; the list view then has one row per entry of Keys, in
 * list order, with name, short key and search string. Up, Down and Delete all go through Move,
 * which edits Keys directly and redraws the list, so row index and key index stay equal.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Belmetra
{
    /// <summary>Organizes the favourites: list with name, short key and query; up, down, delete, OK and Cancel.</summary>
    public class DialogFavoritesManager : Form
    {
        SearchKeyList _favorites = new SearchKeyList();
        ListView _list = new ListView();

        public DialogFavoritesManager()
        {
            Text = LanguageService.GetResourceString("FavoritesTitel");
            ClientSize = new Size(520, 300);
            StartPosition = FormStartPosition.CenterParent;
            _list.SetBounds(4, 4, 420, 292);
            _list.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            _list.View = View.Details;
            _list.FullRowSelect = true;
            _list.MultiSelect = false;
            _list.Columns.Add(LanguageService.GetResourceString("FavoritesColName"), 120);
            _list.Columns.Add(LanguageService.GetResourceString("FavoritesColShortKey"), 80);
            _list.Columns.Add(LanguageService.GetResourceString("FavoritesColQuery"), 200);
            Controls.Add(_list);
            AddButton(LanguageService.GetResourceString("FavoritesUp"), 4, delegate { Move(-1); });
            AddButton(LanguageService.GetResourceString("FavoritesDown"), 34, delegate { Move(1); });
            AddButton(LanguageService.GetResourceString("SearchToolbarDeleteText"), 64, delegate { Move(0); });
            // AddButton returns the button, so the OK button becomes AcceptButton here and gets
            // its OK result just below. The buttons with a null handler only close the form.
            AcceptButton = AddButton("OK", 240, null);
            AddButton(LanguageService.GetResourceString("OptionsButtonCancel"), 270, null).DialogResult = DialogResult.Cancel;
            ((Button)AcceptButton).DialogResult = DialogResult.OK;
        }

        Button AddButton(string text, int y, EventHandler click)
        {
            Button b = new Button { Text = text, Location = new Point(430, y), Size = new Size(86, 24), Anchor = AnchorStyles.Top | AnchorStyles.Right };
            if (click != null) b.Click += click;
            Controls.Add(b);
            return b;
        }

        public SearchKeyList SearchFavorites
        {
            get { return _favorites; }
            set { _favorites = value; }
        }

        public void UpdateContent()
        {
            _list.Items.Clear();
            foreach (SearchInfo si in _favorites.Keys)
                _list.Items.Add(new ListViewItem(new string[] { si.Name, si.ShortKey, si.GetSearchString() }));
        }

        /// <summary>Moves the selected favourite up (-1) or down (1); 0 deletes it.</summary>
        void Move(int step)
        {
            if (_list.SelectedIndices.Count == 0) return;
            int i = _list.SelectedIndices[0];
            object si = _favorites.Keys[i];
            _favorites.Keys.RemoveAt(i);
            if (step != 0)
            {
                // Removal first shortens Keys by one, and then the target is clamped to 0..Count.
                // With five entries, moving index 4 down gives min(4, 5) = 4, so the entry goes
                // back at the end. Moving index 0 up gives 0.
                i = Math.Max(0, Math.Min(_favorites.Keys.Count, i + step));
                _favorites.Keys.Insert(i, si);
            }
            UpdateContent();
            // Only a moved entry is selected again; after a delete nothing is selected.
            if (step != 0) _list.Items[i].Selected = true;
        }
    }
}
