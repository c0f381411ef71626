/*
 * Builds one search hit from a Lucene Document and serves its values to the result views. The
 * constructor reads every stored field by a ResourceStrings id through V for text and D for dates,
 * then fixes up the sort date and derives ItemKind from the document's kind values. GetProperty
 * gives the display text and GetDate the sort value for a ViewerItemProperty, and DateText turns
 * MinValue into an empty cell. The is* checks classify the item from ItemKind and a
 * case-insensitive substring match on ItemType.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Globalization;
using Lucene.Net.Documents;

namespace Belmetra
{
    /// <summary>
    /// One search hit, read from a Lucene document of the index. The field names are the ones
    /// MailIndexer and PathHasher write (the same ResourceStrings ids), so both sides meet.
    /// </summary>
    public class ViewerItem
    {
        /// <summary>
        /// Text fields start empty, so an item made by the default constructor, or a field the
        /// document lacks, gives "" and never null.
        /// </summary>
        public string EntryID = "", StoreEntryID = "", path = "", filename = "", ItemKind = "", ItemType = "";
        public string subject = "", body = "", from = "", to = "", fromDisplay = "", toDisplay = "", name = "";
        public string folder = "", store = "", categories = "", location = "", extension = "", size = "", company = "", phone = "", pstPath = "", lid = "", attachments = "";
        public DateTime Date = DateTime.MinValue, Sent, Received, Created, Modified, StartTime, DueDate, IndexDate;
        public int AttachmentIndex = 0;
        /// <summary>False for items the free version may not show (checked by the search job).</summary>
        public bool AllowDisplay = true;
        string _attachmentBaseSubject = "";

        public string AttachmentBaseSubject
        {
            get { return _attachmentBaseSubject; }
            set { _attachmentBaseSubject = value; }
        }

        public ViewerItem()
        {
        }

        public ViewerItem(Document doc)
        {
            EntryID = V(doc, -2120059844);
            StoreEntryID = V(doc, -2120218993);
            path = V(doc, -2120073779);
            filename = V(doc, -2120074170);
            ItemType = V(doc, -2120218805);
            _attachmentBaseSubject = V(doc, -2120202952);
            subject = V(doc, -2120074131);
            body = V(doc, -2120218766);
            fromDisplay = V(doc, -2120074161);
            from = V(doc, -2120074196);
            toDisplay = V(doc, -2120074190);
            to = V(doc, -2120074219);
            // The two parts are joined by a space, and Trim drops that space when either part is
            // empty, so a lone part has no stray blank.
            name = (V(doc, -2120060169) + " " + V(doc, -2120074157)).Trim();
            folder = V(doc, -2120073768);
            store = V(doc, -2120074120);
            categories = V(doc, -2120073730);
            location = V(doc, -2120074225);
            extension = V(doc, -2120074235);
            size = V(doc, -2120060633);
            company = V(doc, -2120073760);
            phone = V(doc, -2120060165);
            pstPath = V(doc, -2120059465);
            lid = V(doc, -2120059692);
            attachments = V(doc, -2120202979);
            // TryParse leaves AttachmentIndex at 0 when the field is missing or is not a number.
            int.TryParse(V(doc, -2120218743), out AttachmentIndex);
            Sent = D(doc, -2120060595);
            Received = D(doc, -2120060624);
            Created = D(doc, -2120059763);
            Modified = D(doc, -2120059717);
            StartTime = D(doc, -2120060630);
            DueDate = D(doc, -2120060659);
            IndexDate = D(doc, -2120060151);
            // The sort date of flagged items is pushed 2500 years ahead by the indexer.
            Date = D(doc, -2120074103);
            // A stored year of 4000 or later is moved back by 2500 years.
            if (Date.Year >= 4000) Date = Date.AddYears(-2500);
            // A year of 2200, whether stored that way or reached from 4700 by the shift above, is
            // replaced by Received, or by Sent when Received is unset, and that may still be
            // MinValue.
            if (Date.Year == 2200) Date = Received != DateTime.MinValue ? Received : Sent;

            ItemKind = BaseKindConsts.OUTLOOK;
            // The item stays OUTLOOK unless a kind value matches one of the three ids. Each match
            // overwrites the last, so when several values match, the last one in the field wins.
            foreach (string k in doc.GetValues(ResourceStrings.Get(-2120218816)))
            {
                if (k == ResourceStrings.Get(-2120078551)) ItemKind = BaseKindConsts.FILE;
                else if (k == ResourceStrings.Get(-2120078189)) ItemKind = BaseKindConsts.FILEATTACHMENT;
                else if (k == ResourceStrings.Get(-2120078152)) ItemKind = BaseKindConsts.EMBEDDEDOUTLOOKATTACHMENT;
            }
        }

        /// <summary>
        /// A missing field yields "", so callers can compare against "" without null checks.
        /// </summary>
        static string V(Document doc, int id)
        {
            return doc.Get(ResourceStrings.Get(id)) ?? "";
        }

        /// <summary>Reads an index date (digits as yyyyMMdd[HHmm[ss]]); MinValue when unset.</summary>
        static DateTime D(Document doc, int id)
        {
            string digits = "";
            // Separators are dropped first, so any punctuation in the stored text is ignored. Only
            // the digit count then chooses the format.
            foreach (char c in V(doc, id)) if (char.IsDigit(c)) digits += c;
            string[] formats = { "yyyyMMddHHmmssfff", "yyyyMMddHHmmss", "yyyyMMddHHmm", "yyyyMMdd" };
            DateTime d;
            // Each format has its own length (17, 14, 12 or 8 digits), so at most one format is
            // tried. For example, 12 digits parse as yyyyMMddHHmm. 10 digits, or an impossible
            // month such as 13, end in MinValue.
            foreach (string f in formats)
                if (digits.Length == f.Length && DateTime.TryParseExact(digits, f, CultureInfo.InvariantCulture, DateTimeStyles.None, out d))
                    return d;
            return DateTime.MinValue;
        }

        public Image GetIcon()
        {
            return null;
        }

        /// <summary>Names of the item's attachments.</summary>
        public ArrayList GetAttachments()
        {
            ArrayList list = new ArrayList();
            // RemoveEmptyEntries drops empty pieces but keeps blank ones, so the Trim check
            // removes those. For example, "a.pdf; ; b.doc" gives [a.pdf, b.doc].
            foreach (string a in attachments.Split(new char[] { ';', '\t', '|' }, StringSplitOptions.RemoveEmptyEntries))
                if (a.Trim() != "") list.Add(a.Trim());
            return list;
        }

        public string GetProperty(ViewerItemProperty p)
        {
            switch (p)
            {
                case ViewerItemProperty.ItemKind: return ItemKind;
                case ViewerItemProperty.ItemType: return ItemType;
                case ViewerItemProperty.Subject: return subject;
                case ViewerItemProperty.Date: return DateText(Date);
                // The display name is preferred, and the raw address is the fallback when no
                // display name was stored.
                case ViewerItemProperty.From: return fromDisplay != "" ? fromDisplay : from;
                case ViewerItemProperty.To: return toDisplay != "" ? toDisplay : to;
                case ViewerItemProperty.Filename: return filename;
                case ViewerItemProperty.Store: return store;
                // Both path variants return the same stored path.
                case ViewerItemProperty.PathUNC:
                case ViewerItemProperty.DisplayPath: return path;
                case ViewerItemProperty.Folder: return folder;
                case ViewerItemProperty.Size: return size;
                case ViewerItemProperty.Company: return company;
                case ViewerItemProperty.StartTime: return DateText(StartTime);
                case ViewerItemProperty.Name: return name;
                case ViewerItemProperty.DueDate: return DateText(DueDate);
                case ViewerItemProperty.EntryID: return EntryID;
                case ViewerItemProperty.Received: return DateText(Received);
                case ViewerItemProperty.Sent: return DateText(Sent);
                case ViewerItemProperty.CreationDate: return DateText(Created);
                case ViewerItemProperty.ModificationDate: return DateText(Modified);
                case ViewerItemProperty.IndexDate: return DateText(IndexDate);
                case ViewerItemProperty.LID: return lid;
                case ViewerItemProperty.Categories: return categories;
                // Both PST variants return the same stored pstPath.
                case ViewerItemProperty.PSTPath:
                case ViewerItemProperty.PSTPathUNC: return pstPath;
                case ViewerItemProperty.Phone: return phone;
                case ViewerItemProperty.Extension: return extension;
                case ViewerItemProperty.Location: return location;
            }
            // Properties without a case, and any future enum values, show as an empty cell.
            return "";
        }

        /// <summary>Date of the property for sorting; MinValue for properties that are no dates.</summary>
        public DateTime GetDate(ViewerItemProperty p)
        {
            switch (p)
            {
                case ViewerItemProperty.Date: return Date;
                case ViewerItemProperty.StartTime: return StartTime;
                case ViewerItemProperty.DueDate: return DueDate;
                case ViewerItemProperty.Received: return Received;
                case ViewerItemProperty.Sent: return Sent;
                case ViewerItemProperty.CreationDate: return Created;
                case ViewerItemProperty.ModificationDate: return Modified;
                case ViewerItemProperty.IndexDate: return IndexDate;
            }
            // Non-date properties all sort as equal, at MinValue.
            return DateTime.MinValue;
        }

        static string DateText(DateTime d)
        {
            // An unset date renders as "", so empty date columns stay blank. Other dates follow
            // the current culture's short date and time.
            return d == DateTime.MinValue ? "" : d.ToShortDateString() + " " + d.ToShortTimeString();
        }

        /// <summary>The data of appointments, meetings, tasks and contacts that goes before the body.</summary>
        public string GetSpecificData()
        {
            string s = "";
            // Each line is added only when its value is set, with the label taken from
            // LanguageService. An item with none of these values returns "".
            if (StartTime != DateTime.MinValue) s += LanguageService.GetResourceString("SearchLVColumnStarttime") + ": " + DateText(StartTime) + "\r\n";
            if (DueDate != DateTime.MinValue) s += LanguageService.GetResourceString("SearchLVColumnDueDate") + ": " + DateText(DueDate) + "\r\n";
            if (location != "") s += LanguageService.GetResourceString("SearchLVColumnLocation") + ": " + location + "\r\n";
            if (company != "") s += LanguageService.GetResourceString("SearchLVColumnCompany") + ": " + company + "\r\n";
            if (phone != "") s += LanguageService.GetResourceString("SearchLVColumnPhone") + ": " + phone + "\r\n";
            return s;
        }

        public bool isAttachment() { return ItemKind == BaseKindConsts.FILEATTACHMENT || ItemKind == BaseKindConsts.EMBEDDEDOUTLOOKATTACHMENT; }
        public bool hasPST() { return pstPath != ""; }
        public bool isLocalFile() { return ItemKind == BaseKindConsts.FILE; }
        /// <summary>
        /// This is the complement of isMail among OUTLOOK items. Files and attachments are neither
        /// mail nor specific items.
        /// </summary>
        public bool isSpecificOutlookItem() { return ItemKind == BaseKindConsts.OUTLOOK && !isMail(); }
        /// <summary>Outlook items count as mails unless their type names another kind.</summary>
        public bool isMail() { return ItemKind == BaseKindConsts.OUTLOOK && (IsType("mail", "ipm.note") || !(isAppointment() || isMeeting() || isTask() || IsType("contact", "journal") || IsType("sticky", "ipm.activity"))); }
        /// <summary>
        /// Unlike isMail, these three checks do not look at ItemKind, so they go by ItemType alone.
        /// </summary>
        public bool isAppointment() { return IsType("appointment", "ipm.appointment"); }
        public bool isMeeting() { return IsType("meeting", "ipm.schedule"); }
        public bool isTask() { return IsType("task", "ipm.task"); }

        /// <summary>
        /// ItemType is lowercased but t1 and t2 are not, so callers must pass them in lowercase.
        /// For example, "IPM.Task" becomes "ipm.task", which contains "task".
        /// </summary>
        internal bool IsType(string t1, string t2)
        {
            string t = ItemType.ToLower();
            return t.Contains(t1) || t.Contains(t2);
        }
    }
}
