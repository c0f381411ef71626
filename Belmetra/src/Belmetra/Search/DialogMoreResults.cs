/*
 * Asks for the number of results the search shows. The caller sets Limit, shows the dialog and, on
 * OK, reads Limit back and searches again with it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Belmetra.Search {
    /// <summary>Sets the display limit of the search and searches again.</summary>
    public class DialogMoreResults : Form {
        NumericUpDown _limit = new NumericUpDown();

        public DialogMoreResults() {
            Text = LanguageService.GetResourceString("MoreResultsTitel");
            ClientSize = new Size(360, 150);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            Label text = new Label { Text = LanguageService.GetResourceString("MoreResultsText"), Location = new Point(8, 8), Size = new Size(344, 54) };
            Label head = new Label { Text = LanguageService.GetResourceString("MoreResultslabelNumHead"), Location = new Point(8, 70), AutoSize = true };
            _limit.SetBounds(8, 90, 120, 20);
            // The box accepts only whole numbers from 1 to 1,000,000.
            _limit.Minimum = 1;
            _limit.Maximum = 1000000;
            Button ok = new Button { Text = LanguageService.GetResourceString("MoreResultsBUttonSearchAgain"), DialogResult = DialogResult.OK, Location = new Point(8, 120), Size = new Size(120, 24) };
            Button cancel = new Button { Text = LanguageService.GetResourceString("OptionsButtonCancel"), DialogResult = DialogResult.Cancel, Location = new Point(136, 120), Size = new Size(90, 24) };
            Controls.AddRange(new Control[] { text, head, _limit, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
        }

        public int Limit {
            // The decimal value converts exactly, since the box shows no decimal places.
            get { return (int)_limit.Value; }
            // NumericUpDown throws for a value outside Minimum and Maximum, so the value is
            // clamped first: 0 becomes 1 and 2,000,000 becomes 1,000,000.
            set { _limit.Value = Math.Max(_limit.Minimum, Math.Min(_limit.Maximum, value)); }
        }
    }
}
