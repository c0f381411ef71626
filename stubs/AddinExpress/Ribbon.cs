// Stands in for Add-in Express's Office ribbon components (AddinExpress.MSO): tab, group, box, button group,
// menu, button and combo box. The host "clicks" them through PerformClick / PerformChange.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AddinExpress.MSO
{
    public delegate void ADXRibbonOnAction_EventHandler(object sender, IRibbonControl control, bool pressed);
    public delegate void ADXRibbonOnActionChange_EventHandler(object sender, IRibbonControl control, string text);

    public interface IRibbonControl
    {
        string Id { get; }
    }

    public enum ADXRibbons { msrOutlookExplorer }

    /// <summary>What the ribbon controls share.</summary>
    public abstract class ADXRibbonControl : Component, IRibbonControl
    {
        protected ADXRibbonControl(IContainer container) { container?.Add(this); }
        public string Caption { get; set; } = "";
        public string Id { get; set; }
        public string SuperTip { get; set; } = "";
        public ADXRibbons Ribbons { get; set; }
        public bool Visible { get; set; } = true;
        public bool ShowCaption { get; set; } = true;
        public int Image { get; set; } = -1;
        public ImageList ImageList { get; set; }
        public Color ImageTransparentColor { get; set; }
    }

    /// <summary>A ribbon control holding others (tab, group, box, button group, menu).</summary>
    public abstract class ADXRibbonContainer : ADXRibbonControl
    {
        protected ADXRibbonContainer(IContainer container) : base(container) { }
        public List<ADXRibbonControl> Controls { get; } = new List<ADXRibbonControl>();
        public bool Shared { get; set; }
        /// <summary>Disposing a container takes its controls off the ribbon too.</summary>
        protected override void Dispose(bool disposing) { if (disposing) Controls.ForEach(c => c.Dispose()); base.Dispose(disposing); }
    }

    public class ADXRibbonTab : ADXRibbonContainer { public ADXRibbonTab(IContainer c) : base(c) { } }
    public class ADXRibbonGroup : ADXRibbonContainer { public ADXRibbonGroup(IContainer c) : base(c) { } }
    public class ADXRibbonBox : ADXRibbonContainer { public ADXRibbonBox(IContainer c) : base(c) { } }
    public class ADXRibbonButtonGroup : ADXRibbonContainer { public ADXRibbonButtonGroup(IContainer c) : base(c) { } }
    public class ADXRibbonMenu : ADXRibbonContainer { public ADXRibbonMenu(IContainer c) : base(c) { } }

    public class ADXRibbonButton : ADXRibbonControl
    {
        public ADXRibbonButton(IContainer container) : base(container) { }
        public event ADXRibbonOnAction_EventHandler OnClick;
        public void PerformClick() { OnClick?.Invoke(this, this, false); }
    }

    public class ADXRibbonComboBox : ADXRibbonControl
    {
        public ADXRibbonComboBox(IContainer container) : base(container) { }
        public string Text { get; set; } = "";
        public string SizeString { get; set; }
        public event ADXRibbonOnActionChange_EventHandler OnChange;
        /// <summary>Host: the user typed text and pressed Enter.</summary>
        public void PerformChange(string text) { Text = text; OnChange?.Invoke(this, this, text); }
    }
}
