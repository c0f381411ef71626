/*
 * Shows one search hit in three parts, title, infos and content, each with its own list of terms
 * to highlight. Every setter stores its part and redraws the whole text box, so the parts always
 * appear in that order, whichever setter runs last. The picture below the text is kept apart from
 * this: ShowImage loads or hides it, and Mode sets how it is fitted and whether it is shown at
 * all.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Belmetra.Search {
    /// <summary>
    /// The search dialog's preview: title, infos and content in a RichTextBox with the hits of
    /// the query marked, and an image below when one is shown.
    /// </summary>
    public class PreviewPanelRTF : UserControl {
        RichTextBox _text = new RichTextBox();
        PictureBox _picture = new PictureBox();
        ImagePanelMode _mode = ImagePanelMode.Zoom;
        string _title = "", _infos = "", _content = "";
        /// <summary>
        /// Each list holds MarkItem objects; Append casts every entry to that type.
        /// </summary>
        ArrayList _titleMarks = new ArrayList(), _infoMarks = new ArrayList(), _contentMarks = new ArrayList();

        public PreviewPanelRTF() {
            _text.Dock = DockStyle.Fill;
            _text.ReadOnly = true;
            _text.BorderStyle = BorderStyle.None;
            _text.BackColor = Color.White;
            _picture.Dock = DockStyle.Bottom;
            _picture.Height = 160;
            _picture.Visible = false;
            Controls.Add(_text);
            Controls.Add(_picture);
        }

        public ImagePanelMode Mode {
            get { return _mode; }
            set {
                _mode = value;
                // Center centers the image unscaled; every other mode zooms it to fit.
                _picture.SizeMode = value == ImagePanelMode.Center ? PictureBoxSizeMode.CenterImage : PictureBoxSizeMode.Zoom;
            }
        }

        public void ShowPanel(bool show) {
            _text.Visible = show;
            // Showing the panel again does not bring back the picture; a new ShowImage call is
            // needed for that.
            if (!show) _picture.Visible = false;
        }

        public void ClearPanel() {
            // The mark lists are kept, and the empty path hides and frees the current image.
            _title = _infos = _content = "";
            _text.Clear();
            ShowImage("", false);
        }

        public void SetTitle(string title, ArrayList marks) {
            _title = title;
            _titleMarks = marks;
            Render();
        }

        public void SetInfos(string infos, ArrayList marks) {
            _infos = infos;
            _infoMarks = marks;
            Render();
        }

        public void SetContent(string content, ArrayList marks) {
            _content = content;
            _contentMarks = marks;
            Render();
        }

        /// <summary>Shows the image file, or hides the image for "". Attachments were saved to a temporary file.</summary>
        public void ShowImage(string path, bool isAttachment) {
            // The old image is detached from the box before it is disposed, so the box never
            // paints a disposed image.
            Image old = _picture.Image;
            _picture.Image = null;
            if (old != null) old.Dispose();
            _picture.Visible = false;
            // An empty path or a missing file only hides the picture.
            if (path == "" || !File.Exists(path)) return;
            try {
                using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read))
                    _picture.Image = new Bitmap(Image.FromStream(fs));
                // In Off mode the image is loaded but stays hidden.
                _picture.Visible = _mode != ImagePanelMode.Off;
            }
            catch (Exception ex) {
                Logger.LogToFile("Preview image " + path, ex);
            }
        }

        void Render() {
            _text.Clear();
            // The title is bold and 2 points larger than the control's font, for example 8.25
            // becomes 10.25; the infos are in italics.
            Append(_title + "\r\n", _titleMarks, new Font(Font.FontFamily, Font.Size + 2, FontStyle.Bold));
            Append(_infos + "\r\n", _infoMarks, new Font(Font, FontStyle.Italic));
            Append(_content, _contentMarks, Font);
            // Moving the caret to the start leaves nothing selected and scrolls the box back to
            // the top.
            _text.Select(0, 0);
        }

        /// <summary>Appends the text and marks every occurrence of each mark, whatever its case.</summary>
        void Append(string text, ArrayList marks, Font font) {
            int start = _text.TextLength;
            _text.AppendText(text);
            // The newly appended part is selected so that the font applies to it alone.
            _text.Select(start, _text.TextLength - start);
            _text.SelectionFont = font;
            // The search starts at this part's offset and the part ends the text, so only hits
            // inside this part are marked.
            string lower = _text.Text.ToLower();
            foreach (MarkItem m in marks) {
                string t = m._text.ToLower();
                // An empty term is skipped; IndexOf would find it at the same place on every pass
                // and the loop would never end.
                if (t == "") continue;
                // The next search starts after the whole hit, so overlapping hits are not marked:
                // "aa" in "aaa" marks only the first two letters.
                for (int i = lower.IndexOf(t, start); i >= 0; i = lower.IndexOf(t, i + t.Length)) {
                    _text.Select(i, t.Length);
                    _text.SelectionBackColor = Color.Yellow;
                    _text.SelectionColor = Color.Red;
                }
            }
        }
    }
}
