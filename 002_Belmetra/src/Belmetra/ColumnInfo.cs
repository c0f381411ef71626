using System;
using System.Collections;
using System.Reflection;

namespace Belmetra 
{
    /// <summary>
    /// Serializable definition of one result-list column: header text, the item property it shows,
    /// and its width. The standard set is shared and built lazily on first use.
    /// </summary>
    [Serializable]
    [Obfuscation(StripAfterObfuscation = false, Exclude = true)]
    public class ColumnInfo
    {
        /// <summary>
        /// Stays null until GetStandardColumn or GetAvailableStandardColumns first runs. Only
        /// InitAvailableStandardColumnInfos assigns it.
        /// </summary>
        static ArrayList _availableColumns;

        string _name = string.Empty;
        string _property = string.Empty;
        int _width = 100;

        public ColumnInfo()
        {

        }

        public ColumnInfo(string property, int width)
        {
            _property = property;
            _width = width;
        }

        public ColumnInfo(string name, string property, int width)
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

        public string Property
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

        /// <summary>
        /// Copies all three fields into a new instance, so changing the copy's Width or Name leaves
        /// this column unchanged.
        /// </summary>
        internal ColumnInfo Copy()
        {
            ColumnInfo col = new ColumnInfo { _name = _name, _width = _width, _property = _property };
            return col;

        }

        /// <summary>
        /// Gibt die Spaltenüberschrift eines bestimmten Items zurück
        /// </summary>
        public static string GetColumnName(string viewerItemProperty)
        {
            // The property must be one of the standard ones. For any other value GetStandardColumn
            // returns null and reading Name throws NullReferenceException.
            ColumnInfo col = GetStandardColumn(viewerItemProperty);
            return col.Name;
        }

        /// <summary>
        /// Linear search comparing Property with ordinal, case-sensitive equality. The first match
        /// wins, and null is returned when nothing matches.
        /// </summary>
        public static ColumnInfo GetStandardColumn(string prop)
        {
            if (_availableColumns == null)
                InitAvailableStandardColumnInfos();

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


        /// <summary>
        /// Returns the shared list itself, not a copy. Anything a caller adds, removes or edits is
        /// seen by every later lookup.
        /// </summary>
        public static ArrayList GetAvailableStandardColumns()
        {
            if (_availableColumns==null)
                InitAvailableStandardColumnInfos();
            return _availableColumns;
        }


        /// <summary>
        /// List order is the order of these calls. Headers are resolved through LanguageService
        /// only here, once per process, so they stay in the language that was active at the first
        /// call.
        /// </summary>
        private static void InitAvailableStandardColumnInfos()
        {
            _availableColumns = new ArrayList();           
            AddStandardColumnInfo(LanguageService.GetResourceString("Symbol"), IndexerFields._functionItemDesc, 70);
            AddStandardColumnInfo(LanguageService.GetResourceString("Name"), "name", 200);
            AddStandardColumnInfo(LanguageService.GetResourceString("Dateityp"), "type", 80);
            AddStandardColumnInfo(LanguageService.GetResourceString("Größe"), "size", 100);
            AddStandardColumnInfo(LanguageService.GetResourceString("Erstelldatum"), "date-created", 100);
            AddStandardColumnInfo(LanguageService.GetResourceString("Änderungsdatum"), "date-modified", 100);
            AddStandardColumnInfo(LanguageService.GetResourceString("Lesezugriff"), "date-accessed", 100);
            AddStandardColumnInfo(LanguageService.GetResourceString("Bewertung"), "stars", 50);
            AddStandardColumnInfo(LanguageService.GetResourceString("Tags"), "tags", 80);
            AddStandardColumnInfo(LanguageService.GetResourceString("Betreffzeile"), "subject", 100);
            AddStandardColumnInfo(LanguageService.GetResourceString("Autor"), "author", 100);
            AddStandardColumnInfo(LanguageService.GetResourceString("Album"), "album", 100);
            AddStandardColumnInfo(LanguageService.GetResourceString("Interpret"), "artist", 100);
            AddStandardColumnInfo(LanguageService.GetResourceString("Sender"), "sender", 80);
            AddStandardColumnInfo(LanguageService.GetResourceString("Anzahl Seiten"), "numpages", 100);
            AddStandardColumnInfo(LanguageService.GetResourceString("Empfänger"), "recipient", 80);
            AddStandardColumnInfo(LanguageService.GetResourceString("Speicherort"), "path", 80);
            AddStandardColumnInfo(LanguageService.GetResourceString("Go-To physische Seite"), "linenumber", 80);
            // These two columns exist only when INTERNAL is set, which shifts the positions of
            // every later entry. Look columns up by Property, not by index.
            if (ApplicationBase.INTERNAL)
                AddStandardColumnInfo(LanguageService.GetResourceString("Dateiname"), "__filename", 80);
            AddStandardColumnInfo(LanguageService.GetResourceString("Go-To Logische Seite"), "logicalpagenumber", 80);
            AddStandardColumnInfo(LanguageService.GetResourceString("Bild öffnen mit ..."), "openimagewith", 80);
            AddStandardColumnInfo(LanguageService.GetResourceString("Anhang öffnen mit ..."), "openattachmentwith", 80);
            if (ApplicationBase.INTERNAL)
                AddStandardColumnInfo(LanguageService.GetResourceString("Dokument öffnen mit ..."), "openwith", 120);
            AddStandardColumnInfo(LanguageService.GetResourceString("Inhalt (Erste Zeile)"), "content", 120);
            AddStandardColumnInfo(LanguageService.GetResourceString("Codepage"), "inputencoding", 100);
            AddStandardColumnInfo(LanguageService.GetResourceString("Spalte"), "column", 100);
            AddStandardColumnInfo(LanguageService.GetResourceString("ID"), IndexerFields._objectId, 50);
            AddStandardColumnInfo(LanguageService.GetResourceString("ID Ordnung"), IndexerFields._parentObjectId, 50);
            AddStandardColumnInfo(LanguageService.GetResourceString("Unteranzahl"), IndexerFields._folderSubitemCount, 50);
            AddStandardColumnInfo(LanguageService.GetResourceString("Ordnerart"), IndexerFields._folderURLType, 50);
            return;
        }

        /// <summary>
        /// Every call appends to _availableColumns, which must already exist. The returned column
        /// is ignored by the shown callers.
        /// </summary>
        private static ColumnInfo AddStandardColumnInfo(string desc, string viewerItemProperty, int standardWidth)
        {
            ColumnInfo col = new ColumnInfo();                        
            col.Width = standardWidth;
            col.Name = desc;
            col.Property = viewerItemProperty;
            _availableColumns.Add(col);
            return col;
        }

    }
}
