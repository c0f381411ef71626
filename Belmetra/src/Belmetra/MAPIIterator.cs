/*
 * Walks the messages of a mail folder one at a time and turns each into a list of Lucene
 * documents, along with its dates and identifiers. Init picks one of two modes. Fast mode reads
 * rows from a MAPI table sorted by LastModificationTime. The other mode fetches full items by
 * index, counting down. IsFinished judges the end from the state that the last GetNextDocument
 * call left, and Release frees the table.
 */
using System;
using System.Collections;
using Outlook = Microsoft.Office.Interop.Outlook;
using Redemption;
using Microsoft.Win32;
using Lucene.Net.Index;
using Lucene.Net.Documents;

namespace Belmetra
{
    /// <summary>
    /// Iterate over messages in a MAPI folder
    /// </summary>
    public class MAPIIterator
    {
        /// <summary>
        /// Chooses table mode over per-item mode; Init overwrites it.
        /// </summary>
        private bool fast = true;

        /// <summary>
        /// tableCOM is only created in fast mode, while itemsCOM holds the folder items in both
        /// modes.
        /// </summary>
        Redemption.MAPITable tableCOM;
        Redemption.RDOItems itemsCOM;

        /// <summary>
        /// Holds the last row fetched; it is null once the table is exhausted, which IsFinished
        /// relies on.
        /// </summary>
        object[] row; // for faster access
        int ii; // index in the old, slow mode
        int itemsCount; // dtto

        /// <summary>
        /// Returns false, after logging the exception message, when table setup or sorting throws.
        /// </summary>
        internal bool Init(Redemption.RDOItems pitemsCOM, bool pFast)
        {
            itemsCOM = pitemsCOM;
            fast = pFast;

            if (fast)
            {
                try
                {
                    tableCOM = new Redemption.MAPITable();
                    tableCOM.Item = itemsCOM;
                    // The columns come from IndexerItem, the same class whose ReadFromMAPIRow
                    // later parses each row.
                    tableCOM.Columns = IndexerItem.GetMAPIColumns();
                    tableCOM.Sort("LastModificationTime", true);
                    tableCOM.GoToFirst();
                }
                catch (Exception exc)
                {
                    Logger.LogToFile("Table " + exc.Message);
                    return false;
                }
            }
            else
            {
                try
                {
                    // We have to do this in reverse sorted order since the modification time may 
                    // be updated as we add ItemProperties. 
                    itemsCOM.Sort("LastModificationTime", false);
                    itemsCount = itemsCOM.Count;
                }
                catch (Exception exc)
                {
                    Logger.LogToFile("Sort " + exc.Message);
                    return false;
                }
                // Starts at the last index: with Count 3, items 3, 2 and 1 are read, then ii is 0
                // and IsFinished is true; an empty folder finishes at once.
                ii = itemsCount;
            }

            return true;
        }

        /// <summary>
        /// Returns the documents for one message and fills the out values; when a step throws, the
        /// error is logged and the outputs keep their MinValue or empty defaults unless they were
        /// already set.
        /// </summary>
        internal ArrayList GetNextDocument(StoreSyncInfo syncInfo, MajorSettings settings, out DateTime creationDate, 
            out DateTime modificationDate, out DateTime sentDate, out string entryID, out string lid, out string conversationIndex, 
            ArrayList profileAddresses, AddressBook myAddressBook, Redemption.RDOSession redemptionSessionCOM)
        {
            creationDate = DateTime.MinValue;
            modificationDate = DateTime.MinValue;
            sentDate = DateTime.MinValue;
            entryID = "";
            lid = "";
            conversationIndex = "";
            ArrayList luceneDocs = new ArrayList();

            if (fast)
            {
                try
                {
                    row = (object[])tableCOM.GetRow();

                    // A null row means the table has no more rows, so an empty list is returned.
                    if (row == null)
                        return new ArrayList();

                    IndexerItem item = IndexerItem.ReadFromMAPIRow(row);

                    luceneDocs = MailIndexer.CreateOutlookDocumentFast(item, syncInfo, settings, profileAddresses, myAddressBook, redemptionSessionCOM);

                    creationDate = item.CreationDate;
                    modificationDate = item.ModificationDate;
                    sentDate = item.Sent;
                    entryID = item.EntryID;
                    lid = item.LID;
                    conversationIndex = item.ConversationIndex;
                }
                catch (Exception exc)
                {
                    Logger.LogToFile("Fast", exc);
                }
            }
            else
            {
                RDOMail itemCOM = null;
                try
                {
                    itemCOM = itemsCOM.Item(ii);
                    // The item is registered for release and also released directly in the finally
                    // block.
                    COMSupport.AddCOMObjectToRelease(itemCOM);

                    luceneDocs = MailIndexer.BuildMailDocuments(itemCOM, syncInfo, settings, out creationDate, out modificationDate, 
                        out sentDate, out lid, out entryID, out conversationIndex, profileAddresses, myAddressBook, true);
                }
                catch (Exception exc)
                {
                    Logger.LogToFile("Full", exc);
                }
                finally
                {
                    COMSupport.ReleaseCOM(itemCOM);
                    itemCOM = null;
                }
                // The decrement sits outside the try, so a failing item is skipped rather than
                // read again.
                ii--;
            }

            return luceneDocs;
        }

        /// <summary>
        /// Only fast mode keeps a COM table across calls; per-item mode releases each item as it
        /// goes.
        /// </summary>
        internal void Release()
        {
            if (fast)
            {
                COMSupport.ReleaseCOM(tableCOM);
                tableCOM = null;
                row = null;
            }
        }

        internal bool IsFinished()
        {
            if (fast)
                return row == null;

            return ii < 1;
        }
    }
}
