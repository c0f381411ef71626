using System;
using System.Reflection;

namespace Belmetra
{
  /// <summary>
  /// Recordset for PIM store modified
  /// </summary>
  [Obfuscation(Exclude = true, StripAfterObfuscation = false)]
  public class StoreMessageModifiedEventArgs : EventArgs
  {
    #region Attributes

    /// <summary>
    /// Every field starts unset: the reason defaults to Copied, which is value 0, and every
    /// identifier defaults to null. A consumer can't tell an explicit Copied from a reason that was
    /// never assigned.
    /// </summary>
    private ModifiedType _reason;
    private string _entryId;
    private string _entryOldId;
    /// <summary>
    /// These identifiers are held as given and never checked, so an unset id is null, not the empty
    /// string the property remarks describe.
    /// </summary>
    private string oldParentId;
    private string parentId;
    private string folderId;
    private string storeId;

    /// <summary>
    /// Enumeration for the reason for the store changing
    /// </summary>
    [Obfuscation(Exclude = true, StripAfterObfuscation = false)]
    public enum ModifiedType
    {
      /// <summary>
      /// The item has been copied
      /// </summary>
      Copied = 0,
      /// <summary>
      /// The item has been created
      /// </summary>
      Created = 1,
      /// <summary>
      /// The item has been deleted
      /// </summary>
      Deleted = 2,
      /// <summary>
      /// The item has been modified
      /// </summary>
      Modified = 3,
      /// <summary>
      /// The item has been moved
      /// </summary>
      Moved = 4,
      /// <summary>
      /// Message Received
      /// </summary>
      NewMail = 5
    }
    #endregion
    #region Constructors

    /// <summary>
    /// default Constructor
    /// </summary>
    public StoreMessageModifiedEventArgs()
    {

    }

    #endregion

    #region Methods

    /// <summary>
    /// Reason for the store item being modified
    /// </summary>
    public ModifiedType Reason
    {
      // The setter accepts any integer cast to ModifiedType, including values outside the named
      // members.
      get { return _reason; }
      set { _reason = value; }
    }
    /// <summary>
    /// The new Entry ID (normally where the object has just been saved)
    /// </summary>
    public string EntryId
    {
      get { return _entryId; }
      set { _entryId = value; }
    }
    /// <summary>
    /// The old Entry ID (normally where the object has just been 'moved' from)
    /// </summary>
    public string EntryOldId
    {
      // EntryOldId is only written by the caller, so for a reason where no old id exists, it keeps
      // whatever value was last assigned.
      get { return _entryOldId; }
      set { _entryOldId = value; }
    }
    /// <summary>
    /// The previous ParentId the object was 'moved' from. Empty if there was no previous PID
    /// </summary>
    public string OldParentId
    {
      get { return oldParentId; }
      set { oldParentId = value; }
    }
    /// <summary>
    /// The new ParentId the object has been put in. Empty if the object moved to the root of the store.
    /// </summary>
    public string ParentId
    {
      get { return parentId; }
      set { parentId = value; }
    }
    /// <summary>
    /// The new FolderId the object has been put in.
    /// </summary>
    public string FolderId
    {
      // FolderId and ParentId are set separately, and nothing here keeps the two in agreement.
      get { return folderId; }
      set { folderId = value; }
    }
    /// <summary>
    /// The StoreId the object belongs to.
    /// </summary>
    public string StoreId
    {
      get { return storeId; }
      set { storeId = value; }
    }
    #endregion

  }
}
