/*
 * Turns Outlook items read through Redemption, plus plain files and folders, into Lucene documents
 * for a search index. BuildMailDocuments is the main path: it builds an IndexItem from the message
 * and filters it by size and by Support.IsIndexingAllowed. It then adds type-specific fields and
 * attachment documents, copies the store and folder location onto the item, and hands it to
 * CreateDocuments, which emits one main document followed by attachment and recurrence-exception
 * documents. Embedded message attachments re-enter BuildMailDocuments recursively with BodyOnly
 * set. COM objects fetched along the way are registered with ComGuard and released in finally
 * blocks. CreateFileDocument and CreateFolderDocument build single documents for file-system
 * entries and put back the access times they disturb.
 */
using System;
using System.IO;
using Lucene.Net.Documents;
using Belmetra;
using Field = Lucene.Net.Documents.Field;
using RS = VBAuswertung.RegistryHelper;

/// <summary>
/// Stateless holder of static builders; every method works only on its arguments and on global
/// settings such as ApplicationBase, so calls can be made in any order.
/// </summary>
public sealed class MailIndexer
{

    /// <summary>
    /// Returns an ArrayList of Documents, empty when the item is null, too large or refused by the
    /// permission check. The first entry is the item's main document, followed by attachment and
    /// exception documents. The out values are assigned even on early returns. When BodyOnly is
    /// true, which is how AddAttachments calls it for embedded messages, the item gets a different
    /// ItemNature resource string and appointments also collect their recurrence exceptions.
    /// </summary>
    public static System.Collections.ArrayList BuildMailDocuments(Redemption.RDOMail md, StoreSyncInfo storeSyncInfo, MajorSettings myMajorSettings, out DateTime oMail, out DateTime oReceived, out DateTime oChanged, out string sDatasource, out string sTextParsable, out string FileSize, System.Collections.ArrayList ownerAddresses, AddressBook ab, bool BodyOnly)
    {
        // C# requires every out parameter to be assigned before any return, and the three early
        // returns below leave these MinValue/empty defaults in place.
        oMail = DateTime.MinValue; oReceived = DateTime.MinValue; oChanged = DateTime.MinValue;
        sDatasource = string.Empty; sTextParsable = string.Empty; FileSize = string.Empty;

        // A null message yields an empty list rather than an exception, so callers can always test
        // Count.
        if (md == null)
            return new System.Collections.ArrayList();

        // The four policy switches are read once per call from ApplicationBase.Ply and turned into
        // bools; two feed the permission check below, one gates the address-book step and one is
        // passed as the last IsIndexingAllowed argument.
        bool CheckSensibilityEnabled = RS.isTrue(ApplicationBase.Ply.CheckSensibility);
        bool IndexSensibleDataEnabled = RS.isTrue(ApplicationBase.Ply.IndexSensibleData);
        bool BC_AllowAddressBookIndexing = RS.isTrue(ApplicationBase.Ply.AllowAddressBook);
        bool BC_IncludeAdditionalAddresses = RS.isTrue(ApplicationBase.Ply.IncludeAdditionalAddresses);

        IndexItem mailInfo = null;

        // The item snapshot is created before any filtering because the size, hash and sender
        // checks below all read from it.
        mailInfo = IndexItem.Create(md, myMajorSettings.SkipEncryptedItems, myMajorSettings.IndexCategories);

        // ItemNature records whether this item came from an embedded attachment (BodyOnly) or from
        // a folder; CreateDocuments stores it as its own field on the main document.
        if(BodyOnly)
            mailInfo.ItemNature = ResourceStrings.Get(-2120078152);
        else
            mailInfo.ItemNature = ResourceStrings.Get(-2120078214);

        // Items above CONST_MAXMailSize are logged with subject and size and produce no documents
        // at all, not even a main document without attachments.
        if (mailInfo.MailSize > MajorSettings.CONST_MAXMailSize)
        {
            Logger.LogToFile(ResourceStrings.Get(-2120172586) + mailInfo.Subject + ResourceStrings.Get(-2120073807) + mailInfo.MailSize.ToString());
            return new System.Collections.ArrayList();
        }


        // The check receives the item hash, sender address and name joined by the separator
        // resource string, owner addresses from the settings and from the caller, and the three
        // policy flags; a false result drops the item silently.
        if (!Support.IsIndexingAllowed(mailInfo.Hash.ToString(), mailInfo.SenderAddress + ResourceStrings.Get(-2120073807) + mailInfo.SenderName, myMajorSettings.GetOwnerAddresses(), ownerAddresses, CheckSensibilityEnabled, IndexSensibleDataEnabled, BC_IncludeAdditionalAddresses))
        {
            return new System.Collections.ArrayList();
        }

        // Extended fields and attachments are skipped only when both conditions hold:
        // encrypted-item skipping is on and the item is encrypted. For example, with skipping off
        // an encrypted item is still fully processed, and with skipping on a plain item is too.
        if (!myMajorSettings.SkipEncryptedItems || !mailInfo.IsEncrypted())
        {
            // The CONST_FLAG_NOINDEXDOC3 switch turns off the per-type extras from
            // CompleteExtendedProperties without affecting attachment handling below.
            if (!ApplicationBase.CONST_FLAG_NOINDEXDOC3)
            {
                CompleteExtendedProperties(mailInfo, md, myMajorSettings, BodyOnly);
            }
            // AddAttachments stores its documents, names, extensions and content on mailInfo,
            // where CreateDocuments later picks them up; it does not return anything.
            if (myMajorSettings.IndexAttachments)
                AddAttachments(mailInfo, storeSyncInfo, md, storeSyncInfo.GetFolderID(), myMajorSettings);
        }

        // Runs after attachments have been read, so the hash update can use whatever
        // AddAttachments put on the item.
        mailInfo.CompleteHashForExternalAttachments();

        // The location fields must be on mailInfo before CreateDocuments, which reads
        // FolderEntryId, Path and FolderName at its start and copies them onto exception items.
        mailInfo.FolderId = storeSyncInfo.GetFolderID();
        mailInfo.FolderEntryId = storeSyncInfo.FolderEntryID;
        mailInfo.StoreEntryId = storeSyncInfo.StoreEntryID;
        mailInfo.Path = storeSyncInfo.Path;
        mailInfo.FolderName = storeSyncInfo.FolderName;
        mailInfo.StoreName = storeSyncInfo.StoreName;
        mailInfo.UncPstPath = storeSyncInfo.UNCPSTPath;
        // CreateDocuments appends the path to mailInfo.ContentBody, so the address-book step below
        // sees the body with that suffix.
        System.Collections.ArrayList docArray = CreateDocuments(mailInfo, myMajorSettings.MaximumCharactersPreview, myMajorSettings.GetIndexReaderPath());

        // Address-book entries need a non-null book, the UseAddressBook setting and the policy
        // switch; embedded messages pass null here, so they never add entries.
        if (ab != null && myMajorSettings.UseAddressBook)
        {
            if(BC_AllowAddressBookIndexing)
                AddAdressBookEntry(ab, mailInfo, myMajorSettings.MaximumCharactersPreview, storeSyncInfo);
        }

        // These out values are only filled from the item on this full path; the early returns
        // above leave the defaults from the top of the method.
        sTextParsable = mailInfo.EntryId;
        sDatasource = mailInfo.LocationId;
        oMail = mailInfo.CreationTime;
        oReceived = mailInfo.LastModificationTime;
        oChanged = mailInfo.SentTime;
        FileSize = mailInfo.SearchKey;

        return docArray;
    }

    /// <summary>
    /// Fast mode of the folder loop: opens the item of a table row and builds its documents as
    /// BuildMailDocuments does.
    /// </summary>
    internal static System.Collections.ArrayList CreateOutlookDocumentFast(IndexerItem item, StoreSyncInfo storeSyncInfo, MajorSettings myMajorSettings, System.Collections.ArrayList ownerAddresses, AddressBook ab, Redemption.RDOSession session)
    {
        // Declared outside the try so the finally block can release the message even when the
        // lookup or indexing throws.
        Redemption.RDOMail md = null;
        try
        {
            // The message is opened by entry ID within the folder's store; Missing.Value leaves
            // the optional flags argument at its default.
            md = session.GetMessageFromID(item.EntryID, storeSyncInfo.StoreEntryID, System.Reflection.Missing.Value);
            // BodyOnly is false here, so appointments opened this way skip the
            // recurrence-exception pass; the out values are discarded.
            return BuildMailDocuments(md, storeSyncInfo, myMajorSettings, out DateTime c, out DateTime m, out DateTime s, out string lid, out string id, out string key, ownerAddresses, ab, false);
        }
        finally
        {
            // The message is released here because this method opened it; BuildMailDocuments
            // itself never releases the message it is given.
            ComGuard.Release(md, "CreateOutlookDocumentFast");
        }
    }

    /// <summary>
    /// Feeds one item into the address book. Contact-type items add each e-mail address found in
    /// their body under the contact's full name and then stop. All other items add sender,
    /// receiver, recipients and a body excerpt, each tagged with the store name, folder name and
    /// item date.
    /// </summary>
    private static void AddAdressBookEntry(AddressBook ab, IndexItem mailInfo, int MaximumCharactersPreview, StoreSyncInfo storeSyncInfo)
    {
        if (ab == null)
            return;

        DateTime theDateOfMail = mailInfo.GetItemDate();
        // The language is classified once from the preview-length excerpt and shared by every
        // AddItem call below.
        string language = AddressBook.ClassifyLanguage(Support.TrimText(mailInfo.SearchableContent, MaximumCharactersPreview));

        // ItemType is matched by prefix against a resource string, so any type name beginning with
        // it, not only an exact match, takes this branch.
        if (mailInfo.ItemType.StartsWith(ResourceStrings.Get(-2120074323)))
        {
            System.Collections.ArrayList emails = AddressBook.ExtractEmails(Support.TrimText(mailInfo.ContentBody, MaximumCharactersPreview));
            for (int i = 0; i < emails.Count; i++)
            {
                string email = (string)emails[i];
                // Every address extracted from the trimmed body is added with the contact's full
                // name and the two numeric arguments 100 and 100; an address found twice is passed
                // twice.
                ab.AddItem(mailInfo.ContactFullName, email, 100, 100, storeSyncInfo.StoreName, storeSyncInfo.FolderName, theDateOfMail, ResourceStrings.Get(-2120074323), language);
            }

            return;

        }

        // From and received-by entries both use the arguments 1 and 0 and the same tag resource
        // string; the recipients entry uses 0 and 1 and the body entry 0 and 0.
        ab.AddItem(mailInfo.FromName, mailInfo.FromAddress, 1, 0, storeSyncInfo.StoreName, storeSyncInfo.FolderName, theDateOfMail, ResourceStrings.Get(-2120172598), language);
        ab.AddItem(mailInfo.ReceivedByName, mailInfo.ReceivedByAddress, 1, 0, storeSyncInfo.StoreName, storeSyncInfo.FolderName, theDateOfMail, ResourceStrings.Get(-2120172598), language);

        ab.AddItem(string.Empty, mailInfo.Recipients, 0, 1, storeSyncInfo.StoreName, storeSyncInfo.FolderName, theDateOfMail, ResourceStrings.Get(-2120172609), language);
        // The body excerpt is cut to CONST_ADDRESSBOOK_MAX_LEN_BODY rather than to the preview
        // length used for the language check.
        ab.AddItem(string.Empty, Support.TrimText(mailInfo.SearchableContent, MajorSettings.CONST_ADDRESSBOOK_MAX_LEN_BODY), 0, 0, storeSyncInfo.StoreName, storeSyncInfo.FolderName, theDateOfMail, ResourceStrings.Get(-2120055681), language);
    }

    /// <summary>
    /// Collects the exceptions of a recurring appointment as separate IndexItems on
    /// info.Exceptions, which CreateDocuments later turns into extra documents. A failure on one
    /// exception is logged and the loop moves on; a failure getting the pattern or the exception
    /// list is logged and leaves info.Exceptions with whatever was added so far.
    /// </summary>
    private static void CompleteExtendedPropertiesAppointment(Redemption.RDOAppointmentItem oApp, IndexItem info)
    {
        Redemption.RDORecurrencePattern rpReccurence = null;
        Redemption.RDOExceptions eExceptions = null;

        try
        {
            // Pattern and exception list are tracked with ComGuard and released in the outer
            // finally, in reverse order of acquisition.
            rpReccurence = oApp.GetRecurrencePattern();
            eExceptions = rpReccurence.Exceptions;
            ComGuard.Track(rpReccurence, ResourceStrings.Get(-2120172626));
            ComGuard.Track(eExceptions, ResourceStrings.Get(-2120172626));

            int count = eExceptions.Count;

            // Redemption collections are 1-based, hence Item(i + 1); with three exceptions the
            // calls are Item(1), Item(2) and Item(3).
            for (int i = 0; i < count; i++)
            {
                Redemption.RDOException itemException = null;
                Redemption.RDOAppointmentItem itemAppointment = null;

                try
                {
                    itemException = eExceptions.Item(i + 1);
                    itemAppointment = itemException.Item as Redemption.RDOAppointmentItem;
                    ComGuard.Track(itemException, ResourceStrings.Get(-2120172626));
                    ComGuard.Track(itemAppointment, ResourceStrings.Get(-2120172626));

                    // Exception items are created with encrypted skipping off and category
                    // indexing on, whatever the settings passed to the caller say.
                    IndexItem exceptionInfo = IndexItem.Create((Redemption.RDOMail)itemAppointment, false, true);
                    if (exceptionInfo != null)
                    {
                        AddAppointmentFields(itemAppointment, exceptionInfo);

                        // RecurrenceId holds the same 1-based position, so the second exception
                        // gets 2; CreateDocuments writes this value into a field of every document
                        // it emits for the item.
                        exceptionInfo.RecurrenceId = i + 1;
                        exceptionInfo.ItemNature = ResourceStrings.Get(-2120078214);
                        // The type name gets a resource-string suffix appended, so an exception's
                        // ItemType is the occurrence's own type with that suffix.
                        exceptionInfo.ItemType = exceptionInfo.ItemType + ResourceStrings.Get(-2120081685);
                        info.Exceptions.Add(exceptionInfo);
                    }

                }
                catch (System.Exception e1)
                {
                    // Catching inside the loop keeps one unreadable occurrence from stopping the
                    // others.
                    Logger.LogToFile(ResourceStrings.Get(-2120172669), e1);
                }
                finally
                {
                    // Each exception's appointment and exception objects are released at the end
                    // of its iteration; the caller's appointment object is left to the caller.
                    ComGuard.Release(itemAppointment, ResourceStrings.Get(-2120172626));
                    ComGuard.Release(itemException, ResourceStrings.Get(-2120172626));
                }

            }
        }
        catch (System.Exception e2)
        {
            Logger.LogToFile(ResourceStrings.Get(-2120172673), e2);
        }
        finally
        {
            // The exceptions collection is released before the pattern it came from; both may
            // still be null here if GetRecurrencePattern threw.
            ComGuard.Release(eExceptions, ResourceStrings.Get(-2120172626));
            ComGuard.Release(rpReccurence, ResourceStrings.Get(-2120172626));
        }
    }

    /// <summary>
    /// Adds type-specific fields by testing the Redemption interfaces in a fixed order; the first
    /// match wins and later branches are not tried. An item matching none of these types gets
    /// nothing here.
    /// </summary>
    private static void CompleteExtendedProperties(IndexItem mailInfo, Redemption.RDOMail md, MajorSettings ms, bool BodyOnly)
    {
        if (md is Redemption.RDOContactItem)
        {
            AddContactFields(md as Redemption.RDOContactItem, mailInfo);
        }
        else if (md is Redemption.RDORssItem)
        {
            AddRssFields(md as Redemption.RDORssItem, mailInfo);
        }
        else if(md is Redemption.RDOPostItem)
        {
            AddPostItemFields(md as Redemption.RDOPostItem, mailInfo);
        }
        else if (md is Redemption.RDOMeetingItem)
        {
            AddMeetingFields(md as Redemption.RDOMeetingItem, mailInfo);
        }
        else if (md is Redemption.RDOJournalItem)
        {
            AddJournalFields(md as Redemption.RDOJournalItem, mailInfo);
        }
        else if (md is Redemption.RDOAppointmentItem)
        {
            AddAppointmentFields(md as Redemption.RDOAppointmentItem, mailInfo);
            // Recurrence exceptions are only gathered when BodyOnly is true; otherwise the
            // appointment contributes just start, end and location.
            if(BodyOnly)
                CompleteExtendedPropertiesAppointment(md as Redemption.RDOAppointmentItem, mailInfo);
        }
        else if(md is Redemption.RDOTaskItem)
        {
            AddTaskFields(md as Redemption.RDOTaskItem, mailInfo);
        }
    }

    /// <summary>
    /// Builds the main document for mailInfo, appends its attachment documents and one document per
    /// recurrence exception, then adds shared identity, date and location fields to every document
    /// in the list. The first entry is always the main document. The method mutates
    /// mailInfo.ContentBody, so calling it twice on the same item appends the path twice.
    /// </summary>
    internal static System.Collections.ArrayList CreateDocuments(IndexItem mailInfo, int MaximumCharactersPreview, string indexReaderPath)
    {

        string iEntryID = mailInfo.FolderEntryId;
        string Path = mailInfo.Path;
        string FolderName = mailInfo.FolderName;
        // This local nature starts as one resource string and switches to another when the item
        // has attachments. It is stored unanalyzed under its own field name, separate from
        // mailInfo.ItemNature, which is written further down.
        string ItemNature = ResourceStrings.Get(-2120059210);
        if (mailInfo.HasAttachments)
            ItemNature = ResourceStrings.Get(-2120053611);
        System.Collections.ArrayList docArray = new System.Collections.ArrayList();
        Document doc = new Document();

        // The folder path is appended to the body before BuildSearchText runs, so words from the
        // path become searchable in the combined text field.
        mailInfo.ContentBody += Support.GetSearchableContent(Path, ResourceStrings.Get(-2120073807));

        // The combined search text is indexed but not stored (Store.NO), so it can be matched but
        // not read back from the index.
        doc.Add(new Field(ResourceStrings.Get(-2120069725), mailInfo.BuildSearchText(), Field.Store.NO, Field.Index.ANALYZED));
        // The stored preview is the searchable content cut to MaximumCharactersPreview characters;
        // the full text is reachable only through the unstored search field.
        doc.Add(new Field(ResourceStrings.Get(-2120218766), Support.TrimText(mailInfo.SearchableContent, MaximumCharactersPreview), Field.Store.YES, Field.Index.ANALYZED));
        doc.Add(new Field(ResourceStrings.Get(-2120074131), mailInfo.Subject, Field.Store.YES, Field.Index.ANALYZED));
        doc.Add(new Field(ResourceStrings.Get(-2120218805), mailInfo.ItemType, Field.Store.YES, Field.Index.ANALYZED));
        doc.Add(new Field(ResourceStrings.Get(-2120218786), ItemNature, Field.Store.YES, Field.Index.NOT_ANALYZED));
        doc.Add(new Field(ResourceStrings.Get(-2120060633), mailInfo.MailSize.ToString(), Field.Store.YES, Field.Index.NOT_ANALYZED));
        doc.Add(new Field(ResourceStrings.Get(-2120202974), mailInfo.CcAddresses, Field.Store.YES, Field.Index.NOT_ANALYZED));
        doc.Add(new Field(ResourceStrings.Get(-2120202965), mailInfo.CcNames, Field.Store.YES, Field.Index.NOT_ANALYZED));
        doc.Add(new Field(ResourceStrings.Get(-2120073760), mailInfo.CompanyName, Field.Store.YES, Field.Index.ANALYZED));
        doc.Add(new Field(ResourceStrings.Get(-2120074157), mailInfo.LastName, Field.Store.YES, Field.Index.ANALYZED));
        doc.Add(new Field(ResourceStrings.Get(-2120060169), mailInfo.FirstName, Field.Store.YES, Field.Index.ANALYZED));
        doc.Add(new Field(ResourceStrings.Get(-2120060165), mailInfo.PhoneNumber, Field.Store.YES, Field.Index.ANALYZED));
        doc.Add(new Field(ResourceStrings.Get(-2120074225), mailInfo.Location, Field.Store.YES, Field.Index.ANALYZED));
        doc.Add(new Field(ResourceStrings.Get(-2120073770), mailInfo.AttachmentExtensions, Field.Store.YES, Field.Index.ANALYZED));
        doc.Add(new Field(ResourceStrings.Get(-2120218816), mailInfo.ItemNature, Field.Store.YES, Field.Index.ANALYZED));
        doc.Add(new Field(ResourceStrings.Get(-2120172693), Support.GetSearchableContent(mailInfo.StoreName, string.Empty), Field.Store.YES, Field.Index.ANALYZED));
        doc.Add(new Field(ResourceStrings.Get(-2120074120), Support.GetContent(mailInfo.StoreName), Field.Store.YES, Field.Index.NOT_ANALYZED));


        doc.Add(new Field(ResourceStrings.Get(-2120074219), mailInfo.Recipients, Field.Store.YES, Field.Index.NOT_ANALYZED));
        doc.Add(new Field(ResourceStrings.Get(-2120074190), mailInfo.RecipientNames, Field.Store.YES, Field.Index.NOT_ANALYZED));
        doc.Add(new Field(ResourceStrings.Get(-2120074196), mailInfo.SenderAddress, Field.Store.YES, Field.Index.ANALYZED));
        doc.Add(new Field(ResourceStrings.Get(-2120074161), mailInfo.SenderName, Field.Store.YES, Field.Index.ANALYZED));
        doc.Add(new Field(ResourceStrings.Get(-2120202979), mailInfo.AttachmentNames, Field.Store.YES, Field.Index.ANALYZED));


        // Expiry, start and due dates are only written when Support.MyDateToString returns a
        // non-empty string for them.
        AddDateField(doc,mailInfo.ExpiryTime,ResourceStrings.Get(-2120060642));
        AddDateField(doc,mailInfo.StartTime,ResourceStrings.Get(-2120060630));
        AddDateField(doc,mailInfo.DueDate,ResourceStrings.Get(-2120060659));

        docArray.Add(doc);

        // Attachment documents come right after the main document, in the order AddAttachments
        // built them.
        if (mailInfo.AttachmentDocuments != null)
            docArray.AddRange(mailInfo.AttachmentDocuments);

        if (mailInfo.Exceptions != null)
        {
            // Each exception item inherits the parent's store, folder and path values before
            // recursion, because the recursive CreateDocuments reads them at its start.
            for (int i = 0; i < mailInfo.Exceptions.Count; i++)
            {
                IndexItem exceptionInfo = (IndexItem)mailInfo.Exceptions[i];
                exceptionInfo.FolderId = mailInfo.FolderId;
                exceptionInfo.FolderEntryId = mailInfo.FolderEntryId;
                exceptionInfo.StoreEntryId = mailInfo.StoreEntryId;
                exceptionInfo.Path = mailInfo.Path;
                exceptionInfo.FolderName = mailInfo.FolderName;
                exceptionInfo.StoreName = mailInfo.StoreName;
                exceptionInfo.UncPstPath = mailInfo.UncPstPath;

                // Only the first document of the recursive call, the exception's own main
                // document, is kept; anything after it in that list is dropped.
                System.Collections.ArrayList exceptionDocs = CreateDocuments(exceptionInfo, MaximumCharactersPreview, indexReaderPath);
                if (exceptionDocs.Count > 0)
                    docArray.Add(exceptionDocs[0]);
            }
        }

        // Computed once from the parent item and used as the sort date base for every document in
        // the list.
        DateTime itemDate = mailInfo.GetItemDate();

        // This loop touches every document collected so far, including attachment and exception
        // documents, and always uses the parent mailInfo values, not the values of the item a
        // document was built from.
        for (int i = 0; i < docArray.Count; i++)
        {
            Document current = (Document)docArray[i];

            // RecurrenceId goes onto all of the parent's documents, so attachment documents carry
            // the parent's value in this field even though AddAttachments already wrote their
            // attachment number under the same field name.
            current.Add(new Field(ResourceStrings.Get(-2120218743), Support.GetContentInt(mailInfo.RecurrenceId), Field.Store.YES, Field.Index.NOT_ANALYZED));
            // The index mode for the location ID comes from ApplicationBase.TOKENIZE_LID rather
            // than a fixed Lucene constant.
            current.Add(new Field(ResourceStrings.Get(-2120059692), mailInfo.LocationId, Field.Store.YES, ApplicationBase.TOKENIZE_LID));
            current.Add(new Field(ResourceStrings.Get(-2120059844), mailInfo.EntryId, Field.Store.YES, Field.Index.NOT_ANALYZED));
            current.Add(new Field(ResourceStrings.Get(-2120059818), mailInfo.Hash, Field.Store.YES, Field.Index.NOT_ANALYZED));
            // NOT_ANALYZED_NO_NORMS indexes the search key as one term and omits Lucene norms for
            // it.
            current.Add(new Field(ResourceStrings.Get(-2120059896), mailInfo.SearchKey, Field.Store.YES, Field.Index.NOT_ANALYZED_NO_NORMS));

            // The categories decision reads ApplicationBase.Settings, not the MajorSettings that
            // BuildMailDocuments was called with.
            if (ApplicationBase.Settings.IndexCategories)
                current.Add(new Field(ResourceStrings.Get(-2120073730), mailInfo.Categories, Field.Store.YES, Field.Index.ANALYZED));

            // Items with an open flag get a sort date moved far into the future so they sort apart
            // from unflagged ones. A missing date becomes 1 Jan 2200, and a real date gains 2500
            // years, so 2021-03-04 becomes 4521-03-04. AddYears throws for dates after year 7499.
            DateTime sortDate = itemDate;
            if (mailInfo.HasOpenFlag())
            {
                if (sortDate == DateTime.MinValue)
                    sortDate = new DateTime(2200, 1, 1);
                else
                    sortDate = sortDate.AddYears(2500);
            }

            AddDateField(current, sortDate, ResourceStrings.Get(-2120074103));
            AddShortDateField(current, sortDate, ResourceStrings.Get(-2120218779));
            AddDateField(current, mailInfo.SentTime, ResourceStrings.Get(-2120060595));
            AddDateField(current, mailInfo.ReceivedTime, ResourceStrings.Get(-2120060624));
            AddDateField(current, mailInfo.LastModificationTime, ResourceStrings.Get(-2120059717));
            AddDateField(current, mailInfo.CreationTime, ResourceStrings.Get(-2120059763));
            // The indexing time is stamped per document at the moment this loop runs, so documents
            // of one item can differ by a few ticks.
            AddDateField(current, DateTime.Now, ResourceStrings.Get(-2120060151));

            current.Add(new Field(ResourceStrings.Get(-2120218993), Support.GetContent(mailInfo.StoreEntryId), Field.Store.YES, Field.Index.NOT_ANALYZED));
            current.Add(new Field(ResourceStrings.Get(-2120047442), Support.GetContent(iEntryID), Field.Store.YES, Field.Index.NOT_ANALYZED));
            current.Add(new Field(ResourceStrings.Get(-2120073768), Support.GetContent(FolderName), Field.Store.YES, Field.Index.ANALYZED));
            current.Add(new Field(ResourceStrings.Get(-2120066699), Support.GetSearchableContent(Path, string.Empty), Field.Store.YES, Field.Index.ANALYZED));
            // Leading and trailing slashes are trimmed for the stored path field; an empty Path
            // stays empty.
            current.Add(new Field(ResourceStrings.Get(-2120073779), Support.GetContent(Path.Trim('/')), Field.Store.YES, Field.Index.NOT_ANALYZED));
            // The normalized path is indexed as one unanalyzed term and not stored, so it is
            // usable for exact-match queries only.
            current.Add(new Field(ResourceStrings.Get(-2120172705), Support.GetNormPathForIndex(Support.GetContent(Path)), Field.Store.NO, Field.Index.NOT_ANALYZED));
            current.Add(new Field(ResourceStrings.Get(-2120059465), Support.GetContent(mailInfo.UncPstPath), Field.Store.YES, Field.Index.NOT_ANALYZED));
        }

        return docArray;
    }


    /// <summary>
    /// Copies start, end and location from an appointment; GetContent wraps the location before it
    /// is stored on the item.
    /// </summary>
    public static void AddAppointmentFields(Redemption.RDOAppointmentItem oApp, IndexItem info)
    {
        info.StartTime = oApp.Start;
        info.EndTime = oApp.End;
        info.Location = Support.GetContent(oApp.Location);
    }

    public static void AddJournalFields(Redemption.RDOJournalItem oApp, IndexItem info)
    {
        info.StartTime = oApp.Start;
        info.EndTime = oApp.End;
    }

    /// <summary>
    /// For meeting items the flag due date, not a meeting start, is stored as StartTime.
    /// </summary>
    public static void AddMeetingFields(Redemption.RDOMeetingItem oApp, IndexItem info)
    {
        info.StartTime = oApp.FlagDueBy;
        info.Location = Support.GetContent(oApp.Location);
    }

    /// <summary>
    /// Tasks only contribute a due date; CreateDocuments writes it as a date field when
    /// MyDateToString gives a non-empty string.
    /// </summary>
    public static void AddTaskFields(Redemption.RDOTaskItem oApp, IndexItem info)
    {
        info.DueDate = oApp.DueDate;
    }

    public static void AddPostItemFields(Redemption.RDOPostItem oPostItem, IndexItem info)
    {

    }

    /// <summary>
    /// The channel text is appended to the existing body, so it becomes part of the search text
    /// built later.
    /// </summary>
    public static void AddRssFields(Redemption.RDORssItem oRSSItem, IndexItem info)
    {

        info.ContentBody = info.ContentBody + Support.GetContent(oRSSItem.Channel);
       
    }

    /// <summary>
    /// Replaces the item body with a long list of contact fields joined by the separator resource
    /// string, picks one phone number and clears the sender fields. Anything IndexItem.Create had
    /// put in ContentBody is overwritten, not appended to.
    /// </summary>
    public static void AddContactFields(Redemption.RDOContactItem oContact, IndexItem info)
    {
        // Each GetContent call goes in with a separator after it, except BillingInformation, where
        // the separator comes after a blank line instead; the result still has one separator
        // between each pair of values.
        System.Text.StringBuilder contentMore = new System.Text.StringBuilder();

        contentMore.Append(Support.GetContent(oContact.Email1Address));
        contentMore.Append(ResourceStrings.Get(-2120073807));
        contentMore.Append(Support.GetContent(oContact.BusinessTelephoneNumber));
        contentMore.Append(ResourceStrings.Get(-2120073807));

        contentMore.Append(Support.GetContent(oContact.CallbackTelephoneNumber));
        contentMore.Append(ResourceStrings.Get(-2120073807));

        contentMore.Append(Support.GetContent(oContact.CarTelephoneNumber));
        contentMore.Append(ResourceStrings.Get(-2120073807));

        contentMore.Append(Support.GetContent(oContact.HomeTelephoneNumber));
        contentMore.Append(ResourceStrings.Get(-2120073807));


        contentMore.Append(Support.GetContent(oContact.ISDNNumber));
        contentMore.Append(ResourceStrings.Get(-2120073807));
        contentMore.Append(Support.GetContent(oContact.MobileTelephoneNumber));
        contentMore.Append(ResourceStrings.Get(-2120073807));
        contentMore.Append(Support.GetContent(oContact.PrimaryTelephoneNumber));
        contentMore.Append(ResourceStrings.Get(-2120073807));
        contentMore.Append(Support.GetContent(oContact.Email1DisplayName));
        contentMore.Append(ResourceStrings.Get(-2120073807));

        contentMore.Append(Support.GetContent(oContact.Email2Address));
        contentMore.Append(ResourceStrings.Get(-2120073807));
        contentMore.Append(Support.GetContent(oContact.Email2DisplayName));
        contentMore.Append(ResourceStrings.Get(-2120073807));

        contentMore.Append(Support.GetContent(oContact.FullNameAndCompany));
        contentMore.Append(ResourceStrings.Get(-2120073807));
        contentMore.Append(Support.GetContent(oContact.HomeAddress));
        contentMore.Append(ResourceStrings.Get(-2120073807));


        contentMore.Append(Support.GetContent(oContact.Companies));
        contentMore.Append(ResourceStrings.Get(-2120073807));
        contentMore.Append(Support.GetContent(oContact.Title));
        contentMore.Append(ResourceStrings.Get(-2120073807));
        contentMore.Append(Support.GetContent(oContact.LastFirstAndSuffix));
        contentMore.Append(ResourceStrings.Get(-2120073807));
        contentMore.Append(Support.GetContent(oContact.BillingInformation));

        contentMore.Append(ResourceStrings.Get(-2120073807));
        contentMore.Append(Support.GetContent(oContact.BusinessAddress));
        contentMore.Append(ResourceStrings.Get(-2120073807));
        contentMore.Append(Support.GetContent(oContact.ConversationTopic));
        contentMore.Append(ResourceStrings.Get(-2120073807));
        contentMore.Append(Support.GetContent(oContact.Department));
        contentMore.Append(ResourceStrings.Get(-2120073807));
        contentMore.Append(Support.GetContent(oContact.Hobby));
        contentMore.Append(ResourceStrings.Get(-2120073807));
        contentMore.Append(Support.GetContent(oContact.JobTitle));
        contentMore.Append(ResourceStrings.Get(-2120073807));
        contentMore.Append(Support.GetContent(oContact.MailingAddress));
        contentMore.Append(ResourceStrings.Get(-2120073807));
        contentMore.Append(Support.GetContent(oContact.ManagerName));
        contentMore.Append(ResourceStrings.Get(-2120073807));
        contentMore.Append(Support.GetContent(oContact.OfficeLocation));
        contentMore.Append(ResourceStrings.Get(-2120073807));
        contentMore.Append(Support.GetContent(oContact.OtherAddress));
        contentMore.Append(ResourceStrings.Get(-2120073807));

        // The phone number is the first non-empty value in this order: primary, business, mobile,
        // home, other, company main. With primary empty and business "123", the result is "123";
        // if all six are empty it stays empty.
        string phoneNumber = Support.GetContent(oContact.PrimaryTelephoneNumber);
        
        if(phoneNumber == string.Empty)
            phoneNumber = Support.GetContent(oContact.BusinessTelephoneNumber);
        if(phoneNumber == string.Empty)
            phoneNumber = Support.GetContent(oContact.MobileTelephoneNumber);
        if(phoneNumber == string.Empty)
            phoneNumber = Support.GetContent(oContact.HomeTelephoneNumber);
        if(phoneNumber == string.Empty)
            phoneNumber = Support.GetContent(oContact.OtherTelephoneNumber);
        if(phoneNumber == string.Empty)
            phoneNumber = Support.GetContent(oContact.CompanyMainTelephoneNumber);
        
        info.PhoneNumber = phoneNumber;
        // Sender fields are blanked so contact documents carry no sender name or address;
        // AddAdressBookEntry uses ContactFullName and body addresses instead.
        info.SenderName = string.Empty;
        info.SenderAddress = string.Empty;
        info.CompanyName = Support.GetContent(oContact.CompanyName);
        info.FirstName = Support.GetContent(oContact.FirstName);
        info.LastName = Support.GetContent(oContact.LastName);
        // The full name is kept separately because AddAdressBookEntry passes it as the name for
        // every address extracted from a contact.
        info.ContentBody = contentMore.ToString();
        info.ContactFullName = Support.GetContent(oContact.FullName);
    }

    /// <summary>
    /// Converts the date with Support.MyDateToString and adds a stored, analyzed field only when
    /// the result is non-empty. The string is returned either way, empty when nothing was added.
    /// </summary>
    public static string AddDateField(Document doc,DateTime _dt, string tyag)
    {
        string xLuceneDate = Support.MyDateToString(_dt);
        if (xLuceneDate != string.Empty)
            doc.Add(new Field(tyag, xLuceneDate, Field.Store.YES, Field.Index.ANALYZED));

        return xLuceneDate;
    }

    /// <summary>
    /// Same pattern as AddDateField but with the short form from MyLuceneDateToShortString, used
    /// for the short sort-date field.
    /// </summary>
    public static string AddShortDateField(Document doc, DateTime _dt, string tyag)
    {
        string xLuceneDate = Support.MyLuceneDateToShortString(_dt);
        if (xLuceneDate != string.Empty)
            doc.Add(new Field(tyag, xLuceneDate, Field.Store.YES, Field.Index.ANALYZED));

        return xLuceneDate;
    }

    /// <summary>
    /// Builds one Document per visible attachment, up to CONST_MAXAttachments, and stores them on
    /// info with the attachment names, extensions and extracted text. Embedded messages are indexed
    /// through a recursive BuildMailDocuments call; other attachments may be saved to a temp file
    /// and text-extracted. Errors on a single attachment are logged and the loop continues; an
    /// error before or around the loop leaves info with whatever was gathered.
    /// </summary>
    public static void AddAttachments(IndexItem info, StoreSyncInfo storeSyncInfo, Redemption.RDOMail oMail, string EntryID, MajorSettings myMajorSettings)
    {
        string sContent = string.Empty;
        System.Collections.ArrayList docArray = new System.Collections.ArrayList();
        System.Text.StringBuilder sbContent = new System.Text.StringBuilder();
        int nAttachments = 0;

        string escapedfilenames = string.Empty;

        Redemption.RDOAttachments oAttachments = null;

        try
        {
            oAttachments = oMail.Attachments;
            ComGuard.Track(oAttachments, ResourceStrings.Get(-2120172735));
            nAttachments = oAttachments.Count;

            // Only the first CONST_MAXAttachments attachments are looked at; if the cap were 20
            // and a mail had 25, attachments 21 to 25 would add no document, name or content.
            if (nAttachments > MajorSettings.CONST_MAXAttachments)
                nAttachments = MajorSettings.CONST_MAXAttachments;

            string strFileName = string.Empty;

            // j2 is the 1-based position used to fetch the attachment and is also written into the
            // document's number field, so it matches Redemption's numbering.
            for (int j = 0; j < nAttachments; j++)
            {
                int j2 = j + 1;
                bool CanSave = false;
                Redemption.RDOAttachment oattachment = null;
                string TempFilename = string.Empty;
                // sContent is reset on each pass so a hidden or failed attachment does not carry
                // text from the previous one into sbContent.
                sContent = string.Empty;

                try
                {
                    oattachment = oMail.Attachments[j2];
                    ComGuard.Track(oattachment, ResourceStrings.Get(-2120172735));

                    strFileName = oattachment.FileName;
                    string Attachment_Size = oattachment.Size.ToString();

                    // Hidden attachments produce no document and no name entry, but they still
                    // count toward the cap.
                    if (!oattachment.Hidden)
                    {
                        string mAttachment = string.Empty;
                        string Category = ResourceStrings.Get(-2120078189);
                        Document InternalDoc = new Document();

                        // Names are accumulated with a resource-string delimiter after each one,
                        // so the list ends with that delimiter.
                        info.AttachmentNames = info.AttachmentNames + strFileName + ResourceStrings.Get(-2120079297);

                        // Embedded messages take this branch unless CONST_FLAG_NOINDEXDOC4 is set,
                        // in which case they fall through to the file path below and are handled
                        // by file name and extension.
                        if (oattachment.Type == AttachmentType.EmbeddedItem && !ApplicationBase.CONST_FLAG_NOINDEXDOC4)
                        {
                            Category = ResourceStrings.Get(-2120078214);
                           
                            Redemption.RDOMail omail = null;

                            try
                            {
                                omail = oattachment.EmbeddedMsg;
                                ComGuard.Track(omail, ResourceStrings.Get(-2120172735));
                                if (omail != null)
                                {
                                    // The recursive call passes an empty owner list, a null
                                    // address book and BodyOnly true, so embedded messages add no
                                    // address-book entries and their appointments gather
                                    // recurrence exceptions.
                                    System.Collections.ArrayList sztmpArr = MailIndexer.BuildMailDocuments(omail, storeSyncInfo, myMajorSettings, out DateTime iWhat, out DateTime iWhat2, out DateTime iWhat3, out string iWhat4, out string iWhat5, out string iWhat6, new System.Collections.ArrayList(), null, true);

                                    if (sztmpArr.Count > 0)
                                    {

                                        // Only the embedded message's main document is reused; its
                                        // own attachment documents are discarded. If the recursion
                                        // returns nothing, InternalDoc stays the empty Document
                                        // created above.
                                        InternalDoc = sztmpArr[0] as Document;
                                        try
                                        {

                                            // The item type is read before its field is removed
                                            // below; a missing field makes GetField return null,
                                            // which is caught and logged, leaving mAttachment
                                            // empty.
                                            mAttachment = InternalDoc.GetField(ResourceStrings.Get(-2120218805)).GetStringValue();

                                        }
                                        catch (System.Exception e1)
                                        {
                                            Logger.LogToFile(ResourceStrings.Get(-2120172738), e1);
                                        }


                                        // These six fields are removed so the fields
                                        // CreateDocuments adds later for the parent, such as entry
                                        // ID and location ID, are not mixed with the embedded
                                        // message's own. Lucene's RemoveField drops only the first
                                        // field of each name.
                                        InternalDoc.RemoveField(ResourceStrings.Get(-2120059844));
                                        InternalDoc.RemoveField(ResourceStrings.Get(-2120059692));
                                        InternalDoc.RemoveField(ResourceStrings.Get(-2120218993));
                                        InternalDoc.RemoveField(ResourceStrings.Get(-2120047442));
                                        InternalDoc.RemoveField(ResourceStrings.Get(-2120066699));
                                        InternalDoc.RemoveField(ResourceStrings.Get(-2120218805));

                                    }
                                }

                            }
                            catch (System.Exception e2)
                            {
                                Logger.LogToFile(ResourceStrings.Get(-2120172757), e2);
                            }
                            finally
                            {
                                ComGuard.Release(omail, ResourceStrings.Get(-2120172735));
                                omail = null;
                            }
                        }
                        else
                        {
                            // FileInfo is used only to split off the extension; no file is read at
                            // strFileName, which is a bare attachment name.
                            FileInfo ff2 = new FileInfo(strFileName);


                            string Extension = ff2.Extension;
                            // Extensions are collected with a separator after each; the list later
                            // becomes info.AttachmentExtensions.
                            escapedfilenames += Extension + ResourceStrings.Get(-2120073807);
                            DateTime sw = System.DateTime.Now;
                            long ticks = sw.Ticks;

                            // Prefixing the current tick count keeps two attachments with the same
                            // name from writing to the same temp file.
                            string Tempfilename_numbers = ticks.ToString() + ResourceStrings.Get(-2120052498);

                            // OriginalPath is never written; it only gives the attachment a
                            // path-like value for the path and normalized-path fields.
                            string OriginalPath = System.IO.Path.Combine(myMajorSettings.GetAttachmentPath(), strFileName);

                            TempFilename = System.IO.Path.Combine(myMajorSettings.GetAttachmentPath(), Tempfilename_numbers + Support.ClearFilename(strFileName));
                            string TextParsable_extern = string.Empty;

                            #region ProcessDocument
                            // Only text-parsable extensions are saved to disk and extracted, and
                            // only those mark CanSave, which decides whether the temp file is
                            // deleted later.
                            if (myMajorSettings.Filter.IsTextParsable(Extension))
                            {
                                CanSave = true;

                                try
                                {

                                    // The save and the extraction share one try, so a failure in
                                    // either leaves sContent empty and only logs the message text.
                                    oattachment.SaveAsFile(TempFilename);

                                    if (!ApplicationBase.CONST_FLAG_NOINDEXDOC5)
                                        sContent = TextExtractor.Extract(TempFilename, 0, ResourceStrings.Get(-2120073807));

                                    if (sContent != string.Empty)
                                    {
                                        TextParsable_extern = Support.TrimText(sContent, myMajorSettings.MaximumCharactersPreview);
                                    }

                                }
                                catch (System.Exception e4)
                                {
                                    sContent = string.Empty;
                                    Logger.LogToFile(ResourceStrings.Get(-2120172795) + e4.Message);
                                }
                            }


                            string valueStart = Support.ClearSearchItems(strFileName);
                            mAttachment = ResourceStrings.Get(-2120077538) + Extension;

                            InternalDoc.Add(new Field(ResourceStrings.Get(-2120074235), Extension.ToLower().Replace(ResourceStrings.Get(-2120078425), string.Empty), Field.Store.YES, Field.Index.NOT_ANALYZED));
                            InternalDoc.Add(new Field(ResourceStrings.Get(-2120218766), Support.GetContent(TextParsable_extern), Field.Store.YES, Field.Index.ANALYZED));
                            InternalDoc.Add(new Field(ResourceStrings.Get(-2120066699), Support.GetSearchableContent(OriginalPath, string.Empty), Field.Store.YES, Field.Index.ANALYZED));
                            InternalDoc.Add(new Field(ResourceStrings.Get(-2120073779), Support.GetContent(OriginalPath.Trim('/')), Field.Store.YES, Field.Index.NOT_ANALYZED));
                            InternalDoc.Add(new Field(ResourceStrings.Get(-2120172705), Support.GetNormPathForIndex(Support.GetContent(OriginalPath)), Field.Store.NO, Field.Index.NOT_ANALYZED));
                            InternalDoc.Add(new Field(ResourceStrings.Get(-2120074131), Support.GetContent(strFileName), Field.Store.YES, Field.Index.ANALYZED));
                            InternalDoc.Add(new Field(ResourceStrings.Get(-2120172693), Support.GetSearchableContent(storeSyncInfo.StoreName, string.Empty), Field.Store.YES, Field.Index.ANALYZED));
                            InternalDoc.Add(new Field(ResourceStrings.Get(-2120074120), Support.GetContent(storeSyncInfo.StoreName), Field.Store.YES, Field.Index.NOT_ANALYZED));

                            // The unstored search field joins the cleaned file name, the parent's
                            // short path, the raw file name and the extracted text, so a search
                            // for the parent's path also matches its attachments.
                            InternalDoc.Add(new Field(ResourceStrings.Get(-2120069725), valueStart + ResourceStrings.Get(-2120073807) + info.GetShortPath() + ResourceStrings.Get(-2120073807) + strFileName + ResourceStrings.Get(-2120073807) + sContent, Field.Store.NO, Field.Index.ANALYZED));
                            #endregion
                        }


                        // These fields are added for both branches; the category defaults to one
                        // resource string and embedded messages switch to the same one used for
                        // non-BodyOnly mails.
                        InternalDoc.Add(new Field(ResourceStrings.Get(-2120218816), Category, Field.Store.YES, Field.Index.NOT_ANALYZED));
                        InternalDoc.Add(new Field(ResourceStrings.Get(-2120218805), ResourceStrings.Get(-2120074033), Field.Store.YES, Field.Index.ANALYZED));
                        InternalDoc.Add(new Field(ResourceStrings.Get(-2120074235), StripDecorations(mAttachment), Field.Store.YES, Field.Index.NOT_ANALYZED));
                        InternalDoc.Add(new Field(ResourceStrings.Get(-2120073770), ResourceStrings.Get(-2120172298) + StripDecorations(mAttachment), Field.Store.YES, Field.Index.ANALYZED));
                        InternalDoc.Add(new Field(ResourceStrings.Get(-2120060633), Support.GetContent(Attachment_Size), Field.Store.YES, Field.Index.NOT_ANALYZED));
                        InternalDoc.Add(new Field(ResourceStrings.Get(-2120074170), Support.GetContent(strFileName), Field.Store.YES, Field.Index.ANALYZED));
                        // The attachment's 1-based number is written as an analyzed string under
                        // the same field name CreateDocuments uses for RecurrenceId.
                        InternalDoc.Add(new Field(ResourceStrings.Get(-2120218743), j2.ToString(), Field.Store.YES, Field.Index.ANALYZED));

                        InternalDoc.Add(new Field(ResourceStrings.Get(-2120202952), info.Subject, Field.Store.YES, Field.Index.NOT_ANALYZED));

                        if (InternalDoc != null)
                            docArray.Add(InternalDoc);

                        // Extracted text of each visible attachment, empty when nothing was
                        // extracted, is joined with a separator into info.AttachmentsContent.
                        sbContent.Append(sContent);
                        sbContent.Append(ResourceStrings.Get(-2120073807));
                    }

                }
                catch (System.Exception e5)
                {
                    Logger.LogToFile(ResourceStrings.Get(-2120172295), e5);
                }
                finally
                {
                    ComGuard.Release(oattachment, ResourceStrings.Get(-2120172735));
                    oattachment = null;
                }

                // The temp file is deleted only when the attachment was text-parsable and the
                // BETA_DeleteAttachmentsImmediately switch is on; read-only files and failed saves
                // (no file present) are left alone.
                if (CanSave && MajorSettings.BETA_DeleteAttachmentsImmediately)
                {
                    try
                    {
                        if (TempFilename != string.Empty)
                        {
                            FileInfo fClean = new FileInfo(TempFilename);

                            if (fClean.Exists && !fClean.IsReadOnly)
                                fClean.Delete();

                            fClean = null;
                        }
                    }
                    catch (System.Exception ec)
                    {
                        Logger.NoLog(ec);
                    }
                }
            }
        }
        catch (System.Exception e100)
        {
            // Failures outside the per-attachment try, such as reading the attachments collection,
            // are passed to Logger.NoLog and do not reach the caller.
            Logger.NoLog(e100);
        }
        finally
        {
            ComGuard.Release(oAttachments, ResourceStrings.Get(-2120172735));
            oAttachments = null;

        }

        // These assignments run even after an outer failure, so info always ends up with a
        // (possibly empty) document list and prefixed extension string.
        sContent = sbContent.ToString();

        info.AttachmentExtensions = ResourceStrings.Get(-2120172298) + escapedfilenames;
        info.AttachmentsContent = sContent;
        info.AttachmentDocuments = docArray;
    }


    /// <summary>
    /// Strips leading and trailing asterisks, then dots: "*.txt" becomes ".txt" then "txt", and
    /// "*.tar.gz*" becomes "tar.gz". A null argument throws.
    /// </summary>
    public static string StripDecorations(string sExtension)
    {
        string theSTR = sExtension.Trim('*');
        return theSTR.Trim('.');
    }

    /// <summary>
    /// Builds one Document for a file on disk, extracting text when its extension is parsable and
    /// indexing mail-like files with sender, recipient and sent/received fields. On an exception,
    /// result is set to a resource string and the method returns whatever doc holds: null if the
    /// failure came before the Document was created, otherwise the partly filled document.
    /// </summary>
    public static Document CreateFileDocument(string FileName, string folderpath, string locationId, DateTime modifiedTime, DateTime createdTime, DateTime startTime, string extension, string sHash, DocumentFilter Filter, out string result, string SHA256, string numberString, int MaximumCharactersPreview, string PathForHashing, string storeName)
    {
        FileInfo inf = null;
        Document doc = null;
        result = string.Empty;

        try
        {
            string ThePath = System.IO.Path.Combine(folderpath, FileName);

            inf = new FileInfo(ThePath);
            // Access times are read before any extraction so they can be written back at the end.
            DateTime aTime = inf.LastAccessTime;
            DateTime aTimeUTC = inf.LastAccessTimeUtc;
            long FileSize = inf.Length;

            string Extension = inf.Extension;
            doc = new Document();
            result = string.Empty;

            IndexItem info = new IndexItem();

            // Text is only extracted for parsable extensions; otherwise SearchableContent stays at
            // its default and the preview field is built from that.
            if (Filter.IsTextParsable(Extension))
            {
                info.SearchableContent = TextExtractor.Extract(ThePath, ref info, 0, ResourceStrings.Get(-2120073807));
            }

            info.FileName = FileName;
            info.FullPath = ThePath;

            // The body holds the raw file name and a cleaned version of it, so name words are
            // searchable even for files with no extracted text.
            info.ContentBody = info.FileName + ResourceStrings.Get(-2120073807) + Support.ClearSearchItems(FileName);

            doc.Add(new Field(ResourceStrings.Get(-2120069725), info.BuildSearchText(), Field.Store.NO, Field.Index.ANALYZED));

            // IndexAsMail is read after TextExtractor.Extract received info by reference, so it
            // reflects whatever the extraction set on info.
            bool indexAsMail = info.IndexAsMail;
            string title = Support.GetContent(FileName);

            if (indexAsMail)
            {
                title = Support.GetContent(info.Subject);
                doc.Add(new Field(ResourceStrings.Get(-2120074161), Support.GetContent(info.SenderName), Field.Store.YES, Field.Index.ANALYZED));
                doc.Add(new Field(ResourceStrings.Get(-2120074190), Support.GetContent(info.RecipientNames), Field.Store.YES, Field.Index.ANALYZED));
                doc.Add(new Field(ResourceStrings.Get(-2120074196), Support.GetContent(info.SenderAddress), Field.Store.YES, Field.Index.ANALYZED));
                doc.Add(new Field(ResourceStrings.Get(-2120074219), Support.GetContent(info.Recipients), Field.Store.YES, Field.Index.ANALYZED));
                AddDateField(doc, info.SentTime, ResourceStrings.Get(-2120060595));
                AddDateField(doc, info.ReceivedTime, ResourceStrings.Get(-2120060624));
            }

            doc.Add(new Field(ResourceStrings.Get(-2120218816), ResourceStrings.Get(-2120078551), Field.Store.YES, Field.Index.ANALYZED));
            // The extension field name is written twice: once from the extension argument,
            // lowercased with a resource string removed, and once below from the file's own
            // extension via StripDecorations.
            doc.Add(new Field(ResourceStrings.Get(-2120074235), extension.ToLower().Replace(ResourceStrings.Get(-2120078425), string.Empty), Field.Store.YES, Field.Index.NOT_ANALYZED));
            doc.Add(new Field(ResourceStrings.Get(-2120059692), Support.GetContent(locationId), Field.Store.YES, ApplicationBase.TOKENIZE_LID));
            doc.Add(new Field(ResourceStrings.Get(-2120218766), Support.TrimText(info.SearchableContent, MaximumCharactersPreview), Field.Store.YES, Field.Index.ANALYZED));
            doc.Add(new Field(ResourceStrings.Get(-2120066699), Support.GetSearchableContent(ThePath, string.Empty), Field.Store.YES, Field.Index.ANALYZED));
            doc.Add(new Field(ResourceStrings.Get(-2120073779), Support.GetContent(ThePath), Field.Store.YES, Field.Index.NOT_ANALYZED));
            doc.Add(new Field(ResourceStrings.Get(-2120172705), Support.GetNormPathForIndex(Support.GetContent(ThePath)), Field.Store.NO, Field.Index.NOT_ANALYZED));
            doc.Add(new Field(ResourceStrings.Get(-2120047442), Support.GetContent(folderpath), Field.Store.YES, Field.Index.NOT_ANALYZED));
            doc.Add(new Field(ResourceStrings.Get(-2120073768), Support.GetContent(inf.Directory.Name), Field.Store.YES, Field.Index.ANALYZED));
            doc.Add(new Field(ResourceStrings.Get(-2120074131), title, Field.Store.YES, Field.Index.ANALYZED));
            doc.Add(new Field(ResourceStrings.Get(-2120218805), ResourceStrings.Get(-2120074091), Field.Store.YES, Field.Index.ANALYZED));
            doc.Add(new Field(ResourceStrings.Get(-2120074235), StripDecorations(Extension), Field.Store.YES, Field.Index.NOT_ANALYZED));
            doc.Add(new Field(ResourceStrings.Get(-2120172693), Support.GetSearchableContent(storeName, string.Empty), Field.Store.YES, Field.Index.ANALYZED));
            doc.Add(new Field(ResourceStrings.Get(-2120074120), Support.GetContent(storeName), Field.Store.YES, Field.Index.NOT_ANALYZED));
            doc.Add(new Field(ResourceStrings.Get(-2120060633), Support.GetContent(inf.Length.ToString()), Field.Store.YES, Field.Index.NOT_ANALYZED));
            doc.Add(new Field(ResourceStrings.Get(-2120074170), Support.GetContent(inf.Name), Field.Store.YES, Field.Index.ANALYZED));
            // The hash field takes PathForHashing exactly as passed; the folder builder computes
            // its value itself with PathHasher.
            doc.Add(new Field(ResourceStrings.Get(-2120047720), PathForHashing, Field.Store.YES, Field.Index.NOT_ANALYZED));

            // The sort date is the modified time, or the item date the extraction produced when
            // the file is indexed as mail.
            DateTime OINDEX = modifiedTime;

            if (info.IndexAsMail)
            {
                OINDEX = info.GetItemDate();
            }

            AddDateField(doc, DateTime.Now, ResourceStrings.Get(-2120060151));
            AddDateField(doc, OINDEX, ResourceStrings.Get(-2120074103));
            AddShortDateField(doc, OINDEX, ResourceStrings.Get(-2120218779));
            AddDateField(doc, modifiedTime, ResourceStrings.Get(-2120059717));
            AddDateField(doc, createdTime, ResourceStrings.Get(-2120059763));
            AddDateField(doc, startTime, ResourceStrings.Get(-2120218818));

            // Putting back the saved access times keeps indexing from showing up as a file access;
            // failures, for example on read-only media, are ignored.
            try
            {
                System.IO.File.SetLastAccessTime(ThePath, aTime);
                System.IO.File.SetLastAccessTimeUtc(ThePath, aTimeUTC);
            }
            catch (System.Exception)
            {
            }
        }


        catch (System.Exception ed)
        {
            result = ResourceStrings.Get(-2120172335);
            Logger.LogToFile(ResourceStrings.Get(-2120172337) + FileName + ResourceStrings.Get(-2120172359) + folderpath);
            Logger.LogToFile(ResourceStrings.Get(-2120172374), ed);

        }
        finally
        {
            inf = null;
        }
        return doc;
    }



    /// <summary>
    /// Builds one Document for a directory, with the folder name and path as searchable text, an
    /// empty preview, a hash computed from the path and the given dates. It returns null only if
    /// the failure happens before the Document is created; otherwise errors are logged and the
    /// partly built document is returned.
    /// </summary>
    public static Document CreateFolderDocument(string storeName, string folderpath, string locationId, DateTime modifiedTime, DateTime createdTime, DateTime startTime, string sHash)
    {
        Document doc = null;
        string result = string.Empty;

        try
        {
            DirectoryInfo inf = new DirectoryInfo(folderpath);
            DateTime aTime = inf.LastAccessTime;
            DateTime aTimeUTC = inf.LastAccessTimeUtc;
            

            doc = new Document();
            result = string.Empty;

            IndexItem info = new IndexItem();
            info.FileName = inf.Name;
            info.FullPath = folderpath;
            // The searchable form of the path is computed once and used for the path field; the
            // body builds another form with the separator resource string.
            string StringToIndex = Support.GetSearchableContent(folderpath, string.Empty);
            // The body is the folder name, the searchable path, and the raw path, each followed by
            // the separator, so both path forms feed BuildSearchText.
            info.ContentBody = info.FileName
                + ResourceStrings.Get(-2120073807)
                + Support.GetSearchableContent(folderpath, ResourceStrings.Get(-2120073807)) + ResourceStrings.Get(-2120073807) + folderpath + ResourceStrings.Get(-2120073807);

            doc.Add(new Field(ResourceStrings.Get(-2120069725), info.BuildSearchText(), Field.Store.NO, Field.Index.ANALYZED));
            doc.Add(new Field(ResourceStrings.Get(-2120218816), ResourceStrings.Get(-2120078551), Field.Store.YES, Field.Index.ANALYZED));
            doc.Add(new Field(ResourceStrings.Get(-2120074235), ResourceStrings.Get(-2120072903), Field.Store.YES, Field.Index.NOT_ANALYZED));
            doc.Add(new Field(ResourceStrings.Get(-2120059692), Support.GetContent(locationId), Field.Store.YES, ApplicationBase.TOKENIZE_LID));

            doc.Add(new Field(ResourceStrings.Get(-2120218766), string.Empty, Field.Store.YES, Field.Index.ANALYZED));
            doc.Add(new Field(ResourceStrings.Get(-2120066699), StringToIndex, Field.Store.YES, Field.Index.ANALYZED));
            doc.Add(new Field(ResourceStrings.Get(-2120073779), Support.GetContent(folderpath), Field.Store.YES, Field.Index.NOT_ANALYZED));
            doc.Add(new Field(ResourceStrings.Get(-2120172705), Support.GetNormPathForIndex(Support.GetContent(folderpath)), Field.Store.NO, Field.Index.NOT_ANALYZED));
            doc.Add(new Field(ResourceStrings.Get(-2120047442), Support.GetContent(folderpath), Field.Store.YES, Field.Index.NOT_ANALYZED));

            doc.Add(new Field(ResourceStrings.Get(-2120074131), Support.GetContent(info.FileName), Field.Store.YES, Field.Index.ANALYZED));
            doc.Add(new Field(ResourceStrings.Get(-2120218805), ResourceStrings.Get(-2120074091), Field.Store.YES, Field.Index.ANALYZED));

            doc.Add(new Field(ResourceStrings.Get(-2120074235), ResourceStrings.Get(-2120072903), Field.Store.YES, Field.Index.NOT_ANALYZED));

            doc.Add(new Field(ResourceStrings.Get(-2120073768), Support.GetContent(inf.Name), Field.Store.YES, Field.Index.ANALYZED));
            doc.Add(new Field(ResourceStrings.Get(-2120172693), Support.GetSearchableContent(storeName, string.Empty), Field.Store.YES, Field.Index.ANALYZED));
            doc.Add(new Field(ResourceStrings.Get(-2120074120), Support.GetContent(storeName), Field.Store.YES, Field.Index.NOT_ANALYZED));
            // The size field holds a resource string instead of a byte count, since a folder has
            // no length.
            doc.Add(new Field(ResourceStrings.Get(-2120060633), ResourceStrings.Get(-2120059210), Field.Store.YES, Field.Index.NOT_ANALYZED));

            doc.Add(new Field(ResourceStrings.Get(-2120074170), Support.GetContent(inf.Name), Field.Store.YES, Field.Index.ANALYZED));
            // Unlike CreateFileDocument, the path hash here is computed from folderpath itself.
            doc.Add(new Field(ResourceStrings.Get(-2120047720), PathHasher.ComputeHash(folderpath), Field.Store.YES, Field.Index.NOT_ANALYZED));


            // Folders have no item date, so the modified time is always the sort date.
            DateTime OINDEX = modifiedTime;

            
            AddDateField(doc, DateTime.Now, ResourceStrings.Get(-2120060151));
            AddDateField(doc, OINDEX, ResourceStrings.Get(-2120074103));
            AddShortDateField(doc, OINDEX, ResourceStrings.Get(-2120218779));
            AddDateField(doc, modifiedTime, ResourceStrings.Get(-2120059717));
            AddDateField(doc, createdTime, ResourceStrings.Get(-2120059763));
            AddDateField(doc, startTime, ResourceStrings.Get(-2120218818));

            // The access times read at the start are written back after indexing; any failure
            // while doing so is ignored.
            try
            {
                DirectoryInfo feInfo = new DirectoryInfo(folderpath);
                DateTime eLocalLastAccess = feInfo.LastAccessTime;
                DateTime dtIT = feInfo.LastAccessTimeUtc;
                if (eLocalLastAccess != aTime)
                {
                    System.IO.File.SetLastAccessTime(folderpath, aTime);
                }

                if (dtIT != aTime)
                {
                    System.IO.File.SetLastAccessTimeUtc(folderpath, aTimeUTC);
                }
            }
            catch (System.Exception)
            {
            }

        }
        catch (System.Exception ed)
        {
            // result is set but never leaves this method, so callers can only tell a failure by a
            // null return or by the log.
            result = ResourceStrings.Get(-2120172335);
            Logger.LogToFile(ResourceStrings.Get(-2120172415) + folderpath);
            Logger.LogToFile(ResourceStrings.Get(-2120172431), ed);

        }

        return doc;
    }
}
