using System;
using System.Windows.Forms;

namespace Belmetra
{
    /// <summary>
    /// The search bar that AddinModule shows as a form region above the Outlook explorer
    /// (FormClassName "Belmetra.ADXOlForm1"): a search box holding the search history, a search
    /// button and the person and subject labels. It searches like the toolbar's search box.
    /// </summary>
    public class ADXOlForm1 : AddinExpress.OL.ADXOlForm
    {
        private ComboBox _searchBox = new ComboBox { Width = 300 };
        private Button _searchButton = new Button { AutoSize = true };
        private Label _labelPerson = new Label { AutoSize = true };
        private Label _labelSubject = new Label { AutoSize = true };

        public ADXOlForm1()
        {
            FormBorderStyle = FormBorderStyle.None;
            Height = 32;
            _searchButton.Text = LanguageService.GetResourceString("SearchToolbarSearchText");
            FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Fill, WrapContents = false };
            panel.Controls.AddRange(new Control[] { _searchBox, _searchButton, _labelPerson, _labelSubject });
            Controls.Add(panel);
            _searchBox.KeyDown += new KeyEventHandler(searchBox_KeyDown);
            _searchButton.Click += new EventHandler(searchButton_Click);
        }

        /// <summary>
        /// Replaces the box's history list; the typed text stays.
        /// </summary>
        public void SetSearchText(string[] keys)
        {
            _searchBox.Items.Clear();
            _searchBox.Items.AddRange(keys);
        }

        public void SetLabels(string person, string subject)
        {
            _labelPerson.Text = person;
            _labelSubject.Text = subject;
        }

        /// <summary>
        /// Enter works like the command-bar combo box: the text is taken and the box cleared, and
        /// empty text opens nothing.
        /// </summary>
        private void searchBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Enter)
                return;
            e.SuppressKeyPress = true;
            string searchtext = _searchBox.Text;
            _searchBox.Text = "";
            if (searchtext != "")
                StartSearch(searchtext);
        }

        /// <summary>
        /// The button works like the command-bar search button: an empty box opens the search
        /// dialog with an empty string.
        /// </summary>
        private void searchButton_Click(object sender, EventArgs e)
        {
            StartSearch(_searchBox.Text);
        }

        private void StartSearch(string searchtext)
        {
            try
            {
                ApplicationBase.ShowSearchDialog(searchtext, false);
            }
            catch (Exception exc)
            {
                Logger.LogToFile("[olf1] search bar", exc);
            }
        }
    }
}
