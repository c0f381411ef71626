using System;
using System.Text;
using Lucene.Net.Documents;
using System.Net;
namespace Belmetra.Indexing
{
    /// <summary>
    /// Returns generated sample results instead of querying a server. Timeout, Credentials and Url
    /// are stored but never read by the members shown here.
    /// </summary>
    public class BelmetraServiceFAKE : Belmetra.Gateway.BelmetraService
    {
        /// <summary>
        /// constructor
        /// </summary>
        public BelmetraServiceFAKE()
            : base()
        {

        }


        /// <summary>
        /// Number of sample documents per search, and also the value GetMaxDocs reports, so both
        /// always agree.
        /// </summary>
        private static int MAX = 1000;


        public int Timeout
        {
            get;
            set;
        }

        public System.Net.ICredentials Credentials
        {
            get;
            set;
        }

        public string Url
        {
            get;
            set;
        }

        /// <summary>
        /// Ignores the query strings and currentView. It always builds MAX documents numbered 0 to
        /// MAX-1, each dated at the moment of the call.
        /// </summary>
        internal Belmetra.Gateway.ServerSearchResult Search(string p, string p_2, Belmetra.Gateway.View currentView)
        {
            Belmetra.Gateway.ServerSearchResult result = new Belmetra.Gateway.ServerSearchResult();

            // Blocks the calling thread for one second before returning, so callers see a delay on
            // every search.
            System.Threading.Thread.Sleep(1000);
            result.Documents = new Belmetra.Gateway.LSDocument[MAX];
            for (int i = 0; i < MAX; i++ )
            {
                // The loop index doubles as the conversation index text. Document 7 gets
                // ConversationIndex "7" and FirstName "7".
                Document doc = CreateExampleDocument(i, i.ToString(), DateTime.Now);
                Belmetra.Gateway.LSDocument serverDoc = fromLocalToServerDocument(doc);
                result.Documents[i] = serverDoc;
            }
            // A single zero byte stands in for the sorted hit data. It carries no usable sort
            // information.
            result.TopFieldDocs = new byte[1];
            // Total equals the array length, and MoreAvailable is false, so callers have no
            // further pages to request.
            result.Total = MAX;
            result.MoreAvailable = false;
            return result;
        }


        /// <summary>
        /// Always reports MAX with specified set to true, whatever state the service is in.
        /// </summary>
        internal void GetMaxDocs(out int result, out bool specified)
        {
            result = MAX;
            specified = true;
        }

        /// <summary>
        /// Convert a local Document into an LSDocument
        /// </summary>
        /// <param name="doc"></param>
        /// <returns></returns>
        static Belmetra.Gateway.LSDocument fromLocalToServerDocument(Document doc)
        {
            // Every field present in the Lucene document is copied as UTF-8 bytes of its stored
            // string. A field that is absent leaves the matching LSDocument member untouched.
            try
            {
                Belmetra.Gateway.LSDocument lsDoc = new Belmetra.Gateway.LSDocument();
                // GetField returns only the first field of a name. A document with two Subject
                // fields therefore passes on only the first one.
                if (doc.GetField("ADUsers") != null)
                {
                    lsDoc.ADUsers = Encoding.UTF8.GetBytes(doc.GetField("ADUsers").StringValue());
                }
                if (doc.GetField("ArchiveID") != null)
                {
                    lsDoc.ArchiveID = Encoding.UTF8.GetBytes(doc.GetField("ArchiveID").StringValue());
                }
                if (doc.GetField("Attachment") != null)
                {
                    lsDoc.Attachment = Encoding.UTF8.GetBytes(doc.GetField("Attachment").StringValue());
                }
                if (doc.GetField("AttachmentIndex") != null)
                {
                    lsDoc.AttachmentIndex = Encoding.UTF8.GetBytes(doc.GetField("AttachmentIndex").StringValue());
                }

                if (doc.GetField("Birthday") != null)
                {
                    lsDoc.Birthday = Encoding.UTF8.GetBytes(doc.GetField("Birthday").StringValue());
                }

                if (doc.GetField("Body") != null)
                {
                    lsDoc.Body = Encoding.UTF8.GetBytes(doc.GetField("Body").StringValue());
                }

                if (doc.GetField("Categories") != null)
                {
                    lsDoc.Categories = Encoding.UTF8.GetBytes(doc.GetField("Categories").StringValue());
                }

                if (doc.GetField("Company") != null)
                {
                    lsDoc.Company = Encoding.UTF8.GetBytes(doc.GetField("Company").StringValue());
                }
                if (doc.GetField("ConversationIndex") != null)
                {
                    lsDoc.ConversationIndex = Encoding.UTF8.GetBytes(doc.GetField("ConversationIndex").StringValue());
                }
                if (doc.GetField("CreationDate") != null)
                {
                    lsDoc.CreationDate = Encoding.UTF8.GetBytes(doc.GetField("CreationDate").StringValue());
                }
                if (doc.GetField("DateLong") != null)
                {
                    lsDoc.DateLong = Encoding.UTF8.GetBytes(doc.GetField("DateLong").StringValue());
                }

                if (doc.GetField("DateShort") != null)
                {
                    lsDoc.DateShort = Encoding.UTF8.GetBytes(doc.GetField("DateShort").StringValue());
                }
                if (doc.GetField("Debug") != null)
                {
                    lsDoc.Debug = Encoding.UTF8.GetBytes(doc.GetField("Debug").StringValue());
                }
                if (doc.GetField("DueDate") != null)
                {
                    lsDoc.DueDate = Encoding.UTF8.GetBytes(doc.GetField("DueDate").StringValue());
                }
                if (doc.GetField("EntryID") != null)
                {
                    lsDoc.EntryID = Encoding.UTF8.GetBytes(doc.GetField("EntryID").StringValue());
                }
                if (doc.GetField("Extension") != null)
                {
                    lsDoc.Extension = Encoding.UTF8.GetBytes(doc.GetField("Extension").StringValue());
                }

                if (doc.GetField("Filename") != null)
                {
                    lsDoc.Filename = Encoding.UTF8.GetBytes(doc.GetField("Filename").StringValue());
                }

                if (doc.GetField("FirstName") != null)
                {
                    lsDoc.FirstName = Encoding.UTF8.GetBytes(doc.GetField("FirstName").StringValue());
                }
                if (doc.GetField("FolderID") != null)
                {
                    lsDoc.FolderID = Encoding.UTF8.GetBytes(doc.GetField("FolderID").StringValue());
                }
                if (doc.GetField("From") != null)
                {
                    lsDoc.From = Encoding.UTF8.GetBytes(doc.GetField("From").StringValue());
                }
                if (doc.GetField("FromDisplay") != null)
                {
                    lsDoc.FromDisplay = Encoding.UTF8.GetBytes(doc.GetField("FromDisplay").StringValue());
                }
                if (doc.GetField("IndexDate") != null)
                {
                    lsDoc.IndexDate = Encoding.UTF8.GetBytes(doc.GetField("IndexDate").StringValue());
                }

                if (doc.GetField("IndexSource") != null)
                {
                    lsDoc.IndexSource = Encoding.UTF8.GetBytes(doc.GetField("IndexSource").StringValue());
                }
                // The Extension field fills both Extension and ItemFileExtension, so both always
                // hold the same bytes.
                if (doc.GetField("Extension") != null)
                {
                    lsDoc.ItemFileExtension = Encoding.UTF8.GetBytes(doc.GetField("Extension").StringValue());
                }
                if (doc.GetField("ItemHasAttachments") != null)
                {
                    lsDoc.ItemHasAttachments = Encoding.UTF8.GetBytes(doc.GetField("ItemHasAttachments").StringValue());
                }
                if (doc.GetField("ItemKind") != null)
                {
                    lsDoc.ItemKind = Encoding.UTF8.GetBytes(doc.GetField("ItemKind").StringValue());
                }
                if (doc.GetField("ItemType") != null)
                {
                    lsDoc.ItemType = Encoding.UTF8.GetBytes(doc.GetField("ItemType").StringValue());
                }
                if (doc.GetField("LastAccessDate") != null)
                {
                    lsDoc.LastAccessDate = Encoding.UTF8.GetBytes(doc.GetField("LastAccessDate").StringValue());
                }
                if (doc.GetField("LID") != null)
                {
                    lsDoc.LID = Encoding.UTF8.GetBytes(doc.GetField("LID").StringValue());
                }
                if (doc.GetField("LocalPathUNC") != null)
                {
                    lsDoc.LocalPathUNC = Encoding.UTF8.GetBytes(doc.GetField("LocalPathUNC").StringValue());
                }

                if (doc.GetField("Location") != null)
                {
                    lsDoc.Location = Encoding.UTF8.GetBytes(doc.GetField("Location").StringValue());
                }
                if (doc.GetField("BelmetraFileID") != null)
                {
                    lsDoc.BelmetraFileID = Encoding.UTF8.GetBytes(doc.GetField("BelmetraFileID").StringValue());
                }
                if (doc.GetField("Mailfolder") != null)
                {
                    lsDoc.Mailfolder = Encoding.UTF8.GetBytes(doc.GetField("Mailfolder").StringValue());
                }
                if (doc.GetField("ModificationDate") != null)
                {
                    lsDoc.ModificationDate = Encoding.UTF8.GetBytes(doc.GetField("ModificationDate").StringValue());
                }
                if (doc.GetField("Name") != null)
                {
                    lsDoc.Name = Encoding.UTF8.GetBytes(doc.GetField("Name").StringValue());
                }
                if (doc.GetField("Path") != null)
                {
                    lsDoc.Path = Encoding.UTF8.GetBytes(doc.GetField("Path").StringValue());
                }
                if (doc.GetField("PathUNTOKENED") != null)
                {
                    lsDoc.PathUNTOKENED = Encoding.UTF8.GetBytes(doc.GetField("PathUNTOKENED").StringValue());
                }
                if (doc.GetField("Phone") != null)
                {
                    lsDoc.Phone = Encoding.UTF8.GetBytes(doc.GetField("Phone").StringValue());
                }

                if (doc.GetField("PSTPath") != null)
                {
                    lsDoc.PSTPath = Encoding.UTF8.GetBytes(doc.GetField("PSTPath").StringValue());
                }
                if (doc.GetField("PSTPathUNC") != null)
                {
                    lsDoc.PSTPathUNC = Encoding.UTF8.GetBytes(doc.GetField("PSTPathUNC").StringValue());
                }

                if (doc.GetField("Received") != null)
                {
                    lsDoc.Received = Encoding.UTF8.GetBytes(doc.GetField("Received").StringValue());
                }
                if (doc.GetField("Sensitivity") != null)
                {
                    lsDoc.Sensitivity = Encoding.UTF8.GetBytes(doc.GetField("Sensitivity").StringValue());
                }
                if (doc.GetField("Sent") != null)
                {
                    lsDoc.Sent = Encoding.UTF8.GetBytes(doc.GetField("Sent").StringValue());
                }
                if (doc.GetField("Size") != null)
                {
                    lsDoc.Size = Encoding.UTF8.GetBytes(doc.GetField("Size").StringValue());
                }
                if (doc.GetField("StartTime") != null)
                {
                    lsDoc.StartTime = Encoding.UTF8.GetBytes(doc.GetField("StartTime").StringValue());
                }

                if (doc.GetField("StoreEntryID") != null)
                {
                    lsDoc.StoreEntryID = Encoding.UTF8.GetBytes(doc.GetField("StoreEntryID").StringValue());
                }
                if (doc.GetField("StoreName") != null)
                {
                    lsDoc.StoreName = Encoding.UTF8.GetBytes(doc.GetField("StoreName").StringValue());
                }
                if (doc.GetField("Subject") != null)
                {
                    lsDoc.Subject = Encoding.UTF8.GetBytes(doc.GetField("Subject").StringValue());
                }
                if (doc.GetField("Text") != null)
                {
                    lsDoc.Text = Encoding.UTF8.GetBytes(doc.GetField("Text").StringValue());
                }
                if (doc.GetField("To") != null)
                {
                    lsDoc.To = Encoding.UTF8.GetBytes(doc.GetField("To").StringValue());
                }
                if (doc.GetField("ToDisplay") != null)
                {
                    lsDoc.ToDisplay = Encoding.UTF8.GetBytes(doc.GetField("ToDisplay").StringValue());
                }

                return lsDoc;
            }
            catch (Exception)
            {

            }
            // Any exception during the copy yields an empty LSDocument, and fields converted
            // before the failure are discarded.
            return new Belmetra.Gateway.LSDocument();
        }

        /// <summary>
        /// Builds one sample document. It has two Subject fields, "Dravanix"+i first and then
        /// "Meeting"+i. The conversion above keeps only the first of these.
        /// </summary>
        private static Document CreateExampleDocument(int i, string conversationindex, DateTime lDate)
        {
            Document doc = new Document();
            doc.Add(new Field("ConversationIndex", conversationindex, Field.Store.YES, Field.Index.TOKENIZED));
            doc.Add(new Field("FirstName", i.ToString(), Field.Store.YES, Field.Index.TOKENIZED));
            doc.Add(new Field("Subject", "Dravanix" + i.ToString(), Field.Store.YES, Field.Index.TOKENIZED));
            doc.Add(new Field("Subject", "Meeting" + i.ToString(), Field.Store.YES, Field.Index.TOKENIZED));
            doc.Add(new Field("ItemType", "IPM.Nothing", Field.Store.YES, Field.Index.TOKENIZED));
            // The date is added through the service's shared helper under the DateLong name, so
            // the sample matches the layout of real index entries.
            BelmetraService.AddDateToIndex(doc, lDate, "DateLong");
            return doc;
        }

    }

}
