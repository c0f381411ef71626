/*
 * Decides by file extension which files get indexed or text-parsed, using a list of extension
 * patterns that can be set from a space-separated string. The list is also kept as an "@"-joined
 * cache, and the checks look in it for "@ext@", so only whole entries match. A "*" entry lets
 * every extension pass. The cache is refreshed when Patterns is assigned and rebuilt on demand
 * when it is empty or null.
 */
using System;
using System.Reflection;

namespace Belmetra
{
    [Serializable]
    [Obfuscation(StripAfterObfuscation = false, Exclude = true)]
    public class DocumentFilter
    {
        string[] _Patterns = { "spool", "pdf", "doc", "docx", "xls", "xlsx", "txt", "log", "htm", "html", "shtml", "xml", "rtf",
            "haml", "xhtm", "xhtml" , "chm" ,
            "csv", "xps",
            "eml", "emlx", "msg", "pps", "pptx", "vsd", "mpp",
            "aspx", "cfm" , "mdb" };

        /// <summary>
        /// Not serialized, so it is null after deserialization, which does not run the constructor.
        /// This is why every check tests for null as well as empty. Whichever check fills the cache
        /// first decides whether it ends in "@", and the Trim('@') before matching makes both forms
        /// behave the same.
        /// </summary>
        [NonSerialized]
        string _cached = string.Empty;

        
        public DocumentFilter()
        {
            _cached = string.Empty;
            
        }


        /// <summary>
        /// A wider fallback set than the defaults, adding calendar, archive and media extensions.
        /// SetByString assigns this very array when parsing fails.
        /// </summary>
        [NonSerialized]
        public static string[] ALLPATTERNS = { "spool", "pdf", "doc", "docx", "xls", "xlsx", "txt", "log", "htm", "html", "shtml", "xml", "rtf",
            "haml", "xhtm", "xhtml" , "chm" ,
            "eml", "emlx", "msg", "pps", "pptx", "vsd", "mpp",
            "ics", "7z", "rar", "zip", "mp3", "wmv", "wma", "mp4", "mpg", "wav",
            "csv", "xps",
            "aspx", "cfm" , "mdb" };

        public string[] Patterns
        {
            get { return _Patterns; }
            // Only assigning a new array refreshes the cache; editing elements of the current
            // array in place leaves _cached unchanged.
            set { _Patterns = value; _cached = GetSerialization("@"); }
        }

        public string[] GetPatterns()
        {
            return Patterns;
        }

        /// <summary>
        /// returns a set by the " " seperator or a specified one
        /// </summary>
        public string GetSerialization(string SEP = " ")
        {
            string retour = string.Empty;

            try
            {
                // Example with "@": {"pdf", " doc "} gives "pdf@doc". Entries are trimmed, and
                // spaces and commas are stripped from the ends. If Patterns is null, the exception
                // is swallowed and an empty string is returned.
                for (int i = 0; i < Patterns.Length; i++)
                {
                    retour += Patterns[i].Trim();

                    if (i < Patterns.Length - 1)
                    {
                        retour += SEP;
                    }
                }

                retour = retour.Trim();
                retour = retour.Trim(',');
            }
            catch (Exception ex)
            {
            }
            return retour.Trim();
        }

        public bool SetByString(string p)
        {
            try
            {
                string para = p.Trim();
                // Splits on single spaces, so "pdf  doc" yields an empty entry between the two. A
                // null p throws at Trim, which installs ALLPATTERNS and returns false.
                string[] array = para.Split(' ');
                Patterns = array;
            }
            catch (Exception ex)
            {
                Patterns = ALLPATTERNS;

                return false;

            }
            return true;
        }

        public string GetDescription()
        {
            string s = string.Empty;

            for (int i = 0; i < Patterns.Length; i++)
            {
                // Every entry, the last one too, is followed by ", ", so {"pdf", "doc"} gives
                // "pdf, doc, ".
                s += Patterns[i] + ", ";
            }

            return s;
        }


        public string GetSerialization(char sep)
        {
            string s = string.Empty;

            for (int i = 0; i < Patterns.Length; i++)
            {
                s += Patterns[i] + sep;
            }

            // Unlike the string overload, this one does not trim entries and strips only sep from
            // the ends.
            s = s.Trim(sep);
            return s;
        }

        public DocumentFilter Copy()
        {
            DocumentFilter df = new DocumentFilter();
            // Round-trips through the space-joined form, so the copy gets its own array, with
            // entries trimmed on the way.
            df.SetByString(GetSerialization(" "));

            return df;

        }

        /// <summary>
        /// General check magic*
        /// </summary>
        public bool IsIndexable(string ext)
        {
           

            if (_cached == string.Empty || _cached == null)
                _cached = GetSerialization("@");

            if (_cached.Contains("*"))
                return true;

            string s = ext.ToLower().Trim('.');

            // With cache "pdf@doc", ".PDF" becomes "pdf", and "@pdf@" is found in "@pdf@doc@",
            // while "do" is not found.
            bool b = ("@" + _cached.Trim('@') + "@").Contains("@" + s + "@");

            return b;
        }

        /// <summary>
        /// * directory magic
        /// </summary>
        public bool IsFolderIndexable()
        {
            if (_cached == string.Empty || _cached == null)
                _cached = GetSerialization("@") + "@";

            // Plain substring tests, so any entry containing "spool" or "*" makes folders
            // indexable.
            if (_cached.Contains("spool"))
                return true;

            if (_cached.Contains("*"))
                return true;
            return false;
        }


        /// <summary>
        /// Check if the document containing text can be parsed
        /// </summary>
        public bool IsTextParsable(string ext)
        {
            string s = ext.ToLower().Trim('.');

            // Images are rejected before the "*" check, so a wildcard never makes them
            // text-parsable.
            if (Support.isImage(ext))
                return false;

            if (_cached == string.Empty || _cached == null)
                _cached = GetSerialization("@") + "@";

            if (_cached.Contains("*"))
                return true;

            bool b = ("@" + _cached.Trim('@') + "@").Contains("@" + s + "@");

            return b;
        }

        private bool IsInFilterByExt(string ext)
        {
            string s = ext.ToLower().Trim('.');

            if (_cached == string.Empty || _cached == null)
                _cached = GetSerialization("@") + "@";

            if (_cached.Contains("*"))
                return true;

            bool b = ("@" + _cached.Trim('@') + "@").Contains("@" + s + "@");

            return b;
        }

        internal bool IsInFilterByName(string fn)
        {
            // The text after the last dot is taken as the extension, so "a.b.PDF" checks "PDF". A
            // name without a dot is rejected.
            string[] s = fn.Split('.');
            if (s.Length < 2)
                return false;

            string e = s[s.Length - 1];
            return IsInFilterByExt(e);
        }
    }
}
