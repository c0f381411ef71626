/*
 * Shows a search expression so the user can save it under a name and a short key. The caller
 * assigns SearchInfo, which fills the text boxes, then reads SIName, SIQuery and SIShortKey once
 * the dialog returns. Labels and title are localized when the dialog is built.
 */
using System;
using System.Windows.Forms;

namespace Belmetra.Search
{
    public partial class DialogAddFavorite : Form
    {
        /// <summary>
        /// Starts as an empty SearchInfo, so reading SearchInfo before any assignment returns an
        /// object rather than null.
        /// </summary>
        private SearchInfo _SearchInfo = new SearchInfo();

        public DialogAddFavorite()
        {
            InitializeComponent();
            // Must follow InitializeComponent, because it replaces the designer's fixed English
            // texts on controls created there.
            UpdateUI();
        }

        private void UpdateUI()
        {
            this.Text = LanguageService.GetResourceString("FavoritesAddTitel");
            buttonCancel.Text = LanguageService.GetResourceString("Cancel");
            ButtonOK.Text = LanguageService.GetResourceString("OK");
            labelName.Text = LanguageService.GetResourceString("FavoritesAddName");
            labelQuery.Text = LanguageService.GetResourceString("FavoritesAddQuery");
            labelShort.Text = LanguageService.GetResourceString("FavoritesAddShortKey");

        }

        public SearchInfo SearchInfo
        {
            get
            {
                return _SearchInfo;
            }
            set
            {
                _SearchInfo = value;
                // Both name and query start as the search string, so the user edits the name from
                // a copy of the query.
                SetSI();
            }
        }
        private void SetSI()
        {
            textBoxExpression.Text = _SearchInfo.GetSearchString();
            textBoxName.Text = _SearchInfo.GetSearchString();
            textBoxShortKey.Text = _SearchInfo.ShortKey;
        }

        public string SIName
        {
            get
            {
                return textBoxName.Text;
            }
        }
        public string SIQuery
        {
            get
            {
                // The query box is read-only, so this returns the text set from SearchInfo.
                return textBoxExpression.Text;
            }
        }
        public string SIShortKey
        {
            get
            {
                return textBoxShortKey.Text;
            }
        }

        private void DialogAddFavorite_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Hide();
            }
        }

        private void DialogAddFavorite_Load(object sender, EventArgs e)
        {

        }

    }
}
