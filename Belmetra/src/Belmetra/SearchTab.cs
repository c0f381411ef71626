/*
 * Holds one result tab's hits and the TabPage that shows them. Its columns start from
 * TabSetting.GetStandard for the tab's name and can be replaced through Settings. GetListview
 * finds the list view as the page's first control. IsValidItemForTab sorts hits onto tabs by the
 * kind filter string. TabSetting keeps an ordered list of ColumnInfo looked up by property. Both
 * Copy and GetStandard add the results of ColumnInfo.Copy, not the objects they read from.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace Belmetra
{
    /// <summary>
    /// One result tab of the search dialog (All, Mails, Contacts, ...): its hits, its page with
    /// the list view, its columns and its sort order.
    /// </summary>
    public class SearchTab
    {
        TabName _name;
        string _description, _kindFilter;
        int _imageIndex, _positionInResults;
        ArrayList _viewitems = new ArrayList();
        TabPage _tabPage;
        TabSetting _settings;
        public bool Marked = false;
        /// <summary>
        /// A new tab sorts by date, ascending.
        /// </summary>
        public bool CurrentAscending = true;
        public ViewerItemProperty CurrentViewerItemProperty = ViewerItemProperty.Date;

        public SearchTab(TabName name, string description, string kindFilter, int imageIndex, int positionInResults)
        {
            _name = name;
            _description = description;
            _kindFilter = kindFilter;
            _imageIndex = imageIndex;
            _positionInResults = positionInResults;
            // Each tab gets its own TabSetting from GetStandard, so editing one tab's column list
            // leaves the others alone.
            _settings = TabSetting.GetStandard(name);
        }

        public TabName Name { get { return _name; } }
        public string Description { get { return _description; } }
        public int ImageIndex { get { return _imageIndex; } }
        public int PositionInResults { get { return _positionInResults; } }
        public ArrayList Viewitems { get { return _viewitems; } }
        public TabPage TabPageControl { get { return _tabPage; } set { _tabPage = value; } }
        public TabSetting Settings { get { return _settings; } set { _settings = value; } }

        public ListView GetListview()
        {
            // Null until a page with controls is attached. The `as` cast also gives null when the
            // first control is not a ListView.
            if (_tabPage == null || _tabPage.Controls.Count == 0) return null;
            return _tabPage.Controls[0] as ListView;
        }

        /// <summary>Whether the hit belongs on this tab, by its kind and item type.</summary>
        public bool IsValidItemForTab(ViewerItem vi)
        {
            // The filters are checked in order and the first match decides. An empty filter
            // accepts every hit.
            if (_kindFilter == "") return true;
            if (_kindFilter == "mail") return vi.isMail();
            if (_kindFilter == "attachment") return vi.isAttachment();
            if (_kindFilter == "file") return vi.isLocalFile();
            if (_kindFilter == "meeting") return vi.isMeeting();
            // Meetings are left out here, so a meeting is counted under the meeting filter, not
            // the appointment filter.
            if (_kindFilter == "appointment") return vi.isAppointment() && !vi.isMeeting();
            if (_kindFilter == "task") return vi.isTask();
            // Any other filter, such as "contact", accepts only non-mail Outlook items. IsType
            // gets both the filter and "ipm." plus the filter, for example "ipm.contact".
            return vi.ItemKind == BaseKindConsts.OUTLOOK && !vi.isMail() && vi.IsType(_kindFilter, "ipm." + _kindFilter);
        }
    }

    /// <summary>The columns of one result tab.</summary>
    [Serializable]
    public class TabSetting
    {
        ArrayList _columns = new ArrayList();

        public ArrayList Columns { get { return _columns; } }

        public ColumnInfo GetColumn(ViewerItemProperty p)
        {
            // Returns the first column with that property, or null if there is none. RemoveColumn
            // then does nothing.
            foreach (ColumnInfo c in _columns)
                if (c.Property == p) return c;
            return null;
        }

        public void RemoveColumn(ViewerItemProperty p)
        {
            ColumnInfo c = GetColumn(p);
            if (c != null) _columns.Remove(c);
        }

        public TabSetting Copy()
        {
            TabSetting t = new TabSetting();
            foreach (ColumnInfo c in _columns) t._columns.Add(c.Copy());
            return t;
        }

        /// <summary>The columns a tab starts with.</summary>
        public static TabSetting GetStandard(TabName name)
        {
            // Five default columns for any tab name not matched below. Each later match replaces
            // the whole array, and Appointments and Meetings share one set.
            ViewerItemProperty[] props = { ViewerItemProperty.Subject, ViewerItemProperty.From, ViewerItemProperty.Date, ViewerItemProperty.Folder, ViewerItemProperty.Store };
            if (name == TabName.Files) props = new ViewerItemProperty[] { ViewerItemProperty.Filename, ViewerItemProperty.Date, ViewerItemProperty.DisplayPath, ViewerItemProperty.Size };
            if (name == TabName.Contacts) props = new ViewerItemProperty[] { ViewerItemProperty.Name, ViewerItemProperty.Company, ViewerItemProperty.Phone, ViewerItemProperty.Folder };
            if (name == TabName.Appointments || name == TabName.Meetings) props = new ViewerItemProperty[] { ViewerItemProperty.Subject, ViewerItemProperty.StartTime, ViewerItemProperty.Location, ViewerItemProperty.Folder };
            if (name == TabName.Attachments) props = new ViewerItemProperty[] { ViewerItemProperty.Filename, ViewerItemProperty.Subject, ViewerItemProperty.From, ViewerItemProperty.Date };
            TabSetting t = new TabSetting();
            // Each standard column is added as the result of ColumnInfo.Copy rather than as the
            // object GetStandardColumn returns.
            foreach (ViewerItemProperty p in props) t._columns.Add(ColumnInfo.GetStandardColumn(p).Copy());
            return t;
        }
    }
}
