using System;

namespace Belmetra
{
    /// <summary>
    /// One search: the text of the search box, the extended fields and how it is shown. Kept in
    /// the search history and the favourites.
    /// </summary>
    [Serializable]
    public class SearchInfo
    {
        public string Searchtext = "", Name = "", ShortKey = "", Description = "";
        public string TextAttachment = "", TextDate = "", TextMailFolder = "", TextCategory = "", TextTo = "", TextFrom = "";
        public string TextName = "", TextFilename = "", TextSubject = "", TextStore = "", TextExtension = "", TextLocation = "";
        public bool ShowSearchfield = true;
        public bool OnlyUnread = false;
        /// <summary>0 means the result limit of the settings.</summary>
        public int MaxResults = 0;

        public SearchInfo()
        {
        }

        public SearchInfo(string text)
        {
            Searchtext = text ?? "";
        }

        /// <summary>
        /// The query text: the search text plus one required clause per filled extended field,
        /// e.g. "report +from:(miller)".
        /// </summary>
        public string GetSearchString()
        {
            string s = Searchtext;
            s += Clause("date", TextDate) + Clause("folder", TextMailFolder) + Clause("attachment", TextAttachment);
            s += Clause("category", TextCategory) + Clause("to", TextTo) + Clause("from", TextFrom) + Clause("name", TextName);
            s += Clause("filename", TextFilename) + Clause("subject", TextSubject) + Clause("store", TextStore);
            s += Clause("extension", TextExtension) + Clause("location", TextLocation);
            return s.Trim();
        }

        static string Clause(string field, string text)
        {
            if (text == null || text.Trim() == "") return "";
            text = text.Trim();
            // A date range from the date dialog ("[a TO b]") or a text that names its own field is kept as it is.
            if (text.StartsWith("[") || text.Contains(":")) return " +" + (text.StartsWith("[") ? field + ":" : "") + text;
            return " +" + field + ":(" + text + ")";
        }

        public string GetFavoriteString()
        {
            string s = Name != "" ? Name : GetSearchString();
            if (ShortKey != "") s += " (" + ShortKey + ")";
            return s;
        }

        public bool IsExtended()
        {
            return (TextAttachment + TextDate + TextMailFolder + TextCategory + TextTo + TextFrom + TextName + TextFilename + TextSubject + TextStore + TextExtension + TextLocation).Trim() != "";
        }

        public SearchInfo Copy()
        {
            return (SearchInfo)MemberwiseClone();
        }
    }
}
