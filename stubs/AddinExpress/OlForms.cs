// Stands in for Add-in Express's Outlook form regions (AddinExpress.OL): the forms manager, its item and the
// form base class. ApplyTo creates one instance of FormClassName (found by name in the loaded assemblies).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace AddinExpress.OL
{
    public enum ADXOlExplorerItemTypes { olAnyItem }
    public enum ADXRegionBorderStyle { None }
    public enum ADXOlSplitterBehavior { Standard }
    public enum ADXOlExplorerLayout { TopSubpane }

    public class ADXOlForm : Form
    {
    }

    public class ADXOlFormsManager : Component
    {
        public ADXOlFormsManager(IContainer container) { container?.Add(this); }
        private object _owner;
        public List<ADXOlFormsCollectionItem> Items { get; } = new List<ADXOlFormsCollectionItem>();
        public void SetOwner(object owner) { _owner = owner; }
    }

    public class ADXOlFormsCollectionItem : Component
    {
        private readonly List<ADXOlForm> _forms = new List<ADXOlForm>();
        private bool _enabled = true;

        public ADXOlFormsCollectionItem(IContainer container) { container?.Add(this); }

        /// <summary>A disabled item hides its forms.</summary>
        public bool Enabled
        {
            get { return _enabled; }
            set { _enabled = value; foreach (ADXOlForm f in _forms) f.Visible = value; }
        }
        public ADXOlExplorerItemTypes ExplorerItemTypes { get; set; }
        public string FormClassName { get; set; }
        public bool IsHiddenStateAllowed { get; set; }
        public ADXRegionBorderStyle RegionBorder { get; set; }
        public ADXOlSplitterBehavior Splitter { get; set; }
        public bool UseOfficeThemeForBackground { get; set; }
        public ADXOlExplorerLayout ExplorerLayout { get; set; }
        public int FormInstanceCount { get { return _forms.Count; } }
        public ADXOlForm FormInstances(int index) { return _forms[index]; }

        /// <summary>Shows the form region in the given explorer: one form instance per explorer.</summary>
        public void ApplyTo(object explorer)
        {
            Type t = AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(FormClassName)).First(x => x != null);
            _forms.Add((ADXOlForm)Activator.CreateInstance(t));
        }
    }
}
