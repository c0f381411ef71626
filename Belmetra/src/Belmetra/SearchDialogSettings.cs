using System;
using System.Drawing;

namespace Belmetra
{
    /// <summary>
    /// The search dialog's view settings (window, preview pane, extended fields, analytics),
    /// kept in ApplicationBase.SearchDialogSettings and saved to a file.
    /// </summary>
    [Serializable]
    public class SearchDialogSettings
    {
        public DetailsPanelMode DetailsPanel = DetailsPanelMode.Bottom;
        public ImagePanelMode DetailsImagePanel = ImagePanelMode.Zoom;
        public bool MouseOverPreview = false;
        public int SplitterSize = 250;
        public int PreviewHeaderSize = 80;
        public int AttachmentHeaderSize = 60;
        public AnalyticsSettings AnalyticsSettings = new AnalyticsSettings();
        public ExtendedToolbarSettings ExtendedToolbarSettings = new ExtendedToolbarSettings();
        /// <summary>Window bounds; an empty rectangle means the standard size.</summary>
        public Rectangle Bounds = Rectangle.Empty;
        public bool Maximized = false;

        /// <summary>Back to the standard window size and position (the dialog centres itself).</summary>
        public void SetStandardSize()
        {
            Bounds = Rectangle.Empty;
            Maximized = false;
            SplitterSize = 250;
        }

        public void SaveToFile(string path)
        {
            Support.SaveBinary(this, path);
        }

        /// <summary>The standard settings when the file is missing or unreadable.</summary>
        public static SearchDialogSettings LoadFromFile(string path)
        {
            return Support.LoadBinary<SearchDialogSettings>(path);
        }
    }

    /// <summary>Whether the extended search fields bar is on and which fields it shows.</summary>
    [Serializable]
    public class ExtendedToolbarSettings
    {
        public bool On = false;
        public bool FlagDate = true, FlagMailFolder = true, FlagAttachment = false, FlagCategory = false, FlagTo = true, FlagFrom = true;
        public bool FlagStore = false, FlagName = false, FlagFilename = false, FlagSubject = true, FlagExtension = false, FlagLocation = false;

        public ExtendedToolbarSettings Copy()
        {
            return (ExtendedToolbarSettings)MemberwiseClone();
        }
    }
}
