/*
 * Holds one list column's heading, the ViewerItemProperty it shows and its width, plus a shared
 * catalogue of standard columns built on first use. The first call to GetStandardColumn,
 * GetColumnName or GetAvailableStandardColumns fills the static list with names from
 * LanguageService, and later calls reuse it. Lookups hand out the catalogue's own instances, so a
 * caller that wants to change a column should work on the result of Copy().
 */
using System;
using System.Collections;
using System.Reflection;

namespace Belmetra 
{
    [Serializable]
    [Obfuscation(StripAfterObfuscation = false, Exclude = true)]
    public class ColumnInfo
    {
        /// <summary>
        /// Null until the first lookup builds it. GetAvailableStandardColumns returns this very
        /// list, so any change to it or its items is seen by every later lookup.
        /// </summary>
        static ArrayList _availableColumns;

        /// <summary>
        /// A parameterless instance has an empty name, the Unknown property and width 100; the
        /// other constructors overwrite these.
        /// </summary>
        string _name = string.Empty;
        ViewerItemProperty _property = ViewerItemProperty.Unknown;
        int _width = 100;

        public ColumnInfo()
        {

        }

        public ColumnInfo(ViewerItemProperty property, int width)
        {
            _property = property;
            _width = width;
        }

        public ColumnInfo(string name, ViewerItemProperty property, int width)
        {
            _name = name;
            _property = property;
            _width = width;
        }

        static ColumnInfo()
        {
        }
        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                _name = value;
            }
        }

        public ViewerItemProperty Property
        {
            get
            {
                return _property;
            }
            set
            {
                _property = value;
            }
        }

        public int Width
        {
            get
            {
                return _width;
            }
            set
            {
                _width = value;
            }
        }

        internal ColumnInfo Copy()
        {
            // Sets the private fields directly, giving a separate instance with the same name,
            // property and width that can be edited without altering a catalogue entry.
            ColumnInfo col = new ColumnInfo { _name = _name, _width = _width, _property = _property };
            return col;

        }

        /// <summary>
        /// Gibt die Spaltenüberschrift eines bestimmten Items zurück
        /// </summary>
        public static string GetColumnName(ViewerItemProperty viewerItemProperty)
        {
            // The property must be one of the catalogue's, since GetStandardColumn yields null
            // when nothing matches.
            ColumnInfo col = GetStandardColumn(viewerItemProperty);
            return col.Name;
        }

        public static ColumnInfo GetStandardColumn(ViewerItemProperty prop)
        {
            if (_availableColumns == null)
                InitAvailableStandardColumnInfos();

            // Linear scan in insertion order that returns the first matching shared instance, or
            // null when none matches.
            for (int i = 0; i < _availableColumns.Count; i++)
            {
                ColumnInfo col = (ColumnInfo)_availableColumns[i];
                if (col.Property == prop)
                {
                    return col;
                }
            }

            return null;
        }


        public static ArrayList GetAvailableStandardColumns()
        {
            if (_availableColumns==null)
                InitAvailableStandardColumnInfos();
            return _availableColumns;
        }


        private static void InitAvailableStandardColumnInfos()
        {
            // Type is added first at width 70, so it heads the list. All names are read from
            // LanguageService once here and kept afterwards.
            _availableColumns = new ArrayList();
            AddStandardColumnInfo(LanguageService.GetResourceString("SearchLVColumnType"), ViewerItemProperty.ItemType, 70);
            // The search list's columns, each named by its "SearchLVColumn..." text.
            ViewerItemProperty[] props = { ViewerItemProperty.Subject, ViewerItemProperty.Date, ViewerItemProperty.From, ViewerItemProperty.To, ViewerItemProperty.Folder, ViewerItemProperty.Store, ViewerItemProperty.Filename, ViewerItemProperty.DisplayPath, ViewerItemProperty.Size, ViewerItemProperty.Name, ViewerItemProperty.Firstname, ViewerItemProperty.Company, ViewerItemProperty.Phone, ViewerItemProperty.Location, ViewerItemProperty.StartTime, ViewerItemProperty.DueDate, ViewerItemProperty.Birthday, ViewerItemProperty.Received, ViewerItemProperty.Sent, ViewerItemProperty.CreationDate, ViewerItemProperty.ModificationDate, ViewerItemProperty.IndexDate, ViewerItemProperty.Categories, ViewerItemProperty.Extension, ViewerItemProperty.Sensitvity, ViewerItemProperty.EntryID, ViewerItemProperty.ConversationIndex, ViewerItemProperty.LID, ViewerItemProperty.IndexSource, ViewerItemProperty.PSTPath, ViewerItemProperty.PSTPathUNC, ViewerItemProperty.LocalPathUNC };
            // Keys pair with props by index, so both arrays must keep the same order and length
            // (32 each). A key may differ from its enum name, such as "Path" for DisplayPath or
            // "Send" for Sent.
            string[] keys = { "Subject", "Date", "From", "To", "Folder", "Store", "Filename", "Path", "Size", "Name", "Firstname", "Company", "Phone", "Location", "Starttime", "DueDate", "Birthday", "Received", "Send", "CreationDate", "ModificationDate", "IndexDate", "Categories", "Extension", "Sentitivity", "EntryID", "ConversationIndex", "LID", "IndexSource", "PSTPath", "PSTPathUNC", "LocalPathUNC" };
            for (int i = 0; i < props.Length; i++)
                AddStandardColumnInfo(LanguageService.GetResourceString("SearchLVColumn" + keys[i]), props[i], i < 2 ? 250 - 100 * i : 120);
        }

        private static ColumnInfo AddStandardColumnInfo(string desc, ViewerItemProperty viewerItemProperty, int standardWidth)
        {
            ColumnInfo col = new ColumnInfo();                        
            col.Width = standardWidth;
            col.Name = desc;
            col.Property = viewerItemProperty;
            // Appends to the static list, so InitAvailableStandardColumnInfos must create it
            // before any call.
            _availableColumns.Add(col);
            return col;
        }

    }
}
