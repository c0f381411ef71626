/*
 * Subclasses the generated service client and answers searches locally with generated documents
 * instead of a server round trip. Search waits one second, then builds MAX Lucene Documents
 * through CreateExampleDocument and turns each into an LSDocument with fromLocalToServerDocument,
 * which copies known fields as UTF-8 byte arrays. GetMaxDocs reports the same MAX, so the count a
 * caller is told matches the count Search returns. Nothing is kept between calls apart from the
 * static MAX and three settable properties.
 */
using System;
using System.Text;
using Lucene.Net.Documents;
using System.Net;
namespace Belmetra.Indexing
{
    public class BelmetraServiceFAKE : Belmetra.ServiceReference1.BelmetraServiceClient
    {
        /// <summary>
        /// constructor
        /// </summary>
        public BelmetraServiceFAKE()
            : base()
        {

        }


        /// <summary>
        /// Result size shared by Search and GetMaxDocs: it sets the array length, the loop bound,
        /// Total and the value GetMaxDocs reports. It is static and not readonly, so every instance
        /// sees the same value.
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
        /// Returns the same kind of result on every call: MAX documents whose fields depend only on
        /// their position i and the current time. Total equals the array length and MoreAvailable
        /// is false, so a caller that pages on MoreAvailable stops after this single result.
        /// </summary>
        internal Belmetra.ServiceReference1.ServerSearchResult Search(string p, string p_2, Belmetra.ServiceReference1.View currentView)
        {
            Belmetra.ServiceReference1.ServerSearchResult result = new Belmetra.ServiceReference1.ServerSearchResult();

            // Blocks the calling thread for 1000 ms before any work is done, so a caller on a UI
            // thread stays unresponsive for that second.
            System.Threading.Thread.Sleep(1000);
            // The array is sized to MAX and every slot is filled below. The conversion returns an
            // empty LSDocument rather than null when it fails, so no slot is left null.
            result.Documents = new Belmetra.ServiceReference1.LSDocument[MAX];
            for (int i = 0; i < MAX; i++ )
            {
                // Passes i both as a number and, as text, as the conversation index, so document
                // 42 gets ConversationIndex "42" and FirstName "42". DateTime.Now is read again
                // for each document, so dates may differ slightly across the thousand.
                Document doc = CreateExampleDocument(i, i.ToString(), DateTime.Now);
                Belmetra.ServiceReference1.LSDocument serverDoc = fromLocalToServerDocument(doc);
                result.Documents[i] = serverDoc;
            }
            // A one-byte array, so TopFieldDocs is non-null even though nothing is written into it
            // here.
            result.TopFieldDocs = new byte[1];
            result.Total = MAX;
            result.MoreAvailable = false;
            return result;
        }


        /// <summary>
        /// Reports MAX and marks it as specified; both outputs are set on every call.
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
        static Belmetra.ServiceReference1.LSDocument fromLocalToServerDocument(Document doc)
        {
            // Copies each field name listed below from the Lucene Document into the LSDocument
            // property of the same name, as the UTF-8 bytes of the field's string value. For
            // example, Subject "Dravanix7" becomes 9 bytes, while a non-ASCII character such as
            // "é" takes 2. Fields not on the list are dropped, and a listed field the document
            // lacks leaves its property at the default. GetField is looked up twice per field,
            // once to test and once to read.
            try
            {
                Belmetra.ServiceReference1.LSDocument lsDoc = new Belmetra.ServiceReference1.LSDocument();
                // Every block follows this pattern. If a present field's GetStringValue returns
                // null, Encoding.UTF8.GetBytes throws ArgumentNullException and the catch below
                // discards everything copied so far.
                if (doc.GetField("ADUsers") != null)
                {
                    lsDoc.ADUsers = Encoding.UTF8.GetBytes(doc.GetField("ADUsers").GetStringValue());
                }
                if (doc.GetField("ArchiveID") != null)
                {
                    lsDoc.ArchiveID = Encoding.UTF8.GetBytes(doc.GetField("ArchiveID").GetStringValue());
                }
                if (doc.GetField("Attachment") != null)
                {
                    lsDoc.Attachment = Encoding.UTF8.GetBytes(doc.GetField("Attachment").GetStringValue());
                }
                if (doc.GetField("AttachmentIndex") != null)
                {
                    lsDoc.AttachmentIndex = Encoding.UTF8.GetBytes(doc.GetField("AttachmentIndex").GetStringValue());
                }

                if (doc.GetField("Birthday") != null)
                {
                    lsDoc.Birthday = Encoding.UTF8.GetBytes(doc.GetField("Birthday").GetStringValue());
                }

                if (doc.GetField("Body") != null)
                {
                    lsDoc.Body = Encoding.UTF8.GetBytes(doc.GetField("Body").GetStringValue());
                }

                if (doc.GetField("Categories") != null)
                {
                    lsDoc.Categories = Encoding.UTF8.GetBytes(doc.GetField("Categories").GetStringValue());
                }

                if (doc.GetField("Company") != null)
                {
                    lsDoc.Company = Encoding.UTF8.GetBytes(doc.GetField("Company").GetStringValue());
                }
                if (doc.GetField("ConversationIndex") != null)
                {
                    lsDoc.ConversationIndex = Encoding.UTF8.GetBytes(doc.GetField("ConversationIndex").GetStringValue());
                }
                if (doc.GetField("CreationDate") != null)
                {
                    lsDoc.CreationDate = Encoding.UTF8.GetBytes(doc.GetField("CreationDate").GetStringValue());
                }
                if (doc.GetField("DateLong") != null)
                {
                    lsDoc.DateLong = Encoding.UTF8.GetBytes(doc.GetField("DateLong").GetStringValue());
                }

                if (doc.GetField("DateShort") != null)
                {
                    lsDoc.DateShort = Encoding.UTF8.GetBytes(doc.GetField("DateShort").GetStringValue());
                }
                if (doc.GetField("Debug") != null)
                {
                    lsDoc.Debug = Encoding.UTF8.GetBytes(doc.GetField("Debug").GetStringValue());
                }
                if (doc.GetField("DueDate") != null)
                {
                    lsDoc.DueDate = Encoding.UTF8.GetBytes(doc.GetField("DueDate").GetStringValue());
                }
                if (doc.GetField("EntryID") != null)
                {
                    lsDoc.EntryID = Encoding.UTF8.GetBytes(doc.GetField("EntryID").GetStringValue());
                }
                // Extension is read here and read again below for ItemFileExtension, so both
                // properties receive identical bytes.
                if (doc.GetField("Extension") != null)
                {
                    lsDoc.Extension = Encoding.UTF8.GetBytes(doc.GetField("Extension").GetStringValue());
                }

                if (doc.GetField("Filename") != null)
                {
                    lsDoc.Filename = Encoding.UTF8.GetBytes(doc.GetField("Filename").GetStringValue());
                }

                if (doc.GetField("FirstName") != null)
                {
                    lsDoc.FirstName = Encoding.UTF8.GetBytes(doc.GetField("FirstName").GetStringValue());
                }
                if (doc.GetField("FolderID") != null)
                {
                    lsDoc.FolderID = Encoding.UTF8.GetBytes(doc.GetField("FolderID").GetStringValue());
                }
                if (doc.GetField("From") != null)
                {
                    lsDoc.From = Encoding.UTF8.GetBytes(doc.GetField("From").GetStringValue());
                }
                if (doc.GetField("FromDisplay") != null)
                {
                    lsDoc.FromDisplay = Encoding.UTF8.GetBytes(doc.GetField("FromDisplay").GetStringValue());
                }
                if (doc.GetField("IndexDate") != null)
                {
                    lsDoc.IndexDate = Encoding.UTF8.GetBytes(doc.GetField("IndexDate").GetStringValue());
                }

                if (doc.GetField("IndexSource") != null)
                {
                    lsDoc.IndexSource = Encoding.UTF8.GetBytes(doc.GetField("IndexSource").GetStringValue());
                }
                // Same source field as the Extension block above, so ItemFileExtension never gets
                // a value of its own.
                if (doc.GetField("Extension") != null)
                {
                    lsDoc.ItemFileExtension = Encoding.UTF8.GetBytes(doc.GetField("Extension").GetStringValue());
                }
                if (doc.GetField("ItemHasAttachments") != null)
                {
                    lsDoc.ItemHasAttachments = Encoding.UTF8.GetBytes(doc.GetField("ItemHasAttachments").GetStringValue());
                }
                if (doc.GetField("ItemKind") != null)
                {
                    lsDoc.ItemKind = Encoding.UTF8.GetBytes(doc.GetField("ItemKind").GetStringValue());
                }
                if (doc.GetField("ItemType") != null)
                {
                    lsDoc.ItemType = Encoding.UTF8.GetBytes(doc.GetField("ItemType").GetStringValue());
                }
                if (doc.GetField("LastAccessDate") != null)
                {
                    lsDoc.LastAccessDate = Encoding.UTF8.GetBytes(doc.GetField("LastAccessDate").GetStringValue());
                }
                if (doc.GetField("LID") != null)
                {
                    lsDoc.LID = Encoding.UTF8.GetBytes(doc.GetField("LID").GetStringValue());
                }
                if (doc.GetField("LocalPathUNC") != null)
                {
                    lsDoc.LocalPathUNC = Encoding.UTF8.GetBytes(doc.GetField("LocalPathUNC").GetStringValue());
                }

                if (doc.GetField("Location") != null)
                {
                    lsDoc.Location = Encoding.UTF8.GetBytes(doc.GetField("Location").GetStringValue());
                }
                if (doc.GetField("BelmetraFileID") != null)
                {
                    lsDoc.BelmetraFileID = Encoding.UTF8.GetBytes(doc.GetField("BelmetraFileID").GetStringValue());
                }
                if (doc.GetField("Mailfolder") != null)
                {
                    lsDoc.Mailfolder = Encoding.UTF8.GetBytes(doc.GetField("Mailfolder").GetStringValue());
                }
                if (doc.GetField("ModificationDate") != null)
                {
                    lsDoc.ModificationDate = Encoding.UTF8.GetBytes(doc.GetField("ModificationDate").GetStringValue());
                }
                if (doc.GetField("Name") != null)
                {
                    lsDoc.Name = Encoding.UTF8.GetBytes(doc.GetField("Name").GetStringValue());
                }
                if (doc.GetField("Path") != null)
                {
                    lsDoc.Path = Encoding.UTF8.GetBytes(doc.GetField("Path").GetStringValue());
                }
                // PathUNTOKENED is a separate field from Path. Each is copied only if the document
                // carries it, so one can be set while the other stays at its default.
                if (doc.GetField("PathUNTOKENED") != null)
                {
                    lsDoc.PathUNTOKENED = Encoding.UTF8.GetBytes(doc.GetField("PathUNTOKENED").GetStringValue());
                }
                if (doc.GetField("Phone") != null)
                {
                    lsDoc.Phone = Encoding.UTF8.GetBytes(doc.GetField("Phone").GetStringValue());
                }

                if (doc.GetField("PSTPath") != null)
                {
                    lsDoc.PSTPath = Encoding.UTF8.GetBytes(doc.GetField("PSTPath").GetStringValue());
                }
                if (doc.GetField("PSTPathUNC") != null)
                {
                    lsDoc.PSTPathUNC = Encoding.UTF8.GetBytes(doc.GetField("PSTPathUNC").GetStringValue());
                }

                if (doc.GetField("Received") != null)
                {
                    lsDoc.Received = Encoding.UTF8.GetBytes(doc.GetField("Received").GetStringValue());
                }
                if (doc.GetField("Sensitivity") != null)
                {
                    lsDoc.Sensitivity = Encoding.UTF8.GetBytes(doc.GetField("Sensitivity").GetStringValue());
                }
                if (doc.GetField("Sent") != null)
                {
                    lsDoc.Sent = Encoding.UTF8.GetBytes(doc.GetField("Sent").GetStringValue());
                }
                if (doc.GetField("Size") != null)
                {
                    lsDoc.Size = Encoding.UTF8.GetBytes(doc.GetField("Size").GetStringValue());
                }
                if (doc.GetField("StartTime") != null)
                {
                    lsDoc.StartTime = Encoding.UTF8.GetBytes(doc.GetField("StartTime").GetStringValue());
                }

                if (doc.GetField("StoreEntryID") != null)
                {
                    lsDoc.StoreEntryID = Encoding.UTF8.GetBytes(doc.GetField("StoreEntryID").GetStringValue());
                }
                if (doc.GetField("StoreName") != null)
                {
                    lsDoc.StoreName = Encoding.UTF8.GetBytes(doc.GetField("StoreName").GetStringValue());
                }
                if (doc.GetField("Subject") != null)
                {
                    lsDoc.Subject = Encoding.UTF8.GetBytes(doc.GetField("Subject").GetStringValue());
                }
                if (doc.GetField("Text") != null)
                {
                    lsDoc.Text = Encoding.UTF8.GetBytes(doc.GetField("Text").GetStringValue());
                }
                if (doc.GetField("To") != null)
                {
                    lsDoc.To = Encoding.UTF8.GetBytes(doc.GetField("To").GetStringValue());
                }
                if (doc.GetField("ToDisplay") != null)
                {
                    lsDoc.ToDisplay = Encoding.UTF8.GetBytes(doc.GetField("ToDisplay").GetStringValue());
                }

                // Reached only when every listed field converted without an exception.
                return lsDoc;
            }
            catch (Exception)
            {

            }
            // Any exception above ends here. A fresh LSDocument with every property at its default
            // replaces the partly filled one, and the caller cannot tell it apart from a document
            // that had none of the fields.
            return new Belmetra.ServiceReference1.LSDocument();
        }

        /// <summary>
        /// Builds one sample document. It has two Subject fields, "Dravanix"+i first and then
        /// "Meeting"+i. The conversion above keeps only the first of these.
        /// </summary>
        private static Document CreateExampleDocument(int i, string conversationindex, DateTime lDate)
        {
            // For i = 7 from Search, the document holds ConversationIndex "7", FirstName "7", two
            // Subject fields and ItemType "IPM.Nothing", plus whatever MailIndexer.AddDateField
            // adds for DateLong.
            Document doc = new Document();
            doc.Add(new Field("ConversationIndex", conversationindex, Field.Store.YES, Field.Index.ANALYZED));
            doc.Add(new Field("FirstName", i.ToString(), Field.Store.YES, Field.Index.ANALYZED));
            doc.Add(new Field("Subject", "Dravanix" + i.ToString(), Field.Store.YES, Field.Index.ANALYZED));
            doc.Add(new Field("Subject", "Meeting" + i.ToString(), Field.Store.YES, Field.Index.ANALYZED));
            // ItemType is the same text for every generated document, so all MAX results share one
            // type.
            doc.Add(new Field("ItemType", "IPM.Nothing", Field.Store.YES, Field.Index.ANALYZED));
            // A field this helper adds reaches the LSDocument only if its name is in the
            // conversion's list; a field under any other name is dropped.
            MailIndexer.AddDateField(doc, lDate, "DateLong");
            return doc;
        }

    }

}
