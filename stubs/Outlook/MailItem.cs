// Stands in for Outlook's MailItem, Attachments and Attachment, as far as the program uses them.
// A mail item is a message of the Redemption stand-in's stores (an .eml file). A new one (CreateItem,
// Reply, ReplyAll, Forward) is a draft: Display() and Save() write it into the store's Drafts folder,
// Send() into its Outbox, so a run can read what the program wrote. Move and Delete move the file.
// The program also calls Display, Save, Delete, Reply, ReplyAll, Forward and ShowCategoriesDialog by name (late binding).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using Microsoft.Office.Interop.Outlook;
using Redemption;

namespace OutlookStub
{
    public class MailItemStandIn : MailItem
    {
        readonly RDOSession _session;
        RDOMail _mail;
        readonly bool _draft;

        internal MailItemStandIn(RDOSession session, RDOMail mail, bool draft)
        {
            _session = session;
            _mail = mail;
            _draft = draft;
        }

        public string EntryID => _mail.EntryID;
        public string SenderEmailAddress => _mail.SenderEmailAddress;
        public string To { get => _mail.To; set => _mail.To = value; }
        public string CC { get => _mail.CC; set => _mail.CC = value; }
        public string Subject { get => _mail.Subject; set => _mail.Subject = value; }
        public string Body { get => _mail.Body; set => _mail.Body = value; }
        public OlBodyFormat BodyFormat { get; set; } = OlBodyFormat.olFormatPlain;
        public Attachments Attachments => new AttachmentsStandIn(_mail);

        /// <summary>There is no window: a draft is written into Drafts, a stored message is only traced.</summary>
        public void Display(object Modal)
        {
            if (_draft)
                _mail.Save();
            Trace.WriteLine("MailItem.Display: " + Subject);
        }

        /// <summary>Outlook's category dialog: the categories are the "category=" line of explorer.txt, else a box asks.</summary>
        public void ShowCategoriesDialog()
        {
            List<string> set = ApplicationStandIn.Setting("category");
            _mail.Categories = set.Count > 0 ? set[0] : NameSpaceStandIn.Ask("Categories", new List<string> { _mail.Categories }, true) ?? _mail.Categories;
        }

        public void Save() => _mail.Save();
        public void Send() => _mail = _mail.Move(_mail.Store.GetDefaultFolder(rdoDefaultFolders.olFolderOutbox));
        /// <summary>Writes MIME (.eml) whatever format is asked for.</summary>
        public void SaveAs(string Path, object Type) => _mail.SaveAs(Path, Type);
        public object Copy() => new MailItemStandIn(_session, _mail.CopyTo(_mail.Parent), _draft);
        public object Move(MAPIFolder DestFldr) => new MailItemStandIn(_session, _mail.Move(_session.GetFolderFromID(DestFldr.EntryID, DestFldr.StoreID)), _draft);
        /// <summary>As in Outlook, a deleted item goes to Deleted Items.</summary>
        public void Delete() => _mail = _mail.Move(_mail.Store.GetDefaultFolder(rdoDefaultFolders.olFolderDeletedItems));

        public object Reply() => Answer(_mail.SenderEmailAddress);

        public object ReplyAll()
        {
            var to = new List<string> { _mail.SenderEmailAddress };
            RDORecipients recipients = _mail.Recipients;
            for (int i = 1; i <= recipients.Count; i++)
                to.Add(recipients.Item(i).Address);
            return Answer(string.Join("; ", to.Where(a => a != "")));
        }

        /// <summary>A copy of the whole message (with its attachments) in Drafts, addressed to nobody, as a new message (a Message-ID of its own).</summary>
        public object Forward()
        {
            RDOMail forward = _mail.CopyTo(_mail.Store.GetDefaultFolder(rdoDefaultFolders.olFolderDrafts));
            forward.Msg.MessageId = MimeKit.Utils.MimeUtils.GenerateMessageId();
            forward.To = "";
            forward.Subject = "FW: " + _mail.Subject;
            return new MailItemStandIn(_session, forward, true);
        }

        /// <summary>A new draft with the original quoted below, as Outlook writes replies.</summary>
        MailItemStandIn Answer(string to)
        {
            RDOMail answer = _mail.Store.GetDefaultFolder(rdoDefaultFolders.olFolderDrafts).Items.Add();
            answer.To = to;
            answer.Subject = "RE: " + _mail.Subject;
            answer.Body = "\r\n\r\n-----Original Message-----\r\nFrom: " + _mail.SenderName + "\r\nSent: " + _mail.SentOn + "\r\nTo: " + _mail.To
                + "\r\nSubject: " + _mail.Subject + "\r\n\r\n" + _mail.Body;
            return new MailItemStandIn(_session, answer, true);
        }
    }

    public class AttachmentsStandIn : Attachments
    {
        readonly RDOMail _mail;
        internal AttachmentsStandIn(RDOMail mail) { _mail = mail; }

        /// <summary>Attaches a copy of the file; an empty display name means the file's name.</summary>
        public Attachment Add(object Source, object Type, object Position, object DisplayName)
        {
            _mail.Attachments.Add(Source, Type, Position, DisplayName as string == "" ? null : DisplayName);
            return new AttachmentStandIn();
        }

        public IEnumerator GetEnumerator()
        {
            for (int i = 1; i <= _mail.Attachments.Count; i++)
                yield return new AttachmentStandIn();
        }
    }

    /// <summary>The program only holds and releases attachments.</summary>
    public class AttachmentStandIn : Attachment
    {
    }
}
