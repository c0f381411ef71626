using System;
using System.Collections;
using System.Security.Cryptography;
using System.Text;
using Belmetra;

/// <summary>
/// The data of one item to index (an Outlook item or a local file), which MailIndexer turns into
/// Lucene documents. Create reads an Outlook item through Redemption; unset texts are empty, unset
/// dates DateTime.MinValue.
/// </summary>
public class IndexItem
{
    public string EntryId = "", LocationId = "", SearchKey = "", Hash = "", ItemType = "", ItemNature = "";
    public string Subject = "", SenderName = "", SenderAddress = "", FromName = "", FromAddress = "", ReceivedByName = "", ReceivedByAddress = "";
    public string Recipients = "", RecipientNames = "", CcAddresses = "", CcNames = "", Categories = "";
    public string ContentBody = "", SearchableContent = "", AttachmentNames = "", AttachmentExtensions = "", AttachmentsContent = "";
    public string Location = "", PhoneNumber = "", CompanyName = "", FirstName = "", LastName = "", ContactFullName = "";
    public string FolderId = "", FolderEntryId = "", StoreEntryId = "", Path = "", FolderName = "", StoreName = "", UncPstPath = "", FileName = "", FullPath = "";
    public int MailSize, RecurrenceId, FlagStatus;
    public bool HasAttachments, IndexAsMail, Encrypted;
    public DateTime CreationTime, LastModificationTime, SentTime, ReceivedTime, ExpiryTime, StartTime, EndTime, DueDate;
    public ArrayList Exceptions = new ArrayList(), AttachmentDocuments;

    /// <summary>
    /// Reads the common fields of an Outlook item. The body of an encrypted item is left out when
    /// skipEncrypted is set; categories only when indexCategories is set.
    /// </summary>
    public static IndexItem Create(Redemption.RDOMail md, bool skipEncrypted, bool indexCategories)
    {
        IndexItem info = new IndexItem();
        info.EntryId = info.LocationId = Support.GetContent(md.EntryID);
        info.SearchKey = Support.GetContent(md.SearchKey);
        info.ItemType = Support.GetContent(md.MessageClass);
        info.Encrypted = info.ItemType.StartsWith("IPM.Note.SMIME", StringComparison.OrdinalIgnoreCase) && !info.ItemType.Contains("MultipartSigned");
        info.Subject = Support.GetContent(md.Subject);
        info.SenderName = info.FromName = Support.GetContent(md.SenderName);
        info.SenderAddress = info.FromAddress = Support.GetContent(md.SenderEmailAddress);
        info.ReceivedByName = Support.GetContent(md.ReceivedByName);
        info.ReceivedByAddress = Support.GetContent(md.ReceivedByEmailAddress);
        info.MailSize = md.Size;
        info.FlagStatus = Convert.ToInt32(md.FlagStatus);
        info.CreationTime = Date(md.CreationTime);
        info.LastModificationTime = Date(md.LastModificationTime);
        info.SentTime = Date(md.SentOn);
        info.ReceivedTime = Date(md.ReceivedTime);
        info.ExpiryTime = Date(md.ExpiryTime);
        if (indexCategories)
            info.Categories = Support.GetContent(md.Categories);
        if (!(skipEncrypted && info.Encrypted))
            info.SearchableContent = Support.GetContent(md.Body);

        Redemption.RDORecipients recipients = md.Recipients;
        for (int i = 1; i <= recipients.Count; i++)
        {
            Redemption.RDORecipient r = recipients.Item(i);
            // Type 2 is CC; To and BCC both count as recipients.
            if (r.Type == 2)
            {
                info.CcNames += r.Name + "; ";
                info.CcAddresses += r.Address + "; ";
            }
            else
            {
                info.RecipientNames += r.Name + "; ";
                info.Recipients += r.Address + "; ";
            }
            ComGuard.Release(r, "IndexItem");
        }
        ComGuard.Release(recipients, "IndexItem");
        info.Recipients = info.Recipients.TrimEnd(' ', ';');
        info.RecipientNames = info.RecipientNames.TrimEnd(' ', ';');
        info.CcAddresses = info.CcAddresses.TrimEnd(' ', ';');
        info.CcNames = info.CcNames.TrimEnd(' ', ';');

        Redemption.RDOAttachments attachments = md.Attachments;
        info.HasAttachments = attachments.Count > 0;
        ComGuard.Release(attachments, "IndexItem");

        info.Hash = ComputeHash(info.EntryId + info.Subject + info.SenderAddress + info.SentTime.Ticks + info.SearchableContent);
        return info;
    }

    public bool IsEncrypted()
    {
        return Encrypted;
    }

    /// <summary>
    /// An item flagged for follow-up and not yet completed (Outlook flag status 2).
    /// </summary>
    public bool HasOpenFlag()
    {
        return FlagStatus == 2;
    }

    public void CompleteHashForExternalAttachments()
    {
        Hash = ComputeHash(Hash + AttachmentNames + AttachmentsContent);
    }

    /// <summary>
    /// The date an item is sorted by: received, else sent, start, created or modified.
    /// </summary>
    public DateTime GetItemDate()
    {
        foreach (DateTime d in new DateTime[] { ReceivedTime, SentTime, StartTime, CreationTime, LastModificationTime })
        {
            if (d > DateTime.MinValue && d.Year < 4000)
                return d;
        }
        return DateTime.MinValue;
    }

    /// <summary>
    /// The last part of the item's path (file name, or the folder of an Outlook item).
    /// </summary>
    public string GetShortPath()
    {
        string p = (FullPath != "" ? FullPath : Path).TrimEnd('/', '\\');
        return p.Substring(p.LastIndexOfAny(new char[] { '/', '\\' }) + 1);
    }

    /// <summary>
    /// All searchable texts of the item in one, for the full-text field.
    /// </summary>
    public string BuildSearchText()
    {
        return string.Join(" ", Subject, SenderName, SenderAddress, ReceivedByName, ReceivedByAddress, RecipientNames, Recipients, CcNames, CcAddresses,
            Categories, Location, CompanyName, FirstName, LastName, PhoneNumber, AttachmentNames, AttachmentsContent, ContentBody, SearchableContent);
    }

    // MAPI gives dates from year 4000 on (4501-01-01) for "none".
    private static DateTime Date(DateTime d)
    {
        return d.Year >= 4000 ? DateTime.MinValue : d;
    }

    private static string ComputeHash(string text)
    {
        using (SHA1 sha = SHA1.Create())
        {
            return BitConverter.ToString(sha.ComputeHash(Encoding.UTF8.GetBytes(text))).Replace("-", "");
        }
    }
}
