// Stands in for the Redemption MAPI library (messages, item kinds, recipients, attachments).
// A message is an .eml file parsed with MimeKit. What MIME has no field for is kept in headers:
// "X-MAPI-<Property>" (MessageClass, UnRead, FlagStatus, and the properties of appointments, tasks,
// contacts ... e.g. "X-MAPI-Start", "X-MAPI-Email1Address"); the categories are the "Keywords" header.
// Setters change the message in memory; Save() writes it back to its file (a new item gets a new file).
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using System.Text;
using MimeKit;
using MimeKit.Cryptography;
using MimeKit.Text;
using MimeKit.Utils;

/// <summary>Attachment kinds (the values of Outlook's OlAttachmentType); callers name it without a namespace.</summary>
public enum AttachmentType { ByValue = 1, ByReference = 4, EmbeddedItem = 5, OLE = 6 }

namespace Redemption
{
    /// <summary>
    /// Models a Redemption message on a MimeKit MimeMessage. Open loads a stored .eml and New
    /// starts an unsaved one; both go through Make, which picks the item subclass from the
    /// lower-cased message-class prefix, so "IPM.Task.X" gives RDOTaskItem and an unknown class
    /// gives a plain RDOMail. Subclass properties read headers through P and D, which take the
    /// calling member's name: a property named Location reads "X-MAPI-Location", and a missing
    /// header gives "" or the 4501 no-date. Body, HTMLBody and attachment adds all go through
    /// Rebuild, which re-creates the whole body and carries the existing attachment parts over.
    /// Save, Move, CopyTo and Delete change the file, then report through RDOStore.Raise with C
    /// created, U updated, D deleted or M moved.
    /// </summary>
    public class RDOMail
    {
        internal MimeMessage Msg;
        internal string StoreDir, Sub;   // Sub: path of the .eml inside the store; null while not saved, or for an embedded message
        internal RDOFolder Folder;       // null for an embedded message
        static readonly DateTime NoDate = new DateTime(4501, 1, 1);

        internal static RDOMail Open(string store, string sub)
        {
            RDOMail mail = Make(MimeMessage.Load(Ids.Full(store, sub)), store, new RDOFolder(store, Ids.ParentSub(sub)));
            mail.Sub = sub;
            return mail;
        }

        internal static RDOMail New(RDOFolder folder, string messageClass)
        {
            var msg = new MimeMessage();
            msg.Headers["X-MAPI-MessageClass"] = messageClass ?? "IPM.Note";
            return Make(msg, folder.StoreDir, folder);
        }

        /// <summary>The item class follows the message class.</summary>
        internal static RDOMail Make(MimeMessage msg, string store, RDOFolder folder)
        {
            string c = (msg.Headers["X-MAPI-MessageClass"] ?? "").ToLowerInvariant();
            RDOMail mail = c.StartsWith("ipm.appointment") ? new RDOAppointmentItem() : c.StartsWith("ipm.schedule.meeting") ? new RDOMeetingItem()
                : c.StartsWith("ipm.contact") ? new RDOContactItem() : c.StartsWith("ipm.task") ? new RDOTaskItem() : c.StartsWith("ipm.activity") ? new RDOJournalItem()
                : c.StartsWith("ipm.post.rss") ? new RDORssItem() : c.StartsWith("ipm.post") ? new RDOPostItem() : new RDOMail();
            mail.Msg = msg; mail.StoreDir = store; mail.Folder = folder;
            return mail;
        }

        string FilePath => Ids.Full(StoreDir, Sub);
        /// <summary>A property by name (for MAPITable and Sort); null when there is none.</summary>
        internal object GetProperty(string name) => GetType().GetProperty(name.Trim('[', ']', ' '), BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase)?.GetValue(this);
        protected string P([CallerMemberName] string name = null) => Msg.Headers["X-MAPI-" + name] ?? "";
        protected void SetP(string value, [CallerMemberName] string name = null) { if (string.IsNullOrEmpty(value)) Msg.Headers.Remove("X-MAPI-" + name); else Msg.Headers["X-MAPI-" + name] = value; }
        protected DateTime D([CallerMemberName] string name = null) => Date(Msg.Headers["X-MAPI-" + name]);
        static DateTime Date(string s) => s == null ? NoDate : DateTime.TryParse(s, CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime d) ? d : DateUtils.TryParse(s, out DateTimeOffset o) ? o.LocalDateTime : NoDate;
        static string N(MailboxAddress box) => box == null ? "" : string.IsNullOrEmpty(box.Name) ? box.Address : box.Name;
        static string A(MailboxAddress box) => box?.Address ?? "";
        static string Names(InternetAddressList list) => string.Join("; ", list.Mailboxes.Select(N));
        static void SetList(InternetAddressList list, string value) { list.Clear(); if (InternetAddressList.TryParse((value ?? "").Replace(';', ','), out InternetAddressList parsed)) list.AddRange(parsed); }

        public string EntryID => Sub == null ? "" : Ids.Make('M', StoreDir, Sub);
        public string MessageClass
        {
            get => Msg.Headers["X-MAPI-MessageClass"] ?? (Msg.Body is MultipartSigned ? "IPM.Note.SMIME.MultipartSigned" : Msg.Body is ApplicationPkcs7Mime ? "IPM.Note.SMIME" : "IPM.Note");
            set => Msg.Headers["X-MAPI-MessageClass"] = value;
        }
        public string Subject { get => Msg.Subject ?? ""; set => Msg.Subject = value; }
        /// <summary>The plain text body, else the HTML body as text.</summary>
        public string Body { get => Msg.TextBody ?? (Msg.HtmlBody == null ? "" : HtmlText(Msg.HtmlBody)); set => Rebuild(value, Msg.HtmlBody, null); }
        public string HTMLBody { get => Msg.HtmlBody ?? ""; set => Rebuild(Msg.TextBody, value, null); }
        public int Size { get { if (Sub != null) return (int)new FileInfo(FilePath).Length; using (var ms = new MemoryStream()) { Msg.WriteTo(ms); return (int)ms.Length; } } }

        public string SenderName => N(Msg.Sender ?? Msg.From.Mailboxes.FirstOrDefault());
        public string SenderEmailAddress => A(Msg.Sender ?? Msg.From.Mailboxes.FirstOrDefault());
        public string SentOnBehalfOfName => N(Msg.From.Mailboxes.FirstOrDefault());
        public string SentOnBehalfOfEmailAddress => A(Msg.From.Mailboxes.FirstOrDefault());
        public string ReceivedByName => N(Msg.To.Mailboxes.FirstOrDefault());
        public string ReceivedByEmailAddress => A(Msg.To.Mailboxes.FirstOrDefault());
        /// <summary>Display names joined by "; "; set takes addresses separated by ';' or ','.</summary>
        public string To { get => Names(Msg.To); set => SetList(Msg.To, value); }
        public string CC { get => Names(Msg.Cc); set => SetList(Msg.Cc, value); }
        public string BCC { get => Names(Msg.Bcc); set => SetList(Msg.Bcc, value); }
        public RDORecipients Recipients => new RDORecipients(Msg.To.Mailboxes.Select(b => new RDORecipient(N(b), A(b), 1))
            .Concat(Msg.Cc.Mailboxes.Select(b => new RDORecipient(N(b), A(b), 2))).Concat(Msg.Bcc.Mailboxes.Select(b => new RDORecipient(N(b), A(b), 3))).ToList());

        /// <summary>Dates are local; a missing date is 4501-01-01 as in Outlook.</summary>
        public DateTime SentOn => Msg.Date == DateTimeOffset.MinValue ? NoDate : Msg.Date.LocalDateTime;
        /// <summary>The date of the newest "Received" header, else the sent date.</summary>
        public DateTime ReceivedTime
        {
            get
            {
                Header received = Msg.Headers.FirstOrDefault(h => h.Id == HeaderId.Received);
                return received != null && DateUtils.TryParse(received.Value.Substring(received.Value.LastIndexOf(';') + 1), out DateTimeOffset d) ? d.LocalDateTime : SentOn;
            }
        }
        public DateTime CreationTime => ReceivedTime != NoDate ? ReceivedTime : LastModificationTime;
        public DateTime LastModificationTime => Sub != null ? File.GetLastWriteTime(FilePath) : DateTime.Now;
        public DateTime ExpiryTime => Date(Msg.Headers["Expiry-Date"]);
        public DateTime FlagDueBy => D();

        /// <summary>Comma-separated, kept in the "Keywords" header.</summary>
        public string Categories { get => Msg.Headers[HeaderId.Keywords] ?? ""; set { if (string.IsNullOrEmpty(value)) Msg.Headers.Remove(HeaderId.Keywords); else Msg.Headers[HeaderId.Keywords] = value; } }
        public bool UnRead { get => P() == "true"; set => SetP(value ? "true" : null); }
        /// <summary>0 none, 1 complete, 2 marked.</summary>
        public int FlagStatus { get => int.TryParse(P(), out int f) ? f : 0; set => SetP(value == 0 ? null : value.ToString()); }
        /// <summary>0 low, 1 normal, 2 high.</summary>
        public int Importance { get => (int)Msg.Importance; set => Msg.Importance = (MessageImportance)value; }
        /// <summary>0 normal, 1 personal, 2 private, 3 confidential (the "Sensitivity" header).</summary>
        public int Sensitivity => Array.IndexOf(new[] { "personal", "private", "company-confidential" }, (Msg.Headers[HeaderId.Sensitivity] ?? "").Trim().ToLowerInvariant()) + 1;
        public string SearchKey => Ids.Hash(Msg.MessageId ?? EntryID);
        public string ConversationTopic => Regex.Replace(Subject, @"^\s*((re|aw|fw|fwd|wg)\s*:\s*)+", "", RegexOptions.IgnoreCase);
        /// <summary>
        /// Every message whose topic matches, ignoring case and leading RE/FW-style prefixes, gets
        /// the same value here, whereas Outlook's conversation index differs from message to
        /// message and grows with each reply in a thread.
        /// </summary>
        public string ConversationIndex => Ids.Hash(ConversationTopic.ToLowerInvariant());

        public RDOAttachments Attachments => new RDOAttachments(this);
        /// <summary>The folder (RDOFolder) holding the message; null for an embedded message.</summary>
        public object Parent => Folder;
        /// <summary>
        /// Every message's store is given as an RDOPstStore built from its store directory, whereas
        /// Redemption returns the kind of store that actually holds the message, such as an
        /// Exchange mailbox store.
        /// </summary>
        public RDOStore Store => StoreDir == null ? null : new RDOPstStore(StoreDir);

        static string HtmlText(string html)
        {
            var text = new StringBuilder();
            var tokenizer = new HtmlTokenizer(new StringReader(html));
            bool skip = false;
            while (tokenizer.ReadNextToken(out HtmlToken token))
            {
                if (token is HtmlTagToken tag && (tag.Id == HtmlTagId.Script || tag.Id == HtmlTagId.Style)) skip = !tag.IsEndTag;
                else if (token is HtmlTagToken block && (block.Id == HtmlTagId.Br || block.Id == HtmlTagId.P || block.Id == HtmlTagId.Div || block.Id == HtmlTagId.TR || block.Id == HtmlTagId.LI)) text.Append('\n');
                else if (token is HtmlDataToken data && !skip) text.Append(data.Data);
            }
            return Regex.Replace(text.ToString(), "[ \t\r]+", " ").Trim();
        }

        internal IEnumerable<MimeEntity> AttachmentParts => Msg.BodyParts.Where(p => p.IsAttachment || p is MessagePart || (p is MimePart && !(p is TextPart)));

        internal void Rebuild(string text, string html, MimeEntity added)
        {
            var builder = new BodyBuilder { TextBody = text, HtmlBody = html };
            foreach (MimeEntity part in AttachmentParts.ToList()) builder.Attachments.Add(part);
            if (added != null) builder.Attachments.Add(added);
            Msg.Body = builder.ToMessageBody();
        }

        /// <summary>Writes the message back to its file; a new item gets a new file in its folder.</summary>
        public void Save()
        {
            if (Folder == null) throw new InvalidOperationException("An embedded message cannot be saved on its own");
            bool created = Sub == null;
            if (Sub == null)
            {
                Directory.CreateDirectory(Folder.FullPath);
                Sub = Ids.Join(Folder.Sub, Ids.FreeName(Folder.FullPath, DateTime.Now.ToString("yyyyMMdd-HHmmss-fff") + ".eml"));
            }
            Msg.WriteTo(FilePath);
            RDOStore.Raise(StoreDir, created ? "C" : "U", EntryID, Folder.EntryID);
        }

        /// <summary>Writes the message as MIME (.eml) whatever format is asked for.</summary>
        public void SaveAs(string Path, object Type = null) => Msg.WriteTo(Path);

        /// <summary>There is no window to show: the call is only traced.</summary>
        public void Display(object Modal = null) => Trace.WriteLine("RDOMail.Display: " + Subject);

        /// <summary>Deletes the file.</summary>
        public void Delete(object DeleteFlags = null) { if (Sub != null) { File.Delete(FilePath); RDOStore.Raise(StoreDir, "D", EntryID, Folder.EntryID); } }

        /// <summary>Moves the file into the folder (a new item is saved there) and gives the moved message, which has a new EntryID.</summary>
        public RDOMail Move(RDOFolder DestFolder)
        {
            if (Sub == null) { Folder = DestFolder; StoreDir = DestFolder.StoreDir; Save(); return this; }
            string sub = Target(DestFolder);
            File.Move(FilePath, Ids.Full(DestFolder.StoreDir, sub));
            RDOMail moved = Open(DestFolder.StoreDir, sub);
            RDOStore.Raise(StoreDir, "M", moved.EntryID, Folder.EntryID, DestFolder.EntryID, EntryID);
            return moved;
        }

        public RDOMail CopyTo(object DestFolder)
        {
            var folder = (RDOFolder)DestFolder;
            string sub = Target(folder);
            File.Copy(FilePath, Ids.Full(folder.StoreDir, sub));
            RDOMail copy = Open(folder.StoreDir, sub);
            RDOStore.Raise(folder.StoreDir, "C", copy.EntryID, folder.EntryID);
            return copy;
        }

        string Target(RDOFolder folder)
        {
            Directory.CreateDirectory(folder.FullPath);
            return Ids.Join(folder.Sub, Ids.FreeName(folder.FullPath, Path.GetFileName(FilePath)));
        }
    }

    public class RDOAppointmentItem : RDOMail
    {
        public DateTime Start => D();
        public DateTime End => D();
        public string Location => P();
        /// <summary>No recurrences are kept: the pattern has no exceptions.</summary>
        public RDORecurrencePattern GetRecurrencePattern() => new RDORecurrencePattern();
    }

    public class RDOMeetingItem : RDOMail { public string Location => P(); }
    public class RDOJournalItem : RDOMail { public DateTime Start => D(); public DateTime End => D(); }
    public class RDOTaskItem : RDOMail { public DateTime DueDate => D(); }
    public class RDOPostItem : RDOMail { }
    public class RDORssItem : RDOMail { public string Channel => P(); }

    public class RDOContactItem : RDOMail
    {
        public string Email1Address => P(); public string Email1DisplayName => P(); public string Email2Address => P(); public string Email2DisplayName => P();
        public string BusinessTelephoneNumber => P(); public string CallbackTelephoneNumber => P(); public string CarTelephoneNumber => P(); public string HomeTelephoneNumber => P();
        public string ISDNNumber => P(); public string MobileTelephoneNumber => P(); public string PrimaryTelephoneNumber => P(); public string OtherTelephoneNumber => P();
        public string CompanyMainTelephoneNumber => P(); public string FullNameAndCompany => P(); public string HomeAddress => P(); public string BusinessAddress => P();
        public string MailingAddress => P(); public string OtherAddress => P(); public string Companies => P(); public string Title => P();
        public string LastFirstAndSuffix => P(); public string BillingInformation => P(); public string Department => P(); public string Hobby => P();
        public string JobTitle => P(); public string ManagerName => P(); public string OfficeLocation => P(); public string CompanyName => P();
        public string FirstName => P(); public string LastName => P(); public string FullName => P();
    }

    public class RDORecurrencePattern { public RDOExceptions Exceptions { get; } = new RDOExceptions(); }
    public class RDOExceptions
    {
        readonly List<RDOException> _items = new List<RDOException>();
        public int Count => _items.Count;
        public RDOException Item(int Index) => _items[Index - 1];
    }
    public class RDOException { public object Item { get; internal set; } }

    public class RDORecipient
    {
        internal RDORecipient(string name, string address, int type) { Name = name; Address = address; Type = type; }
        public string Name { get; }
        public string Address { get; }
        /// <summary>1 To, 2 CC, 3 BCC.</summary>
        public int Type { get; }
    }

    public class RDORecipients
    {
        readonly List<RDORecipient> _items;
        internal RDORecipients(List<RDORecipient> items) { _items = items; }
        public int Count => _items.Count;
        public RDORecipient Item(int Index) => _items[Index - 1];
    }

    /// <summary>The attachments of a message, 1-based: attached files, inline non-text parts and attached messages.</summary>
    public class RDOAttachments
    {
        readonly RDOMail _mail;
        readonly List<MimeEntity> _parts;
        internal RDOAttachments(RDOMail mail) { _mail = mail; _parts = mail.AttachmentParts.ToList(); }
        public int Count => _parts.Count;
        public RDOAttachment this[int Index] => new RDOAttachment(_parts[Index - 1], _mail);

        /// <summary>Adds a file (path) or a message (RDOMail, as embedded message) to the message in memory.</summary>
        public RDOAttachment Add(object Source, object Type = null, object Position = null, object DisplayName = null)
        {
            // Type and Position are ignored here: a path is always attached by value and an
            // RDOMail always as an embedded message, whereas Redemption honours the Type and
            // Position it is given.
            MimeEntity part = Source is RDOMail m ? new MessagePart { Message = m.Msg, ContentDisposition = new ContentDisposition(ContentDisposition.Attachment) }
                : new MimePart(MimeTypes.GetMimeType((string)Source)) { Content = new MimeContent(new MemoryStream(File.ReadAllBytes((string)Source))), FileName = DisplayName as string ?? Path.GetFileName((string)Source) };
            _mail.Rebuild(_mail.Msg.TextBody, _mail.Msg.HtmlBody, part);
            return new RDOAttachment(part, _mail);
        }
    }

    public class RDOAttachment
    {
        readonly MimeEntity _part;
        readonly RDOMail _mail;
        internal RDOAttachment(MimeEntity part, RDOMail mail) { _part = part; _mail = mail; }
        /// <summary>An attached message is named after its subject (".eml").</summary>
        public string FileName => _part is MimePart p ? p.FileName ?? "attachment" : (((MessagePart)_part).Message?.Subject ?? "message") + ".eml";
        public string DisplayName => FileName;
        public int Size { get { using (var ms = new MemoryStream()) { SaveTo(ms); return (int)ms.Length; } } }
        /// <summary>Inline parts referenced by a Content-Id (pictures of the HTML body) are hidden.</summary>
        public bool Hidden => !_part.IsAttachment && _part.ContentId != null;
        /// <summary>
        /// Only ByValue and EmbeddedItem come out here: a file or inline part is ByValue and an
        /// attached message is EmbeddedItem, whereas Redemption also reports ByReference and OLE
        /// attachments.
        /// </summary>
        public AttachmentType Type => _part is MessagePart ? AttachmentType.EmbeddedItem : AttachmentType.ByValue;
        public RDOMail EmbeddedMsg => _part is MessagePart mp ? RDOMail.Make(mp.Message, _mail.StoreDir, null) : null;
        public void SaveAsFile(string Path) { using (var fs = File.Create(Path)) SaveTo(fs); }
        void SaveTo(Stream stream) { if (_part is MimePart p) p.Content?.DecodeTo(stream); else ((MessagePart)_part).Message.WriteTo(stream); }
    }
}
