// Stands in for the DevExpress PDF viewer (DevExpress.XtraPdfViewer), rich-edit control (DevExpress.XtraRichEdit),
// spreadsheet control (DevExpress.XtraSpreadsheet) and look-and-feel settings (DevExpress.LookAndFeel).
using System;
using System.Drawing;
using DevExpress.Utils;

namespace DevExpress.LookAndFeel
{
    public enum LookAndFeelStyle { Flat }

    public class UserLookAndFeel
    {
        public Color SkinMaskColor { get; set; }
        public Color SkinMaskColor2 { get; set; }
        public string SkinName { get; set; }
        public LookAndFeelStyle Style { get; set; }
    }
}

namespace DevExpress.XtraPdfViewer
{
    public enum PdfZoomMode { FitToWidth }

    public class PdfViewer : FileViewControl
    {
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public PdfZoomMode ZoomMode { get; set; }
    }
}

namespace DevExpress.XtraPdfViewer.Forms
{
    // Imported by some files with no use; the namespace only has to exist.
    internal static class NamespaceAnchor { }
}

namespace DevExpress.XtraRichEdit
{
    public enum RichEditRulerVisibility { Visible, Hidden }

    public class RichEditRulerOptions
    {
        public RichEditRulerVisibility Visibility { get; set; }
    }

    public class RichEditControlOptions
    {
        public RichEditRulerOptions HorizontalRuler { get; } = new RichEditRulerOptions();
        public RichEditRulerOptions VerticalRuler { get; } = new RichEditRulerOptions();
    }

    /// <summary>Raises RtfTextChanged on load (as the real control does) and on each edit.</summary>
    public class RichEditControl : FileViewControl
    {
        public RichEditControlOptions Options { get; } = new RichEditControlOptions();
        public event EventHandler RtfTextChanged;
        // The stand-in keeps no HTML or MHT form of the text, so these never fire.
        public event EventHandler HtmlTextChanged { add { } remove { } }
        public event EventHandler MhtTextChanged { add { } remove { } }
        protected override void OnDocumentLoaded() { RtfTextChanged?.Invoke(this, EventArgs.Empty); }
        protected override void OnContentEdited() { RtfTextChanged?.Invoke(this, EventArgs.Empty); }
    }
}

namespace DevExpress.XtraSpreadsheet
{
    /// <summary>Raises ContentChanged on each edit.</summary>
    public class SpreadsheetControl : FileViewControl
    {
        public event EventHandler ContentChanged;
        protected override void OnContentEdited() { ContentChanged?.Invoke(this, EventArgs.Empty); }
    }
}
