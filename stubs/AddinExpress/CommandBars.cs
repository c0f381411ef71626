// Stands in for Add-in Express's Office command-bar components (AddinExpress.MSO): the Outlook explorer
// command bar, its button, combo box and popup, and the keyboard shortcut. The host "clicks" them
// through PerformClick / PerformChange / PerformAction.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AddinExpress.MSO
{
    public delegate void ADXClick_EventHandler(object sender);
    public delegate void ADXChange_EventHandler(object sender);
    public delegate void ADXAction_EventHandler(object sender);

    /// <summary>
    /// The real Add-in Express enums list more values, such as single Outlook item types, further
    /// button styles and protection levels; these three keep only one or two members each.
    /// </summary>
    public enum ADXOlExplorerItemTypes { olAnyItem }
    public enum ADXMsoBarProtection { msoBarNoCustomize }
    public enum ADXMsoButtonStyle { msoButtonIcon, msoButtonIconAndCaption }

    /// <summary>
    /// The bar's properties are only stored here and nothing appears in Outlook, while the real
    /// component builds and shows the command bar in each explorer from these settings.
    /// </summary>
    public class ADXOlExplorerCommandBar : Component
    {
        public ADXOlExplorerCommandBar(IContainer container) { container?.Add(this); }
        public string CommandBarName { get; set; }
        public string CommandBarTag { get; set; }
        public string Description { get; set; }
        public List<ADXCommandBarControl> Controls { get; } = new List<ADXCommandBarControl>();
        public ADXOlExplorerItemTypes ItemTypes { get; set; }
        public ADXMsoBarProtection Protection { get; set; }
        public bool Temporary { get; set; }
        public int UpdateCounter { get; set; }
        public bool UseForRibbon { get; set; }
        public bool Visible { get; set; } = true;
        public bool Enabled { get; set; } = true;
        /// <summary>Disposing the bar takes its controls off too.</summary>
        protected override void Dispose(bool disposing) { if (disposing) Controls.ForEach(c => c.Dispose()); base.Dispose(disposing); }
    }

    /// <summary>What the command-bar controls share.</summary>
    public abstract class ADXCommandBarControl : Component
    {
        protected ADXCommandBarControl(IContainer container) { container?.Add(this); }
        public string Caption { get; set; } = "";
        public string TooltipText { get; set; } = "";
        public string ControlTag { get; set; }
        public bool Temporary { get; set; }
        public int UpdateCounter { get; set; }
        public bool BeginGroup { get; set; }
        public bool Visible { get; set; } = true;
    }

    public class ADXCommandBarButton : ADXCommandBarControl
    {
        public ADXCommandBarButton(IContainer container) : base(container) { }
        public int Image { get; set; } = -1;
        public ImageList ImageList { get; set; }
        public Color ImageTransparentColor { get; set; }
        public ADXMsoButtonStyle Style { get; set; }
        public event ADXClick_EventHandler Click;
        public void PerformClick() { Click?.Invoke(this); }
    }

    public class ADXCommandBarComboBox : ADXCommandBarControl
    {
        public ADXCommandBarComboBox(IContainer container) : base(container) { }
        public string Text { get; set; } = "";
        public List<string> Items { get; } = new List<string>();
        public int DropDownWidth { get; set; }
        public int Width { get; set; }
        public event ADXChange_EventHandler Change;
        /// <summary>Empties the list and the text box.</summary>
        public void Clear() { Items.Clear(); Text = ""; }
        /// <summary>Host: the user typed text and pressed Enter.</summary>
        public void PerformChange(string text) { Text = text; Change?.Invoke(this); }
    }

    public class ADXCommandBarPopup : ADXCommandBarControl
    {
        public ADXCommandBarPopup(IContainer container) : base(container) { }
        public List<ADXCommandBarControl> Controls { get; } = new List<ADXCommandBarControl>();
        protected override void Dispose(bool disposing) { if (disposing) Controls.ForEach(c => c.Dispose()); base.Dispose(disposing); }
    }

    public class ADXKeyboardShortcut : Component
    {
        public ADXKeyboardShortcut(IContainer container) { container?.Add(this); }
        public bool Enabled { get; set; } = true;
        public string ShortcutText { get; set; } = "";
        public event ADXAction_EventHandler Action;
        /// <summary>Host: the shortcut's keys were pressed; a disabled shortcut does nothing.</summary>
        public void PerformAction() { if (Enabled) Action?.Invoke(this); }
    }
}
