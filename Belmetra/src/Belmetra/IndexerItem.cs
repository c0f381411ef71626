using System;

namespace Belmetra
{
    /// <summary>
    /// One row of the item table of a folder (fast mode of MAPIIterator): the keys and dates of an
    /// item, read without opening it. The location id of an Outlook item is its entry id.
    /// </summary>
    public class IndexerItem
    {
        public string EntryID = string.Empty, LID = string.Empty, ConversationIndex = string.Empty;
        public DateTime CreationDate, ModificationDate, Sent;

        /// <summary>
        /// The table columns, in the order ReadFromMAPIRow reads them.
        /// </summary>
        internal static string GetMAPIColumns()
        {
            return "EntryID,CreationTime,LastModificationTime,SentOn,ConversationIndex";
        }

        internal static IndexerItem ReadFromMAPIRow(object[] row)
        {
            IndexerItem item = new IndexerItem();
            item.EntryID = item.LID = Convert.ToString(row[0]);
            item.CreationDate = row[1] is DateTime ? (DateTime)row[1] : DateTime.MinValue;
            item.ModificationDate = row[2] is DateTime ? (DateTime)row[2] : DateTime.MinValue;
            item.Sent = row[3] is DateTime ? (DateTime)row[3] : DateTime.MinValue;
            item.ConversationIndex = Convert.ToString(row[4]);
            return item;
        }
    }
}
