/*
 * Thirty-nine item properties a viewer can show, valued 0 to 38 in declaration order, so
 * reordering them shifts every stored value.
 */
using System;
using System.Reflection;

namespace Belmetra
{
    [Serializable]
    [Obfuscation(Exclude = true, StripAfterObfuscation = false)]
    public enum ViewerItemProperty
    {
        Debug,
        ItemKind,
        Subject,
        Date,
        From,
        To,
        Filename,
        Store,
        PathUNC,
        DisplayPath,
        Folder,
        /// <summary>
        /// Unknown has the value 11, not 0; default(ViewerItemProperty) is Debug.
        /// </summary>
        Unknown,
        Rank,
        ItemType,
        Sensitvity,
        Size,
        Company,
        StartTime,
        Birthday,
        Name,
        DueDate,
        EntryID,
        ConversationIndex,
        Received,
        Sent,
        CreationDate,
        ModificationDate,
        IndexDate,
        LID,
        Categories,
        IndexSource,
        PSTPath,
        PSTPathUNC,
        LocalPathUNC,
        Firstname,
        Phone,
        Extension,
        Location,
        ItemDesc
    }
}
