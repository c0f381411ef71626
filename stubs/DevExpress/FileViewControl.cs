// Stands in for the DevExpress viewer controls' common part and their appearance settings (DevExpress.Utils):
// a control that loads a document from a file and shows its name, and the text of plain-text files.
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.LookAndFeel;

namespace DevExpress.Utils
{
    public abstract class FileViewControl : UserControl
    {
        private static readonly string[] TextKinds = { ".txt", ".csv", ".htm", ".html", ".xml" };
        private readonly TextBox _box = new TextBox { Multiline = true, ReadOnly = true, Dock = DockStyle.Fill, ScrollBars = ScrollBars.Both, BackColor = Color.White };
        private string _file;
        private bool _loading;

        protected FileViewControl()
        {
            Controls.Add(_box);
            _box.MouseEnter += (s, e) => OnMouseEnter(e);
            _box.TextChanged += (s, e) => { if (!_loading) OnContentEdited(); };
        }

        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();

        public bool ReadOnly { get { return _box.ReadOnly; } set { _box.ReadOnly = value; } }

        private bool IsText { get { return _file != null && TextKinds.Contains(Path.GetExtension(_file).ToLowerInvariant()); } }

        /// <summary>Shows the file's name (and the text of a plain-text file); false when it does not exist.</summary>
        public bool LoadDocument(string fileName)
        {
            if (!File.Exists(fileName))
                return false;
            _file = fileName;
            _loading = true;
            try { _box.Text = IsText ? File.ReadAllText(fileName) : Path.GetFileName(fileName); }
            finally { _loading = false; }
            OnDocumentLoaded();
            return true;
        }

        /// <summary>Writes the edited text back to a plain-text file; other kinds are shown only.</summary>
        public bool SaveDocument()
        {
            if (IsText)
                File.WriteAllText(_file, _box.Text);
            return true;
        }

        public void RemoveShortcutKey(Keys key, Keys modifier) { }

        protected virtual void OnDocumentLoaded() { }
        protected virtual void OnContentEdited() { }
    }

    public class AppearanceObject
    {
        public Color BackColor { get; set; }
        public Color BackColor2 { get; set; }
        public Font Font { get; set; }
        public AppearanceOptions Options { get; } = new AppearanceOptions();
    }

    public class AppearanceOptions
    {
        public bool UseBackColor { get; set; }
        public bool UseFont { get; set; }
    }
}
